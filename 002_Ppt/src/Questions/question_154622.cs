/*
 * Grades two presentation tasks by comparing values read from the student's decks with the same
 * values read from the answer decks, then returns one JObject. Check first opens the user copy and
 * then the answer copy of user_file and runs six score points on the title and subtitle
 * placeholders of slide 1; it closes both, then repeats this with the second file pair and two
 * score points on slide 4. Each score point builds a ScorePoint from a CheckPrs comparison, may
 * swap its wrong-info message based on the user's extracted values, and appends to the fields
 * data, wrongInfo and totalScore. Those fields are created with the instance and only appended to,
 * so each Check call needs a fresh instance.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Ppt.GetPrs;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ppt.Questions
{
    class question_154622
    {
        /// <summary>
        /// Running sum of getUserScore over every score point that finished without throwing. The
        /// declared maxima are 10+10+15+10+10+15 for the first file and 15+15 for the second, 100
        /// in all.
        /// </summary>
        private double totalScore;

        /// <summary>
        /// Each name is joined with the matching path argument by Common.OpenDoc, so the user and
        /// answer copies share one file name but sit under different directories.
        /// </summary>
        private const string user_file = "WPS演示1.pptx";
        private const string source_file = "WPS演示1.pptx";
        private const string answer_file = "WPS演示1.pptx";
        private PresentationDocument user_doc;
        private PresentationDocument source_doc;
        private PresentationDocument answer_doc;

        private const string user_file_2 = "WPS演示2.pptx";
        private const string source_file_2 = "WPS演示2.pptx";
        private const string answer_file_2 = "WPS演示2.pptx";
        private PresentationDocument user_doc_2;
        private PresentationDocument source_doc_2;
        private PresentationDocument answer_doc_2;

        public string Availability() { return "available"; }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Open failures are collected as text rather than thrown. If user_doc is still null
            // afterwards, every score point of the first question is skipped, so none of them adds
            // a data entry or any score.
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(err);
            if (user_doc != null)
            {
                // The answer deck is opened only once the user deck is open, so a missing user
                // file never leaves an answer package open.
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(err);
                if (answer_doc != null)
                {
                    // 1.（素养考查点：文本字体设置）（10分）（中等）
                    // 评分点1.1
                    try
                    {
                        // 主标题 文本框 只有1个文本框
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckFont(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        // The comparison above reads key "1_ea_typeface" from the single shape on
                        // slide 1 that matches placeholder type "ctrTitle" and name "标题". It runs
                        // on both decks with CheckMode.Equal.
                        sp.setDescription("WPS演示1.pptx中，第1张幻灯片主标题文本框中的文字的字体应设置为“隶书”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前第1张幻灯片主标题文本框中的文字的字体为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // A typeface still equal to "微软雅黑" is taken as untouched and gets the
                        // "未修改" message; any other value keeps the template, which shows the
                        // user's value. The null test stops the comparison from throwing when the
                        // key is absent.
                        if (user_data["1_ea_typeface"] != null && user_data["1_ea_typeface"].ToString() == "微软雅黑") sp.setWrongInfoTemplet("当前第1张幻灯片主标题文本框中的文字的字体未修改");
                        // Result, score and messages are read only after the template is final. An
                        // exception anywhere earlier in the try skips all three, so the point
                        // scores zero and leaves only an "异常" line carrying its id.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message +")"); }

                    // 评分点1.2
                    try
                    {
                        // 主标题 文本框 只有1个文本框
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示1.pptx中，第1张幻灯片主标题文本框中的文字的字号应设置为“32”磅");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前第1张幻灯片主标题文本框中的文字的字号未设置为“32”磅");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // An empty user object means no size was found on the title run, which is
                        // reported as unchanged rather than as a wrong size.
                        if (!user_data.HasValues) sp.setWrongInfoTemplet("当前第1张幻灯片主标题文本框中的文字的字号未修改");
                        else
                        {
                            if (user_data["1_sp_txBody_p0_r0_rPr_sz"] != null)
                            {
                                // DrawingML sz is in hundredths of a point, so "3200" / 100 gives
                                // 32. Integer division truncates, so "1050" is shown as 10. A
                                // non-integer value makes int.Parse throw, and the catch turns
                                // that into the 1.2 exception message.
                                int sz = int.Parse(user_data["1_sp_txBody_p0_r0_rPr_sz"].ToString()) / 100;
                                sp.setWrongInfoTemplet("当前第1张幻灯片主标题文本框中的文字的字号为“" + sz.ToString() +  "磅”");
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.2异常!(" + e.Message + ")"); }

                    // 评分点1.3
                    try
                    {
                        // 主标题
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1,
                            new List<string> { "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val", "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_lumMod_val", "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_lumOff_val",
                                                "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_dist", "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_dir", "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_algn",
                                                "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw_schemeClr_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示1.pptx中，第1张幻灯片主标题的预设样式应设置为“填充-黑色，文本1，轮廓-背景1，清晰阴影-着色5”");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("当前第1张幻灯片主标题的预设样式未设置为“填充-黑色，文本1，轮廓-背景1，清晰阴影-着色5”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // Seven keys are requested. When exactly one comes back, the preset style
                        // is reported as unchanged; any other count keeps the generic "未设置"
                        // message.
                        if (user_data.Count == 1) sp.setWrongInfoTemplet("当前第1张幻灯片主标题的预设样式未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    // 评分点1.4
                    try
                    {
                        // 副标题 文本框 只有1个文本框
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckFont(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示1.pptx中，第1张幻灯片副标题文本框中的文字的字体应设置为“黑体”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前第1张幻灯片副标题文本框中的文字的字体为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // Same untouched test as 1.1, applied to the subtitle placeholder
                        // "subTitle" named "副标题".
                        if (user_data["1_ea_typeface"] != null && user_data["1_ea_typeface"].ToString() == "微软雅黑") sp.setWrongInfoTemplet("当前第1张幻灯片副标题文本框中的文字的字体未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.4异常!(" + e.Message + ")"); }

                    // 评分点1.5
                    try
                    {
                        // 副标题 文本框 只有1个文本框
                        ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示1.pptx中，第1张幻灯片副标题文本框中的文字的字号应设置为“20”磅");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前第1张幻灯片副标题文本框中的文字的字号未设置为“20”磅");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // Same size handling as 1.2. The 20-point target would appear in the data
                        // as sz "2000".
                        if (!user_data.HasValues) sp.setWrongInfoTemplet("当前第1张幻灯片副标题文本框中的文字的字号未修改");
                        else
                        {
                            if (user_data["1_sp_txBody_p0_r0_rPr_sz"] != null)
                            {
                                int sz = int.Parse(user_data["1_sp_txBody_p0_r0_rPr_sz"].ToString()) / 100;
                                sp.setWrongInfoTemplet("当前第1张幻灯片副标题文本框中的文字的字号为“" + sz.ToString() + "磅”");
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5异常!(" + e.Message + ")"); }

                    // 评分点1.6
                    try
                    {
                        // 副标题
                        ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1,
                            new List<string> { "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val", "1_sp_txBody_p0_r0_rPr_solidFill_schemeClr_lumMod_val"
                                                }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示1.pptx中，第1张幻灯片副标题文本框中的文字的字体颜色应设置为“海洋绿，着色2，深色25%”");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("当前第1张幻灯片副标题文本框中的文字的字体颜色未设置为“海洋绿，着色2，深色25%”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // Only the scheme colour and its lumMod are compared here. When neither is
                        // found, the colour counts as unchanged.
                        if (!user_data.HasValues) sp.setWrongInfoTemplet("当前第1张幻灯片副标题文本框中的文字的字体颜色未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.6异常!(" + e.Message + ")"); }

                    // Both documents are closed and nulled only after all six try blocks. Each
                    // block catches its own exceptions, so this point is always reached once the
                    // answer deck has opened.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            // ---分割线---

            // 2(素养考查点：段落格式设置)（30分）（中等）
            // 评分点2.1
            foreach (string err in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2)) openDocErrors.Add(err);
            // The second file pair is opened independently. A failure in the first pair does not
            // stop these points from being graded, and its errors sit alongside those from this
            // pair.
            if (user_doc_2 != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2)) openDocErrors.Add(err);
                if (answer_doc_2 != null)
                {
                    // The delegate is handed to CheckPrs and run on each document in turn. It asks
                    // GetShapeProperties for the spacing after of paragraph 0 and the line spacing
                    // of paragraph 1 in the shape on slide 4 selected by the text "然而多年过去了". This
                    // keeps the key set the same for user and answer.
                    GetPropertiesDelegate d1 = delegate (ref PresentationDocument doc)
                    {
                        return GetShapeProperties(ref doc, new List<int> { 4 }, "然而多年过去了", "", null, 1, new List<string> {
                        "4_sp_txBody_p0_pPr_spcAft_spcPts_val", "4_sp_txBody_p1_pPr_lnSpc_spcPct_val" });
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, d1, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示2.pptx中，第4页幻灯片中两段内容文本的段落格式应设置为“段后10磅、1.5倍行距”");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("当前第4页幻灯片中两段内容文本的段落格式未设置为“段后10磅、1.5倍行距”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // The untouched case requires that only the line-spacing key came back and
                        // that it equals "100000". DrawingML spcPct counts thousandths of a
                        // percent, so that value is single spacing.
                        if (user_data.Count == 1 && user_data["4_sp_txBody_p1_pPr_lnSpc_spcPct_val"] != null && user_data["4_sp_txBody_p1_pPr_lnSpc_spcPct_val"].ToString() == "100000") sp.setWrongInfoTemplet("当前第4页幻灯片中两段内容文本的段落格式未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常!(" + e.Message + ")"); }

                    // Reassigning d1 does not affect 2.1, whose comparison has already run. This
                    // version reads only the bullet character of paragraph 1.
                    d1 = delegate (ref PresentationDocument doc)
                    {
                        return GetShapeProperties(ref doc, new List<int> { 4 }, "然而多年过去了", "", null, 1, new List<string> {
                        "4_sp_txBody_p1_pPr_buChar_char" });
                    };
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, d1, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("WPS演示2.pptx中，第4页幻灯片中两段内容文本的项目符号应设置为“小圆点”样式");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("当前第4页幻灯片中两段内容文本的项目符号未设置为“小圆点”样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp.getUserData();
                        // No bullet character found on paragraph 1 is reported as unchanged.
                        if (!user_data.HasValues) sp.setWrongInfoTemplet("当前第4页幻灯片中两段内容文本的项目符号未修改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2异常!(" + e.Message + ")"); }

                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }

            // "data" is added only when at least one point completed. Open errors appear both
            // under "OpenDocErrors" and inside "WrongInfo". Score, Count (the number of completed
            // points) and Style are always present.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
                foreach (var e in openDocErrors) wrongInfo.Add(e);
            }
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// Shared accumulators that every score point and the final assembly write to. They are
        /// initialised once per instance.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
    }
}
