/*
 * Grades one Word exercise by opening the student's document and the answer document with the Open
 * XML SDK and running 59 numbered score points over them. Check is the single entry point: it
 * opens the user document, then the answer document, and for each point hands both documents to a
 * CheckPrs routine. Each call gets either a list of property keys or one of the private checkX_Y
 * methods. The outcome goes into a ScorePoint carrying a description, weight, marking mode and
 * error template, and its result, user score and error lines are appended to instance-level
 * JArrays and a running total. Each checkX_Y method takes a document and a JObject by reference
 * and fills that JObject from the document, a shape that lets CheckCustomProperties receive it
 * alongside both documents. Each point sits in its own try/catch, the documents are closed before
 * the report is assembled, and because the accumulators are fields and report keys are added with
 * JObject.Add, one instance serves one Check call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using WordBody = DocumentFormat.OpenXml.Wordprocessing.Body;

namespace Word.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields, so everything gathered during a Check call stays
    /// here until that call builds and returns the report.
    /// </summary>
    class question_155036
    {
        /// <summary>
        /// Report returned by Check. Its keys are added only after both documents are closed, and
        /// JObject.Add throws when a key already exists, so a second Check call on the same
        /// instance throws at the first repeated key (Count or Score at the latest).
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per score point whose getResult call finished. A point that threw earlier in
        /// its try block has no entry, so data.Count can be lower than the 59 points defined in
        /// Check.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by reference to both Common.Open calls so they can fill it. It reaches the report
        /// as OpenDocErrors only when it holds at least one entry.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of message strings: each point's getWrongInfo output plus one line per caught
        /// exception. An exception line is built from 评分点, the point number, 异常 and the exception
        /// message, and some points wrap the message in !( and ).
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that get that far. The TotalScore weights
        /// set in Check add up to 25: 6.0 for part 1, 4.5 for part 2, 6.7 for part 3, 3.8 for part
        /// 4 and 4.0 for part 5.
        /// </summary>
        private double totalScore = 0;

        //文件
        private const string user_file = "WORD.docx";
        /// <summary>
        /// All three constants hold the same file name. user_file and answer_file go to Common.Open
        /// as its second argument, next to the path the caller passed.
        /// </summary>
        private const string source_file = "WORD.docx";
        private const string answer_file = "WORD.docx";

        //打开文档
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
        /// <summary>
        /// Opened only after user_doc and closed before it. It is passed by reference into every
        /// CheckPrs call of the scoring sequence, always as the second document.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;

        /// <summary>
        /// 检查文件是否可以打开
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            // Returns the same constant string on every call, without opening or inspecting any
            // file.
            return "available";
        }


        /// <summary>
        /// 评卷程序入口函数，相对路径传入库中，返回评分信息
        /// </summary>
        /// <param name="user_file_path">用户文件路径，为了安全考虑文件应做拷贝后进行评分处理</param>
        /// <param name="source_file_path">未做任何操作的源文件路径，只能做读取并用来对比，不能操作</param>
        /// <param name="answer_file_path">用作比较的文件路径，这个文件是最佳实践解决方案的绝对路径</param>
        /// <returns></returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Scoring runs only when the user document opens. When Common.Open returns false,
            // nothing inside runs and the report still carries Count 0, Score 0 and, if that call
            // filled it, OpenDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref this.openDocErrors, false))
            {
                // The answer document is opened second. If it fails, every score point is skipped,
                // but user_doc is still closed after this block.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref this.openDocErrors, false))
                    {

                        // Each score point follows the same steps inside its own try block. It
                        // builds the check input, constructs a ScorePoint from the CheckPrs
                        // result, sets the description, solution, weight, marking mode and error
                        // template, and then reads getResult, getUserScore and getWrongInfo. The
                        // catch turns any exception into one wrongInfo line, so a broken point
                        // never stops the later ones.
                        try
                        {
                            // Point 1.1 hands check1_1 as a method group to CheckCustomProperties
                            // together with both documents. That method fills its JObject with the
                            // number of runs containing the replacement text.
                            ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check1_1, CheckPrs.Mode.EQUAL));
                            scorePoint1_1.setDescription("文中所有英文“EC”应替换为“电子商务”");
                            scorePoint1_1.setSolution("同上。");
                            // The weight 0.5 is this point's share of the 25 points summed across
                            // Check.
                            scorePoint1_1.setTotalScore(0.5);
                            // This marking mode is used by all points except 2.1, 2.2, 2.3 and
                            // 2.7, which use the mode named for showing all false properties.
                            scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_1.setWrongInfoTemplet("当前未将英文“EC”替换为“电子商务”");
                            // getResult is read only after every setter above has run, so the JSON
                            // entry carries the description, weight and template set for this
                            // point.
                            data.Add(scorePoint1_1.getResult());
                            // If getUserScore throws, the entry is already in data but adds
                            // nothing to totalScore, and the catch below records the failure as a
                            // wrongInfo line.
                            totalScore += scorePoint1_1.getUserScore();
                            // Items are copied one by one into the shared JArray, so the report
                            // keeps a single flat list of messages across all points.
                            foreach (string item in scorePoint1_1.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            // Point 1.1 wraps the message in !( and ), while many later points
                            // append it directly after 异常. Both forms land in the same list.
                            wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // The list holds a single key, so point 1.2 is scored on that one
                            // property of the title paragraph alone.
                            List<string> paraPrs0001 = new List<string>() { "name_val" };
                            // The title lookup uses the text 义乌跨境电子商务分析, argument 1 and Text match
                            // mode. Points 1.2 to 1.9, 1.12, 1.13 and 1.15 to 1.18 share it and
                            // differ only in their key list, so each requirement carries its own
                            // weight.
                            ScorePoint scorePoint1_2 = new ScorePoint("1.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0001, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            // The description asks for the Heading 4 style on the title, and
                            // name_val is the only key handed to the check for it.
                            scorePoint1_2.setDescription("标题段文字（“义乌跨境电子商务分析”）应使用“标题4”样式");
                            scorePoint1_2.setSolution("");
                            scorePoint1_2.setTotalScore(0.5);
                            scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // Unlike the templates from 1.3 onward, this one contains no {key}
                            // placeholder and is a fixed sentence.
                            scorePoint1_2.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”未应用“标题4”样式");
                            data.Add(scorePoint1_2.getResult());
                            totalScore += scorePoint1_2.getUserScore();
                            foreach (string item in scorePoint1_2.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.2异常" + ex.Message);
                        }
                        try
                        {
                            // sz_val alone is listed, matching the font-size requirement in the
                            // description.
                            List<string> paraPrs0002 = new List<string>() { "sz_val" };
                            ScorePoint scorePoint1_3 = new ScorePoint("1.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0002, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_3.setDescription("标题应设为小三");
                            scorePoint1_3.setSolution("");
                            scorePoint1_3.setTotalScore(0.3);
                            scorePoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // {key} is left in the template string as written. The same wording
                            // with a placeholder is reused by points 1.3 to 1.9.
                            scorePoint1_3.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”的{key}设置错误");
                            data.Add(scorePoint1_3.getResult());
                            totalScore += scorePoint1_3.getUserScore();
                            foreach (string item in scorePoint1_3.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.3异常" + ex.Message);
                        }
                        try
                        {
                            // Only rFonts_eastAsia is listed, matching the description's
                            // requirement on the title's Chinese font.
                            List<string> paraPrs0003 = new List<string>() { "rFonts_eastAsia" };
                            ScorePoint scorePoint1_4 = new ScorePoint("1.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0003, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_4.setDescription("标题应为微软雅黑");
                            scorePoint1_4.setSolution("");
                            scorePoint1_4.setTotalScore(0.3);
                            scorePoint1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_4.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”的{key}设置错误");
                            data.Add(scorePoint1_4.getResult());
                            totalScore += scorePoint1_4.getUserScore();
                            foreach (string item in scorePoint1_4.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.4异常" + ex.Message);
                        }
                        try
                        {
                            // jc_val is the single key, matching the centering requirement in the
                            // description.
                            List<string> paraPrs0004 = new List<string>() { "jc_val" };
                            ScorePoint scorePoint1_5 = new ScorePoint("1.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0004, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_5.setDescription("标题应居中");
                            scorePoint1_5.setSolution("");
                            scorePoint1_5.setTotalScore(0.3);
                            scorePoint1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_5.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”的{key}设置错误");
                            data.Add(scorePoint1_5.getResult());
                            totalScore += scorePoint1_5.getUserScore();
                            foreach (string item in scorePoint1_5.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.5异常" + ex.Message);
                        }
                        try
                        {
                            // spacing_val is the key checked for the character spacing that the
                            // description asks to widen by 1.5 points.
                            List<string> paraPrs0005 = new List<string>() { "spacing_val" };
                            ScorePoint scorePoint1_6 = new ScorePoint("1.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0005, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_6.setDescription("标题字符间距应加宽1.5磅");
                            scorePoint1_6.setSolution("");
                            scorePoint1_6.setTotalScore(0.3);
                            scorePoint1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_6.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”的{key}设置错误");
                            data.Add(scorePoint1_6.getResult());
                            totalScore += scorePoint1_6.getUserScore();
                            foreach (string item in scorePoint1_6.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.6异常" + ex.Message);
                        }
                        try
                        {
                            // spacing_before and spacing_after are split between points 1.7 and
                            // 1.8, so each 4-point spacing requirement has its own 0.3 weight.
                            List<string> paraPrs0006 = new List<string>() { "spacing_before" };
                            ScorePoint scorePoint1_7 = new ScorePoint("1.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0006, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_7.setDescription("标题段前间距应为4磅");
                            scorePoint1_7.setSolution("");
                            scorePoint1_7.setTotalScore(0.3);
                            scorePoint1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_7.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”的{key}设置错误");
                            data.Add(scorePoint1_7.getResult());
                            totalScore += scorePoint1_7.getUserScore();
                            foreach (string item in scorePoint1_7.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.7异常" + ex.Message);
                        }
                        try
                        {
                            // This is the after-spacing half of the pair begun in 1.7. It uses the
                            // same title lookup and the same {key} template.
                            List<string> paraPrs0007 = new List<string>() { "spacing_after" };
                            ScorePoint scorePoint1_8 = new ScorePoint("1.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0007, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_8.setDescription("标题段后间距应为4磅");
                            scorePoint1_8.setSolution("");
                            scorePoint1_8.setTotalScore(0.3);
                            scorePoint1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_8.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”的{key}设置错误");
                            data.Add(scorePoint1_8.getResult());
                            totalScore += scorePoint1_8.getUserScore();
                            foreach (string item in scorePoint1_8.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.8异常" + ex.Message);
                        }
                        try
                        {
                            // spacing_line alone covers the single line spacing requirement. Point
                            // 3.6 reuses the same key for the body paragraphs.
                            List<string> paraPrs0008 = new List<string>() { "spacing_line" };
                            ScorePoint scorePoint1_9 = new ScorePoint("1.9", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0008, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_9.setDescription("标题应为单倍行距");
                            scorePoint1_9.setSolution("");
                            scorePoint1_9.setTotalScore(0.3);
                            scorePoint1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_9.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”的{key}设置错误");
                            data.Add(scorePoint1_9.getResult());
                            totalScore += scorePoint1_9.getUserScore();
                            foreach (string item in scorePoint1_9.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.9异常" + ex.Message);
                        }
                        try
                        {
                            // Point 1.10 goes through check1_10 instead of a key list. That method
                            // reads the second gradient stop's scheme color and lumMod from the
                            // title's first run, falling back to the paragraph style.
                            ScorePoint scorePoint1_10 = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check1_10, CheckPrs.Mode.EQUAL));

                            scorePoint1_10.setDescription("标题文本填充效果应为预设渐变/底部聚光灯-个性色2");
                            scorePoint1_10.setSolution("");
                            scorePoint1_10.setTotalScore(0.5);
                            scorePoint1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_10.setWrongInfoTemplet("当前段落“义乌跨境电子商务分析”的文本填充效果设置错误");
                            data.Add(scorePoint1_10.getResult());
                            totalScore += scorePoint1_10.getUserScore();
                            foreach (string item in scorePoint1_10.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.10异常" + ex.Message);
                        }
                        try
                        {
                            // check1_11 reports flags rather than raw values. It sets
                            // textFill_gradFill to true when any gradFill key exists, and
                            // textFill_gradFill_path to false when a path key has a value.
                            ScorePoint scorePoint1_11 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check1_11, CheckPrs.Mode.EQUAL));

                            scorePoint1_11.setDescription("标题文本填充-类型应为线性");
                            scorePoint1_11.setSolution("");
                            scorePoint1_11.setTotalScore(0.3);
                            scorePoint1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_11.setWrongInfoTemplet("当前标题的文本填充-类型设置错误");
                            data.Add(scorePoint1_11.getResult());
                            totalScore += scorePoint1_11.getUserScore();
                            foreach (string item in scorePoint1_11.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.11异常" + ex.Message);
                        }
                        try
                        {
                            // The linear angle key is read through the same title lookup. The
                            // description asks for a rightward linear direction.
                            List<string> paraPrs0010 = new List<string>() { "rPr_textFill_gradFill_lin_ang" };
                            ScorePoint scorePoint1_12 = new ScorePoint("1.12", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0010, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_12.setDescription("标题文本填充-方向应为线性向右");
                            scorePoint1_12.setSolution("");
                            scorePoint1_12.setTotalScore(0.3);
                            scorePoint1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_12.setWrongInfoTemplet("当前标题的文本填充-方向设置错误");
                            data.Add(scorePoint1_12.getResult());
                            totalScore += scorePoint1_12.getUserScore();
                            foreach (string item in scorePoint1_12.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.12异常" + ex.Message);
                        }
                        try
                        {
                            // The gradient stop color is listed by its sRGB value key. The
                            // description names the standard purple.
                            List<string> paraPrs0011 = new List<string>() { "rPr_textFill_gradFill_gsLst_gs_srgbClr_val" };
                            ScorePoint scorePoint1_13 = new ScorePoint("1.13", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0011, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_13.setDescription("标题文本填充-渐变光圈颜色应为紫色（标准色）");
                            scorePoint1_13.setSolution("");
                            scorePoint1_13.setTotalScore(0.3);
                            scorePoint1_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_13.setWrongInfoTemplet("当前标题的文本填充-渐变光圈颜色设置错误");
                            data.Add(scorePoint1_13.getResult());
                            totalScore += scorePoint1_13.getUserScore();
                            foreach (string item in scorePoint1_13.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.13异常" + ex.Message);
                        }
                        try
                        {
                            // Point 1.14 goes through check1_14, which searches every attribute
                            // for a pos key whose value contains 50000 rather than reading one
                            // fixed stop.
                            ScorePoint scorePoint1_14 = new ScorePoint("1.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check1_14, CheckPrs.Mode.EQUAL));

                            scorePoint1_14.setDescription("标题文本填充-渐变光圈位置应为50%");
                            scorePoint1_14.setSolution("");
                            scorePoint1_14.setTotalScore(0.3);
                            scorePoint1_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_14.setWrongInfoTemplet("当前标题的文本填充-渐变光圈位置设置错误");
                            data.Add(scorePoint1_14.getResult());
                            totalScore += scorePoint1_14.getUserScore();
                            foreach (string item in scorePoint1_14.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.14异常" + ex.Message);
                        }
                        try
                        {
                            // Six shadow keys are scored together in one point with a single 0.3
                            // weight. The error template names the shadow effect as a whole rather
                            // than a key.
                            List<string> paraPrs0013 = new List<string>() { "rPr_shadow_dir","rPr_shadow_sx","rPr_shadow_sy","rPr_shadow_kx",
                                        "rPr_shadow_ky","rPr_shadow_srgbClr_alpha_val" };
                            ScorePoint scorePoint1_15 = new ScorePoint("1.15", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0013, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_15.setDescription("标题阴影效果应为：“预设/透视：靠下");
                            scorePoint1_15.setSolution("");
                            scorePoint1_15.setTotalScore(0.3);
                            scorePoint1_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_15.setWrongInfoTemplet("当前标题的阴影效果设置错误");
                            data.Add(scorePoint1_15.getResult());
                            totalScore += scorePoint1_15.getUserScore();
                            foreach (string item in scorePoint1_15.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.15异常" + ex.Message);
                        }
                        try
                        {
                            // The shadow color key is kept out of the 1.15 list and scored on its
                            // own here, with its own template.
                            List<string> paraPrs0014 = new List<string>() { "rPr_shadow_srgbClr_val" };
                            ScorePoint scorePoint1_16 = new ScorePoint("1.16", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0014, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_16.setDescription("标题阴影效果-颜色应为绿色（标准色）");
                            scorePoint1_16.setSolution("");
                            scorePoint1_16.setTotalScore(0.3);
                            scorePoint1_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_16.setWrongInfoTemplet("当前标题的阴影效果-颜色设置错误");
                            data.Add(scorePoint1_16.getResult());
                            totalScore += scorePoint1_16.getUserScore();
                            foreach (string item in scorePoint1_16.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.16异常" + ex.Message);
                        }
                        try
                        {
                            // Blur radius gets its own point. The description asks for 6 points.
                            List<string> paraPrs0015 = new List<string>() { "rPr_shadow_blurRad" };
                            ScorePoint scorePoint1_17 = new ScorePoint("1.17", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0015, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_17.setDescription("标题阴影效果-模糊应为6磅");
                            scorePoint1_17.setSolution("");
                            scorePoint1_17.setTotalScore(0.3);
                            scorePoint1_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_17.setWrongInfoTemplet("当前标题的阴影效果-模糊设置错误");
                            data.Add(scorePoint1_17.getResult());
                            totalScore += scorePoint1_17.getUserScore();
                            foreach (string item in scorePoint1_17.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.17异常" + ex.Message);
                        }
                        try
                        {
                            // Shadow distance gets its own point. The description asks for 10
                            // points.
                            List<string> paraPrs0016 = new List<string>() { "rPr_shadow_dist" };
                            ScorePoint scorePoint1_18 = new ScorePoint("1.18", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务分析", 1, paraPrs0016, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint1_18.setDescription("标题阴影效果-距离应为10磅");
                            scorePoint1_18.setSolution("");
                            scorePoint1_18.setTotalScore(0.3);
                            scorePoint1_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint1_18.setWrongInfoTemplet("当前标题的阴影效果-距离设置错误");
                            data.Add(scorePoint1_18.getResult());
                            totalScore += scorePoint1_18.getUserScore();
                            foreach (string item in scorePoint1_18.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.18异常" + ex.Message);
                        }
                        try
                        {
                            // Point 2.1 moves to section properties. Width and height are listed
                            // together, and the template ends with {userValue} followed by cm.
                            List<string> paraPrs0017 = new List<string>() { "pgSz_w", "pgSz_h" };
                            // -1 is the section argument here and in 2.3, 2.7, 2.10 and 3.10,
                            // while 2.5 and 2.6 pass 1.
                            ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, paraPrs0017, CheckPrs.Mode.EQUAL));

                            scorePoint2_1.setDescription("页面纸张大小应为“自定义大小（18.2厘米×25.7厘米）”");
                            scorePoint2_1.setSolution("");
                            scorePoint2_1.setTotalScore(0.3);
                            scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint2_1.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                            data.Add(scorePoint2_1.getResult());
                            totalScore += scorePoint2_1.getUserScore();
                            foreach (string item in scorePoint2_1.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.1异常" + ex.Message);
                        }
                        try
                        {
                            // check2_2 reports only whether the default header holds a content
                            // control whose alias equals 主题.
                            ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check2_2, CheckPrs.Mode.EQUAL));

                            scorePoint2_2.setDescription("应利用“文档部件”在页眉处插入文档“主题”信息");
                            scorePoint2_2.setSolution("");
                            scorePoint2_2.setTotalScore(0.6);
                            scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint2_2.setWrongInfoTemplet("当前页眉未插入文档部件“主题”信息");
                            data.Add(scorePoint2_2.getResult());
                            totalScore += scorePoint2_2.getUserScore();
                            foreach (string item in scorePoint2_2.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.2异常" + ex.Message);
                        }
                        try
                        {
                            // pgMar_header alone is listed, and its template reports the user's
                            // value in cm like 2.1.
                            List<string> paraPrs0019 = new List<string>() { "pgMar_header" };
                            ScorePoint scorePoint2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, paraPrs0019, CheckPrs.Mode.EQUAL));

                            scorePoint2_3.setDescription("页眉顶端应距离2厘米");
                            scorePoint2_3.setSolution("");
                            scorePoint2_3.setTotalScore(0.6);
                            scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint2_3.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                            data.Add(scorePoint2_3.getResult());
                            totalScore += scorePoint2_3.getUserScore();
                            foreach (string item in scorePoint2_3.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.3异常" + ex.Message);
                        }
                        try
                        {
                            // check2_4 requires a specific page-number building block in the
                            // footer before it copies any shape values.
                            ScorePoint scorePoint2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check2_4, CheckPrs.Mode.EQUAL));

                            scorePoint2_4.setDescription("页脚应插入“书的折角”型页码");
                            scorePoint2_4.setSolution("");
                            scorePoint2_4.setTotalScore(0.6);
                            scorePoint2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint2_4.setWrongInfoTemplet("当前未在页脚插入“书的折角”型的页码");
                            data.Add(scorePoint2_4.getResult());
                            totalScore += scorePoint2_4.getUserScore();
                            foreach (string item in scorePoint2_4.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // 2.5 lists only pgNumType_fmt, for the Roman numeral format the
                            // description asks for.
                            List<string> paraPrs0021 = new List<string>() { "pgNumType_fmt" };
                            ScorePoint scorePoint2_5 = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, paraPrs0021, CheckPrs.Mode.EQUAL));

                            scorePoint2_5.setDescription("页脚页码格式应为罗马数字（I，II，III）");
                            scorePoint2_5.setSolution("");
                            scorePoint2_5.setTotalScore(0.6);
                            scorePoint2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint2_5.setWrongInfoTemplet("当前页码格式设置错误");
                            data.Add(scorePoint2_5.getResult());
                            totalScore += scorePoint2_5.getUserScore();
                            foreach (string item in scorePoint2_5.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.5异常" + ex.Message);
                        }
                        try
                        {
                            // 2.6 lists pgNumType_fmt together with pgNumType_start, so the
                            // start-page point also includes the format key checked in 2.5.
                            List<string> paraPrs0023 = new List<string>() { "pgNumType_fmt","pgNumType_start" };
                            ScorePoint scorePoint2_6 = new ScorePoint("2.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, paraPrs0023, CheckPrs.Mode.EQUAL));

                            scorePoint2_6.setDescription("页脚起始页码应为“III”");
                            scorePoint2_6.setSolution("");
                            scorePoint2_6.setTotalScore(0.6);
                            scorePoint2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint2_6.setWrongInfoTemplet("当前【起始页码】设置错误");
                            data.Add(scorePoint2_6.getResult());
                            totalScore += scorePoint2_6.getUserScore();
                            foreach (string item in scorePoint2_6.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.6异常" + ex.Message);
                        }
                        try
                        {
                            // pgMar_footer mirrors the header distance of 2.3 but carries only
                            // 0.3.
                            List<string> paraPrs0025 = new List<string>() { "pgMar_footer" };
                            ScorePoint scorePoint2_7 = new ScorePoint("2.7", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, paraPrs0025, CheckPrs.Mode.EQUAL));

                            scorePoint2_7.setDescription("页脚底端应距离2厘米");
                            scorePoint2_7.setSolution("");
                            scorePoint2_7.setTotalScore(0.3);
                            scorePoint2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint2_7.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                            data.Add(scorePoint2_7.getResult());
                            totalScore += scorePoint2_7.getUserScore();
                            foreach (string item in scorePoint2_7.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.7异常" + ex.Message);
                        }
                        try
                        {
                            // Points 2.8 and 2.9 set description, weight, marking mode and
                            // template through an object initializer. The initializer runs right
                            // after the constructor and before getResult, and no solution is set
                            // for them.
                            ScorePoint scorePoint2_8 = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check2_8, CheckPrs.Mode.EQUAL))
                            {
                                Description = "页面颜色填充效果应为“渐变/预设/麦浪滚滚”",
                                TotalScore = 0.3,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前页面颜色设置错误"
                            };

                            data.Add(scorePoint2_8.getResult());
                            totalScore += scorePoint2_8.getUserScore();
                            foreach (string item in scorePoint2_8.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // The two background keys go to CheckDocumentBackgroundProperties. The
                            // description asks for the corner-radiating shading style.
                            List<string> backgroundPrs0029 = new List<string>() { "background_fill_fill_ext", "background_fill_fill_type" };
                            ScorePoint scorePoint2_9 = new ScorePoint("2.9", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, backgroundPrs0029, CheckPrs.Mode.EQUAL))
                            {
                                Description = "页面底纹样式应为“角部辐射”",
                                TotalScore = 0.3,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前页面底纹样式设置错误"
                            };
                            data.Add(scorePoint2_9.getResult());
                            totalScore += scorePoint2_9.getUserScore();
                            foreach (string item in scorePoint2_9.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.9异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // All four page border sides are checked by their val key only. The
                            // description asks for an art border.
                            List<string> paraPrs0031 = new List<string>() { "pgBorders_top_val","pgBorders_left_val","pgBorders_bottom_val","pgBorders_right_val" };
                            ScorePoint scorePoint2_10 = new ScorePoint("2.10", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, paraPrs0031, CheckPrs.Mode.EQUAL));

                            scorePoint2_10.setDescription("页面边框应为艺术型中的红心");
                            scorePoint2_10.setSolution("");
                            scorePoint2_10.setTotalScore(0.3);
                            scorePoint2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint2_10.setWrongInfoTemplet("当前页面边框设置错误");
                            data.Add(scorePoint2_10.getResult());
                            totalScore += scorePoint2_10.getUserScore();
                            foreach (string item in scorePoint2_10.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.10异常" + ex.Message);
                        }
                        try
                        {
                            // The five keys are opening fragments of the body paragraphs, each
                            // mapped to 1. The templates quote {key} followed by an ellipsis.
                            JObject checkPars0033 = new JObject();
                            checkPars0033.Add("义乌实体市场", 1);
                            checkPars0033.Add("金融危机以来", 1);
                            checkPars0033.Add("投资建设义乌", 1);
                            checkPars0033.Add("让跨境电子商务行业", 1);
                            checkPars0033.Add("义乌跨境电子商务园区有三大集群", 1);
                            List<string> paraPrs0034 = new List<string>() { "rFonts_eastAsia" };
                            // CheckParagraphsStyleProperties takes the whole JObject, so one call
                            // covers every listed paragraph for the single key. Points 3.1 to 3.6
                            // repeat the same five fragments and differ only in the key.
                            ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkPars0033, paraPrs0034, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_1.setDescription("正文各段落（“1.1义乌实体……如表1所示：”）中文字体应为仿宋");
                            scorePoint3_1.setSolution("");
                            scorePoint3_1.setTotalScore(0.5);
                            scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_1.setWrongInfoTemplet("当前正文段落“{key}……”【中文字体】设置错误");
                            data.Add(scorePoint3_1.getResult());
                            totalScore += scorePoint3_1.getUserScore();
                            foreach (string item in scorePoint3_1.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // Each point builds its own JObject of fragments, so the lists of 3.1
                            // to 3.6 stay independent.
                            JObject checkPars0035 = new JObject();
                            checkPars0035.Add("义乌实体市场", 1);
                            checkPars0035.Add("金融危机以来", 1);
                            checkPars0035.Add("投资建设义乌", 1);
                            checkPars0035.Add("让跨境电子商务行业", 1);
                            checkPars0035.Add("义乌跨境电子商务园区有三大集群", 1);
                            // rFonts_ascii is the Latin-font counterpart of the rFonts_eastAsia
                            // key used in 3.1.
                            List<string> paraPrs0036 = new List<string>() { "rFonts_ascii" };
                            ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkPars0035, paraPrs0036, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_2.setDescription("正文各段落英文字体应为Symbol");
                            scorePoint3_2.setSolution("");
                            scorePoint3_2.setTotalScore(0.5);
                            scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_2.setWrongInfoTemplet("当前正文段落“{key}……”【英文字体】设置错误");
                            data.Add(scorePoint3_2.getResult());
                            totalScore += scorePoint3_2.getUserScore();
                            foreach (string item in scorePoint3_2.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            JObject checkPars0037 = new JObject();
                            checkPars0037.Add("义乌实体市场", 1);
                            checkPars0037.Add("金融危机以来", 1);
                            checkPars0037.Add("投资建设义乌", 1);
                            checkPars0037.Add("让跨境电子商务行业", 1);
                            checkPars0037.Add("义乌跨境电子商务园区有三大集群", 1);
                            // sz_val is checked across the five body paragraphs, for the size the
                            // description requires.
                            List<string> paraPrs0038 = new List<string>() { "sz_val" };
                            ScorePoint scorePoint3_3 = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkPars0037, paraPrs0038, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_3.setDescription("正文各段落字号应为小四");
                            scorePoint3_3.setSolution("");
                            scorePoint3_3.setTotalScore(0.3);
                            scorePoint3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_3.setWrongInfoTemplet("当前正文段落“{key}……”【字号】设置错误");
                            data.Add(scorePoint3_3.getResult());
                            totalScore += scorePoint3_3.getUserScore();
                            foreach (string item in scorePoint3_3.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            JObject checkPars0039 = new JObject();
                            checkPars0039.Add("义乌实体市场", 1);
                            checkPars0039.Add("金融危机以来", 1);
                            checkPars0039.Add("投资建设义乌", 1);
                            checkPars0039.Add("让跨境电子商务行业", 1);
                            checkPars0039.Add("义乌跨境电子商务园区有三大集群", 1);
                            // spacing_beforeLines is used here because the requirement is in lines
                            // (0.3 line), unlike the point-based spacing_before of 1.7.
                            List<string> paraPrs0040 = new List<string>() { "spacing_beforeLines" };
                            ScorePoint scorePoint3_4 = new ScorePoint("3.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkPars0039, paraPrs0040, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_4.setDescription("正文各段落段前间距应为0.3行");
                            scorePoint3_4.setSolution("");
                            scorePoint3_4.setTotalScore(0.3);
                            scorePoint3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_4.setWrongInfoTemplet("当前正文段落“{key}……”【段前间距】设置错误");
                            data.Add(scorePoint3_4.getResult());
                            totalScore += scorePoint3_4.getUserScore();
                            foreach (string item in scorePoint3_4.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            JObject checkPars0041 = new JObject();
                            checkPars0041.Add("义乌实体市场", 1);
                            checkPars0041.Add("金融危机以来", 1);
                            checkPars0041.Add("投资建设义乌", 1);
                            checkPars0041.Add("让跨境电子商务行业", 1);
                            checkPars0041.Add("义乌跨境电子商务园区有三大集群", 1);
                            // spacing_afterLines pairs with 3.4 for the 0.3-line after-spacing
                            // requirement.
                            List<string> paraPrs0042 = new List<string>() { "spacing_afterLines" };
                            ScorePoint scorePoint3_5 = new ScorePoint("3.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkPars0041, paraPrs0042, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_5.setDescription("正文各段落段后间距应为0.3行");
                            scorePoint3_5.setSolution("");
                            scorePoint3_5.setTotalScore(0.3);
                            scorePoint3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_5.setWrongInfoTemplet("当前正文段落“{key}……”【段后间距】设置错误");
                            data.Add(scorePoint3_5.getResult());
                            totalScore += scorePoint3_5.getUserScore();
                            foreach (string item in scorePoint3_5.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            JObject checkPars0043 = new JObject();
                            checkPars0043.Add("义乌实体市场", 1);
                            checkPars0043.Add("金融危机以来", 1);
                            checkPars0043.Add("投资建设义乌", 1);
                            checkPars0043.Add("让跨境电子商务行业", 1);
                            checkPars0043.Add("义乌跨境电子商务园区有三大集群", 1);
                            // spacing_line on the body paragraphs covers the 1.25 line spacing
                            // requirement.
                            List<string> paraPrs0044 = new List<string>() { "spacing_line" };
                            ScorePoint scorePoint3_6 = new ScorePoint("3.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkPars0043, paraPrs0044, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_6.setDescription("正文各段落应1.25倍行距");
                            scorePoint3_6.setSolution("");
                            scorePoint3_6.setTotalScore(0.3);
                            scorePoint3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_6.setWrongInfoTemplet("当前正文段落“{key}……”【行距】设置错误");
                            data.Add(scorePoint3_6.getResult());
                            totalScore += scorePoint3_6.getUserScore();
                            foreach (string item in scorePoint3_6.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // Only two of the five fragments are listed, so the first-line indent
                            // is checked on those two paragraphs only.
                            JObject checkPars0045 = new JObject();
                            checkPars0045.Add("金融危机以来", 1);
                            checkPars0045.Add("义乌跨境电子商务园区有三大集群", 1);
                            // ind_firstLineChars is the indent-in-characters key, matching the
                            // 2-character indent in the description.
                            List<string> paraPrs0046 = new List<string>() { "ind_firstLineChars" };
                            ScorePoint scorePoint3_7 = new ScorePoint("3.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, checkPars0045, paraPrs0046, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_7.setDescription("正文各段应首行缩进2字符");
                            scorePoint3_7.setSolution("");
                            scorePoint3_7.setTotalScore(0.5);
                            scorePoint3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_7.setWrongInfoTemplet("当前正文段落“{key}……”【首行缩进】设置错误");
                            data.Add(scorePoint3_7.getResult());
                            totalScore += scorePoint3_7.getUserScore();
                            foreach (string item in scorePoint3_7.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // check3_8 accepts either parentheses typed in the heading text or
                            // decimal numbering whose level text is (1) or （1）.
                            ScorePoint scorePoint3_8 = new ScorePoint("3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check3_8, CheckPrs.Mode.EQUAL));

                            scorePoint3_8.setDescription("小标题（1.1义乌……1.2投资……）的编号“1.1”、“1.2”应改为编号“(1)”和“(2)”");
                            scorePoint3_8.setSolution("");
                            scorePoint3_8.setTotalScore(0.5);
                            scorePoint3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_8.setWrongInfoTemplet("当前正文段落“{key}……”编号设置错误");
                            data.Add(scorePoint3_8.getResult());
                            totalScore += scorePoint3_8.getUserScore();
                            foreach (string item in scorePoint3_8.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.8异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // check3_9 finds the endnote reference right after the first heading's
                            // text and records the endnote's text, keyed by the reference's
                            // position.
                            ScorePoint scorePoint3_9 = new ScorePoint("3.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check3_9, CheckPrs.Mode.EQUAL));

                            scorePoint3_9.setDescription("小标题“(1)义乌……”应加尾注“王祖强等.发展跨境电子商务促进贸易便利化[J].电子商务,2013(9).”");
                            scorePoint3_9.setSolution("");
                            scorePoint3_9.setTotalScore(0.5);
                            scorePoint3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_9.setWrongInfoTemplet("当前未正确添加尾注");
                            data.Add(scorePoint3_9.getResult());
                            totalScore += scorePoint3_9.getUserScore();
                            foreach (string item in scorePoint3_9.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.9异常" + ex.Message);
                        }
                        try
                        {
                            // The endnote number format is read from section properties with
                            // section argument -1.
                            List<string> paraPrs0047 = new List<string>() { "endnotePr_numFmt_val" };
                            ScorePoint scorePoint3_10 = new ScorePoint("3.10", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, paraPrs0047, CheckPrs.Mode.EQUAL));

                            scorePoint3_10.setDescription("尾注编号格式应为“①②......”");
                            scorePoint3_10.setSolution("");
                            scorePoint3_10.setTotalScore(0.5);
                            scorePoint3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_10.setWrongInfoTemplet("当前尾注编号格式设置错误");
                            data.Add(scorePoint3_10.getResult());
                            totalScore += scorePoint3_10.getUserScore();
                            foreach (string item in scorePoint3_10.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.10异常" + ex.Message);
                        }
                        try
                        {
                            // check3_11 reads the column count and the presence of a column
                            // spacing for the section holding the 金融危机以来 paragraph.
                            ScorePoint scorePoint3_11 = new ScorePoint("3.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check3_11, CheckPrs.Mode.EQUAL));

                            scorePoint3_11.setDescription("“金融危机以来，……而言已经迫在眉睫。”应分成栏宽相等的两栏");
                            scorePoint3_11.setSolution("");
                            scorePoint3_11.setTotalScore(0.5);
                            scorePoint3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_11.setWrongInfoTemplet("当前段落“金融危机以来，……而言已经迫在眉睫。”未设置为等宽两栏");
                            data.Add(scorePoint3_11.getResult());
                            totalScore += scorePoint3_11.getUserScore();
                            foreach (string item in scorePoint3_11.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.11异常" + ex.Message);
                        }
                        try
                        {
                            List<string> paraPrs0049 = new List<string>() { "cols_sep" };
                            // 3.12 uses an overload that finds the section through the text 金融危机以来
                            // and passes no Mode argument.
                            ScorePoint scorePoint3_12 = new ScorePoint("3.12", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "金融危机以来", -1, paraPrs0049, Common.MatchMode.Text));

                            scorePoint3_12.setDescription("栏间应加分隔线");
                            scorePoint3_12.setSolution("");
                            scorePoint3_12.setTotalScore(0.5);
                            scorePoint3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_12.setWrongInfoTemplet("当前未添加栏间分隔线");
                            data.Add(scorePoint3_12.getResult());
                            totalScore += scorePoint3_12.getUserScore();
                            foreach (string item in scorePoint3_12.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.12异常" + ex.Message);
                        }
                        try
                        {
                            // check3_13 repeats the check3_9 procedure for the second heading.
                            ScorePoint scorePoint3_13 = new ScorePoint("3.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check3_13, CheckPrs.Mode.EQUAL));

                            scorePoint3_13.setDescription("小标题“(2)投资建设……”应加尾注“鄂立彬等.国际贸易新方式：跨境电子商务的最新研究[J].东北财经大学学报,2014(2).”");
                            scorePoint3_13.setSolution("");
                            scorePoint3_13.setTotalScore(0.5);
                            scorePoint3_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_13.setWrongInfoTemplet("当前未正确添加尾注");
                            data.Add(scorePoint3_13.getResult());
                            totalScore += scorePoint3_13.getUserScore();
                            foreach (string item in scorePoint3_13.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.13异常" + ex.Message);
                        }
                        try
                        {
                            // Points 3.14 and 3.15 locate their paragraph by the single character
                            // 为 with argument 1. Which paragraph that selects depends on the Text
                            // matching in the lookup.
                            List<string> paraPrs0050 = new List<string>() { "framePr_lines","framePr_dropCap" };
                            // framePr_lines and framePr_dropCap are scored as one point, for the
                            // two-line drop cap the description asks for.
                            ScorePoint scorePoint3_14 = new ScorePoint("3.14", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "为", 1, paraPrs0050, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_14.setDescription("“为了让跨境……凸显规模效益的产业园。”应首字下沉两行");
                            scorePoint3_14.setSolution("");
                            scorePoint3_14.setTotalScore(0.5);
                            scorePoint3_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_14.setWrongInfoTemplet("当前“为了让跨境……凸显规模效益的产业园。”所在段落未设置首字下沉2行");
                            data.Add(scorePoint3_14.getResult());
                            totalScore += scorePoint3_14.getUserScore();
                            foreach (string item in scorePoint3_14.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.14异常" + ex.Message);
                        }
                        try
                        {
                            // framePr_hSpace is checked on its own, for the 0.3 cm distance from
                            // the text.
                            List<string> paraPrs0053 = new List<string>() { "framePr_hSpace" };
                            ScorePoint scorePoint3_15 = new ScorePoint("3.15", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "为", 1, paraPrs0053, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint3_15.setDescription("首字下沉应距正文0.3厘米");
                            scorePoint3_15.setSolution("");
                            scorePoint3_15.setTotalScore(0.5);
                            scorePoint3_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint3_15.setWrongInfoTemplet("当前未设置首字下沉，或者未距正文0.3厘米");
                            data.Add(scorePoint3_15.getResult());
                            totalScore += scorePoint3_15.getUserScore();
                            foreach (string item in scorePoint3_15.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.15异常" + ex.Message);
                        }
                        try
                        {
                            // row_count and column_count are read for table 1. The trailing true
                            // is also passed to GetTableProperties in check4_2, check5_7 and
                            // check5_8.
                            List<string> tablePrs0055 = new List<string>() { "row_count", "column_count" };
                            ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, tablePrs0055, CheckPrs.Mode.EQUAL, true));

                            scorePoint4_1.setDescription("文中最后6行文字应按制表符转换成一个3行3列的表格");
                            scorePoint4_1.setSolution("");
                            scorePoint4_1.setTotalScore(0.5);
                            scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint4_1.setWrongInfoTemplet("当前未将最后6行文字转换为3列3行的表格");
                            data.Add(scorePoint4_1.getResult());
                            totalScore += scorePoint4_1.getUserScore();
                            foreach (string item in scorePoint4_1.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // check4_2 accepts table alignment from either the jc value or the
                            // floating table's horizontal position.
                            ScorePoint scorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check4_2, CheckPrs.Mode.EQUAL));

                            scorePoint4_2.setDescription("表格应居中");
                            scorePoint4_2.setSolution("");
                            scorePoint4_2.setTotalScore(0.3);
                            scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint4_2.setWrongInfoTemplet("当前表格未居中");
                            data.Add(scorePoint4_2.getResult());
                            totalScore += scorePoint4_2.getUserScore();
                            foreach (string item in scorePoint4_2.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // Points 4.3 to 4.8 search for the caption text 义乌跨境电子商务园区功能定位 with
                            // argument 1. The searched text omits the 表1 prefix that the
                            // description quotes.
                            List<string> paraPrs0056 = new List<string>() { "props3d_bevelB_prst" };
                            ScorePoint scorePoint4_3 = new ScorePoint("4.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务园区功能定位", 1, paraPrs0056, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint4_3.setDescription("表题（“表1义乌跨境电子商务园区功能定位”）文本效果应为三维格式-底部棱台：角度");
                            scorePoint4_3.setSolution("");
                            scorePoint4_3.setTotalScore(0.5);
                            scorePoint4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint4_3.setWrongInfoTemplet("当前表题文本效果设置错误");
                            data.Add(scorePoint4_3.getResult());
                            totalScore += scorePoint4_3.getUserScore();
                            foreach (string item in scorePoint4_3.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.3异常" + ex.Message);
                        }
                        try
                        {
                            // props3d_prstMaterial is checked for the material the description
                            // names.
                            List<string> paraPrs0057 = new List<string>() { "props3d_prstMaterial" };
                            ScorePoint scorePoint4_4 = new ScorePoint("4.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务园区功能定位", 1, paraPrs0057, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint4_4.setDescription("表题文本效果-材料应为特殊效果中的线框");
                            scorePoint4_4.setSolution("");
                            scorePoint4_4.setTotalScore(0.5);
                            scorePoint4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint4_4.setWrongInfoTemplet("当前表题文本效果-材料设置错误");
                            data.Add(scorePoint4_4.getResult());
                            totalScore += scorePoint4_4.getUserScore();
                            foreach (string item in scorePoint4_4.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.4异常" + ex.Message);
                        }
                        try
                        {
                            // These shadow keys have no rPr_ prefix, unlike the title's shadow
                            // keys in 1.15, although they go to the same
                            // CheckParagraphStyleProperties.
                            List<string> paraPrs0058 = new List<string>() { "shadow_dir","shadow_sx","shadow_sy","shadow_kx",
                                        "shadow_ky","shadow_srgbClr_alpha_val"};
                            ScorePoint scorePoint4_5 = new ScorePoint("4.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务园区功能定位", 1, paraPrs0058, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint4_5.setDescription("表题阴影效果应为预设/透视：右上对角透视");
                            scorePoint4_5.setSolution("");
                            scorePoint4_5.setTotalScore(0.5);
                            scorePoint4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint4_5.setWrongInfoTemplet("当前表题阴影效果设置错误");
                            data.Add(scorePoint4_5.getResult());
                            totalScore += scorePoint4_5.getUserScore();
                            foreach (string item in scorePoint4_5.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.5异常" + ex.Message);
                        }
                        try
                        {
                            // The caption's shadow color is scored separately from the preset keys
                            // of 4.5.
                            List<string> paraPrs0059 = new List<string>() { "shadow_srgbClr_val" };
                            ScorePoint scorePoint4_6 = new ScorePoint("4.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务园区功能定位", 1, paraPrs0059, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint4_6.setDescription("表题阴影效果-颜色应为红色（标准色）");
                            scorePoint4_6.setSolution("");
                            scorePoint4_6.setTotalScore(0.5);
                            scorePoint4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint4_6.setWrongInfoTemplet("当前表题阴影效果-颜色设置错误");
                            data.Add(scorePoint4_6.getResult());
                            totalScore += scorePoint4_6.getUserScore();
                            foreach (string item in scorePoint4_6.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.6异常" + ex.Message);
                        }
                        try
                        {
                            // jc_val on the caption checks its centering, independent of the table
                            // centering in 4.2.
                            List<string> paraPrs0060 = new List<string>() { "jc_val" };
                            ScorePoint scorePoint4_7 = new ScorePoint("4.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务园区功能定位", 1, paraPrs0060, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint4_7.setDescription("表题应居中");
                            scorePoint4_7.setSolution("");
                            scorePoint4_7.setTotalScore(0.5);
                            scorePoint4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint4_7.setWrongInfoTemplet("当前表题未设置为居中");
                            data.Add(scorePoint4_7.getResult());
                            totalScore += scorePoint4_7.getUserScore();
                            foreach (string item in scorePoint4_7.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.7异常" + ex.Message);
                        }
                        try
                        {
                            // spacing_afterLines is checked on the caption, for the 0.4-line
                            // requirement.
                            List<string> paraPrs0062 = new List<string>() { "spacing_afterLines" };
                            ScorePoint scorePoint4_8 = new ScorePoint("4.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "义乌跨境电子商务园区功能定位", 1, paraPrs0062, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                            scorePoint4_8.setDescription("表题段后间距应为0.4行");
                            scorePoint4_8.setSolution("");
                            scorePoint4_8.setTotalScore(0.5);
                            scorePoint4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint4_8.setWrongInfoTemplet("当前表题的{key}未设置正确");
                            data.Add(scorePoint4_8.getResult());
                            totalScore += scorePoint4_8.getUserScore();
                            foreach (string item in scorePoint4_8.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.8异常" + ex.Message);
                        }
                        try
                        {
                            // Points 5.1 to 5.3 each pass a one-element list, so every column
                            // width earns its own 0.5.
                            ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 1 }));//请注意，第二个List传过来的列数和Index都是从1开始

                            scorePoint5_1.setDescription("表格第一列列宽应为0.8厘米");
                            scorePoint5_1.setSolution("");
                            scorePoint5_1.setTotalScore(0.5);
                            scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_1.setWrongInfoTemplet("当前表格的{key}未设置正确");
                            data.Add(scorePoint5_1.getResult());
                            totalScore += scorePoint5_1.getUserScore();
                            foreach (string item in scorePoint5_1.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.1异常" + ex.Message);
                        }
                        try
                        {
                            // Second column of table 1, using the same call as 5.1 with index 2.
                            ScorePoint scorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 2 }));//请注意，第二个List传过来的列数和Index都是从1开始

                            scorePoint5_2.setDescription("表格第二列列宽为2.38厘米");
                            scorePoint5_2.setSolution("");
                            scorePoint5_2.setTotalScore(0.5);
                            scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_2.setWrongInfoTemplet("当前表格的{key}未设置正确");
                            data.Add(scorePoint5_2.getResult());
                            totalScore += scorePoint5_2.getUserScore();
                            foreach (string item in scorePoint5_2.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.2异常" + ex.Message);
                        }
                        try
                        {
                            // Third column of table 1, using the same call as 5.1 with index 3.
                            ScorePoint scorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckTableColumnWidth(ref user_doc, ref answer_doc, 1, new List<int> { 3 }));//请注意，第二个List传过来的列数和Index都是从1开始

                            scorePoint5_3.setDescription("表格第三列列宽为7.8厘米");
                            scorePoint5_3.setSolution("");
                            scorePoint5_3.setTotalScore(0.5);
                            scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_3.setWrongInfoTemplet("当前表格的{key}未设置正确");
                            data.Add(scorePoint5_3.getResult());
                            totalScore += scorePoint5_3.getUserScore();
                            foreach (string item in scorePoint5_3.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.3异常" + ex.Message);
                        }
                        try
                        {
                            List<string> tableCellPrs0066 = new List<string>() { "vAlign_val" };
                            // Points 5.4 and 5.5 pass the same numeric arguments 1, 1, 1, 3, 3 and
                            // differ only in their key list.
                            ScorePoint scorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 3, 3, tableCellPrs0066, CheckPrs.Mode.EQUAL));

                            scorePoint5_4.setDescription("单元格垂直对齐方式应为居中");
                            scorePoint5_4.setSolution("");
                            scorePoint5_4.setTotalScore(0.5);
                            scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_4.setWrongInfoTemplet("当前第{key}单元格内容未设置为垂直居中");
                            data.Add(scorePoint5_4.getResult());
                            totalScore += scorePoint5_4.getUserScore();
                            foreach (string item in scorePoint5_4.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                        }
                        try
                        {
                            // Both the fill and the themeFill key are listed, because the
                            // description names a theme color (white, background 1, darker 5%).
                            List<string> tableCellPrs0067 = new List<string>() { "shd_fill", "shd_themeFill" };
                            ScorePoint scorePoint5_5 = new ScorePoint("5.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 3, 3, tableCellPrs0067, CheckPrs.Mode.EQUAL));

                            scorePoint5_5.setDescription("表格底纹应为白色，背景1，深色5%");
                            scorePoint5_5.setSolution("");
                            scorePoint5_5.setTotalScore(0.5);
                            scorePoint5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_5.setWrongInfoTemplet("当前表格底纹未设置正确");
                            data.Add(scorePoint5_5.getResult());
                            totalScore += scorePoint5_5.getUserScore();
                            foreach (string item in scorePoint5_5.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.5异常" + ex.Message);
                        }
                        try
                        {
                            // Twelve keys, three per side: style, RGB color and theme color for
                            // the top, left, bottom and right cell borders.
                            List<string> tableCellPrs0069 = new List<string>() { "tcBorders_top_val","tcBorders_top_color","tcBorders_top_themeColor",
                                        "tcBorders_left_val","tcBorders_left_color","tcBorders_left_themeColor",
                                        "tcBorders_bottom_val","tcBorders_bottom_color","tcBorders_bottom_themeColor",
                                        "tcBorders_right_val","tcBorders_right_color","tcBorders_right_themeColor" };
                            // The cell range is given in R1C1 notation as R1C1:R3C1, that is rows
                            // 1 to 3 of column 1.
                            ScorePoint scorePoint5_6 = new ScorePoint("5.6", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, tableCellPrs0069, CheckPrs.Mode.EQUAL, new string[] { "R1C1:R3C1" }));

                            scorePoint5_6.setDescription("表格边框样式应为单实线，1 1/2pt，着色5");
                            scorePoint5_6.setSolution("");
                            scorePoint5_6.setTotalScore(0.5);
                            scorePoint5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_6.setWrongInfoTemplet("当前表格边框样式未设置正确");
                            data.Add(scorePoint5_6.getResult());
                            totalScore += scorePoint5_6.getUserScore();
                            foreach (string item in scorePoint5_6.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.6异常" + ex.Message);
                        }
                        try
                        {
                            // check5_7 gathers the top border of the first row and the bottom
                            // border of the third row, falling back to table-level borders.
                            ScorePoint scorePoint5_7 = new ScorePoint("5.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check5_7, CheckPrs.Mode.EQUAL));

                            scorePoint5_7.setDescription("外框线应为1.5磅单实线");
                            scorePoint5_7.setSolution("");
                            scorePoint5_7.setTotalScore(0.5);
                            scorePoint5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_7.setWrongInfoTemplet("当前表格外框线设置错误");
                            data.Add(scorePoint5_7.getResult());
                            totalScore += scorePoint5_7.getUserScore();
                            foreach (string item in scorePoint5_7.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.7异常" + ex.Message);
                        }
                        try
                        {
                            // check5_8 gathers the four inner-line borders of the 3×3 table,
                            // falling back to the table's insideH and insideV borders.
                            ScorePoint scorePoint5_8 = new ScorePoint("5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, check5_8, CheckPrs.Mode.EQUAL));

                            scorePoint5_8.setDescription("内框线应为0.75磅单实线");
                            scorePoint5_8.setSolution("");
                            scorePoint5_8.setTotalScore(0.5);
                            scorePoint5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_8.setWrongInfoTemplet("当前表格内部框线未全部设置正确");
                            data.Add(scorePoint5_8.getResult());
                            totalScore += scorePoint5_8.getUserScore();
                            foreach (string item in scorePoint5_8.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.8异常" + ex.Message);
                        }

                        // Every point catches its own exceptions, so this close is reached
                        // whenever the answer document opened.
                        Common.Close(ref answer_doc);
                    }
                    // user_doc is closed whether or not the answer document opened.
                    Common.Close(ref user_doc);
            }
            // The optional keys data, OpenDocErrors and WrongInfo are added only when their arrays
            // are non-empty, so a reader of the report must treat them as possibly absent.
            if (data.Any())
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count is the number of entries in data, not the 59 points defined above. A point
            // that threw before data.Add is not counted.
            result.Add("Count", data.Count);
            // Score is totalScore as accumulated, and 0 when no point ran.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }

        /// <summary>
        /// Fills values with count, the number of body runs whose text contains 电子商务. With no body,
        /// values is left empty.
        /// </summary>
        void check1_1(ref WordprocessingDocument doc, ref JObject values)
        {
            // Runs are counted, not occurrences. A run holding 电子商务 twice counts once, and text
            // split as 电子 in one run and 商务 in the next is counted in neither.
            IEnumerable<Run> runs = doc.MainDocumentPart.Document.Body?.Descendants<Run>().Where(c => c.InnerText.Contains("电子商务"));
            if (runs != null)
                values.Add("count", runs.Count());
        }

        /// <summary>
        /// Reads two gradient-stop keys for the title. It tries the first run with text first, then
        /// the paragraph's style when the run gave nothing.
        /// </summary>
        void check1_10(ref WordprocessingDocument doc, ref JObject values)
        {
            // Scratch object filled by GetAllAttributes. It is reused by the style pass without
            // being cleared here.
            JObject result = new JObject();
            // Only attributes whose names equal one of these two strings, leading underscore
            // included, are copied into values.
            List<string> paraPrs0008 = new List<string>() { "_rPr_textFill_gradFill_gsLst_gs2_schemeClr_val", "_rPr_textFill_gradFill_gsLst_gs2_schemeClr_lumMod_val" };
            Paragraph para = Common.GetParagraph(ref doc, "义乌跨境电子商务分析", 1, Common.MatchMode.Text);
            // With no title paragraph, values is left empty for this document.
            if (para == null) return;
            // Runs whose InnerText is empty are skipped, so formatting is read from the first run
            // that shows text.
            Run run = para.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
            if (run != null)
            {
                Common.GetAllAttributes(run, "", ref result);
                foreach (var attribute in result)
                {
                    // The key must match a list entry exactly. Other attributes gathered into
                    // result are ignored.
                    if (paraPrs0008.Contains(attribute.Key.ToString()))
                        values[attribute.Key] = attribute.Value;
                }
            }
            // The style fallback runs only while values is still empty, so any run-level value
            // takes precedence over the style.
            if (!values.HasValues)
            {
                // The style id comes from the paragraph's pStyle, and it is null when the
                // paragraph has no properties or no style id.
                string styleId = para.ParagraphProperties?.ParagraphStyleId?.Val.ToString();
                var style = Common.GetStyleById(ref doc, styleId);
                if (style != null)
                {
                    Common.GetAllAttributes(style, "", ref result);
                    foreach (var attribute in result)
                    {
                        if (paraPrs0008.Contains(attribute.Key.ToString()))
                            values[attribute.Key] = attribute.Value;
                    }

                }
            }

        }

        /// <summary>
        /// Records flags for the title's gradient fill, first from its first run with text and
        /// otherwise from its paragraph style.
        /// </summary>
        void check1_11(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject result = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, "义乌跨境电子商务分析", 1, Common.MatchMode.Text);
            if (para == null) return;
            Run run = para.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
            if (run != null)
            {
                Common.GetAllAttributes(run, "", ref result);
                foreach (var attribute in result)
                {
                    // Substring test: any attribute key containing gradFill sets the flag,
                    // whichever gradient child produced it.
                    if (attribute.Key.Contains("gradFill"))
                        values["textFill_gradFill"] = true;
                    // A key containing path with a non-null value sets the path flag to false. For
                    // example, a linear gradient with no path key yields only textFill_gradFill
                    // true.
                    if (attribute.Key.Contains("path") && attribute.Value!=null)
                        values["textFill_gradFill_path"] = false;
                }
            }
            // The fallback to the style applies only when the run produced neither flag.
            if (!values.HasValues)
            {
                string styleId = para.ParagraphProperties?.ParagraphStyleId?.Val.ToString();
                var style = Common.GetStyleById(ref doc, styleId);
                if (style != null)
                {
                    Common.GetAllAttributes(style, "", ref result);
                    foreach (var attribute in result)
                    {
                        if (attribute.Key.Contains("gradFill"))
                            values["textFill_gradFill"] = true;
                        if (attribute.Key.Contains("path") && attribute.Value != null)
                            values["textFill_gradFill_path"] = false;
                    }

                }
            }

        }

        /// <summary>
        /// Records a fixed marker when any gradient stop position contains 50000, first on the
        /// title's first run with text, then on its paragraph style.
        /// </summary>
        void check1_14(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject result = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, "义乌跨境电子商务分析", 1, Common.MatchMode.Text);
            if (para == null) return;
            Run run = para.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
            if (run != null)
            {
                Common.GetAllAttributes(run, "", ref result);
                foreach (var attribute in result)
                {
                    // Both key and value are matched by substring. The loop stops at the first hit
                    // and stores the fixed string 50000 under a gs0 key, whichever stop it came
                    // from.
                    if (attribute.Key.Contains("pos")&&attribute.Value.ToString().Contains("50000"))
                    {
                        values["textFill_gradFill_gsLst_gs0_pos"] = "50000";
                        break;
                    }
                }
            }
            // Runs only when the run-level search found no matching position.
            if (!values.HasValues)
            {
                string styleId = para.ParagraphProperties?.ParagraphStyleId?.Val.ToString();
                var style = Common.GetStyleById(ref doc, styleId);
                if (style != null)
                {
                    Common.GetAllAttributes(style, "", ref result);
                    foreach (var attribute in result)
                    {
                        if (attribute.Key.Contains("pos") && attribute.Value.ToString().Contains("50000"))
                        {
                            values["textFill_gradFill_gsLst_gs0_pos"] = "50000";
                            break;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Looks in the default header, with section argument -1, for a content control aliased 主题.
        /// </summary>
        void check2_2(ref WordprocessingDocument doc, ref JObject values)
        {
            Header header = Common.GetHeader(ref doc, -1, "default");
            // With no such header, values stays empty, which differs from the sdt false written
            // below.
            if (header == null) return;
            // Only the first alias equal to 主题 is taken, and only whether it exists is kept.
            SdtAlias sdtAlias = header.Descendants<SdtAlias>().Where(s => s.Val.Equals("主题")).FirstOrDefault();
            values.Add("sdt", sdtAlias != null);
        }
        /// <summary>
        /// Copies the page-number shape's size and preset geometry from the footer when the footer
        /// holds the expected building block.
        /// </summary>
        void check2_4(ref WordprocessingDocument doc, ref JObject values)
        {
            Footer footer = Common.GetFooter(ref doc, -1, "default");
            if (footer == null) return;
            // Only the first SdtBlock that is a direct child of the footer is examined.
            SdtBlock sdt = footer.Elements<SdtBlock>().FirstOrDefault();
            if (sdt != null && sdt.Descendants<DocPartGallery>().Any())
            {
                // The first DocPartGallery in the block decides, compared exactly with Page
                // Numbers (Bottom of Page).
                if (sdt.Descendants<DocPartGallery>().First().Val?.ToString() == "Page Numbers (Bottom of Page)")
                {
                    Drawing drawing = sdt.Descendants<Drawing>().FirstOrDefault();
                    // The first Drawing in the block is used, and its InnerText must contain PAGE
                    // before any values are copied.
                    if (drawing != null && drawing.InnerText.Contains("PAGE"))
                    {
                        // The two extent keys and the preset geometry key of the anchored shape
                        // are copied into values, with 1 as the last argument.
                        Common.GetChildAttributes(drawing, new List<string>() { "anchor_extent_cx", "anchor_extent_cy", "anchor_graphic_graphicData_wsp_spPr_prstGeom_prst" }, ref values, 1);
                    }

                }
            }
        }

        /// <summary>
        /// Reads the document background color and fill type, then reduces any gradient fill type
        /// to one common value.
        /// </summary>
        void check2_8(ref WordprocessingDocument doc, ref JObject values)
        {
            // Assigning to the ref parameter replaces the caller's JObject with the one GetPrs
            // returns, instead of filling the object passed in.
            values = GetPrs.GetDocumentBackgroundProperties(ref doc, new List<string> { "background_fillcolor", "background_fill_type" });
            // Any fill type containing gradient is stored as exactly gradient, so gradientRadial
            // and gradient compare alike, while other types are kept as read.
            if (values["background_fill_type"] != null && values["background_fill_type"].ToString().Contains("gradient"))
                values["background_fill_type"] = "gradient";
        }

        /// <summary>
        /// For each of the two heading fragments, marks the heading true when it shows
        /// parenthesized numbering, keyed by the fragment itself.
        /// </summary>
        void check3_8(ref WordprocessingDocument doc, ref JObject values)
        {
            List<string> checkStrings = new List<string>();
            checkStrings.Add("义乌实体市场");
            checkStrings.Add("投资建设义乌");
            JObject xmlAttributes;
            foreach (string checkString in checkStrings)
            {
                // Reads the paragraph text, numbering format and level text of the paragraph found
                // by the fragment with argument 1.
                xmlAttributes = GetPrs.GetParagraphStyleProperties(ref doc, checkString, 1, new List<string>() { "text", "numFmt_val", "lvlText_val" }, Common.MatchMode.Text);
                if (xmlAttributes["text"] != null)
                {
                    // The pattern has three alternatives: a plain (, a full-width （ followed by
                    // one digit and a plain ), or a full-width ）. IsMatch succeeds if any of them
                    // appears anywhere in the text, so (1)义乌实体市场 matches through its ( while
                    // 1.1义乌实体市场 does not.
                    Regex r = new Regex(@"\(|（[0-9]\)|）");
                    string text = xmlAttributes["text"].ToString();
                    if (r.IsMatch(text)) 
                        xmlAttributes[checkString] = true;
                    else if (xmlAttributes["numFmt_val"] != null && xmlAttributes["lvlText_val"] != null)
                    {
                        // Without typed parentheses, the heading counts only when its numbering
                        // format is decimal and its level text is exactly (1) or （1）.
                        if (xmlAttributes["numFmt_val"].ToString() == "decimal")
                        {
                            if (xmlAttributes["lvlText_val"].ToString() == "(1)" || xmlAttributes["lvlText_val"].ToString() == "（1）")
                                xmlAttributes[checkString] = true;
                        }
                    }
                }
                // A heading that passes neither test gets no key in values, so the two fragments
                // can produce zero, one or two entries.
                if (xmlAttributes[checkString] != null)
                    values[checkString] = xmlAttributes[checkString];
            }
        }
        /// <summary>
        /// Finds the endnote reference placed right after the heading text 义乌实体市场发展势头趋缓 and records
        /// that endnote's trimmed text.
        /// </summary>
        void check3_9(ref WordprocessingDocument doc, ref JObject values)
        {
            string paraText = "义乌实体市场发展势头趋缓";
            // All endnote references in the body are collected in document order, so the matched
            // reference's position can serve as its key.
            List<EndnoteReference> endnoteReferences = doc.MainDocumentPart.Document.Body.Descendants<EndnoteReference>().ToList();
            Paragraph paragraph = Common.GetParagraph(ref doc, paraText, 1, Common.MatchMode.Text);
            if (paragraph != null)
            {
                IEnumerable<Run> runs = paragraph.Descendants<Run>();
                string msg = "";
                // msg accumulates the TrimAll text of each run from the paragraph's start. A match
                // needs msg to end with the heading text at a run that holds an EndnoteReference.
                foreach (Run run in runs)
                {
                    msg += ExtendedMethods.TrimAll(run.InnerText);
                    // A reference run carries no text of its own, so after runs 义乌实体市场 and 发展势头趋缓,
                    // msg still ends with the heading when the reference run is reached.
                    if (msg.EndsWith(paraText) && run.Elements<EndnoteReference>().Any())
                    {
                        EndnoteReference endnoteReference = run.Elements<EndnoteReference>().First();
                        string endnoteId = run.Elements<EndnoteReference>().First().Id.ToString();
                        // The key is the reference's index among all body references, for example
                        // 0 when it is the first endnote reference in the body.
                        string key = endnoteReferences.IndexOf(endnoteReference).ToString();
                        values.Add(key, Common.TrimBlank(Common.GetEndnoteText(ref doc, endnoteId)));
                    }
                }
            }
        }
        /// <summary>
        /// Reads the column count and column spacing of the section that holds the 金融危机以来
        /// paragraph.
        /// </summary>
        void check3_11(ref WordprocessingDocument doc, ref JObject values)
        {
            values = GetPrs.GetSectionProperties(ref doc, "金融危机以来", 1, new List<string>() { "cols_num", "cols_space" }, Common.MatchMode.Text);
            // Any spacing value becomes true, so only its presence counts, while cols_num keeps
            // its value as read.
            if (values["cols_space"] != null)
                values["cols_space"] = true;
        }
        /// <summary>
        /// Same procedure as check3_9, applied to the heading text 投资建设义乌跨境电子商务产业园.
        /// </summary>
        void check3_13(ref WordprocessingDocument doc, ref JObject values)
        {
            string paraText = "投资建设义乌跨境电子商务产业园";
            List<EndnoteReference> endnoteReferences = doc.MainDocumentPart.Document.Body.Descendants<EndnoteReference>().ToList();
            Paragraph paragraph = Common.GetParagraph(ref doc, paraText, 1, Common.MatchMode.Text);
            if (paragraph != null)
            {
                IEnumerable<Run> runs = paragraph.Descendants<Run>();
                string msg = "";
                foreach (Run run in runs)
                {
                    msg += ExtendedMethods.TrimAll(run.InnerText);
                    if (msg.EndsWith(paraText) && run.Elements<EndnoteReference>().Any())
                    {
                        EndnoteReference endnoteReference = run.Elements<EndnoteReference>().First();
                        string endnoteId = run.Elements<EndnoteReference>().First().Id.ToString();
                        // The key is this reference's index among all body references, so it
                        // shifts when other endnotes are placed before it.
                        string key = endnoteReferences.IndexOf(endnoteReference).ToString();
                        values.Add(key, Common.TrimBlank(Common.GetEndnoteText(ref doc, endnoteId)));
                    }
                }
            }

        }
        /// <summary>
        /// Stores table 1's alignment under jc_val, taken from its jc value or from its floating
        /// horizontal position.
        /// </summary>
        void check4_2(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject temp= GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, true);
            if (temp["jc_val"] != null) values["jc_val"] = temp["jc_val"];
            // When both values exist, the floating position written here replaces the jc value
            // stored on the previous line.
            if (temp["tblpPr_tblpXSpec"] != null) values["jc_val"] = temp["tblpPr_tblpXSpec"];
        }
        /// <summary>
        /// Builds TOP and Bottom objects for the table's outer border, preferring cell borders and
        /// falling back to table-level borders.
        /// </summary>
        void check5_7(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject temp1 = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_top_val", "tblBorders_top_sz",
                "tblBorders_bottom_val","tblBorders_bottom_sz"}, true);
            // The second and third arguments are row and column, as the labels in check5_8 show:
            // row 1, column 1 for the top edge here, and row 3, column 1 for the bottom edge next.
            JObject temp2 = GetPrs.GetTableCellProperties(ref doc, 1, 1, 1, new List<string>() { "tcBorders_top_val", "tcBorders_top_sz" });
            JObject temp3 = GetPrs.GetTableCellProperties(ref doc, 1, 3, 1, new List<string>() { "tcBorders_bottom_val", "tcBorders_bottom_sz" });
            if (temp2["tcBorders_top_val"] == null && temp1["tblBorders_top_val"] != null) temp2["tcBorders_top_val"] = temp1["tblBorders_top_val"];
            // Only the table-level fallback is divided by 8, because border sz is in eighths of a
            // point. For example, a table-level sz of 12 becomes 1.5, the width the description
            // asks for, while a cell's own sz is kept as read.
            if (temp2["tcBorders_top_sz"] == null && temp1["tblBorders_top_sz"] != null)
                temp2["tcBorders_top_sz"] = double.Parse(temp1["tblBorders_top_sz"].ToString()) / 8;
            // TOP holds a nested object with val and sz, so both parts of the top border travel
            // together.
            values.Add("TOP", temp2);
            if (temp3["tcBorders_bottom_val"] == null && temp1["tblBorders_bottom_val"] != null) temp3["tcBorders_bottom_val"] = temp1["tblBorders_bottom_val"];
            // Same eighths-of-a-point conversion as for the top edge. double.Parse throws on a
            // non-numeric sz.
            if (temp3["tcBorders_bottom_sz"] == null && temp1["tblBorders_bottom_sz"] != null)
                temp3["tcBorders_bottom_sz"] = double.Parse(temp1["tblBorders_bottom_sz"].ToString()) / 8;
            values.Add("Bottom", temp3);
        }
        /// <summary>
        /// Builds one object per inner cell with its bottom and right borders, falling back to the
        /// table's inside borders.
        /// </summary>
        void check5_8(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject temp1 = new JObject();
            JObject temp2 = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblBorders_insideH_val", "tblBorders_insideH_sz",
                "tblBorders_insideV_val","tblBorders_insideV_sz"}, true);
            // Rows 1 to 2 and columns 1 to 2 cover the inner lines of the 3×3 table. Each cell's
            // bottom border is a horizontal inner line and its right border a vertical one, giving
            // four entries.
            for (int i = 1; i <= 2; i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    temp1 = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcBorders_bottom_val", "tcBorders_bottom_sz" ,
                          "tcBorders_right_val", "tcBorders_right_sz" });
                    if (temp1["tcBorders_bottom_val"] == null && temp2["tblBorders_insideH_val"] != null)
                        temp1["tcBorders_bottom_val"] = temp2["tblBorders_insideH_val"];
                    // An insideH sz of 6 becomes 0.75 after division by 8, matching the
                    // description's 0.75-point lines. A cell's own sz is kept as read.
                    if (temp1["tcBorders_bottom_sz"] == null && temp2["tblBorders_insideH_sz"] != null)
                        temp1["tcBorders_bottom_sz"] = Common.String2Double(temp2["tblBorders_insideH_sz"].ToString())/ 8;
                    if (temp1["tcBorders_right_val"] == null && temp2["tblBorders_insideV_val"] != null)
                        temp1["tcBorders_right_val"] = temp2["tblBorders_insideV_val"];
                    // The vertical inner line takes the same conversion from the insideV size.
                    if (temp1["tcBorders_right_sz"] == null && temp2["tblBorders_insideV_sz"] != null)
                        temp1["tcBorders_right_sz"] = Common.String2Double(temp2["tblBorders_insideV_sz"].ToString()) / 8;
                    // Keys look like 1行2列, built from the loop counters, so the four entries are
                    // 1行1列, 1行2列, 2行1列 and 2行2列.
                    values.Add(i.ToString()+"行"+j.ToString()+"列", temp1);
                }
            }
        }
    }
}
