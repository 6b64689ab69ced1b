/*
 * Grades a student's Word document against an answer document, covering page setup, section
 * breaks, heading styles, automatic numbering, headers, page numbers, columns, pictures, captions,
 * tables of contents, watermarks and whether a PDF file exists. Check opens both documents and
 * then runs 49 independent blocks in a fixed order. Each block builds a ScorePoint from a CheckPrs
 * comparison, sets its texts, full marks and marking mode, and appends its result, score and
 * messages to the instance fields. A block that throws only adds an exception message, so the
 * later blocks still run. After the documents are closed, the fields are gathered into one
 * JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Word;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Validation;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.ExtendedProperties;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace Word.Questions
{
    /// <summary>
    /// Holds the state of one grading pass. Check fills the accumulator fields below and never
    /// clears them. A second Check call on the same instance would therefore start from the earlier
    /// entries, and its final result.Add calls would meet keys that already exist, which
    /// JObject.Add rejects with an exception. Use a fresh instance for each check.
    /// </summary>
    class question_143451
    {
        /// <summary>
        /// Gets at most six keys at the end of Check. data, OpenDocErrors and WrongInfo are added
        /// only when their arrays are non-empty. Count, Score and Style are added every time, even
        /// when the user document could not be opened.
        /// </summary>
        JObject result = new JObject();                             //存储检查结果
        /// <summary>
        /// Gets one getResult entry for each score point whose block reached data.Add. A block that
        /// throws before that call contributes nothing here, so the final Count falls below 49 by
        /// the number of such blocks. It is 0 when the user document fails to open.
        /// </summary>
        JArray data = new JArray();                                 //存储评分点得分情况
        /// <summary>
        /// Passed by ref to both Common.Open calls. It appears in the output as OpenDocErrors only
        /// if it ends up non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();                         //存储打开异常情况
        /// <summary>
        /// Collects two kinds of strings in the order the points run. The first kind is the
        /// messages each ScorePoint returns from getWrongInfo. The second comes from the catch
        /// blocks: the point label, then "异常", then the exception message, for example "评分点2.2异常"
        /// followed directly by the text of whatever was thrown.
        /// </summary>
        JArray wrongInfo = new JArray();                            //存储存放错误信息
        /// <summary>
        /// Running sum of getUserScore for every point whose block got that far. The full-mark
        /// values set across the 49 points add up to 30: seven 1-point items, five 0.9-point header
        /// items and thirty-seven 0.5-point items. So 30 is the top score as long as no point
        /// awards more than its setTotalScore value.
        /// </summary>
        double totalScore = 0;                                      //存放最终得分
        /// <summary>
        /// All three constants hold the same file name. Each one is passed to Common.Open next to
        /// its matching path argument.
        /// </summary>
        const string user_file = "WPS.docx";      //考生文件路径
        const string source_file = "WPS.docx";    //原始文件路径
        const string answer_file = "WPS.docx";    //标准答案路径
        /// <summary>
        /// user_doc and answer_doc are filled through the ref arguments of Common.Open, and every
        /// comparison below reads them. Each is closed with Common.Close only on the branch where
        /// it was opened.
        /// </summary>
        WordprocessingDocument user_doc, source_doc, answer_doc;    //OpenXML Word文档对象

        /// <summary>
        /// Returns a fixed status string. It does not depend on any file or field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass and returns the JSON summary. The user document must open
        /// before anything is graded, and the answer document must open before any score point
        /// runs. If either fails, no point is evaluated and the summary has Count 0 and Score 0.
        /// Points run in the written order, each inside its own try. Every point except 9.1
        /// compares the user document with the answer document; 9.1 only asks whether a file
        /// exists.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Common.Open fills user_doc through ref and reports whether it succeeded. When it
            // fails, control goes straight to building the result, so the JSON still carries
            // Count, Score and Style, plus OpenDocErrors if the failure was recorded there.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // The answer document is opened with an extra false argument, whose meaning is
                // defined in Common.Open. Everything up to the matching Common.Close(ref
                // answer_doc) needs both documents open. If this call fails, only the user
                // document is closed.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    /********** Begin *********/
                    /******评分点1.1******/
                    //----------新建scorePoint对象，处理评分点1.1(页面设置)
                    try
                    {
                        // Page size is judged by a custom lambda instead of comparing raw values,
                        // so any size inside a tolerance window counts. CheckCustomProperties
                        // receives both documents and the lambda, and the lambda fills a JObject
                        // for a given document. Under Mode.EQUAL the outcome depends on whether
                        // the user's object agrees with the answer's. Here the object is either
                        // {"size": true} or empty, so a user page outside the window differs from
                        // an answer page inside it.
                        ScorePoint scorePoint1_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the page height and width of section 1. Either key can be
                            // missing; then the range test is skipped and values stays empty.
                            JObject pageSetting = GetPrs.GetSectionProperties(ref doc, 1, new List<string> { "pgSz_h", "pgSz_w"});
                            // Both keys must be present. A document that stores only one of the
                            // two sizes is treated the same as one that stores neither.
                            if(pageSetting["pgSz_w"]!=null&&pageSetting["pgSz_h"]!=null)
                            {
                                // double.Parse uses the current culture and throws on text it
                                // cannot read. Unless CheckCustomProperties handles that
                                // exception, it ends in the catch below and becomes a 2.1
                                // exception message.
                                double pageWidth = double.Parse(pageSetting["pgSz_w"].ToString());
                                double pageHeight = double.Parse(pageSetting["pgSz_h"].ToString());
                                // The window is height 29.5 to 30 and width 20.5 to 21, ends
                                // included. A sheet of 21 by 29.7 passes. The same sheet turned
                                // landscape (width 29.7, height 21) fails, because width and
                                // height are tested against separate ranges. A 21.59 by 27.94 page
                                // also fails, since its height is below 29.5.
                                if (pageHeight>=29.5&&pageHeight<=30&&pageWidth>=20.5 && pageWidth<=21)
                                {
                                    // This is the only key the lambda writes. Its presence is what
                                    // gets compared, not any measured number, so size differences
                                    // between answer and user inside the window do not matter.
                                    values.Add("size", true);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint1_1.setDescription("在“WPS.docx”中，纸张大小应设置为“A4”");
                        //----------设置评分点解决方案
                        scorePoint1_1.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint1_1.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Every block keeps the same order. First it constructs the ScorePoint
                        // with the comparison result. Then it sets the description, solution, full
                        // marks, marking mode and message template. Only after that does it call
                        // getResult, getUserScore and getWrongInfo. Keeping the setters first
                        // means those reads see the final configuration. A template that is
                        // replaced later, as in 2.2, must still be replaced before getResult.
                        scorePoint1_1.setWrongInfoTemplet("当前纸张大小未设置为“A4”");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint1_1.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint1_1.getUserScore();
                        // The messages from getWrongInfo are appended one at a time to the shared
                        // wrongInfo array, so messages from all points end up in one flat list in
                        // point order.
                        foreach (var wr in scorePoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********一、(一)1.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        // Any exception from building, configuring or reading this point ends up
                        // here. The point then loses whatever part of its data entry, score and
                        // messages had not been added yet, and the next block still runs. The
                        // message is the point label, "异常" and e.Message joined with no separator.
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点1.2（页边距）
                    try
                    {
                        // The top and bottom margins of section 1 are compared directly with the
                        // answer under Mode.EQUAL. The statements after construction only choose
                        // which message text to show.
                        ScorePoint scorePoint1_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint1_2.setDescription("在“WPS.docx”中，文档上、下页边距应分别设置为“3.5cm”和“2.5cm”");
                        //----------设置评分点解决方案
                        scorePoint1_2.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint1_2.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2.setWrongInfoTemplet("当前上、下页边距未修改");
                        // getUserData returns the user's values for this point, keyed by the same
                        // property names. They are compared through their ToString text, so a
                        // value printed as 3.50 would not equal "3.5".
                        JObject wrongData = scorePoint1_2.getUserData();
                        // 2.54 is treated as the untouched value: when both margins read 2.54, the
                        // "not modified" template stays. Otherwise the template is rebuilt and
                        // lists only values that are neither 2.54 nor the required value (3.5 for
                        // top, 2.5 for bottom). Example: top 3.0 and bottom 2.5 give
                        // "当前页边距设置错误,上边距为3.0cm". Top 3.5 and bottom 2.5 give the bare prefix with
                        // nothing appended.
                        if (wrongData["pgMar_top"].ToString() != "2.54" || wrongData["pgMar_bottom"].ToString() != "2.54")
                        {
                            string info_template = "当前页边距设置错误";
                            // The null test comes before ToString so that a missing key is never
                            // dereferenced in this inner check. A missing top margin simply adds
                            // nothing to the message.
                            if (wrongData["pgMar_top"] != null && wrongData["pgMar_top"].ToString() != "2.54" && wrongData["pgMar_top"].ToString()!="3.5")
                            {
                                // string.Format calls ToString on the JToken, so the stored text
                                // appears as-is, followed by "cm". Each addition starts with an
                                // ASCII comma joined directly to the prefix.
                                info_template += string.Format(",上边距为{0}cm", wrongData["pgMar_top"]);
                            }
                            // Tested after the top margin, so when both are wrong the message
                            // lists top first, then bottom, e.g. ",上边距为3.0cm,下边距为2.0cm".
                            if (wrongData["pgMar_bottom"] != null && wrongData["pgMar_bottom"].ToString() != "2.54" && wrongData["pgMar_bottom"].ToString()!="2.5")
                            {
                                info_template += string.Format(",下边距为{0}cm", wrongData["pgMar_bottom"]);
                            }
                            // This must stay before getResult and getWrongInfo below, because
                            // those are the calls that can use the template.
                            scorePoint1_2.setWrongInfoTemplet(info_template);
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint1_2.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint1_2.getUserScore();
                        foreach (var wr in scorePoint1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********一、(一)2.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点1.3（页边距）
                    try
                    {
                        // Compares the left and right margins of section 1 with the answer. The
                        // message logic mirrors 2.2, with 3.17 as the untouched value and 2.8 as
                        // the required value for both sides.
                        ScorePoint scorePoint1_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint1_3.setDescription("在“WPS.docx”中，文档左、右页边距应均设置为“2.8cm”");
                        //----------设置评分点解决方案
                        scorePoint1_3.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint1_3.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3.setWrongInfoTemplet("当前左、右页边距未修改");
                        JObject wrongData = scorePoint1_3.getUserData();
                        // Example: right 2.8 and left 3.0 give "当前页边距设置错误,左边距为3.0cm"; right is
                        // left out because it already equals 2.8. Right is tested before left, so
                        // when both are wrong the message reads ",右边距为2.0cm,左边距为2.5cm" in that
                        // order. When both still read 3.17, the "not modified" text stays.
                        if (wrongData["pgMar_right"].ToString() != "3.17"|| wrongData["pgMar_left"].ToString() != "3.17")
                        {
                            string info_template = "当前页边距设置错误";
                            if (wrongData["pgMar_right"] != null && wrongData["pgMar_right"].ToString() != "3.17"&&wrongData["pgMar_right"].ToString()!="2.8")
                            {
                                info_template += string.Format(",右边距为{0}cm", wrongData["pgMar_right"]);
                            }
                            if (wrongData["pgMar_left"] != null && wrongData["pgMar_left"].ToString() != "3.17"&&wrongData["pgMar_left"].ToString()!="2.8")
                            {
                                info_template += string.Format(",左边距为{0}cm", wrongData["pgMar_left"]);
                            }
                            scorePoint1_3.setWrongInfoTemplet(info_template);
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint1_3.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint1_3.getUserScore();
                        foreach (var wr in scorePoint1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********一、(一)3.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点1.4(页边距)
                    try
                    {
                        // Only the gutter width is read and compared; the gutter position named in
                        // the description is not in the property list. This point uses
                        // SHOW_ALL_FALSE_PROPERTIES marking, unlike the FIRST_FALSE mode used by
                        // the margin points above.
                        ScorePoint scorePoint1_4 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint1_4.setDescription("在“WPS.docx”中，文档装订线位置应设置为“左”，且装订线宽应为“0.3cm”");
                        //----------设置评分点解决方案
                        scorePoint1_4.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint1_4.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint1_4.setWrongInfoTemplet("当前装订线未修改");
                        JObject wrongData = scorePoint1_4.getUserData();
                        // A gutter of "0" keeps the "not modified" text. Any other stored value,
                        // e.g. 0.5, switches to a template whose {userValue} placeholder is left
                        // for ScorePoint to fill from the user data. A missing key also keeps the
                        // default.
                        if (wrongData["pgMar_gutter"] != null && wrongData["pgMar_gutter"].ToString() != "0")
                        {
                            scorePoint1_4.setWrongInfoTemplet("当前装订线宽为{userValue}cm");
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint1_4.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint1_4.getUserScore();
                        foreach (var wr in scorePoint1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********一、(一)4.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点1.5(页边距)
                    try
                    {
                        // Compares the footer distance of section 1 with the answer's value. The
                        // mode and message handling match the gutter point above.
                        ScorePoint scorePoint1_5 = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint1_5.setDescription("在“WPS.docx”中，文档页脚距边界应设置为“1.5cm”");
                        //----------设置评分点解决方案
                        scorePoint1_5.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint1_5.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint1_5.setWrongInfoTemplet("当前页脚距边界未修改");
                        JObject wrongData = scorePoint1_5.getUserData();
                        // 1.75 is treated as the untouched footer distance and keeps the "not
                        // modified" message. Any other value, such as a wrong 1.2, switches to the
                        // {userValue} template. A missing pgMar_footer key keeps the default.
                        if (wrongData["pgMar_footer"] != null && wrongData["pgMar_footer"].ToString() != "1.75")
                        {
                            scorePoint1_5.setWrongInfoTemplet("当前页脚距边界为{userValue}cm");
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint1_5.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint1_5.getUserScore();
                        foreach (var wr in scorePoint1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********一、(一)5.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点1.6（基本功能）
                    try
                    {
                        // The cover page is recognised only through table 1. Its row and column
                        // counts are read with Mode.HASVALUES and a trailing true flag, both
                        // interpreted by CheckTableProperties. No text or layout of the cover is
                        // examined.
                        ScorePoint scorePoint1_6 = new ScorePoint("2.6", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.HASVALUES, true));
                        //----------设置评分点描述
                        scorePoint1_6.setDescription("在“WPS.docx”中，参照“封面样式参考”图片为论文插入一个封面页");
                        //----------设置评分点解决方案
                        scorePoint1_6.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint1_6.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_6.setWrongInfoTemplet("当前封面页未参照“封面样式参考”图片为论文插入一个封面页");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint1_6.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint1_6.getUserScore();
                        foreach (var wr in scorePoint1_6.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********一、(一)6.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点1.7(修饰效果)
                    try
                    {
                        // Passes when at least one cell in a fixed block of table 1 has an
                        // explicit paragraph alignment other than justified. The answer and the
                        // user document each produce either {"jc_val": true} or an empty object.
                        ScorePoint scorePoint1_7 = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The numeric arguments select the cells and are passed through
                            // unchanged. Each returned item's Value is a JSON object holding that
                            // cell's requested properties, and it prints as "{}" when the cell has
                            // none.
                            var para_jcVal = GetPrs.GetTableCellsParagraphProperties(ref doc, 1, 7, 4, 10, 4, new List<string>() { "jc_val" }, 1);
                            foreach (var item in para_jcVal)
                            {
                                // A cell counts when it has some alignment other than "both", the
                                // justified value. Example: {"jc_val":"center"} passes, while
                                // {"jc_val":"both"} and {} are skipped. The test is Contains on
                                // the printed JSON, so any object whose text contains "both"
                                // anywhere is excluded.
                                if (item.Value.ToString() != "{}"&&!item.Value.ToString().Contains("both"))
                                {
                                    values["jc_val"] = true;
                                    // Stopping at the first match means values holds at most the
                                    // single key jc_val=true. One adjusted cell is enough, and the
                                    // result is the same however many other cells match.
                                    return;//任一单元格满足条件即返回
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint1_7.setDescription("在“WPS.docx”中，参照“封面样式参考”图片应将封面页做适当修改（如对齐方式）");
                        //----------设置评分点解决方案
                        scorePoint1_7.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint1_7.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_7.setWrongInfoTemplet("当前封面页未参照“封面样式参考”做适当调整");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint1_7.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint1_7.getUserScore();
                        foreach (var wr in scorePoint1_7.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********一、(一)7.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点2.1(基本功能)
                    try
                    {
                        //构造评分点检查文本字典
                        JObject paras = new JObject
                        {
                            { "指导教师姓名及职称", 1 },
                            { "目录", 1 },
                            { "摘要", -1 },
                            { "快餐的基本概况", -1 },
                            { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                            { "肯德基的经营策略", -1 },
                            { "肯德基的特色以及优势", -1 },
                            { "结论", -1 },
                            { "致谢", -1 },
                            { "参考文献", -1 },
                            { "附录1", -1},
                        };

                        // The eleven texts mark the parts that must each sit in their own section:
                        // the supervisor line standing for the cover, the contents heading, and
                        // nine headings from the abstract to appendix 1. Each text is paired with
                        // 1 or -1, which is passed to the helper unchanged along with Text
                        // matching. This point's full marks are 1, not 0.5.
                        ScorePoint scorePoint2_1 = new ScorePoint("3.1", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, paras, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint2_1.setDescription("在“WPS.docx”中，“封面”、“目录”、“摘要”、“结论”、“致谢”、“参考文献”、”附录1“和四个正文章节应位于独立的节中（共11个节）");
                        //----------设置评分点解决方案
                        scorePoint2_1.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint2_1.setTotalScore(1);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1.setWrongInfoTemplet("当前分节未设置正确");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint2_1.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint2_1.getUserScore();
                        foreach (var wr in scorePoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********二、二级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }


                    //----------新建scorePoint对象，处理评分点3.1（基本功能）
                    try
                    {
                        // Compares the first-line indent, in characters, of the Normal style with
                        // the answer. The true flag passed here is used for every style lookup in
                        // this file except the numbering reads in 4.5.x.
                        ScorePoint scorePoint3_1 = new ScorePoint("4.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "ind_firstLineChars"}, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint3_1.setDescription("在“WPS.docx”中，”正文“样式的段落格式应设置为“首行缩进2字符”");
                        //----------设置评分点解决方案
                        scorePoint3_1.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint3_1.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_1.setWrongInfoTemplet("当前“正文样式”首行缩进设置错误，未设置为“首行缩进2字符”");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint3_1.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint3_1.getUserScore();
                        foreach (var wr in scorePoint3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(一)1.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.2（修饰效果）
                    try
                    {
                        //构造评分点检查文本字典
                        JObject paras = new JObject()
                        {
                            { "摘要", -1 },
                            { "快餐的基本概况", -1 },
                            { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                            { "肯德基的经营策略", -1 },
                            { "肯德基的特色以及优势", -1 },
                            { "结论", -1 },
                            { "致谢", -1 },
                            { "参考文献", -1 },
                            { "附录1", -1},
                        };

                        // The nine headings that should use Heading 1 are found by their text, and
                        // each paragraph's style name_val is compared with the answer's. The {key}
                        // placeholder in the template names the heading that fails.
                        ScorePoint scorePoint4_1 = new ScorePoint("4.2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_1.setDescription("在“WPS.docx”中，应为文档中所有红色标记的标题应用“标题1”样式");
                        //----------设置评分点解决方案
                        scorePoint4_1.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_1.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_1.setWrongInfoTemplet("当前标题“{key}”未设为“标题1”样式");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_1.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_1.getUserScore();
                        foreach (var wr in scorePoint4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********二、一级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.1异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.3（修饰效果）
                    try
                    {
                        // Compares the East Asian font and the size of the "heading 1" style with
                        // the answer.
                        ScorePoint scorePoint4_2 = new ScorePoint("4.2.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "rFonts_eastAsia","sz_val" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_2.setDescription("在“WPS.docx”中，“标题1”样式的中文字体应设置为“微软雅黑”，字号为“三号”");
                        //----------设置评分点解决方案
                        scorePoint4_2.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_2.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_2.setWrongInfoTemplet("当前“标题1”样式中文字体和字号未修改");
                        {
                            // This inner block declares a local named data that shadows the data
                            // field. It holds only the user values for this point. Once the block
                            // closes, data.Add below refers to the field again. Removing the
                            // braces would make the later data.Add target this JObject instead of
                            // the result array.
                            JObject data = scorePoint4_2.getUserData();
                            // 楷体 and 一号 are treated as the starting values. When the font is 楷体
                            // and the size is 一号, or the keys are missing, the "not modified" text
                            // stays. Otherwise only values that are neither the starting values
                            // nor the required ones (微软雅黑, 三号) are appended. Example: font 黑体 with
                            // size 三号 gives "当前“标题1”样式设置错误,中文字体为黑体".
                            if ((data["rFonts_eastAsia"] != null && data["rFonts_eastAsia"].ToString() != "楷体") ||(data["sz_val"] != null && data["sz_val"].ToString() != "一号"))
                            {
                                var info_template = "当前“标题1”样式设置错误";
                                if (data["rFonts_eastAsia"] != null && data["rFonts_eastAsia"].ToString() != "楷体" && data["rFonts_eastAsia"].ToString()!="微软雅黑")
                                {
                                    info_template += string.Format(",中文字体为{0}",data["rFonts_eastAsia"]);
                                }
                                if (data["sz_val"] != null && data["sz_val"].ToString() != "一号" && data["sz_val"].ToString()!= "三号")
                                {
                                    info_template += string.Format(",字号为{0}", data["sz_val"]);
                                }
                                scorePoint4_2.setWrongInfoTemplet(info_template);
                            }
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_2.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_2.getUserScore();
                        foreach (var wr in scorePoint4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********二、一级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.2异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.4（修饰效果）
                    try
                    {
                        // Compares the bold flag and the colour of the "heading 1" style with the
                        // answer. The block below only chooses the message.
                        ScorePoint scorePoint4_3 = new ScorePoint("4.2.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "b","color_val" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_3.setDescription("在“WPS.docx”中，“标题1”样式的字形应设置为“加粗”，颜色为“黑色”");
                        //----------设置评分点解决方案
                        scorePoint4_3.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_3.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_3.setWrongInfoTemplet("当前“标题1”样式字形和字体颜色未修改");
                        {
                            JObject data = scorePoint4_3.getUserData();
                            // The rebuilt message is used when bold is present in the user data,
                            // or when the colour is something other than FF0000, which is treated
                            // as the starting red. Inside, the bold note is added when b is
                            // absent, and the colour note when the colour is neither FF0000 nor
                            // 000000. Traces: b absent with 0000FF gives both notes; b present
                            // with FF0000 gives the bare prefix; b absent with FF0000 keeps "not
                            // modified".
                            if (data["b"] != null || (data["color_val"] != null && data["color_val"].ToString() != "FF0000"))
                            {
                                var info_template = "当前“标题1”样式设置错误";
                                if (data["b"] == null)
                                {
                                    info_template += ",字形未设置为加粗";
                                }
                                if (data["color_val"] != null && data["color_val"].ToString() != "FF0000" && data["color_val"].ToString() != "000000")
                                {
                                    info_template += ",字体颜色未设置为黑色";
                                }
                                scorePoint4_3.setWrongInfoTemplet(info_template);
                            }
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_3.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_3.getUserScore();
                        foreach (var wr in scorePoint4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********二、一级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.3异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.5（修饰效果）
                    try
                    {
                        // Compares the paragraph alignment stored in the "heading 1" style with
                        // the answer.
                        ScorePoint scorePoint4_4 = new ScorePoint("4.2.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_4.setDescription("在“WPS.docx”中，“标题1”样式的对齐方式应设置为“居中”");
                        //----------设置评分点解决方案
                        scorePoint4_4.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_4.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_4.setWrongInfoTemplet("当前“标题1”样式对齐方式未修改");
                        {
                            JObject data = scorePoint4_4.getUserData();
                            // left is treated as the untouched alignment. Any other stored value,
                            // such as right or both, switches to the "not set to centred" message.
                            // When jc_val is missing, the default text stays.
                            if (data["jc_val"] != null && data["jc_val"].ToString()!= "left")
                            {
                                scorePoint4_4.setWrongInfoTemplet("当前“标题1”样式对齐方式未设置为居中");
                            }
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_4.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_4.getUserScore();
                        foreach (var wr in scorePoint4_4.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********二、一级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.4异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.6（修饰效果）
                    try
                    {
                        // Compares the style's spacing before and after, in lines, with the
                        // answer. The "special format" part of the description is not among the
                        // properties read.
                        ScorePoint scorePoint4_5 = new ScorePoint("4.2.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_beforeLines", "spacing_afterLines"}, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_5.setDescription("在“WPS.docx”中，“标题1”样式的段前、段后间距应设置为“0.5行”，且特殊格式为“无”");
                        //----------设置评分点解决方案
                        scorePoint4_5.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_5.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_5.setWrongInfoTemplet("当前“标题1”样式段落间距未修改");
                        {
                            JObject data = scorePoint4_5.getUserData();
                            if (data.HasValues)
                            {
                                var info_template = "当前“标题1”样式段落间距设置错误";
                                if (data["spacing_beforeLines"] != null && data["spacing_beforeLines"].ToString() != "0.5")
                                {
                                    info_template += string.Format(",段前间距为{0}", data["spacing_beforeLines"]);
                                }
                                if (data["spacing_afterLines"] != null && data["spacing_afterLines"].ToString() != "0.5")
                                {
                                    info_template += string.Format(",段后间距为{0}", data["spacing_afterLines"]);
                                }
                            }
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_5.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_5.getUserScore();
                        foreach (var wr in scorePoint4_5.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(二)五级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.5异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.9（修饰效果）
                    try
                    {
                        // Instead of using a fixed list of headings, the lambda records every body
                        // paragraph that uses the "heading 2" style, keyed by its text. EQUAL then
                        // compares the set of Heading 2 paragraphs in the user document with the
                        // answer's. A heading left without the style is missing from the user's
                        // keys, and a paragraph given the style by mistake adds an extra key.
                        ScorePoint scorePoint4_6 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The style is looked up by name and then matched by StyleId, because
                            // paragraphs refer to styles by id, and the id need not equal the
                            // name. If the document has no style with this name, values stays
                            // empty.
                            var style = Common.GetStyleByName(ref doc, "heading 2");
                        if (style != null)
                        {
                            string styleId = style.StyleId;
                            //获取所有文本不为空的段落
                            var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0);
                            // Suffix counter for repeated heading texts. It is shared across all
                            // texts and incremented before use, so the first repeat of any text
                            // gets (2). Example: texts A, A, B, B become keys A, A(2), B, B(3).
                            // The suffix is needed because JObject.Add throws when the key already
                            // exists.
                            int same_count = 1;
                            // Only direct children of the body are visited, so headings inside
                            // tables, text boxes or other containers are not recorded. The Where
                            // filter above has already dropped paragraphs whose InnerText is
                            // empty.
                            foreach (var para in paras)
                            {
                                    // Only a style set through the paragraph's own pStyle element
                                    // counts. A paragraph with no ParagraphProperties or no
                                    // ParagraphStyleId is skipped.
                                    if (para.ParagraphProperties != null
                                        && para.ParagraphProperties.ParagraphStyleId != null
                                        && para.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(styleId))
                                {
                                    //将该段落的文本内容存到字典中
                                    var runs = para.Descendants<Run>().Where(r => r.Elements<Text>().Any());
                                    // The text is rebuilt only from runs that have a Text child,
                                    // so runs without one, such as pure field-instruction runs,
                                    // are left out of the key.
                                    string text = "";
                                    foreach (Run run in runs)
                                    {
                                        text += run.InnerText;
                                    }
                                    //去掉字符串中的所有空格
                                    if (text.Length > 0)
                                    {
                                        // The TrimAll result becomes the key. Two headings that
                                        // differ only in what TrimAll removes get the same base
                                        // key and take the numbered-suffix path.
                                        text = text.TrimAll();
                                        // The JObject indexer returns null for a missing property,
                                        // so this tests whether the key is already present before
                                        // choosing the suffixed name.
                                        if (values[text] != null)
                                        {
                                            values.Add($"{text}({++same_count})", true);
                                        }
                                        else
                                        {
                                            values.Add(text, true);
                                        }
                                    }
                                }
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_6.setDescription("在“WPS.docx”中，应为文档中所有蓝色标记的标题应用”标题2“样式");
                        //----------设置评分点解决方案
                        scorePoint4_6.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_6.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_6.setWrongInfoTemplet("当前标题“{key}”未设为“标题2”样式");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_6.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_6.getUserScore();
                        foreach (var wr in scorePoint4_6.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(二)1.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.1异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.10（修饰效果）
                    try
                    {
                        // Compares the East Asian and ASCII fonts of the "heading 2" style with
                        // the answer.
                        ScorePoint scorePoint4_7 = new ScorePoint("4.3.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "rFonts_eastAsia", "rFonts_ascii" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_7.setDescription("在“WPS.docx”中，“标题2”样式的中文字体应设置为“宋体”，西文字体为“Times New Roman”");
                        //----------设置评分点解决方案
                        scorePoint4_7.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_7.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_7.setWrongInfoTemplet("当前“标题2”样式的中西文字体未修改");
                        {
                            JObject data = scorePoint4_7.getUserData();
                            if ((data["rFonts_eastAsia"] != null && data["rFonts_eastAsia"].ToString() != "宋体") || (data["rFonts_ascii"] != null && data["rFonts_ascii"].ToString() != "宋体"))
                            {
                                var info_template = "当前“标题2”设置错误";
                                if (data["rFonts_eastAsia"].ToString() != "宋体")
                                {
                                    info_template += string.Format(",中文字体为{0}", data["rFonts_eastAsia"]);
                                }
                                if (data["rFonts_ascii"].ToString() != "宋体" && data["rFonts_ascii"].ToString() != "Times New Roman")
                                {
                                    info_template += string.Format(",西文字体为{0}", data["rFonts_ascii"]);
                                }
                            }
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_7.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_7.getUserScore();
                        foreach (var wr in scorePoint4_7.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(二)2.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.2异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.11（修饰效果）
                    try
                    {
                        // Compares the font size of the "heading 2" style with the answer.
                        ScorePoint scorePoint4_8 = new ScorePoint("4.3.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_8.setDescription("在“WPS.docx”中，”标题2“样式的字号为”小四“");
                        //----------设置评分点解决方案
                        scorePoint4_8.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_8.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_8.setWrongInfoTemplet("当前“标题2”样式的字号未修改");
                        {
                            JObject data = scorePoint4_8.getUserData();
                            // 五号 is treated as the untouched size and keeps "not modified". Any
                            // other value, e.g. 四号, switches to the {userValue} template so the
                            // message names the user's size. A missing sz_val also keeps the
                            // default.
                            if (data["sz_val"] != null && data["sz_val"].ToString() != "五号")
                            {
                                scorePoint4_8.setWrongInfoTemplet("当前“标题2”样式的字号为{userValue}");
                            }
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_8.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_8.getUserScore();
                        foreach (var wr in scorePoint4_8.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(二)3.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.3异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.12（修饰效果）
                    try
                    {
                        // Bold and colour of "heading 2" are compared under
                        // SHOW_ALL_FALSE_PROPERTIES. The {key} placeholder lets each failing
                        // property name itself in its own message.
                        ScorePoint scorePoint4_9 = new ScorePoint("4.3.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "b", "color_val" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_9.setDescription("在“WPS.docx”中，“标题2”样式的字形应设置为“加粗”，颜色为“黑色”");
                        //----------设置评分点解决方案
                        scorePoint4_9.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_9.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint4_9.setWrongInfoTemplet("当前“标题2”样式的{key}设置错误");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_9.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_9.getUserScore();
                        foreach (var wr in scorePoint4_9.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(二)4.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.4异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.13（修饰效果）
                    try
                    {
                        // Compares the spacing before and after of "heading 2", in lines, with the
                        // answer.
                        ScorePoint scorePoint4_10 = new ScorePoint("4.3.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_10.setDescription("在“WPS.docx”中，“标题2”样式的段前、段后间距应设置为“0.5行”，且特殊格式为“无”");
                        //----------设置评分点解决方案
                        scorePoint4_10.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_10.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_10.setWrongInfoTemplet("当前“标题2”样式的段落间距未修改");
                        {
                            JObject data = scorePoint4_10.getUserData();
                            if (data.HasValues)
                            {
                                var info_template = "当前“标题2”样式段落间距设置错误";
                                if (data["spacing_beforeLines"] != null && data["spacing_beforeLines"].ToString() != "0.5")
                                {
                                    info_template += string.Format(",段前间距为{0}行", data["spacing_beforeLines"]);
                                }
                                if (data["spacing_afterLines"] != null && data["spacing_afterLines"].ToString() != "0.5")
                                {
                                    info_template += string.Format(",段后间距为{0}行", data["spacing_afterLines"]);
                                }
                            }
                        }
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_10.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_10.getUserScore();
                        foreach (var wr in scorePoint4_10.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(二)5.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.5异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.15（修饰效果）
                    try
                    {
                        // Records every body paragraph that uses the "heading 3" style, keyed by
                        // its text, in the same way as 4.3.1. EQUAL then compares the user's set
                        // of Heading 3 texts with the answer's.
                        ScorePoint scorePoint4_11 = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            var style = Common.GetStyleByName(ref doc, "heading 3");
                            if (style != null)
                            {
                                string styleId = style.StyleId;
                                //获取所有文本不为空的段落
                                var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0);
                                // The counter is a local inside the lambda, so it starts at 1
                                // again for each document the lambda processes. The answer and
                                // user documents number their repeats independently, each in its
                                // own order.
                                int same_count = 1;
                                foreach (var para in paras)
                                {
                                    if (para.ParagraphProperties != null
                                        && para.ParagraphProperties.ParagraphStyleId != null
                                        && para.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(styleId))
                                    {
                                        //将该段落的文本内容存到字典中
                                        var runs = para.Descendants<Run>().Where(r => r.Elements<Text>().Any());
                                        string text = "";
                                        foreach (Run run in runs)
                                        {
                                            text += run.InnerText;
                                        }
                                        //去掉字符串中的所有空格
                                        if (text.Length > 0)
                                        {
                                            text = text.TrimAll();
                                            if (values[text] != null)
                                            {
                                                values.Add($"{text}({++same_count})", true);
                                            }
                                            else
                                            {
                                                values.Add(text, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_11.setDescription("在“WPS.docx”中，应为文档中所有绿色标记的标题应用”标题3“样式");
                        //----------设置评分点解决方案
                        scorePoint4_11.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_11.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_11.setWrongInfoTemplet("当前标题“{key}”未设为“标题3”样式");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_11.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_11.getUserScore();
                        foreach (var wr in scorePoint4_11.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(三)1.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4.1异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.16（修饰效果）
                    try
                    {
                        // The East Asian font and the size of "heading 3" are compared under
                        // SHOW_ALL_FALSE_PROPERTIES, so either property can fail on its own.
                        ScorePoint scorePoint4_12 = new ScorePoint("4.4.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "rFonts_eastAsia", "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_12.setDescription("在“WPS.docx”中，“标题3”样式的中文字体应设置为“宋体”，字号为“五号”");
                        //----------设置评分点解决方案
                        scorePoint4_12.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_12.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Both placeholders are used: {key} for the property name and {userValue}
                        // for the user's value, in the form the user data stores it.
                        scorePoint4_12.setWrongInfoTemplet("“标题3”样式的{key}设置错误，为“{userValue}”");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_12.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_12.getUserScore();
                        foreach (var wr in scorePoint4_12.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(三)1.2评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4.2异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.17（修饰效果）
                    try
                    {
                        // values is a ref parameter, so the assignment inside the lambda replaces
                        // the object CheckCustomProperties supplied with the style data. The later
                        // write goes to that new object.
                        ScorePoint scorePoint4_13 = new ScorePoint("4.4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //检查字体颜色属性
                            values = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string> {"color_val" }, true);
                            // A missing colour and 000000 both become true; any other colour stays
                            // as its hex string. Example: an answer style in black yields true, a
                            // user style in FF0000 keeps "FF0000", and the two disagree under
                            // EQUAL.
                            if (values["color_val"] == null
                            || values["color_val"].ToString() == "000000")
                            {
                                values["color_val"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_13.setDescription("在“WPS.docx”中，“标题3”样式的字体颜色为“黑色”");
                        //----------设置评分点解决方案
                        scorePoint4_13.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_13.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint4_13.setWrongInfoTemplet("当前“标题3”样式的{key}设置错误");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_13.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_13.getUserScore();
                        foreach (var wr in scorePoint4_13.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(三)1.3评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4.3异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.18（修饰效果）
                    try
                    {
                        // Compares only the spacing before, in lines, of "heading 3" with the
                        // answer.
                        ScorePoint scorePoint4_14 = new ScorePoint("4.4.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> {"spacing_beforeLines" }, true, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_14.setDescription("在“WPS.docx”中，“标题3”样式的段前间距应设置为“0.5行”，且特殊格式为“无”");
                        //----------设置评分点解决方案
                        scorePoint4_14.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_14.setTotalScore(0.5);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The message combines the failing property name with the user's value and
                        // the unit 行.
                        scorePoint4_14.setWrongInfoTemplet("当前“标题3”{key}设置错误，为{userValue}行");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_14.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_14.getUserScore();
                        foreach (var wr in scorePoint4_14.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、(三)1.4评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4.4异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.19（基本功能）
                    try
                    {
                        //构造评分点检查文本字典
                        JObject paras = new JObject()
                        {
                            { "快餐的基本概况", -1 },
                            { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                            { "肯德基的经营策略", -1 },
                            { "肯德基的特色以及优势", -1 },
                        };

                        // Two results are nested under fixed keys. numFmt holds the numbering
                        // format of the heading 1 style, read with the false flag unlike the style
                        // checks elsewhere. text holds the text and style name of each of the four
                        // chapter headings. Under EQUAL both must agree with the answer, so the
                        // heading texts themselves, not only the numbering definition, take part
                        // in the comparison.
                        ScorePoint scorePoint4_15 = new ScorePoint("4.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            values["numFmt"] = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string> { "numFmt_val"}, false);
                            // paras is the JObject declared before the ScorePoint and captured by
                            // the lambda. Its -1 values reach GetParagraphsStyleProperties
                            // unchanged.
                            values["text"] = GetPrs.GetParagraphsStyleProperties(ref doc, paras, new List<string> { "text","name_val" }, Common.MatchMode.Text);
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_15.setDescription("在“WPS.docx”中，将“标题1”样式的手动编号替换为“自动多级编号”");
                        //----------设置评分点解决方案
                        scorePoint4_15.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_15.setTotalScore(1);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_15.setWrongInfoTemplet("当前“标题1”未将所有手动编号替换为“自动多级编号”");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_15.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_15.getUserScore();
                        foreach (var wr in scorePoint4_15.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、一级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5.1异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.20（基本功能）
                    try
                    {
                        // Puts the numbering format of "heading 2" under numFmt and adds one true
                        // entry per Heading 2 paragraph text, built as in 4.3.1. Both the
                        // numbering definition and the exact set of heading texts must therefore
                        // match the answer.
                        ScorePoint scorePoint4_16 = new ScorePoint("4.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref WordprocessingDocument doc, ref JObject values)=> {
                            values["numFmt"] = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string> { "numFmt_val" }, false);
                            var style = Common.GetStyleByName(ref doc, "heading 2");
                            if (style != null)
                            {
                                string styleId = style.StyleId;
                                //获取所有文本不为空的段落
                                var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0);
                                // Again local to the lambda, so the repeat suffixes restart for
                                // each document.
                                int same_count = 1;
                                foreach (var para in paras)
                                {
                                    if (para.ParagraphProperties != null
                                        && para.ParagraphProperties.ParagraphStyleId != null
                                        && para.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(styleId))
                                    {
                                        //将该段落的文本内容存到字典中
                                        var runs = para.Descendants<Run>().Where(r => r.Elements<Text>().Any());
                                        string text = "";
                                        foreach (Run run in runs)
                                        {
                                            text += run.InnerText;
                                        }
                                        //去掉字符串中的所有空格
                                        if (text.Length > 0)
                                        {
                                            text = text.TrimAll();
                                            if (values[text] != null)
                                            {
                                                values.Add($"{text}({++same_count})", true);
                                            }
                                            else
                                            {
                                                values.Add(text, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_16.setDescription("在“WPS.docx”中，将“标题2”样式的手动编号替换为“自动多级编号”");
                        //----------设置评分点解决方案
                        scorePoint4_16.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_16.setTotalScore(1);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_16.setWrongInfoTemplet("当前“标题2”未将所有手动编号替换为“自动多级编号”");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_16.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_16.getUserScore();
                        foreach (var wr in scorePoint4_16.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、一级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5.2异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点3.21（基本功能）
                    try
                    {
                        // Same construction as 4.5.2 for "heading 3": the style's numbering format
                        // plus one key per Heading 3 paragraph text.
                        ScorePoint scorePoint4_17 = new ScorePoint("4.5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            values["numFmt"] = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string> { "numFmt_val" }, false);
                            var style = Common.GetStyleByName(ref doc, "heading 3");
                            if (style != null)
                            {
                                string styleId = style.StyleId;
                                //获取所有文本不为空的段落
                                var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0);
                                int same_count = 1;
                                foreach (var para in paras)
                                {
                                    if (para.ParagraphProperties != null
                                        && para.ParagraphProperties.ParagraphStyleId != null
                                        && para.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(styleId))
                                    {
                                        //将该段落的文本内容存到字典中
                                        var runs = para.Descendants<Run>().Where(r => r.Elements<Text>().Any());
                                        string text = "";
                                        foreach (Run run in runs)
                                        {
                                            text += run.InnerText;
                                        }
                                        //去掉字符串中的所有空格
                                        if (text.Length > 0)
                                        {
                                            text = text.TrimAll();
                                            if (values[text] != null)
                                            {
                                                values.Add($"{text}({++same_count})", true);
                                            }
                                            else
                                            {
                                                values.Add(text, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint4_17.setDescription("在“WPS.docx”中，将“标题3”样式的手动编号替换为“自动多级编号”");
                        //----------设置评分点解决方案
                        scorePoint4_17.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint4_17.setTotalScore(1);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint4_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_17.setWrongInfoTemplet("当前“标题3”未将所有手动编号替换为“自动多级编号”");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint4_17.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint4_17.getUserScore();
                        foreach (var wr in scorePoint4_17.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********三、一级评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5.3异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点4.1（基本功能）
                    try
                    {
                        //构造评分点检查文本字典（偶数页页眉）
                        JObject paras = new JObject()
                        {
                            { "快餐的基本概况", -1 },
                            { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                            { "肯德基的经营策略", -1 },
                            { "肯德基的特色以及优势", -1 },
                        };

                        // For each of the four chapters, reads the run text and alignment of the
                        // even-page header in the section found by that chapter's heading, and
                        // stores the whole header object under the heading text. EQUAL compares
                        // each chapter's header with the answer's, and {key} in the template names
                        // the chapter that differs.
                        ScorePoint scorePoint5_1 = new ScorePoint("5.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            // "even" is the WordprocessingML header type used on even pages when
                            // separate odd and even headers are enabled. The "default" type used
                            // from 5.1.3 on covers the odd pages.
                            foreach (var item in paras)
                            {
                                //页眉文本及对齐方式
                                JObject headerData = GetPrs.GetHeaderProperties(ref doc, item.Key, int.Parse(item.Value.ToString()), "even", new List<string> { "run_text", "jc_val" });
                                // int.Parse(item.Value.ToString()) turns the JToken -1 back into
                                // an int for the helper. Every chapter gets a key, even when its
                                // header data comes back empty.
                                values.Add(item.Key, headerData);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint5_1.setDescription("在“WPS.docx”中，参照“页眉参考.docx”，四个正文章节的偶数页页眉应设置为“中国信息科技大学毕业论文”且居中对齐");
                        //----------设置评分点解决方案
                        scorePoint5_1.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint5_1.setTotalScore(0.9);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_1.setWrongInfoTemplet("当前章节“{key}”偶数页页眉设置错误");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint5_1.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint5_1.getUserScore();
                        foreach (var wr in scorePoint5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********四、(一)1.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.1异常" + e.Message);
                    }

                    //----------新建scorePoint对象，处理评分点4.2（基本功能）
                    try
                    {
                        ScorePoint scorePoint5_2;
                        JObject paras;
                        //构造评分点检查文本字典
                        paras = new JObject()
                {
                    { "快餐的基本概况", -1 },
                    { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                    { "肯德基的经营策略", -1 },
                    { "肯德基的特色以及优势", -1 },
                };

                        // A chapter gets a key only when its even-page header holds a floating
                        // picture near the left. The stored value is that header's image_hash
                        // data, so the picture itself must also match the answer's. Chapters
                        // without a qualifying picture are left out of values.
                        scorePoint5_2 = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            foreach (var item in paras)
                            {
                                // The image_hash data is fetched before the position test, but it
                                // is stored only if the test passes.
                                JObject headerData = GetPrs.GetHeaderProperties(ref doc, item.Key, int.Parse(item.Value.ToString()), "even", new List<string> { "image_hash" });
                                // The header element is fetched separately because the hash
                                // carries no position. A null header, meaning no even header for
                                // that section, adds nothing.
                                var header = Common.GetHeader(ref doc, item.Key, int.Parse(item.Value.ToString()), "even");
                                if (header != null)
                                {
                                    // Only floating drawings (wp:anchor) whose first docPr name
                                    // contains "图片" are considered. Inline pictures and drawings
                                    // with other names are ignored, and only the first matching
                                    // anchor is examined.
                                    var anchors = header.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().Where(a => a.Elements<DocProperties>().FirstOrDefault().Name.ToString().Contains("图片"));
                                    var anchor = anchors.FirstOrDefault();
                                    // Both a horizontal and a vertical position element must
                                    // exist, although only the horizontal one is evaluated below.
                                    if (anchor != null && anchor.HorizontalPosition != null && anchor.VerticalPosition != null)
                                    {
                                        if (anchor.HorizontalPosition.PositionOffset != null)
                                        {
                                            var offset = int.Parse(anchor.HorizontalPosition.PositionOffset?.InnerText.ToString());
                                            // wp:posOffset is measured in EMUs, 360000 per
                                            // centimetre, so the accepted window runs from -1 cm
                                            // to 2 cm from the position's reference. Example:
                                            // 180000 (0.5 cm) passes, while 900000 (2.5 cm) fails
                                            // and adds no key.
                                            if (offset >= -360000 && offset <= 720000)
                                            {
                                                values.Add(item.Key, headerData);
                                            }
                                        }
                                        else if (anchor.HorizontalPosition.HorizontalAlignment != null && anchor.HorizontalPosition.HorizontalAlignment.InnerText == "left")
                                        {
                                            // With no offset, an alignment of exactly "left" is
                                            // accepted instead. Other alignments, such as center,
                                            // add no key.
                                            values.Add(item.Key, headerData);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        //----------设置评分点描述
                        scorePoint5_2.setDescription("在“WPS.docx”中，参照“页眉参考.docx”，四个正文章节的偶数页页眉左侧应有LOGO图标");
                        //----------设置评分点解决方案
                        scorePoint5_2.setSolution("");
                        //----------设置评分点总得分(满分值)
                        scorePoint5_2.setTotalScore(0.9);
                        //----------设置评分点判分模式(评分细则要注意描述html格式)
                        scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_2.setWrongInfoTemplet("当前章节“{key}”偶数页页眉LOGO图标设置错误");
                        //----------获取并添加检查结果信息
                        data.Add(scorePoint5_2.getResult());
                        //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                        totalScore += scorePoint5_2.getUserScore();
                        foreach (var wr in scorePoint5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wr);
                        }
                        /********四、(一)2.评分点结束***********/
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.2异常" + e.Message);
                    }


                        //----------新建scorePoint对象，处理评分点4.3（基本功能）
                        try
                        {
                            //构造评分点检查文本字典（奇数页页眉）
                            JObject paras = new JObject()
                {
                    { "快餐的基本概况", -1 },
                    { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                    { "肯德基的经营策略", -1 },
                    { "肯德基的特色以及优势", -1 },
                };

                            // Compares the last_field_codes value and the alignment of each
                            // chapter's odd-page (default) header with the answer. This means the
                            // field used in the header must agree, not only the visible text.
                            ScorePoint scorePoint5_3 = new ScorePoint("5.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                foreach (var item in paras)
                                {
                                    // Each chapter gets a key whether or not its default header
                                    // exists, holding whatever GetHeaderProperties returns for it.
                                    JObject headerData = GetPrs.GetHeaderProperties(ref doc, item.Key, int.Parse(item.Value.ToString()), "default", new List<string> { "last_field_codes", "jc_val" });
                                    values.Add(item.Key, headerData);
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint5_3.setDescription("在“WPS.docx”中，参照“页眉参考.docx”，四个正文章节的奇数页页眉应设置为当前所在章节的名称且居中对齐");
                            //----------设置评分点解决方案
                            scorePoint5_3.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint5_3.setTotalScore(0.9);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_3.setWrongInfoTemplet("当前章节“{key}”奇数页页眉设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint5_3.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint5_3.getUserScore();
                            foreach (var wr in scorePoint5_3.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********四、(一)3.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1.3异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点4.4（基本功能）
                        try
                        {
                            //构造评分点检查文本字典（奇数页页眉）
                            JObject paras = new JObject()
                            {
                                { "快餐的基本概况", -1 },
                                { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                                { "肯德基的经营策略", -1 },
                                { "肯德基的特色以及优势", -1 },
                            };

                            // Same scheme as 5.1.2, applied to the odd-page (default) header of
                            // each chapter and checking for a picture on the right.
                            ScorePoint scorePoint5_4 = new ScorePoint("5.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                foreach (var item in paras)
                                {
                                    JObject headerData = GetPrs.GetHeaderProperties(ref doc, item.Key, int.Parse(item.Value.ToString()), "default", new List<string> { "image_hash" });
                                    var header = Common.GetHeader(ref doc, item.Key, int.Parse(item.Value.ToString()), "default");
                                    if (header != null)
                                    {
                                        var anchors = header.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().Where(a => a.Elements<DocProperties>().FirstOrDefault().Name.ToString().Contains("图片"));
                                        var anchor = anchors.FirstOrDefault();
                                        if (anchor != null && anchor.HorizontalPosition != null && anchor.HorizontalPosition.PositionOffset != null)
                                        {
                                            var offset = int.Parse(anchor.HorizontalPosition.PositionOffset?.InnerText.ToString());
                                            // The window is 4500000 to 5400000 EMUs, which is 12.5
                                            // cm to 15 cm. Example: 4860000 (13.5 cm) passes.
                                            // Unlike 5.1.2, no vertical position element is
                                            // required here.
                                            if (offset >= 4500000 && offset <= 5400000)
                                            {
                                                values.Add(item.Key, headerData);
                                            }
                                        }
                                        else if (anchor != null && anchor.HorizontalPosition != null && anchor.HorizontalPosition.HorizontalAlignment != null && anchor.HorizontalPosition.HorizontalAlignment.InnerText == "right")
                                        {
                                            // Without an offset, the alignment must be exactly
                                            // "right". The else branch also runs when no anchor
                                            // was found, which is why it repeats its own null
                                            // checks.
                                            values.Add(item.Key, headerData);
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint5_4.setDescription("在“WPS.docx”中，参照“页眉参考.docx”，四个正文章节的奇数页页眉右侧应有LOGO图标");
                            //----------设置评分点解决方案
                            scorePoint5_4.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint5_4.setTotalScore(0.9);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_4.setWrongInfoTemplet("当前章节“{key}”奇数页页眉LOGO图标设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint5_4.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint5_4.getUserScore();
                            foreach (var wr in scorePoint5_4.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********四、(一)4.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1.4异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点4.5（基本功能）
                        try
                        {
                            //构造评分点检查文本字典（页眉）
                            Dictionary<string, int> paras = new Dictionary<string, int>()
                            {
                                { "目录", 1 },
                                { "摘要", -1 },
                                { "快餐的基本概况", -1 },
                                { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                                { "肯德基的经营策略", -1 },
                                { "肯德基的特色以及优势", -1 },
                                { "结论", -1 },
                                { "致谢", -1 },
                                { "参考文献", -1 },
                                { "附录1", -1},
                            };

                            // Covers the ten sections other than the cover, looking at each one's
                            // default header. Only passing sections get a true key, so a failing
                            // section shows up as a key the answer has and the user lacks.
                            ScorePoint scorePoint5_5 = new ScorePoint("5.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                foreach (var item in paras)
                                {
                                    JObject headerData = GetPrs.GetHeaderProperties(ref doc, item.Key, item.Value, "default", new List<string> { "first_field_codes", "text" });
                                    // A section passes by either route: the first field code in
                                    // its header contains "STYLEREF 标题 1", or the header text
                                    // contains the section's own name. Example: a 目录 header whose
                                    // text is "目录" passes by text, and a chapter header built from
                                    // that STYLEREF field passes without its text being checked.
                                    // Because of the if/else, Add runs at most once per section.
                                    if (headerData["first_field_codes"] != null && headerData["first_field_codes"].ToString().Contains("STYLEREF 标题 1"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                    else if (headerData["text"] != null && headerData["text"].ToString().Contains(item.Key))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                                //----------设置评分点描述
                                scorePoint5_5.setDescription("在“WPS.docx”中，参照“页眉参考.docx”，除“封面”页外的其他节页眉（目录，摘要，结论...附录1）应设置为当前所在章节的名称");
                            //----------设置评分点解决方案
                            scorePoint5_5.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint5_5.setTotalScore(0.9);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_5.setWrongInfoTemplet("当前其他节页眉设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint5_5.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint5_5.getUserScore();
                            foreach (var wr in scorePoint5_5.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********四、(一)5.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1.5异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点4.6（基本功能）
                        try
                        {
                            //构造评分点检查文本字典（页眉）
                            Dictionary<string, int> paras = new Dictionary<string, int>()
                            {
                                { "目录", 1 },
                                { "摘要", -1 },
                                { "快餐的基本概况", -1 },
                                { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                                { "肯德基的经营策略", -1 },
                                { "肯德基的特色以及优势", -1 },
                                { "结论", -1 },
                                { "致谢", -1 },
                                { "参考文献", -1 },
                                { "附录1", -1},
                            };

                            // Reads the bottom border of each listed section's default header and
                            // accepts only the three thinThick styles, which differ only in gap
                            // size. Single, double or thickThin lines add no key. Only these ten
                            // sections' default headers are read.
                            ScorePoint scorePoint5_6 = new ScorePoint("5.1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                foreach (var item in paras)
                                {
                                    JObject headerData = GetPrs.GetHeaderProperties(ref doc, item.Key, item.Value, "default", new List<string> { "pBdr_bottom_val" });
                                    if (headerData["pBdr_bottom_val"] != null &&
                                    (headerData["pBdr_bottom_val"].ToString() == "thinThickSmallGap"
                                    || headerData["pBdr_bottom_val"].ToString() == "thinThickMediumGap"
                                    || headerData["pBdr_bottom_val"].ToString() == "thinThickLargeGap"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint5_6.setDescription("在“WPS.docx”中，参照”页眉参考.docx“，所有页应添加上粗下细的页眉横线");
                            //----------设置评分点解决方案
                            scorePoint5_6.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint5_6.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_6.setWrongInfoTemplet("当前页眉横线未设置为“上粗下细双横线”");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint5_6.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint5_6.getUserScore();
                            foreach (var wr in scorePoint5_6.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********四、(一)6.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            // Only this catch wraps the exception text in "!(" and ")", so its
                            // entries look different from those of the other points.
                            wrongInfo.Add("评分点5.1.6异常!(" + e.Message + ")");
                        }

                        //----------新建scorePoint对象，处理评分点5.1（基本功能）
                        try
                        {
                            //构造评分点检查文本字典
                            Dictionary<string, int> paras = new Dictionary<string, int>()
                            {
                                { "目录", 1 },
                                { "摘要", -1 },
                            };

                            // The page-number format is read from the sections found by the 目录 and
                            // 摘要 texts and stored as one nested object per name. Only
                            // pgNumType_fmt is read, so where the number sits in the footer is not
                            // examined.
                            ScorePoint scorePoint6_1 = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                foreach (var item in paras)
                                {
                                    values.Add(item.Key, GetPrs.GetSectionProperties(ref doc, item.Key, item.Value, new List<string> { "pgNumType_fmt" }, Common.MatchMode.Text));
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint6_1.setDescription("在“WPS.docx”中，“目录”页与“摘要”页页脚正中位置应有格式如“Ⅰ，Ⅱ，Ⅲ..”的页码");
                            //----------设置评分点解决方案
                            scorePoint6_1.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint6_1.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint6_1.setWrongInfoTemplet("当前“{key}”的页码格式设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint6_1.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint6_1.getUserScore();
                            foreach (var wr in scorePoint6_1.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********五、各个部分页码设置及修饰情况、(一)1.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.2.1异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点5.2（基本功能）
                        try
                        {
                            // Reads pgNumType_fmt of the section given by the index -1 and
                            // compares it with the answer. As in 5.2.1, only the number format is
                            // checked.
                            ScorePoint scorePoint6_2 = new ScorePoint("5.2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgNumType_fmt" }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint6_2.setDescription("在“WPS.docx”中，正文其他部分页脚正中位置应有格式如“第1页”的页码");
                            //----------设置评分点解决方案
                            scorePoint6_2.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint6_2.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint6_2.setWrongInfoTemplet("当前正文其他部分的页码格式设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint6_2.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint6_2.getUserScore();
                            foreach (var wr in scorePoint6_2.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********五、各个部分页码设置及修饰情况、(一)2.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.2.2异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点6.1（基本功能）
                        try
                        {
                            // The blank-line count is compared using Mode.SMALLER and the argument
                            // 2, both interpreted by CheckBlankLineCounts.
                            ScorePoint scorePoint7_5 = new ScorePoint("6.1", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.SMALLER));
                            //----------设置评分点描述
                            scorePoint7_5.setDescription("在“WPS.docx”中，应删除文中所有空行");
                            //----------设置评分点解决方案
                            scorePoint7_5.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint7_5.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint7_5.setWrongInfoTemplet("当前未删除文档中的所有空行");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint7_5.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint7_5.getUserScore();
                            foreach (var wr in scorePoint7_5.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********八、(一)1.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点6.2（基本功能）
                        try
                        {
                            // The appendix section is located through a paragraph containing the
                            // text "到目前为止", not by section number, and only its pgSz_orient is
                            // compared. This overload takes no Mode argument.
                            ScorePoint scorePoint7_6 = new ScorePoint("6.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "到目前为止", 1, new List<string> { "pgSz_orient" }, Common.MatchMode.Text));
                            //----------设置评分点描述
                            scorePoint7_6.setDescription("在“WPS.docx”中，“附录1”所在节的纸张方向应设置为“横向”");
                            //----------设置评分点解决方案
                            scorePoint7_6.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint7_6.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint7_6.setWrongInfoTemplet("当前“附录1”所在小节的{key}设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint7_6.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint7_6.getUserScore();
                            foreach (var wr in scorePoint7_6.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********八、(一)2.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.2异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点6.3（基本功能）
                        try
                        {
                            // Judges two equal columns with a separator in the section found by
                            // the same anchor text as 6.2. The key eqWidth decides the result, and
                            // it is written as true, as false, or not at all, depending on how the
                            // columns are stored.
                            ScorePoint scorePoint7_7 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // values is replaced through its ref parameter with the column
                                // count and the separator flag. The branches below fall back to
                                // these when equalWidth is not written.
                                values = GetPrs.GetSectionProperties(ref doc, "到目前为止", 1, new List<string> { "cols_num", "cols_sep"}, Common.MatchMode.Text);
                                // The raw SectionProperties element is fetched as well, because
                                // equalWidth and the individual column widths are not among the
                                // keys GetPrs returns.
                                SectionProperties wrongData = Common.GetSectionProperties(ref doc, "到目前为止", 1, Common.MatchMode.Text);
                                if (wrongData != null && wrongData.Elements<Columns>().Any())
                                {
                                    // EqualWidth is an on/off attribute, and ToString gives its
                                    // written text. Only a literal "0" takes the width-comparison
                                    // path. Any other written value records eqWidth false, and an
                                    // absent attribute falls back to the GetPrs values.
                                    string equWidth = wrongData.Elements<Columns>().FirstOrDefault().EqualWidth?.ToString();
                                    if (equWidth != null && equWidth == "0")
                                    {
                                        string columns = wrongData.Elements<Columns>().FirstOrDefault().ColumnCount?.Value.ToString();
                                        string separator = wrongData.Elements<Columns>().FirstOrDefault().Separator?.Value.ToString();
                                        // With equalWidth="0", the section still passes when it
                                        // has exactly 2 columns, a separator, and the first two
                                        // w:col widths written identically. Example: widths 4536
                                        // and 4536 give eqWidth true, while 4000 and 5000 leave
                                        // eqWidth absent.
                                        if (columns != null && columns == "2" && separator != null && separator == "1")
                                        {
                                            var cols_val_list = wrongData.Descendants<Column>();
                                            var left_col = cols_val_list.ElementAt(0).Width?.Value?.ToString();
                                            var right_col = cols_val_list.ElementAt(1).Width?.Value?.ToString();
                                            if (left_col != null && right_col != null && left_col == right_col)
                                            {
                                                values.Add("eqWidth", true);
                                                return;
                                            }
                                        }
                                    }
                                    else if (equWidth != null)
                                    {
                                        // A written equalWidth other than "0" records false,
                                        // whatever the column count or separator.
                                        values.Add("eqWidth", false);
                                    }
                                    else
                                    {
                                        // When equalWidth is not written, 2 columns with separator
                                        // "1" in the GetPrs data give true, and anything else
                                        // leaves eqWidth absent. A section with no w:cols element
                                        // adds nothing at all.
                                        if (values["cols_num"] != null && values["cols_num"].ToString() == "2" && values["cols_sep"] != null && values["cols_sep"].ToString() == "1")
                                        {
                                            values.Add("eqWidth", true);
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint7_7.setDescription("在“WPS.docx”中，“附录1”所在节的全部内容应设置“等宽的两栏”显示，且有分割线");
                            //----------设置评分点解决方案
                            scorePoint7_7.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint7_7.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint7_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint7_7.setWrongInfoTemplet("当前“附录1”所在节未设置为“等宽的两栏”显示，且有分割线");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint7_7.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint7_7.getUserScore();
                            foreach (var wr in scorePoint7_7.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********八、(一)3.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.3异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点7.1（基本功能）
                        try
                        {
                            ScorePoint scorePoint8_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // Finds the caption paragraph by its text, using the index -1. The
                                // loop below then walks upward from it to the nearest paragraph
                                // that holds a drawing.
                                var paragraph = Common.GetParagraph(ref doc,"西式快餐店环境", -1, Common.MatchMode.Text);
                                // The starting paragraph is tested first, so a drawing inside the
                                // caption paragraph itself is accepted. PreviousSibling<Paragraph>
                                // skips any tables or other non-paragraph siblings in between.
                                while (paragraph != null && !paragraph.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Any())
                                {
                                    paragraph = paragraph.PreviousSibling<Paragraph>();
                                    // The walk stops at the paragraph containing a fixed phrase
                                    // from the body text above, so a picture further up the
                                    // document is not credited. If that stop paragraph itself
                                    // holds a drawing, it is still examined below.
                                    if (paragraph.InnerText.Contains("中式快餐所应该学习的"))
                                    {
                                        break;
                                    }
                                }
                                if (paragraph != null && paragraph.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Any())
                                {
                                    var drawing = paragraph.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault();
                                    if (drawing != null)
                                    {
                                        // Only inline drawings have an Inline child, so a picture
                                        // set to float gives null here and fails. The text tested
                                        // is docPr's descr attribute, the picture's alternative
                                        // text, which must contain "图1".
                                        string desc = drawing.Inline?.DocProperties?.Description?.Value.ToString();
                                        if (desc != null && desc.Contains("图1"))
                                        {
                                            values.Add("Pic", true);
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint8_1.setDescription("在“WPS.docx”中，文字“图1 西式快餐店环境”上方应存在考生文件夹下的“图片1”");
                            //----------设置评分点解决方案
                            scorePoint8_1.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint8_1.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint8_1.setWrongInfoTemplet("当前“图1 西式快餐店环境”上方未插入“图片1”");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint8_1.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint8_1.getUserScore();
                            foreach (var wr in scorePoint8_1.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********九、(一)1.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.1异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点7.2（基本功能）
                        try
                        {
                            // Same upward walk as 7.1. It starts from the caption text "价格表",
                            // stops at another fixed phrase from the body text above, and requires
                            // "图2" in the inline picture's description.
                            ScorePoint scorePoint8_2 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                var paragraph = Common.GetParagraph(ref doc,"价格表", -1, Common.MatchMode.Text);
                                while (paragraph != null && !paragraph.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Any())
                                {
                                    paragraph = paragraph.PreviousSibling<Paragraph>();
                                    if (paragraph.InnerText.Contains("削价来响应麦当劳的挑战"))
                                    {
                                        break;
                                    }
                                }
                                if (paragraph != null && paragraph.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Any())
                                {
                                    var drawing = paragraph.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault();
                                    if (drawing != null)
                                    {
                                        string desc = drawing.Inline?.DocProperties?.Description?.Value.ToString();
                                        if (desc != null && desc.Contains("图2"))
                                        {
                                            values.Add("Pic", true);
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint8_2.setDescription("在“WPS.docx”中，文字“图2 价格表”上方应存在考生文件夹下的“图片2”");
                            //----------设置评分点解决方案
                            scorePoint8_2.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint8_2.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint8_2.setWrongInfoTemplet("当前“图2 价格表”上方未插入“图片2”");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint8_2.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint8_2.getUserScore();
                            foreach (var wr in scorePoint8_2.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********九、(一)2.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.2异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点7.3（修饰效果）
                        try
                        {
                            // The style named "图片" must exist and its name and basedOn values must
                            // match the answer's.
                            ScorePoint scorePoint8_3 = new ScorePoint("7.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "图片", new List<string> { "name_val", "basedOn_val" }, true, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint8_3.setDescription("在“WPS.docx”中，新建一个样式，名称为“图片”，且样式基于“正文”");
                            //----------设置评分点解决方案
                            scorePoint8_3.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint8_3.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint8_3.setWrongInfoTemplet("当前未存在“图片”样式，或“图片”样式未基于“正文”");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint8_3.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint8_3.getUserScore();
                            foreach (var wr in scorePoint8_3.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********九、(二)1.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.3异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点7.4（修饰效果）
                        try
                        {
                            ScorePoint scorePoint8_4 = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // The three properties are read with the same true flag used for
                                // the other style checks. Missing keys come back as null, which
                                // the tests below rely on.
                                JObject styleData = GetPrs.GetStyleProperties(ref doc, "图片", new List<string> { "jc_val", "ind_firstLineChars", "ind_hangingChars" }, true);
                                if (styleData["jc_val"] != null && styleData["jc_val"].ToString() == "center")
                                {
                                    // Centred alignment plus exactly one indent value written as 0
                                    // passes: firstLineChars "0" with no hangingChars, or
                                    // hangingChars "0" with no firstLineChars. The two conditions
                                    // exclude each other, so Add never meets an existing style
                                    // key. A style with neither indent value written gets no key,
                                    // unlike 7.8 below.
                                    if (styleData["ind_firstLineChars"] != null && styleData["ind_firstLineChars"].ToString() == "0" && styleData["ind_hangingChars"] == null)
                                    {
                                        values.Add("style", true);
                                    }

                                    if (styleData["ind_hangingChars"] != null && styleData["ind_hangingChars"].ToString() == "0" && styleData["ind_firstLineChars"] == null)
                                    {
                                        values.Add("style", true);
                                    }

                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint8_4.setDescription("在“WPS.docx”中，“图片”样式的段落格式应设置为“居中对齐”，且特殊格式为“无”");
                            //----------设置评分点解决方案
                            scorePoint8_4.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint8_4.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint8_4.setWrongInfoTemplet("当前“图片”样式段落格式设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint8_4.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint8_4.getUserScore();
                            foreach (var wr in scorePoint8_4.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********九、(二)2.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.4异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点7.5（修饰效果）
                        try
                        {
                            // Compares the line spacing stored in the "图片" style with the answer's
                            // value.
                            ScorePoint scorePoint8_5 = new ScorePoint("7.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "图片", new List<string> { "spacing_line"}, true, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint8_5.setDescription("在“WPS.docx”中，“图片”样式的行距应设置为“多倍行距0.9倍”");
                            //----------设置评分点解决方案
                            scorePoint8_5.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint8_5.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint8_5.setWrongInfoTemplet("当前“图片”样式{key}设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint8_5.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint8_5.getUserScore();
                            foreach (var wr in scorePoint8_5.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********九、(二)3.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.5异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点7.6（基本功能）
                        try
                        {
                            // Lists the style name of each picture paragraph under the keys "1",
                            // "2" and so on. EQUAL then requires the user's sequence to match the
                            // answer's.
                            ScorePoint scorePoint8_6 = new ScorePoint("7.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                string styleId = "";
                                int i = 1;
                                // Only top-level paragraphs that contain a Drawing are listed, in
                                // document order. Pictures inside tables are not visited.
                                var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Any());
                                foreach (var paragraph in paragraphs)
                                {
                                    styleId = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.ToString();
                                    // Paragraphs without an explicit style id are skipped and do
                                    // not use up a number, so the keys count only styled picture
                                    // paragraphs. Example: three picture paragraphs styled 图片,
                                    // unstyled and Normal give key "1" with "图片" and key "2" with
                                    // the Normal-id style's name. The {key} in the message refers
                                    // to this numbering.
                                    if (styleId != null)
                                    {
                                        var style = Common.GetStyleById(ref doc, styleId);
                                        if (style != null && style.StyleName != null)
                                        {
                                            // A style found by id but without a StyleName is
                                            // skipped in the same way, so it also does not advance
                                            // i.
                                            values.Add($"{i}", style.StyleName?.Val?.ToString());
                                            i++;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint8_6.setDescription("在“WPS.docx”中，应为文档中所有图片应用”图片“样式");
                            //----------设置评分点解决方案
                            scorePoint8_6.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint8_6.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint8_6.setWrongInfoTemplet("当前第{key}张图片未应用“图片”样式");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint8_6.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint8_6.getUserScore();
                            foreach (var wr in scorePoint8_6.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********九、(二)4.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.6异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点7.7（基本功能）
                        try
                        {
                            //构造评分点检查文本字典
                            JObject paras = new JObject()
                            {
                                { "西式快餐店环境", -1 },
                                { "价格表", -1 },
                                { "消费年龄分析", -1 },
                                { "消费年龄与口味的分析", -1 },
                                { "性别与价格的分析", -1 },
                                { "年龄与送餐需求的分析", -1 },
                                { "店面环境", -1 },
                            };

                            // The seven caption texts are passed to CheckParagraphsAllFieldCodes,
                            // which compares the field codes in those paragraphs with the
                            // answer's. This point's full marks are 1.
                            ScorePoint scorePoint8_7 = new ScorePoint("7.7", CheckPrs.CheckParagraphsAllFieldCodes(ref user_doc, ref answer_doc, paras, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint8_7.setDescription("在“WPS.docx”中，文档中7个图标编号应按照顺序替换为“题注”");
                            //----------设置评分点解决方案
                            scorePoint8_7.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint8_7.setTotalScore(1);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint8_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint8_7.setWrongInfoTemplet("当前未将图片“{key}”的编号替换为题注");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint8_7.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint8_7.getUserScore();
                            foreach (var wr in scorePoint8_7.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********十、一级评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.7异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点7.8（修饰效果）
                        try
                        {
                            ScorePoint scorePoint8_8 = new ScorePoint("7.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // Reads alignment, line spacing and both indent values of the
                                // "caption" style. A missing key comes back as null.
                                JObject styleData = GetPrs.GetStyleProperties(ref doc, "caption", new List<string> { "jc_val", "spacing_line", "ind_firstLineChars", "ind_hangingChars" }, true);
                                //检查对齐方式、行间距、缩进属性
                                if (styleData["jc_val"] != null && styleData["jc_val"].ToString() == "center" && styleData["spacing_line"] != null && styleData["spacing_line"].ToString() == "1.67")
                                {
                                    // The indent tests run only when jc is center and spacing_line
                                    // is exactly the text "1.67". The if/else-if chain accepts
                                    // firstLineChars "0" alone, hangingChars "0" alone, or no
                                    // indent value at all, and at most one branch runs. Example:
                                    // center, 1.67 and no indents give true; center, 1.67 and
                                    // firstLineChars 2 give no key.
                                    if (styleData["ind_firstLineChars"] != null && styleData["ind_firstLineChars"].ToString() == "0" && styleData["ind_hangingChars"] == null)
                                    {
                                        values.Add("style", true);
                                    }
                                    else if (styleData["ind_hangingChars"] != null && styleData["ind_hangingChars"].ToString() == "0" && styleData["ind_firstLineChars"] == null)
                                    {
                                        values.Add("style", true);
                                    }
                                    else if (styleData["ind_firstLineChars"] == null && styleData["ind_hangingChars"] == null)
                                    {
                                        values.Add("style", true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint8_8.setDescription("在“WPS.docx”中，“题注”样式的段落格式应设置为“居中对齐”，特殊格式为“无”，且行距为“固定值20磅”");
                            //----------设置评分点解决方案
                            scorePoint8_8.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint8_8.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint8_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint8_8.setWrongInfoTemplet("当前“题注”样式的段落格式设置错误");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint8_8.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint8_8.getUserScore();
                            foreach (var wr in scorePoint8_8.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********十、(二)1.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.8异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点8.1（基本功能）
                        try
                        {
                            ScorePoint scorePoint9_1 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // Fetches the element that follows the 目录 paragraph, using the
                                // helper's direction and count arguments. result is always written
                                // as a bool, so both documents yield the key and EQUAL compares
                                // the two booleans. A missing element gives false.
                                var element = Common.GetElementStartWithParagraph(ref doc, "目录", 1, "p", 1, Common.Direction.Down, Common.MatchMode.Text);
                                // It must hold a TOC field whose text contains "1-3". It must not
                                // contain the two characters backslash-h.
                                values["result"] = element != null && element.InnerText.Contains("TOC") && element.InnerText.Contains("1-3") && !element.InnerText.Contains("\\h");
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint9_1.setDescription("在“WPS.docx”中，“目录”文字后应存在级别为“3”的目录，且“不使用超链接”");
                            //----------设置评分点解决方案
                            scorePoint9_1.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint9_1.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint9_1.setWrongInfoTemplet("当前未正确插入目录");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint9_1.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint9_1.getUserScore();
                            foreach (var wr in scorePoint9_1.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********十一、(一)1.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点8.2（基本功能）
                        try
                        {
                            ScorePoint scorePoint9_2 = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                var element = Common.GetElementStartWithParagraph(ref doc, "图目录", 1, "p", 1, Common.Direction.Down, Common.MatchMode.Text);
                                // The second test only needs "图" somewhere in the element's text,
                                // which can come from the field instruction or from listed entries
                                // such as "图1". A missing element, or one without "TOC", gives
                                // false.
                                values["result"] = element != null && element.InnerText.Contains("TOC") && element.InnerText.Contains("图");
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint9_2.setDescription("在“WPS.docx”中，“图目录”文字后应存在“图目录”");
                            //----------设置评分点解决方案
                            scorePoint9_2.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint9_2.setTotalScore(0.5);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint9_2.setWrongInfoTemplet("当前未正确插入图目录");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint9_2.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint9_2.getUserScore();
                            foreach (var wr in scorePoint9_2.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }
                            /********十一、(一)2.评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.2异常" + e.Message);
                        }

                        //----------新建scorePoint对象，处理评分点8.3（基本功能）
                        try
                        {
                            //构造评分点检查文本字典
                            Dictionary<string, int> paras = new Dictionary<string, int>
                {
                    { "指导教师姓名及职称", 1 },
                    { "目录", 1 },
                    { "快餐的基本概况", -1 },
                    { "肯德基在中国快餐行业中的竞争对手分析", -1 },
                    { "肯德基的经营策略", -1 },
                    { "肯德基的特色以及优势", -1 },
                    { "结论", -1 },
                    { "致谢", -1 },
                    { "参考文献", -1 },
                    { "附录1", -1},
                };

                            // For each of ten sections, stores the default header or footer data
                            // holding the watermark font, rotation, text and fill opacity under
                            // the section name. Every listed section is therefore compared with
                            // the answer, not only 目录.
                            ScorePoint scorePoint9_3 = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // This initial object is replaced on the first pass; each pass
                                // assigns a fresh result from GetHeaderOrFooterProperties.
                                JObject wrongData = new JObject();
                                foreach (var item in paras)
                                {
                                    wrongData = GetPrs.GetHeaderOrFooterProperties(ref doc, item.Key, item.Value, "default", new List<string> { "textpath_font-family","shape_rotation", "textpath_string", "fill_opacity" });
                                    // Any rotation value is collapsed to true, so only the
                                    // presence of a rotation is compared. 315 and 45 both become
                                    // true, while font, text and opacity must match the answer as
                                    // stored.
                                    if (wrongData["shape_rotation"] != null)
                                    {
                                        wrongData["shape_rotation"] = true;
                                    }
                                    // Each section's object is added under its name. The
                                    // Dictionary keys are distinct, so Add never meets an existing
                                    // key.
                                    values.Add(item.Key, wrongData);
                                }
                            }, CheckPrs.Mode.EQUAL));
                            //----------设置评分点描述
                            scorePoint9_3.setDescription("在“WPS.docx”中，“目录”节中应存在字体为“宋体”，版式为“倾斜”，透明度为“80%”的文字水印“目录”");
                            //----------设置评分点解决方案
                            scorePoint9_3.setSolution("");
                            //----------设置评分点总得分(满分值)
                            scorePoint9_3.setTotalScore(1);
                            //----------设置评分点判分模式(评分细则要注意描述html格式)
                            scorePoint9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint9_3.setWrongInfoTemplet("当前文字水印未设置正确");
                            //----------获取并添加检查结果信息
                            data.Add(scorePoint9_3.getResult());
                            //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                            totalScore += scorePoint9_3.getUserScore();
                            foreach (var wr in scorePoint9_3.getWrongInfo())
                            {
                                wrongInfo.Add(wr);
                            }

                            /********十一、三级评分点结束***********/
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.3异常" + e.Message);
                        }

                        {
                            //----------新建scorePoint对象，处理评分点12.1（修饰效果）
                            try
                            {
                                // This is the only point that does not use the two open documents.
                                // CheckFileExists is asked about "毕业论文.pdf" together with
                                // user_file_path, so the file is looked for wherever that helper
                                // resolves it from the user's path. Nothing inside the PDF is
                                // checked.
                                ScorePoint scorePoint10_1 = new ScorePoint("9.1", CheckPrs.CheckFileExists(user_file_path, "毕业论文.pdf"));
                                //----------设置评分点描述
                                scorePoint10_1.setDescription("考生文件夹下应存在名为“毕业论文.pdf”的PDF格式文件");
                                //----------设置评分点解决方案
                                scorePoint10_1.setSolution("");
                                //----------设置评分点总得分(满分值)
                                scorePoint10_1.setTotalScore(1);
                                //----------设置评分点判分模式(评分细则要注意描述html格式)
                                scorePoint10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint10_1.setWrongInfoTemplet("当前未将文档输出为“毕业论文.pdf”文件");
                                //----------获取并添加检查结果信息
                                data.Add(scorePoint10_1.getResult());
                                //----------获取并添加错误信息（最多报错3个错误），无错误可不写该代码段
                                totalScore += scorePoint10_1.getUserScore();
                                foreach (var wr in scorePoint10_1.getWrongInfo())
                                {
                                    wrongInfo.Add(wr);
                                }
                                /********十一、一级评分点结束***********/
                            }
                            catch (Exception e)
                            {
                                wrongInfo.Add("评分点9.1异常" + e.Message);
                            }
                            /********** End **********/


                            Common.Close(ref answer_doc);

                        }
                }
                // Runs only on the branch where user_doc opened; the answer document was closed
                // just before, inside its own branch. Exceptions from score points do not skip
                // this call, because each point catches its own.
                Common.Close(ref user_doc);
            }
            // Empty arrays are left out rather than written as [], so a consumer must treat a
            // missing data, OpenDocErrors or WrongInfo key as empty.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count is the number of entries in data. It is 0 when nothing was graded and 49 when
            // every block reached data.Add.
            result.Add("Count", (data as JContainer).Count);
            // Score is the raw sum in totalScore: at most 30 as long as no point awards more than
            // its full marks, and 0 when no point ran.
            result.Add("Score", totalScore);
            // Style is always the constant "Table", whatever the outcome.
            result.Add("Style", "Table");
            return result;
        }
    }
}
