/*
 * Grades one Word exercise by opening the student's document and an answer document, then running
 * a fixed sequence of scoring points, each of which extracts formatting or content from both
 * documents and compares the two under CheckPrs.Mode.EQUAL. Each point builds a ScorePoint from a
 * CheckPrs helper result, adds its result object to data, adds its earned score to totalScore and
 * copies its failure messages into wrongInfo. These three fields, plus openDocErrors filled by
 * Common.Open, are the state Check finally packs into result. Points run in task order: text
 * replacement and cover, heading styles, page setup with header, footer, background and watermark,
 * body paragraphs, columns and hyperlink, then table content, layout, borders and shading. Every
 * point sits in its own try/catch, so one failing extraction adds a message and the rest still
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Word.Utils;

/// <summary>
/// 项目1-Word 题目155010
/// </summary>
namespace Word.Questions
{
    /// <summary>
    /// Holds its grading state in instance fields that Check never resets, so an instance grades
    /// one submission. A second Check call would keep the earlier data and score, and would throw
    /// when result.Add meets the Count key it already holds.
    /// </summary>
    class question_155010
    {
        // 用于存放输出结果
        JObject result = new JObject();
        // 存放小题得分情况
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls, so open failures from either document collect
        /// here; Check reports them under OpenDocErrors only when the array is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        // 存放小题失分原因
        JArray wrongInfo = new JArray();
        // 用于记录题目总分
        double totalScore = 0.0;

        // 定义操作文档的变量
        private const string user_file = "Word.docx";
        /// <summary>
        /// Both the user and answer names are the same string, so only the path argument given with
        /// each differs between the two Common.Open calls.
        /// </summary>
        private const string source_file = "Word素材.docx";
        private const string answer_file = "Word.docx";

        /// <summary>
        /// Filled through ref by Common.Open and released through Common.Close at the end of Check.
        /// Every scoring point passes user_doc and answer_doc by ref to the CheckPrs helpers, which
        /// is why they are fields rather than locals.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;

        // 判断题目是否有效
        public string Availability()
        {
            // Returns the fixed marker without opening or inspecting any file, so this question
            // reports itself as usable on every call.
            string res = "available";

            return res;
        }

        /// <summary>
        /// Returns a JObject in which Count, Score and Style are always present, while data,
        /// OpenDocErrors and WrongInfo appear only when each holds entries. If the user document
        /// fails to open, no point runs and the result carries Count 0 and Score 0 plus whatever
        /// Common.Open recorded.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {

            // 打开用户文件和标准答案文件
            if (Common.Open(user_file_path, user_file, ref user_doc, ref this.openDocErrors, true))
            {
                // The answer document is opened only after the user document succeeds. If it
                // fails, the whole grading block is skipped, but user_doc is still closed below,
                // so no open document is left behind on either path.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref this.openDocErrors, false))
                {
                    // 依次进行各评分点的判断
                    #region 评分点1.1
                    try
                    {
                        // Counts the runs whose own text contains the wrong word. A run holding it
                        // twice still counts once, and a word split over two runs, such as 广 in
                        // one run and 院 in the next, is not counted at all. The lambda reads only
                        // the document it is handed, so the same extraction serves both the user
                        // and the answer document.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Body body = doc.MainDocumentPart.Document.Body;
                            var runs = body?.Descendants<Run>().Where(c => c.InnerText.Contains("广院"));
                            // When the body is missing, runs is null and no count key is written,
                            // so the comparison sees an absent key rather than zero.
                            if (runs != null)
                            {
                                values.Add("count", runs.Count());
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_1_1.setDescription("应将文中所有错词“广院”替换为“光源”");
                        sp_1_1.setSolution("同上。");
                        sp_1_1.setTotalScore(0.5);
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1_1.setWrongInfoTemplet("当前未将错词“广院”替换为“光源”");
                        // Every point ends the same way: its result object goes into data, its
                        // earned score is added to totalScore, and each failure message is
                        // appended to wrongInfo. data therefore lists the points in the order they
                        // run in this method.
                        JObject arr_1_1 = sp_1_1.getResult();
                        data.Add(arr_1_1);
                        totalScore += sp_1_1.getUserScore();
                        foreach (var item in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception that reaches this block means the point adds nothing to
                        // data or totalScore; this message is its only trace in the output, and
                        // grading carries on with the next point.
                        wrongInfo.Add(string.Format("评分点1.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.2
                    try
                    {
                        ScorePoint sp_1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Body body = doc.MainDocumentPart.Document.Body;
                            // Only the first content control placed directly under the body is
                            // inspected, because Elements looks at direct children. A cover
                            // control nested deeper, or placed after another block-level control,
                            // is not seen, and CoverPages stays unset.
                            SdtBlock? sdt = body?.Elements<SdtBlock>().FirstOrDefault();
                            if (sdt != null && sdt.Descendants<DocPartGallery>().Any())
                            {
                                // Only the first gallery element inside the control is compared.
                                // Val?.ToString() turns a missing value into null, which fails the
                                // string comparison instead of throwing.
                                if (sdt.Descendants<DocPartGallery>().First().Val?.ToString() == "Cover Pages")
                                {
                                    if (sdt.Descendants<Picture>().Where(d =>
                                    {
                                        // A match needs at least one Picture whose first VML group
                                        // has an id whose text is exactly 组 48. The Any() test
                                        // guards FirstOrDefault so pictures without any group are
                                        // rejected before the id is read.
                                        return d.Descendants<DocumentFormat.OpenXml.Vml.Group>().Any() && d.Descendants<DocumentFormat.OpenXml.Vml.Group>().FirstOrDefault()!.Id.InnerText == "组 48";
                                    }).FirstOrDefault() != null)
                                    {
                                        // CoverPages is written only when every condition holds.
                                        // On any failure the key is simply absent, not false, and
                                        // that absence is what gets compared with the answer
                                        // document.
                                        values["CoverPages"] = true;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_1_2.setDescription("应在标题段（“光源的发光效率”）前插入“切片（深色）”封面");
                        sp_1_2.setSolution("");
                        sp_1_2.setTotalScore(0.5);
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_1_2.setWrongInfoTemplet("当前未插入“切片（深色）”型封面");
                        JObject arr_1_2 = sp_1_2.getResult();
                        data.Add(arr_1_2);
                        totalScore += sp_1_2.getUserScore();
                        foreach (var item in sp_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点1.3和1.4
                    try
                    {
                        // Pairs the heading text with -2. The pair is handed unchanged to
                        // CheckParagraphsStyleProperties together with MatchMode.Text, and only
                        // the name_val property of the matched paragraph takes part in this point.
                        JObject paras = new JObject
                        {
                            { "光源的发光效率", -2 }
                        };

                        // The initializer block runs after the constructor, which has already
                        // received the finished comparison from CheckParagraphsStyleProperties.
                        // Description, TotalScore, MarkingMode and WrongInfoTemplate are therefore
                        // in place only by the time getResult is called below.
                        ScorePoint sp_1_3 = new ScorePoint("1.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "标题段应为“标题1”样式",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前标题段未应用“标题 1”样式",
                        };
                        JObject arr_1_3 = sp_1_3.getResult();
                        data.Add(arr_1_3);
                        totalScore += sp_1_3.getUserScore();
                        foreach (var item in sp_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.12异常!({0})", e.Message));
                    }

                    try
                    {
                        // Uses the single-paragraph helper and passes the same heading text and -2
                        // directly instead of through a JObject. Only jc_val is compared, so other
                        // paragraph settings of the heading have no effect on this point.
                        ScorePoint sp_1_4 = new ScorePoint("1.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "光源的发光效率", -2, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "标题段应居中对齐",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前标题段未居中对齐"
                        };
                        JObject arr_1_4 = sp_1_4.getResult();
                        data.Add(arr_1_4);
                        totalScore += sp_1_4.getUserScore();
                        foreach (var item in sp_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);

                    }
                    #endregion

                    #region 评分点1.5
                    try
                    {
                        // Points 1.5 through 1.13 each build their own copy of these three heading
                        // texts, all paired with 1. A change to a heading's wording has to be made
                        // in every one of those blocks, including the copy built inside the 1.10
                        // lambda.
                        JObject paras = new JObject
                        {
                            { "光源产生途径", 1 },
                            { "光源常见设备", 1 },
                            { "光源技术指标", 1 }
                        };
                        // Compares the style name of all three headings in one call, so a single
                        // heading with a different style name is enough to make this point differ
                        // from the answer.
                        ScorePoint sp_1_5 = new ScorePoint("1.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "所有蓝色文字的段落应为“标题2”样式",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前蓝色文字的段落应用“标题 2”样式"
                        };
                        JObject arr_1_5 = sp_1_5.getResult();
                        data.Add(arr_1_5);
                        totalScore += sp_1_5.getUserScore();
                        foreach (var item in sp_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.12异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.6
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "光源产生途径", 1 },
                            { "光源常见设备", 1 },
                            { "光源技术指标", 1 }
                        };
                        // Same three headings as 1.5, but only the font size property sz_val is
                        // compared, whether it comes from the paragraph or its style is up to the
                        // helper.
                        ScorePoint sp_1_6 = new ScorePoint("1.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应用了标题2样式的字号应修改为小三号",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题2样式的字号未修改为小三号"
                        };
                        JObject arr_1_6 = sp_1_6.getResult();
                        data.Add(arr_1_6);
                        totalScore += sp_1_6.getUserScore();
                        foreach (var item in sp_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.6异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.7
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "光源产生途径", 1 },
                            { "光源常见设备", 1 },
                            { "光源技术指标", 1 }
                        };
                        // Only color_val is compared for the three headings; the colour name in
                        // the description is not checked here, only equality with the answer
                        // document's value.
                        ScorePoint sp_1_7 = new ScorePoint("1.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应用了标题2样式的字体颜色应为蓝色（标准色）",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题2样式的字体颜色未修改为蓝色（标准色）"
                        };
                        JObject arr_1_7 = sp_1_7.getResult();
                        data.Add(arr_1_7);
                        totalScore += sp_1_7.getUserScore();
                        foreach (var item in sp_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.8
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "光源产生途径", 1 },
                            { "光源常见设备", 1 },
                            { "光源技术指标", 1 }
                        };
                        // Compares the East Asian font slot rFonts_eastAsia only; the ASCII font
                        // slot of these headings is not looked at by this point.
                        ScorePoint sp_1_8 = new ScorePoint("1.8", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应用了标题2样式的字体应为黑体",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题2样式的字体颜色未修改为黑体"
                        };
                        JObject arr_1_8 = sp_1_8.getResult();
                        data.Add(arr_1_8);
                        totalScore += sp_1_8.getUserScore();
                        foreach (var item in sp_1_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.9
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "光源产生途径", 1 },
                            { "光源常见设备", 1 },
                            { "光源技术指标", 1 }
                        };
                        // Builds a single b flag for the three headings instead of comparing each
                        // heading's raw properties, so the answer and user documents are reduced
                        // to the same one-key shape before comparison.
                        ScorePoint sp_1_9 = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Asks the helper for both the b_val attribute and the b flag of each
                            // heading in one call, keyed by heading text.
                            JObject b = GetPrs.GetParagraphsStyleProperties(ref doc, paras, new List<string> { "b_val", "b" }, Common.MatchMode.Text);
                            JObject all_background_color = GetPrs.GetParagraphsStyleProperties(ref doc, paras, new List<string> { "b" }, Common.MatchMode.Text);

                            // Walks the headings in key order. A heading whose b_val is the text 0
                            // sets b to false and ends the walk at once; one whose b is the text
                            // true sets b to true; one with neither leaves b unchanged. For
                            // example true, missing, 0 ends false; true, missing, missing ends
                            // true; all missing writes no b key.
                            foreach (var paraId in paras)
                            {
                                // If the helper returned no entry for a heading text, the outer
                                // index yields null and reading b_val from it throws, which sends
                                // the whole point to its catch block.
                                if (b[paraId.Key.ToString()]["b_val"] != null && b[paraId.Key.ToString()]["b_val"].ToString() == "0")
                                {
                                    values["b"] = false;
                                    return;
                                }
                                else if (b[paraId.Key.ToString()]["b"] != null && b[paraId.Key.ToString()]["b"].ToString() == "true")
                                {
                                    values["b"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应用了标题2样式的字体应加粗",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题2样式的字体颜色未加粗"
                        };
                        sp_1_9.setSolution("");
                        JObject arr_1_9 = sp_1_9.getResult();
                        data.Add(arr_1_9);
                        totalScore += sp_1_9.getUserScore();
                        foreach (var item in sp_1_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.10
                    try
                    {
                        ScorePoint sp_1_10 = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // This copy of the three headings lives inside the lambda, so it is
                            // rebuilt every time the lambda runs.
                            JObject paras = new JObject
                            {
                                { "光源产生途径", 1 },
                                { "光源常见设备", 1 },
                                { "光源技术指标", 1 }
                            };
                            // Fetches before and after spacing, alignment and line spacing for the
                            // three headings, but the checks below read only the entry for 光源产生途径.
                            JObject a = GetPrs.GetParagraphsStyleProperties(ref doc, paras, new List<string> { "spacing_beforeLines", "spacing_afterLines", "jc_val", "spacing_line" }, Common.MatchMode.Text);
                            // line is written only when the first heading has spacing_beforeLines
                            // set. It becomes true either when spacing_line and spacing_lineRule
                            // are both absent, or when spacing_line is the text 1. A heading with
                            // beforeLines 100 and no spacing_line gives true; one with
                            // spacing_line 360 leaves the key absent.
                            if (a["光源产生途径"]["spacing_beforeLines"] != null)
                            {
                                if (a["光源产生途径"]["spacing_line"] == null && a["光源产生途径"]["spacing_lineRule"] == null)
                                {
                                    values["line"] = true;
                                }
                                else if (a["光源产生途径"]["spacing_line"] != null && a["光源产生途径"]["spacing_line"].ToString() == "1")
                                {
                                    values["line"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应用了标题2样式的段落格式应为单倍行距",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题2样式的段落格式设置错误"
                        };
                        sp_1_10.setSolution("");
                        JObject arr_1_10 = sp_1_10.getResult();
                        data.Add(arr_1_10);
                        totalScore += sp_1_10.getUserScore();
                        foreach (var item in sp_1_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点5.2.5异常({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.11
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "光源产生途径", 1 },
                            { "光源常见设备", 1 },
                            { "光源技术指标", 1 }
                        };
                        // Compares spacing_beforeLines of the three headings as the helper reports
                        // it, with no unit conversion in this method.
                        ScorePoint sp_1_11 = new ScorePoint("1.11", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "spacing_beforeLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应用了标题2样式的段前间距应为1行",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题2样式的段前间距设置错误"
                        };
                        JObject arr_1_11 = sp_1_11.getResult();
                        data.Add(arr_1_11);
                        totalScore += sp_1_11.getUserScore();
                        foreach (var item in sp_1_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.12
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "光源产生途径", 1 },
                            { "光源常见设备", 1 },
                            { "光源技术指标", 1 }
                        };
                        // Same pattern as 1.11 but for spacing_afterLines.
                        ScorePoint sp_1_12 = new ScorePoint("1.12", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应用了标题2样式的段后间距应为0.5行",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题2样式的段后间距设置错误"
                        };
                        JObject arr_1_12 = sp_1_12.getResult();
                        data.Add(arr_1_12);
                        totalScore += sp_1_12.getUserScore();
                        foreach (var item in sp_1_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.12异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.13
                    try
                    {
                        JObject paras = new JObject
                        {
                            { "光源产生途径", 1 },
                            { "光源常见设备", 1 },
                            { "光源技术指标", 1 }
                        };
                        // Compares three numbering properties together: format, level text and the
                        // suffix after the number. Under the first-false marking mode, the first
                        // differing one is the one reported.
                        ScorePoint sp_1_13 = new ScorePoint("1.13", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "numFmt_val", "lvlText_val", "suff_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应用了标题2样式的段落应添加1、2、3、……样式的自动编号",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题2样式的段落未添加1、2、3、……样式的自动编号"
                        };
                        sp_1_13.setSolution("");
                        JObject arr_1_13 = sp_1_13.getResult();
                        data.Add(arr_1_13);
                        totalScore += sp_1_13.getUserScore();
                        foreach (var item in sp_1_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.13异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点1.14和1.15
                    try
                    {
                        // Lists the seven Heading 3 paragraphs by text, each paired with 1. Points
                        // 1.14 and 1.15 each build their own copy of this list.
                        JObject paras = new JObject
                        {
                            { "热效应", 1 },
                            { "原子跃迁", 1 },
                            { "辐射发光", 1 },
                            { "碳弧灯", 1 },
                            { "白炽灯", 1 },
                            { "低压钠灯", 1 },
                            { "高压钠灯", 1 }
                        };
                        // Compares only the East Asian font of the seven Heading 3 paragraphs.
                        ScorePoint sp_1_14 = new ScorePoint("1.14", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "所有“标题3”样式段落的中文字体应为“微软雅黑”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题3样式的中文字体应未设置为“微软雅黑”"
                        };
                        sp_1_14.setSolution("");
                        JObject arr_1_14 = sp_1_14.getResult();
                        data.Add(arr_1_14);
                        totalScore += sp_1_14.getUserScore();
                        foreach (var item in sp_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.14异常!({0})", e.Message));
                    }

                    try
                    {
                        JObject paras = new JObject
                        {
                            { "热效应", 1 },
                            { "原子跃迁", 1 },
                            { "辐射发光", 1 },
                            { "碳弧灯", 1 },
                            { "白炽灯", 1 },
                            { "低压钠灯", 1 },
                            { "高压钠灯", 1 }
                        };
                        // Same seven paragraphs as 1.14, but the ASCII font slot rFonts_ascii is
                        // compared. The ScorePoint id is 1.15 even though the variable name is
                        // shared with 1.14.
                        ScorePoint sp_1_14 = new ScorePoint("1.15", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "所有“标题3”样式段落的西文字体应为“Arial”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前应用了标题3样式的西文字体应未设置为“Arial”"
                        };
                        sp_1_14.setSolution("");
                        JObject arr_1_14 = sp_1_14.getResult();
                        data.Add(arr_1_14);
                        totalScore += sp_1_14.getUserScore();
                        foreach (var item in sp_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.14异常!({0})", e.Message));
                    }

                    #endregion

                    #region 评分点2.1和2.2
                    try
                    {
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Assigning a new object to values replaces the JObject passed in.
                            // This is why the lambda takes values by ref: the helper's result for
                            // pgSz_w becomes the compared set, whatever keys it holds.
                            values = GetPrs.GetSectionProperties(ref doc, -1, new List<string>()
                            {
                                "pgSz_w"
                            });
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // The template carries a {key} placeholder instead of fixed wording,
                            // unlike most points in this method.
                            Description = "纸张的宽度应为21厘米",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前{key}设置错误"
                        };
                        sp_2_1.setSolution("");
                        JObject arr_2_1 = sp_2_1.getResult();
                        data.Add(arr_2_1);
                        totalScore += sp_2_1.getUserScore();
                        foreach (var item in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp_2_1 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same replacement pattern as 2.1, reading the page height pgSz_h
                            // instead of the width.
                            values = GetPrs.GetSectionProperties(ref doc, -1, new List<string>()
                            {
                                "pgSz_h"
                            });
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "纸张的高度应为27.5厘米",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前{key}设置错误"
                        };
                        sp_2_1.setSolution("");
                        JObject arr_2_1 = sp_2_1.getResult();
                        data.Add(arr_2_1);
                        totalScore += sp_2_1.getUserScore();
                        foreach (var item in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.3
                    try
                    {
                        // Uses CheckSectionProperties directly with section argument 1 and
                        // pgMar_top. The template embeds both {key} and {userValue}, so the
                        // message can show the user's own value.
                        ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>()
                        {
                                "pgMar_top" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "页面上页边距应为3.5厘米",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米"
                        };
                        JObject arr_2_2 = sp_2_3.getResult();
                        data.Add(arr_2_2);
                        totalScore += sp_2_3.getUserScore();
                        foreach (var item in sp_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点2.3异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点2.4
                    try
                    {
                        // Same as 2.3 for pgMar_bottom; the section argument is again 1, unlike
                        // the -1 used by the lambdas in 2.1 and 2.2.
                        ScorePoint sp_2_3 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>()
                        {
                                "pgMar_bottom" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "页面下页边距应为3.5厘米",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米"
                        };
                        JObject arr_2_2 = sp_2_3.getResult();
                        data.Add(arr_2_2);
                        totalScore += sp_2_3.getUserScore();
                        foreach (var item in sp_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点2.4异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点2.5
                    try
                    {
                        ScorePoint sp_2_3 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // gutter is the whole JObject returned by the helper, and it is added
                            // below as a nested object under the gutter key, so every key inside
                            // it is part of the comparison.
                            var gutter = GetPrs.GetSectionProperties(ref doc, -1, new List<string>()
                            {
                                    "pgMar_gutter" });
                            values.Add("gutter", gutter);
                            // The ?. protects only a null Settings. A document with no settings
                            // part throws on this line and the point ends in its catch block.
                            var settings = doc.MainDocumentPart.DocumentSettingsPart.Settings;
                            // left is true when the settings have no GutterAtTop element, and also
                            // when Settings is null. It is false whenever the element exists,
                            // whatever its value.
                            if (settings?.GutterAtTop == null)
                            {
                                values.Add("left", true);
                            }
                            else
                            {
                                values.Add("left", false);
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "装订线应位于左侧1厘米处",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前装订线设置错误 "
                        };
                        sp_2_3.setSolution("");
                        JObject arr_2_2 = sp_2_3.getResult();
                        data.Add(arr_2_2);
                        totalScore += sp_2_3.getUserScore();
                        foreach (var item in sp_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.6
                    try
                    {
                        ScorePoint sp_8_1 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // values is replaced by the default header's text and bookmarkStart
                            // properties. The type count below is then added to that same returned
                            // object.
                            var a = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "text", "bookmarkStart" });
                            values = a;
                            Header? header = Common.GetHeader(ref doc, -1, "default");
                            if (header != null && header.Descendants<Run>().Any())
                            {
                                // Counts the header runs that hold a positional tab as a direct
                                // child. A header with text, tab, text, where only one run holds
                                // the tab, gives 1. When there is no header or no run in it, type
                                // is not written.
                                var item = header.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any());
                                values.Add("type", item.Count());
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应添加“空白”样式页眉，页眉内容应为“类别：科技类；作者：陈立新”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前页眉内容设置错误"
                        };
                        JObject arr_8_1 = sp_8_1.getResult();
                        data.Add(arr_8_1);
                        totalScore += sp_8_1.getUserScore();
                        foreach (var item in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点8.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点2.7
                    try
                    {
                        ScorePoint sp_11_1 = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the default footer with argument 1, whereas the header and
                            // watermark points use -1.
                            Footer? footer = Common.GetFooter(ref doc, 1, "default");
                            if (footer != null)
                            {
                                // field holds the field codes of the first paragraph in the footer
                                // only; fields in later footer paragraphs are not collected.
                                Paragraph? para = footer.Descendants<Paragraph>().FirstOrDefault();
                                if (para != null)
                                {
                                    values.Add("field", Common.GetParagraphAllFieldCodes(para));
                                }
                                DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor = footer.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().FirstOrDefault();
                                // docProperties and transformGroup are each the first of their
                                // kind anywhere in the footer, so they need not come from the same
                                // drawing.
                                DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties? docProperties = footer.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>().FirstOrDefault();
                                DocumentFormat.OpenXml.Drawing.TransformGroup? transformGroup = footer.Descendants<DocumentFormat.OpenXml.Drawing.TransformGroup>().FirstOrDefault();
                                if (docProperties != null && docProperties.Name != null && transformGroup != null && transformGroup.ChildOffset != null)
                                {
                                    // name becomes true when the first drawing name contains 组合 1
                                    // or 组合 5 and a transform group with a child offset exists.
                                    // Contains is a substring test, so a name such as 组合 12 also
                                    // passes the first test. Otherwise name stays absent.
                                    if (docProperties.Name.ToString()!.Contains("组合 1") || docProperties.Name.ToString()!.Contains("组合 5"))
                                    {
                                        values.Add("name", true);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "页面底端应插入“框中倾斜1”样式页码",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未插入“框中倾斜1”样式页码"
                        };
                        JObject arr_11_1 = sp_11_1.getResult();
                        data.Add(arr_11_1);
                        totalScore += sp_11_1.getUserScore();
                        foreach (var item in sp_11_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点11.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点2.8
                    try
                    {
                        // Compares only the starting page number of section 1; the page number
                        // field itself is checked by 2.7.
                        ScorePoint sp_9_1 = new ScorePoint("2.8", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>()
                        {
                            "pgNumType_start" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "页面底端的起始页码应为“5”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文档起始页码设置错误"
                        };
                        sp_9_1.setSolution("");
                        JObject arr_9_1 = sp_9_1.getResult();
                        data.Add(arr_9_1);
                        totalScore += sp_9_1.getUserScore();
                        foreach (var item in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点9.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点2.9
                    try
                    {
                        // Compares the background fill title of the document background through
                        // the dedicated helper, with no section or header involved.
                        ScorePoint sp_5_2 = new ScorePoint("2.9", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<string>() { "background_fill_title"
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "页面颜色的填充效果应为“纹理/羊皮纸”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前页面颜色的填充效果设置错误"
                        };
                        JObject arr_5_2 = sp_5_2.getResult();
                        data.Add(arr_5_2);
                        totalScore += sp_5_2.getUserScore();
                        foreach (var item in sp_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点5.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点2.10
                    try
                    {
                        // Points 2.10 through 2.13 all read the default header at -1 and each
                        // compares one watermark property: here the watermark text path string.
                        ScorePoint sp_5_1 = new ScorePoint("2.10", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>()
                        {
                            "textpath_string" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "页面应添加内容为“科技知识”的文字型水印",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未添加文字水印“科技知识”"
                        };
                        JObject arr_5_1 = sp_5_1.getResult();
                        data.Add(arr_5_1);
                        totalScore += sp_5_1.getUserScore();
                        foreach (var item in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点2.10异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点2.11
                    try
                    {
                        // Compares the watermark text path font size; the template shows the
                        // user's value through {userValue}.
                        ScorePoint sp_4_3 = new ScorePoint("2.11", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>()
                        {
                            "textpath_font-size" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "水印“科技知识”的字号应为120磅",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文字水印字号设置错误，当前为{userValue}"
                        };
                        JObject arr_4_3 = sp_4_3.getResult();
                        data.Add(arr_4_3);
                        totalScore += sp_4_3.getUserScore();
                        foreach (var item in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点4.3异常!({0})", e.Message));
                    }
                    #endregion
                    
                    #region 评分点2.12
                    try
                    {
                        // Compares the watermark shape fill colour, which is the colour of the
                        // watermark text.
                        ScorePoint sp_4_4 = new ScorePoint("2.12", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>()
                        {
                            "shape_fillcolor" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "水印“科技知识”的字体颜色应为红色（标准色）",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文字水印字体颜色错误"
                        };
                        JObject arr_4_4 = sp_4_4.getResult();
                        data.Add(arr_4_4);
                        totalScore += sp_4_4.getUserScore();
                        foreach (var item in sp_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点4.4异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点2.13
                    try
                    {
                        // Compares the watermark text path font family; the template again shows
                        // the user's value through {userValue}.
                        ScorePoint sp_4_2 = new ScorePoint("2.13", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>()
                        {
                            "textpath_font-family" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "水印“科技知识”的字体应为微软雅黑",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文字水印字体设置错误，当前为{userValue}"
                        };
                        JObject arr_4_2 = sp_4_2.getResult();
                        data.Add(arr_4_2);
                        totalScore += sp_4_2.getUserScore();
                        foreach (var item in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点4.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点3.1至3.6
                    try
                    {
                        // Identifies the eight body paragraphs by text, each paired with 1. Points
                        // 3.1 through 3.6 each rebuild this same list, so a change to one text
                        // must be made six times.
                        JObject values = new JObject
                        {
                            { "光源是一个物理学名词", 1 },
                            { "第一类是热效应产生的光", 1 },
                            { "第二类原子跃迁发光", 1 },
                            { "第三类是物质内部带电粒子加速运动时所产生的光", 1 },
                            { "利用两根接触的碳棒电极在空气中通电后分开时所;", 1 },
                            { "白炽灯又称钨丝灯", 1 },
                            { "是利用低压钠蒸气放电发光的电光源", 1 },
                            { "当灯泡启动后", 1 }
                        };
                        // Compares the font size sz_val of the eight body paragraphs.
                        ScorePoint sp_1_14 = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文中非标题样式段落文本的字号应为小四号",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文中非标题样式段落文本的字号设置错误"
                        };
                        sp_1_14.setSolution("");
                        JObject arr_1_14 = sp_1_14.getResult();
                        data.Add(arr_1_14);
                        totalScore += sp_1_14.getUserScore();
                        foreach (var item in sp_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.14异常!({0})", e.Message));
                    }

                    try
                    {
                        JObject values = new JObject
                        {
                            { "光源是一个物理学名词", 1 },
                            { "第一类是热效应产生的光", 1 },
                            { "第二类原子跃迁发光", 1 },
                            { "第三类是物质内部带电粒子加速运动时所产生的光", 1 },
                            { "利用两根接触的碳棒电极在空气中通电后分开时所;", 1 },
                            { "白炽灯又称钨丝灯", 1 },
                            { "是利用低压钠蒸气放电发光的电光源", 1 },
                            { "当灯泡启动后", 1 }
                        };
                        // Compares the East Asian font slot of the eight body paragraphs.
                        ScorePoint sp_1_14 = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文中非标题样式段落的中文字体应为宋体",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文中非标题样式段落文本的中文字体设置错误"
                        };
                        sp_1_14.setSolution("");
                        JObject arr_1_14 = sp_1_14.getResult();
                        data.Add(arr_1_14);
                        totalScore += sp_1_14.getUserScore();
                        foreach (var item in sp_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.14异常!({0})", e.Message));
                    }

                    try
                    {
                        JObject values = new JObject
                        {
                            { "光源是一个物理学名词", 1 },
                            { "第一类是热效应产生的光", 1 },
                            { "第二类原子跃迁发光", 1 },
                            { "第三类是物质内部带电粒子加速运动时所产生的光", 1 },
                            { "利用两根接触的碳棒电极在空气中通电后分开时所;", 1 },
                            { "白炽灯又称钨丝灯", 1 },
                            { "是利用低压钠蒸气放电发光的电光源", 1 },
                            { "当灯泡启动后", 1 }
                        };
                        // Compares the ASCII font slot of the eight body paragraphs.
                        ScorePoint sp_1_14 = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string> { "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文中非标题样式段落的英文字体应为Arial",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文中非标题样式段落文本的英文字体设置错误"
                        };
                        sp_1_14.setSolution("");
                        JObject arr_1_14 = sp_1_14.getResult();
                        data.Add(arr_1_14);
                        totalScore += sp_1_14.getUserScore();
                        foreach (var item in sp_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.14异常!({0})", e.Message));
                    }

                    try
                    {
                        JObject values = new JObject
                        {
                            { "光源是一个物理学名词", 1 },
                            { "第一类是热效应产生的光", 1 },
                            { "第二类原子跃迁发光", 1 },
                            { "第三类是物质内部带电粒子加速运动时所产生的光", 1 },
                            { "利用两根接触的碳棒电极在空气中通电后分开时所;", 1 },
                            { "白炽灯又称钨丝灯", 1 },
                            { "是利用低压钠蒸气放电发光的电光源", 1 },
                            { "当灯泡启动后", 1 }
                        };
                        // Compares ind_firstLineChars, the first-line indent in character units,
                        // as the helper reports it.
                        ScorePoint sp_1_14 = new ScorePoint("3.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文中非标题样式段落应首行缩进2字符",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文中非标题样式段落首行缩进设置错误"
                        };
                        sp_1_14.setSolution("");
                        JObject arr_1_14 = sp_1_14.getResult();
                        data.Add(arr_1_14);
                        totalScore += sp_1_14.getUserScore();
                        foreach (var item in sp_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.14异常!({0})", e.Message));
                    }

                    try
                    {
                        JObject values = new JObject
                        {
                            { "光源是一个物理学名词", 1 },
                            { "第一类是热效应产生的光", 1 },
                            { "第二类原子跃迁发光", 1 },
                            { "第三类是物质内部带电粒子加速运动时所产生的光", 1 },
                            { "利用两根接触的碳棒电极在空气中通电后分开时所;", 1 },
                            { "白炽灯又称钨丝灯", 1 },
                            { "是利用低压钠蒸气放电发光的电光源", 1 },
                            { "当灯泡启动后", 1 }
                        };
                        // Compares spacing_line of the eight body paragraphs; unlike 1.10, there
                        // is no custom branch here for a missing value.
                        ScorePoint sp_1_14 = new ScorePoint("3.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string> { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文中非标题样式段落应1.5倍行距",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文中非标题样式段落行距设置错误"
                        };
                        sp_1_14.setSolution("");
                        JObject arr_1_14 = sp_1_14.getResult();
                        data.Add(arr_1_14);
                        totalScore += sp_1_14.getUserScore();
                        foreach (var item in sp_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.14异常!({0})", e.Message));
                    }


                    try
                    {
                        JObject values = new JObject
                        {
                            { "光源是一个物理学名词", 1 },
                            { "第一类是热效应产生的光", 1 },
                            { "第二类原子跃迁发光", 1 },
                            { "第三类是物质内部带电粒子加速运动时所产生的光", 1 },
                            { "利用两根接触的碳棒电极在空气中通电后分开时所;", 1 },
                            { "白炽灯又称钨丝灯", 1 },
                            { "是利用低压钠蒸气放电发光的电光源", 1 },
                            { "当灯泡启动后", 1 }
                        };
                        // Compares spacing_beforeLines of the eight body paragraphs.
                        ScorePoint sp_1_14 = new ScorePoint("3.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string> { "spacing_beforeLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文中非标题样式段落应段前间距0.5行",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文中非标题样式段落段前间距设置错误"
                        };
                        sp_1_14.setSolution("");
                        JObject arr_1_14 = sp_1_14.getResult();
                        data.Add(arr_1_14);
                        totalScore += sp_1_14.getUserScore();
                        foreach (var item in sp_1_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.14异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点3.7
                    try
                    {
                        // Hands the ten full-width digits to CheckWordsCount as separate strings,
                        // so each digit is a separate search term for the user and answer
                        // documents.
                        ScorePoint sp_3_7 = new ScorePoint("3.7", CheckPrs.CheckWordsCount(ref user_doc, ref answer_doc, new List<string>() { "１", "２", "３", "４", "５", "６", "７", "８", "９", "０" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文中所有全角阿拉伯数字应修改为半角阿拉伯数字",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未将所有全角阿拉伯数字修改为半角阿拉伯数字"
                        };
                        sp_3_7.setSolution("同上。");
                        JObject arr_3_7 = sp_3_7.getResult();
                        data.Add(arr_3_7);
                        totalScore += sp_3_7.getUserScore();
                        foreach (var item in sp_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点3.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点3.8
                    try
                    {
                        ScorePoint sp_3_8 = new ScorePoint("3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads column count, spacing and equal-width flag from the section
                            // found for the paragraph containing the given text, and replaces
                            // values with that result.
                            values = GetPrs.GetSectionProperties(ref doc, "光源是一个物理学名词", 1, new List<string> { "cols_num", "cols_space", "cols_equalWidth" }, Common.MatchMode.Text);
                            if (values["cols_space"] != null)
                            {
                                // The cast truncates toward zero, so values 425.25 and 425.9 both
                                // become 425 and compare equal. A non-numeric value makes
                                // double.Parse throw, which ends the point in its catch block.
                                int n1 = (int)double.Parse(values["cols_space"].ToString());
                                values["cols_space"] = n1;
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文第一段应分为14字符宽度的等宽两栏",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文第一段未分为14字符宽度的等宽两栏"
                        };
                        sp_3_8.setSolution("");
                        JObject arr_3_8 = sp_3_8.getResult();
                        data.Add(arr_3_8);
                        totalScore += sp_3_8.getUserScore();
                        foreach (var item in sp_3_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点3.8异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点3.9
                    try
                    {
                        ScorePoint sp_1_7 = new ScorePoint("3.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads only cols_sep, the column separator setting, from the same
                            // section as 3.8.
                            values = GetPrs.GetSectionProperties(ref doc, "光源是一个物理学名词", 1, new List<string> { "cols_sep" }, Common.MatchMode.Text);
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "正文第一段栏间应添加分割线",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文第一段未添加分割线"
                        };
                        sp_1_7.setSolution("");
                        JObject arr_1_7 = sp_1_7.getResult();
                        data.Add(arr_1_7);
                        totalScore += sp_1_7.getUserScore();
                        foreach (var item in sp_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点3.10
                    try
                    {
                        // Lists the six paragraphs under the third heading by text, each paired
                        // with -1, which is passed unchanged to the helper.
                        JObject paras = new JObject
                        {
                            { "光量特性指标",-1 },
                            { "光色特性指标",-1 },
                            { "心理特性",-1 },
                            { "机械特性",-1 },
                            { "电气特性指标",-1 },
                            { "经济特性",-1 }
                        };
                        // Compares the number format and level text of the six paragraphs; the
                        // suffix checked in 1.13 is not part of this point.
                        ScorePoint sp_1_7 = new ScorePoint("3.10", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = "“3 光源技术指标”下的6个段落应添加“★”样式",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前“3 光源技术指标”下的6个段落未添加“★”样式"
                        };
                        sp_1_7.setSolution("");
                        JObject arr_1_7 = sp_1_7.getResult();
                        data.Add(arr_1_7);
                        totalScore += sp_1_7.getUserScore();
                        foreach (var item in sp_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点1.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点3.11
                    try
                    {
                        ScorePoint sp_3_11 = new ScorePoint("3.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Wraps the paragraph that contains the given text; when no such
                            // paragraph is found, isNull is true and the lambda returns without
                            // writing hyperlink.
                            Word.Utils.MyOpenXmlElement a = new Word.Utils.MyOpenXmlElement(Common.GetParagraph(ref doc, "同步加速器", 1, Common.MatchMode.Text));
                            if (a.isNull())
                            {
                                return;
                            }
                            else
                            {
                                // Requires the hyperlink element fetched with index 1 to have
                                // history equal to 1 and inner text exactly 同步加速器. Any extra
                                // character inside the link text means no hyperlink key is
                                // written.
                                if (a.HasElement("hyperlink") && a.Element("hyperlink", 1).Value("history") == "1" && a.Element("hyperlink", 1).InnerText == "同步加速器")
                                {
                                    var rId = a.Element("hyperlink", 1).Value("id");
                                    // Resolves the relationship id to the external target. If no
                                    // relationship has that id, hyperlink is null and reading Uri
                                    // throws, sending the point to its catch block.
                                    var hyperlink = doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == rId).FirstOrDefault();
                                    values["hyperlink"] = hyperlink.Uri.ToString();
                                    return;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "“同步加速器”一词应超链接到http://baike.baidu.com/item/同步加速器",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前超链接设置错误"
                        };
                        JObject arr_3_11 = sp_3_11.getResult();
                        data.Add(arr_3_11);
                        totalScore += sp_3_11.getUserScore();
                        foreach (var item in sp_3_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点3.11异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点4.1
                    try
                    {
                        ScorePoint sp_4_2_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Every cell key is set to true, so only which keys exist in each
                            // document is compared, not the cell text. 4.14 compares the text
                            // itself.
                            var _dic = GetPrs.GetAllTableCellText(ref doc, 1);
                            foreach (var item in _dic)
                            {
                                values[item.Key] = true;
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "文中最后7行文字应转换成一个7行4列的表格",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文中最后7行文字未转换成一个7行4列的表格或转化错误"
                        };
                        sp_4_2_1.setSolution("");
                        JObject arr_4_2_1 = sp_4_2_1.getResult();
                        data.Add(arr_4_2_1);
                        totalScore += sp_4_2_1.getUserScore();
                        foreach (var item in sp_4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点4.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点4.2
                    try
                    {
                        ScorePoint sp_4_3_1 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Fetches table 1's justification and its floating-position horizontal
                            // setting, with the same trailing true flag used by the other table
                            // property calls.
                            var get_pr = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, true);
                            if (get_pr["jc_val"] != null)
                            {
                                // Both sources are stored under jc_val, so a table aligned through
                                // jc and one positioned through tblpXSpec produce the same key.
                                // Only the value found is compared.
                                values["jc_val"] = get_pr["jc_val"];
                            }
                            else if (get_pr["jc_val"] == null && get_pr["tblpPr_tblpXSpec"] != null)
                            {
                                values["jc_val"] = get_pr["tblpPr_tblpXSpec"];
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "表格应居中",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格未居中"
                        };
                        sp_4_3_1.setSolution("");
                        JObject arr_4_3_1 = sp_4_3_1.getResult();
                        data.Add(arr_4_3_1);
                        totalScore += sp_4_3_1.getUserScore();
                        foreach (var item in sp_4_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点4.2异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点4.3
                    try
                    {
                        ScorePoint sp_4_4_1 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            MainDocumentPart? mainPart = doc.MainDocumentPart;
                            // Elements only sees tables that are direct children of the body, so a
                            // table nested in a content control or another table is not found and
                            // values stays empty.
                            Table? table = mainPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                            // 检查文档中是否存在表格，若存在且表格中有行和列，则检查第一行各单元格的对齐方式
                            if (table != null)
                            {
                                var rows = table.Elements<TableRow>();
                                if (rows != null)
                                {
                                    // The row loop runs once, for index 0 only. ElementAt(0)
                                    // throws when the table has no rows, and that exception ends
                                    // the point in its catch block.
                                    for (int i = 0; i < 1; i++)
                                    {
                                        var cells = rows.ElementAt(i).Elements<TableCell>();
                                        for (int j = 0; j < cells.Count(); j++)
                                        {
                                            // Descendants finds these elements anywhere in the
                                            // cell, including a Justification inside a paragraph's
                                            // properties. A cell counts as aligned when either
                                            // element has a non-empty value, whatever that value
                                            // is.
                                            var tcv = cells.ElementAt(j).Descendants<TableCellVerticalAlignment>().FirstOrDefault();
                                            var jc = cells.ElementAt(j).Descendants<Justification>().FirstOrDefault();
                                            if (tcv != null && tcv.Val.ToString() != "")
                                            {
                                                // Keys use zero-based indexes, so the third cell of
                                                // the first row becomes 0行2列：对齐方式. Each row and
                                                // column pair is unique, so Add never meets a
                                                // duplicate key.
                                                values.Add(string.Format("{0}行{1}列：对齐方式", i, j), true);
                                            }
                                            else if (jc != null && jc.Val.ToString() != "")
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", i, j), true);
                                            }
                                            else
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", i, j), false);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "表格第一行的内容应水平居中",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第一行的内容未水平居中"
                        };
                        sp_4_4_1.setSolution("");
                        JObject arr_4_4_1 = sp_4_4_1.getResult();
                        data.Add(arr_4_4_1);
                        totalScore += sp_4_4_1.getUserScore();
                        foreach (var item in sp_4_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.4异常" + e.Message);
                    }
                    #endregion

                    #region 评分点4.4
                    try
                    {
                        ScorePoint sp_4_5_1 = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            MainDocumentPart? mainPart = doc.MainDocumentPart;
                            Table? table = mainPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                            // 检查文档中是否存在表格，若存在且表格中有行和列，则检查第一列单元格的对齐方式
                            if (table != null)
                            {
                                var rows = table.Elements<TableRow>();
                                if (rows != null)
                                {
                                    // Visits every row but only its first cell. ElementAt(0) on a
                                    // row that has no cells throws, sending the point to its catch
                                    // block.
                                    for (int i = 0; i < rows.Count(); i++)
                                    {
                                        var cells = rows.ElementAt(i).Elements<TableCell>();
                                        for (int j = 0; j < 1; j++)
                                        {
                                            var tcv = cells.ElementAt(j).Descendants<TableCellVerticalAlignment>().FirstOrDefault();
                                            var jc = cells.ElementAt(j).Descendants<Justification>().FirstOrDefault();
                                            if (tcv != null && tcv.Val.ToString() != "")
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", i, j), true);
                                            }
                                            else if (jc != null && jc.Val.ToString() != "")
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", i, j), true);
                                            }
                                            else
                                            {
                                                values.Add(string.Format("{0}行{1}列：对齐方式", i, j), false);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "表格第一列的内容应水平居中",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第一列的内容未水平居中"
                        };
                        sp_4_5_1.setSolution("");
                        JObject arr_4_5_1 = sp_4_5_1.getResult();
                        data.Add(arr_4_5_1);
                        totalScore += sp_4_5_1.getUserScore();
                        foreach (var item in sp_4_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.4异常" + e.Message);
                    }
                    #endregion

                    #region 评分点4.5
                    try
                    {
                        // The numeric arguments after the table index are passed straight to
                        // CheckTableCellsProperties. Both jc_val and vAlign_val must match for the
                        // point.
                        ScorePoint sp_5_3_1_1 = new ScorePoint("4.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 2, 2, 7, 4, new List<string>() { "jc_val", "vAlign_val" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "表格其余单元格内容应中部右对齐",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格其余单元格内容未右对齐"
                        };
                        sp_5_3_1_1.setSolution("");
                        JObject arr_5_3_1 = sp_5_3_1_1.getResult();
                        data.Add(arr_5_3_1);
                        totalScore += sp_5_3_1_1.getUserScore();
                        foreach (var item in sp_5_3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点4.6
                    try
                    {
                        ScorePoint sp_3_3_1 = new ScorePoint("4.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject prs = new JObject();
                            // Checks rows 1 to 7 of table 1. A table with fewer rows depends on
                            // how GetTableRowProperties handles a missing row.
                            List<int> rows = new List<int>() { 1,2,3,4,5,6,7};
                            foreach (var item in rows)
                            {
                                // prs is scratch space: each row's height overwrites the previous
                                // one, and only values carries the outcome.
                                prs["trHeight_val"] = GetPrs.GetTableRowProperties(ref doc, 1, item, new List<string> { "trHeight_val" })["trHeight_val"];
                                // Rows with a missing or empty height are skipped and leave values
                                // unchanged. If all seven rows lack a height, trHeight_val is
                                // never written.
                                if (prs["trHeight_val"] != null && prs["trHeight_val"].ToString() != "")
                                {
                                    // Only an exact parsed value of 0.7 counts; 0.70 parses to 0.7
                                    // and passes. The first row with any other value, such as
                                    // 0.71, sets false and stops the loop, so later rows cannot
                                    // turn it back to true.
                                    if (double.Parse(prs["trHeight_val"].ToString()) == 0.7)
                                    {
                                        values["trHeight_val"] = true;
                                    }
                                    else
                                    {
                                        values["trHeight_val"] = false;
                                        break;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "表格行高应为0.7厘米",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格行高设置错误"
                        };
                        sp_3_3_1.setSolution("");
                        JObject arr_3_3_1 = sp_3_3_1.getResult();
                        data.Add(arr_3_3_1);
                        totalScore += sp_3_3_1.getUserScore();
                        foreach (var item in sp_3_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }
                    #endregion

                    #region 评分点4.7至4.10
                    try
                    {
                        // Points 4.7 through 4.10 each pass a one-element column list, so each
                        // column's width is scored separately.
                        ScorePoint sp_4_7_1 = new ScorePoint("4.7", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 1 }))
                        {
                            Description = "第1列的列宽应为2厘米",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第1列的列宽设置错误"
                        };
                        sp_4_7_1.setSolution("");
                        JObject arr_4_7_1 = sp_4_7_1.getResult();
                        data.Add(arr_4_7_1);
                        totalScore += sp_4_7_1.getUserScore();
                        foreach (var item in sp_4_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp_4_7_1 = new ScorePoint("4.8", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 2 }))
                        {
                            Description = "第2列的列宽应为2.5厘米",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第2列的列宽设置错误"
                        };
                        sp_4_7_1.setSolution("");
                        JObject arr_4_7_1 = sp_4_7_1.getResult();
                        data.Add(arr_4_7_1);
                        totalScore += sp_4_7_1.getUserScore();
                        foreach (var item in sp_4_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp_4_7_1 = new ScorePoint("4.9", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 3 }))
                        {
                            Description = "第3列的列宽应为3.5厘米",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第3列的列宽设置错误"
                        };
                        sp_4_7_1.setSolution("");
                        JObject arr_4_7_1 = sp_4_7_1.getResult();
                        data.Add(arr_4_7_1);
                        totalScore += sp_4_7_1.getUserScore();
                        foreach (var item in sp_4_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp_4_7_1 = new ScorePoint("4.10", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int>() { 4 }))
                        {
                            Description = "第4列的列宽应为2.5厘米",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第4列的列宽设置错误"
                        };
                        sp_4_7_1.setSolution("");
                        JObject arr_4_7_1 = sp_4_7_1.getResult();
                        data.Add(arr_4_7_1);
                        totalScore += sp_4_7_1.getUserScore();
                        foreach (var item in sp_4_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }
                    #endregion

                    #region 评分点4.11和4.12
                    try
                    {
                        // Compares the table-level left cell margin; the right margin is scored
                        // separately by 4.12 with the same call shape.
                        ScorePoint sp_4_8 = new ScorePoint("4.11", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblCellMar_left_w" }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = "表格中所有单元格的左边距应为0.2厘米",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前表格的左边距设置错误",
                        };
                        sp_4_8.setSolution("");
                        JObject arr_4_8 = sp_4_8.getResult();
                        data.Add(arr_4_8);
                        totalScore += sp_4_8.getUserScore();
                        foreach (var item in sp_4_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点2.1.1异常!({0})", e.Message));
                    }
                    try
                    {
                        ScorePoint sp_4_8 = new ScorePoint("4.12", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblCellMar_right_w" }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = "表格中所有单元格的右边距应为0.2厘米",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前表格的右边距设置错误",
                        };
                        sp_4_8.setSolution("");
                        JObject arr_4_8 = sp_4_8.getResult();
                        data.Add(arr_4_8);
                        totalScore += sp_4_8.getUserScore();
                        foreach (var item in sp_4_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点2.1.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点4.13
                    try
                    {
                        // Checks the tblHeader flag on row 1 of table 1 only.
                        ScorePoint sp_4_9 = new ScorePoint("4.13", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, 1, new List<string> { "tblHeader" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "表格第一行应设置“重复标题行”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格未设置自动重复标题行"
                        };
                        sp_4_9.setSolution("同上。");
                        JObject arr_4_9 = sp_4_9.getResult();
                        data.Add(arr_4_9);
                        totalScore += sp_4_9.getUserScore();
                        foreach (var item in sp_4_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点3.3.7异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点4.14
                    try
                    {
                        ScorePoint sp_4_1 = new ScorePoint("4.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // 取出表格全部单元格文本，并将全角括号统一为半角括号
                            foreach (var item in GetPrs.GetAllTableCellText(ref doc, 1))
                            {
                                // Full-width parentheses are turned into ASCII ones, so 寿命（小时）
                                // becomes 寿命(小时). Either form in either document then compares
                                // equal, and only the cell text and order decide the point.
                                values.Add(item.Key, item.Value.ToString().Replace("（", "(").Replace("）", ")"));
                            }
                        },CheckPrs.Mode.EQUAL))
                        {
                            Description = "应按“寿命（小时）”列依据“数字”类型降序排列表格内容",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格内容排序错误"
                        };
                        sp_4_1.setSolution("同上。");
                        JObject arr_4_1 = sp_4_1.getResult();
                        data.Add(arr_4_1);
                        totalScore += sp_4_1.getUserScore();
                        foreach (var item in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(string.Format("评分点4.1异常!({0})", e.Message));
                    }
                    #endregion

                    #region 评分点5.1
                    try
                    {
                        // Covers only the top and bottom outer borders: style, colour and size.
                        // The left and right sides are scored by 5.4.
                        ScorePoint sp_5_4_1_1 = new ScorePoint("5.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblBorders_top_val", "tblBorders_top_color", "tblBorders_top_sz", "tblBorders_bottom_val", "tblBorders_bottom_color", "tblBorders_bottom_sz" }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = "表格外框线应为1.5磅红色（标准色）单实线",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格外框线设置错误"
                        };
                        sp_5_4_1_1.setSolution("");
                        JObject arr_5_4_1 = sp_5_4_1_1.getResult();
                        data.Add(arr_5_4_1);
                        totalScore += sp_5_4_1_1.getUserScore();
                        foreach (var item in sp_5_4_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点5.2至5.4
                    try
                    {
                        ScorePoint sp_5_4_2_1 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject n = new JObject();
                            
                            // Table-level inside borders act as the fallback for any cell that
                            // sets no top border of its own.
                            JObject tbl = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideH_color", "tblBorders_insideH_val", "tblBorders_insideH_sz", "tblBorders_insideV_color", "tblBorders_insideV_val", "tblBorders_insideV_sz" }, true);
                            // Visits rows 1 and 2, columns 1 to 3: six cells with keys 1行1列
                            // through 2行3列. Column 4 is not part of this point.
                            for (int i = 1; i <= 2; i++)
                            {
                                for (int j = 1; j <=3 ; j++)
                                {
                                    n = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string> { "tcBorders_top_val", "tcBorders_top_color", "tcBorders_top_sz" });
                                    // Each missing cell top border property is filled from the
                                    // matching insideH property, so a border set once on the table
                                    // and one set per cell produce the same shape.
                                    if (n["tcBorders_top_val"] == null && tbl["tblBorders_insideH_val"] != null)
                                    {
                                        n["tcBorders_top_val"] = tbl["tblBorders_insideH_val"];
                                    }
                                    if (n["tcBorders_top_color"] == null && tbl["tblBorders_insideH_color"] != null)
                                    {
                                        n["tcBorders_top_color"] = tbl["tblBorders_insideH_color"];
                                    }
                                    if (n["tcBorders_top_sz"] == null && tbl["tblBorders_insideH_sz"] != null)
                                    {
                                        // Table border size is in eighths of a point under the
                                        // WordprocessingML standard, so the fallback value is
                                        // divided by 8. For example 12 becomes 1.5 and 4 becomes
                                        // 0.5.
                                        n["tcBorders_top_sz"] = Common.String2Double(tbl["tblBorders_insideH_sz"].ToString())/8;
                                    }
                                    // Each cell's properties are nested under its own key, so a
                                    // mismatch is tied to a specific row and column.
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", n);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "表格第一、二行间的内框线应为1.5磅红色（标准色）单实线",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格内框线设置错误"
                        };
                        sp_5_4_2_1.setSolution("");
                        JObject arr_5_4_2 = sp_5_4_2_1.getResult();
                        data.Add(arr_5_4_2);
                        totalScore += sp_5_4_2_1.getUserScore();
                        foreach (var item in sp_5_4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint sp_5_4_2_1 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject n = new JObject();

                            JObject tbl = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideH_color", "tblBorders_insideH_val", "tblBorders_insideH_sz", "tblBorders_insideV_color", "tblBorders_insideV_val", "tblBorders_insideV_sz" }, true);
                            // Same fallback logic as 5.2 over rows 3 to 7, columns 1 to 3: fifteen
                            // cells.
                            for (int i = 3; i <= 7; i++)
                            {
                                for (int j = 1; j <= 3; j++)
                                {
                                    n = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string> { "tcBorders_top_val", "tcBorders_top_color", "tcBorders_top_sz" });
                                    if (n["tcBorders_top_val"] == null && tbl["tblBorders_insideH_val"] != null)
                                    {
                                        n["tcBorders_top_val"] = tbl["tblBorders_insideH_val"];
                                    }
                                    if (n["tcBorders_top_color"] == null && tbl["tblBorders_insideH_color"] != null)
                                    {
                                        n["tcBorders_top_color"] = tbl["tblBorders_insideH_color"];
                                    }
                                    if (n["tcBorders_top_sz"] == null && tbl["tblBorders_insideH_sz"] != null)
                                    {
                                        n["tcBorders_top_sz"] = Common.String2Double(tbl["tblBorders_insideH_sz"].ToString()) / 8;
                                    }
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", n);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "其余内框线应为红色（标准色）0.5磅单实线",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格内框线设置错误"
                        };
                        sp_5_4_2_1.setSolution("");
                        JObject arr_5_4_2 = sp_5_4_2_1.getResult();
                        data.Add(arr_5_4_2);
                        totalScore += sp_5_4_2_1.getUserScore();
                        foreach (var item in sp_5_4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint sp_5_4_2_1 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Collects the left borders of column 1 and the right borders of
                            // column 4 across rows 1 to 7. The results are nested under left and
                            // right, so both sides must match the answer document.
                            JObject left = GetPrs.GetTableCellsProperties(ref doc, 1, new List<string> { "tcBorders_left_val" }, new string[] { "R1C1:R7C1" });
                            JObject right = GetPrs.GetTableCellsProperties(ref doc, 1, new List<string> { "tcBorders_right_val" }, new string[] { "R1C4:R7C4" });
                            values.Add("left", left);
                            values.Add("right", right);
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "应删除表格左右两侧的外框线",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格左右两侧的外框线设置错误"
                        };
                        sp_5_4_2_1.setSolution("");
                        JObject arr_5_4_2 = sp_5_4_2_1.getResult();
                        data.Add(arr_5_4_2);
                        totalScore += sp_5_4_2_1.getUserScore();
                        foreach (var item in sp_5_4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }
                    #endregion
                    
                    #region 评分点5.5
                    try
                    {
                        // Compares the fill, theme fill and theme tint of the cells in range
                        // R3C1:R4C4. All three properties take part in the comparison.
                        ScorePoint sp_5_5_1_1 = new ScorePoint("5.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "shd_fill", "shd_themeFill", "shd_themeFillTint" }, CheckPrs.Mode.EQUAL, new string[] { "R3C1:R4C4" }))
                        {
                            Description = "表格底纹颜色应为“橙色，个性色6，淡色60%”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格第一行底纹设置错误"
                        };
                        sp_5_5_1_1.setSolution("");
                        JObject arr_5_5_1 = sp_5_5_1_1.getResult();
                        data.Add(arr_5_5_1);
                        totalScore += sp_5_5_1_1.getUserScore();
                        foreach (var item in sp_5_5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }
                    #endregion

                    // 关闭文件
                    Common.Close(ref answer_doc);
                }
                // The answer document has already been closed inside the inner branch. user_doc is
                // closed here whether or not the answer document opened.
                Common.Close(ref user_doc);
            }


            // 输出操作结果
            if (data.HasValues)
            {
                // data is omitted entirely when no point produced a result, for example when
                // either document failed to open.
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

            // Count is the number of points that reached data. That is 58 when none throws, and
            // each point that ends in its catch block lowers it by one.
            result.Add("Count", data.Count);
            // Score is the sum of getUserScore over the points that did not throw. The configured
            // TotalScore values of all 58 points add up to 25.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }

    }


}
