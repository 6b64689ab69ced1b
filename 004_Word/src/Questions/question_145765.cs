/*
 * Grades one exam task. It opens the candidate's Word.docx, 管理办法.docx and 合并文档.docx alongside the
 * matching answer files and scores a fixed list of check points against them. Check runs four
 * phases in order: page, text, table, header and footer points on Word.docx; heading, line, table
 * and blank-line points on 管理办法.docx; embedded-object and mail-merge field points on a freshly
 * reopened Word.docx; and an existence point on 合并文档.docx. Each point builds a ScorePoint from a
 * CheckPrs comparison, then adds its result, its earned score and its messages to instance fields
 * shared by all points. At the end, Check folds those fields into one JObject and returns it.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using V = DocumentFormat.OpenXml.Vml;
using Word.Utils;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Vml.Wordprocessing;
namespace Word.Questions
{
    /// <summary>
    /// Holds one grading run. Check writes into the fields below, and nothing in Check clears them,
    /// so an instance keeps everything added by earlier calls.
    /// </summary>
    class question_145765
    {
		/// <summary>
		/// The shared result state. data gets each point's result object, wrongInfo the messages
		/// for lost points or failed checks, and totalScore the sum of earned scores; result is
		/// assembled from these only at the very end of Check.
		/// </summary>
		JObject result = new JObject();
        JArray data = new JArray();
        /// <summary>
        /// Filled in two ways: Common.Open takes it by ref, and the messages returned by
        /// Common.OpenDoc are copied into it. A file that cannot be opened is therefore reported
        /// here rather than as a scoring point.
        /// </summary>
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
		/// <summary>
		/// Summed as a double from fractional maxima such as 0.3 and 0.5, so the reported Score can
		/// carry binary rounding: 0.3 + 0.3 + 0.3 evaluates to 0.8999999999999999 rather than 0.9.
		/// </summary>
		double totalScore = 0;//统计题目用户得分

		/// <summary>
		/// File names are looked up inside each path argument. source_file and answer_file hold the
		/// same string as user_file, so the first phase reads the same Word.docx name when it opens
		/// the answer path with source_file.
		/// </summary>
		const string user_file = "Word.docx";//考生文件
        const string user_file1 = "管理办法.docx";//考生文件
        const string user_file2 = "合并文档.docx";//考生文件
		const string source_file = "Word.docx";//原始文件
		const string answer_file = "Word.docx";//标准答案文件
        const string answer_file1 = "管理办法.docx";//标准答案文件
        const string answer_file2 = "合并文档.docx";//标准答案文件
        /// <summary>
        /// Document handles are filled through ref by Common.Open or Common.OpenDoc and released by
        /// Common.Close. user_doc and answer_doc are opened, closed and opened again later, so the
        /// third phase works on fresh handles.
        /// </summary>
        WordprocessingDocument user_doc = null;//考生文件
        WordprocessingDocument user_doc1 = null;//考生文件
        WordprocessingDocument user_doc2 = null;//考生文件
        WordprocessingDocument source_doc = null;//原始文件
		WordprocessingDocument answer_doc = null;//标准答案文件
        WordprocessingDocument answer_doc1 = null;//标准答案文件
        WordprocessingDocument answer_doc2 = null;//标准答案文件
        /// <summary>
        /// Returns a fixed string and reads no state.
        /// </summary>
        public String Availability() { return "available"; }

        /// <summary>
        /// Each path argument is paired with a file-name constant inside Common.Open, so callers
        /// pass the containing location, not the file itself. A phase runs only when both its
        /// candidate and answer files open; otherwise its points add neither data entries nor
        /// score, only open errors. Every point has its own try block, so an exception loses that
        /// one point, logs its id in wrongInfo, and lets the next point run.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The candidate file is opened first. If it fails, the answer file is never opened for
            // this phase, and because the ifs are nested, Close runs only for documents that
            // actually opened.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // The answer copy is opened under source_file, which is the same string as
                // answer_file and user_file.
                if (Common.Open(answer_file_path, source_file, ref answer_doc, ref openDocErrors, false))
                {
                    //自动统计分数、错误信息
                    try
                    {
                        //检查页面方向(用户文件、标准文件、文档中节索引(-1：表示所有节)、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_orient" }, CheckPrs.Mode.EQUAL));
                        // ScorePoint receives the point id and the comparison result. The setters
                        // that follow add the description, the maximum score, the marking mode and
                        // the message template, and they must run before getResult and
                        // getUserScore are read below.
                        scorePoint.setDescription("Word.docx中，纸张方向应修改为横向");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前纸张方向未设置为“横向”");
                        // These three lines close every point. The point's result object goes into
                        // data, its earned score into totalScore, and each message from
                        // getWrongInfo into wrongInfo. A point that throws before this line adds
                        // none of them, only the catch message.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")"); }

                    // All four margins are compared in one point with the mode that reports all
                    // false properties, and the template's {key} stands for the property. So two
                    // wrong margins can yield two messages while the point is still worth at most
                    // 0.3.
                    try
                    {
                        //检查页边距(用户文件、标准文件、文档中节索引(-1：表示所有节)、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom", "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，文档上、下、左、右页边距应均修改为“2.5cm”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")"); }

                    // For the shadow page border, both the style value and the shadow flag of all
                    // four sides must equal the answer's. Under the first-false mode, the same
                    // fixed message appears whichever side differs.
                    try
                    {
                        //检查页面边框(用户文件、标准文件、文档中节索引(-1：表示所有节)、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgBorders_top_val", "pgBorders_top_shadow", "pgBorders_left_val", "pgBorders_left_shadow", "pgBorders_bottom_val", "pgBorders_bottom_shadow", "pgBorders_right_val", "pgBorders_right_shadow" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应为文档设置“阴影”的页面边框");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档页面未添加“阴影”型页面边框");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")"); }

                    // The title paragraph is located by the text 员工绩效考核 with occurrence 1. 3.1.2,
                    // 3.2.1 and 3.4.1 use the same locator, so changing that title text means
                    // changing all four. The font and bold flag are compared together, each as its
                    // own {key}.
                    try
                    {
                        //检查段落格式(用用户文件、标准文件、文本、匹配模式、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("3.1.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "员工绩效考核", 1, new List<string> { "rFonts_eastAsia", "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，文字“员工......15年度”字体应修改为“微软雅黑”，字形为“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前文字“员工......15年度”的{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1.1异常!(" + ex.Message + ")"); }

                    // Colour is compared as both the literal value and the theme colour name. A
                    // candidate who picks the same RGB without the theme reference therefore fails
                    // whenever the answer stores a themeColor.
                    try
                    {
                        //检查段落格式(用用户文件、标准文件、文本、匹配模式、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("3.1.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "员工绩效考核", 1, new List<string> { "color_val", "color_themeColor" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，文字“员工......15年度”字体颜色应修改为“红色，个性色2”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文字“员工......15年度”的【字体颜色】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1.2异常!(" + ex.Message + ")"); }

                    // The lambda is C# source held in a string and handed to
                    // CheckOpenXmlElementProperties with an empty using text. It refers to doc,
                    // values and GetPrs, which must exist wherever that source is run, and the
                    // compiler building this file never checks it. It sets values["text"] to true
                    // when the title paragraph's text contains 考核 directly followed by one of
                    // several vertical-bar characters (ASCII |, full-width ｜, box-drawing │ and ┃,
                    // half-width ￨); with no match, values stays empty.
                    try
                    {
                        //检查OpenXmlElement属性(用户文件、标准文件、命名空间、Lambda表达式、匹配模式、检查方式)
                        string lambda = @"JObject allValues = new JObject(); allValues = GetPrs.GetParagraphStyleProperties(ref doc, ""员工绩效考核"", 1, new List<string>{ ""text"" }, Common.MatchMode.Text);" +
                            @"if(allValues[""text""] != null) { if(allValues[""text""].ToString().Contains(""考核|"")) values.Add(""text"", true); else if(allValues[""text""].ToString().Contains(""考核|"")) values.Add(""text"", true);" +
                            @"else if(allValues[""text""].ToString().Contains(""考核｜"")) values.Add(""text"", true);else if(allValues[""text""].ToString().Contains(""考核┃"")) values.Add(""text"", true);" +
                            @"else if(allValues[""text""].ToString().Contains(""考核│"")) values.Add(""text"", true);else if(allValues[""text""].ToString().Contains(""考核│"")) values.Add(""text"", true);" +
                            @"else if(allValues[""text""].ToString().Contains(""考核￨"")) values.Add(""text"", true);else if(allValues[""text""].ToString().Contains(""考核｜"")) values.Add(""text"", true);}";//定义Lambda表达式
                        // Whole documents are passed as roots here and the property list is null,
                        // unlike 3.3.1, which passes located paragraphs and an empty list.
                        ScorePoint scorePoint = new ScorePoint("3.2.1", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", lambda, null, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，文字“员工绩效考核”后应存在“竖线”符号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文字“员工绩效考核”后未插入一个竖线符号");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2.1异常!(" + ex.Message + ")"); }


                    // The lambda groups runs by the Id of their East Asian layout element: each
                    // run with Combine set to true appends its text under that Id in temp.
                    // Example: runs 成绩报告 and 2015年度 sharing Id 1 give temp["1"] = 成绩报告2015年度,
                    // which contains the target, so values gets that whole string as a key set to
                    // true. The break keeps only the first matching group. Where the text splits
                    // into two lines is not examined.
                    try
                    {
                        //检查OpenXmlElement属性(用户文件、标准文件、命名空间、Lambda表达式、匹配模式、检查方式)
                        string lambda = @"IEnumerable<Run> runs = element.Descendants<Run>().Where(r => r.Descendants<EastAsianLayout>().Any()); JObject temp = new JObject(); " +
                            @"foreach (Run run in runs) { EastAsianLayout eastAsianLayout = run.Descendants<EastAsianLayout>().First(); if (eastAsianLayout.Combine != null && eastAsianLayout.Combine == true)temp[eastAsianLayout.Id.ToString()] += run.InnerText;} " +
                             @"foreach (var kv in temp){ if (kv.Value.ToString().Contains(""成绩报告2015年"")) { values.Add(kv.Value.ToString(), true); break; }}";//定义Lambda表达式
                        // Here the roots are the paragraphs found by 成绩报告2015年度 in each document,
                        // so element inside the lambda is that paragraph. The recorded key is the
                        // combined text, so the candidate's group must hold exactly the answer's
                        // characters for EQUAL to pass.
                        ScorePoint scorePoint = new ScorePoint("3.3.1", CheckPrs.CheckOpenXmlElementProperties(Common.GetParagraph(ref user_doc, "成绩报告2015年度", 1, Common.MatchMode.Text), (Common.GetParagraph(ref answer_doc, "成绩报告2015年度", 1, Common.MatchMode.Text)), "", lambda, new List<string>(), CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，文字“成绩报告2015年度”的排版格式应为双行合一，且“2015年度”显示在第2行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文字“成绩报告2015年度”未应用双行合一的排版格式");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.3.1异常!(" + ex.Message + ")"); }

                    // The original file is opened only for 3.4.1 and closed right after it, while
                    // user_doc and answer_doc stay open. If it cannot be opened, 3.4.1 is simply
                    // absent from data apart from the open error.
                    if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, false))
                    {
                        // NOT_EQUAL against the original file: the point passes when the title's
                        // font size differs from the unedited source's. Any change of size
                        // therefore counts, and the answer file plays no part.
                        try
                        {
                            //检查段落格式(用用户文件、原始文件、文本、匹配模式、检查属性集合、检查方式)
                            ScorePoint scorePoint = new ScorePoint("3.4.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "员工绩效考核", 1, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                            scorePoint.setDescription("Word.docx中，应为文字“员工......15年度”适当调整字号");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前文字“员工......15年度”文字的字号未作适当调整");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                        }
                        catch (Exception ex) { wrongInfo.Add("评分点3.4.1异常!(" + ex.Message + ")"); }
                        
                        // Released inside this branch, so source_doc is never left open into the
                        // table checks.
                        Common.Close(ref source_doc);
                    }

                    // Table index 1 is the first body table; the helpers are 1-based, as the 1..4
                    // loops in 6.4.3 show. Width is compared as both value and type, so 100% must
                    // be stored as a percentage width carrying the answer's value, not as a fixed
                    // width that happens to span the page. The trailing true is passed straight to
                    // CheckTableProperties.
                    try
                    {
                        //检查表格属性(用户文件、标准文件、表格索引、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("4.1.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("Word.docx中，表格宽度应修改为页面宽度的“100%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格的宽度未设置为页面宽度的100%");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.1.1异常!(" + ex.Message + ")"); }

                    // Only the table's alt-text title value is compared, as text, with the
                    // answer's.
                    try
                    {
                        //检查表格属性(用户文件、标准文件、表格索引、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("4.1.2", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblCaption_val" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("Word.docx中，表格可选文字属性的标题应修改为“员工绩效考核成绩单”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未设置表格可选文字属性的标题为“员工绩效考核成绩单”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.1.2异常!(" + ex.Message + ")"); }

                    // Going by the calls and their descriptions, the numeric arguments run table,
                    // first row, first column, last row, last column. Here row 3 column 1 to row 3
                    // column 1 is a single cell, the merged third row, and its left and right
                    // border values must equal the answer's.
                    try
                    {
                        //检查指定行列单元格属性(用户文件、标准文件、表格索引、行索引起始、行索引结束、列索引起始、列索引结束、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("4.2.1", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 3, 1, 3, 1, new List<string> { "tcBorders_left_val", "tcBorders_right_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应合并表格第3行的单元格，且垂直框线为不显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格第3行的垂直框线未设置为不显示");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2.1异常!(" + ex.Message + ")"); }

                    // The same border test on row 7 column 1, the other merged row.
                    try
                    {
                        //检查指定行列单元格属性(用户文件、标准文件、表格索引、行索引起始、行索引结束、列索引起始、列索引结束、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("4.2.2", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 7, 1, 7, 1, new List<string> { "tcBorders_left_val", "tcBorders_right_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应合并表格第7行的单元格，且垂直框线为不显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格第7行的垂直框线未设置为不显示");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2.2异常!(" + ex.Message + ")"); }

                    // Rows 4 to 6 of column 3: each cell's vMerge value and vMerge presence must
                    // match the answer. Both the starting cell of the merge in row 4 and the
                    // continuing cells below it are therefore checked.
                    try
                    {
                        //检查指定行列单元格属性(用户文件、标准文件、表格索引、行索引起始、行索引结束、列索引起始、列索引结束、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("4.2.3", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 4, 3, 6, 3, new List<string> { "vMerge_val", "vMerge" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应合并表格的第4～6行第3列的单元格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格4行3列至6行3列的单元格未合并");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2.3异常!(" + ex.Message + ")"); }

                    // The same merge test as 4.2.3, one column to the right (column 4, rows 4 to
                    // 6).
                    try
                    {
                        //检查指定行列单元格属性(用户文件、标准文件、表格索引、行索引起始、行索引结束、列索引起始、列索引结束、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("4.2.4", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 4, 4, 6, 4, new List<string> { "vMerge_val", "vMerge" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应合并表格的第4～6行第4列的单元格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格4行4列至6行4列的单元格未合并");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2.4异常!(" + ex.Message + ")"); }

                    // The ranges use row/column notation. R1C1:R8C1 is column 1, rows 1–8;
                    // R1C3:R4C3 and R7C3:R8C3 are column 3, rows 1–4 and 7–8. R5C3 and R6C3, below
                    // the row-4 start of the merge checked in 4.2.3, are left out. All four
                    // shading attributes are compared, including the theme fill, so a plain fill
                    // of the same colour fails when the answer uses a theme fill.
                    try
                    {
                        // 检查单元格属性(用户文件、标准文件、表格序号、检查属性集合、检查方式、列索引-行索引)
                        ScorePoint scorePoint = new ScorePoint("4.3.1", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, new List<string> { "shd_val", "shd_color", "shd_fill", "shd_themeFill" }, CheckPrs.Mode.EQUAL, new string[] { "R1C1:R8C1", "R1C3:R4C3", "R7C3:R8C3" }));
                        scorePoint.setDescription("Word.docx中，表格中第1列和第3列包含文字的单元格底纹应修改为“蓝色，个性色1，淡色80%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前第{key}单元格底纹设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.3.1异常!(" + ex.Message + ")"); }

                    // With the argument order described at 4.2.1, this covers row 1 column 1
                    // through row 2 column 4 and reads jc_val of paragraph 1 in each cell; the 1
                    // just before the mode is the paragraph index.
                    try
                    {
                        //检查指定行列单元格段落属性(用户文件、标准文件、表格索引、行索引起始、行索引结束、列索引起始、列索引结束、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("4.4.1", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 2, 4, new List<string> { "jc_val" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应将表格中所有单元格中的内容都修改为“水平居中”对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将表格中所有单元格的内容设置为“水平居中”对齐");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.4.1异常!(" + ex.Message + ")"); }

                    // Pages comes from the document's extended properties, the page count the
                    // editing application saved with the file. It is not recomputed here, so a
                    // tool that does not update it on save leaves an old value to be compared.
                    try
                    {
                        //检查扩展属性(用户文件、标准文件、属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("4.5.1", CheckPrs.CheckExtendedProperties(ref user_doc, ref answer_doc, new List<string> { "Pages" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，参考“参考效果.png”，应适当调整表格中文字的大小、表格行高等使表格能在一个页面中显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未适当调整表格，使其在一页中显示");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.5.1异常!(" + ex.Message + ")"); }

                    // Custom checks pass a lambda that receives a document and the values object
                    // by ref and fills values with whatever is to be compared. Here it reads the
                    // default footer with section index -1 and sets values["type"] only when
                    // exactly two runs each contain a positional tab. Example: left text, a run
                    // with a centre tab and a run with a right tab give 2 and pass; a third tab
                    // run gives 3 and sets nothing.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            Footer footer = Common.GetFooter(ref doc, -1, "default");
                            if (footer != null && footer.Descendants<Run>().Any())
                            {
                                // Runs are counted, not tabs: one run holding both tabs counts
                                // once.
                                if (footer.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any()).Count() == 2) values["type"] = true;
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应存在“空白（三栏）”式页脚");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未插入“空白（三栏）”式页脚");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")"); }

                    // The left part of the footer is read by concatenating run text until the
                    // first run that contains a positional tab; leftRun ends as the last run
                    // before that tab.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            Footer footer = Common.GetFooter(ref doc, -1, "default");
                            if (footer != null && footer.Descendants<Run>().Any())
                            {
                                string str = "";
                                IEnumerable<Run> runs = footer.Descendants<Run>();
                                // leftRun starts as a new, detached run, so it is never null. If
                                // the very first run already holds a tab, str stays empty and the
                                // text test fails.
                                Run leftRun = new Run();
                                foreach (Run run in runs)
                                {
                                    if (run.Elements<PositionalTab>().Any()) break;
                                    leftRun = run;
                                    str += run.InnerText.ToString();
                                }
                                // centerRun is the first run whose first positional tab is
                                // centre-aligned. The text must equal the fixed literal exactly,
                                // with no extra spaces, and the centre-tab run must lie after the
                                // last left-hand run.
                                Run centerRun = footer.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment == AbsolutePositionTabAlignmentValues.Center).FirstOrDefault();
                                if (str == "MicroMacro" && leftRun != null && centerRun != null && centerRun.IsAfter(leftRun)) values.Add("text", true);
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，页脚左侧文字为“MicroMacro”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未在页脚左侧添加内容“MicroMacro”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")"); }

                    // Collects the text between the centre-tab run and the right-tab run. The
                    // right tab is found the same way as the centre tab, by the alignment of each
                    // run's first positional tab.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            Footer footer = Common.GetFooter(ref doc, -1, "default");
                            if (footer != null && footer.Descendants<Run>().Any())
                            {
                                string str = "";
                                bool isCenter = false;
                                IEnumerable<Run> runs = footer.Descendants<Run>();
                                Run centerRun = footer.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment == AbsolutePositionTabAlignmentValues.Center).FirstOrDefault();
                                Run rightRun = footer.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment == AbsolutePositionTabAlignmentValues.Right).FirstOrDefault();
                                foreach (Run run in runs)
                                {
                                    // The order of these three tests matters. isCenter turns on at
                                    // the centre-tab run, so that run's own text is included; the
                                    // loop stops on the right-tab run before adding its text. With
                                    // no centre-tab run, str stays empty; with no right tab, the
                                    // text runs to the end of the footer.
                                    if (run.Equals(centerRun)) isCenter = true;
                                    if (run.Equals(rightRun)) break;
                                    if (isCenter && run.InnerText.Length > 0) str += run.InnerText.ToString();
                                }

                                // values gets the string itself rather than true, so the middle
                                // text is compared character for character.
                                values.Add("text", str);
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，页脚中间文字为“电话：010-123456789”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页脚中间内容设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")"); }

                    // From the right-tab run to the end of the footer, all non-empty run text is
                    // concatenated, including the right-tab run's own text. A run's InnerText
                    // includes field-code text, so a DATE or TIME field instruction shows up in
                    // str.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            Footer footer = Common.GetFooter(ref doc, -1, "default");
                            if (footer != null && footer.Descendants<Run>().Any())
                            {
                                string str = "";
                                bool isCenter = false;
                                IEnumerable<Run> runs = footer.Descendants<Run>();
                                Run rightRun = footer.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment == AbsolutePositionTabAlignmentValues.Right).FirstOrDefault();
                                foreach (Run run in runs)
                                {
                                    if (run.Equals(rightRun)) isCenter = true;
                                    if (isCenter && run.InnerText.Length > 0) str += run.InnerText.ToString();
                                }
                                // This is a substring test, so any run text after the right tab
                                // that contains DATE or TIME passes, field or not.
                                if (str.Contains("DATE") || str.Contains("TIME")) values.Add("text", true);
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，页脚右侧文字为可自动更新的当前日期");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页脚右侧内容未设置为可自动更新的当前日期");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")"); }

                    // Starts from the header's image hash and jc_val as GetPrs reports them, then
                    // rewrites jc_val to left when either test places the image on the left. One
                    // test is an anchored drawing whose horizontal offset is under 40000 EMU, the
                    // unit the schema gives that offset. The other is an image run that comes
                    // before the run holding the centre positional tab. Example: an anchored logo
                    // at offset 30000 turns jc_val from center into left.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            values = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "image_hash", "jc_val" });
                            Header header = Common.GetHeader(ref doc, -1, "default");
                            if (header != null)
                            {
                                Run imageRun = header.Descendants<Run>().Where(r => r.Descendants<Drawing>().Any()).FirstOrDefault();
                                if (imageRun != null)
                                {
                                    Drawing drawing = imageRun.Descendants<Drawing>().FirstOrDefault();
                                    // The offset text goes through int.Parse, so non-numeric text,
                                    // or a value beyond the int range, throws, and the catch
                                    // records an exception for 5.5.
                                    if (drawing?.Anchor?.HorizontalPosition?.PositionOffset != null && int.Parse(drawing.Anchor.HorizontalPosition.PositionOffset.Text) < 40000) values["jc_val"] = "left";
                                }
                                // The alignment is compared through the attribute's XML text,
                                // center, rather than through the enum the footer checks use.
                                PositionalTab centerTab = header.Descendants<PositionalTab>().Where(p => p.Alignment.InnerText == "center").FirstOrDefault();
                                if (centerTab != null)
                                {
                                    Run tabRun = centerTab.Ancestors<Run>().FirstOrDefault();
                                    if (imageRun != null && tabRun != null && imageRun.IsBefore(tabRun)) values["jc_val"] = "left";
                                }
                                // A reported justification of both is also treated as left, after
                                // the two position tests have run.
                                if (values["jc_val"].ToString() == "both") values["jc_val"] = "left";
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，页眉的左侧应存在图片“logo.png”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉的左侧未插入图片“logo.png”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")"); }

                    // values is first the header's image hash. When a hash exists, values is
                    // replaced wholesale by the Pages property, so the comparison then sees only
                    // Pages and not the hash.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            values = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "image_hash" });
                            if (values["image_hash"] != null)
                            {
                                // Reached only when a header image exists. With no image, values
                                // keeps the header result and the page count is never read.
                                values = GetPrs.GetExtendedProperties(ref doc, new List<string> { "Pages" });
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应适当调整图片大小，使所有内容保持在一个页面中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未适当调整图片大小，使其在一页中显示");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.6异常!(" + ex.Message + ")"); }

                    // Only the bottom paragraph-border value of the default header of section -1
                    // is compared with the answer's.
                    try
                    {
                        //检查页眉属性(用户文件、标准文件、文档中节索引、页眉类型、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("5.7", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "pBdr_bottom_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，页眉中应不存在水平横线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉中未删除水平横线");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.7异常!(" + ex.Message + ")"); }

                    // The answer closes before the candidate, the reverse of the open order. Both
                    // handles are opened again in the third phase.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            // Second phase: 管理办法.docx. The answer copy is opened with the same file-name constant
            // as the candidate's.
            if (Common.Open(user_file_path, user_file1, ref user_doc1, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, user_file1, ref answer_doc1, ref openDocErrors, false))
                {
                    // This sits inside the open branches, so it runs only when the file has
                    // already opened. A missing file gives an open error and no 6.1.1 entry, not a
                    // zero-score entry. Its catch message also lacks the "!(" wrapper the other
                    // points use.
                    try
                    {
                        //检查文件是否存在(用户文件路径、文件名称)
                        ScorePoint scorePoint = new ScorePoint("6.1.1", CheckPrs.CheckFileExists(user_file_path, user_file1));
                        scorePoint.setDescription("应存在“管理办法.docx”文件");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前未存在文档“管理办法.docx”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.1异常" + ex.Message); }

                    // The title paragraph is located by its leading text with occurrence 1, as in
                    // 6.1.3, 6.1.5, 6.1.7, 6.1.8 and 6.1.9; only the colour value is compared.
                    try
                    {
                        //检查段落格式(用用户文件、标准文件、文本、匹配模式、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.1.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc1, ref answer_doc1, "MicroMacro公司", 1, new List<string> { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，文字“MicroMacro......文件”的字体颜色应修改为“标准红色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“MicroMacro公司人力资源部文件”的颜色未设置为“标准红色”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.2异常!(" + ex.Message + ")"); }

                    // Size and bold are checked in one point. OOXML stores sz in half-points, so a
                    // 32-point size appears as 64 in both documents.
                    try
                    {
                        //检查段落格式(用用户文件、标准文件、文本、匹配模式、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.1.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc1, ref answer_doc1, "MicroMacro公司", 1, new List<string> { "sz_val", "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，文字“MicroMacro......文件”的字号为“32”，字形为“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“MicroMacro公司人力资源部文件”的字号、字形设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.3异常!(" + ex.Message + ")"); }

                    // The title is taken as the first body paragraph with any text, not by a text
                    // search. Its runs that contain Text elements are split into a Chinese group
                    // and an English group by the regex below.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.1.4", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) => {
                            Paragraph paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Any()).FirstOrDefault();
                            IEnumerable<Run> runs = paragraph.Elements<Run>().Where(r => r.Elements<Text>().Any());
                            // The pattern matches any text containing at least one ASCII letter or
                            // digit. A run such as 第2章, which mixes a digit with Chinese,
                            // therefore lands in the English group.
                            Regex regex = new Regex(".*[0-9A-Za-z].*");
                            string chineseText = "";
                            string englishText = "";
                            foreach (Run run in runs)
                            {
                                // A run without ASCII letters or digits counts only when its East
                                // Asian font is the expected one; its text is appended to the
                                // Chinese key.
                                if (!regex.IsMatch(run.InnerText))
                                {
                                    if (run.RunProperties?.RunFonts?.EastAsia?.ToString() == "微软雅黑") chineseText += run.InnerText;
                                }
                                if (regex.IsMatch(run.InnerText))
                                {
                                    // A run with letters or digits counts when its ASCII font is
                                    // the expected one. If it sets no ASCII font and the paragraph
                                    // has no style, the document defaults' ASCII font decides
                                    // instead; an unset run in a styled paragraph is never
                                    // counted.
                                    if (run.RunProperties?.RunFonts?.Ascii != null)
                                    {
                                        if (run.RunProperties?.RunFonts?.Ascii?.ToString() == "Times New Roman") englishText += run.InnerText;
                                    }
                                    else if (paragraph.ParagraphProperties?.ParagraphStyleId == null)
                                    {
                                        DocDefaults docDefaults = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<DocDefaults>().FirstOrDefault();
                                        if (docDefaults != null)
                                        {
                                            if (docDefaults.RunPropertiesDefault?.RunPropertiesBaseStyle?.RunFonts?.Ascii?.ToString() == "Times New Roman") englishText += run.InnerText;
                                        }
                                    }
                                }
                            }

                            // The keys are the concatenated texts and the values the font names. A
                            // single run with the wrong font drops its text from the key, so the
                            // key no longer equals the answer's. Example: with 人力资源部文件 and ABC
                            // both correct there are two keys; if ABC has another font, the
                            // English key is missing and is reported through {key}.
                            if (chineseText != "" && chineseText != null) values.Add(chineseText, "微软雅黑");
                            if (englishText != "" && englishText != null) values.Add(englishText, "Times New Roman");
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // This point fills its fields with an object initializer instead of
                            // the setters. The initializer runs after the constructor and before
                            // getResult, and no solution is set.
                            Description = "管理办法.docx中，文字“MicroMacro......文件”的中文字体应修改为“微软雅黑”，英文字体为“Times New Roman”",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前“{key}”的字体设置错误"
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.4异常!(" + ex.Message + ")"); }

                    // The title is found by its text and the line as the first body paragraph
                    // holding a VML rectangle. The line need not sit directly below the title; any
                    // later paragraph counts.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.1.5", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) => {
                            Paragraph paragraph = Common.GetParagraph(ref doc, "MicroMacro公司", 1, Common.MatchMode.Text);
                            Body body = doc.MainDocumentPart.Document.Body;
                            Paragraph paragraph2 = body?.Elements<Paragraph>().Where(p => p.Descendants<V.Rectangle>().Any()).FirstOrDefault();

                            // true is recorded only when both paragraphs exist and the title comes
                            // first.
                            if (paragraph != null && paragraph2 != null && paragraph.IsBefore(paragraph2)) values["Line"] = true;
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，文字“MicroMacro......文件”的下方应存在水平横线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“MicroMacro公司人力资源部文件”下方未存在水平横线");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.5异常!(" + ex.Message + ")"); }

                    // The lambda reads the second body paragraph (ElementAt(1) is zero-based) and
                    // records the fill colour of its first VML picture's rectangle as a string.
                    // Unlike 6.1.5, which searches, the line must therefore sit in the paragraph
                    // right after the first one. With a single paragraph, or no rectangle, values
                    // stays empty.
                    try
                    {
                        //检查OpenXmlElement属性(用户文件、标准文件、命名空间、Lambda表达式、匹配模式、检查方式)
                        string lambda = @"if(doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Count()>1){ Paragraph paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ElementAt(1);" +
                            @"if (paragraph.Descendants<Picture>().Any()) { Picture picture = paragraph.Descendants<Picture>().First(); if (picture.Elements<V.Rectangle>().Any()) { V.Rectangle rectangle = picture.Elements<V.Rectangle>().First(); " +
                            @"if (rectangle.FillColor != null) values.Add(""rect_fillcolor"", rectangle.FillColor.ToString()); }}}";//定义Lambda表达式
                        // The lambda uses the V alias, which is why the using text is passed here;
                        // 3.2.1 needs none and passes an empty string.
                        ScorePoint scorePoint = new ScorePoint("6.1.6", CheckPrs.CheckOpenXmlElementProperties(user_doc1, answer_doc1, "using V = DocumentFormat.OpenXml.Vml;", lambda, null, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，横线的颜色应修改为“标准红色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“MicroMacro公司人力资源部文件”下方未插入横线（非下划线），或者横线的颜色不是“标准红色”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.6异常!(" + ex.Message + ")"); }

                    // The title's paragraph justification is compared as the stored jc value.
                    try
                    {
                        //检查段落格式(用用户文件、标准文件、文本、匹配模式、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.1.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc1, ref answer_doc1, "MicroMacro公司", 1, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，文字“MicroMacro......文件”的对齐方式为“居中”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“MicroMacro公司人力资源部文件”未设置居中对齐");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.7异常!(" + ex.Message + ")"); }

                    // OOXML stores these indents in hundredths of a character, so −1.5 characters
                    // appears as -150 on each side.
                    try
                    {
                        //检查段落格式(用户文件、标准文件、文本、匹配模式、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.1.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc1, ref answer_doc1, "MicroMacro公司", 1, new List<string> { "ind_leftChars", "ind_rightChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，文字“MicroMacro......文件”的段落格式为左右侧各缩进“-1.5字符”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“管理办法.docx”文档中，段落“MicroMacro公司人力资源部文件”左侧和右侧缩进值未设置为-1.5字符");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.8异常!(" + ex.Message + ")"); }

                    // Uses the same title-before-line pairing as 6.1.5, then takes the rectangle's
                    // HorizontalAlignment enum value as text for jc_val.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.1.9", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) => {
                            Paragraph paragraph = Common.GetParagraph(ref doc, "MicroMacro公司", 1, Common.MatchMode.Text);
                            Body body = doc.MainDocumentPart.Document.Body;
                            Paragraph paragraph2 = body?.Elements<Paragraph>().Where(p => p.Descendants<V.Rectangle>().Any()).FirstOrDefault();
                            if (paragraph != null && paragraph2 != null && paragraph.IsBefore(paragraph2))
                            {
                                V.Rectangle rectangle = paragraph2.Descendants<V.Rectangle>().First();
                                // First() always finds a rectangle here, because paragraph2 was
                                // chosen for containing one. Without a HorizontalAlignment, jc_val
                                // is not set.
                                if (rectangle != null && rectangle.HorizontalAlignment != null) values["jc_val"] = rectangle.HorizontalAlignment.Value.ToString();
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，横线的对齐方式为“居中”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前横线未设置居中对齐");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.9异常!(" + ex.Message + ")"); }

                    // Compares the same two indent properties as 6.1.8 (-150 each for −1.5
                    // characters), but the paragraph is picked by these locator arguments rather
                    // than by the rectangle search of 6.1.5.
                    try
                    {
                        //检查段落格式(用用户文件、标准文件、文本、匹配模式、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.1.10", CheckPrs.CheckParagraphStyleProperties(ref user_doc1, ref answer_doc1, "", 2, new List<string> { "ind_leftChars", "ind_rightChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，横线的段落格式为左右侧各缩进“-1.5字符”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前横线的左侧和右侧缩进值未设置为-1.5字符");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1.10异常!(" + ex.Message + ")"); }

                    // Only the style-name property of the paragraph located by this heading text
                    // is compared.
                    try
                    {
                        //检查段落格式(用用户文件、标准文件、文本、匹配模式、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.2.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc1, ref answer_doc1, "员工绩效考核管理办法", 1, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，文字“员工绩效考核管理办法”应修改为“标题”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文字“员工绩效考核管理办法”未设置样式为“标题”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.2.1异常!(" + ex.Message + ")"); }

                    // Each key is a paragraph text, and its number travels with it into
                    // CheckParagraphsStyleProperties. JObject.Add throws on a repeated key, so
                    // each text can appear only once. 考核体系 carries -1 here, while 6.3.4 gives it
                    // 2.
                    try
                    {
                        //检查每个段落格式(用用户文件、标准文件、多个段落的文本与段落数量、检查属性集合、匹配模式、检查方式)
                        JObject keyValues = new JObject();
                        keyValues.Add("总则", 1);
                        keyValues.Add("考核体系", -1);
                        keyValues.Add("考核实施", 1);
                        keyValues.Add("考核结果的应用", 1);
                        keyValues.Add("考核面谈与绩效改进", 1);
                        keyValues.Add("考核结果的管理", 1);
                        keyValues.Add("附则", 1);
                        ScorePoint scorePoint = new ScorePoint("6.3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc1, ref answer_doc1, keyValues, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，所有蓝色的文本应修改为“标题1”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文本“{key}”未设置样式为“标题1”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.3.1异常!(" + ex.Message + ")"); }

                    // This list is repeated verbatim in 6.3.5 and must stay in step with it. Some
                    // short texts also occur inside longer ones: 考核面谈 and 绩效改进 are both inside the
                    // chapter title 考核面谈与绩效改进, and they carry the larger numbers 2 and 5.
                    try
                    {
                        //检查每个段落格式(用用户文件、标准文件、多个段落的文本与段落数量、检查属性集合、匹配模式、检查方式)
                        JObject keyValues = new JObject();
                        keyValues.Add("目的", 1);
                        keyValues.Add("原则", 1);
                        keyValues.Add("指导思想", 1);
                        keyValues.Add("适用范围", 1);
                        keyValues.Add("考核对象", 1);
                        keyValues.Add("考核内容", 1);
                        keyValues.Add("考核方式", 1);
                        keyValues.Add("考核机构", 1);
                        keyValues.Add("考核周期", 1);
                        keyValues.Add("考核流程", 1);
                        keyValues.Add("考核结果等级分布", 1);
                        keyValues.Add("培训", 1);
                        keyValues.Add("岗位轮换和晋升", 1);
                        keyValues.Add("调薪", 1);
                        keyValues.Add("审批流程", 1);
                        keyValues.Add("考核面谈", 2);
                        keyValues.Add("绩效改进", 5);
                        keyValues.Add("考核指标和结果的修正", 1);
                        keyValues.Add("考核结果反馈", 1);
                        keyValues.Add("考核结果归档", 1);
                        keyValues.Add("考核结果申诉", 1);
                        keyValues.Add("本办法由事业部人力资源部负责制订、解释及修订", 1);
                        keyValues.Add("本办法自发布之日起开始实施", 1);
                        ScorePoint scorePoint = new ScorePoint("6.3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc1, ref answer_doc1, keyValues, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，所有绿色的文本应修改为“标题2”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文本“{key}”未设置样式为“标题2”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.3.2异常!(" + ex.Message + ")"); }

                    try
                    {
                        //检查样式属性(用户文件、标准文件、样式ID、属性集合、检查样式来源是否一致、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.3.3", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 2", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，“标题2”样式的字号应修改为“小四”");

                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2”样式的{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.3.3异常!(" + ex.Message + ")"); }

                    // Numbering for the chapter headings is compared on four properties: start
                    // value, number format, level text and the suffix after the number. For 第1章
                    // followed by a space, OOXML stores a level text containing a %n placeholder
                    // and a suffix value of space.
                    try
                    {
                        //检查每个段落格式(用用户文件、标准文件、多个段落的文本与段落数量、检查属性集合、匹配模式、检查方式)
                        JObject keyValues = new JObject();
                        keyValues.Add("总则", 1);
                        keyValues.Add("考核体系", 2);
                        keyValues.Add("考核实施", 1);
                        keyValues.Add("考核结果的应用", 1);
                        keyValues.Add("考核面谈与绩效改进", 1);
                        keyValues.Add("考核结果的管理", 1);
                        keyValues.Add("附则", 1);
                        ScorePoint scorePoint = new ScorePoint("6.3.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc1, ref answer_doc1, keyValues, new List<string> { "start_val", "numFmt_val", "lvlText_val", "suff_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，“标题1”样式的编号应修改为自动编号如“第1章”，且编号之后为空格");
        
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”自动编号设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.3.4异常!(" + ex.Message + ")"); }

                    // The same four numbering properties, checked over every article heading in
                    // the list shared with 6.3.2.
                    try
                    {
                        //检查每个段落格式(用用户文件、标准文件、多个段落的文本与段落数量、检查属性集合、匹配模式、检查方式)
                        JObject keyValues = new JObject();
                        keyValues.Add("目的", 1);
                        keyValues.Add("原则", 1);
                        keyValues.Add("指导思想", 1);
                        keyValues.Add("适用范围", 1);
                        keyValues.Add("考核对象", 1);
                        keyValues.Add("考核内容", 1);
                        keyValues.Add("考核方式", 1);
                        keyValues.Add("考核机构", 1);
                        keyValues.Add("考核周期", 1);
                        keyValues.Add("考核流程", 1);
                        keyValues.Add("考核结果等级分布", 1);
                        keyValues.Add("培训", 1);
                        keyValues.Add("岗位轮换和晋升", 1);
                        keyValues.Add("调薪", 1);
                        keyValues.Add("审批流程", 1);
                        keyValues.Add("考核面谈", 2);
                        keyValues.Add("绩效改进", 5);
                        keyValues.Add("考核指标和结果的修正", 1);
                        keyValues.Add("考核结果反馈", 1);
                        keyValues.Add("考核结果归档", 1);
                        keyValues.Add("考核结果申诉", 1);
                        keyValues.Add("本办法由事业部人力资源部负责制订、解释及修订", 1);
                        keyValues.Add("本办法自发布之日起开始实施", 1);
                        ScorePoint scorePoint = new ScorePoint("6.3.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc1, ref answer_doc1, keyValues, new List<string> { "start_val", "numFmt_val", "lvlText_val", "suff_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，“标题2”样式的编号应修改为自动编号如“第1条”，且编号之后为空格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”自动编号设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.3.5异常!(" + ex.Message + ")"); }

                    // Only the row and column counts of the first table are compared, not its
                    // content.
                    try
                    {
                        //检查表格属性(用户文件、标准文件、表格索引、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.4.1", CheckPrs.CheckTableProperties(ref user_doc1, ref answer_doc1, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("管理办法.docx中，第2章中标记为红色的文本应转换为4行3列的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将第2章红色文字内容转换为4行3列的表格");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.4.1异常!(" + ex.Message + ")"); }

                    // With the argument order described at 4.2.1, this covers rows 2 to 4 of
                    // column 3.
                    try
                    {
                        //检查指定行列单元格属性(用户文件、标准文件、表格索引、行索引起始、行索引结束、列索引起始、列索引结束、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.4.2", CheckPrs.CheckTableCellsProperties(ref user_doc1, ref answer_doc1, 1, 2, 3, 4, 3, new List<string> { "vMerge_val", "vMerge" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，应合并第2章中表格的第2～4行的第3列");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前第2～4行的第3列未合并");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.4.2异常!(" + ex.Message + ")"); }

                    // Walks the 4×3 cells of the first table and records a key of the form
                    // row行col列 as true for each cell whose first-paragraph colour is 000000 or not
                    // set at all; an unset colour counts as black here.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.4.3", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) => {
                            for (int row = 1; row <= 4; row++)
                            {
                                for (int col = 1; col <= 3; col++)
                                {
                                    JObject tempValues = GetPrs.GetTableCellParagraphProperties(ref doc, 1, row, col, new List<string> { "color_val" }, 1);
                                    // A cell with another colour adds no key. Example: a red cell
                                    // at row 2, column 3 leaves 2行3列 missing, and that text fills
                                    // {key} in the message.
                                    if (tempValues["color_val"] != null && tempValues["color_val"].ToString() == "000000") values.Add(string.Format("{0}行{1}列", row, col), true);
                                    else if (tempValues["color_val"] == null) values.Add(string.Format("{0}行{1}列", row, col), true);
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，第2章中表格的文字颜色应修改为“黑色,文字1”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前第{key}单元格【字体颜色】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.4.3异常!(" + ex.Message + ")"); }

                    // Table index 2 is the chapter-4 table; its row and column counts are
                    // compared.
                    try
                    {
                        //检查表格属性(用户文件、标准文件、表格索引、检查属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.4.4", CheckPrs.CheckTableProperties(ref user_doc1, ref answer_doc1, 2, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("管理办法.docx中，第4章中标记为红色的文本应转换为2行6列的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将第4章红色文字内容转换为2行6列的表格");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.4.4异常!(" + ex.Message + ")"); }

                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.4.5", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) => {
                            for (int row = 1; row <= 2; row++)
                            {
                                for (int col = 1; col <= 6; col++)
                                {
                                    // This reads table index 2, the chapter 4 table, as 6.4.4
                                    // does. The loop covers rows 1 to 2 and
                                    // columns 1 to 6.
                                    JObject tempValues = GetPrs.GetTableCellParagraphProperties(ref doc, 2, row, col, new List<string> { "color_val" }, 1);
                                    // Same colour rule as 6.4.3: 000000 or no colour adds the
                                    // cell's key, giving up to 12 keys for the 2×6 grid.
                                    if (tempValues["color_val"] != null && tempValues["color_val"].ToString() == "000000") values.Add(string.Format("{0}行{1}列", row, col), true);
                                    else if (tempValues["color_val"] == null) values.Add(string.Format("{0}行{1}列", row, col), true);
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("管理办法.docx中，第4章中表格的文字颜色应修改为“黑色,文字1”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前第{key}单元格【字体颜色】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.4.5异常!(" + ex.Message + ")"); }

                    // Blank lines are counted with section index 1, and the mode is SMALLER rather
                    // than EQUAL, so the result depends on how the candidate's count orders
                    // against the answer's rather than on an exact match.
                    try
                    {
                        //检查空行数量(用户文件、标准文件、文档中节索引、匹配方式、检查方式)
                        ScorePoint scorePoint = new ScorePoint("6.5.1", CheckPrs.CheckBlankLineCounts(ref user_doc1, ref answer_doc1, 1, CheckPrs.Mode.SMALLER));
                        scorePoint.setDescription("管理办法.docx中，应删除所有空行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未删除所有空行数");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.5.1异常!(" + ex.Message + ")"); }

                    // The answer closes before the candidate, as in the first phase.
                    Common.Close(ref answer_doc1);
                }
                Common.Close(ref user_doc1);
            }

            // Third phase: Word.docx is reopened into the same user_doc and answer_doc fields that
            // were closed at the end of the first phase.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // The answer copy is opened with user_file, the same string as answer_file.
                if (Common.Open(answer_file_path, user_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Looks at the last cell of the first body table and reads its first OLE
                    // object through MyOpenXmlElement. An embedded object passes when DrawAspect
                    // is Icon and the icon image's relationship id resolves to an ImagePart. A
                    // linked object passes when its relationship URI contains the 管理办法.docx name,
                    // without the icon test.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            Body body = doc.MainDocumentPart.Document.Body;
                            Table table = body?.Elements<Table>().First();
                            if (table != null)
                            {
                                TableCell tableCell = table.Descendants<TableCell>().LastOrDefault();
                                if (tableCell != null && tableCell.Descendants<EmbeddedObject>().Any())
                                {
                                    string rId1 = "";
                                    string rId2 = "";
                                    if (new MyOpenXmlElement(tableCell).Element("OLEObject", 1).Value("DrawAspect") == "Icon")
                                    {
                                        // rId1 is set only in the icon case, from the last VML
                                        // ImageData in the cell, so an embedded object not shown
                                        // as an icon leaves it empty and fails.
                                        if (tableCell.Descendants<ImageData>().Any()) rId1 = tableCell.Descendants<ImageData>().LastOrDefault().RelationshipId?.Value?.ToString();
                                    }
                                    if (new MyOpenXmlElement(tableCell).Element("OLEObject", 1).Value("Type") == "Embed")
                                    { 
                                        rId2 = new MyOpenXmlElement(tableCell).Element("OLEObject", 1).Value("id");
                                        // GetPartById throws for an unknown id, so a dangling
                                        // relationship surfaces as a 7.1 exception message rather
                                        // than a zero score. The early return skips the
                                        // linked-object test.
                                        if(rId1 != "" && rId1 != null && doc.MainDocumentPart.GetPartById(rId1) as ImagePart != null)
                                        {
                                            values["OleObject"] = true;
                                            return;
                                        }
                                    }
                                    else if (new MyOpenXmlElement(tableCell).Element("OLEObject", 1).Value("Type") == "Link")
                                    {
                                        rId2 = new MyOpenXmlElement(tableCell).Element("OLEObject", 1).Value("id");
                                        // GetReferenceRelationship also throws when the id is not
                                        // a reference relationship of the main part, which ends
                                        // 7.1 in its catch.
                                        if (rId2 != "" && rId2 != null && doc.MainDocumentPart.GetReferenceRelationship(rId2).Uri.ToString().Contains(answer_file1)) values["OleObject"] = true;
                                    }
                                }
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格右下角单元格中应插入“管理办法.docx”，且显示为图标，图标下方的题注文字应修改为“指标说明”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档最后，未正确插入图标");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")"); }

                    // Compares all field codes of paragraph 1 in row 1, column 2 of the first
                    // table with the answer's as a whole; for this helper the arguments are table,
                    // row, column. The patterns in 8.2.1 are written without spaces and with
                    // nested fields in braces, which shows the form this property must take for a
                    // string match.
                    try
                    {
                        //检查指定单元格段落属性(用户文件、标准文件、表格索引、行索引、列索引、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.1", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 2, new List<string> { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第1行2列单元格应设置相应的邮件合并域");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格1行2列单元格的邮件合并域未设置正确。");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")"); }

                    // Same field-code comparison for row 1, column 4.
                    try
                    {
                        //检查指定单元格段落属性(用户文件、标准文件、表格索引、行索引、列索引、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.2", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 4, new List<string> { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第1行4列单元格应设置相应的邮件合并域");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格1行4列单元格的邮件合并域未设置正确。");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1.2异常!(" + ex.Message + ")"); }

                    // Same field-code comparison for row 2, column 2.
                    try
                    {
                        //检查指定单元格段落属性(用户文件、标准文件、表格索引、行索引、列索引、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.3", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 2, 2, new List<string> { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第2行2列单元格应设置相应的邮件合并域");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格2行2列单元格的邮件合并域未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1.3异常!(" + ex.Message + ")"); }

                    // Same field-code comparison for row 2, column 4.
                    try
                    {
                        //检查指定单元格段落属性(用户文件、标准文件、表格索引、行索引、列索引、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.4", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 2, 4, new List<string> { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第2行4列单元格应设置相应的邮件合并域");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格2行4列单元格的邮件合并域未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1.4异常!(" + ex.Message + ")"); }

                    // Same field-code comparison for row 4, column 2.
                    try
                    {
                        //检查指定单元格段落属性(用户文件、标准文件、表格索引、行索引、列索引、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.5", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 4, 2, new List<string> { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第4行2列单元格应设置相应的邮件合并域");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格4行2列单元格的邮件合并域未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1.5异常!(" + ex.Message + ")"); }

                    // Same field-code comparison for row 5, column 2.
                    try
                    {
                        //检查指定单元格段落属性(用户文件、标准文件、表格索引、行索引、列索引、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.6", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 5, 2, new List<string> { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第5行2列单元格应设置相应的邮件合并域");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格5行2列单元格的邮件合并域未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1.6异常!(" + ex.Message + ")"); }

                    // Same field-code comparison for row 6, column 2.
                    try
                    {
                        //检查指定单元格段落属性(用户文件、标准文件、表格索引、行索引、列索引、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.7", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 6, 2, new List<string> { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第6行2列单元格应设置相应的邮件合并域");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格6行2列单元格的邮件合并域未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1.7异常!(" + ex.Message + ")"); }

                    // Reads row 4, column 4 and removes the literal numeric picture switch \#0.0
                    // from its field codes. This point therefore scores the merge field alone,
                    // while 8.1.9 reads the same cell unchanged and scores the one-decimal format.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 4, 4, new List<string> { "all_field_codes" }, 1);
                            // Example: a field code ending in \#0.0 loses exactly that ending; a
                            // different switch, such as \#0.00, stays in place and is compared
                            // whole.
                            if (values["all_field_codes"] != null) values["all_field_codes"] = values["all_field_codes"].ToString().Replace("\\#0.0", "");

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第4行4列单元格应设置相应的邮件合并域");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格4行4列单元格的邮件合并域未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1.8异常!(" + ex.Message + ")"); }

                    // Unlike 8.1.8, the field codes are not stripped, so both the merge field and
                    // the \#0.0 switch must match the answer's for the higher 0.7 maximum.
                    try
                    {
                        //检查指定单元格段落属性(用户文件、标准文件、表格索引、行索引、列索引、检查属性集合、段落索引、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.1.9", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 4, 4, new List<string> { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第4行4列单元格格式小数位数应修改为“1”");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格4行4列单元格的邮件合并域未设置正确，或者未保留1位小数");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1.9异常!(" + ex.Message + ")"); }

                    // Reads row 8, column 2. Either of two equivalent IF forms passes: below 70
                    // gives 不合格, otherwise 合格; or 70 and above gives 合格, otherwise 不合格.
                    try
                    {
                        //检查自定义属性(用户文件、标准文件、函数：参数1：用户文档，参数二：自定义属性集合、检查方式)
                        ScorePoint scorePoint = new ScorePoint("8.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 8, 2, new List<string> { "all_field_codes" }, 1);
                            if (values["all_field_codes"] != null)
                            {
                                // A match replaces the text with true. Any other form keeps the
                                // raw field-code string in values for the comparison.
                                if (values["all_field_codes"].ToString().Contains("IF{MERGEFIELD综合成绩}<70不合格合格") || values["all_field_codes"].ToString().Contains("IF{MERGEFIELD综合成绩}>=70合格不合格")) values["all_field_codes"] = true;
                            }

                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，表格第8行2列单元格应设置相应的域规则");
                        // This point calls no setSolution, unlike the others.
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格8行2列单元格的域规则未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.2.1异常!(" + ex.Message + ")"); }

                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            // The fourth phase uses Common.OpenDoc, which returns its messages instead of taking
            // openDocErrors by ref. Success is judged by whether user_doc2, and later answer_doc2,
            // end up non-null.
            foreach (string error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2)) openDocErrors.Add(error);
            if (user_doc2 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, user_file2, ref answer_doc2)) openDocErrors.Add(error);
                if (answer_doc2 != null)
                {
                    // Like 6.1.1, this runs only after the file has opened, so a missing 合并文档.docx
                    // gives open errors and no 8.3.1 entry.
                    try
                    {
                        //检查文件是否存在(用户文件路径、文件名称)
                        ScorePoint scorePoint = new ScorePoint("8.3.1", CheckPrs.CheckFileExists(user_file_path, user_file2));
                        scorePoint.setDescription("应存在“合并文档.docx”文件");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前未存在文档“合并文档.docx”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.3.1异常" + ex.Message); }

                    Common.Close(ref answer_doc2);
                }
                Common.Close(ref user_doc2);
            }

            //将自动统计分数赋值给result-<score>
            if (data.HasValues) result.Add("data", data);
            // OpenDocErrors and WrongInfo are added only when non-empty, just as data is added
            // only when it has values.
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count, Score and Style are always present. Count is the number of point results, so
            // if every candidate file fails to open, both Count and Score are 0.
            result.Add("Count", data.Count);
			result.Add("Score", totalScore);
			result.Add("Style", "Table");
			return result;
        }
    }
}
