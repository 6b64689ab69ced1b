/*
 * Grades one presentation task by comparing a candidate's PPT.pptx with an answer copy of the same
 * name, and returns a JSON report. Check opens the candidate document first, and opens the answer
 * document only if that worked. It then runs 25 independent scoring points, each built from a
 * CheckPrs comparison wrapped in a ScorePoint that carries its description, maximum score,
 * wrong-info template and marking mode. Every point appends its result to the shared data array,
 * adds its user score to totalScore and copies its messages into wrongInfo, so these fields act as
 * accumulators for a single call. Both documents are closed after the points run, and the arrays
 * and score are packed into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
namespace Ppt.Questions
{
    /// <summary>
    /// Keeps all per-call state in instance fields, so each Check call needs a fresh instance. A
    /// second call on the same object would keep adding to the same arrays and score, and
    /// results.Add would throw on keys already present, because JObject.Add rejects a duplicate
    /// property name.
    /// </summary>
    class wps_142901
    {
        /// <summary>
        /// Running sum of getUserScore over the points that reach their score line. The maximums
        /// configured below add up to 20: 0.5 for 1.1.1, 3.5 for the seven titles, 5 for the five
        /// body checks, 1 each for 2.1, 3.1, 4.1 and 5.1, 2.5 for the five header cells, and 1.5
        /// each for 5.2, 6.1 and 7.1.
        /// </summary>
        double totalScore = 0;
        
        /// <summary>
        /// Report returned by Check; it is filled only at the very end, after every point has run
        /// or been skipped.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that reached data.Add, in the order the points appear below;
        /// its length becomes Count in the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc for either document, reported under OpenDocErrors
        /// only when there is at least one.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback lines from every point's getWrongInfo, plus one line for each point that threw,
        /// reported as WrongInfo.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// The candidate and answer file names are the same string; each is passed to
        /// Common.OpenDoc together with the matching path argument of Check.
        /// </summary>
        const string user_file = "PPT.pptx";
        const string answer_file = "PPT.pptx";
        /// <summary>
        /// Filled through ref by Common.OpenDoc. Check treats null as a failed open and then skips
        /// all grading that needs the document.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument answer_doc;
        /// <summary>
        /// Returns a fixed string and reads or changes no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// When the candidate document can't be opened, no point runs and the report holds Score 0
        /// and Count 0, plus whatever OpenDoc errors were collected. When only the answer document
        /// fails, the candidate document is still closed before the report is built.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Errors from opening are copied into openDocErrors whether or not the open succeeded;
            // success is judged only by user_doc being non-null afterwards.
            foreach (string e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(e);
            }
			// The answer file is opened only once the candidate file is available, so a missing
			// candidate file also leaves answer_doc null and never opened.
			if(user_doc != null)
			{
				// Errors for the answer file join the same array as the candidate's, after them.
				foreach (string e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
				{
					openDocErrors.Add(e);
				}
				// Every scoring point runs only when both documents are open. Each sits in its own
				// try block, so a point that throws adds one line to wrongInfo and the later
				// points still run.
				if(answer_doc != null)
				{

                    //1.1.1
                    try
                    {
                        // The extractor reports only whether the document it is handed is
                        // non-null. Both documents go to CheckOpenXmlElementProperties with this
                        // one extractor and CheckMode.Equal. Inside this branch both fields were
                        // just checked non-null, so the false case arises only if a null reaches
                        // the delegate some other way.
                        ScorePoint currentScorepoint = new ScorePoint("1.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            // A fresh JObject is built on every call of the delegate, so the
                            // single key doc is added once and JObject.Add never meets a
                            // duplicate.
                            if (doc != null) properties.Add("doc", true);
                            else properties.Add("doc", false);
                            return properties;
                        }, null, CheckPrs.CheckMode.Equal));
                        // 1.1.1 is configured through setter methods; the later points use
                        // properties with the same roles: Description, Solution, TotalSocre,
                        // WrongInfoTemplet and MarkingMode.
                        currentScorepoint.setDescription("考生文件夹下应存在“PPT.pptx”文件");
                        currentScorepoint.setSolution("");
                        // Maximum for this point, one part of the total of 20 that the configured
                        // maximums add up to.
                        currentScorepoint.setTotalScore(0.5);
                        currentScorepoint.setWrongInfoTemplet("当前未存在“PPT.pptx”");
                        // Every point in this file is given this same marking mode.
                        currentScorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // All settings are applied before any of the three getters runs. If a step
                        // here throws, the catch skips the rest of the block, so a throw after
                        // data.Add leaves a result row without its score.
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        // getWrongInfo yields strings that are copied one by one into the shared
                        // wrongInfo array, so messages keep the order of the points.
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        // The message names the point id and the exception text. A point that
                        // throws before its score line adds nothing to totalScore.
                        wrongInfo.Add("评分点1.1.1异常!(" + e.Message + ")");
                    }

                    //1.2.1
                    try
                    {
                        // Slide 1 is looked up by placeholder type ctrTitle, the centred-title
                        // type of PresentationML title slides, while slides 2 to 7 below use
                        // title. Each title call passes the two title names in the list and a
                        // single key made of the slide number and _sp, here 1_sp.
                        ScorePoint currentScorepoint = new ScorePoint("1.2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第1张幻灯片标题内容应设置为“WPS Office 2019图书策划案”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        // Template text containing the literal token {userValue} in braces; the
                        // same template is used by all seven title points.
                        currentScorepoint.WrongInfoTemplet = "当前标题为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + e.Message + ")");
                    }

                    //1.2.2
                    try
                    {
                        // Same call as 1.2.1, but with slide 2, placeholder type title and key
                        // 2_sp; 1.2.3 to 1.2.7 repeat it for slides 3 to 7.
                        ScorePoint currentScorepoint = new ScorePoint("1.2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第2张幻灯片标题内容应设置为“推荐作者简介”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前标题为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.2异常!(" + e.Message + ")");
                    }

                    //1.2.3
                    try
                    {
                        ScorePoint currentScorepoint = new ScorePoint("1.2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第3张幻灯片标题内容应设置为“WPS Office 2019 的十大优势”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前标题为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }

                    //1.2.4
                    try
                    {
                        // Slide 4, key 4_sp. As with every title point, only the one shape key is
                        // requested, so no paragraph-level key of the title is among the compared
                        // keys.
                        ScorePoint currentScorepoint = new ScorePoint("1.2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第4张幻灯片标题内容应设置为“新版图书读者定位”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前标题为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.4异常!(" + e.Message + ")");
                    }

                    //1.2.5
                    try
                    {
                        ScorePoint currentScorepoint = new ScorePoint("1.2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "5_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第5张幻灯片标题内容应设置为“WPS演示2019创新的功能体验”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前标题为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.5异常!(" + e.Message + ")");
                    }

                    //1.2.6
                    try
                    {
                        ScorePoint currentScorepoint = new ScorePoint("1.2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "6_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第6张幻灯片标题内容应设置为“2020年同类图书销量统计”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前标题为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.6异常!(" + e.Message + ")");
                    }

                    //1.2.7
                    try
                    {
                        // Last title check; slide 7 is also the slide read by 1.3.5, 5.1 and 5.2.
                        ScorePoint currentScorepoint = new ScorePoint("1.2.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "7_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第7张幻灯片标题内容应设置为“新版图书创作流程示意”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前标题为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.7异常!(" + e.Message + ")");
                    }

                    //1.3.1
                    try
                    {
                        // Body placeholder of slide 2, found by type body and the names in the
                        // list. Besides the whole-shape key 2_sp, level keys follow the pattern
                        // slide_sp_txBody_p{n}_pPr_lvl. They are listed here for paragraphs 1, 3,
                        // 4, 5 and 6 only, so paragraphs 0 and 2 have no level key of their own in
                        // this point.
                        ScorePoint currentScorepoint = new ScorePoint("1.3.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "2_sp", "2_sp_txBody_p1_pPr_lvl", "2_sp_txBody_p3_pPr_lvl", "2_sp_txBody_p4_pPr_lvl", "2_sp_txBody_p5_pPr_lvl", "2_sp_txBody_p6_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第2张幻灯片标题下方占位符中内容应为“图书策划方案.docx”文件中的“李文博......《WPS表格之函数与公式》”文本，且文本级别与“图书策划方案.docx”文件中的一致";
                        currentScorepoint.Solution = "";
                        // Body points weigh 1, twice a title point.
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前第2张幻灯片的主体内容和段落级别未设置正确";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.1异常!(" + e.Message + ")");
                    }

                    //1.3.2
                    try
                    {
                        // Slide 3 lists a level key for every paragraph from p0 to p9, ten in all,
                        // besides the whole-shape key 3_sp.
                        ScorePoint currentScorepoint = new ScorePoint("1.3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "3_sp", "3_sp_txBody_p0_pPr_lvl", "3_sp_txBody_p1_pPr_lvl", "3_sp_txBody_p2_pPr_lvl", "3_sp_txBody_p3_pPr_lvl", "3_sp_txBody_p4_pPr_lvl", "3_sp_txBody_p5_pPr_lvl", "3_sp_txBody_p6_pPr_lvl", "3_sp_txBody_p7_pPr_lvl", "3_sp_txBody_p8_pPr_lvl", "3_sp_txBody_p9_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中第3张幻灯片标题下方占位符中内容应为“图书策划方案.docx”文件中的“更直观......访问工作信息”文本，且文本级别与“图书策划方案.docx”文件中的一致";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前第3张幻灯片的主体内容和段落级别未设置正确";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.2异常!(" + e.Message + ")");
                    }

                    //1.3.3
                    try
                    {
                        // Slides 4 and 5 pass only the whole-shape key, so no paragraph-level key
                        // is compared, in line with descriptions that ask for the text alone.
                        ScorePoint currentScorepoint = new ScorePoint("1.3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中第4张幻灯片标题下方占位符中内容应为“图书策划方案.docx”文件中的“信息工作者......院校教材”文本";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前第4张幻灯片的主体内容未设置正确";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.3异常!(" + e.Message + ")");
                    }

                    //1.3.4
                    try
                    {
                        ScorePoint currentScorepoint = new ScorePoint("1.3.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "5_sp" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中第5张幻灯片标题下方占位符中内容应为“图书策划方案.docx”文件中的“在新增的后台......智能图形图片布局”文本";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前第5张幻灯片的主体内容未设置正确";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.4异常!(" + e.Message + ")");
                    }

                    //1.3.5
                    try
                    {
                        // Slide 7's text may sit in a placeholder or in a SmartArt graphic. The
                        // extractor therefore builds a set of found phrases from both sources and
                        // hands that set to the comparison instead of the raw text.
                        ScorePoint currentScorepoint = new ScorePoint("1.3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                            {
                                JObject properties = new JObject();
                                // The seven phrases searched for in the placeholder text; only the
                                // ones found become keys.
                                List<string> sample_texts = new List<string>() { "确定选题", "选定作者", "选题沟通", "图书编写", "编辑审校", "排版印刷", "上市发行" };
                                // Asks GetShapeProperties for key 7_sp on slide 7, passing the
                                // first phrase as its string argument and null where the name list
                                // goes in the CheckShapePropertiesInSlide calls.
                                JObject properties_ = GetPrs.GetShapeProperties(ref doc, new List<int>() { 7 }, "确定选题", "", null, 1, new List<string>() { "7_sp" });
                                // JObject's indexer returns null for an absent key, so a slide
                                // without that key contributes no phrases and the loop is skipped.
                                if (properties_["7_sp"] != null)
                                {
                                    string value = properties_["7_sp"].ToString();
                                    foreach (string item in sample_texts)
                                    {
                                        // Contains is an ordinal, case-sensitive substring test,
                                        // so a phrase counts wherever it appears in the text.
                                        // Phrases not found get no key at all rather than false.
                                        // Example: text holding 确定选题 and 选定作者 adds just those two
                                        // keys, each set to true.
                                        if (value.Contains(item)) properties[item] = true;
                                    }
                                }
                                // properties_ is reused for the SmartArt node texts of slide 7,
                                // read with the same four numbers and trailing 1 as the table and
                                // layout calls below.
                                properties_ = GetPrs.GetSmartArtData(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                                foreach (var item in properties_)
                                {
                                    // Every non-empty value becomes a key after trimming, so a
                                    // node text already found in the placeholder just sets the
                                    // same key to true again. Example: placeholder yields 确定选题;
                                    // SmartArt yields " 确定选题 " and 图书编写; the result has the two
                                    // keys 确定选题 and 图书编写.
                                    if (item.Value.ToString().Length > 0)
                                        properties[item.Value.ToString().Trim()] = true;
                                }
                                // The returned object holds only true values keyed by phrase, and
                                // is empty when neither source yields text.
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中第7张幻灯片标题下方占位符中内容应为“图书策划方案.docx”文件中的“确定选题......上市发行”文本，且文本级别与“图书策划方案.docx”文件中的一致";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前第7张幻灯片的主体内容未设置正确";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.5异常!(" + e.Message + ")");
                    }

                    //2.1
                    try
                    {
                        // Compares the layout of slide 1 in the two documents; the false argument
                        // and Equal mode are passed to CheckSlideLayout unchanged.
                        ScorePoint currentScorepoint = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第1张幻灯片的版式应为“标题幻灯片”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前版式为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    //3.1
                    try
                    {
                        ScorePoint currentScorepoint = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                            {
                                // Colour scheme read for a one-element slide list containing slide
                                // 1; the key checked next carries the same slide number.
                                JObject properties = GetPrs.GetColorScheme(ref doc, new List<int> { 1 });
                                // A scheme name containing neither listed substring is replaced by
                                // true, so any such theme yields the same value. A name containing
                                // either substring stays a string. Contains is case-sensitive, so
                                // only those exact spellings keep the name. Any other keys
                                // returned by GetColorScheme pass to the comparison unchanged.
                                if (properties["1_clrScheme_name"] != null && !properties["1_clrScheme_name"].ToString().Contains("新版空白演示配色") && !properties["1_clrScheme_name"].ToString().Contains("Office"))
                                    properties["1_clrScheme_name"] = true;
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal)
                            );
                        currentScorepoint.Description = "PPT.pptx中，应为演示文稿应用一种主题";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前演示文稿未设置一种主题";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    //4.1
                    try
                    {
                        // All table checks target slide 6 with the same four numbers and trailing
                        // 1 as the SmartArt calls. 4.1 asks for the keys tbl_tr_cnt and
                        // tbl_gridCol_cnt, which its description pairs with 6 rows and 5 columns.
                        ScorePoint currentScorepoint = new ScorePoint("4.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第6张幻灯片中应存在一个6行5列的表格";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前未插入一个6行5列的表格";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }

                    //4.2
                    try
                    {
                        // Cell keys are written row_column followed by tc: 1_1tc is row 1, column
                        // 1. Points 4.3 to 4.6 walk columns 2 to 5 of the same row, at 0.5 each.
                        ScorePoint currentScorepoint = new ScorePoint("4.2", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第6张幻灯片中表格的第1行第1列单元格中应存在文字“图书名称”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前表格1行1列的内容为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    //4.3
                    try
                    {
                        ScorePoint currentScorepoint = new ScorePoint("4.3", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_2tc" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第6张幻灯片中表格的第1行第2列单元格中应存在文字“出版社”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前表格1行2列的内容为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }

                    //4.4
                    try
                    {
                        ScorePoint currentScorepoint = new ScorePoint("4.4", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_3tc" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第6张幻灯片中表格的第1行第3列单元格中应存在文字“作者”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前表格1行3列的内容为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }

                    //4.5
                    try
                    {
                        ScorePoint currentScorepoint = new ScorePoint("4.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_4tc" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第6张幻灯片中表格的第1行第4列单元格中应存在文字“定价”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前表格1行4列的内容为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }

                    //4.6
                    try
                    {
                        // Last header cell, row 1 column 5; the five cell points together give
                        // 2.5.
                        ScorePoint currentScorepoint = new ScorePoint("4.6", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_5tc" }, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第6张幻灯片中表格的第1行第5列单元格中应存在文字“销量”";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 0.5;
                        currentScorepoint.WrongInfoTemplet = "当前表格1行5列的内容为“{userValue}”";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }

                    //5.1
                    try
                    {
                        // Layout check of the SmartArt graphic on slide 7, reduced to a single
                        // comparable word before the comparison.
                        ScorePoint currentScorepoint = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                            {
                                // Same four numbers and trailing 1 as the table checks and the
                                // SmartArt read in 1.3.5.
                                JObject properties = GetPrs.GetSmartArtLayoutPart(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                                // Any value containing the lower-case text process, for instance a
                                // hypothetical myprocess3, is replaced by exactly process, so
                                // different process layouts compare equal. A value without it,
                                // including one spelled with a capital P, is kept as it is.
                                if (properties["7"] != null && properties["7"].ToString().Contains("process"))
                                    properties["7"] = "process";
                                return properties;
                            }
                            , null, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第7张幻灯片中应存在一个智能图形，且为流程图";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1;
                        currentScorepoint.WrongInfoTemplet = "当前未存在一个流程图类型的智能图形";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1常!(" + e.Message + ")");
                    }

                    //5.2
                    try
                    {
                        // Unlike the other SmartArt and table calls, these four numbers are
                        // widened by 360000 each way. The first two are -360000 instead of 0, and
                        // the last two are 12552000 = 12192000 + 360000 and 7218000 = 6858000 +
                        // 360000. Null is passed where the shape checks pass a key list.
                        ScorePoint currentScorepoint = new ScorePoint("5.2", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 7, -360000, -360000, 12552000, 7218000, 1, null, CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，第7张幻灯片中的智能图形内文字应为该幻灯片中标题下方的文字，且文本级别一致";
                        currentScorepoint.Solution = "";
                        // 5.2, 6.1 and 7.1 weigh 1.5 each, the largest maximums in the file.
                        currentScorepoint.TotalSocre = 1.5;
                        currentScorepoint.WrongInfoTemplet = "当前智能图形的内容未设置正确";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2常!(" + e.Message + ")");
                    }

                    //6.1
                    try
                    {
                        // Only the show name and mode are passed; the slide numbers in the
                        // description (1, 2, 4 and 7) don't appear in the call.
                        ScorePoint currentScorepoint = new ScorePoint("6.1", CheckPrs.CheckCustomShow(ref user_doc, ref answer_doc, "放映方案1", CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，应为演示文稿创建名称为“放映方案1”，且包含第1、2、4、7张幻灯片的放映方式";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1.5;
                        currentScorepoint.WrongInfoTemplet = "当前自定义幻灯片放映“放映方案1”未设置正确";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1常!(" + e.Message + ")");
                    }

                    //7.1
                    try
                    {
                        // Second custom show, same call with the other name; its description lists
                        // slides 1, 2, 3, 5 and 6.
                        ScorePoint currentScorepoint = new ScorePoint("7.1", CheckPrs.CheckCustomShow(ref user_doc, ref answer_doc, "放映方案2", CheckPrs.CheckMode.Equal));
                        currentScorepoint.Description = "PPT.pptx中，应为演示文稿创建名称为“放映方案2”，且包含第1、2、3、5、6张幻灯片的放映方式";
                        currentScorepoint.Solution = "";
                        currentScorepoint.TotalSocre = 1.5;
                        currentScorepoint.WrongInfoTemplet = "当前自定义幻灯片放映“放映方案2”未设置正确";
                        currentScorepoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(currentScorepoint.getResult());
                        totalScore += currentScorepoint.getUserScore();
                        foreach (string item in currentScorepoint.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1常!(" + e.Message + ")");
                    }
                    // Closed after the last point, still inside the branch where it was opened.
                    // Every point catches Exception, so this line is reached whatever the points
                    // throw.
                    answer_doc.Close();
				}
                // The candidate document is closed whether or not the answer document opened.
                user_doc.Close();
			}

            // HasValues is false for an empty array, so the data key is left out when no point
            // produced a result, for example after a failed open.
            if (data.HasValues) results.Add("data", data);
            // Any() here is LINQ over the array's tokens; like data, empty message arrays are left
            // out of the report.
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score and Count are always present. Count is the number of result rows, at most 25,
            // not the number of points attempted.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Fixed value added to every report.
            results.Add("Style", "Table");
            return results;
        }
    }
}
