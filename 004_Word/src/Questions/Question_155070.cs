/*
 * Grades one Word formatting exercise by opening the submitted document and the answer document,
 * then running a fixed list of scoring points. Each point compares properties read from both
 * documents in EQUAL mode. Every point follows one pattern: a CheckPrs call produces the
 * comparison, and a ScorePoint gets a weight, text and marking mode. Its result then joins data,
 * its user score joins totalScore and its messages join wrongInfo. Each point has its own
 * try/catch, so one failure costs only that point. Check fills the instance fields and never
 * clears them, so each instance serves one call.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Holds the per-run accumulators and the document handles as instance fields; Check reads and
    /// writes all of them, while Availability touches none. The 49 scoring points below each set a
    /// weight of 0.5, except 1.2, which sets 1, so the weights add up to 48 × 0.5 + 1 = 25.
    /// </summary>
    class question_155070
    {
        /// <summary>
        /// Running sum of ScorePoint.getUserScore() across points, written to result as "Score". A
        /// point adds to it only after its result has gone into data, so a point whose try block
        /// throws before that addition contributes nothing here.
        /// </summary>
        Double totalScore = 0;               //记录该大题的总得分      

        /// <summary>
        /// Assembled only at the end of Check. "data", "OpenDocErrors" and "WrongInfo" appear only
        /// when they are non-empty, while "Count", "Score" and "Style" are always added.
        /// JObject.Add refuses a name that is already present, so a second Check on the same
        /// instance would meet existing keys.
        /// </summary>
        JObject result = new JObject();     //判分函数output
        /// <summary>
        /// One entry per scoring point that reached data.Add, in the order the points run. Its
        /// Count becomes "Count", so it is 49 when no point threw before adding.
        /// </summary>
        JArray data = new JArray();         //记录评分点的数据
        /// <summary>
        /// Filled by Common.Open through its ref parameter, for either document. It is copied into
        /// result under "OpenDocErrors" only when it has entries.
        /// </summary>
        JArray openDocErrors = new JArray();//记录打开文件时出现的错误，json类型
        /// <summary>
        /// Collects both the messages each ScorePoint reports through getWrongInfo() and the text
        /// built in every catch block. A caller therefore sees comparison failures and program
        /// exceptions in one list.
        /// </summary>
        JArray wrongInfo = new JArray();    //错误原因

        /// <summary>
        /// Returns the constant "available" on every call; it reads no state and does not depend on
        /// Check having run.
        /// </summary>
        public string Availability()         //试题段的可用性检查
        {
            return "available";
        }
        /// <summary>
        /// Name passed as Common.Open's second argument alongside the user path; the answer
        /// constant holds the same string and plays the same part for the answer path.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Set through Common.Open's ref parameter and released with Common.Close before Check
        /// returns. While open, every helper call below receives it by ref.
        /// </summary>
        WordprocessingDocument user_doc = null;
        WordprocessingDocument source_doc = null;
        WordprocessingDocument answer_doc = null;
        /// <summary>
        /// Runs every scoring point against user_file_path and answer_file_path and returns the
        /// assembled result object. The points run in source order and do not depend on one
        /// another, but they all need both documents open. If the answer document fails to open,
        /// the user document is still closed, no point runs and Count comes out as 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)  //评分函数入口
        {
            #region 一、正常打开文档
            // The user document must have been edited since it was made; the answer document is not checked. If the user
            // document fails to open, no scoring point runs, and Score stays at whatever it held
            // before.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, checkEdited: true))     //打开用户文档
            {
                // The answer document is opened with checkEdited false, so only the user document
                // is subject to the edit check. Every scoring point lives inside this block, and
                // answer_doc is closed at its end, so the answer handle is closed only when this
                // open succeeded.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, checkEdited: false))
                {
                    #region 1.1 页面纸张大小应为 A4
                    // Every point below repeats this shape: build the ScorePoint, configure it,
                    // append getResult() to data, add getUserScore() to totalScore, then copy each
                    // wrong-info string. An exception at any step jumps straight to the catch. A
                    // point that throws after data.Add therefore appears in data without adding to
                    // the score.
                    try
                    {
                        // Compares page width and height (pgSz w and h) of the section selected by
                        // -1 in both documents; EQUAL requires the user's values to match the
                        // answer's. WordprocessingML stores these in twentieths of a point, so A4
                        // at 21 cm × 29.7 cm is about 11906 × 16838.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<String> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果
                        scorePoint.setDescription("页面纸张大小应为A4（21厘米×29.7厘米）");        //设置文档结点评分项描述
                        // Solution text is left empty for every point that sets it.
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        // Weight of this point; 1.2 is the only point in this method weighted 1,
                        // all others 0.5.
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        // Every point in this method passes this same marking mode to its
                        // ScorePoint.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        // Text used for the message when the comparison fails. All templates here
                        // are fixed strings except the one in 4.4, which carries a {key}
                        // placeholder.
                        scorePoint.setWrongInfoTemplet("当前页面纸张大小未设置为A4");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        // Copies the point's own messages into the shared wrongInfo so they reach
                        // "WrongInfo" in result; a point with nothing to report adds nothing.
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception anywhere in this point is reduced to a label plus
                        // ex.Message, recorded in wrongInfo, and the method moves on to the next
                        // point. The id given to the ScorePoint constructor is what identifies the
                        // point in data; the label text in each catch is written separately.
                        wrongInfo.Add("评分点1.1异常" + ex.Message);                           //处理程序异常 -> 输出error
                    }
                    #endregion

                    #region 1.2 应利用“文档部件”在页眉处插入文档的“作者”信息
                    try
                    {
                        // The delegate reads one document into values, and CheckCustomProperties,
                        // which receives both documents, compares what it collects in EQUAL mode.
                        // Here the delegate takes the default header of the section selected by -1
                        // and looks for a content control whose SdtAlias is "作者".
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => { 
                            Header header = Common.GetHeader(ref doc, -1, "default");
                            // With no default header, values stays empty. This differs from the
                            // header-present case below, where "sdt" is always written.
                            if (header == null) return;
                            SdtAlias val = header.Descendants<SdtAlias>().Where(s => s.Val.Equals("作者")).FirstOrDefault();
                            // Writes true when such an alias exists anywhere under the header and
                            // false otherwise, so a header with a differently named content
                            // control, or with none, gives "sdt": false.
                            values.Add("sdt", (val != null));
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("应利用“文档部件”在页眉处插入文档的“作者”信息");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(1);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前页眉未利用文档部件插入“作者”信息");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常" + ex.Message);                           //处理程序异常 -> 输出error
                    }
                    #endregion

                    #region 1.3 页脚应插入“镶边”型页脚
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Reads the default footer of the section selected by -1; with no
                                // footer, the delegate returns before adding any key.
                                Footer footer = Common.GetFooter(ref doc, -1, "default");
                                if (footer == null)
                                {
                                    return;
                                }
                                // Only the first paragraph found anywhere in the footer is
                                // examined; Descendants walks the whole subtree, so a paragraph
                                // nested inside other elements can be the one picked.
                                Paragraph paragraph = footer.Descendants<Paragraph>().FirstOrDefault();
                                if (paragraph != null)
                                {
                                    // "caps" is only ever added as true. A paragraph without any
                                    // Caps element leaves the key absent rather than writing
                                    // false.
                                    if (paragraph.Descendants<Caps>().Any())
                                    {
                                        values.Add("caps", true);
                                    }
                                    // Adds the same paragraph's justification under pPr_jc_val, so
                                    // a matching footer needs both the caps marker and the same
                                    // alignment as the answer.
                                    Common.GetChildAttributes(paragraph, new List<string> { "pPr_jc_val" }, ref values);
                                }
                            }, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果
                        scorePoint.setDescription("页脚应插入“镶边”型页脚");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前页脚未插入“镶边”型页脚");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常" + ex.Message);                           //处理程序异常 -> 输出error
                    }
                    #endregion

                    #region 1.4 页脚页码格式应为“-1-,-2-,-3-，……”

                    try
                    {
                        // Reads the page-number format (pgNumType fmt) of section 1, not the -1
                        // used for page size. The dashed style "-1-" is the WordprocessingML
                        // number format numberInDash.
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<String> { "pgNumType_fmt" }, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果
                        scorePoint.setDescription("页脚页码格式应为“-1-,-2-,-3-，……”");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前页码格式设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常" + ex.Message);                           //处理程序异常 -> 输出error
                    }

                    #endregion

                    #region 1.5 页脚起始页码应为“-3-”
                    try
                    {
                        // Reads pgNumType start for section 1. In the file this is a plain number,
                        // so a first page shown as "-3-" is stored as 3; the dashes come from the
                        // format checked in 1.4.
                        ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<String> { "pgNumType_start" }, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果
                        scorePoint.setDescription("页脚起始页码应为“-3-”");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前起始页码设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常" + ex.Message);                           //处理程序异常 -> 输出error
                    }
                    #endregion

                    #region 1.6、页面颜色的填充效果
                    try
                    {
                        // Compares the fill colours of the document background. Point 1.7 compares
                        // this same key again together with the fill extension and fill type, so a
                        // colour mismatch shows up in both points' comparisons.
                        ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<String> { "background_fill_colors" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "页面颜色的填充效果应为“渐变/预设/羊皮纸”";
                        // This point is configured through properties rather than set methods, and
                        // setSolution is not called for it.
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前页面颜色设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 1.7、页面底纹样式
                    try
                    {
                        // Adds the fill extension and fill type to the colours, so the shading
                        // style is judged together with the colours used in 1.6.
                        ScorePoint scorePoint = new ScorePoint("1.7", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<String> { "background_fill_colors", "background_fill_fill_ext", "background_fill_fill_type" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "页面底纹样式应为“斜下”";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前页面底纹样式设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 1.8、添加内容为“TOP500”的文字型水印
                    try
                    {
                        // Word places a text watermark as a VML shape with a textpath inside the
                        // header. The text is therefore read from section 1's default header, the
                        // same header and section that 1.9 and 1.10 use.
                        ScorePoint scorePoint = new ScorePoint("1.8", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<String> { "textpath_string" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "应添加内容为“TOP500”的文字型水印";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前未添加文字水印“TOP500”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 1.9、水印应为“黑体
                    try
                    {
                        // Same header shape as 1.8, but compares the font-family entry of the
                        // textpath style, which holds the watermark font.
                        ScorePoint scorePoint = new ScorePoint("1.9", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<String> { "textpath_font-family" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "水印应为黑体";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前文字水印字体设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 1.10、水印应为“红色”
                    try
                    {
                        // Compares the shape's fillcolor, which for a text watermark is the colour
                        // of the letters; only equality with the answer's value is tested.
                        ScorePoint scorePoint = new ScorePoint("1.10", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, 1, "default", new List<String> { "shape_fillcolor" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "水印应为红色（标准色）";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前文字水印字体颜色设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.10异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.1 标题段应为二号
                    try
                    {
                        // Maps the text that identifies the title paragraph, matched under
                        // Common.MatchMode.Text, to the number 1; 2.7 passes that same text and 1
                        // to Common.GetParagraph. Each title point rebuilds this one-key object
                        // inside its own try block.
                        var answer_values = new JObject();
                        answer_values.Add("最新超级计算机500强出炉",1);
                        // Compares the run size sz_val. w:sz is in half-points, so 二号 at 22 pt is
                        // stored as 44.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "sz_val" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果,字号应为二号
                        scorePoint.setDescription("标题段（“最新超级计算机500强出炉”）应为二号");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前标题段文字（“最新超级计算机500强出炉”）字号设置错误");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.2 标题段应为黑体
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("最新超级计算机500强出炉",1);
                        // rFonts eastAsia is the font slot applied to Chinese characters, which is
                        // why 黑体 is checked here rather than through rFonts ascii.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "rFonts_eastAsia" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL));                                                    //获取文档结点评分结果，字体应为黑体
                        scorePoint.setDescription("标题段应为黑体");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前标题段文字字体设置错误");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.3 标题段应加粗
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("最新超级计算机500强出炉",1);
                        // Compares the bold flag b of the title paragraph against the answer's.
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "b" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果，应加粗
                        scorePoint.setDescription("标题段应加粗");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前标题段文字未加粗");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.4 标题段文字应居中
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("最新超级计算机500强出炉",1);
                        // jc_val is paragraph justification; a centred paragraph stores "center".
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "jc_val" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果，对齐方式应居中
                        scorePoint.setDescription("标题段文字应居中");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前标题段文字未居中");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.5 标题段段前间距为3磅
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("最新超级计算机500强出炉",1);
                        // spacing before is in twentieths of a point, so 3 pt appears as 60 in the
                        // file.
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "spacing_before" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果，段前间距为3磅
                        scorePoint.Description = "标题段段前间距应为3磅";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前标题段文字段前间距设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.6 标题段段后间距为6磅
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("最新超级计算机500强出炉",1);
                        // spacing after uses the same unit, so 6 pt appears as 120.
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "spacing_after" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果，段后间距为6磅
                        scorePoint.Description = "标题段段后间距应为6磅";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前标题段文字段后间距设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.7、标题段文本效果应为“填充-红色，着色 2，轮廓-着色 2”
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // Locates the title paragraph by its text, taking match 1, and stops
                            // with values empty if there is none.
                            Paragraph paragraph = Common.GetParagraph(ref doc, "最新超级计算机500强出炉", 1, Common.MatchMode.Text);
                            if (paragraph == null)
                            {
                                return;
                            }
                            // Takes the first direct-child run whose text is non-empty, so runs
                            // without text in front of the title are skipped.
                            Run run = paragraph.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
                            if (run != null)
                            {
                                // Looks for a Word 2010 text outline on that run first. When one
                                // is found, only its w, cap and cmpd attributes go into values.
                                var elements = run.Descendants<TextOutlineEffect>();
                                
                                if (elements.Any())
                                {
                                    Common.GetChildAttributes(elements.FirstOrDefault(), new List<string> { "textOutline_w", "textOutline_cap", "textOutline_cmpd" }, ref values);                                 
                                }
                                else
                                {                                   
                                    // With no outline on the run, the outline may come from the
                                    // paragraph's style. The style name (name_val) is looked up
                                    // through GetParagraphsStyleProperties using the same text key
                                    // and match number.
                                    JObject answer_values = new JObject();
                                    answer_values.Add("最新超级计算机500强出炉", 1);
                                    var styleNameAnswer = GetPrs.GetParagraphsStyleProperties(ref doc, answer_values, new List<string> { "name_val" }, Common.MatchMode.Text);
                                    Console.WriteLine(styleNameAnswer);
                                    // Proceeds only when a style name was returned; a paragraph
                                    // with no style name adds nothing to values.
                                    if (styleNameAnswer["最新超级计算机500强出炉"]["name_val"] != null)
                                    {
                                        // Resolves the style by that name and searches it for an
                                        // OpenXmlUnknownElement whose LocalName is textOutline.
                                        // The same three attributes are read from it, so both
                                        // sources feed identical keys.
                                        var style = Common.GetStyleByName(ref doc, styleNameAnswer["最新超级计算机500强出炉"]["name_val"].ToString());
                                        if (style != null && style.Descendants<OpenXmlUnknownElement>().Any())
                                        {
                                            var element = style.Descendants<OpenXmlUnknownElement>().Where(c => c.LocalName == "textOutline").FirstOrDefault();
                                            if (element != null)
                                            {
                                                Common.GetChildAttributes(element, new List<string> { "textOutline_w", "textOutline_cap", "textOutline_cmpd" }, ref values);                                        
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("标题段文本效果应为“填充-红色，着色2，轮廓-着色2”");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前标题的文本效果未设置正确");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.8 标题段文本阴影效果应为“内部左侧”
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("最新超级计算机500强出炉",1);
                        // Uses the single-paragraph CheckParagraphStyleProperties, with the text
                        // and 1 passed directly, and compares six shadow attributes. A shadow
                        // matches the answer's only if blur radius, distance, direction, both
                        // scales and alignment all agree.
                        ScorePoint scorePoint = new ScorePoint("2.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "最新超级计算机500强出炉", 1, new List<String> { "rPr_shadow_blurRad", "rPr_shadow_dist", "rPr_shadow_dir", "rPr_shadow_sx", "rPr_shadow_sy", "rPr_shadow_algn" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果，阴影样式应为“内部左侧”
                        scorePoint.Description = "标题段文本阴影效果应为“内部左侧”";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前标题段阴影效果设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.9 标题段应添加着重号
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("最新超级计算机500强出炉",1);
                        // em_val is the emphasis-mark type, which for dots under the text is
                        // stored as "dot".
                        ScorePoint scorePoint = new ScorePoint("2.9", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "em_val" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果，应添加着重号
                        scorePoint.Description = "标题段应添加着重号";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前标题段未添加着重号";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.10、标题段末尾添加脚注“资料来源：国际TOP500组织”
                    try
                    {
                        // No property list is passed; CheckParagraphTextFootnote receives only the
                        // two documents, the title text and 1.
                        ScorePoint scorePoint = new ScorePoint("2.10", CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "最新超级计算机500强出炉", 1));
                        scorePoint.setDescription("标题段末尾应添加脚注“资料来源：国际TOP500组织”");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表标题段脚注内容设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.10异常" + ex.Message);
                    }
                    #endregion

                    #region 3.1 正文各段应为四号
                    try
                    {
                        // Five fragments of text each identify one body paragraph under
                        // MatchMode.Text, and all five are checked in one point, so a mismatch in
                        // any one paragraph is a mismatch for the point. The same five keys are
                        // rebuilt in 3.1 to 3.5.
                        var answer_values = new JObject();
                        answer_values.Add("公布两次全球超级计算机",1);
                        answer_values.Add("在统在本次上榜的超级计算机500强",1);
                        answer_values.Add("在中国大陆上榜的12台计算机",1);
                        answer_values.Add("从处理器来看" ,1);
                        answer_values.Add("超级计算机高达", 1);
                        // sz_val is in half-points, so 四号 at 14 pt is 28.
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "sz_val" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果,字号应为四号
                        scorePoint.setDescription("正文各段（“每年公布……55台。”）应为四号");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前正文段落的字号设置错误");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.2 正文各段中文字体应为宋体
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("公布两次全球超级计算机",1);
                        answer_values.Add("在统在本次上榜的超级计算机500强",1);
                        answer_values.Add("在中国大陆上榜的12台计算机",1);
                        answer_values.Add("从处理器来看" ,1);
                        answer_values.Add("超级计算机高达", 1);
                        // eastAsia font slot for the Chinese text of the five body paragraphs.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "rFonts_eastAsia" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果,字体应为宋体
                        scorePoint.setDescription("正文各段中文字体应为宋体");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前正文段落的中文字体设置错误");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.3 正文各段西文字体应为Arial
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("公布两次全球超级计算机",1);
                        answer_values.Add("在统在本次上榜的超级计算机500强",1);
                        answer_values.Add("在中国大陆上榜的12台计算机",1);
                        answer_values.Add("从处理器来看" ,1);
                        answer_values.Add("超级计算机高达", 1);
                        // rFonts ascii holds the Western font. Together with 3.2, the two font
                        // slots are scored as separate points.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "rFonts_ascii" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果,字体应为Arial
                        scorePoint.setDescription("正文各段西文字体应为Arial");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前正文段落西文字体设置错误");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.4 正文各段行距应为26磅
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("公布两次全球超级计算机",1);
                        answer_values.Add("在统在本次上榜的超级计算机500强",1);
                        answer_values.Add("在中国大陆上榜的12台计算机",1);
                        answer_values.Add("从处理器来看" ,1);
                        answer_values.Add("超级计算机高达", 1);
                        // spacing line is in twentieths of a point when the line rule is exact or
                        // atLeast, so 26 pt appears as 520; only the line value is compared here,
                        // not its rule.
                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "spacing_line" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果,行距应为26磅
                        scorePoint.setDescription("正文各段行距应为26磅");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前正文各段落行距设置错误");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.5 正文各段段前间距应为0.5行
                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("公布两次全球超级计算机",1);
                        answer_values.Add("在统在本次上榜的超级计算机500强",1);
                        answer_values.Add("在中国大陆上榜的12台计算机",1);
                        answer_values.Add("从处理器来看" ,1);
                        answer_values.Add("超级计算机高达", 1);
                        // beforeLines is in hundredths of a line, so 0.5 line is 50. This is a
                        // different attribute from the point-based spacing before used in 2.5.
                        ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "spacing_beforeLines" }, match_mode: Common.MatchMode.Text, CheckPrs.Mode.EQUAL)); //获取文档结点评分结果,段前间距应为0.5行
                        scorePoint.setDescription("正文各段段前间距应为0.5行");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前正文段落段前间距设置错误");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.6、正文第一段（“每年公布……500强排名。”）首字应下沉2行

                    try
                    {
                        // The first body paragraph is found by the single character "每" with match
                        // 1. A Word drop cap moves that character into its own paragraph carrying
                        // framePr, with dropCap and lines (2 here) as attributes. No compare mode
                        // argument is passed to this call.
                        ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "每", 1, new List<String> { "framePr_lines", "framePr_dropCap" }, Common.MatchMode.Text));
                        scorePoint.setDescription("正文第一段（“每年公布……500强排名。”）首字应下沉2行");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前正文第一段未设置首字下沉2行");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常" + ex.Message);
                    }
                    #endregion

                    #region 3.7、正文第一段首字距正文应0.3厘米

                    try
                    {
                        // hSpace is the frame's horizontal distance from the text in twentieths of
                        // a point, so 0.3 cm is about 170.
                        ScorePoint scorePoint = new ScorePoint("3.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "每", 1, new List<String> { "framePr_hSpace" }, Common.MatchMode.Text));
                        scorePoint.setDescription("正文第一段首字距正文应0.3厘米");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前正文第一段未设置首字下沉或未距正文0.3厘米");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常" + ex.Message);
                    }
                    #endregion

                    #region 3.8、正文第二段（“据悉……超级计算机。”）应该悬挂缩进2字符

                    try
                    {
                        var answer_values = new JObject();
                        answer_values.Add("据悉",1);
                        // hangingChars is in hundredths of a character, so a 2-character hanging
                        // indent is 200; the paragraph is found by its opening text "据悉".
                        ScorePoint scorePoint = new ScorePoint("3.8", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, answer_values, new List<String> { "ind_hangingChars" }, Common.MatchMode.Text));
                        scorePoint.setDescription("正文第二段（“据悉……超级计算机。”）应悬挂缩进2字符");                                    //设置文档结点评分项描述
                        scorePoint.setSolution("");                                         
                        scorePoint.setTotalScore(0.5);                                        //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);       //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前正文第二段“悬挂缩进”设置错误");             //设置错误信息模板
                        data.Add(scorePoint.getResult());                                     //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())              //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常" + ex.Message);
                    }
                    #endregion


                    #region 3.9、文中第四段中的“中国石油”一词应添加超链接“http://www.cnpc.com.cn”
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // Wraps the first paragraph containing the word. The delegate returns
                            // with values empty unless that paragraph has a hyperlink, the first
                            // hyperlink has history "1" and its inner text is exactly the word, so
                            // a link covering more or less text does not count.
                            MyOpenXmlElement mElement = new MyOpenXmlElement( Common.GetParagraph(ref doc, "中国石油", 1, Common.MatchMode.Text) );
                            if (mElement.isNull() || !mElement.HasElement("hyperlink") || mElement.Element("hyperlink",1).Value("history") != "1" || mElement.Element("hyperlink",1).InnerText != "中国石油")
                            {
                                return;
                            }
                            // The hyperlink's id names a relationship of the main document part,
                            // and the target URI stored there is what values carries under
                            // "hyperlink".
                            string id = mElement.Element("hyperlink", 1).Value("id");
                            HyperlinkRelationship linkRelationship = doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == id).FirstOrDefault();
                            values["hyperlink"] = linkRelationship.Uri.ToString();
                        }, CheckPrs.Mode.EQUAL)){
                            Description = "正文第四段中的“中国石油”一词应添加超链接“http://www.cnpc.com.cn”",
                            TotalScore = 0.5, 
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, 
                            WrongInfoTemplate = "当前超链接设置错误"
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.1、文中最后 6 行文字应转换成一个 6 行 5 列的表格
                    try
                    {
                        // Counts the rows and columns of table 1; as with every EQUAL comparison
                        // here, the 6 × 5 shape must match the answer document's table.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<String> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL,true));
                        scorePoint.setDescription("文中最后6行文字应转换成一个6行5列的表格");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前未将最后6行文字转换为6行5列的表格");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.2 表格应居中
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // Reads jc_val and tblpPr tblpXSpec from the table's own tblPr. A
                            // table can be centred by justification or, when floating, by a
                            // horizontal position spec, so both are folded into one key.
                            var prs = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "jc_val", "tblpPr_tblpXSpec" }, fromTblPr: true);
                            if (prs["jc_val"] != null)
                            {
                                values["jc_val"] = prs["jc_val"];
                            }
                            else if (prs["jc_val"] == null && prs["tblpPr_tblpXSpec"] != null)
                            {
                                // Example: with no jc but tblpXSpec "center", values["jc_val"]
                                // becomes "center"; with neither present, no key is written.
                                values["jc_val"] = prs["tblpPr_tblpXSpec"];
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("表格应居中");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格未居中");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.3 表格所有内容应水平居中
                    try
                    {
                        // Reads paragraph justification in the cells of table 1; the 6 and 5
                        // passed here match the row and column counts checked in 4.1.
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 6,5, new List<String> { "jc_val" },1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("表格所有内容应水平居中");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前第一行内容未设置水平居中");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.4 表格第 1~6 行的行高应为 0.7 厘米
                    try
                    {
                        // Checks trHeight of rows 1 through 6 in a single point. trHeight val is
                        // in twentieths of a point, so 0.7 cm is about 397.
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, new List<int>{1,2,3,4,5,6},new List<string>{ "trHeight_val" } , CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("表格行高应为0.7厘米");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        // The {key} placeholder in this template is the only one among this
                        // method's templates.
                        scorePoint.setWrongInfoTemplet("当前表格第{key}行行高设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.5 表格第1列的列宽应为1.5厘米
                    try
                    {
                        // Each column width is its own point, one column per call. The five widths
                        // named in the descriptions, 1.5 + 3 + 2 + 2 + 3.5, come to 12 cm; 1.5 cm
                        // is about 850 twentieths of a point.
                        ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 1 }));
                        scorePoint.setDescription("表格第1列的列宽应为1.5厘米");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格第1列的列宽设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.6 表格第2列的列宽应为3厘米
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 2 }));
                        scorePoint.setDescription("表格第2列的列宽应为3厘米");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格第2列的列宽设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.7 表格第3列的列宽应为2厘米
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 3 }));
                        scorePoint.setDescription("表格第3列的列宽应为2厘米");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格第3列的列宽设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.8 表格第4列的列宽应为2厘米
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.8", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 4 }));
                        scorePoint.setDescription("表格第4列的列宽应为2厘米");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格第4列的列宽设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.9 表格第5列的列宽应为3.5厘米
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.9", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 5}));
                        scorePoint.setDescription("表格第5列的列宽应为3.5厘米");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格第5列的列宽设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.10 表格所有单元格的左边距应为0.3厘米
                    try
                    {
                        // Reads the default left cell margin from the table properties (tblCellMar
                        // left w), not each cell's own margin; 0.3 cm is about 170 twentieths of a
                        // point.
                        ScorePoint scorePoint = new ScorePoint("4.10", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<String> { "tblCellMar_left_w" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("表格所有单元格的左边距应为0.3厘米");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格单元格的左边距设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.11 表格所有单元格的右边距应为0.3厘米
                    try
                    {
                        // Right-margin counterpart of 4.10, read the same way from the table-level
                        // default.
                        ScorePoint scorePoint = new ScorePoint("4.11", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<String> { "tblCellMar_right_w" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("表格所有单元格的右边距应为0.3厘米");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格单元格的右边距设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.11异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.12、表格第一行应“重复标题行”
                    try
                    {
                        // Uses the overload that takes a single row index: row 1 of table 1 and
                        // its tblHeader flag, which marks a row to repeat as a header on each
                        // page.
                        ScorePoint scorePoint = new ScorePoint("4.12", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1,1,new List<String> { "tblHeader" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("表格第一行应“重复标题行”");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格未设置重复标题行");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.12异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.13、表格内容应按“计算机”列依据“拼音”类型升序排列
                    try
                    {
                        // Sorting leaves only reordered text behind, so this point compares cell
                        // text of table 1 between the documents, using the numbers 2, 2, 5 and 2
                        // passed to CheckTableCellText.
                        ScorePoint scorePoint = new ScorePoint("4.13", CheckPrs.CheckTableCellText(ref user_doc, ref answer_doc, 1, 2, 2, 5, 2));
                        scorePoint.setDescription("表格应按“计算机”列依据“拼音”类型升序排列");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格内容未依据“计算机”列的“拼音”类型升序排列");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 5.4、表格外框线应为 0.75 磅双窄线，红色（标准色），其余内框线为 0.5 磅单实线，其余内框线红色（标准色）。第一、二行间的内框线 0.75 磅双窄线，红色 （标准色）。
                    //5.4.1
                    try
                    {
                        // Outer border size and style. Table-level tblBorders values act as
                        // fallbacks: a cell's own tcBorders value wins, and the table value fills
                        // in only when the cell has none.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            var prs = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_top_sz", "tblBorders_bottom_sz", "tblBorders_top_val", "tblBorders_left_sz", "tblBorders_left_val", "tblBorders_bottom_val" }, fromTblPr: true);
                            GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_left_", "tblBorders_insideV_val" }, fromTblPr: true);
                            // Only cell R1C1's top border is taken here, stored under "1行1列".
                            for (var i = 1; i <= 1; i++)
                            {
                                for (var j = 1; j <= 1; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_top_sz", "tcBorders_top_val" });
                                    // JObject's indexer gives null for an absent name, which is
                                    // how a missing cell border is detected before the fallback is
                                    // applied.
                                    if (a["tcBorders_top_sz"] == null && prs["tblBorders_top_sz"] != null)
                                    {
                                        // Border sz is stored in eighths of a point. Dividing by 8
                                        // turns a 0.75 pt line stored as 6 into 0.75 before it
                                        // takes the cell's place.
                                        a["tcBorders_top_sz"] = Common.String2Double(prs["tblBorders_top_sz"].ToString()) / 8;
                                    }
                                    if (a["tcBorders_top_val"] == null && prs["tblBorders_top_val"] != null)
                                    {
                                        a["tcBorders_top_val"] = prs["tblBorders_top_val"];
                                    }
                                    // Each cell's JObject is nested under a key naming its row and
                                    // column, so the comparison sees one object per cell;
                                    // values.Add would reject a repeated key.
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", a);
                                }
                            }
                            // Left borders of column 1, rows 1 through 5, keyed "1行1列left" to
                            // "5行1列left"; with the R1C1 entry, values holds six entries.
                            for (var i = 1; i <= 5; i++)
                            {
                                for (var j = 1; j <= 1; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_left_sz", "tcBorders_left_val" });
                                    JObject b = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_left_val" });
                                    if (a["tcBorders_left_val"] == null && prs["tblBorders_left_val"] != null)
                                    {
                                        a["tcBorders_left_val"] = prs["tblBorders_left_val"];
                                    }
                                    if (a["tcBorders_left_sz"] == null && prs["tblBorders_left_sz"] != null)
                                    {
                                        a["tcBorders_left_sz"] = Common.String2Double(prs["tblBorders_left_sz"].ToString()) / 8;
                                    }
                                    values.Add(i.ToString() + "行" + j.ToString() + "列left", a);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("表格外框线应为0.75磅双窄线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + ex.Message);
                    }
                    //5.4.2外框线颜色
                    try
                    {
                        // Outer border colour is checked on R1C1's top edge only, with the table's
                        // top border colour as fallback, so values gets the single entry "1行1列".
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            var prs = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_top_color", "tblBorders_bottom_color"}, fromTblPr: true);
                            Console.WriteLine(prs);
                            for (var i = 1; i <= 1; i++)
                            {
                                for (var j = 1; j <= 1; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_top_color" });
                                    if (a["tcBorders_top_color"] == null && prs["tblBorders_top_color"] != null)
                                    {
                                        a["tcBorders_top_color"] = prs["tblBorders_top_color"];
                                    }
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", a);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("表格外框线应为红色（标准色）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格外框线颜色设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + ex.Message);
                    }
                    //5.4.3 第一、二行间的内框线
                    try
                    {
                        // The line between rows 1 and 2 is read from the bottom border of row 1,
                        // columns 1 to 3, with tblBorders insideH as fallback, giving entries
                        // "1行1列" to "1行3列".
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            var prs = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_insideH_val", "tblBorders_insideH_sz", "tblBorders_insideV_sz", "tblBorders_insideV_val" }, fromTblPr: true);
                            for (var i = 1; i <= 1; i++)
                            {
                                for (var j = 1; j <= 3; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_bottom_val", "tcBorders_bottom_sz" });
                                    if (a["tcBorders_bottom_val"] == null && prs["tblBorders_insideH_val"] != null)
                                    {
                                        a["tcBorders_bottom_val"] = prs["tblBorders_insideH_val"];
                                    }
                                    if (a["tcBorders_bottom_sz"] == null && prs["tblBorders_insideH_sz"] != null)
                                    {
                                        // Same eighths-of-a-point conversion as above: an insideH
                                        // sz of 6 becomes 0.75.
                                        a["tcBorders_bottom_sz"] = Common.String2Double(prs["tblBorders_insideH_sz"].ToString()) / 8;
                                    }
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", a);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("第一、二行间的内框线应为0.75磅双窄线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格第一、二行间的内框线设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + ex.Message);
                    }
                    //5.4.2 第一、二行间的内框线
                    try
                    {
                        // The colour of the same row-1/row-2 line is read from the other side, the
                        // top border of row 2, columns 1 to 3, falling back to the insideH colour.
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            var prs = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_insideH_color", "tblBorders_insideV_color" }, fromTblPr: true);
                            for (var i = 2; i <= 2; i++)
                            {
                                for (var j = 1; j <= 3; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_top_color" });
                                    if (a["tcBorders_top_color"] == null && prs["tblBorders_insideH_color"] != null)
                                    {
                                        a["tcBorders_top_color"] = prs["tblBorders_insideH_color"];
                                    }
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", a);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("表格第一、二行间的内框线应为红色（标准色）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格第一、二行间的内框线颜色设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + ex.Message);
                    }
                    //5.4.4 其余内框线
                    try
                    {
                        // Remaining inner lines: sizes go into a and styles into a1, first for
                        // rows 3 to 6, columns 2 to 5, then for the left edges of rows 1 and 2,
                        // columns 2 to 5. Only a goes into values, so styles affect the result
                        // only through the conditions below. The two loops give 16 + 8 = 24
                        // entries with distinct keys.
                        ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            var prs = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_insideH_sz", "tblBorders_insideV_sz" }, fromTblPr: true);
                            var prsValue = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_insideH_val", "tblBorders_insideV_val" }, fromTblPr: true);
                            for (var i = 3; i <= 6; i++)
                            {
                                for (var j = 2; j <= 5; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_top_sz", "tcBorders_left_sz" });
                                    JObject a1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_top_val", "tcBorders_left_val" });
                                    if (a1["tcBorders_top_val"] == null && prsValue["tblBorders_insideV_val"] != null)
                                    {
                                        a1["tcBorders_top_val"] = prsValue["tblBorders_insideV_val"];
                                    }
                                    if (a1["tcBorders_left_val"] == null && prsValue["tblBorders_insideV_val"] != null)
                                    {
                                        a1["tcBorders_left_val"] = prsValue["tblBorders_insideV_val"];
                                    }
                                    if (a["tcBorders_top_sz"] == null && prs["tblBorders_insideH_sz"] != null)
                                    {
                                        a["tcBorders_top_sz"] = Common.String2Double(prs["tblBorders_insideH_sz"].ToString()) / 8;
                                    }
                                    // A left size falls back to insideV only when a left style is
                                    // known and is not "nil", because nil means no line. Example:
                                    // no cell border, insideV val "single" and sz 4 gives 0.5;
                                    // insideV val "nil" leaves the size null.
                                    if (a["tcBorders_left_sz"] == null && prs["tblBorders_insideV_sz"] != null && a1["tcBorders_left_val"] != null && a1["tcBorders_left_val"].ToString() != "nil")
                                    {
                                        a["tcBorders_left_sz"] = Common.String2Double(prs["tblBorders_insideV_sz"].ToString()) / 8;
                                    }
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", a);
                                }
                            }
                            // Rows 1 and 2 contribute only their left edges for columns 2 to 5,
                            // keyed "1行2列" to "2行5列".
                            for (var i = 1; i <= 2; i++)
                            {
                                for (var j = 2; j <= 5; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_left_sz" });
                                    JObject a1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_left_val" });
                                    if (a1["tcBorders_left_val"] == null && prsValue["tblBorders_insideV_val"] != null)
                                    {
                                        a1["tcBorders_left_val"] = prsValue["tblBorders_insideV_val"];
                                    }
                                    if (a["tcBorders_left_sz"] == null && prs["tblBorders_insideV_sz"] != null && a1["tcBorders_left_val"] != null && a1["tcBorders_left_val"].ToString() != "nil")
                                    {
                                        a["tcBorders_left_sz"] = Common.String2Double(prs["tblBorders_insideV_sz"].ToString()) / 8;
                                    }
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", a);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("其余内框线应为0.5磅单实线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格其余内框线设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + ex.Message);
                    }
                    //5.4.5 其余内框线颜色
                    try
                    {
                        // Colour counterpart of 5.5. Rows 3 to 6, columns 2 to 5 take top colour
                        // from insideH and left colour from insideV as fallbacks (16 entries).
                        // Rows 1 and 2, columns 2 and 3 then take left colour (4 entries), 20 in
                        // all. Unlike 5.5, these colour fallbacks do not depend on the border
                        // style.
                        ScorePoint scorePoint = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            var prs = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_insideH_color", "tblBorders_insideV_color" }, fromTblPr: true);
                            var prsValue = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblBorders_insideH_val", "tblBorders_insideV_val" }, fromTblPr: true);
                            for (var i = 3; i <= 6; i++)
                            {
                                for (var j = 2; j <= 5; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_top_color", "tcBorders_left_color" });
                                    JObject a1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_top_val", "tcBorders_left_val" });
                                    if (a["tcBorders_top_color"] == null && prs["tblBorders_insideH_color"] != null)
                                    {
                                        a["tcBorders_top_color"] = prs["tblBorders_insideH_color"];
                                    }
                                    if (a["tcBorders_left_color"] == null && prs["tblBorders_insideV_color"] != null)
                                    {
                                        a["tcBorders_left_color"] = prs["tblBorders_insideV_color"];
                                    }                                    
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", a);
                                }
                            }
                            for (var i = 1; i <= 2; i++)
                            {
                                for (var j = 2; j <= 3; j++)
                                {
                                    JObject a = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_left_color" });
                                    JObject a1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<String> { "tcBorders_left_val","tcBorders_left_val" });
                                    if (a["tcBorders_left_color"] == null && prs["tblBorders_insideV_color"] != null)
                                    {
                                        a["tcBorders_left_color"] = prs["tblBorders_insideV_color"];
                                    }
                                    values.Add(i.ToString() + "行" + j.ToString() + "列", a);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("其余内框线应为红色（标准色）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格其余内框线颜色设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + ex.Message);
                    }
                    #endregion

                    #region 5.5 表格底纹颜色应为“橙色，个性色6，淡色60%”
                    try
                    {
                        // Checks shading fill, theme fill and theme tint on every cell in the
                        // range R1C1:R6C5, the whole 6 × 5 table. A theme colour is stored with
                        // both themeFill and themeFillTint, so all three attributes are compared
                        // with the answer.
                        ScorePoint scorePoint = new ScorePoint("5.7", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<String> { "shd_fill", "shd_themeFill","shd_themeFillTint" }, CheckPrs.Mode.EQUAL, new string[]{"R1C1:R6C5"}));
                        scorePoint.setDescription("表格底纹颜色应为“橙色，个性色6，淡色60%”");        //设置文档结点评分项描述
                        scorePoint.setSolution(""); //例如："在此处输入文本"
                        scorePoint.setTotalScore(0.5);                                      //设置文档结点分值
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置文档结点评分模式
                        scorePoint.setWrongInfoTemplet("当前表格底纹颜色设置错误");           //设置错误信息模板
                        data.Add(scorePoint.getResult());                                       //取文档结点评分结果，统一放在data中
                        totalScore += scorePoint.getUserScore();                             //记录用户得分
                        foreach (String wrong_info in scorePoint.getWrongInfo())                //调试，枚举所有问题
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + ex.Message);
                    }
                    #endregion

                    // The answer document is closed first, still inside its own open check, and
                    // the user document afterwards, so each is closed only when its open
                    // succeeded.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            #endregion

            // "data" is added only when at least one point reached data.Add, so a run where an
            // open fails has no "data" key.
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
            // Count and Score are always present. Count is data.Count, 49 when every point got as
            // far as data.Add, and Score is the accumulated totalScore against the 25 the weights
            // add up to; Style is the fixed string "Table".
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
