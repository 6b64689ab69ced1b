/*
 * Grades one Word exercise by opening the student's document and a reference answer document,
 * running thirteen score points against them, and returning a JObject report. Check is the only
 * entry point. It opens the student document, then the answer document, and only when both open
 * does it run the points in a fixed order and then close both. Each point builds a ScorePoint from
 * a CheckPrs comparison and sets its description, maximum and message template. It then appends
 * its Result to data, adds its UserScore to totalScore and copies its messages into wrongInfo.
 * These instance fields are shared by every point and are read at the end to assemble the report.
 */
namespace Word.Questions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json.Linq;
    using Word;
    /// <summary>
    /// All per-run state lives in instance fields that start empty only at construction, so a
    /// second Check call on the same instance appends to the first run's arrays and adds to its
    /// score.
    /// </summary>
    internal class question_142633
    {
        // 初始化输出的数据模块
        JObject result = new JObject();

        // 初始化输出的数据模块
        JArray data = new JArray();

        // 初始化错误类型是“无法运行宏/脚本”的数据模块
        JArray openDocErrors = new JArray();

        // 初始化错误类型是“答案错误”的数据模块
        JArray wrongInfo = new JArray();

        // 初始化得分数据
        double totalScore = 0;

        // 学生文件位置
        const string user_file = "Word.docx";

        /// <summary>
        /// 源文件位置
        /// </summary>
        const string source_file = "Word素材.docx";

        /// <summary>
        /// Name handed to Common.Open for the answer document; it is the same text as user_file, so
        /// both opens pass the same file name with different paths.
        /// </summary>
        const string answer_file = "Word.docx";

        /// <summary>
        /// 用户文档（学生应当进行操作的文档）
        /// </summary>
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;

        DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;

        /// <summary>
        /// Reference document opened second; every comparison reads it together with user_doc, and
        /// it is closed before user_doc.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;

        /// <summary>
        /// 程序可用性检测
        /// </summary>
        /// <returns>返回“available”</returns>
        public string Availability()
        {
            // Returns a constant without reading any field or opening any document.
            return "available";
        }

        /// <summary>
        /// 检查函数，程序唯一入口
        /// </summary>
        /// <param name="user_file_path">考生文件路径</param>
        /// <param name="source_file_path">原始文档路径</param>
        /// <param name="answer_file_path">标准答案路径</param>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 判断目标文档是否能正确打开
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // The answer document is opened only after the student document has opened. If
                // this open fails, no score point runs, but user_doc is still closed below and
                // openDocErrors is kept for the report.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // 评分点1.1
                    try
                    {
                        // The file-exists check takes the path and file name directly, so this
                        // 2-point item is scored from the file system rather than from the opened
                        // user_doc.
                        ScorePoint sp11 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        sp11.Description = "考生文件夹下应存在文档“Word.docx”";
                        sp11.Solution = "";
                        sp11.TotalScore = 2;
                        sp11.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp11.WrongInfoTemplet = "当前未存在文档“Word.docx”";
                        data.Add(sp11.Result);

                        // Summing every TotalScore set in Check gives
                        // 2+1+1+0.5+0.5+3.5+3+3+3.5+3+4.5+3.5+1 = 30, the highest Score a report
                        // can carry.
                        totalScore += sp11.UserScore;
                        foreach (string item in sp11.WrongInfo)
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        // An exception is turned into a message carrying the point's number, and
                        // control moves on to the next point, so one failing check does not stop
                        // the rest; a point that throws while its ScorePoint is built adds nothing
                        // to data or totalScore.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }

                    // 评分点2.1
                    try
                    {
                        // CheckCustomProperties receives both documents and a lambda that fills a
                        // JObject from one document; the same lambda is given for both, so the
                        // keys it writes are what the EQUAL mode compares.
                        ScorePoint sp21 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The JObject indexer yields null for a missing key, which is why
                                // each value is checked for null before ToString below.
                                JObject sZ = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { "pgSz_w", "pgSz_h" });
                                // Sizes are compared as text: 21 by 29.7 is A4 portrait and 29.7
                                // by 21 is A4 landscape, and both set size to true. Any other
                                // pair, or a value written as 21.0, adds no size key at all, so
                                // the object stays empty instead of holding false.
                                if (sZ["pgSz_w"] != null && sZ["pgSz_w"].ToString() == "21" && sZ["pgSz_h"] != null && sZ["pgSz_h"].ToString() == "29.7")
                                    values.Add("size", true);
                                else if (sZ["pgSz_w"] != null && sZ["pgSz_w"].ToString() == "29.7" && sZ["pgSz_h"] != null && sZ["pgSz_h"].ToString() == "21")
                                    values.Add("size", true);
                            }, CheckPrs.Mode.EQUAL
                            ));
                        sp21.Description = "Word.docx中，纸张大小应设置为A4";
                        sp21.Solution = "";
                        sp21.TotalScore = 1;
                        sp21.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp21.WrongInfoTemplet = "当前未将纸张大小设置为A4";
                        data.Add(sp21.Result);

                        totalScore += sp21.UserScore;
                        foreach (string item in sp21.WrongInfo)
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }

                    // 评分点2.2
                    try
                    {
                        // Orientation is a separate point from 2.1, so a landscape A4 page sets
                        // size to true in 2.1 but is compared here on pgSz_orient alone, read from
                        // the same -1 section.
                        ScorePoint sp22 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_orient" }, CheckPrs.Mode.EQUAL));
                        sp22.Description = "Word.docx中，纸张方向应设置为纵向";
                        sp22.Solution = "";
                        sp22.TotalScore = 1;
                        sp22.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp22.WrongInfoTemplet = "当前未将纸张方向设置为纵向";
                        data.Add(sp22.Result);

                        totalScore += sp22.UserScore;
                        foreach (string item in sp22.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }

                    // 评分点2.3
                    try
                    {
                        // Both margins are keys of one point worth 0.5 in total; the template's
                        // {key} and {userValue} placeholders let a message name the margin and its
                        // current value in cm.
                        ScorePoint sp23 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp23.Description = "Word.docx中，上、下页边距均应设置为2.5cm";
                        sp23.Solution = "";
                        sp23.TotalScore = 0.5;
                        sp23.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp23.WrongInfoTemplet = "当前{key}设置错误,当前为{userValue}cm";
                        data.Add(sp23.Result);

                        totalScore += sp23.UserScore;
                        foreach (string item in sp23.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }

                    // 评分点2.4
                    try
                    {
                        // Same pattern as 2.3 for the left and right margins, again 0.5 for both
                        // keys together.
                        ScorePoint sp24 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp24.Description = "Word.docx中，左、右页边距均应设置为3.2cm";
                        sp24.Solution = "";
                        sp24.TotalScore = 0.5;
                        sp24.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp24.WrongInfoTemplet = "当前{key}设置错误,当前为{userValue}cm";
                        data.Add(sp24.Result);

                        totalScore += sp24.UserScore;
                        foreach (string item in sp24.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常" + e.Message);
                    }

                    // 评分点3.1
                    try
                    {
                        ScorePoint sp31 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Both heading styles are gathered into one object under their
                                // style names, so a single differing property in either style
                                // fails the whole 3.5-point item. values.Add throws on a repeated
                                // key, which the two distinct names avoid.
                                values.Add("heading 1",
                                GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string> {
                            "keepNext", "keepLines",
                            "pBdr_bottom_val", "pBdr_bottom_sz",
                            "spacing_after", "spacing_line", "outlineLvl_val",
                            "color_val", "color_themeColor",
                            "sz_val",
                            "lang_eastAsia"}, true)
                                );

                                // This key list differs from heading 1's: it adds spacing_before
                                // and b, and drops the bottom border keys and spacing_line.
                                values.Add("heading 2", GetPrs.GetStyleProperties(ref doc, "heading 2",
                                new List<string> {
                            "keepNext", "keepLines",
                            "spacing_before", "spacing_after", "outlineLvl_val", "b",
                            "color_val", "color_themeColor",
                            "sz_val",
                            "lang_eastAsia"}, true));
                            }, CheckPrs.Mode.EQUAL
                            ));
                        sp31.Description = "Word.docx中，文档样式库中应存在“Word_样式标准.docx”文件的文档样式库中的“标题1，标题样式一”和“标题2，标题样式二”";
                        sp31.Solution = "";
                        sp31.TotalScore = 3.5;
                        sp31.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp31.WrongInfoTemplet = "当前未将“标题1，标题样式一”和“标题2，标题样式二”正确复制到“Word.docx”文档样式库中";
                        data.Add(sp31.Result);

                        totalScore += sp31.UserScore;
                        foreach (string item in sp31.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }

                    // 评分点4.1
                    try
                    {
                        // No paragraph list is passed; the two documents and the style name are
                        // the only inputs, and the template's {key} stands for the text of a
                        // paragraph that fails.
                        ScorePoint sp41 = new ScorePoint("4.1", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 1"));
                        sp41.Description = "Word.docx中，所有红颜色文字段落应应用“标题1，标题样式一”段落样式";
                        sp41.Solution = "";
                        sp41.TotalScore = 3;
                        sp41.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp41.WrongInfoTemplet = "当前段落“{key}”未应用“标题1，标题样式一”样式";
                        data.Add(sp41.Result);

                        totalScore += sp41.UserScore;
                        foreach (string item in sp41.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }

                    // 评分点5.1
                    try
                    {
                        // Mirror of 4.1 for heading 2, with the same 3-point weight.
                        ScorePoint sp51 = new ScorePoint("5.1", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 2"));
                        sp51.Description = "Word.docx中，所有绿颜色文字段落应应用“标题2，标题样式二”段落样式";
                        sp51.Solution = "";
                        sp51.TotalScore = 3;
                        sp51.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp51.WrongInfoTemplet = "当前段落“{key}”未应用“标题2，标题样式二”样式";
                        data.Add(sp51.Result);

                        totalScore += sp51.UserScore;
                        foreach (string item in sp51.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }

                    // 评分点6.1
                    try
                    {
                        // Break counts of the two documents are compared in EQUAL mode; the
                        // template reports the user's remaining count through {userValue}.
                        ScorePoint sp61 = new ScorePoint("6.1", CheckPrs.CheckBreakCount(ref user_doc, ref answer_doc, "", CheckPrs.Mode.EQUAL));
                        sp61.Description = "Word.docx中，出现的所有“软回车”符号（手动换行符）应更改为“硬回车”符号（段落标记）";
                        sp61.Solution = "";
                        sp61.TotalScore = 3.5;
                        sp61.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp61.WrongInfoTemplet = "当前未将全部“软回车”符号更改为“硬回车”符号，仍存在{userValue}个“软回车”符号";
                        data.Add(sp61.Result);

                        totalScore += sp61.UserScore;
                        foreach (string item in sp61.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常" + e.Message);
                    }

                    // 评分点7.1
                    try
                    {
                        // Only ind_firstLineChars of the Normal style is read, so indentation
                        // applied directly to paragraphs rather than to the style does not enter
                        // this comparison.
                        ScorePoint sp71 = new ScorePoint("7.1", CheckPrs.CheckStyleProperties(
                            ref user_doc, ref answer_doc, "Normal", new List<string> { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        sp71.Description = "Word.docx中，“正文”样式的段落格式应设置为首行缩进两个字符";
                        sp71.Solution = "";
                        sp71.TotalScore = 3;
                        sp71.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp71.WrongInfoTemplet = "当前样式“正文”{key}设置错误";
                        data.Add(sp71.Result);

                        totalScore += sp71.UserScore;
                        foreach (string item in sp71.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常" + e.Message);
                    }

                    // 评分点8.1
                    try
                    {
                        ScorePoint sp81 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // values is a ref parameter and is replaced here by the header
                                // object of the -1 section's default header, so anything it held
                                // before is dropped.
                                values = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string> { "all_field_codes" });
                                if (values["all_field_codes"] != null)
                                {
                                    // "\\l" in a normal C# literal is the two characters backslash
                                    // and l. Every occurrence is removed from the field code text,
                                    // so two codes that differ only by that switch give the same
                                    // string and compare equal.
                                    string value = values["all_field_codes"].ToString().Replace("\\l", "");
                                    values["all_field_codes"] = value;
                                }
                            }, CheckPrs.Mode.EQUAL
                            )
                        );

                        sp81.Description = "Word.docx中，页眉区域应自动显示当前页中样式为“标题1，标题样式一”的文字";
                        sp81.Solution = "";
                        sp81.TotalScore = 4.5;
                        sp81.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp81.WrongInfoTemplet = "当前页眉设置错误";
                        data.Add(sp81.Result);

                        totalScore += sp81.UserScore;
                        foreach (string item in sp81.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常" + e.Message);
                    }

                    // 评分点9.1
                    try
                    {
                        ScorePoint sp91 = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // The chart is looked for starting at the paragraph matched by the
                                // anchor text and searching downward, so a chart placed before
                                // that paragraph is not found here.
                                values["chart"] = GetPrs.GetOpenXmlElementExists(ref doc, "总结关键业务要点", 1, Common.Direction.Down, new List<string> { "chart" }, Common.MatchMode.Text)["chart"];
                                // The line chart grouping is read from chart 1, the same chart
                                // that 9.2 and the series loop below use.
                                values["lineChart"] = GetPrs.GetChartProperties(ref doc, 1, new List<string> { "lineChart_grouping_val" })["lineChart_grouping_val"];

                                DocumentFormat.OpenXml.Drawing.Charts.Chart chart = Common.GetChart(ref doc, 1);

                                // Without a chart, no series keys are added, so only chart and
                                // lineChart take part in the comparison.
                                if (chart != null)
                                {
                                    // count is shared by all series, so suffixes keep rising
                                    // across different repeated names rather than restarting per
                                    // name.
                                    int count = 0;
                                    foreach (DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries ls in chart.PlotArea?.Descendants<DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries>())
                                    {
                                        // The regex keeps only characters from 一 to 龥
                                        // (U+4E00–U+9FA5) and then 年 is removed, so the key is the
                                        // series' Chinese text without that character; digits,
                                        // Latin letters and spaces are dropped.
                                        string year = System.Text.RegularExpressions.Regex.Replace(ls.InnerText.ToString(), @"[^一-龥]", "").Replace("年", "");
                                        // JObject.Add throws on an existing key, so a repeated
                                        // name gets a counter suffix: series yielding A, A, B, A
                                        // become keys A, A1, B, A2.
                                        if (values[year] != null)
                                        {
                                            values[year + (++count).ToString()] = true;
                                            continue;
                                        }
                                        values.Add(year, true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            )
                        );

                        sp91.Description = "Word.docx中，第4个段落后（标题为“目标”的段落之前）应以题目要求的数据方式插入一个折线图图表";
                        sp91.Solution = "";
                        sp91.TotalScore = 3.5;
                        sp91.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp91.WrongInfoTemplet = "当前未在文档的第4个段落后插入一个折线图图表";
                        data.Add(sp91.Result);

                        totalScore += sp91.UserScore;
                        foreach (string item in sp91.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常" + e.Message);
                    }

                    // 评分点9.2
                    try
                    {
                        // Only the title of chart 1 is compared, and this call passes no
                        // CheckPrs.Mode, unlike the other comparisons.
                        ScorePoint sp92 = new ScorePoint("9.2", CheckPrs.CheckChartProperties(
                            ref user_doc, ref answer_doc, 1, new List<string> { "title" }
                            )
                        );

                        sp92.Description = "Word.docx中，折线图图表的标题应设置为“公司业务指标”";
                        sp92.Solution = "";
                        sp92.TotalScore = 1;
                        sp92.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp92.WrongInfoTemplet = "当前图表标题设置错误";
                        data.Add(sp92.Result);

                        totalScore += sp92.UserScore;
                        foreach (string item in sp92.WrongInfo) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常" + e.Message);
                    }

                    // Closed inside the branch that opened it and before user_doc, so it is not
                    // closed when its open failed.
                    Common.Close(ref answer_doc);
                }

                // Reached whether or not the answer document opened, so the student document is
                // closed in both cases.
                Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo are added only when non-empty, so a reader must
            // treat each as optional. Count, Score and Style are always present; when the user
            // document failed to open, Count and Score are both 0.
            if (data.Any())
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

            // Count is the number of Result entries in data, so a point that threw before data.Add
            // is not counted.
            result.Add("Count", data.Count);

            //得分
            result.Add("Score", totalScore);

            //评分表样式
            result.Add("Style", "Table");
            return result;
        }
    }
}
