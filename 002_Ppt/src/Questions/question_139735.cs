/*
 * Grades one PowerPoint exercise by comparing a user's "PPT.pptx" with an answer copy and building
 * a JSON report. Check opens both documents through Common.OpenDoc, then runs a fixed sequence of
 * scoring points. Each point wraps a CheckPrs comparison of the two documents in a ScorePoint. The
 * comparison is either a ready-made check or a lambda that reduces a document to a JObject of
 * values. Each point that completes appends its result to the shared data array, adds its user
 * score to totalScore and copies its messages into wrongInfo; its own try/catch turns an exception
 * into one message so later points still run. Both documents are closed before the report is
 * assembled from those shared fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using Ppt;

namespace Ppt.Questions
{
    #region 139735
    /// <summary>
    /// Keeps the state of one grading run in instance fields that Check only ever adds to, so an
    /// instance serves a single Check call; on a second call results would already hold "Score" and
    /// "Count", and JObject.Add throws on a repeated property name.
    /// </summary>
    class question_139735
    {
        /// <summary>
        /// Report that Check returns; it stays empty until every scoring point has run and is
        /// filled in only at the very end.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that reached data.Add, in the order the points run; its
        /// length is reported as Count.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Messages from opening the user file and then the answer file, in that order; reported
        /// under OpenDocErrors only when at least one exists.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Failure messages from all scoring points, plus one "评分点&lt;id&gt;异常!(message)" line for
        /// each point whose try block threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that got that far; the setTotalScore weights
        /// of the 54 points add up to 20 (for example 1.7 for the six 2.1 points and the 2.2.1
        /// point together).
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// File name handed to Common.OpenDoc together with the caller's path; the answer side uses
        /// the same name.
        /// </summary>
        private const String user_file = "PPT.pptx";
        private const String answer_file = "PPT.pptx";

        /// <summary>
        /// Set by Common.OpenDoc through its ref parameter and still null when opening did not
        /// produce a document, which is the test Check uses before going further.
        /// </summary>
        private PresentationDocument user_doc = null;
        /// <summary>
        /// Same ref contract as user_doc; it is only ever set after user_doc is non-null.
        /// </summary>
        private PresentationDocument answer_doc = null;

        /// <summary>
        /// Returns a constant status string and inspects no file.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns the report for one user file: the answer file is opened only if the user file
        /// opened, and the scoring points run only when both are open; otherwise the report carries
        /// the open errors with Score 0 and Count 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 打开文件
            // The user file is opened first; its error strings are copied into openDocErrors
            // whether or not user_doc ends up set.
            List<string> open_doc_errors = Common.OpenDoc(user_file_path, question_139735.user_file, ref user_doc);
            foreach(string str in open_doc_errors) {
                openDocErrors.Add(str);
            }
            // Without a user document nothing is graded and no answer file is opened; execution
            // jumps straight to building the report.
            if (user_doc != null) {
            // The answer file's errors are appended after the user file's, so their order in
            // OpenDocErrors shows which file each came from.
            List<string> answer_doc_errors = Common.OpenDoc(answer_file_path, question_139735.answer_file, ref answer_doc);
            foreach(string str in answer_doc_errors) {
                openDocErrors.Add(str);
            }
            // Every scoring point lives inside this block, so a missing answer document leaves
            // data empty and the report without a "data" key.
            if (answer_doc != null) {
            #endregion
            #region 核对演示文稿大小
            // Pattern shared by every point: build a ScorePoint from a CheckPrs comparison, set
            // its texts, weight and marking mode, then record result, score and messages. If the
            // comparison itself throws, nothing of this point reaches data or totalScore and only
            // the catch message is logged.
            try {
                // CheckOpenXmlElementProperties receives both documents, a lambda that turns a
                // document into a JObject, and CheckMode.Equal; the lambda here reads only the
                // slide size type.
                ScorePoint sc = new ScorePoint("2.1.1", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        var sldSz = doc.PresentationPart.Presentation.SlideSize;
                        // SlideSize.Type is optional in the presentation part; when it is absent
                        // the JObject stays empty, so a file with a type set and one without
                        // differ by a whole key rather than by a value.
                        if (sldSz.Type != null) {
                            jo.Add("sldSz_type", sldSz.Type.ToString());
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，幻灯片的大小应设置为“全屏显示（16:9）”");
                sc.setSolution("");
                // The weight of this point; totalScore only changes through getUserScore below,
                // never through this value directly.
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                // The result is stored before the score is summed; if getUserScore or getWrongInfo
                // threw afterwards, data would keep this entry while totalScore or wrongInfo would
                // not reflect it.
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                // Only the exception message is kept, prefixed with the point id, so the report
                // shows which point failed without a stack trace.
                wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 核对演示文稿中幻灯片母版名称以及主题设置及格式化文本样式
            try {
                // Compares the theme name of the slide master with the literal "世界动物日" passed in.
                ScorePoint sc = new ScorePoint("2.1.2", CheckPrs.CheckThemeNameOfSlideMaster(
                    ref user_doc, ref answer_doc, "世界动物日", CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，幻灯片母版名称应修改为“世界动物日”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前幻灯片母版名称未修改为“世界动物日”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.1.2异常!(" + e.Message + ")");
            }
            try {
                // Title style of the master 世界动物日: five level-1 keys covering text fill colour,
                // outline scheme colour and outer shadow blur, colour and alpha are compared with
                // the answer file's values.
                ScorePoint sc = new ScorePoint("2.1.3", CheckPrs.CheckTitleStyle(
                    ref user_doc, ref answer_doc, new List<string>(){ "世界动物日" }, new List<string>(){
                        "titleStyle_lvl1pPr_defRPr_solidFill_srgbClr_val",
                        "titleStyle_lvl1pPr_defRPr_ln_solidFill_schemeClr_val",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_blurRad",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_srgbClr_val",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_srgbClr_alpha_val"
                    }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应为幻灯片母版标题应用“填充-白色，轮廓-着色1，阴影”的艺术字");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前母版“世界动物日”的标题的艺术字样式未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
            }
            try {
                // Same master title style as 2.1.3, restricted to the level-1 East Asian typeface
                // and the bold flag, worth its own 0.2.
                ScorePoint sc = new ScorePoint("2.1.4", CheckPrs.CheckTitleStyle(
                    ref user_doc, ref answer_doc, new List<string>(){ "世界动物日" }, new List<string>(){
                        "titleStyle_lvl1pPr_defRPr_ea_typeface", "titleStyle_lvl1pPr_defRPr_b"
                    }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，幻灯片母版标题的字体应设置为“微软雅黑”，并应用加粗效果");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前母版“世界动物日”的标题的字体和加粗效果未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.1.4异常!(" + e.Message + ")");
            }
            try {
                // Body style of the same master: the East Asian typeface at each of the five
                // levels is a separate key, so one level set differently already gives a differing
                // property.
                ScorePoint sc = new ScorePoint("2.1.5", CheckPrs.CheckBodyStyle(
                    ref user_doc, ref answer_doc, new List<string>(){ "世界动物日" }, new List<string>(){
                        "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl2pPr_defRPr_ea_typeface",
                        "bodyStyle_lvl3pPr_defRPr_ea_typeface", "bodyStyle_lvl4pPr_defRPr_ea_typeface", "bodyStyle_lvl5pPr_defRPr_ea_typeface"
                    }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，幻灯片母版各级文本样式应设置为“方正姚体”");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前母版“世界动物日”的内容占位符的各级文本的字体未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.1.5异常!(" + e.Message + ")");
            }
            try {
                // Body style colour: the scheme colour value of the solid fill at levels 1 through
                // 5, again one key per level.
                ScorePoint sc = new ScorePoint("2.1.6", CheckPrs.CheckBodyStyle(
                    ref user_doc, ref answer_doc, new List<string>(){ "世界动物日" }, new List<string>(){
                        "bodyStyle_lvl1pPr_defRPr_solidFill_schemeClr_val", "bodyStyle_lvl2pPr_defRPr_solidFill_schemeClr_val",
                        "bodyStyle_lvl3pPr_defRPr_solidFill_schemeClr_val", "bodyStyle_lvl4pPr_defRPr_solidFill_schemeClr_val", "bodyStyle_lvl5pPr_defRPr_solidFill_schemeClr_val"
                    }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，幻灯片母版各级文本文字颜色应设置为“蓝色，个性色1”");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前母版“世界动物日”的各级文本的文字颜色未设置为“蓝色，个性色1”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.1.6异常!(" + e.Message + ")");
            }
            try {
                // Background of the layout "标题幻灯片" in master 世界动物日, compared through the
                // image_hash key that the check returns.
                ScorePoint sc = new ScorePoint("2.2.1", CheckPrs.CheckBackgroundPropertiesInFormat(
                    ref user_doc, ref answer_doc, new List<string>(){ "世界动物日" }, "标题幻灯片", new List<string>(){ "image_hash" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，标题幻灯片版式的背景应为“图片1.png”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前母版“世界动物日”的“标题幻灯片”版式的背景未设置为“图片1.png”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 核对模版版式
            try {
                // Checks that master 世界动物日 has a layout named 世界动物日1; the false argument is passed
                // through as given, whereas point 12.1 passes true with an empty master name.
                ScorePoint sc = new ScorePoint("2.3.1", CheckPrs.CheckHasFormat(
                    ref user_doc, ref answer_doc, "世界动物日", new List<string>(){ "世界动物日1" }, false, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应存在名为“世界动物日1”的版式");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前母版“世界动物日”中未存在版式“世界动物日1”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.3.1异常!(" + e.Message + ")");
            }
            try {
                // Compares image_hash and pic_spPr_xfrm_off_x of the picture in layout 世界动物日1; the
                // numeric arguments -1, -1, 12192000 and 6858000 are passed to the check as
                // written.
                ScorePoint sc = new ScorePoint("2.3.2", CheckPrs.CheckPicturePropertiesInSlideLayout(
                    ref user_doc, ref answer_doc, new List<string>(){ "世界动物日" }, "世界动物日1", -1, -1, 12192000, 6858000,
                    new List<string>(){ "image_hash", "pic_spPr_xfrm_off_x" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应在“世界动物日1”版式中插入“图片2.png”，并对齐幻灯片左侧边缘");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前“世界动物日1”版式中未插入图片“图片2.png”，或者未对齐幻灯片左侧");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.3.2异常!(" + e.Message + ")");
            }
            try {
                // Width of the title in layout 世界动物日1 must match the answer exactly, while its x
                // offset is relaxed to a threshold test inside the lambda.
                ScorePoint sc = new ScorePoint("2.3.3", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        // Reads only the two requested keys of the title placeholder of 世界动物日1,
                        // found with the string "title" and the names 标题 or Title.
                        JObject jo = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "title",
                            new List<string>(){ "标题", "Title" }, 1, new List<string>(){ "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_x" });
                        // An offset strictly above 2429402 is replaced by true, so any position
                        // right of that threshold compares equal to an answer that also passes.
                        // Example: 2500000 becomes true; 2429402 itself stays a number and then
                        // has to equal the answer's value. A non-integer string makes int.Parse
                        // throw into the catch.
                        if (jo["sp_spPr_xfrm_off_x"] != null && int.Parse(jo["sp_spPr_xfrm_off_x"].ToString()) > 2429402) {
                            jo["sp_spPr_xfrm_off_x"] = true;
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，“世界动物日1”版式的标题占位符的宽度应为17.6厘米，并置于图片右侧");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前“世界动物日1”版式中标题的宽度未设置为17.6厘米，或者未置于图片右侧");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.3.3异常!(" + e.Message + ")");
            }
            try {
                // Builds only a pass flag: the content placeholder has to begin below the bottom
                // edge of the title placeholder.
                ScorePoint sc = new ScorePoint("2.3.4", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        var temp1 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "body",
                            new List<string>(){ "内容", "Content" }, 1, new List<string>(){ "sp_spPr_xfrm_off_y" });
                        var temp2 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "title",
                            new List<string>(){ "标题", "Title" }, 1, new List<string>(){ "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cy" });
                        // HasValues is false for an empty JObject, so if either placeholder is
                        // missing jo stays empty; if one is found but lacks a requested key, the
                        // indexer returns null and ToString throws into the catch.
                        if (temp1.HasValues && temp2.HasValues) {
                            int fir = int.Parse(temp1["sp_spPr_xfrm_off_y"].ToString());
                            int sec = int.Parse(temp2["sp_spPr_xfrm_off_y"].ToString());
                            int tra = int.Parse(temp2["sp_spPr_xfrm_ext_cy"].ToString());
                            // Example: a title at off_y 365125 with height 1325563 ends at
                            // 1690688; a body at 1825625 passes, while one at 1600000 overlaps the
                            // title and the key is left out. The test is strict, so a body
                            // starting exactly at 1690688 also fails.
                            if (fir > sec + tra)
                                jo.Add("sp_spPr_xfrm_off_y", true);
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，“世界动物日1”版式的标题占位符下方应存在内容占位符");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前“世界动物日1”版式中未插入内容占位符");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.3.4异常!(" + e.Message + ")");
            }
            try {
                // Width and height of the content placeholder of 世界动物日1, matched only by the name
                // 内容, compared exactly with the answer's values.
                ScorePoint sc = new ScorePoint("2.3.5", CheckPrs.CheckShapePropertiesInSlideLayout(
                    ref user_doc, ref answer_doc, null, "世界动物日1", "", "", new List<string>(){ "内容" }, 1,
                    new List<string>(){ "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，“世界动物日1”版式的内容占位符的宽度应为17.6厘米，高度应为9厘米");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前“世界动物日1”版式中内容占位符的宽度和高度未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.3.5异常!(" + e.Message + ")");
            }
            try {
                // Left alignment is checked as exact equality of the two x offsets; only a pass
                // flag is produced.
                ScorePoint sc = new ScorePoint("2.3.6", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        var temp1 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "body",
                            new List<string>(){ "内容", "Content" }, 1, new List<string>(){ "sp_spPr_xfrm_off_x" });
                        var temp2 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "title",
                            new List<string>(){ "标题", "Title" }, 1, new List<string>(){ "sp_spPr_xfrm_off_x" });
                        if (temp1.HasValues && temp2.HasValues) {
                            int fir = int.Parse(temp1["sp_spPr_xfrm_off_x"].ToString());
                            int sec = int.Parse(temp2["sp_spPr_xfrm_off_x"].ToString());
                            // Example: body and title both at 838200 pass; 838201 against 838200
                            // leaves the key out, since no tolerance is applied.
                            if (fir == sec)
                                jo.Add("sp_spPr_xfrm_off_x", true);
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，“世界动物日1”版式的内容占位符应与标题占位符左对齐");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前“世界动物日1”的版式中的内容占位符未设置左对齐标题占位符");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.3.6异常!(" + e.Message + ")");
            }
            try {
                // Only the existence of layout 世界动物日2 in master 世界动物日 is checked here; how it was
                // created is not inspected by this point.
                ScorePoint sc = new ScorePoint("2.4.1", CheckPrs.CheckHasFormat(
                    ref user_doc, ref answer_doc, "世界动物日", new List<string>(){ "世界动物日2" }, false, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应基于“世界动物日1”版式创建名为“世界动物日2”的新版式");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前未新建“世界动物日2”版式");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.4.1异常!(" + e.Message + ")");
            }
            try {
                // Exact body width plus the left-alignment flag for layout 世界动物日2.
                ScorePoint sc = new ScorePoint("2.4.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        var temp1 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "body",
                            new List<string>(){ "内容", "Content" }, 1, new List<string>(){ "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_x" });
                        // The width is stored as a string, or an empty string when absent, so this
                        // key exists for every file even when the body placeholder is missing, and
                        // then differs from a real width.
                        jo["sp_spPr_xfrm_ext_cx"] = temp1["sp_spPr_xfrm_ext_cx"] != null ? temp1["sp_spPr_xfrm_ext_cx"].ToString() : "";
                        var temp2 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "title",
                            new List<string>(){ "标题", "Title" }, 1, new List<string>(){ "sp_spPr_xfrm_off_x" });
                        // Same exact left-alignment test as 2.3.6, applied to layout 世界动物日2; a
                        // missing title or body adds no flag.
                        if (temp1.HasValues && temp2.HasValues) {
                            int fir = int.Parse(temp1["sp_spPr_xfrm_off_x"].ToString());
                            int sec = int.Parse(temp2["sp_spPr_xfrm_off_x"].ToString());
                            if (fir == sec)
                                jo.Add("sp_spPr_xfrm_off_x", true);
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，“世界动物日2”版式中内容占位符的宽度应调整为10厘米且与标题占位符左对齐");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前“世界动物日2”的版式中内容占位符的宽度未设置为10厘米，或者未设置与标题占位符左对齐");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.4.2异常!(" + e.Message + ")");
            }
            try {
                // The picture placeholder must lie to the right of the content placeholder.
                ScorePoint sc = new ScorePoint("2.4.3", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        var temp1 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "pic",
                            new List<string>(){ "图片", "Picture" }, 1, new List<string>(){ "sp_spPr_xfrm_off_x" });
                        var temp2 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "body",
                            new List<string>(){ "内容", "Content" }, 1, new List<string>(){ "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_x" });
                        if (temp1.HasValues && temp2.HasValues) {
                            int fir = int.Parse(temp1["sp_spPr_xfrm_off_x"].ToString());
                            int sec = int.Parse(temp2["sp_spPr_xfrm_off_x"].ToString());
                            int tra = int.Parse(temp2["sp_spPr_xfrm_ext_cx"].ToString());
                            // The picture has to start strictly right of the body's right edge.
                            // Example: body at 838200 with width 3600000 ends at 4438200; a
                            // picture at 4500000 passes, one at 4438200 touches the edge and
                            // fails.
                            if (fir > sec + tra)
                                jo.Add("sp_spPr_xfrm_off_x", true);
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，“世界动物日2”版式中内容占位符的右侧应存在一个图片占位符");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前“世界动物日2”的版式中内容占位符的右侧未插入一个图片占位符");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.4.3异常!(" + e.Message + ")");
            }
            try {
                // Width and height of the picture placeholder in 世界动物日2 compared exactly; this
                // call passes the master list 世界动物日 where 2.3.5 passes null.
                ScorePoint sc = new ScorePoint("2.4.4", CheckPrs.CheckShapePropertiesInSlideLayout(
                    ref user_doc, ref answer_doc, new List<string>(){ "世界动物日" }, "世界动物日2", "", "pic", new List<string>(){ "图片", "Picture" }, 1,
                    new List<string>(){ "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，“世界动物日2”版式中图片占位符的宽度应为7.2厘米、高度应为9厘米");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前“世界动物日2”版式中的图片占位符的宽度和高度未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.4.4异常!(" + e.Message + ")");
            }
            try {
                // Two independent flags: the picture's right edge against the title's, and its top
                // against the content placeholder's top.
                ScorePoint sc = new ScorePoint("2.4.5", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        var temp1 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "pic",
                            new List<string>(){ "图片", "Picture" }, 1, new List<string>(){ "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cx" });
                        var temp2 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "title",
                            new List<string>(){ "标题", "Title" }, 1, new List<string>(){ "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx" });
                        var temp3 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "body",
                            new List<string>(){ "内容", "Content" }, 1, new List<string>(){ "sp_spPr_xfrm_off_y" });
                        // All three placeholders must be present for either flag; if one is
                        // missing, both keys are absent.
                        if (temp1.HasValues && temp2.HasValues && temp3.HasValues) {
                            int piofx = int.Parse(temp1["sp_spPr_xfrm_off_x"].ToString());
                            int piofy = int.Parse(temp1["sp_spPr_xfrm_off_y"].ToString());
                            int picx = int.Parse(temp1["sp_spPr_xfrm_ext_cx"].ToString());
                            int tiofx = int.Parse(temp2["sp_spPr_xfrm_off_x"].ToString());
                            int ticx = int.Parse(temp2["sp_spPr_xfrm_ext_cx"].ToString());
                            int boffy = int.Parse(temp3["sp_spPr_xfrm_off_y"].ToString());
                            // Right edges compared as offset plus width. Example: title 838200 +
                            // 10515600 = 11353800, so a picture 2592000 wide must sit at 8761800
                            // to pass.
                            if (piofx + picx == tiofx + ticx)
                                jo.Add("sp_spPr_xfrm_off_x", true);
                            // Top alignment is exact: equal y offsets; this flag can pass while
                            // the right-edge flag fails, and the other way round.
                            if (piofy == boffy)
                                jo.Add("sp_spPr_xfrm_off_y", true);
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，“世界动物日2”版式中图片占位符应与内容占位符顶端对齐，与标题占位符右对齐");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前“世界动物日2”版式中的图片占位符的位置未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点2.4.5异常!(" + e.Message + ")");
            }
            #endregion
            #region 核对演示文稿内容
            try {
                // Compares the slide counts of the two files; the 0 argument is passed as given.
                ScorePoint sc = new ScorePoint("3.1", CheckPrs.CheckSlideCount(
                    ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应存在7张幻灯片");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前未创建7张幻灯片");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
            }
            try {
                // Text content: title texts of slides 2, 3, 5, 6 and 7, then body texts of slides
                // 3, 5 and 6, all in one JObject.
                ScorePoint sc = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        // The type string "itle" and the names 标题/Title select the title shapes;
                        // keys come back as "<slide>_sp".
                        JObject jo = GetPrs.GetShapeProperties(ref doc, new List<int>(){ 2, 3, 5, 6, 7 }, "", "itle",
                            new List<string>(){ "标题", "Title" }, 1, new List<string>(){ "2_sp", "3_sp", "5_sp", "6_sp", "7_sp" });
                        // Body keys get the suffix " _body" (space included) so they cannot
                        // collide with the "<slide>_sp" title keys; JObject.Add would throw on a
                        // duplicate name.
                        foreach (var temp in GetPrs.GetShapeProperties(ref doc, new List<int>(){ 3, 5, 6 }, "世界动物日", "body",
                            new List<string>(){ "内容", "文本", "Content" }, 1, new List<string>(){ "3_sp", "5_sp", "6_sp" })) {
                            // 法兰西斯 is turned into 方济各 and whitespace trimmed on both files, so
                            // this point compares wording regardless of whether the name
                            // replacement graded in 11.1 was done.
                            jo.Add(temp.Key + " _body", temp.Value.ToString().Replace("法兰西斯", "方济各").Trim());
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，幻灯片的文本内容应参考“完成效果.docx”对应“文字素材.docx”中的文本内容");
                sc.setSolution("");
                sc.setTotalScore(1.0);
                sc.setWrongInfoTemplet("当前演示文稿的文本内容未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
            }
            try {
                // Layout used by slide 1, compared with the answer file's slide 1.
                ScorePoint sc = new ScorePoint("3.3", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int>(){ 1 }, false, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第1张幻灯片的版式应为“标题幻灯片”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前幻灯片版式为“{userValue}”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
            }
            try {
                // Layouts of slides 2 and 4–7 compared in one point.
                ScorePoint sc = new ScorePoint("3.4", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int>(){ 2, 4, 5, 6, 7 }, false, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第2张幻灯片、第4～7张幻灯片的版式应为“世界动物日1”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前第{key}张幻灯片的版式为“{userValue}”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
            } catch(Exception e) {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }
            try {
                // Layout of slide 3 compared on its own.
                ScorePoint sc = new ScorePoint("3.5", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int>(){ 3 }, false, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第3张幻灯片的版式应为“世界动物日2”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前幻灯片版式为“{userValue}”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        // Fonts of the titles on all seven slides, from GetPrs.GetFont.
                        JObject jo = GetPrs.GetFont(ref doc, new List<int>(){ 1, 2, 3, 4, 5, 6, 7 }, "", "title", new List<string>(){ "标题", "Title" }, 1);
                        // Body fonts of slides 3, 5 and 6 are merged in with a "_body" suffix (no
                        // space here, unlike 3.2), keeping them apart from the title keys.
                        foreach (var temp in GetPrs.GetFont(ref doc, new List<int>(){ 3, 5, 6 }, "", "body", new List<string>(){ "内容", "文本" }, 1)) {
                            jo.Add(temp.Key + "_body", temp.Value);
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，幻灯片中的文字字体应与母版中的一致");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前第{key}张幻灯片中的文本字体不正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                // Wrong-info lines are rewritten before they reach the report, stripping typeface
                // suffixes from the property names in them.
                JArray wis = new JArray();
                foreach (var str in sc.getWrongInfo()) {
                    // Example: "3_ea_typeface_body" becomes "3_body" after the first Replace;
                    // "5_latin_typeface" becomes "5".
                    var ss = str.Replace("_ea_typeface", "").Replace("_latin_typeface", "")
                        .Replace("_ea_typeface_body", "").Replace("_latin_typeface_body", "");
                    wis.Add(ss);
                    wrongInfo.Add(ss);
                }
                // The cleaned list also replaces the score point's own wrong info, after its
                // result has already been taken for data.
                sc.setWrongInfo(wis);
            } catch(Exception e) {
                wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
            }
            #endregion
            #region 转换第2张幻灯片中项目符号列表为SmargArt图形，并应用超链接
            try {
                ScorePoint sc = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        // SmartArt on slide 2: layout-part values first, then the data texts added
                        // under their own keys.
                        JObject jo = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                        foreach (var temp in GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1)) {
                            // The same 法兰西斯→方济各 mapping and trim as in 3.2, so this point grades
                            // the SmartArt layout and text independently of point 11.1.
                            jo.Add(temp.Key, temp.Value.ToString().Replace("法兰西斯", "方济各").Trim());
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第2张幻灯片中的项目符号列表应转换为“垂直曲形列表”的SmartArt图形");
                sc.setSolution("");
                sc.setTotalScore(0.8);
                sc.setWrongInfoTemplet("当前内容占位符未转换为“垂直曲形列表”布局的SmartArt");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        // Locates the SmartArt data part on slide 2; this call passes a height of
                        // 9144000 where 4.1 passes 6858000.
                        DiagramDataPart user_ddp = Common.GetSmartArtDataPart(ref doc, 2, 0, 0, 12192000, 9144000, 1);
                        if (user_ddp != null) {
                            // Only data points whose inner text is non-empty are visited.
                            foreach (var point in user_ddp.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where((p) => {
                                    return p.InnerText.Length > 0;
                                })) {
                                // Only the first paragraph of each point is read; text in later
                                // paragraphs does not count.
                                var para = point.Descendants<Paragraph>().FirstOrDefault();
                                if (para == null) continue;
                                var run = para.Elements<Run>();
                                String textWithFont = "";
                                foreach (var r in run) {
                                    // A run counts only when its East Asian typeface is exactly
                                    // 方正姚体, and only its trimmed text is added to the key.
                                    if (r.RunProperties.Elements<EastAsianFont>().FirstOrDefault()?.Typeface.ToString() == "方正姚体")
                                        textWithFont += r.InnerText.Trim();
                                }
                                // Example: runs "节日" in 方正姚体 and "起源" in another font give the key
                                // "节日", which differs from an answer key "节日起源"; a point with no
                                // matching run adds nothing.
                                if (textWithFont.Length > 0)
                                    jo[textWithFont] = true;
                            }
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中的字体应设置为“方正姚体”");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前SmartArt中的文本字体未设置为“方正姚体”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
            }
            try {
                // Hyperlink of the SmartArt entry under key "0_0_hlink" on slide 2; points 4.4–4.7
                // repeat the call with keys "0_1_hlink" to "0_4_hlink", each weighted 0.2.
                ScorePoint sc = new ScorePoint("4.3", CheckPrs.CheckHyperlinkInSmartArt(
                    ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1,
                    new List<string>(){ "0_0_hlink" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“节日起源”的形状应设置超链接，链接到第3张幻灯片");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前SmartArt包含文本“节日起源”的形状的超链接未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("4.4", CheckPrs.CheckHyperlinkInSmartArt(
                    ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1,
                    new List<string>(){ "0_1_hlink" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“圣方济各生平”的形状应设置超链接，链接到第4张幻灯片");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前SmartArt包含文本“圣……生平”的形状的超链接未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("4.5", CheckPrs.CheckHyperlinkInSmartArt(
                    ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1,
                    new List<string>(){ "0_2_hlink" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“设立宗旨”的形状应设置超链接，链接到第5张幻灯片");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前SmartArt包含文本“设立宗旨”的形状的超链接未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("4.6", CheckPrs.CheckHyperlinkInSmartArt(
                    ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1,
                    new List<string>(){ "0_3_hlink" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“纪念活动”的形状应设置超链接，链接到第6张幻灯片");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前SmartArt包含文本“纪念活动”的形状的超链接未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("4.7", CheckPrs.CheckHyperlinkInSmartArt(
                    ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1,
                    new List<string>(){ "0_4_hlink" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“动物是我们最好的朋友”的形状应设置超链接，链接到第7张幻灯片");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前SmartArt包含文本“动物是我们最好的朋友”的形状的超链接未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
            }
            #endregion
            #region 在第3张幻灯片中插入图片
            try {
                // Picture on slide 3 compared through image_hash; the numeric arguments 5400000,
                // 0, 12192000 and 6858000 are passed as written.
                ScorePoint sc = new ScorePoint("5.1", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 3, 5400000, 0, 12192000, 6858000,
                    new List<string>(){ "image_hash" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第3张幻灯片右侧的图片占位符中应插入图片“图片3.jpg”");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前图片占位符未插入图片“图片3.jpg”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        // Slide height is read from each file's own SlideSize, so the fit test
                        // below follows that file's slide size.
                        int sldsz_cy = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cy.ToString());
                        JObject temp1 = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 5400000, 0, 12192000, 6858000,
                            new List<string>(){ "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy", "pic_spPr_xfrm_off_y" });
                        // Width and height are copied unchanged for exact comparison; the y
                        // position only has to keep the picture inside the slide.
                        if (temp1.HasValues) {
                            jo.Add("pic_spPr_xfrm_ext_cx", temp1["pic_spPr_xfrm_ext_cx"]);
                            jo.Add("pic_spPr_xfrm_ext_cy", temp1["pic_spPr_xfrm_ext_cy"]);
                            int picy = int.Parse(temp1["pic_spPr_xfrm_ext_cy"].ToString());
                            int picoffy = int.Parse(temp1["pic_spPr_xfrm_off_y"].ToString());
                            // Example: slide height 6858000, picture height 5000000 at off_y
                            // 1000000 ends at 6000000 and passes; at off_y 2000000 it ends at
                            // 7000000 and the key is omitted. Ending exactly at 6858000 still
                            // passes because of <=.
                            if (picy + picoffy <= sldsz_cy) {
                                jo.Add("pic_spPr_xfrm_off_y", true);
                            }
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应重设第3张幻灯片中的图片及其大小，并适当调整位置");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前右侧图片占位符中的图片未重设图片及其大小");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        // Animation values for the text shape on slide 3; the text argument
                        // includes the quote marks “” as written.
                        var temp = GetPrs.GetShapeAnimationsR(ref doc, 3, "“世界动物日”", "", null, 1, 1, new List<int>(){ 1 }, true);
                        // Six keys describe the entrance effect: two time-animation value pairs,
                        // the effect transition and the filter; the same list is read for the text
                        // and for the picture.
                        List<string> check = new List<string>(){
                            "1_anim0_tavLst_tav0_val_fltVal_val", "1_anim0_tavLst_tav1_val_strVal_val",
                            "1_anim1_tavLst_tav0_val_fltVal_val", "1_anim1_tavLst_tav1_val_strVal_val",
                            "1_animEffect_transition", "1_animEffect_filter",
                        };
                        foreach (string str in check) {
                            // A missing key is stored as false instead of being left out, so both
                            // files always yield all twelve keys and an absent animation shows up
                            // as a false property.
                            if (temp[str] != null) {
                                jo.Add(str, temp[str]);
                            } else {
                                jo.Add(str, false);
                            }
                        }
                        // Picture animation keys get a "pic_" prefix so they do not collide with
                        // the six shape keys already in jo.
                        temp = GetPrs.GetPictureAnimationsR(ref doc, 3, 4000000, 0, 12192000, 6858000, 1, 1, new List<int>(){ 1 });
                        foreach (string str in check) {
                            if (temp[str] != null) {
                                jo.Add("pic_" + str, temp[str]);
                            } else {
                                jo.Add("pic_" + str, false);
                            }
                        }

                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第3张幻灯片中左侧的文字内容和右侧的图片应添加“淡出”进入动画效果");
                sc.setSolution("");
                sc.setTotalScore(0.8);
                sc.setWrongInfoTemplet("当前文本内容和图片未设置“淡出”动画效果");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
            }
            try {
                // Start mode of the first animation of the text on slide 3, via the key
                // 1_cTn_nodeType.
                ScorePoint sc = new ScorePoint("5.4", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 3, "", "", new List<string>(){ "内容", "文本" }, 1, 1, new List<int>(){ 1 },
                    new List<string>(){ "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第3张幻灯片中左侧的文字内容动画开始方式应为“上一动画之后”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前文字内容的动画开始未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
            }
            try {
                // The second animation, found through the picture on slide 3: its node type and
                // start-condition delay are compared.
                ScorePoint sc = new ScorePoint("5.5", CheckPrs.CheckPictureAnimationsInSlide(
                    ref user_doc, ref answer_doc, 3, 4000000, -360000, 12552000, 7218000, 1, 1, new List<int>(){ 2 },
                    new List<string>(){ "2_cTn_nodeType", "2_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第3张幻灯片中右侧的图片动画开始方式应为“上一动画之后”，延迟时间“1秒”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前图片的动画开始或延迟未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
            }
            #endregion
            #region 转换第4张幻灯片中文字为表格并设置样式
            try {
                // Table on slide 4: row count, column count and the two cells 1_1tc and 8_1tc are
                // compared with the answer.
                ScorePoint sc = new ScorePoint("6.1", CheckPrs.CheckTablePropertiesInSlide(
                    ref user_doc, ref answer_doc, 4, "", -360000, -360000, 12552000, 7218000, 1,
                    new List<string>(){ "tbl_tr_cnt", "tbl_gridCol_cnt", "1_1tc", "8_1tc" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第4张幻灯片中的文字应转换为8行2列的表格");
                sc.setSolution("");
                sc.setTotalScore(1.0);
                sc.setWrongInfoTemplet("当前内容占位符的文字未转换为8行2列的表格");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        // Table frame on slide 4; a null frame leaves jo empty.
                        DocumentFormat.OpenXml.Presentation.GraphicFrame user_gf = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                        if (user_gf != null) {
                            int cx =  int.Parse(user_gf.Transform.Extents.Cx.ToString());
                            int cy =  int.Parse(user_gf.Transform.Extents.Cy.ToString());
                            // Passes when either extent differs from 6096000 × 2966720. Example:
                            // 6096000 × 3200000 passes since the height changed; exactly 6096000 ×
                            // 2966720 leaves the key out.
                            if (cx != 6096000 || cy != 2966720) {
                                jo.Add("tbl_sz", true);
                            }
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应适当调整第4张幻灯片中表格的行高、列宽");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前表格的行高、列宽未调整");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        // Reads only the table style id of the table on slide 4.
                        JObject temp = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 12192000, 6858000, 1,
                            new List<string>(){ "tblPr_tableStyleId" });
                        // Any style id other than this one GUID passes, whichever it is; a table
                        // with no style id leaves the key out.
                        if (temp["tblPr_tableStyleId"] != null && temp["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}") {
                            jo.Add("tblPr_tableStyleId", true);
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应为第4张幻灯片中的表格应用一种恰当的表格样式");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前表格未应用一种样式");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        // Fallback typeface for cells whose first run has no usable East Asian
                        // font; it stays an empty string if slide 4 is not found.
                        string defaultFontTypeface = "";
                        {
                            // Slide 4 is fetched only as a presence test; the font scheme itself
                            // comes from the presentation's theme part.
                            Slide slide = Common.GetSlide(ref doc, 4);
                            if (slide != null) {
                                var themeFontScheme = doc.PresentationPart.ThemePart.Theme.ThemeElements.FontScheme;
                                var latinFont = themeFontScheme.MinorFont.LatinFont.Typeface;
                                var eaFont = themeFontScheme.MinorFont.EastAsianFont.Typeface;
                                // The minor font's East Asian typeface is the first fallback; the
                                // latin typeface read above does not enter the result.
                                defaultFontTypeface = eaFont;
                                // A supplemental minor font with script "Hans" overrides that
                                // fallback when one exists.
                                if (themeFontScheme.MinorFont.Elements<SupplementalFont>().Any()) {
                                    var eaFont1 = themeFontScheme.MinorFont.Elements<SupplementalFont>().Where((suppleF) => {
                                        return suppleF.Script == "Hans";
                                    }).FirstOrDefault();
                                    if (eaFont1 != null)
                                        defaultFontTypeface = eaFont1.Typeface;
                                }
                            }
                        }
                        // Same table frame lookup as in 6.2.
                        var user_gf = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                        if (user_gf != null) {
                            // First() throws when the frame holds no table; the catch then logs
                            // this point as an exception.
                            var trs = user_gf.Descendants<Table>().First().Elements<TableRow>();
                            for (int i = 0; i < trs.Count(); i++) {
                                var tcs = trs.ElementAt(i).Elements<TableCell>();
                                for (int j = 0; j < tcs.Count(); j++) {
                                    // Only the first run of each cell is inspected, and within it
                                    // the first East Asian font.
                                    var richTextF = tcs.ElementAt(j).Descendants<Run>().FirstOrDefault()?.Descendants<EastAsianFont>().FirstOrDefault();
                                    if (richTextF != null) {
                                        // A typeface containing "mn_ea" is replaced by the
                                        // fallback, so it compares like an inherited font.
                                        if (richTextF.Typeface.ToString().Contains("mn_ea")) {
                                            // Keys are zero-based "row_column"; the second cell of
                                            // the first row is "0_1".
                                            jo.Add(i.ToString() + "_" + j.ToString(), defaultFontTypeface);
                                        } else {
                                            jo.Add(i.ToString() + "_" + j.ToString(), richTextF.Typeface.ToString());
                                        }
                                    } else {
                                        // Cells with no run or no East Asian font also get the
                                        // fallback, so every cell yields exactly one key.
                                        jo.Add(i.ToString() + "_" + j.ToString(), defaultFontTypeface);
                                    }
                                }
                            }
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第4张幻灯片表格中的文字字体应设置为“方正姚体”");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前表格中的字体未设置为“方正姚体”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        // Fallback colour for cells that have no solid fill of their own.
                        string defaultFontColor = "";
                        {
                            // The slide master reached from slide 4 supplies the fallback.
                            var slide = Common.GetSlideMaster(ref doc, 4);
                            if (slide != null) {
                                // First solid fill of the level-1 OtherStyle default run
                                // properties; a scheme colour is preferred over an RGB value.
                                DefaultRunProperties drprop = slide.TextStyles.OtherStyle.Level1ParagraphProperties?.Elements<DefaultRunProperties>().FirstOrDefault();
                                SolidFill sF = drprop?.Elements<SolidFill>().FirstOrDefault();
                                if (sF?.SchemeColor != null) {
                                    defaultFontColor = sF.SchemeColor.Val;
                                } else if (sF?.RgbColorModelHex != null) {
                                    defaultFontColor = sF.RgbColorModelHex.Val;
                                }
                            }
                        }
                        DocumentFormat.OpenXml.Presentation.GraphicFrame user_gf = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                        if (user_gf != null) {
                            // FirstOrDefault gives null when there is no table, and Count() on
                            // null then throws into the catch.
                            IEnumerable<TableRow> user_trs = user_gf.Descendants<Table>().FirstOrDefault()?.Elements<TableRow>();
                            for (int i = 0; i < user_trs.Count(); i++) {
                                var user_tcs = user_trs.ElementAt(i).Elements<TableCell>();
                                for (int j = 0; j < user_tcs.Count(); j++) {
                                    // First SolidFill anywhere under the first run of the cell.
                                    var richTextF = user_tcs.ElementAt(j).Descendants<Run>().FirstOrDefault()?.Descendants<SolidFill>().FirstOrDefault();
                                    // Starts from the master fallback so cells without a fill
                                    // compare by the inherited colour.
                                    var textcolor = defaultFontColor;
                                    if (richTextF?.SchemeColor != null) {
                                        var schemeColor = richTextF.SchemeColor;
                                        textcolor = schemeColor.Val;
                                        // Luminance modulation and offset values are appended
                                        // directly to the scheme value, so a lighter or darker
                                        // variant yields a different string than the plain scheme
                                        // colour.
                                        if (schemeColor.Elements<LuminanceModulation>().Any()) {
                                            textcolor += schemeColor.Elements<LuminanceModulation>().First().Val;
                                        }
                                        if (schemeColor.Elements<LuminanceOffset>().Any()) {
                                            textcolor += schemeColor.Elements<LuminanceOffset>().First().Val;
                                        }
                                    }
                                    // An RGB value is assigned last, so it wins when both a scheme
                                    // colour and an RGB colour are present.
                                    if (richTextF?.RgbColorModelHex != null) {
                                        textcolor = richTextF.RgbColorModelHex.Val;
                                    }
                                    // One key per cell in "row_column" form, matching the key
                                    // layout of 6.4.
                                    jo.Add(i.ToString() + "_" + j.ToString(), textcolor);
                                }
                            }
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第4张幻灯片表格中的文字字体颜色应设置为“白色，背景1”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前表格的文字颜色未设置为“白色，背景1”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        JObject jo = new JObject();
                        // The slide part of slide 4 is needed to resolve the image relationship id
                        // found in the table.
                        SlidePart ap = Common.GetSlidePart(ref doc, 4);
                        DocumentFormat.OpenXml.Presentation.GraphicFrame ags = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                        if (ags != null) {
                            // FirstOrDefault returns null when the frame holds no table, and the
                            // TableProperties access below then throws into the catch.
                            Table agst = ags.Descendants<Table>().FirstOrDefault();
                            string embedId = "";
                            // A picture fill on the table properties is checked first; only if it
                            // lacks an embed id is the first cell's picture fill used.
                            DocumentFormat.OpenXml.Drawing.BlipFill trbf = agst.TableProperties?.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault();
                            if (trbf?.Blip?.Embed != null) {
                                embedId = trbf.Blip.Embed;
                            } else {
                                DocumentFormat.OpenXml.Drawing.BlipFill tcbf = agst.Descendants<DocumentFormat.OpenXml.Drawing.TableCell>().FirstOrDefault()?
                                    .TableCellProperties?.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault();
                                if (tcbf != null)
                                    embedId = tcbf.Blip.Embed;
                            }
                            // An empty id means no picture fill was found, and the key is left
                            // out.
                            if (embedId.Length > 0) {
                                // The image behind the id is hashed with Common.GetImageHash, so
                                // the comparison depends on that image part rather than on the
                                // relationship id, which differs between files.
                                string agsict = Common.GetImageHash((ImagePart)ap.GetPartById(embedId));
                                jo.Add("image_hash", agsict);
                            }
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应将图片“表格背景.jpg”设置为第4张幻灯片中表格的背景");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前表格背景未设置为图片“表格背景.jpg”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点6.6异常!(" + e.Message + ")");
            }
            #endregion
            #region 在第7张幻灯片中插入视频
            try {
                // Video on slide 7 located with the name 动物相册 and compared by its nvPicPr name.
                ScorePoint sc = new ScorePoint("7.1", CheckPrs.CheckVideoProperties(
                    ref user_doc, ref answer_doc, 7, "动物相册", new List<string>(){ "pic_nvPicPr_cNvPr_name" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第7张幻灯片的内容占位符中应插入视频“动物相册.wmv”");
                sc.setSolution("");
                sc.setTotalScore(0.8);
                sc.setWrongInfoTemplet("当前未插入视频“动物相册.wmv”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
            }
            try {
                // Picture properties on slide 7 compared through image_hash.
                ScorePoint sc = new ScorePoint("7.2", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 7, 0, 0, 12192000, 6858000,new List<string>(){ "image_hash" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应将“图片1.png”作为第7张幻灯片中视频的预览图像");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前视频的预览图片未设置为“图片1.png”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 在第1张幻灯片中插入音频，并设置音频播放样式
            try {
                // Audio on slide 1 located with the name 背景音乐 and compared through media_embed.
                ScorePoint sc = new ScorePoint("8.1", CheckPrs.CheckAudioProperties(
                    ref user_doc, ref answer_doc, 1, "背景音乐", new List<string>(){ "media_embed" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第1张幻灯片中应插入音频“背景音乐.mid”");
                sc.setSolution("");
                sc.setTotalScore(0.8);
                sc.setWrongInfoTemplet("当前未插入音频文件“背景音乐.mid”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
            }
            try {
                // Another CheckAudioProperties overload taking a slide list and four booleans; 8.2
                // and 8.3 pass different flag patterns.
                ScorePoint sc = new ScorePoint("8.2", CheckPrs.CheckAudioProperties(
                    ref user_doc, ref answer_doc, new List<int>(){ 1 }, false, false, false, true, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第1张幻灯片中的背景音乐应设置为第6张幻灯片放映结束后停止播放");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前背景音乐未设置在第6张幻灯片播放完后即停止");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("8.3", CheckPrs.CheckAudioProperties(
                    ref user_doc, ref answer_doc, new List<int>(){ 1 }, true, true, false, false, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第1张幻灯片中的背景音乐应设置为自动播放，且放映时隐藏图标");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前背景音乐未设置自动播放，或者放映时图标未隐藏");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 切换效果换片方式
            try {
                // Transitions compared for slides 1 through 7.
                ScorePoint sc = new ScorePoint("9.1", CheckPrs.CheckTransition(
                    ref user_doc, ref answer_doc, 1, 7, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应为所有幻灯片应用一种恰当的切换效果");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前所有幻灯片未应用一种切换效果");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
            }
            try {
                // Auto-advance timing of slides 1–6; 9.3 repeats the check for slide 7 alone, so
                // the two ranges are graded separately.
                ScorePoint sc = new ScorePoint("9.2", CheckPrs.CheckAutoSwitchTime(
                    ref user_doc, ref answer_doc, 1, 6, 0, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第1～6张幻灯片的自动换片时间应设置为10秒钟");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
            }
            try {
                ScorePoint sc = new ScorePoint("9.3", CheckPrs.CheckAutoSwitchTime(
                    ref user_doc, ref answer_doc, 7, 7, 0, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第7张幻灯片的自动换片时间应设置为50秒");
                sc.setSolution("");
                sc.setTotalScore(0.2);
                sc.setWrongInfoTemplet("当前第7张幻灯片的自动换片时间未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 设置编号
            try {
                // Slide-number placeholders on all seven slides, one key per slide from 1_sp to
                // 7_sp.
                ScorePoint sc = new ScorePoint("10.1", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int>(){ 1, 2, 3, 4, 5, 6, 7 },
                    "", "sldNum", new List<string>(){ "编号" }, 1, new List<string>(){ "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp" }, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应设置幻灯片编号，编号从1开始，且标题幻灯片中不显示编号");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前幻灯片编号未设置正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 替换、添加批注

            try {
                ScorePoint sc = new ScorePoint("11.1", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                        // Starts from the title texts of slides 1 and 4.
                        JObject jo = GetPrs.GetShapeProperties(ref doc, new List<int>(){ 1, 4 }, "", "ctrTitle",
                            new List<string>(){ "标题" }, 1, new List<string>(){ "1_sp", "4_sp" });
                        // Body text of slide 2, read only to look for the old name.
                        JObject temp1 = GetPrs.GetShapeProperties(ref doc, new List<int>(){ 2 }, "", "body",
                            new List<string>(){ "内容", "文本", "Content" }, 1, new List<string>(){ "2_sp" });
                        // Adds 2_sp = false only when 法兰西斯 is still in slide 2's body; a replaced
                        // body adds nothing.
                        if(temp1["2_sp"] != null && temp1["2_sp"].ToString().Contains("法兰西斯")) {
                            jo.Add("2_sp", false);
                        }
                        // The SmartArt texts on slide 2 are searched for the old name as well.
                        temp1 = GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                        foreach (var temp in temp1) {
                            if (temp.Value.ToString().Contains("法兰西斯")) {
                                // Indexer assignment instead of Add: if the body test already
                                // added 2_sp, Add would throw on the duplicate key.
                                jo["2_sp"] = false;
                            }
                        }
                        // Slide 3 properties from GetShapeProperties with 法兰西斯 as its text
                        // argument are merged under their own keys.
                        temp1 = GetPrs.GetShapeProperties(ref doc, new List<int>(){ 3 }, "法兰西斯", "", null, 1, new List<string>(){ "3_sp" });
                        foreach (var temp in temp1) {
                            jo.Add(temp.Key, temp.Value);
                        }
                        return jo;
                    }, null, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，幻灯片中所有文本“法兰西斯”应替换为“方济各”");
                sc.setSolution("");
                sc.setTotalScore(0.3);
                sc.setWrongInfoTemplet("当前演示文稿中的“法兰西斯”未替换为“方济各”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch (Exception e) {
                wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
            }

            try {
                // Comments on slide 1; the arguments 1 and 1 are passed as written.
                ScorePoint sc = new ScorePoint("11.2", CheckPrs.CheckComments(
                    ref user_doc, ref answer_doc, 1, 1, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，第1张幻灯片中应添加批注，内容为“圣方济各又称圣法兰西斯。”");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前未添加批注内容“圣方济各又称圣法兰西斯。”");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点11.2异常!(" + e.Message + ")");
            }
            #endregion
            try {
                // Full list of 13 layout names with the flag true, where 2.3.1 and 2.4.1 name a
                // master and one layout with false.
                ScorePoint sc = new ScorePoint("12.1", CheckPrs.CheckHasFormat(
                    ref user_doc, ref answer_doc, "", new List<string>(){
                        "标题幻灯片", "世界动物日1", "世界动物日2", "标题和内容", "节标题", "两栏内容", "比较", "仅标题",
                        "空白", "内容与标题", "图片与标题", "标题和竖排文字", "竖排标题与文本"
                    }, true, CheckPrs.CheckMode.Equal));
                sc.setDescription("“PPT.pptx”中，应只存在“标题幻灯片”、“世界动物日1”和“世界动物日2”幻灯片版式");
                sc.setSolution("");
                sc.setTotalScore(0.5);
                sc.setWrongInfoTemplet("当前母版中的版式未设正确");
                sc.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(sc.getResult());
                totalScore += sc.getUserScore();
                foreach (var str in sc.getWrongInfo())
                    wrongInfo.Add(str);
            } catch(Exception e) {
                wrongInfo.Add("评分点12.1异常!(" + e.Message + ")");
            }

            #region 关闭文档
            // Closed inside its own block, so it is reached only when the answer document was
            // opened.
            answer_doc.Close();
            #endregion
            }
            #region 关闭文档
            // Sits outside the answer block, so the user document is closed even when the answer
            // file did not open.
            user_doc.Close();
            #endregion
            }
            #region 返回结果
            // data, OpenDocErrors and WrongInfo appear only when non-empty; Score and Count are
            // always present.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score is the raw double sum, so 0.3 + 0.2 + 0.5 shows as 1.0 subject to
            // floating-point rounding.
            results.Add("Score", totalScore);
            // Count is the number of entries in data; it is 54 when every point reached data.Add.
            results.Add("Count", data.Count);
            return results;
            #endregion
        }
    }
    #endregion
}
