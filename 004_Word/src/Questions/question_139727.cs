/*
 * Grades one Word exam question by comparing a candidate's documents with reference documents and
 * returning a JSON score report. Check works through three independent groups in order: the main
 * document against its answer copy (plus one point against the original material), then a label
 * master document, then a mail-merge result. Each group is opened with Common.OpenDoc, graded, and
 * closed before the next group starts. Each scoring point wraps a CheckPrs comparison in a
 * ScorePoint and feeds its result, user score and messages into the shared data, totalScore and
 * wrongInfo fields. At the end these fields are assembled into a single JObject.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;

//自定义命名空间

namespace Word.Questions
{
    /// <summary>
    /// Check only appends to these fields and never clears them, so the report of one call depends
    /// on the instance being fresh. JObject.Add also throws on a key that already exists.
    /// </summary>
    class question_139727
    {
        #region 全局的共有变量
        /// <summary>
        /// Final report. It is filled only at the end of Check, with data, OpenDocErrors and
        /// WrongInfo when they are non-empty, plus Count and Score, which are always written.
        /// </summary>
        JObject result = new JObject();     //题目所有评分点计算结果
        /// <summary>
        /// Per-point results keyed by the point number as a string, "1" to "31". A repeated key
        /// would make JObject.Add throw, and the surrounding catch would turn that into a
        /// wrong-info message.
        /// </summary>
        JObject data = new JObject();   //所有评分点的数据
        /// <summary>
        /// Strings yielded by Common.OpenDoc for each document it was asked to open. They reach the
        /// report only if at least one exists.
        /// </summary>
        JArray openDocErrors = new JArray();    //打开文档错误
        /// <summary>
        /// Flat list of messages for the whole question: ScorePoint wrong-info texts, plus a
        /// "评分点N异常(...)" line for each point whose block threw.
        /// </summary>
        JArray wrongInfo = new JArray();    //所有评分点的错误信息
        /// <summary>
        /// Running sum of getUserScore over every point that got that far. The setTotalScore values
        /// add up to 30: 20 for the main document, 9 for the label master and 1 for the merge
        /// result.
        /// </summary>
        double totalScore = 0;  //该题总分

        //用户文件
        const string user_file = "Word.docx";
        const string user_file_source = "Word素材.docx";
        /// <summary>
        /// Candidate's main document. Every point in the first group, including point 7, runs only
        /// when this handle is non-null after OpenDoc.
        /// </summary>
        WordprocessingDocument user_doc = null;//操作的文档
        WordprocessingDocument user_doc_source = null;
        //素材文件
        const string source_file = "Word素材.docx";
        /// <summary>
        /// Unmodified material document. It is opened inside the user_doc group and used only by
        /// point 7, which needs the original font size as its baseline.
        /// </summary>
        WordprocessingDocument source_doc = null;//检查的素材文档
        //答案文件
        const string answer_file = "Word.docx";
        /// <summary>
        /// Same file name as user_file. The user and answer copies are told apart only by the path
        /// argument given to OpenDoc.
        /// </summary>
        WordprocessingDocument answer_doc = null;//检查的答案文档

        /// <summary>
        /// Label master and merge-result files. They have the same names on the user and answer
        /// sides and differ only by the path argument.
        /// </summary>
        const string answer_file1 = "标签主文档.docx";
        const string answer_file2 = "合并结果.docx";
        const string user_file1 = "标签主文档.docx";
        const string user_file2 = "合并结果.docx";
        /// <summary>
        /// Handles for the second and third groups. Each is closed and set back to null at the end
        /// of its own group, so at most one group's documents are open at a time.
        /// </summary>
        WordprocessingDocument user_doc1 = null;
        WordprocessingDocument user_doc2 = null;
        WordprocessingDocument answer_doc1 = null;  //检查的答案文档
        WordprocessingDocument answer_doc2 = null;
        #endregion
        #region 检查接口（可用性检查函数、检查函数）
        /// <summary>
        /// 可用性检查：该文件是否可用
        /// </summary>
        public string Availability()
        {
            // Returns a constant and inspects no files, so it reports available even when the
            // documents are missing.
            return "available";
        }

        /// <summary>
        /// 检查函数（3个参数）返回评分点结果JSON
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开文档
            foreach (string word in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // OpenDoc sets user_doc through ref and yields error text. Whether the first group
                // is graded depends only on whether user_doc is non-null afterwards.
                openDocErrors.Add(word);
            }
            // If the main document did not open, the whole first group is skipped, including point
            // 7. The label and merge groups below still run.
            if (user_doc != null)
            {
                // The answer copy is opened only after the user document has opened, so a missing
                // user file produces no answer-file messages.
                foreach (string word in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(word);
                }
                // Points 1–21 except 7 need the reference copy. If it fails to open, none of their
                // keys appear in data and Count is lower by 20.
                if (answer_doc != null)
                {
                    #region 1.
                    // Every point follows the same order: compare, wrap in ScorePoint, configure,
                    // store getResult under its key, add getUserScore, then copy getWrongInfo.
                    // Because the result is stored before the score is added, a throw between
                    // those two steps leaves an entry in data whose score was never counted.
                    try
                    {
                        // Width and height of section 1 must equal the answer's values. The
                        // description asks for B5, 18.2 by 25.7 cm.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        pr.setDescription("2.调整纸张<b>大小为B5（宽18.2厘米，高25.7厘米）</b>，页边距上下左右各为1.5厘米。");
                        pr.setSolution("步骤1：切换到“页面布局”选项卡，单击“页面设置”组中的“纸张大小”下拉按钮，在下拉列表中，选择“B5（JIS）18.2厘米×25.7厘米”。");
                        pr.setTotalScore(1);
                        // The single point of 1 is awarded only when both width and height match.
                        // Otherwise only the first mismatch is reported.
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); //设置是否全满足才给分，默认为是
                        // The placeholders {key}, {refValue} and {userValue} are filled by
                        // ScorePoint from the comparison result passed into its constructor.
                        pr.setWrongInfoTemplet("题目要求{key}为{refValue}厘米，当前为{userValue}厘米");
                        // The key is the point number used in this question's report. It must stay
                        // unique across all three groups.
                        data.Add("1", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        // Only e.Message is kept. The number in the text matches the data key, so
                        // a missing key in data can be traced back to this line.
                        wrongInfo.Add("评分点1异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 2.
                    try
                    {
                        // This call passes section -1, whereas point 1 passes 1. All four margins
                        // are compared for equality with the answer, which holds 1.5 cm each
                        // according to the description.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom", "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        pr.setDescription("调整纸张大小为B5（宽18.2厘米，高25.7厘米，<b>页边距上下左右各为1.5厘米</b>。");
                        pr.setSolution("在“页面布局”选项卡，单击“页面设置”组中的“页边距”下拉按钮，在下拉列表中，选择“自定义边距”选项。弹出“页面设置”对话框，在“页边距”选项卡下，设置页边距上下左右各为“1.5厘米”，点击“确定”。");
                        pr.setTotalScore(2);
                        // Four margins at 0.5 each add up to the total of 2 set above.
                        pr.setSingleStepScore(0.5);//设置单步骤分
                        // Unlike point 1, this mode reports every failing margin, not just the
                        // first.
                        pr.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        pr.setWrongInfoTemplet("题目要求页面{key}边距为{refValue}厘米，当前为{userValue}厘米");
                        data.Add("2", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 3.
                    try
                    {
                        // Compares the user's manual line-break count with the answer's for
                        // equality. The template shows the user's remaining count through
                        // {userValue}.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckBreakCount(ref user_doc, ref answer_doc, "", CheckPrs.Mode.EQUAL));
                        pr.setDescription("将所有的手动换行符替换为普通的段落标记，并删除所有空行。");
                        // An empty solution string is passed here and for most later points, so
                        // only points 1, 2, 4, 5, 6 and 7 carry solution text.
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("题目要求将所有的手动换行符替换为段落标记，当前仍存在{userValue}个手动换行符");
                        data.Add("3", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 4.
                    try
                    {
                        // Maps each paragraph text to 1, and the section index of each paragraph
                        // is compared with the answer. "课时" and "课程大纲" must fall in the same
                        // section numbers as in the answer, which a section break between them, as
                        // the description asks, brings about.
                        JObject xpath = new JObject {
                            { "课时", 1},
                            { "课程大纲", 1},
                        };

                        ScorePoint pr = new ScorePoint(CheckPrs.CheckSectionIndexOfParagraphs(ref user_doc, ref answer_doc, xpath, CheckPrs.Mode.EQUAL));
                        pr.setDescription("<b>将从“课程大纲”开始的所有文本移动到第2页</b>，并将第2页的纸张方向设置为横向。");
                        pr.setSolution("将光标定位到“课程大纲”之前，切换到“页面布局”选项卡，点击“页面设置”组中的“分隔符”下拉按钮，在下拉列表中选择“分节符”中的“下一页”。");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("\"课程大纲\"及其之后的内容未移动到第二页");
                        data.Add("4", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.
                    try
                    {
                        // This overload finds the section by the paragraph text "课程大纲" and
                        // compares only its orientation. The last argument is a Common.MatchMode,
                        // not a CheckPrs.Mode as in the other section calls.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "课程大纲", 1, new List<string>() { "pgSz_orient" }, Common.MatchMode.Text));

                        pr.setDescription("将从“课程大纲”开始的所有文本移动到第2页，<b>并将第2页的纸张方向设置为横向</b>。");
                        pr.setSolution("将光标定位到“课程大纲”页，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”。");
                        pr.setTotalScore(0.5);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("题目要求第2页纸张方向为{refValue}，当前为{userValue}");
                        data.Add("5", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 6.
                    try
                    {
                        // GetRun locates the title run using a predicate passed as C# source text.
                        // That text also appears in point 7 and must be changed in both places
                        // together. Null is passed on the answer side, so only the user's run is
                        // examined, with HASVALUES applied to shadow, textOutline and textFill.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckOpenXmlElementDescendants(Common.GetRun(ref user_doc, "Access数据库应用基础", 1, "r.InnerText.StartsWith(\"Access\")", 1), null, new List<string>() { "shadow", "textOutline", "textFill"}, CheckPrs.Mode.HASVALUES));
                        pr.setDescription("为标题文本“Access数据库应用基础”添加一种恰当的文本效果，适当增大其字号。");
                        pr.setSolution("步骤1：选中“Access数据库应用基础”这段文字，切换到“开始”选项卡，在“字体”组中点击“文本效果”下拉按钮，在下拉列表中，选择一种恰当的文本效果，并适当的增大字号。");
                        pr.setTotalScore(0.5);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("题目要求为标题文本设置文本效果，当前未设置");
                        data.Add("6", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 8.
                    // Key "7" is skipped here and filled at the end of the first group from the
                    // material comparison. As a result, data holds keys 1–6 and 8–21 in that
                    // order, then 7.
                    try
                    {
                        // Compares size, bold, colour and underline of the style named "heading 1"
                        // with the answer. All four must match for the point.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "sz_val", "b", "color_val", "u_val" }, true, CheckPrs.Mode.EQUAL));
                        pr.setDescription("修改标题1样式，使其字号为小四加粗，设置字体颜色为蓝色，并添加下划线；");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("样式“标题1”{key}设置错误，当前为“{userValue}”");
                        data.Add("8", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 9.
                    try
                    {
                        // Compares which paragraphs carry "heading 1" in the user and answer
                        // documents. The template names each offending paragraph through {key}.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 1"));
                        pr.setDescription("为“课程编号”、“课程介绍”、“适用对象”、“课时”和“课程大纲”5个颜色为红色的段落应用“标题 1”样式。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("段落“{key}”的样式设置错误");
                        data.Add("9", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 10.
                    try
                    {
                        // Only size and bold are compared for "heading 2", matching the two
                        // requirements in its description.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "sz_val", "b" }, true, CheckPrs.Mode.EQUAL));
                        pr.setDescription("修改标题2样式，使其字号为小四加粗，");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("样式“标题2”{key}设置错误，当前为“{userValue}”");
                        data.Add("10", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 11.
                    try
                    {
                        // Same check as point 9, applied to "heading 2" paragraphs.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 2"));
                        pr.setDescription("为“Access概述”、“数据表”、“查询”、“窗体设计初步”和“报表设计初步”、“数据的导入、导出和链接”6个颜色为绿色的段落应用“标题2”样式。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("段落“{key}”的样式设置错误");
                        data.Add("11", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 12.
                    try
                    {
                        // Each paragraph text to check, mapped to a number that is passed on to
                        // the matcher along with it. Adding or removing an entry changes which
                        // paragraphs must carry the required fonts.
                        JObject eleName = new JObject();
                        eleName.Add("Access数据库应用基础", 1);
                        eleName.Add("课程编号", 1);
                        eleName.Add("A001", 1);
                        eleName.Add("课程介绍", 1);
                        eleName.Add("您是否仍在用Excel管理企业的各种数据？", 1);
                        eleName.Add("您是否为难以很好地保存、查询、分析这些数据而苦恼？", 1);
                        eleName.Add("您是否需要一个属于自己或部门的小型数据库？", 1);
                        eleName.Add("很多公司都将Excel作为最常用的数据处理工具", 1);
                        eleName.Add("本课程主要介绍数据库管理系统和Access数据库主要对象的作用", 1);
                        eleName.Add("适用对象", 1);
                        eleName.Add("需要使用Access管理、查询数据的各类人员", 1);
                        eleName.Add("课时", 1);
                        eleName.Add("课程大纲", 1);

                        eleName.Add("Access概述", 1);
                        eleName.Add("认识数据库和数据库管理系统", 1);
                        eleName.Add("Access2010/2016概述", 1);
                        eleName.Add("认识Access的六大对象", 1);
                        eleName.Add("创建一个Access的数据库", 1);

                        eleName.Add("数据表", 1);
                        eleName.Add("创建一个Access的数据表", 1);
                        eleName.Add("数据表结构特点", 1);
                        eleName.Add("数据表操作要点", 1);
                        eleName.Add("在数据表中存储和浏览数据", 1);
                        eleName.Add("在数据表中编辑数据", 1);

                        // "查询" is paired with 5 here, and the same text and number are passed in
                        // point 16. Keep the two in step if the document text changes.
                        eleName.Add("查询", 5);
                        eleName.Add("查询的作用", 1);
                        eleName.Add("查询的分类", 1);
                        eleName.Add("查询设计界面", 1);
                        eleName.Add("查询的基本创建方法", 1);
                        eleName.Add("创建选择查询", 1);
                        eleName.Add("创建参数查询", 1);
                        eleName.Add("创建汇总查询", 1);

                        eleName.Add("窗体设计初步", 1);
                        eleName.Add("窗体的作用、种类、布局及组成", 1);
                        eleName.Add("应用设计向导创建窗体", 1);
                        eleName.Add("窗体的基本操作", 1);
                        eleName.Add("创建一个实用的窗体", 1);

                        eleName.Add("报表设计初步", 1);
                        eleName.Add("报表的作用、种类、布局及组成", 1);
                        eleName.Add("应用设计向导创建报表", 1);
                        eleName.Add("报表的基本操作", 1);
                        eleName.Add("创建一个实用的报表", 1);
                        eleName.Add("打印报表和相关设置", 1);

                        // This heading is paired with 2 rather than 1, one of the two exceptions
                        // in this list.
                        eleName.Add("数据的导入、导出和链接", 2);
                        eleName.Add("导入和导出数据在Access数据库中的重要作用", 1);
                        eleName.Add("将Access，Excel，Text等格式的数据导入和连接至当前数据库", 1);
                        eleName.Add("将当前数据导出至Access，Excel，Text等数据格式", 1);

                        // Compares the East Asian and ASCII font slots of every listed paragraph.
                        // With this mode, a single paragraph with the wrong font fails the whole
                        // point and is named in the message.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, eleName, new List<string>() { "rFonts_eastAsia", "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        pr.setDescription("将文档中所有的中文字体设置为微软雅黑，西文字体设置为Arial。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("段落“{key}”字体设置错误");
                        data.Add("12", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 13.
                    try
                    {
                        // Only the outline body items under "课程大纲" are listed. The headings are
                        // left out because the description asks for bullets on body text only.
                        JObject eleName = new JObject();

                        eleName.Add("认识数据库和数据库管理系统", 1);
                        eleName.Add("Access2010/2016概述", 1);
                        eleName.Add("认识Access的六大对象", 1);
                        eleName.Add("创建一个Access的数据库", 1);
                        eleName.Add("创建一个Access的数据表", 1);
                        eleName.Add("数据表结构特点", 1);
                        eleName.Add("数据表操作要点", 1);
                        eleName.Add("在数据表中存储和浏览数据", 1);
                        eleName.Add("在数据表中编辑数据", 1);
                        eleName.Add("查询的作用", 1);
                        eleName.Add("查询的分类", 1);
                        eleName.Add("查询设计界面", 1);
                        eleName.Add("查询的基本创建方法", 1);
                        eleName.Add("创建选择查询", 1);
                        eleName.Add("创建参数查询", 1);
                        eleName.Add("创建汇总查询", 1);
                        eleName.Add("窗体的作用、种类、布局及组成", 1);
                        eleName.Add("应用设计向导创建窗体", 1);
                        eleName.Add("窗体的基本操作", 1);
                        eleName.Add("创建一个实用的窗体", 1);
                        eleName.Add("报表的作用、种类、布局及组成", 1);
                        eleName.Add("应用设计向导创建报表", 1);
                        eleName.Add("报表的基本操作", 1);
                        eleName.Add("创建一个实用的报表", 1);
                        eleName.Add("打印报表和相关设置", 1);
                        eleName.Add("导入和导出数据在Access数据库中的重要作用", 1);
                        eleName.Add("将Access，Excel，Text等格式的数据导入和连接至当前数据库", 1);
                        eleName.Add("将当前数据导出至Access，Excel，Text等数据格式", 1);

                        // numFmt_val and lvlText_val are the numbering format and level text,
                        // where the required "√" bullet is recorded. Both must equal the answer's
                        // for every listed paragraph.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, eleName, new List<string>() { "numFmt_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        pr.setDescription("将标题“课程大纲”下的所有样式为正文的文本按照分号“；”转换为独立的段落，并为其添加项目符号“√”。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("正文段落“{key}”的项目符号设置错误");
                        data.Add("13", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 14.
                    try
                    {
                        // Every paragraph except the top title and the heading 1 and heading 2
                        // paragraphs; texts such as "课程编号" or "查询" are absent from this list.
                        JObject eleName = new JObject();
                        eleName.Add("A001", 1);
                        eleName.Add("您是否仍在用Excel管理企业的各种数据？", 1);
                        eleName.Add("您是否为难以很好地保存、查询、分析这些数据而苦恼？", 1);
                        eleName.Add("您是否需要一个属于自己或部门的小型数据库？", 1);
                        eleName.Add("很多公司都将Excel作为最常用的数据处理工具", 1);
                        eleName.Add("本课程主要介绍数据库管理系统和Access数据库主要对象的作用", 1);
                        eleName.Add("需要使用Access管理、查询数据的各类人员", 1);
                        eleName.Add("认识数据库和数据库管理系统", 1);
                        eleName.Add("Access2010/2016概述", 1);
                        eleName.Add("认识Access的六大对象", 1);
                        eleName.Add("创建一个Access的数据库", 1);
                        eleName.Add("创建一个Access的数据表", 1);
                        eleName.Add("数据表结构特点", 1);
                        eleName.Add("数据表操作要点", 1);
                        eleName.Add("在数据表中存储和浏览数据", 1);
                        eleName.Add("在数据表中编辑数据", 1);
                        eleName.Add("查询的作用", 1);
                        eleName.Add("查询的分类", 1);
                        eleName.Add("查询设计界面", 1);
                        eleName.Add("查询的基本创建方法", 1);
                        eleName.Add("创建选择查询", 1);
                        eleName.Add("创建参数查询", 1);
                        eleName.Add("创建汇总查询", 1);
                        eleName.Add("窗体的作用、种类、布局及组成", 1);
                        eleName.Add("应用设计向导创建窗体", 1);
                        eleName.Add("窗体的基本操作", 1);
                        eleName.Add("创建一个实用的窗体", 1);
                        eleName.Add("报表的作用、种类、布局及组成", 1);
                        eleName.Add("应用设计向导创建报表", 1);
                        eleName.Add("报表的基本操作", 1);
                        eleName.Add("创建一个实用的报表", 1);
                        eleName.Add("打印报表和相关设置", 1);
                        eleName.Add("导入和导出数据在Access数据库中的重要作用", 1);
                        eleName.Add("将Access，Excel，Text等格式的数据导入和连接至当前数据库", 1);
                        eleName.Add("将当前数据导出至Access，Excel，Text等数据格式", 1);

                        // Font size, spacing before and after in lines, and justification must all
                        // equal the answer's. For example, correct size and spacing with left
                        // alignment still scores 0.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, eleName, new List<string>() { "sz_val", "spacing_beforeLines", "spacing_afterLines", "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        pr.setDescription("将文档中除了首行标题以及样式为标题1和标题2的内容之外的段落的字体大小修改为五号，并设置段落间距为段前和段后各0.5行，对齐方式为两端对齐。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("段落“{key}”的样式设置错误");
                        data.Add("14", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点14异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 15.
                    try
                    {
                        // Column count and separator flag of section -1 are compared with the
                        // answer. The description asks for 3 columns with lines between them.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "cols_num", "cols_sep" }, CheckPrs.Mode.EQUAL));
                        pr.setDescription("6.为标题“课程大纲”下方的段落分栏：①栏数为3，且每相邻两栏之间添加分隔线。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("“课程大纲”页{key}设置错误，当前为{userValue}");
                        data.Add("15", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点15异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 16.
                    try
                    {
                        // Points 16 and 17 cover the starts of the middle and right columns from
                        // the description. No point here targets the left column at "Access概述".
                        // The 5 pairs with the same number used for "查询" in point 12.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "查询", 5));
                        pr.setDescription("②使得左中右3栏分别从标题“Access概述”、“查询”和“报表设计初步”开始。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("题目要求中间栏从“查询”开始，当前设置错误");
                        data.Add("16", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点16异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 17.
                    try
                    {
                        // The same check as point 16, applied to "报表设计初步" with the number 1.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "报表设计初步", 1));
                        pr.setDescription("②使得左中右3栏分别从标题“Access概述”、“查询”和“报表设计初步”开始。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("题目要求右栏从“报表设计初步”开始，当前设置错误");
                        data.Add("17", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点17异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 18.
                    try
                    {
                        // All eight picture properties must equal the answer's: the hash, square
                        // wrapping, relative size bases, and horizontal and vertical position
                        // bases and alignments.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string>() { "image_hash", "wrapSquare_wrapText", "sizeRelH_relativeFrom", "sizeRelV_relativeFrom", "positionH_relativeFrom", "positionH_align", "positionV_relativeFrom", "positionV_align" }));
                        pr.setDescription("7.在文档开头插入图片“data.jpg”，并对其进行如下设置：①调整其环绕方式为四周型环绕。②不改变图片纵横比，调整图片宽度为与页面同宽。③调整图片位置，使其水平位于页面正中，垂直对齐于页面上边缘。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        // Every mismatch is listed, but the point scores only if all eight match.
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES); //设置是否全满足才给分，默认为是
                        // Keyed templates. An image_hash mismatch gets its own fixed sentence
                        // without {userValue}, and the other keys use the entry stored under
                        // "default".
                        JObject wrongInfoTemplet = new JObject() { 
                            { "image_hash", "未在文档开头插入图片“data.jpg”" },
                            { "default", "文档开头图片{key}设置错误，当前为{userValue}" }
                        };
                        pr.setWrongInfoTemplet(wrongInfoTemplet);
                        data.Add("18", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点18异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 19.
                    try
                    {
                        // Watermark checks are tied to the section holding "课程大纲": image title,
                        // gain, shape width and wrap type are compared. The description asks for
                        // no washout, a width of 5 cm and square wrapping.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckWatermarkProperties(ref user_doc, ref answer_doc, "课程大纲", 1, "default", new List<string>() { "imagedata_title", "imagedata_gain", "shape_width", "wrap_type" }));
                        pr.setDescription("8.使用位于考生文件夹中的“wordcloud.jpg”，按照下列要求为文档添加图片水印：①仅为文档第2页（标题“课程大纲”及其下方段落所在页面）添加图片水印，并取消冲蚀效果。②不改变图片纵横比，将其宽度调整为5厘米。③图片位置为“底端居左，四周型文字环绕”。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); //设置是否全满足才给分，默认为是
                        pr.setWrongInfoTemplet("图片水印{key}设置错误，当前为{userValue}");
                        data.Add("19", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点19异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 20
                    try
                    {
                        // The pattern is anchored only at the start, so any style name whose first
                        // character is an ASCII letter matches. For example, "Normal" matches and
                        // "标题 1" does not, whatever follows the first character.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckMatchedStyleNames(ref user_doc, ref answer_doc, @"(^[a-zA-Z].*)"));
                        pr.setDescription("9.删除文档中所有以字母开头的样式；");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); //设置是否全满足才给分，默认为是
                        pr.setWrongInfoTemplet("当前仍存在字母开头的样式");
                        data.Add("20", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点20异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 21.
                    try
                    {
                        // Pages is read through CheckExtendedProperties and compared for equality
                        // with the answer. The template states the expected value as 2.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckExtendedProperties(ref user_doc, ref answer_doc, new List<string>() { "Pages" }, CheckPrs.Mode.EQUAL));
                        pr.setDescription("确认文档共包含2个页面");
                        pr.setSolution("");
                        pr.setTotalScore(0.5);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); //设置是否全满足才给分，默认为是
                        pr.setWrongInfoTemplet("题目要求文档共2页，当前为{userValue}页");
                        data.Add("21", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点21异常(" + e.Message + ")");
                    }
                    #endregion
                    // Closing and clearing the answer handle here, before the material document is
                    // opened, keeps only the user document and one reference open at a time.
                    answer_doc.Close();
                    answer_doc = null;
                }
                #region 7.独立
                //打开文档
                foreach (string word in Common.OpenDoc(source_file_path, source_file, ref source_doc))
                {
                    // Errors for the material document are recorded like the others. It is opened
                    // even when the answer copy failed, so point 7 can still score on its own.
                    openDocErrors.Add(word);
                }
                if (source_doc != null)
                {
                    try
                    {
                        // GREATER mode compares the user's run size against the untouched
                        // material, not against the answer. Any strictly larger size passes, and
                        // an unchanged size fails, so no fixed target size is required.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckRunProperties(ref user_doc, ref source_doc, "Access数据库应用基础", 1, "r.InnerText.StartsWith(\"Access\")", 1, new List<string>() { "sz_val" }, CheckPrs.Mode.GREATER));
                        pr.setDescription("5.根据下列要求设置文档内容的格式与样式：①为标题文本“Access数据库应用基础”添加一种恰当的文本效果，适当增大其字号。");
                        pr.setSolution("步骤1：选中“Access数据库应用基础”这段文字，切换到“开始”选项卡，在“字体”组中点击“文本效果”下拉按钮，在下拉列表中，选择一种恰当的文本效果，并适当的增大字号。");
                        pr.setTotalScore(0.5);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("题目要求适当增大标题“Access数据库应用基础”的字体大小, 当前为{userValue}");
                        // Stored under "7" although it runs last in the group. The exception text
                        // below also uses 7, so the number in messages matches the key.
                        data.Add("7", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7异常(" + e.Message + ")");
                    }

                    // The material handle is closed only on the branch where it opened.
                    source_doc.Close();
                    source_doc = null;
                }
                #endregion 7.独立

                // The user document is closed whether or not the answer or material opened, which
                // ends the first group before the label documents are opened.
                user_doc.Close();
                user_doc = null;
            }


            //打开文档
            foreach (string word in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                // The label master group follows the same OpenDoc pattern and runs whether or not
                // the main document opened.
                openDocErrors.Add(word);
            }
            if (user_doc1 != null)
            {
                foreach (string word in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(word);
                }
                // Keys 22–30 belong to this group. Its region numbers restart at 1 and do not
                // match the keys or the exception numbers.
                if (answer_doc1 != null)
                {
                    #region 标签主文档 1.
                    try
                    {
                        // Page width, height and orientation of the label master must equal the
                        // answer's. The description asks for A4 landscape.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc1, ref answer_doc1, -1, new List<string>() { "pgSz_w", "pgSz_h", "pgSz_orient" }, CheckPrs.Mode.EQUAL));
                        pr.setDescription("10.创建一个新的Word文档，将其保存到考生文件夹，文件名为“标签主文档.docx”(“.docx”为扩展名)，纸张大小为A4，方向为横向");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // "orient" has its own message without a value, and the other keys use the
                        // default template with a cm suffix.
                        JObject wrongInfoTemplet = new JObject { 
                            { "orient", "“标签主文档.docx”{key}设置错误" },
                            { "default", "“标签主文档.docx”{key}设置错误, 当前为{userValue}cm" } };
                        pr.setWrongInfoTemplet(wrongInfoTemplet);
                        data.Add("22", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点22异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 2.
                    try
                    {
                        // Compares row count, column count and the two spans of table 1 in the
                        // label master.
                        JObject tableData = CheckPrs.CheckTableProperties(ref user_doc1, ref answer_doc1, 1, new List<string>() { "tag_row_count", "tag_column_count", "tag_h_span", "tag_v_span" }, CheckPrs.Mode.EQUAL, true);
                        // GetTableProperties also writes "isExists", which would score as a fifth step.
                        ((JObject)tableData["result"]).Remove("isExists");
                        ScorePoint pr = new ScorePoint(tableData);
                        pr.setDescription("①标签列数为3列、行数为5行。④纵向跨度3.5厘米、横向跨度8厘米。");
                        pr.setSolution("");
                        // With isExists removed, four properties at 0.5 each add up to the total
                        // of 2.
                        pr.setTotalScore(2);
                        pr.setSingleStepScore(0.5);//设置单步骤分
                        pr.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        // Row and column counts get templates with their own units, and the two
                        // spans fall back to "default" with cm.
                        JObject wrongInfoTemplet = new JObject { 
                            { "tag_row_count", "“标签主文档.docx”{key}设置错误, 当前为{userValue}行" },
                            { "tag_column_count", "“标签主文档.docx”{key}设置错误, 当前为{userValue}列" },
                            { "default", "“标签主文档.docx”{key}设置错误, 当前为{userValue}cm" } };
                        pr.setWrongInfoTemplet(wrongInfoTemplet);
                        data.Add("23", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点23异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 3.
                    try
                    {
                        // Only the height of row 1 in table 1 is compared. The description asks
                        // for labels 3 cm high.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckTableRowProperties(ref user_doc1, ref answer_doc1, 1, 1, new List<string>() { "trHeight_val" }, CheckPrs.Mode.EQUAL));
                        pr.setDescription("③每一标签高度为3厘米、宽度为7.5厘米。");
                        pr.setSolution("");
                        pr.setTotalScore(0.5);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("“标签主文档.docx”标签高度设置错误, 当前为{userValue}cm");
                        data.Add("24", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点24异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 4.
                    try
                    {
                        // Only the width of the first cell of row 1 in table 1 is compared. The
                        // description asks for 7.5 cm.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckTableCellProperties(ref user_doc1, ref answer_doc1, 1, 1, 1, new List<string>() { "tcW_w" }, CheckPrs.Mode.EQUAL));
                        pr.setDescription("③每一标签高度为3厘米、宽度为7.5厘米。");
                        pr.setSolution("");
                        pr.setTotalScore(0.5);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("“标签主文档.docx”标签宽度设置错误, 当前为{userValue}cm");
                        data.Add("25", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点25异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.
                    try
                    {
                        // Only the top and left margins are compared; the left margin stands for
                        // the side margin in the description. Two margins at 0.5 each add up to
                        // the total of 1.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckSectionProperties(ref user_doc1, ref answer_doc1, -1, new List<string>() { "pgMar_top", "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        pr.setDescription("②上边距为2厘米、侧边距为3厘米。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setSingleStepScore(0.5);//设置单步骤分
                        pr.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        pr.setWrongInfoTemplet("“标签主文档.docx”{key}设置错误，当前为{userValue}cm");
                        data.Add("26", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点26异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 6.
                    try
                    {
                        // Points 27–30 make the same call into the first cell and differ only in
                        // the last argument, 1 to 4. This follows the field order 姓名, 地址, 邮编, 电话
                        // in the description.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckTableCellParagraphFieldCodes(ref user_doc1, ref answer_doc1, 1, 1, 1, 1));
                        pr.setDescription("每张标签自上而下分别插入合并域“姓名”、“地址”、“邮编”和“电话”。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("“标签主文档.docx”“姓名”域代码设置错误，当前为{userValue}");
                        data.Add("27", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点27异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.
                    try
                    {
                        // Second field in the first cell, expected to be 地址.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckTableCellParagraphFieldCodes(ref user_doc1, ref answer_doc1, 1, 1, 1, 2));
                        pr.setDescription("每张标签自上而下分别插入合并域“姓名”、“地址”、“邮编”和“电话”。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("“标签主文档.docx”“地址”域代码设置错误，当前为{userValue}");
                        data.Add("28", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点28异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 8.
                    try
                    {
                        // Third field in the first cell, expected to be 邮编.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckTableCellParagraphFieldCodes(ref user_doc1, ref answer_doc1, 1, 1, 1, 3));
                        pr.setDescription("每张标签自上而下分别插入合并域“姓名”、“地址”、“邮编”和“电话”。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("“标签主文档.docx”“邮编”域代码设置错误，当前为{userValue}");
                        data.Add("29", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点29异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 9.
                    try
                    {
                        // Fourth field in the first cell, expected to be 电话.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckTableCellParagraphFieldCodes(ref user_doc1, ref answer_doc1, 1, 1, 1, 4));
                        pr.setDescription("每张标签自上而下分别插入合并域“姓名”、“地址”、“邮编”和“电话”。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("“标签主文档.docx”“电话”域代码设置错误，当前为{userValue}");
                        data.Add("30", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点30异常(" + e.Message + ")");
                    }
                    #endregion

                    // Closing the answer label document before the user one keeps the same close
                    // order as the first group.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }

                // Closed regardless of whether the answer label document opened.
                user_doc1.Close();
                user_doc1 = null;
            }

            //打开文档
            foreach (string word in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                // The merge-result group is independent of both earlier groups and yields only key
                // 31.
                openDocErrors.Add(word);
            }
            if (user_doc2 != null)
            {
                foreach (string word in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(word);
                }
                if (answer_doc2 != null)
                {
                    #region 10.
                    try
                    {
                        // Compares the text of all table cells with the answer, with 7 passed as
                        // the extra argument. A mismatch is reported per {key} in the message
                        // text.
                        ScorePoint pr = new ScorePoint(CheckPrs.CheckAllTableCellText(ref user_doc2, ref answer_doc2, 7));
                        pr.setDescription("⑥完成合并，为每位学员生成标签，删除没有实际学员信息的标签内容，并将结果另存为“合并结果.docx”(“.docx”为扩展名)。");
                        pr.setSolution("");
                        pr.setTotalScore(1);
                        pr.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        pr.setWrongInfoTemplet("“合并结果”文档最后一页{key}标签内容设置错误, 当前为{userValue}");
                        data.Add("31", pr.getResult());
                        totalScore = totalScore + pr.getUserScore();    //评分点总得分加上当前评分点用户得分
                        foreach (string w in pr.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点31异常(" + e.Message + ")");
                    }
                    #endregion
                    // Closed here, inside the branch where it opened.
                    answer_doc2.Close();
                    answer_doc2 = null;
                }

                // Last document handle closed before the report is assembled.
                user_doc2.Close();
                user_doc2 = null;
            }
            // "data" is omitted when no point stored a result, for example when every user
            // document failed to open. Count and Score are still written, as 0.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            // Open errors are reported separately from grading messages, so a missing file shows
            // up here rather than under WrongInfo.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of stored entries, not the number of correct points. When every
            // document opens and no point throws, Count is 31 while the maximum Score is 30.
            result.Add("Count", data.Count);
            // Score is the raw sum of getUserScore across the stored points, without rounding or
            // capping in this method.
            result.Add("Score", totalScore);
            return result;
        }
        #endregion
    }
}
