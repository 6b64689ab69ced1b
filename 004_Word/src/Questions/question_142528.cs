/*
 * Grades a submitted Word document for one exercise against a reference answer document and
 * reports the outcome as a JSON object. Check opens the user's document, then the answer document,
 * and only when both open does it run 38 scoring points in a fixed order. Each point calls a
 * CheckPrs routine, most of them with both documents. It wraps the outcome in a ScorePoint that
 * carries a description, point value, marking mode and feedback template, then adds it to the
 * shared data, wrongInfo and totalScore fields. Several points pass local delegates that read
 * headings, styles, tables, sections and footers through the Open XML SDK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using System.Data;
using ZLDocument = Pelbelio.Doc.Document;
using System.Collections;

namespace Word.Questions
{
    /// <summary>
    /// Holds the grading state for a run of Check in instance fields, so every score-point block
    /// can append to the same collections without passing them around. Nothing in the class resets
    /// these fields, so a second Check on the same instance starts from what the first left behind.
    /// </summary>
    internal class question_142528
    {
        /// <summary>
        /// The JSON object that Check returns. It is filled only after all score points have run
        /// and the documents have been closed or skipped.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per score point whose block finished without an exception, in the order the
        /// blocks run. Its length becomes the Count property of the result, so a point that threw
        /// is missing from both data and Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by reference into Common.Open for both documents, so reasons for a failed open
        /// can be appended here. It reaches the result under OpenDocErrors only when it is
        /// non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the feedback lines from each ScorePoint, plus one line for each score-point
        /// block that threw, prefixed with that point's number. A failure in one point therefore
        /// shows up here without stopping the points after it.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. The totals set below are
        /// twelve at 0.7, twenty-two at 0.8 and four at 1.0, which add up to 30.0. A point that
        /// throws adds nothing.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// The user's document and the answer document share the file name "Word.docx". They are
        /// told apart only by the directory paths handed to Check.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word素材.docx";
        private const string answer_file = "Word.docx";

        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;

        private ZLDocument user_doc1;
        private ZLDocument source_doc1;
        private ZLDocument answer_doc1;

        /// <summary>
        /// Returns the fixed string "available" without looking at any state, so it gives the same
        /// answer before and after Check runs.
        /// </summary>
        public string Availability() { return "available"; }

        /// <summary>
        /// Runs the whole grading pass. The user and answer paths go to Common.Open together with
        /// the fixed file names. If the user's document cannot be opened, no score point runs: data
        /// and WrongInfo are then absent, and on a fresh instance Count and Score are 0. If only
        /// the answer document fails, the user's document is still closed before the result is
        /// built.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            /********************** Analysis Logic Area Begin **********************/
            //判断文档能否打开？
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // The answer document is opened only after the user's document has opened. Every
                // score point sits inside this branch, since almost all of them read both
                // documents.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {

                    #region 评分点1.1
                    // Each score point runs in its own try block, so an exception from a checker,
                    // from ScorePoint or from a delegate costs only that point. It adds a message
                    // to wrongInfo, no entry to data and nothing to totalScore, and the next point
                    // still runs.
                    try
                    {
                        // Point 1.1 checks for the file by path and name instead of reading the
                        // opened document, so it is the one point here that does not compare
                        // user_doc with answer_doc.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        sp.setDescription("“Word素材.docx”应另存为“Word.docx”");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        // Points 1.1, 2.3 to 2.6, 3.5 and 3.6 use the mode named for showing all
                        // false properties. Every other point uses the mode named for showing the
                        // first false property.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前未存在文档“Word.docx”");

                        // The same three steps close every block. The point's result object goes
                        // into data, its earned score into totalScore, and its feedback lines into
                        // wrongInfo one by one, so wrongInfo keeps the order in which the points
                        // ran.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        // The message is the point label followed directly by e.Message, with no
                        // separator between them.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.1
                    try
                    {
                        // Every CheckSectionProperties call in this method passes -1. The two keys
                        // pair the page-size element with its width and height attributes. No
                        // expected value is written in this code, so under Mode.EQUAL the
                        // reference values come from answer_doc.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<String>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，纸张大小应修改为“16开”");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前纸张大小未设置为“16开”");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2
                    try
                    {
                        // mirrorMargins is a flag in the document settings part, not in section
                        // properties, so this point uses CheckSettings, which takes no section
                        // argument.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string> { "mirrorMargins" }));
                        sp.setDescription("Word.docx中，页码范围应修改为“对称页边距”");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未设置为对称页边距");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.3
                    try
                    {
                        // Top and bottom margins are checked together. The template carries {key}
                        // and {userValue} placeholders instead of fixed text, so the feedback
                        // varies with the property reported.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，上、下边距应分别修改为“2.5cm”,“2cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.4
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，内、外侧边距应分别修改为“2.5cm”,“2cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // A JObject template maps each checked key to its own feedback text
                        // instead of one shared string. Its keys are the same strings as in the
                        // property list passed to CheckSectionProperties above.
                        JObject mapping = new JObject();
                        mapping.Add("pgMar_left", "当前【页面内侧边距】为{userValue}cm");
                        mapping.Add("pgMar_right", "当前【页面外侧边距】为{userValue}cm");
                        sp.setWrongInfoTemplet(mapping);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.5
                    try
                    {
                        // The gutter is a single-key check, made with the same -1 argument as the
                        // margin points.
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，装订线位置为“1cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.6
                    try
                    {
                        // pgMar_footer is checked on its own, so a wrong footer distance fails
                        // only this point and leaves the margin points 2.3 and 2.4 unaffected.
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，页脚距边界应修改为“1cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.1
                    try
                    {
                        // The level-1 heading texts as they must read exactly. A heading whose
                        // text differs in any way beyond leading or trailing whitespace is not
                        // recorded.
                        List<string> titles = new List<string>() { "了解会计电算化与财务软件", "建楼打地基——系统设置", "在总账中进行基础账务处理", "账簿查询与打印", "财务报表编制与日常管理" };
                        // collectHeading1 runs on whichever document it is handed and writes only
                        // matches. A title missing from that document's level-1 headings is
                        // therefore absent from values rather than set to a false value.
                        Func collectHeading1 = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The returned JObject is enumerated by key, and only the key is used,
                            // as the paragraph text to compare. The value under each key is not
                            // read.
                            JObject dic = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 1");
                            foreach (var kv in dic)
                            {
                                foreach (string title in titles)
                                {
                                    // Trim drops only leading and trailing whitespace. A paragraph
                                    // with extra text before or after the title, such as a
                                    // bracketed note, does not match.
                                    if (title.Equals(kv.Key.Trim()))
                                    {
                                        // Assigning through the indexer, not Add, means two
                                        // paragraphs with the same title leave one key instead of
                                        // throwing. The break stops the title scan once a title
                                        // has matched.
                                        values[title] = "heading 1";
                                        break;
                                    }
                                }
                            }
                        };
                        // CheckCustomProperties receives the delegate together with both
                        // documents. The delegate itself never refers to user_doc or answer_doc
                        // directly.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, collectHeading1, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，所有用“（一级标题）”标识的段落应为“标题1”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”的样式设置错误，或者该段落的内容错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.2
                    try
                    {
                        // The level-2 titles. They are compared against paragraph text from which
                        // spaces have been stripped, so each entry is compared exactly as it is
                        // written here.
                        List<string> titles = new List<string>() { "什么是会计电算化", "初识好朋友", "进入系统管理", "白手起家创建新账套", "添丁进口增加新操作员", "分配任务为新账套指定账套主管", "自己动手吧", "账务处理第一步", "填制凭证", "审核凭证", "记账", "期末损益结转", "月末对账与结账", "反记反结操作", "自己动手吧(2)", "科目账查询", "日记账查询", "多栏账的定义与查询", "账簿打印", "自己动手吧  账簿管理", "追加表单生成多张报表", "打印报表", "自己动手吧  利用报表模板生成报表" };
                        Func collectHeading2 = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject dic = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2");
                            foreach (var kv in dic)
                            {
                                foreach (string title in titles)
                                {
                                    // Replace removes every space character from the paragraph
                                    // text, not just those at the ends. A paragraph reading "A B"
                                    // matches a title "AB". The title itself is not altered.
                                    if (title.Equals(kv.Key.Replace(" ", "")))
                                    {
                                        values[title] = "heading 2";
                                        break;
                                    }
                                }
                            }
                        };
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, collectHeading2, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，所有用“（二级标题）”标识的段落应为“标题2”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”的样式设置错误，或者该段落的内容错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.3
                    try
                    {
                        // The level-3 titles. A few texts appear twice in this list. A match
                        // writes values[title] through the indexer, so repeated titles collapse
                        // into one key.
                        List<string> titles = new List<string>() { "会计电算化与手工记账有什么不同", "有了财务软件还需要手工账吗", "应用财务软件前的准备", "你知道哪些财务软件", "版本及功能模块简介", "运行环境", "安装与卸载", "基本操作流程", "带着你快速上道", "启动并初始化数据库", "以系统管理员身份注册", "退出登录", "退出系统管理", "进入工作平台", "设置总账业务参数", "设置会计科目", "设置凭证类别", "录入期初余额", "录入凭证", "修改凭证", "删除凭证", "查询凭证", "打印凭证", "审核凭证", "取消审核", "期末损益定义", "进行期末损益结转", "结转凭证的处理", "取消结账", "取消记账", "进行总账系统的基础设置", "总账系统日常业务处理", "总账期末业务处理", "修改凭证", "科目汇总表和余额表", "总账", "三栏明细账", "现金及银行存款日记账", "资金日报表", "查询多栏账", "打印科目账", "打印现金和银行存款日记账", "UFO报表的启动与退出", "调用模板生成报表" };
                        Func collectHeading3 = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject dic = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 3");
                            foreach (var kv in dic)
                            {
                                foreach (string title in titles)
                                {
                                    if (title.Equals(kv.Key.Trim()))
                                    {
                                        // Every match stores the same constant value, so the
                                        // documents are told apart by which titles appear as keys,
                                        // not by the values.
                                        values[title] = "heading 3";
                                        break;
                                    }
                                }
                            }
                        };
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, collectHeading3, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，所有用“（三级标题）”标识的段落应为“标题3”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”的样式设置错误，或者该段落的内容错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.4
                    try
                    {
                        // checkNormalStyle counts non-empty body paragraphs that use the Normal
                        // style, either explicitly or by having no style reference. It reports
                        // only whether that count exceeds 400 and records nothing about which
                        // paragraphs fall short.
                        Func checkNormalStyle = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            string styleId = "", styleName = "";
                            int normalCount = 0;
                            // Elements<Paragraph> takes only direct children of Body, so
                            // paragraphs inside tables or content controls are not counted.
                            // Paragraphs with empty InnerText are skipped as well.
                            foreach (Paragraph para in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0))
                            {
                                // A paragraph with no properties or no style id falls to the else
                                // branch and counts as Normal. A paragraph with a style id counts
                                // only when the id resolves to a style whose name is exactly
                                // "Normal".
                                if (para.ParagraphProperties != null && para.ParagraphProperties.ParagraphStyleId != null)
                                {
                                    styleId = para.ParagraphProperties.ParagraphStyleId.Val?.ToString();
                                    // The style id is resolved through Common.GetStyleById. A
                                    // paragraph whose id finds no style, or whose style has no
                                    // name, is not counted.
                                    Style style = Common.GetStyleById(ref doc, styleId);
                                    if (style != null && style.StyleName != null)
                                    {
                                        styleName = style.StyleName.Val?.ToString();
                                        if (styleName == "Normal")
                                            normalCount++;
                                    }
                                }
                                else
                                {
                                    normalCount++;
                                }
                            }
                            // The threshold is strict: 400 qualifying paragraphs add nothing,
                            // while 401 add "Normal": true.
                            if (normalCount > 400)
                            {
                                values.Add("Normal", true);
                            }
                        };
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checkNormalStyle, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，除“（一级、二级、三级标题）”外的所有段落应为“正文”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将“（一级、二级、三级标题）”外的所有段落设置为“正文”样式");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.5
                    try
                    {
                        // Reads three properties of the heading 1 style: font size, East Asian
                        // font and bold. The boolean argument is true for these style checks and
                        // false for the numbering checks in points 3.12 to 3.14.
                        ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "sz_val", "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题1”样式的字体应修改为“黑体”，字号为“小二”，字形为“不加粗”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前“标题1”样式{key}为{userValue}");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.6
                    try
                    {
                        // Five paragraph properties of heading 1 are checked in one point.
                        // beforeLines and afterLines are the spacing attributes measured in line
                        // units, as opposed to the point-based spacing_before and spacing_after
                        // used for heading 3.
                        ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_beforeLines", "spacing_afterLines", "spacing_line", "spacing_lineRule", "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题1”样式的段前间距应修改为“1.5行”，段后间距为“1行”，行距为最小值“12磅”，且对齐方式为“居中对齐”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Each key maps to its own text, and none of the texts has a placeholder.
                        // The feedback names the wrong setting without quoting the user's value.
                        JObject mapping = new JObject();
                        mapping.Add("spacing_line", "当前“标题1”样式【行距设置值】设置错误");
                        mapping.Add("spacing_lineRule", "当前“标题1”样式【行距】设置错误");
                        mapping.Add("spacing_beforeLines", "当前“标题1”样式【段前间距】设置错误");
                        mapping.Add("spacing_afterLines", "当前“标题1”样式【段后间距】设置错误");
                        mapping.Add("jc_val", "当前“标题1”样式【对齐方式】设置错误");
                        sp.setWrongInfoTemplet(mapping);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.7
                    try
                    {
                        // Uses the same three keys as point 3.5, but for heading 2. Unlike 3.5, it
                        // uses the first-false-property mode.
                        ScorePoint sp = new ScorePoint("3.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "sz_val", "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题2”样式的字体应修改为“黑体”，字号为“小三”，字形为“不加粗”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题2”样式{key}设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.8
                    try
                    {
                        // Heading 2 spacing is read in line units through beforeLines and
                        // afterLines, as for heading 1.
                        ScorePoint sp = new ScorePoint("3.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_beforeLines", "spacing_afterLines", "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题2”样式的段前间距应修改为“1行”，段后间距为“0.5行”，行距为最小值“12磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题2”样式{key}设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.9
                    try
                    {
                        // The heading 3 font check uses the same keys as headings 1 and 2; only
                        // the style name differs.
                        ScorePoint sp = new ScorePoint("3.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "sz_val", "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题3”样式的字体应修改为“宋体”，字号为“小四”，字形为“加粗”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题3”样式{key}设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.10
                    try
                    {
                        // Heading 3 spacing is read through spacing_before and spacing_after, the
                        // point-based attributes, not the line-based ones checked for headings 1
                        // and 2.
                        ScorePoint sp = new ScorePoint("3.10", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "spacing_before", "spacing_after", "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题3”样式的段前间距应修改为“12磅”，段后间距为“6磅”，行距为最小值“12磅”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题3”样式{key}设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.11
                    try
                    {
                        // The style checked here is "Normal", the same name that checkNormalStyle
                        // counts against. The keys cover first-line indent in character units,
                        // line spacing, space after and alignment.
                        ScorePoint sp = new ScorePoint("3.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "ind_firstLineChars", "spacing_line", "spacing_after", "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“正文”样式的段落格式应修改为“首行缩进2字符”，行距为“1.25倍”，段后间距为“6磅”，且对齐方式为“两端对齐”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // ind_firstLineChars, spacing_line and spacing_after each get a text that
                        // names their unit. jc_val is checked too but has no entry of its own. The
                        // mapping carries an extra "default" entry whose text names no unit.
                        JObject mapping = new JObject();
                        mapping.Add("ind_firstLineChars", "“当前正文”样式“{key}”设置错误, 当前为{userValue}字符");
                        mapping.Add("spacing_line", "当前“正文”样式“{key}”设置错误, 当前为{userValue}倍行距");
                        mapping.Add("spacing_after", "当前“正文”样式“{key}”设置错误, 当前为{userValue}磅");
                        mapping.Add("default", "当前“正文”样式“{key}”设置错误, 当前为{userValue}");
                        sp.setWrongInfoTemplet(mapping);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.11异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.12
                    try
                    {
                        // start_val, numFmt_val and lvlText_val are numbering-level attributes
                        // (start number, number format and level text), not run or paragraph
                        // formatting. The boolean argument is false for this point and the next
                        // two.
                        ScorePoint sp = new ScorePoint("3.12", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "start_val", "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题1”样式的多级列表应修改为如“第1章，第2章...”的格式");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题1”样式“{key}”设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.12异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.13
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "start_val", "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题2”样式的多级列表应修改为如“1-1，1-2，2-1，...”的格式");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题2“样式“{key}”设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.13异常" + e.Message);
                    }
                    #endregion

                    #region 评分点3.14
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.14", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "start_val", "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“标题3”样式的多级列表应修改为如“1-1-1，1-1-2...”的格式，且与二级标题的缩进位置相同");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题3”样式“{key}”设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.14异常" + e.Message);
                    }
                    #endregion

                    #region 评分点4.1
                    try
                    {
                        // The keys are the hint texts themselves, each paired with 1, and they are
                        // matched by text through Common.MatchMode.Text.
                        JObject paras = new JObject();
                        paras.Add("一级标题", 1);
                        paras.Add("二级标题", 1);
                        paras.Add("三级标题", 1);
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckParagraphsRunText(ref user_doc, ref answer_doc, paras, Common.MatchMode.Text));
                        sp.setDescription("Word.docx中，各级标题文字后面括号中的提示文字及括号应全部删除");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未删除标题“{userValue}”后面括号中的提示文字及括号");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点5.1
                    try
                    {
                        // Two table caption texts, each mapped to an integer. The only property
                        // read for them is text_with_field_codes, compared under Mode.EQUAL.
                        JObject paras = new JObject();
                        paras.Add("手工记账与会计电算化的区别", 2);
                        paras.Add("好朋友财务软件版本及功能简表", 1);
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "text_with_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，所有表格上方的说明文字左侧应存在如“表1-1，表2-1...”的题注");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前题注“{key}”设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点5.2
                    try
                    {
                        JObject paras = new JObject();
                        // Thirteen figure captions: most are paired with 1, and some with 2, 3 or
                        // -1. All go into one CheckParagraphsStyleProperties call, so this is a
                        // single point however many captions differ.
                        paras.Add("好朋友总账系统操作流程图", -1);
                        paras.Add("通过“开始”菜单启动好朋友U8的“系统管理”模块", 1);
                        paras.Add("“登录”对话框", 3);
                        paras.Add("“系统管理”窗口上部显示系统管理员已注册的信息", 1);
                        paras.Add("“创建账套”——账套信息对话框", 2);
                        paras.Add("“数据精度”对话框", 2);
                        paras.Add("通过“开始”菜单进入到“登录”对话框", 1);
                        paras.Add("会计科目窗口中的“编辑”菜单", 1);
                        paras.Add("“凭证类别预置”对话框", 2);
                        paras.Add("期初试算平衡表显示结果不平衡，表明期初余额录入有误", 1);
                        paras.Add("录入完成的0001号凭证", 1);
                        paras.Add("成功定义分录后的结果（部分窗口）", 1);
                        paras.Add("通过“制单”菜单调用常用凭证", 1);
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "text_with_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，所有图片下方的说明文字左侧应存在如“图1-1，图2-1...”的题注");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图注“{key}”设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点5.3
                    try
                    {
                        // caption is the style name passed here. Its East Asian font, size and
                        // alignment are compared with the same style in the answer document.
                        ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string> { "rFonts_eastAsia", "sz_val", "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“题注”样式的字体应修改为“仿宋”，字号为“小五”，且段落格式为“居中对齐”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式“题注”{key}为{userValue}");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常" + e.Message);
                    }
                    #endregion

                    #region 评分点6.1
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("手工记账与会计电算化的区别", 1);
                        paras.Add("为目前好朋友财务软件的各个系列的适用范围以及所包含的功能模块的大致情况", 1);
                        // CheckParagraphsAllFieldResult takes the paragraphs by their text, each
                        // paired with 1. No property list is passed.
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckParagraphsAllFieldResult(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，所有红色文字的适当位置（“如”后面）应插入交叉引用，且引用类型为“表”，引用内容为“只有标签和编号”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”题注引用错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点6.2
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("好朋友总账系统的操作流程", 1);
                        paras.Add("打开“开始”→“所有程序”→“好朋友ERP-U872”", 1);
                        paras.Add("数据库升级结束后，将会直接进入", 1);
                        paras.Add(" 打开“系统”菜单，选择“注册”命令", 1);
                        paras.Add("系统退出“登录”对话框，返加“系统管理”界面", 1);
                        // Five paragraphs are checked for figure references the same way point 6.1
                        // checks table references. The keys are passed exactly as written,
                        // whitespace included.
                        ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckParagraphsAllFieldResult(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，所有红色文字的适当位置（“如”后面）应插入交叉引用，且引用类型为“图”，引用内容为“只有标签和编号”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”图注引用错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点6.3
                    try
                    {
                        // checkTableStyle looks only at one table. It sets values["style"] to true
                        // when that table's style is named anything other than "Table Grid". A
                        // table with no style, or with Table Grid, leaves values untouched.
                        Func checkTableStyle = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The null-conditional chain makes tables null when the main part,
                            // document or body is missing. Tables nested inside other tables are
                            // not part of this sequence.
                            IEnumerable<Table> tables = doc.MainDocumentPart?.Document?.Body?.Elements<Table>();
                            // ElementAt(1) is zero-based, so it picks the second top-level table.
                            // With fewer than two tables it throws ArgumentOutOfRangeException
                            // rather than returning null.
                            if (tables != null && tables.ElementAt(1) != null)
                            {
                                // Descendants also walks into nested tables, in document order.
                                // The table's own style reference, which sits in its leading
                                // properties, is therefore found first when the table has one.
                                TableStyle tableStyle = tables.ElementAt(1).Descendants<TableStyle>().FirstOrDefault();
                                if (tableStyle != null && tableStyle.Val != null)
                                {
                                    string styleId = tableStyle.Val.ToString();
                                    Style style = Common.GetStyleById(ref doc, styleId);
                                    if (style != null && style.StyleName != null)
                                    {
                                        string styleName = style.StyleName.Val.ToString();
                                        // The style name is compared, not the id, with an exact,
                                        // case-sensitive test. Any other name, including a custom
                                        // one, counts as a style applied.
                                        if (styleName != null && styleName != "Table Grid")
                                            values["style"] = true;
                                    }
                                }
                            }
                        };
                        ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checkTableStyle, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应为第2张表格（表1-2）应用一种表样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未给表格应用一个样式");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常" + e.Message);
                    }
                    #endregion

                    #region 评分点6.4
                    try
                    {
                        // Row properties are checked for tblHeader, the repeat-header-row flag,
                        // with 2 and 1 as the numeric arguments.
                        ScorePoint sp = new ScorePoint("6.4", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 2, 1, new List<string> { "tblHeader" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应为第2张表格（表1-2）设置“重复标题行”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未设置“重复标题行”");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常" + e.Message);
                    }
                    #endregion

                    #region 评分点6.5
                    try
                    {
                        // A single caption paragraph, found by its text with 1, is checked for
                        // keepNext.
                        ScorePoint sp = new ScorePoint("6.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "好朋友财务软件版本及功能简表", 1, new List<string>() { "keepNext" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，第2张表格（表1-2）题注段落格式应修改为“与下段同页”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前题注段落格式未设置“与下段同页”");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常" + e.Message);
                    }
                    #endregion

                    #region 评分点7.1
                    try
                    {
                        // Checks the field codes of the TOC field, with 1 as the numeric argument.
                        // The expected codes, including the heading-level range, come from the
                        // answer document, not from this code.
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckCatalogFieldCodes(ref user_doc, ref answer_doc, "TOC", 1, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，开头应存在包含标题第1-3级的目录");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前目录设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点7.2
                    try
                    {
                        // Chapter titles for the section check, each paired with -1. Some keys are
                        // only the leading part of a heading's full text. How they are matched is
                        // left to Common.MatchMode.Text.
                        Dictionary<string, int> paras = new Dictionary<string, int>() {
                            {"了解会计电算化与财务软件",-1},
                            {"建楼打地基",-1},
                            {"在总账中进行基础账务处理",-1},
                            {"账簿查询与打印",-1},
                            {"财务报表编制与日常管理",-1}
                            };
                        // checkSections ends with values["section"] true only when every chapter
                        // passes both tests, because the first failure writes false and leaves the
                        // loop. For example, if the third title's section type is not oddPage,
                        // section is false and the last two titles are never examined.
                        Func checkSections = delegate (ref WordprocessingDocument doc, ref JObject values)
                    {
                        foreach (var para in paras)
                        {
                            // Searches upward from the paragraph matched by the title for a sectPr
                            // element. Only the sectPr entry of the returned JObject is read.
                            var dic = GetPrs.GetOpenXmlElementExists(ref doc, para.Key, para.Value, Common.Direction.Up, new List<string> { "sectPr" }, Common.MatchMode.Text);
                            var dics = GetPrs.GetSectionProperties(ref doc, para.Key, para.Value, new List<string> { "type_val" }, Common.MatchMode.Text);
                            // The JObject indexer yields null for a missing key, which the null
                            // tests guard against. The boolean is compared through ToString, where
                            // a JSON true renders as "True". type_val must equal oddPage, the
                            // odd-page section break type.
                            if (dic["sectPr"] != null && dic["sectPr"].ToString() == "True" && dics["type_val"] != null && dics["type_val"].ToString() == "oddPage")
                                values["section"] = true;
                            else
                            {
                                values["section"] = false;
                                break;
                            }
                        }

                    };
                        ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checkSections, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“目录”“第1章、第2章、...第5章”应是不同的节，且分隔符为“奇数页”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前分节设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点8.1
                    try
                    {
                        Dictionary<string, int> paras = new Dictionary<string, int>() {
                            {"了解会计电算化与财务软件",1},
                            {"什么是会计电算化",-1},
                            {"建楼打地基",-1},
                            {"在总账中进行基础账务处理",-1},
                            {"账簿查询与打印",-1},
                            {"财务报表编制与日常管理",-1}
                            };
                        // checkTitlePages stores, for each title, the whole JObject that
                        // GetSectionProperties returns for titlePg, so each chapter contributes a
                        // nested object rather than one flag. The first title is paired with 1 and
                        // the rest with -1. Dictionary keys are unique, so values.Add never meets
                        // a repeated key.
                        Func checkTitlePages = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            foreach (var para in paras)
                            {
                                values.Add(para.Key, GetPrs.GetSectionProperties(ref doc, para.Key, para.Value, new List<string> { "titlePg" }, Common.MatchMode.Text));
                            }

                        };
                        ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checkTitlePages, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，目录页首页与每章首页应不显示页码");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将目录首页与每章首页全部设置为不显示页码");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点8.2
                    try
                    {
                        // checkTocPageNumbers reads the page-number format and the footer
                        // alignment for the section found through the first chapter title with 1.
                        // pgNumType_fmt is written before any footer is read; jc_val is written
                        // only when the alignment test passes.
                        Func checkTocPageNumbers = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Only the pgNumType_fmt entry is copied out of the returned object,
                            // and the indexer yields null when that entry is missing.
                            values["pgNumType_fmt"] = GetPrs.GetSectionProperties(ref doc, "了解会计电算化与财务软件", 1, new List<string> { "pgNumType_fmt" }, Common.MatchMode.Text)["pgNumType_fmt"];
                            string jcVal1 = "", jcVal2 = "";
                            // The default footer and the even footer of the same section are
                            // fetched separately. The first paragraph of each supplies its
                            // alignment.
                            Footer footer1 = Common.GetFooter(ref doc, "了解会计电算化与财务软件", 1, "default");
                            if (footer1 != null && footer1.Descendants<Paragraph>().Any())
                            {
                                Paragraph para = footer1.Descendants<Paragraph>().FirstOrDefault();
                                // This yields null when the paragraph has properties but no
                                // alignment. A missing footer, paragraph or properties keeps the
                                // initial empty string instead, and the tests below tell these two
                                // cases apart.
                                if (para.ParagraphProperties != null)
                                    jcVal1 = para.ParagraphProperties.Justification?.Val?.ToString();
                            }
                            Footer footer2 = Common.GetFooter(ref doc, "了解会计电算化与财务软件", 1, "even");
                            if (footer2 != null && footer2.Descendants<Paragraph>().Any())
                            {
                                Paragraph para = footer2.Descendants<Paragraph>().FirstOrDefault();
                                if (para.ParagraphProperties != null)
                                    jcVal2 = para.ParagraphProperties.Justification?.Val?.ToString();
                            }
                            // evenAndOddHeaders in the settings part switches on separate
                            // even-page headers and footers. Its presence is the condition for
                            // accepting an even-footer alignment of null.
                            var evenAndOddHeaders = doc.MainDocumentPart.DocumentSettingsPart?.Settings?.Elements<EvenAndOddHeaders>().FirstOrDefault();
                            // Passes in two cases: the default footer is right-aligned and the
                            // even footer left-aligned; or the setting is present, the default
                            // footer is right-aligned and jcVal2 is null. Example: with the
                            // setting present, a right-aligned default footer and an even
                            // paragraph that has properties but no jc give true. The same with no
                            // even footer leaves jcVal2 as "" and writes no key.
                            if (jcVal1 == "right" && jcVal2 == "left")
                            {
                                values["jc_val"] = true;
                            }
                            else if (evenAndOddHeaders != null && jcVal1 == "right" && jcVal2 == null)
                            {
                                values["jc_val"] = true;
                            }
                        };
                        ScorePoint sp = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checkTocPageNumbers, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，目录页码应修改为如“Ⅰ,Ⅱ...”样式的页码，且奇数页页码在右侧显示，偶数页页码在左侧显示");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前目录页码设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点8.3
                    try
                    {
                        Dictionary<string, int> paras = new Dictionary<string, int>() {
                                {"了解会计电算化与财务软件",-1},
                                {"建楼打地基",-1},
                                {"在总账中进行基础账务处理",-1},
                                {"账簿查询与打印",-1},
                                {"财务报表编制与日常管理",-1}
                                };
                        // checkChapterPageNumbers stores, for each chapter title paired with -1,
                        // the start number and number format of its section as a nested JObject.
                        // Each chapter's pair is then its own entry in the collected values.
                        Func checkChapterPageNumbers = delegate (ref WordprocessingDocument doc, ref JObject valeus)
                        {
                            foreach (var para in paras)
                            {
                                valeus.Add(para.Key, GetPrs.GetSectionProperties(ref doc, para.Key, para.Value, new List<string> { "pgNumType_start", "pgNumType_fmt" }, Common.MatchMode.Text));
                            }

                        };
                        ScorePoint sp = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checkChapterPageNumbers, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，各章节页码应修改为如“1,2,3...”样式的页码，且各章节之间的页码格式应连续编码");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前章节“{key}”页码格式设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常" + e.Message);
                    }
                    #endregion

                    #region 评分点8.4
                    try
                    {
                        // checkChapterFooters works from the default footer of the section passed
                        // as -1. It takes field codes from the even footer of section 1 and the
                        // even alignment from the first Justification in the even footer of
                        // section -1. It writes jc_val true only when both field-code entries
                        // exist and the alignments pass.
                        Func checkChapterFooters = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // all_field_codes is used only as a presence test; its content is not
                            // compared inside the delegate.
                            JObject properties = GetPrs.GetFooterProperties(ref doc, -1, "default", new List<string> { "all_field_codes", "jc_val" });
                            JObject properties1 = GetPrs.GetFooterProperties(ref doc, 1, "even", new List<string> { "all_field_codes" });
                            Footer footer1 = Common.GetFooter(ref doc, -1, "even");
                            if (footer1 != null && footer1.Descendants<Justification>().Any())
                            {
                                // The first Justification found anywhere in the even footer
                                // supplies properties1's jc_val, which was not requested from
                                // GetFooterProperties.
                                String value = footer1.Descendants<Justification>().FirstOrDefault().Val.ToString();
                                if (value != null)
                                    properties1["jc_val"] = value;
                            }
                            var list = doc.MainDocumentPart.DocumentSettingsPart?.Settings?.Elements<EvenAndOddHeaders>().FirstOrDefault();
                            // When either footer lacks field codes, nothing is written, whatever
                            // the alignment.
                            if (properties["all_field_codes"] != null && properties1["all_field_codes"] != null)
                            {
                                // Here an absent even alignment is a null JObject entry. It covers
                                // both an even footer without a Justification and a missing even
                                // footer, and it is accepted only when the settings flag is
                                // present and the default footer is right-aligned.
                                if (properties["jc_val"] != null && properties1["jc_val"] != null && properties["jc_val"].ToString() == "right" && properties1["jc_val"].ToString() == "left")
                                {
                                    values["jc_val"] = true;
                                }
                                else if (list != null && properties["jc_val"] != null && properties["jc_val"].ToString() == "right" && properties1["jc_val"] == null)
                                {
                                    values["jc_val"] = true;
                                }
                            }

                        };
                        ScorePoint sp = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checkChapterFooters, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应修改各章节的奇数页页码在右侧显示，偶数页页码在左侧显示");
                        sp.setSolution("");
                        sp.setTotalScore(1.0);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前章节的页码设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常" + e.Message);
                    }
                    #endregion

                    #region 评分点9.1
                    try
                    {
                        // Reads imagedata_title from the default header or footer of the section
                        // found by the first chapter title with 1. The image is identified by that
                        // title attribute, not by its data.
                        ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, "了解会计电算化与财务软件", 1, "default", new List<string> { "imagedata_title" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应存在“图片水印”且为“Tulips.jpg”图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“图片水印”设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点9.2
                    try
                    {
                        Func checkWatermark = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Three entries, one for each header-or-footer type (first, default,
                            // even) of that section. Each holds the image's gain and black level
                            // and the shape's horizontal and vertical position styles. The keys
                            // "1", "2" and "3" keep the three apart, so each type is compared on
                            // its own.
                            values.Add("1", GetPrs.GetHeaderOrFooterProperties(ref doc, "了解会计电算化与财务软件", 1, "first", new List<string> { "imagedata_gain", "imagedata_blacklevel", "shape_mso-position-horizontal", "shape_mso-position-vertical" }));
                            values.Add("2", GetPrs.GetHeaderOrFooterProperties(ref doc, "了解会计电算化与财务软件", 1, "default", new List<string> { "imagedata_gain", "imagedata_blacklevel", "shape_mso-position-horizontal", "shape_mso-position-vertical" }));
                            values.Add("3", GetPrs.GetHeaderOrFooterProperties(ref doc, "了解会计电算化与财务软件", 1, "even", new List<string> { "imagedata_gain", "imagedata_blacklevel", "shape_mso-position-horizontal", "shape_mso-position-vertical" }));
                        };
                        ScorePoint sp = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, checkWatermark, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，图片水印应设置“冲蚀”效果，且位于页面中间位置");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图片水印未设置“冲蚀”效果，且位于页面中间位置");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常" + e.Message);
                    }
                    #endregion

                    // The answer document is closed inside the branch that opened it. The user's
                    // document is closed when its own branch ends, and the result is built only
                    // after both.
                    Common.Close(ref answer_doc);
                }

                Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo appear only when non-empty, so a reader of the
            // result must treat each as optional. Count, Score and Style are added in every case.
            if (data.Any())
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count is the number of entries in data, which is the number of points that
            // completed, not the number attempted.
            result.Add("Count", data.Count);
            // Score is the double sum built up in totalScore, added as it stands without rounding.
            result.Add("Score", totalScore);
            // Style is the fixed string "Table", set whatever happened during grading.
            result.Add("Style", "Table");
            return result;
            /*********************** Analysis Logic Area End ***********************/
        }
    }
}
