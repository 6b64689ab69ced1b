/*
 * Grades a submitted PowerPoint file against an answer file and returns a JSON object with
 * per-point results, error lists and a summed score. Check opens the user document and then the
 * answer document through Common.OpenDoc, and returns early if either one comes back null.
 * Otherwise it runs a fixed sequence of scoring points, each inside its own try/catch. Most points
 * build an anonymous delegate that reads a JObject of named properties from a document and pass
 * it, with both documents, to CheckPrs.CheckOpenXmlElementProperties; the others call a dedicated
 * CheckPrs method. Every point feeds the shared data array, totalScore and wrongInfo, which Check
 * packs into results after closing both documents.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

// 三、Check方法返回的Json结果格式
// {"data":[
//      {"ScorePointId":"1.1","WrongInfo":[],"Score":0.5},
//      {"ScorePointId":"1.2","WrongInfo":[],"Score":0.5}
//         ],
//  ”Score”:1.19}
// 1.内嵌data项，包含每个评分点的结果
// ScorePointId项表示评分点名
// WrongInfo项表示该评分点下错误的地方数组
// Score项，表示该评分点的得分
// 2.内嵌OpenDocErrors项，包含打开文档是遇到的异常（文件损坏，文档为空，格式转换失败等）
// OpenDocErrors项目为Json数组
// 3.Score项，表示此题目的总得分
namespace Ppt.Questions
{
    /// <summary>
    /// Holds the state of one grading run: the running score, the two opened documents and the JSON
    /// containers that Check fills and returns. Nothing resets them, so one instance serves one
    /// Check call.
    /// </summary>
    class question_142629
    {
        /// <summary>
        /// Running sum of each finished point's user score. The totals set across all points add up
        /// to 3 + 1 + 4×1 + 2×1 + 3×1.5 + 2×1 + 2×1 + 3×0.5 = 20.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// Passed as the second argument of Common.OpenDoc next to the real path. The user and
        /// answer documents use the same value.
        /// </summary>
        private const string user_file = "ppt.pptx";
        private const string answer_file = "ppt.pptx";
        /// <summary>
        /// Both are filled through ref by Common.OpenDoc, and a null afterwards is what Check
        /// treats as an open failure. Each document that was opened is closed before Check returns.
        /// </summary>
        private PresentationDocument user_doc, answer_doc;

        /// <summary>
        /// Returns a constant status string. It reads no state and does not depend on Check having
        /// run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Grades one submission in a fixed order: user document, answer document, points 1.1
        /// through 7.3, then closing and packing results. The containers are never cleared and
        /// JObject.Add rejects a key that is already present, so a second call on the same instance
        /// would throw when Score is added again.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开文档，进行文档必要的预处理，如打开加密的文档，canvas文档
            foreach (string str in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Messages are collected whether or not the document ends up non-null. Only the
                // null check below decides on the early return.
                openDocErrors.Add(str);
            }
            //如果文档打开出现问题，直接返回结果
            if (user_doc == null)
            {
                //保存结果
                if (data.HasValues)
                    results.Add("data", data);
                //如果OpenDocErrors非空，保存结果
                if (openDocErrors.Any())
                    results.Add("OpenDocErrors", openDocErrors);
                //如果WrongInfo非空，保存结果
                if (wrongInfo.Any())
                    results.Add("WrongInfo", wrongInfo);

                // No scoring point has run yet, so data is empty. This result carries Score 0,
                // Count 0, Style and the open errors only.
                results.Add("Score", totalScore);
                results.Add("Count", data.Count);
                // Every return path adds Style as the constant "Table".
                results.Add("Style", "Table");

                return results;
            }

            // The answer document is opened only after the user document succeeded. Its messages
            // join the same openDocErrors array, after any messages for the user file.
            foreach (string str in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
            {
                openDocErrors.Add(str);
            }
            //如果文档打开出现问题，直接返回结果
            if (answer_doc == null)
            {
                // The user document is already open at this point, so it is closed before
                // returning. The answer document is null and needs no closing.
                user_doc.Close();

                //保存结果
                if (data.HasValues)
                    results.Add("data", data);
                //如果OpenDocErrors非空，保存结果
                if (openDocErrors.Any())
                    results.Add("OpenDocErrors", openDocErrors);
                //如果WrongInfo非空，保存结果
                if (wrongInfo.Any())
                    results.Add("WrongInfo", wrongInfo);

                results.Add("Score", totalScore);
                results.Add("Count", data.Count);
                results.Add("Style", "Table");

                return results;
            }

            //幻灯片级别的属性
            //评分点1.1
            //ppt.pptx中，应存在9张幻灯片，且内容来自ppt素材.docx
            GetPrs.GetPropertiesDelegate getProperties;
            // Delegate for point 1.1. It gathers title text for slides 2, 3, 4 and 6, body text
            // for slides 2 to 4, passage checks on slides 6 to 8, and an image hash for the
            // picture on slides 1, 6, 7 and 8. A failed passage check or a missing hash leaves its
            // key out instead of setting it to false.
            getProperties = delegate(ref PresentationDocument doc)
            {
                JObject properties = new JObject();

                // The keys read back from these calls, such as "6_sp" below, match the names in
                // the final list argument. The 1 and the hint lists are passed as they stand.
                JObject properties_sp = GetPrs.GetShapeProperties(ref doc, new List<int>{ 2, 3, 4, 6 }, "", "title", new List<string>() { "标题" }, 1, new List<string>{ "2_sp", "3_sp", "4_sp", "6_sp" });
                foreach (KeyValuePair<string, JToken> property in properties_sp)
                {
                    // Full-width and ASCII colons are both stripped, so a title typed as "X：" and
                    // one typed as "X:" both reduce to "X".
                    properties.Add(property.Key, property.Value.ToString().Replace("：", "").Replace(":", ""));
                }
                // Body text comes back under the same "N_sp" names as the titles above. The
                // "_body" suffix added below keeps JObject.Add from throwing on a duplicate key
                // such as "2_sp".
                properties_sp = GetPrs.GetShapeProperties(ref doc, new List<int> { 2, 3, 4, }, "", "body", new List<string> { "内容", "文本", "矩形" }, 1, new List<string> { "2_sp", "3_sp", "4_sp" });
                foreach (KeyValuePair<string, JToken> property in properties_sp)
                {
                    // Each value drops full-width dots and the dot-plus-two-spaces sequence, then
                    // is trimmed. For example, "1．Text " becomes "1Text".
                    properties.Add(property.Key + "_body", property.Value.ToString().Replace("．", "").Replace(".  ", "").Trim());
                }
                properties_sp = GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "IaaS(Infrastructure-as-a", "", new List<string> { "内容", "文本", "矩形" }, 1, new List<string> { "6_sp" });
                // Spaces are removed from the extracted text before an ordinal, case-sensitive
                // substring test against the full passage. A null shape or a mismatch leaves
                // "6_sp_body" out of the object.
                if ((null != properties_sp["6_sp"]) && properties_sp["6_sp"].ToString().Replace(" ", "").Contains("IaaS(Infrastructure-as-a-Service)：基础设施即服务。消费者通过Internet可以从完善的计算机基础设施获得服务。Iaas通过网络向用户提供计算机（物理机和虚拟机）、存储空间、网络连接、负载均衡和防火墙等基本计算资源；用户在此基础上部署和运行各种软件，包括操作系统和应用程序。"))
                    properties.Add("6_sp_body", true);
                // Same pattern for slide 7. The text passed to the helper is only the opening of
                // the expected passage, and the full passage is tested afterwards.
                properties_sp = GetPrs.GetShapeProperties(ref doc, new List<int> { 7 }, "PaaS(Platform-as-a", "", new List<string> { "内容", "文本", "矩形" }, 1, new List<string> { "7_sp" });
                if ((null != properties_sp["7_sp"]) && properties_sp["7_sp"].ToString().Replace(" ", "").Contains("PaaS(Platform-as-a-Service)：平台即服务。PaaS实际上是指将软件研发的平台作为一种服务，以SaaS的模式提交给用户。平台通常包括操作系统、编程语言的运行环境、数据库和Web服务器，用户在此平台上部署和运行自己的应用。用户不能管理和控制底层的基础设施，只能控制自己部署的应用。"))
                    properties.Add("7_sp_body", true);
                // Same pattern for slide 8, with its own opening text and passage.
                properties_sp = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "SaaS(Software-as-a", "", new List<string> { "内容", "文本", "矩形" }, 1, new List<string> { "8_sp" });
                if ((null != properties_sp["8_sp"]) && properties_sp["8_sp"].ToString().Replace(" ", "").Contains("SaaS(Software-as-a-Service)：软件即服务。它是一种通过Internet提供软件的模式，用户无需购买软件，而是向提供商租用基于Web的软件，来管理企业经营活动。云提供商在云端安装和运行应用软件，云用户通过云客户端使用软件。云用户不能管理应用软件运行的基础设施和平台，只能做有限的应用程序设置。"))
                    properties.Add("8_sp_body", true);

                // All four picture lookups pass the same box arguments and differ only in slide
                // number. A null hash leaves that slide's key out.
                properties_sp = GetPrs.GetPicturePropertiesInSlide(ref doc, 1, -360000, -360000, 12552000, 7218000, new List<string> { "image_hash" });
                if (null != properties_sp["image_hash"])
                    properties.Add("1_image_hash", properties_sp["image_hash"]);
                properties_sp = GetPrs.GetPicturePropertiesInSlide(ref doc, 6, -360000, -360000, 12552000, 7218000, new List<string> { "image_hash" });
                if (null != properties_sp["image_hash"])
                    properties.Add("6_image_hash", properties_sp["image_hash"]);
                properties_sp = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, -360000, -360000, 12552000, 7218000, new List<string> { "image_hash" });
                if (null != properties_sp["image_hash"])
                    properties.Add("7_image_hash", properties_sp["image_hash"]);
                properties_sp = GetPrs.GetPicturePropertiesInSlide(ref doc, 8, -360000, -360000, 12552000, 7218000, new List<string> { "image_hash" });
                if (null != properties_sp["image_hash"])
                    properties.Add("8_image_hash", properties_sp["image_hash"]);

                return properties;
            };
            try
            {
                // The delegate is handed over together with both documents. The ScorePoint wraps
                // whatever JSON the check returns under id 1.1, worth 3 points.
                ScorePoint Score1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score1_1.setDescription("ppt.pptx中，应存在9张幻灯片，且内容来自ppt素材.docx");
                Score1_1.setSolution("");
                Score1_1.setTotalScore(3.0);
                Score1_1.setWrongInfoTemplet("当前第{key}张幻灯片的内容未设置正确");
                Score1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                // Only this point's entry is appended to data and only its user score is added to
                // totalScore.
                data.Add(Score1_1.getResult());
                totalScore += Score1_1.getUserScore();
                JArray WrongInfo_1_1 = new JArray();
                foreach (string one_wrong in Score1_1.getWrongInfo())
                {
                    // A wrong-info line carrying a key such as "6_sp_body" or "1_image_hash" is
                    // reduced to the slide number: "6_sp_body" becomes "6_body" after the first
                    // Replace and "6" after the second. Each cleaned line goes to both the point's
                    // own array and the shared wrongInfo.
                    string WrongInfo = one_wrong.Replace("_sp", "").Replace("_body", "").Replace("_image_hash", "");
                    WrongInfo_1_1.Add(WrongInfo);
                    wrongInfo.Add(WrongInfo);
                }
                // The point's own wrong info is replaced with the cleaned list built above.
                Score1_1.setWrongInfo(WrongInfo_1_1);
            }
            catch (Exception e)
            {
                // An exception anywhere in this block, including one from the check helper,
                // records its message and skips the data entry and score for 1.1. Later points
                // still run, so Count can end up lower than the number of points.
                wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
            }
            try
            {
                // Slides 1 through 9 are all listed with the type "sldNum" and keys "1_sp" to
                // "9_sp". Stripping "_sp" below turns a key such as "5_sp" into "5".
                ScorePoint Score1_2 = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, "", "sldNum", null, 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp" }));
                Score1_2.setDescription("ppt.pptx中，每张幻灯片都应有幻灯片编号");
                Score1_2.setSolution("");
                Score1_2.setTotalScore(1.0);
                Score1_2.setWrongInfoTemplet("当前第{key}张幻灯片的编号未设置正确");
                Score1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score1_2.getResult());
                totalScore += Score1_2.getUserScore();
                JArray WrongInfo_1_2 = new JArray();
                foreach (string one_wrong in Score1_2.getWrongInfo())
                {
                    string WrongInfo = one_wrong.Replace("_sp", "");
                    WrongInfo_1_2.Add(WrongInfo);
                    wrongInfo.Add(WrongInfo);
                }
                Score1_2.setWrongInfo(WrongInfo_1_2);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
            }

            // Delegate for 2.1. It counts how many of the four run keys ending in ln,
            // ln_solidFill, pattFill and effectLst exist for the first run of the first paragraph
            // of the slide-1 shape that holds the given text.
            getProperties = delegate(ref PresentationDocument doc)
            {
                JObject properties = new JObject();

                JObject properties_slide = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "云计算简介", "", null, 1, null);
                List<string> preKeys = new List<string>();
                preKeys.Add("1_sp_txBody_p0_r0_rPr_ln");
                preKeys.Add("1_sp_txBody_p0_r0_rPr_ln_solidFill");
                preKeys.Add("1_sp_txBody_p0_r0_rPr_pattFill");
                preKeys.Add("1_sp_txBody_p0_r0_rPr_effectLst");
                int cnt = 0;
                foreach (string preKey in preKeys)
                {
                    if (properties_slide[preKey] != null)
                    {
                        cnt++;
                    }
                }
                // At least two of the four keys must exist. With ln and effectLst present, cnt is
                // 2 and "art" is set. With ln alone, cnt is 1 and the object stays empty.
                if (cnt > 1)
                {
                    properties.Add("art", true);
                }
                return properties;
            };

            //幻灯片属性
            //评分点2.1
            //ppt.pptx中，第1张幻灯片“云计算简介”应为艺术字
            try
            {
                // Compares the delegate's output, which is either empty or holds "art", for the
                // two documents.
                ScorePoint Score2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score2_1.setDescription("ppt.pptx中，第1张幻灯片“云计算简介”应为艺术字");
                Score2_1.setSolution("");
                Score2_1.setTotalScore(1.0);
                Score2_1.setWrongInfoTemplet("当前文本“云计算简介”未设置为艺术字");
                Score2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score2_1.getResult());
                totalScore += Score2_1.getUserScore();
                foreach (string one_wrong in Score2_1.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
            }
            //评分点2.2
            //ppt.pptx中，第1张幻灯片的副标题中应输入XXXX年XX月XX日
            try
            {
                // Slide 1, with the two 1 arguments and true passed as they stand. Read as a
                // regular expression, ".*年.*月.*日" accepts any text with 年, then 月, then 日 in that
                // order and anything or nothing between them, so the pattern itself does not
                // require digits.
                ScorePoint Score2_2 = new ScorePoint("2.2", CheckPrs.CheckHasTextInSlide(ref user_doc, ref answer_doc, 1, 1, ".*年.*月.*日", true));
                Score2_2.setDescription("ppt.pptx中，第1张幻灯片的副标题中应输入XXXX年XX月XX日");
                Score2_2.setSolution("");
                Score2_2.setTotalScore(1.0);
                Score2_2.setWrongInfoTemplet("当前副标题未设置日期“XXXX年XX月XX日”");
                Score2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score2_2.getResult());
                totalScore += Score2_2.getUserScore();
                foreach (string one_wrong in Score2_2.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
            }
            //评分点2.3
            //ppt.pptx中，第1张幻灯片的副标题中应输入考生XXX
            try
            {
                // As a regular expression, "考生.*" matches "考生" followed by anything, including
                // nothing.
                ScorePoint Score2_3 = new ScorePoint("2.3", CheckPrs.CheckHasTextInSlide(ref user_doc, ref answer_doc, 1, 1, "考生.*", true));
                Score2_3.setDescription("ppt.pptx中，第1张幻灯片的副标题中应输入考生XXX");
                Score2_3.setSolution("");
                Score2_3.setTotalScore(1.0);
                Score2_3.setWrongInfoTemplet("当前副标题未设置制作者“考生XXX”");
                Score2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score2_3.getResult());
                totalScore += Score2_3.getUserScore();
                foreach (string one_wrong in Score2_3.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
            }

            // Same two-of-four rule as 2.1, applied to the text "敬请批评指正！" on slide 9 with keys
            // prefixed "9_sp".
            getProperties = delegate(ref PresentationDocument doc)
            {
                JObject properties = new JObject();

                JObject properties_slide = GetPrs.GetShapeProperties(ref doc, new List<int> { 9 }, "敬请批评指正！", "", null, 1, null);
                List<string> preKeys = new List<string>();
                preKeys.Add("9_sp_txBody_p0_r0_rPr_ln");
                preKeys.Add("9_sp_txBody_p0_r0_rPr_ln_solidFill");
                preKeys.Add("9_sp_txBody_p0_r0_rPr_pattFill");
                preKeys.Add("9_sp_txBody_p0_r0_rPr_effectLst");
                int cnt = 0;
                foreach (string preKey in preKeys)
                {
                    if (properties_slide[preKey] != null)
                    {
                        cnt++;
                    }
                }
                if (cnt > 1)
                {
                    properties.Add("art", true);
                }
                return properties;
            };
            //评分点2.4
            //ppt.pptx中，第9张幻灯片的“敬请批评指正！”应为艺术字
            try
            {
                // Worth 1 point, using the slide-9 delegate assigned just above.
                ScorePoint Score2_4 = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score2_4.setDescription("ppt.pptx中，第9张幻灯片的“敬请批评指正！”应为艺术字");
                Score2_4.setSolution("");
                Score2_4.setTotalScore(1.0);
                Score2_4.setWrongInfoTemplet("当前文本“敬请批评指正！”未设置为艺术字");
                Score2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score2_4.getResult());
                totalScore += Score2_4.getUserScore();
                foreach (string one_wrong in Score2_4.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
            }

            //演示文稿级别的属性
            //评分点3.1
            //ppt.pptx中，至少应包含3种不同的幻灯片版式
            try
            {
                // Slides 1 to 9 are given with a count of 3 under GreaterOrEqual, so a count of
                // three or more meets the condition and two does not.
                ScorePoint Score3_1 = new ScorePoint("3.1", CheckPrs.CheckFormatTypeCount(ref user_doc, ref answer_doc, 1, 9, 3, CheckPrs.CheckMode.GreaterOrEqual));
                Score3_1.setDescription("ppt.pptx中，幻灯片版式应至少有3种");
                Score3_1.setSolution("");
                Score3_1.setTotalScore(1.0);
                Score3_1.setWrongInfoTemplet("当前版式数量不足3种");
                Score3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score3_1.getResult());
                totalScore += Score3_1.getUserScore();
                foreach (string one_wrong in Score3_1.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
            }
            //评分点3.2
            //ppt.pptx中，应设置一个主题
            try
            {
                // An empty theme name is passed with mode Has, so no particular theme is named.
                ScorePoint Score3_2 = new ScorePoint("3.2", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Has));
                Score3_2.setDescription("ppt.pptx中，应设置一个主题");
                Score3_2.setSolution("");
                Score3_2.setTotalScore(1.0);
                Score3_2.setWrongInfoTemplet("当前未设置一种主题");
                Score3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score3_2.getResult());
                totalScore += Score3_2.getUserScore();
                foreach (string one_wrong in Score3_2.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
            }

            //超链接
            //评分点4.1
            //ppt.pptx中，第2张幻灯片中的“一、云计算的概念”应超链接到第3张幻灯片
            getProperties = delegate(ref PresentationDocument doc)
            {
                // Scans the hyperlinks the helper returns for slide 2 and the given text. The
                // first key containing the phrase is copied under a fixed key and the loop stops,
                // so at most one entry is kept, and the object stays empty when nothing matches.
                // The fixed key gives both documents the same key name whatever the helper's raw
                // key is.
                JObject properties = new JObject();

                foreach (KeyValuePair<string, JToken> Propertie in GetPrs.GetHyperlink(ref doc, 2, "一、云计算的概念", ""))
                {
                    if (Propertie.Key.Contains("云计算的概念"))
                    {
                        properties.Add("云计算的概念", Propertie.Value);
                        break;
                    }
                }

                return properties;
            };
            try
            {
                // Worth 1.5 points. An empty delegate result for either document is passed to the
                // check as it is.
                ScorePoint Score4_1 = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score4_1.setDescription("ppt.pptx中，第2张幻灯片中的“一、云计算的概念”应超链接到第3张幻灯片");
                Score4_1.setSolution("");
                Score4_1.setTotalScore(1.5);
                Score4_1.setWrongInfoTemplet("当前文本“一、云计算的概念”的超链接未设置正确");
                Score4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score4_1.getResult());
                totalScore += Score4_1.getUserScore();
                foreach (string one_wrong in Score4_1.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
            }

            //评分点4.2
            //ppt.pptx中，第2张幻灯片中的“二、云计算的特征”应超链接到第4张幻灯片
            getProperties = delegate(ref PresentationDocument doc)
            {
                // Same pattern as 4.1 for the second entry on slide 2, keyed by a different fixed
                // phrase.
                JObject properties = new JObject();

                foreach (KeyValuePair<string, JToken> Propertie in GetPrs.GetHyperlink(ref doc, 2, "二、云计算的特征", ""))
                {
                    if (Propertie.Key.Contains("云计算的特征"))
                    {
                        properties.Add("云计算的特征", Propertie.Value);
                        break;
                    }
                }

                return properties;
            };
            try
            {
                ScorePoint Score4_2 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score4_2.setDescription("ppt.pptx中，第2张幻灯片中的“二、云计算的特征”应超链接到第4张幻灯片");
                Score4_2.setSolution("");
                Score4_2.setTotalScore(1.5);
                Score4_2.setWrongInfoTemplet("当前文本“二、云计算的特征”的超链接未设置正确");
                Score4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score4_2.getResult());
                totalScore += Score4_2.getUserScore();
                foreach (string one_wrong in Score4_2.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
            }

            //评分点4.3
            //ppt.pptx中，第2张幻灯片中的“三、云计算的服务形式”应超链接到第6张幻灯片
            getProperties = delegate(ref PresentationDocument doc)
            {
                // Same pattern as 4.1 for the third entry on slide 2.
                JObject properties = new JObject();

                foreach (KeyValuePair<string, JToken> Propertie in GetPrs.GetHyperlink(ref doc, 2, "三、云计算的服务形式", ""))
                {
                    if (Propertie.Key.Contains("云计算的服务形式"))
                    {
                        properties.Add("云计算的服务形式", Propertie.Value);
                        break;
                    }
                }

                return properties;
            };
            try
            {
                ScorePoint Score4_3 = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score4_3.setDescription("ppt.pptx中，第2张幻灯片中的“三、云计算的服务形式”应超链接到第6张幻灯片");
                Score4_3.setSolution("");
                Score4_3.setTotalScore(1.5);
                Score4_3.setWrongInfoTemplet("当前文本“三、云计算的服务形式”的超链接未设置正确");
                Score4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score4_3.getResult());
                totalScore += Score4_3.getUserScore();
                foreach (string one_wrong in Score4_3.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
            }
            //SmartArt
            //评分点5.1
            //ppt.pptx中，第5张幻灯片应存在组织结构图
            try
            {
                // SmartArt on slide 5, searched with the box 0, 0, 12192000, 6858000. Point 5.2
                // passes a different box, starting at -360000, for the same slide.
                ScorePoint Score5_1 = new ScorePoint("5.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, 1));
                Score5_1.setDescription("ppt.pptx中，第5张幻灯片应存在组织结构图");
                Score5_1.setSolution("");
                Score5_1.setTotalScore(1.0);
                Score5_1.setWrongInfoTemplet("当前SmartArt的布局未设置为“组织结构图”");
                Score5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score5_1.getResult());
                totalScore += Score5_1.getUserScore();
                foreach (string one_wrong in Score5_1.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
            }
            //评分点5.2
            //ppt.pptx中，第5张幻灯片中的SmartArt的内容应为“云计算的五个主要特征”
            try
            {
                // Checks SmartArt data on slide 5. Its wrong-info template is generic and names no
                // key.
                ScorePoint Score5_2 = new ScorePoint("5.2", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1));
                Score5_2.setDescription("ppt.pptx中，第5张幻灯片“云计算的五个主要特征”应为最上级内容");
                Score5_2.setSolution("");
                Score5_2.setTotalScore(1.0);
                Score5_2.setWrongInfoTemplet("当前SmartArt的内容未设置正确");
                Score5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score5_2.getResult());
                totalScore += Score5_2.getUserScore();
                foreach (string one_wrong in Score5_2.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
            }
            //动画
            getProperties = delegate(ref PresentationDocument doc)
            {
                // Delegate for 6.1. Each check adds its key only when the helper returns more than
                // one item, so a Count of 0 or 1 leaves the key out. Keys are the slide number
                // plus _title, _subTitle, _body, _pic or _smart, or just "9" for the last slide,
                // and the wrong-info mapping in 6.1 relies on these suffixes.
                JObject properties = new JObject();

                // Shapes are located by text, placeholder type and hint names. Slide 1's title
                // uses empty text with "ctrTitle", while its subtitle is found by the text "年"
                // alone with no type or hints.
                if (GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("1_title", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 1, "年", "", null, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("1_subTitle", true);
                }
                // The picture boxes here start at -36000, unlike the -360000 boxes in 1.1. Slide 1
                // uses a 12340000 by 6900000 box and slides 6 to 8 use 12552000 by 7218000.
                if (GetPrs.GetPictureAnimationsR(ref doc, 1, -36000, -36000, 12340000, 6900000, 1, 1, new List<int> { 1 }).Count > 1)
                {
                    properties.Add("1_pic", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 2, "主要内容", "title", new List<string>() { "标题" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("2_title", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 2, "一、云计算的概念", "body", new List<string>() { "内容", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("2_body", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 3, "一、云计算的概念", "title", new List<string>() { "标题" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("3_title", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 3, "云计算", "body", new List<string>() { "内容", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("3_body", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 4, "二、云计算的特征", "title", new List<string>() { "标题" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("4_title", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 4, "好比是从古老", "body", new List<string>() { "内容", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("4_body", true);
                }
                // The SmartArt on slide 5 is found with empty text and null hints.
                if (GetPrs.GetSmartArtAnimationsR(ref doc, 5, "", null, 1, 1, new List<int> { 1 }).Count > 1)
                {
                    properties.Add("5_smart", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 6, "三、云计算的服务形式", "title", new List<string>() { "标题" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("6_title", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 6, "IaaS", "body", new List<string>() { "内容", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("6_body", true);
                }
                if (GetPrs.GetPictureAnimationsR(ref doc, 6, -36000, -36000, 12552000, 7218000, 1, 1, new List<int> { 1 }).Count > 1)
                {
                    properties.Add("6_pic", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 7, "PaaS", "body", new List<string>() { "内容", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("7_body", true);
                }
                if (GetPrs.GetPictureAnimationsR(ref doc, 7, -36000, -36000, 12552000, 7218000, 1, 1, new List<int> { 1 }).Count > 1)
                {
                    properties.Add("7_pic", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 8, "SaaS", "body", new List<string>() { "内容", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    properties.Add("8_body", true);
                }
                if (GetPrs.GetPictureAnimationsR(ref doc, 8, -36000, -36000, 12552000, 7218000, 1, 1, new List<int> { 1 }).Count > 1)
                {
                    properties.Add("8_pic", true);
                }
                if (GetPrs.GetShapeAnimationsR(ref doc, 9, "敬请", "", null, 1, 1, new List<int> { 1 }, true).Count > 1)
                {
                    // Key "9" has no suffix, so no Replace in 6.1 matches it and its wrong-info
                    // line keeps the plain template form.
                    properties.Add("9", true);
                }

                return properties;
            };
            //评分点6.1
            //ppt.pptx中，应为每张幻灯片的对象都设置动画效果
            try
            {
                // Worth 1 point for all slides together. Under this mode, one missing key is
                // enough to fail the point.
                ScorePoint Score6_1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score6_1.setDescription("ppt.pptx中，应为每张幻灯片的对象都设置动画效果");
                Score6_1.setSolution("");
                Score6_1.setTotalScore(1.0);
                Score6_1.setWrongInfoTemplet("当前第{key}张幻灯片未设置一种动画效果");
                Score6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score6_1.getResult());
                totalScore += Score6_1.getUserScore();
                JArray WrongInfo_6_1 = new JArray();
                foreach (string one_wrong in Score6_1.getWrongInfo())
                {
                    // Moves the part name after the slide word. For example,
                    // "当前第6_pic张幻灯片未设置一种动画效果" becomes "当前第6张幻灯片的图片未设置一种动画效果". Each suffix pattern
                    // includes "张幻灯片", so a line without that exact sequence passes through
                    // unchanged.
                    string WrongInfo = one_wrong.Replace("_title张幻灯片", "张幻灯片的标题").Replace("_subTitle张幻灯片", "张幻灯片包含制作日期的占位符").Replace("_body张幻灯片", "张幻灯片的内容占位符").Replace("_pic张幻灯片", "张幻灯片的图片").Replace("_smart张幻灯片", "张幻灯片的SmartArt");
                    wrongInfo.Add(WrongInfo);
                    WrongInfo_6_1.Add(WrongInfo);
                }
                Score6_1.setWrongInfo(WrongInfo_6_1);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
            }
            //评分点6.2
            //ppt.pptx中，应设置3种以上的切换效果
            try
            {
                // The count passed is 3 under GreaterOrEqual, so exactly three distinct
                // transitions reach it.
                ScorePoint Score6_2 = new ScorePoint("6.2", CheckPrs.CheckCountOfTransitionWay(ref user_doc, ref answer_doc, 1, 9, 3, CheckPrs.CheckMode.GreaterOrEqual));
                // Worth 1 point. Slides 1 to 9 are the range passed to the check.
                Score6_2.setDescription("ppt.pptx中，应设置3种以上的切换效果");
                Score6_2.setSolution("");
                Score6_2.setTotalScore(1.0);
                Score6_2.setWrongInfoTemplet("当前未设置3种以上的切换效果");
                Score6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score6_2.getResult());
                totalScore += Score6_2.getUserScore();
                foreach (string one_wrong in Score6_2.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
            }

            //图片属性
            getProperties = delegate(ref PresentationDocument doc)
            {
                // Searches slide 6 in a box starting at -36000 × 100 = -3600000 on both axes,
                // larger than the boxes used earlier. Only the two extent keys are requested.
                JObject properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 6, -36000 * 100, -36000 * 100, 15792000, 10458000, new List<string> { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" });
                // When no picture is found, the empty object is returned as is.
                if (properties.HasValues)
                {
                    // Both extents are parsed as int from their string form.
                    int cx = int.Parse(properties["pic_spPr_xfrm_ext_cx"].ToString());
                    int cy = int.Parse(properties["pic_spPr_xfrm_ext_cy"].ToString());
                    // If either extent exceeds its threshold, both keys become true. Otherwise the
                    // raw numbers stay and are compared as numbers. For example, cx 1600000 and cy
                    // 1000000 exceeds on cx, so both keys are true; cx 1500000 and cy 1100000
                    // exceeds neither, so the numbers are kept.
                    if (cx > 1553922 || cy > 1153525)
                    {
                        properties["pic_spPr_xfrm_ext_cx"] = true;
                        properties["pic_spPr_xfrm_ext_cy"] = true;
                    }
                }

                return properties;
            };
            //评分点7.1
            //ppt.pptx中，第6张幻灯片中的图片应增大显示比例
            try
            {
                // Worth 0.5 points, using the slide-6 picture delegate.
                ScorePoint Score7_1 = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score7_1.setDescription("ppt.pptx中，第6张幻灯片中的图片应增大显示比例");
                Score7_1.setSolution("");
                Score7_1.setTotalScore(0.5);
                Score7_1.setWrongInfoTemplet("当前图片的显示比例未增大");
                Score7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score7_1.getResult());
                totalScore += Score7_1.getUserScore();
                foreach (string one_wrong in Score7_1.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
            }
            getProperties = delegate(ref PresentationDocument doc)
            {
                // Same search box and thresholds as 7.1, applied to slide 7.
                JObject properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, -36000 * 100, -36000 * 100, 15792000, 10458000, new List<string> { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" });
                if (properties.HasValues)
                {
                    int cx = int.Parse(properties["pic_spPr_xfrm_ext_cx"].ToString());
                    int cy = int.Parse(properties["pic_spPr_xfrm_ext_cy"].ToString());
                    if (cx > 1553922 || cy > 1153525)
                    {
                        properties["pic_spPr_xfrm_ext_cx"] = true;
                        properties["pic_spPr_xfrm_ext_cy"] = true;
                    }
                }

                return properties;
            };
            //评分点7.2
            //ppt.pptx中，第7张幻灯片中的图片应增大显示比例
            try
            {
                // Worth 0.5 points, using the slide-7 delegate assigned just above.
                ScorePoint Score7_2 = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score7_2.setDescription("ppt.pptx中，第7张幻灯片中的图片应增大显示比例");
                Score7_2.setSolution("");
                Score7_2.setTotalScore(0.5);
                Score7_2.setWrongInfoTemplet("当前图片的显示比例未增大");
                Score7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score7_2.getResult());
                totalScore += Score7_2.getUserScore();
                foreach (string one_wrong in Score7_2.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }
            getProperties = delegate(ref PresentationDocument doc)
            {
                // Same search box and thresholds as 7.1, applied to slide 8.
                JObject properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 8, -36000 * 100, -36000 * 100, 15792000, 10458000, new List<string> { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" });
                if (properties.HasValues)
                {
                    int cx = int.Parse(properties["pic_spPr_xfrm_ext_cx"].ToString());
                    int cy = int.Parse(properties["pic_spPr_xfrm_ext_cy"].ToString());
                    if (cx > 1553922 || cy > 1153525)
                    {
                        properties["pic_spPr_xfrm_ext_cx"] = true;
                        properties["pic_spPr_xfrm_ext_cy"] = true;
                    }
                }

                return properties;
            };
            //评分点7.3
            //ppt.pptx中，第8张幻灯片中的图片应增大显示比例
            try
            {
                // Worth 0.5 points, using the slide-8 delegate assigned just above.
                ScorePoint Score7_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                Score7_3.setDescription("ppt.pptx中，第8张幻灯片中的图片应增大显示比例");
                Score7_3.setSolution("");
                Score7_3.setTotalScore(0.5);
                Score7_3.setWrongInfoTemplet("当前图片的显示比例未增大");
                Score7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(Score7_3.getResult());
                totalScore += Score7_3.getUserScore();
                foreach (string one_wrong in Score7_3.getWrongInfo())
                {
                    wrongInfo.Add(one_wrong);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
            }

            //关闭文档
            answer_doc.Close();
            // Both documents opened successfully to reach this point, and the answer document is
            // closed before this one.
            user_doc.Close();

            //保存结果
            if (data.HasValues)
                results.Add("data", data);
            //如果OpenDocErrors非空，保存结果
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            //如果WrongInfo非空，保存结果
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            // Score is the sum of user scores of the points that did not throw. Count is the
            // number of data entries, one for each such point.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }
        /// <summary>
        /// The shared output object. Its key set is fixed, so it can be filled only once.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Receives one entry for each scoring point that finished without throwing, in the order
        /// the points run.
        /// </summary>
        JArray data = new JArray();//保存评分点结果
        JArray openDocErrors = new JArray();//保存文档打开错误，转换错误，如文件不存在，格式不支持等问题
        /// <summary>
        /// Holds the cleaned wrong-info lines of every point as well as the exception messages of
        /// points that threw.
        /// </summary>
        JArray wrongInfo = new JArray();//保存题目错误，如总结要按照xx，天数不等于xx
    }
}
