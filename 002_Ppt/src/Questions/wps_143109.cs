/*
 * Grades one presentation exercise. It opens the candidate's file and a reference answer file,
 * runs a fixed sequence of scoring points against both, and packs the outcome into a single JSON
 * object. Each point builds a ScorePoint from a CheckPrs call, which is either a ready-made check
 * or a lambda that extracts a JObject of keys from whichever document it is handed. The point's
 * result then goes to data, its score to totalScore and its messages to wrongInfo. The points run
 * in order, each inside its own try/catch, so an exception in one becomes a message and the rest
 * still run. Both documents stay open for the whole sequence and are closed before the shared
 * fields are assembled into the returned object.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Point = DocumentFormat.OpenXml.Drawing.Diagrams.Point;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;

namespace Ppt.Questions
{
    /// <summary>
    /// All working state lives in instance fields that Check fills and never clears, so one
    /// instance supports one Check call. A second call would append to the same arrays and then
    /// throw when adding the already present "Score", "Count" and "Style" keys, because JObject.Add
    /// refuses a duplicate property name.
    /// </summary>
    class wps_143109
    {
        #region  检查题目过程中用到的变量

        /// <summary>
        /// Check fills the returned object only at the very end, after both documents are closed.
        /// The optional arrays are attached only when they hold something.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one result object per scoring point that finished without an exception, in run
        /// order. Its count becomes "Count", so a point that threw is missing here rather than
        /// recorded with zero.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects every string yielded by Common.OpenDoc for the user file and then the answer
        /// file. It is reported under "OpenDocErrors" only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages shown for failed points. That covers each point's wrong-info
        /// texts, the rewritten forms for 9.2, 9.3, 11.2 and 11.3, and one text for every point
        /// whose code threw.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Sums getUserScore() over the points that completed. The maxima passed to setTotalScore
        /// across all 47 points add up to 20.0, for example 0.3 + 0.5 + 0.4 for the first three.
        /// </summary>
        double totalScore = 0.0;

        /// <summary>
        /// This is the expected file name handed to Common.OpenDoc together with the user path.
        /// answer_file below carries the same text, so both opens ask for the same name under
        /// different paths.
        /// </summary>
        const string user_file = "WPS演示.pptx";
        /// <summary>
        /// This is the name of the starting material; the description of point 1.1 quotes it as the
        /// file to be saved under the user file name.
        /// </summary>
        const string source_file = "WPS演示素材.pptx";
        const string answer_file = "WPS演示.pptx";

        /// <summary>
        /// The document is passed by ref into OpenDoc and into every CheckPrs and GetPrs call. A
        /// null value after OpenDoc is the only signal Check uses to decide that opening failed.
        /// </summary>
        PresentationDocument user_doc = null;
        PresentationDocument source_doc = null;
        /// <summary>
        /// answer_doc is opened only after user_doc succeeded and is closed inside that same
        /// branch, so it is never closed without having been opened.
        /// </summary>
        PresentationDocument answer_doc = null;
        #endregion

        /// <summary>
        /// Returns a fixed status string; it reads no fields and does not depend on whether Check
        /// has run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /*传入的文件路径参数：
        user_file_path        当前用户文件的绝对路径
        source_file_path      环境初始化时，“考生文件”文件夹内源文件的绝对路径
        answer_file_path      标准答案文件的绝对路径
        */
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 打开用户文件
            // The user file is opened first and every error string OpenDoc yields is kept. If
            // user_doc is still null afterwards, nothing below is graded, and the result carries
            // only Score 0, Count 0, Style and any open errors.
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(err);
            }
            #endregion
            // The answer file is opened only when a user document exists. A missing user file
            // therefore never opens the answer file, and only opened documents reach a Close call.
            if (user_doc != null)
            {
                #region 打开答案文件
                // The answer file opens the same way as the user file, and its errors are appended
                // after the user file's errors in openDocErrors.
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }
                #endregion
                // Without an answer document no point runs, yet user_doc is still closed below.
                // Every point needs both documents because each CheckPrs call receives both by
                // ref.
                if (answer_doc != null)
                {
                    #region 评分点1.1
                    {
                        // Each point sits in its own braces and try block. The braces keep the sp_
                        // variable local, and the catch turns any exception from CheckPrs, GetPrs
                        // or ScorePoint into a "评分点…异常" message so later points still run.
                        try
                        {
                            // The lambda reports only whether it received a document: {"doc":
                            // true} for a non-null one and {"doc": false} otherwise. Since Check
                            // reaches here only with a non-null user_doc, the user side always
                            // yields true.
                            ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                                JObject retObj = new JObject();
                                if (doc != null)
                                {
                                    retObj.Add("doc", true);
                                }
                                else
                                {
                                    retObj.Add("doc", false);
                                }
                                return retObj;
                            }, null, CheckPrs.CheckMode.Equal));

                            sp_1_1.setDescription("“WPS演示素材.pptx”应另存为“WPS演示.pptx”");
                            // setSolution gets an empty string in every block here. Only the
                            // description, template, maximum and CheckPrs call differ from one
                            // point to the next.
                            sp_1_1.setSolution("");
                            // This sets the maximum for this point at 0.3. Whatever getUserScore
                            // returns below is what gets added to totalScore.
                            sp_1_1.setTotalScore(0.3);
                            sp_1_1.setWrongInfoTemplet("当前未存在“WPS演示.pptx”");
                            // Every one of the 47 points passes this same marking mode, so no
                            // block depends on a different scoring rule.
                            sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            // The point's result object is appended to data before its score is
                            // added. Its wrong-info strings are then copied one by one into the
                            // shared wrongInfo array.
                            data.Add(sp_1_1.getResult());
                            totalScore += sp_1_1.getUserScore();

                            foreach (string err in sp_1_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception message is embedded with the point id, for example
                            // "评分点1.1异常!(…)". The point adds nothing to data or totalScore in that
                            // case.
                            wrongInfo.Add($"评分点1.1异常!({ex.Message})");
                        }

                    }
                    #endregion

                    #region 评分点2.1.1
                    {
                        try
                        {
                            // Slides 1 through 10 are listed one by one, so exactly these ten
                            // numbers are checked against the theme name "绿色" whatever the deck's
                            // real slide count.
                            ScorePoint sp_2_1_1 = new ScorePoint("2.1.1",
                                CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc,
                                new List<int>() { 1,2,3,4,5,6,7,8,9,10},
                                "绿色", CheckPrs.CheckMode.Equal));
                            sp_2_1_1.setDescription("“WPS演示.pptx”中，应为幻灯片应用“绿色.thmx”主题");
                            sp_2_1_1.setSolution("");
                            sp_2_1_1.setTotalScore(0.5);
                            // The string is not $-prefixed, so {userValue} stays in the template
                            // as literal text for ScorePoint to fill when it builds the message.
                            sp_2_1_1.setWrongInfoTemplet("当前主题为“{userValue}”");
                            sp_2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_2_1_1.getResult());
                            totalScore += sp_2_1_1.getUserScore();
                            foreach (string err in sp_2_1_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点2.1.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点2.2.1
                    {
                        try
                        {
                            // The keys use the underscore-joined path form that
                            // Common.GetAllAttributes produces elsewhere in this method, such as
                            // valAx_scaling_min_val. Here the key names the alignment under the
                            // title style's first level.
                            ScorePoint sp_2_2_1 = new ScorePoint("2.2.1",
                                CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc,
                                new List<string>() { "绿色" },
                                new List<string>() { "titleStyle_lvl1pPr_algn" },
                                CheckPrs.CheckMode.Equal));
                            sp_2_2_1.setDescription("“WPS演示.pptx”中，幻灯片标题占位符中文本对齐方式应为“左对齐”");
                            sp_2_2_1.setSolution("");
                            sp_2_2_1.setTotalScore(0.4);
                            sp_2_2_1.setWrongInfoTemplet("当前母版中标题文本的对齐方式未设置为“左对齐”");
                            sp_2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_2_2_1.getResult());
                            totalScore += sp_2_2_1.getUserScore();
                            foreach (string err in sp_2_2_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点2.2.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点2.2.2
                    {
                        try
                        {
                            // Unlike 2.2.1 and 2.2.3, this call passes null where those pass
                            // {"绿色"}. The two typeface keys are judged in one point, so one
                            // template message covers either font being wrong.
                            ScorePoint sp_2_2_2 = new ScorePoint("2.2.2",
                                CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc,
                                null,
                                new List<string>() { "titleStyle_lvl1pPr_defRPr_ea_typeface", "titleStyle_lvl1pPr_defRPr_latin_typeface" },
                                CheckPrs.CheckMode.Equal));
                            sp_2_2_2.setDescription("“WPS演示.pptx”中，幻灯片标题占位符中的中文字体应为“方正姚体”，西文字体为“Arial”");
                            sp_2_2_2.setSolution("");
                            sp_2_2_2.setTotalScore(0.5);
                            sp_2_2_2.setWrongInfoTemplet("当前母版中标题的中文字体未设置为“方正姚体”，或者西文字体未设置为“Arial”");
                            sp_2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_2_2_2.getResult());
                            totalScore += sp_2_2_2.getUserScore();
                            foreach (string err in sp_2_2_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点2.2.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点2.2.3
                    {
                        try
                        {
                            // The fill key names an srgbClr path while the outline key names a
                            // schemeClr path. Both keys must appear under these exact names for
                            // this point.
                            ScorePoint sp_2_2_3 = new ScorePoint("2.2.3",
                                CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc,
                                new List<string>() {"绿色" },
                                new List<string>() { "titleStyle_lvl1pPr_defRPr_solidFill_srgbClr_val", "titleStyle_lvl1pPr_defRPr_ln_solidFill_schemeClr_val" },
                                CheckPrs.CheckMode.Equal));
                            sp_2_2_3.setDescription("“WPS演示.pptx”中，应为幻灯片标题占位符中的文本应用“填充-白色，轮廓-着色1”的艺术字样式");
                            sp_2_2_3.setSolution("");
                            sp_2_2_3.setTotalScore(0.5);
                            sp_2_2_3.setWrongInfoTemplet("当前母版中的标题文本未设置“填充-白色,轮廓-着色1”艺术字样式");
                            sp_2_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_2_2_3.getResult());
                            totalScore += sp_2_2_3.getUserScore();
                            foreach (string err in sp_2_2_3.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点2.2.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点2.3.1
                    {
                        try
                        {
                            // Three keys on the body style's first level are compared together:
                            // east-asian typeface, latin typeface and size. As in 2.2.2, null is
                            // passed where other calls give {"绿色"}.
                            ScorePoint sp_2_3_1 = new ScorePoint("2.3.1",
                                CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc,
                                null,
                                new List<string>() { "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl1pPr_defRPr_latin_typeface", "bodyStyle_lvl1pPr_defRPr_sz" },
                                CheckPrs.CheckMode.Equal));
                            sp_2_3_1.setDescription("“WPS演示.pptx”中，幻灯片内容占位符中第一级项目符号列表的中文字体应为“华文细黑”，西文字体为“Arial”，字号为“28”");
                            sp_2_3_1.setSolution("");
                            sp_2_3_1.setTotalScore(0.5);
                            sp_2_3_1.setWrongInfoTemplet("当前母版内容占位符中的一级文本的中文字体、西文字体或字号未设置正确");
                            sp_2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_2_3_1.getResult());
                            totalScore += sp_2_3_1.getUserScore();
                            foreach (string err in sp_2_3_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点2.3.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点2.3.2
                    {
                        try
                        {
                            // The bullet picture is compared through a key ending in image_hash,
                            // the same suffix used by 4.2 and 6.3. The key is not based on a
                            // picture file name.
                            ScorePoint sp_2_3_2 = new ScorePoint("2.3.2",
                                CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc,
                                new List<string>() { "绿色" },
                                new List<string>() { "bodyStyle_lvl1pPr_buBlip_blip_image_hash" },
                                CheckPrs.CheckMode.Equal));
                            sp_2_3_2.setDescription("“WPS演示.pptx”中，幻灯片内容占位符中第一级文本的项目符号应设置为“水滴.jpg”图片");
                            sp_2_3_2.setSolution("");
                            sp_2_3_2.setTotalScore(0.5);
                            sp_2_3_2.setWrongInfoTemplet("当前母版内容占位符中的一级文本的项目符号未设置为“水滴.jpg”");
                            sp_2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_2_3_2.getResult());
                            totalScore += sp_2_3_2.getUserScore();
                            foreach (string err in sp_2_3_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点2.3.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点3.1
                    {
                        try
                        {
                            // Result keys carry the slide number as a prefix, here 1_sp for slide
                            // 1. The arguments are slide list, an empty string, the placeholder
                            // type "ctrTitle", shape names, then 1 before the key list.
                            ScorePoint sp_3_1 = new ScorePoint("3.1",
                                CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                                new List<int>() { 1 },
                                "","ctrTitle",new List<string>() { "标题" },1,
                                new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                            sp_3_1.setDescription("“WPS演示.pptx”中，第1张幻灯片中标题文本为“食物......奇妙？”");
                            sp_3_1.setSolution("");
                            sp_3_1.setTotalScore(0.3);
                            sp_3_1.setWrongInfoTemplet("当前标题为“{userValue}”");
                            sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_3_1.getResult());
                            totalScore += sp_3_1.getUserScore();
                            foreach (string err in sp_3_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点3.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点3.2
                    {
                        try
                        {
                            // The extractor is written inline instead of using
                            // CheckShapePropertiesInSlide so that it can post-process the
                            // extracted text before it is returned.
                            ScorePoint sp_3_2 = new ScorePoint("3.2", 
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                                    // The arguments mirror those in 3.1 except for the placeholder
                                    // type "subTitle" and the shape name "副标题". The key is still
                                    // 1_sp.
                                    JObject retObj = GetPrs.GetShapeProperties(ref doc,
                                        new List<int> { 1 },"","subTitle",new List<string>() { "副标题" },1,
                                        new List<string> { "1_sp" });
                                    // Trim is applied only when the key exists, because an absent
                                    // key would make ToString() fail. The trim makes " 吃喝的科学 " and
                                    // "吃喝的科学" produce the same value.
                                    if (retObj["1_sp"] != null)
                                    {
                                        retObj["1_sp"] = retObj["1_sp"].ToString().Trim();
                                    }
                                    return retObj;
                                },
                            null, CheckPrs.CheckMode.Equal));
                            sp_3_2.setDescription("“WPS演示.pptx”中，第1张幻灯片中副标题文本为“吃喝的科学”");
                            sp_3_2.setSolution("");
                            sp_3_2.setTotalScore(0.3);
                            sp_3_2.setWrongInfoTemplet("当前副标题为“{userValue}”");
                            sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_3_2.getResult());
                            totalScore += sp_3_2.getUserScore();
                            foreach (string err in sp_3_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点3.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点4.1
                    {
                        try
                        {
                            // 4.1 to 4.4 pass the same leading arguments (2, then two offsets,
                            // 12192000, 6858000, 1). 4.3 and 4.4 differ by passing -360000 for
                            // both offsets instead of 0.
                            ScorePoint sp_4_1 = new ScorePoint("4.1",
                                CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, 1,CheckPrs.CheckMode.Equal));
                            sp_4_1.setDescription("“WPS演示.pptx”中，第2张幻灯片中应存在“带形箭头”的智能图形");
                            sp_4_1.setSolution("");
                            sp_4_1.setTotalScore(0.6);
                            sp_4_1.setWrongInfoTemplet("当前未存在布局为“带形箭头”的智能图形");
                            sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_4_1.getResult());
                            totalScore += sp_4_1.getUserScore();
                            foreach (string err in sp_4_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点4.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点4.2
                    {
                        try
                        {
                            // This point reads one key, "0_doc_pres_image_hash", from the SmartArt
                            // data of the same shape located by 4.1.
                            ScorePoint sp_4_2 = new ScorePoint("4.2",
                                CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, 1,new List<string> { "0_doc_pres_image_hash" },CheckPrs.CheckMode.Equal));
                            sp_4_2.setDescription("“WPS演示.pptx”中，第2张幻灯片中智能图形的背景应为图片“意大利面.jpg”");
                            sp_4_2.setSolution("");
                            sp_4_2.setTotalScore(0.4);
                            sp_4_2.setWrongInfoTemplet("当前智能图形的背景图片未设置为“意大利面.jpg”");
                            sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_4_2.getResult());
                            totalScore += sp_4_2.getUserScore();
                            foreach (string err in sp_4_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点4.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点4.3
                    {
                        try
                        {
                            // 4.3 and 4.4 are identical except for the key: "0_0" here and "0_1"
                            // in 4.4. The descriptions tie them to the left and right shape.
                            ScorePoint sp_4_3 = new ScorePoint("4.3",
                                CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000,-360000, 12192000, 6858000, 1, new List<string> { "0_0" }, CheckPrs.CheckMode.Equal));
                            sp_4_3.setDescription("“WPS演示.pptx”中，第2张幻灯片中智能图形左侧形状中应为第3张幻灯片中的文字");
                            sp_4_3.setSolution("");
                            sp_4_3.setTotalScore(0.5);
                            sp_4_3.setWrongInfoTemplet("当前智能图形的左侧形状的内容未设置正确");
                            sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_4_3.getResult());
                            totalScore += sp_4_3.getUserScore();
                            foreach (string err in sp_4_3.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点4.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点4.4
                    {
                        try
                        {
                            ScorePoint sp_4_4 = new ScorePoint("4.4",
                                CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12192000, 6858000, 1, new List<string> { "0_1" }, CheckPrs.CheckMode.Equal));
                            sp_4_4.setDescription("“WPS演示.pptx”中，第2张幻灯片中智能图形右侧形状中应为第8张幻灯片中的文字");
                            sp_4_4.setSolution("");
                            sp_4_4.setTotalScore(0.5);
                            sp_4_4.setWrongInfoTemplet("当前智能图形的右侧形状的内容未设置正确");
                            sp_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_4_4.getResult());
                            totalScore += sp_4_4.getUserScore();
                            foreach (string err in sp_4_4.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点4.4异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点4.5
                    {
                        try
                        {
                            ScorePoint sp_4_5 = new ScorePoint("4.5", 
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                                    JObject retObj = new JObject();
                                    // The fifth argument is 9144000 here, where 4.1 to 4.4 pass
                                    // 6858000. A null part flows through the ?. below and ends as
                                    // an empty result.
                                    DiagramDataPart smartArtDataPart = Common.GetSmartArtDataPart(ref doc, 2, 0, 0, 12192000, 9144000, 1);
                                    // Points whose InnerText is empty are skipped, so only points
                                    // that carry text can add a key.
                                    var pointList = smartArtDataPart?.DataModelRoot.PointList.Elements<Point>().Where(p => p.InnerText.Length > 0);
                                    if (pointList != null)
                                    {
                                        foreach (var p in pointList)
                                        {
                                            // Only the first run of each point is inspected. A
                                            // point whose text is split over two runs, with a fill
                                            // only on the second, adds no key.
                                            var firstRun = p.Descendants<Run>().FirstOrDefault();

                                            // The comparison with true is needed because ?. makes
                                            // Any() a nullable bool. A run with no RunProperties
                                            // yields null and is treated like a run without a
                                            // fill.
                                            if (firstRun != null && firstRun.RunProperties?.Elements<SolidFill>().Any() == true)
                                            {
                                                // The key is the point's trimmed text and is set
                                                // through the indexer, so two points with the same
                                                // text collapse into one key without the throw that
                                                // Add would cause.
                                                retObj[p.InnerText.Trim()] = true;
                                            }
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));

                            sp_4_5.setDescription("“WPS演示.pptx”中，第2张幻灯片中智能图形中的文本应设置适当的字体颜色");
                            sp_4_5.setSolution("");
                            sp_4_5.setTotalScore(0.2);
                            sp_4_5.setWrongInfoTemplet("当前智能图形中的文本颜色未全部更改");
                            sp_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_4_5.getResult());
                            totalScore += sp_4_5.getUserScore();
                            foreach (string err in sp_4_5.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点4.5异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点5.1
                    {
                        try
                        {
                            // The trailing false is passed unchanged to CheckSlideLayout. 5.2, 6.1
                            // and 6.2 repeat this call with only the slide number changed: 8, 5
                            // and 10.
                            ScorePoint sp_5_1 = new ScorePoint("5.1",
                                CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, 
                                new List<int>() { 3},false, CheckPrs.CheckMode.Equal));
                            sp_5_1.setDescription("“WPS演示.pptx”中，第3张幻灯片的版式应为“节标题”");
                            sp_5_1.setSolution("");
                            sp_5_1.setTotalScore(0.4);
                            sp_5_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                            sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_5_1.getResult());
                            totalScore += sp_5_1.getUserScore();
                            foreach (string err in sp_5_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点5.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点5.2
                    {
                        try
                        {
                            ScorePoint sp_5_2 = new ScorePoint("5.2",
                                CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                                new List<int>() { 8 }, false, CheckPrs.CheckMode.Equal));
                            sp_5_2.setDescription("“WPS演示.pptx”中，第8张幻灯片的版式应为“节标题”");
                            sp_5_2.setSolution("");
                            sp_5_2.setTotalScore(0.4);
                            sp_5_2.setWrongInfoTemplet("当前版式为“{userValue}”");
                            sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_5_2.getResult());
                            totalScore += sp_5_2.getUserScore();
                            foreach (string err in sp_5_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点5.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点5.3
                    {
                        try
                        {
                            // CheckColor takes the same locating arguments as
                            // CheckShapePropertiesInSlide (slide, empty string, "title", names, 1)
                            // but no key list.
                            ScorePoint sp_5_3 = new ScorePoint("5.3",
                                CheckPrs.CheckColor(ref user_doc, ref answer_doc,
                                new List<int>() { 3 }, "", "title", new List<string>() { "标题"}, 1,
                                CheckPrs.CheckMode.Equal));
                            sp_5_3.setDescription("“WPS演示.pptx”中，第3张幻灯片中标题文本填充颜色应为“绿色”");
                            sp_5_3.setSolution("");
                            sp_5_3.setTotalScore(0.4);
                            sp_5_3.setWrongInfoTemplet("当前标题的文本颜色未设置为“绿色”");
                            sp_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_5_3.getResult());
                            totalScore += sp_5_3.getUserScore();
                            foreach (string err in sp_5_3.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点5.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点5.4
                    {
                        try
                        {
                            ScorePoint sp_5_4 = new ScorePoint("5.4",
                                CheckPrs.CheckColor(ref user_doc, ref answer_doc,
                                new List<int>() { 8 }, "","title", new List<string>() { "标题" }, 1,
                                CheckPrs.CheckMode.Equal));
                            sp_5_4.setDescription("“WPS演示.pptx”中，第8张幻灯片中标题文本填充颜色应为“绿色”");
                            sp_5_4.setSolution("");
                            sp_5_4.setTotalScore(0.4);
                            sp_5_4.setWrongInfoTemplet("当前标题的文本颜色未设置为“绿色”");
                            sp_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_5_4.getResult());
                            totalScore += sp_5_4.getUserScore();
                            foreach (string err in sp_5_4.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点5.4异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点5.5
                    {
                        try
                        {
                            // Both "标题" and "Title" are accepted as shape names. The keys follow
                            // paragraph p0 and run r0, so only the first run's outline colour and
                            // its lumMod are compared.
                            ScorePoint sp_5_5 = new ScorePoint("5.5",
                                CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                                new List<int>() { 3 }, "", "title", new List<string>() { "标题" ,"Title"}, 1,
                                new List<string>() { "3_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_val", "3_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_lumMod_val" }, CheckPrs.CheckMode.Equal));
                            sp_5_5.setDescription("“WPS演示.pptx”中，第3张幻灯片中标题文本轮廓颜色应为“白色，背景1”");
                            sp_5_5.setSolution("");
                            sp_5_5.setTotalScore(0.4);
                            sp_5_5.setWrongInfoTemplet("当前标题的文本轮廓颜色未设置为“白色,背景1”");
                            sp_5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_5_5.getResult());
                            totalScore += sp_5_5.getUserScore();
                            foreach (string err in sp_5_5.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点5.5异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点5.6
                    {
                        try
                        {
                            // This is the slide 8 counterpart of 5.5. The slide number appears
                            // both in the list and as the prefix of each key.
                            ScorePoint sp_5_6 = new ScorePoint("5.6",
                                CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                                new List<int>() { 8 }, "","title", new List<string>() { "标题", "Title" }, 1,
                                new List<string>() { "8_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_val", "8_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_lumMod_val" }, CheckPrs.CheckMode.Equal));
                            sp_5_6.setDescription("“WPS演示.pptx”中，第8张幻灯片中标题文本轮廓颜色应为“白色，背景1”");
                            sp_5_6.setSolution("");
                            sp_5_6.setTotalScore(0.4);
                            sp_5_6.setWrongInfoTemplet("当前标题的文本轮廓颜色未设置为“白色,背景1”");
                            sp_5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_5_6.getResult());
                            totalScore += sp_5_6.getUserScore();
                            foreach (string err in sp_5_6.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点5.6异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点6.1
                    {
                        try
                        {
                            // The layout check that 5.1 applied to slides 3 and 8 is applied here
                            // to slide 5, and 6.2 applies it to slide 10.
                            ScorePoint sp_6_1 = new ScorePoint("6.1",
                                CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                                new List<int>() { 5 }, false, CheckPrs.CheckMode.Equal));
                            sp_6_1.setDescription("“WPS演示.pptx”中，第5张幻灯片的版式应为“两栏内容”");
                            sp_6_1.setSolution("");
                            sp_6_1.setTotalScore(0.4);
                            sp_6_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                            sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_6_1.getResult());
                            totalScore += sp_6_1.getUserScore();
                            foreach (string err in sp_6_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点6.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点6.2
                    {
                        try
                        {
                            ScorePoint sp_6_2 = new ScorePoint("6.2",
                                CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                                new List<int>() { 10 }, false, CheckPrs.CheckMode.Equal));
                            sp_6_2.setDescription("“WPS演示.pptx”中，第10张幻灯片的版式应为“两栏内容”");
                            sp_6_2.setSolution("");
                            sp_6_2.setTotalScore(0.4);
                            sp_6_2.setWrongInfoTemplet("当前版式为“{userValue}”");
                            sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_6_2.getResult());
                            totalScore += sp_6_2.getUserScore();
                            foreach (string err in sp_6_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点6.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点6.3
                    {
                        try
                        {
                            // This is the only point that passes CheckMode.CheckImage instead of
                            // CheckMode.Equal. The compared key is "image_hash".
                            ScorePoint sp_6_3 = new ScorePoint("6.3",
                                CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 3600000, 360000, 12552000, 6858000,
                                new List<string>() { "image_hash" }, CheckPrs.CheckMode.CheckImage));

                            sp_6_3.setDescription("“WPS演示.pptx”中，第5张幻灯片右侧应存在图片“冰箱中的食品.jpg”");
                            sp_6_3.setSolution("");
                            sp_6_3.setTotalScore(0.4);
                            sp_6_3.setWrongInfoTemplet("当前幻灯片右侧未存在图片“冰箱中的食品.jpg”");
                            sp_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_6_3.getResult());
                            totalScore += sp_6_3.getUserScore();
                            foreach (string err in sp_6_3.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点6.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点6.4
                    {
                        try
                        {
                            ScorePoint sp_6_4 = new ScorePoint("6.4",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                                    JObject retObj = new JObject();
                                    // The picture on slide 10 is located with the same bounds that
                                    // 6.3 used for slide 5. Only its description attribute is
                                    // requested.
                                    JObject allProps = GetPrs.GetPicturePropertiesInSlide(ref doc,10, 3600000, 360000, 12552000, 6858000,
                                        new List<string>() { "pic_nvPicPr_cNvPr_descr" });
                                    // A description that merely contains "揉面", such as "揉面.jpg",
                                    // is reduced to the fixed value "揉面". Without the word, the
                                    // lambda returns an empty object.
                                    if (allProps["pic_nvPicPr_cNvPr_descr"] != null && allProps["pic_nvPicPr_cNvPr_descr"].ToString().Contains("揉面"))
                                    {
                                        retObj.Add("pic_nvPicPr_cNvPr_descr", "揉面");
                                    }

                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));

                            sp_6_4.setDescription("“WPS演示.pptx”中，第10张幻灯片右侧应存在图片“揉面.jpg”");
                            sp_6_4.setSolution("");
                            sp_6_4.setTotalScore(0.4);
                            sp_6_4.setWrongInfoTemplet("当前幻灯片右侧未插入图片“揉面.jpg”");
                            sp_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_6_4.getResult());
                            totalScore += sp_6_4.getUserScore();
                            foreach (string err in sp_6_4.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点6.4异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点6.5
                    {
                        try
                        {
                            ScorePoint sp_6_5 = new ScorePoint("6.5", 
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                                    JObject retObj = new JObject();
                                    // The regex needs "pfm" followed by at least one digit. Match
                                    // returns the first occurrence, and when there is none its
                                    // Value is an empty string.
                                    Regex rgx = new Regex(@"pfm[0-9]+");
                                    // pfm5 starts as "pfm" rather than empty. A regex match always
                                    // has at least one digit after "pfm", so a slide 5 picture
                                    // with no description can never equal pfm10.
                                    string pfm5 = "pfm";
                                    string pfm10 = "";

                                    // The search bounds start at 0,0 here, wider than the
                                    // 3600000,360000 used in 6.4 and 6.6, so the picture is found
                                    // anywhere within 12552000 by 6858000.
                                    JObject allProps = GetPrs.GetPicturePropertiesInSlide(ref doc, 5, 0, 0, 12552000, 6858000, new List<string>() { "pic_nvPicPr_cNvPr_descr" });
                                    if (allProps["pic_nvPicPr_cNvPr_descr"] != null)
                                    {
                                        string temp = allProps["pic_nvPicPr_cNvPr_descr"].ToString();
                                        pfm5 = rgx.Match(temp).Value;
                                    }
                                    // The same extraction runs for slide 10, and the result
                                    // overwrites allProps, since only the extracted token is kept
                                    // from each slide.
                                    allProps = GetPrs.GetPicturePropertiesInSlide(ref doc, 10, 0, 0, 12552000, 6858000, new List<string>() { "pic_nvPicPr_cNvPr_descr" });
                                    if (allProps["pic_nvPicPr_cNvPr_descr"] != null)
                                    {
                                        string temp = allProps["pic_nvPicPr_cNvPr_descr"].ToString();
                                        pfm10 = rgx.Match(temp).Value;
                                    }
                                    // For example, descriptions containing "pfm12" on both slides
                                    // give {"pfm": true}. "pfm12" against "pfm3", or a slide 10
                                    // picture without the token, leaves the object empty.
                                    if (pfm5.Length > 0 && pfm10.Length > 0 && pfm5 == pfm10)
                                    {
                                        retObj.Add("pfm", true);
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));

                            sp_6_5.setDescription("“WPS演示.pptx”中，第5张幻灯片和第10张幻灯片中右侧的图片应设置相同的边框样式");
                            sp_6_5.setSolution("");
                            sp_6_5.setTotalScore(0.5);
                            sp_6_5.setWrongInfoTemplet("当前第5张幻灯片中的图片和第10张幻灯片中的图片未设置相同的边框样式");
                            sp_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_6_5.getResult());
                            totalScore += sp_6_5.getUserScore();
                            foreach (string err in sp_6_5.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分6.5异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点6.6
                    {
                        try
                        {
                            // The lower bound here is 7218000, while 6.4 uses 6858000 for the same
                            // slide. The single key is the rotation of the picture's transform.
                            ScorePoint sp_6_6 = new ScorePoint("6.6",
                                CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 3600000, 360000, 12552000, 7218000,
                                new List<string>() { "pic_spPr_xfrm_rot" }, CheckPrs.CheckMode.Equal));
                            sp_6_6.setDescription("“WPS演示.pptx”中，第10张幻灯片中右侧图片的旋转角度应调整为“6°”");
                            sp_6_6.setSolution("");
                            sp_6_6.setTotalScore(0.5);
                            sp_6_6.setWrongInfoTemplet("当前幻灯片中的图片未旋转6度");
                            sp_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_6_6.getResult());
                            totalScore += sp_6_6.getUserScore();
                            foreach (string err in sp_6_6.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点6.6异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.1
                    {
                        try
                        {
                            // The chart on slide 6 is located with the same six arguments that
                            // every 7.x lambda passes to GetChartSpace or GetChartPart. The
                            // remaining "", 0 and null are passed unchanged.
                            ScorePoint sp_7_1 = new ScorePoint("7.1",
                                CheckPrs.CheckChartSeriesLayout(ref user_doc,ref answer_doc,6,0,0,12192000,6858000,1,
                                "",0,null, CheckPrs.CheckMode.Equal));
                            sp_7_1.setDescription("“WPS演示.pptx”中，第6张幻灯片中应存在“散点图”图表，且数据来源为该幻灯片表格数据");
                            sp_7_1.setSolution("");
                            sp_7_1.setTotalScore(0.8);
                            sp_7_1.setWrongInfoTemplet("当前幻灯片中未插入布局为“仅带数据标记的散点图”的图表，或者图表的数据未设置正确");
                            sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_1.getResult());
                            totalScore += sp_7_1.getUserScore();
                            foreach (string err in sp_7_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.2.1
                    {
                        try
                        {
                            ScorePoint sp_7_2_1 = new ScorePoint("7.2.1",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    JObject tempObj = new JObject();
                                    // Each 7.x lambda looks up the chart again, so a missing chart
                                    // affects each point separately, yielding an empty or partial
                                    // object instead of one shared failure.
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartSpace != null && chartSpace.Descendants<PlotArea>().Any())
                                    {
                                        // Both axes of a scatter chart are ValueAxis elements, so
                                        // they are told apart by the text of their axis position:
                                        // "l" here for the vertical axis, "b" in 7.2.2.
                                        var valAxis = chartSpace.Descendants<PlotArea>().First().Elements<ValueAxis>()
                                        .Where(vA => vA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                        if (valAxis != null)
                                        {
                                            // GetAllAttributes flattens the axis into tempObj with
                                            // keys prefixed by its local name, which is why the
                                            // lookups below read names like valAx_scaling_min_val.
                                            Common.GetAllAttributes(valAxis, valAxis.LocalName, ref tempObj);
                                            if (tempObj["valAx_scaling_min_val"] != null)
                                            {
                                                retObj.Add("valAx_scaling_min_val", tempObj["valAx_scaling_min_val"]);
                                            }
                                            else
                                            {
                                                // An absent minimum is recorded as "0", so a file
                                                // that leaves the minimum unset yields the same
                                                // value as one that sets it to 0.
                                                retObj.Add("valAx_scaling_min_val", "0");
                                            }
                                            // The maximum gets no default, so when it is unset the
                                            // key is missing from the result instead of carrying a
                                            // value.
                                            if (tempObj["valAx_scaling_max_val"] != null)
                                            {
                                                retObj.Add("valAx_scaling_max_val", tempObj["valAx_scaling_max_val"]);
                                            }
                                            if (tempObj["valAx_majorUnit_val"] != null)
                                            {
                                                retObj.Add("valAx_majorUnit_val", tempObj["valAx_majorUnit_val"]);
                                            }
                                            else
                                            {
                                                // An absent major unit is recorded as "0.2". With
                                                // the min default above, an axis that sets only
                                                // max="1" yields {"0", "1", "0.2"}.
                                                retObj.Add("valAx_majorUnit_val", "0.2");
                                            }
                                        }
                                    }
                                    return retObj;
                                }
                                , null, CheckPrs.CheckMode.Equal));
                            sp_7_2_1.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表的纵坐标最大值应为“1”，最小值为“0”，主要单位为“0.2”");
                            sp_7_2_1.setSolution("");
                            sp_7_2_1.setTotalScore(0.4);
                            sp_7_2_1.setWrongInfoTemplet("当前图表的纵坐标的刻度单位未设置正确");
                            sp_7_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_2_1.getResult());
                            totalScore += sp_7_2_1.getUserScore();
                            foreach (string err in sp_7_2_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.2.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.2.2
                    {
                        try
                        {
                            ScorePoint sp_7_2_2 = new ScorePoint("7.2.2",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    JObject tempObj = new JObject();
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartSpace != null && chartSpace.Descendants<PlotArea>().Any())
                                    {
                                        var valAxis = chartSpace.Descendants<PlotArea>().First().Elements<ValueAxis>()
                                        .Where(vA => vA.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                        if (valAxis != null)
                                        {
                                            // As in 7.2.1, the flattened keys keep the valAx
                                            // prefix even though this is the bottom axis, so the
                                            // same key names are read.
                                            Common.GetAllAttributes(valAxis, valAxis.LocalName, ref tempObj);
                                            if (tempObj["valAx_scaling_min_val"] != null)
                                            {
                                                retObj.Add("valAx_scaling_min_val", tempObj["valAx_scaling_min_val"]);
                                            }
                                            else
                                            {
                                                // All three values get defaults here: an axis with
                                                // no min, max or majorUnit child yields min "0", max
                                                // "80" and majorUnit "10".
                                                retObj.Add("valAx_scaling_min_val", "0");
                                            }
                                            if (tempObj["valAx_scaling_max_val"] != null)
                                            {
                                                retObj.Add("valAx_scaling_max_val", tempObj["valAx_scaling_max_val"]);
                                            }
                                            else
                                            {
                                                retObj.Add("valAx_scaling_max_val", "80");
                                            }
                                            if (tempObj["valAx_majorUnit_val"] != null)
                                            {
                                                retObj.Add("valAx_majorUnit_val", tempObj["valAx_majorUnit_val"]);
                                            }
                                            else
                                            {
                                                retObj.Add("valAx_majorUnit_val", "10");
                                            }
                                        }
                                    }
                                    return retObj;
                                }
                                , null, CheckPrs.CheckMode.Equal));
                            sp_7_2_2.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表的横坐标最大值应为“80”，最小值为“0”，主要单位为“10”");
                            sp_7_2_2.setSolution("");
                            sp_7_2_2.setTotalScore(0.4);
                            sp_7_2_2.setWrongInfoTemplet("当前图表的横坐标的刻度单位未设置正确");
                            sp_7_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_2_2.getResult());
                            totalScore += sp_7_2_2.getUserScore();
                            foreach (string err in sp_7_2_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.2.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.2.3
                    {
                        try
                        {
                            ScorePoint sp_7_2_3 = new ScorePoint("7.2.3",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartSpace != null )
                                    {
                                        var plotArea = chartSpace.Descendants<PlotArea>().FirstOrDefault();
                                        if (plotArea != null)
                                        {
                                            // Unlike 7.2.1 and 7.2.2, this query checks that
                                            // AxisPosition is non-null before reading it, so an
                                            // axis without a position is skipped rather than
                                            // causing an exception.
                                            var valAxis = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "b").FirstOrDefault();

                                            if (valAxis != null)
                                            {
                                                // A key is added only when the axis exists. A chart
                                                // lacking a bottom axis produces just
                                                // "majorGridlines_l", and one lacking both axes
                                                // returns an empty object.
                                                if (valAxis.MajorGridlines != null)
                                                {
                                                    retObj.Add("majorGridlines_b", true);
                                                }
                                                else
                                                {
                                                    retObj.Add("majorGridlines_b", false);
                                                }
                                            }

                                            var valAxisL = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                            if (valAxisL != null)
                                            {
                                                if (valAxisL.MajorGridlines != null)
                                                {
                                                    retObj.Add("majorGridlines_l", true);
                                                }
                                                else
                                                {
                                                    retObj.Add("majorGridlines_l", false);
                                                }
                                            }
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));

                            sp_7_2_3.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表的网格线应显示");
                            sp_7_2_3.setSolution("");
                            sp_7_2_3.setTotalScore(0.4);
                            sp_7_2_3.setWrongInfoTemplet("当前图表未设置主要横网格线，或者未设置主要纵网格线");
                            sp_7_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_2_3.getResult());
                            totalScore += sp_7_2_3.getUserScore();
                            foreach (string err in sp_7_2_3.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.2.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.2.4
                    {
                        try
                        {
                            ScorePoint sp_7_2_4 = new ScorePoint("7.2.4",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    JObject tempObj = new JObject();
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartSpace != null && chartSpace.Descendants<PlotArea>().Any())
                                    {
                                        // Only the first scatter series is read, so markers set on
                                        // a later series do not affect this point.
                                        var scatterSeries=chartSpace.Descendants<PlotArea>().First().Descendants<ScatterChartSeries>().FirstOrDefault();
                                        if (scatterSeries?.Marker?.Symbol != null)
                                        {
                                            // The symbol is stored as its attribute text, for
                                            // example "circle" for a <c:symbol val="circle"/>. A
                                            // series with no marker or symbol adds no key.
                                            retObj.Add("marker_symbol", scatterSeries.Marker.Symbol.Val.ToString());
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));
                            sp_7_2_4.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表的数据标记类型应为“圆形”");
                            sp_7_2_4.setSolution("");
                            sp_7_2_4.setTotalScore(0.4);
                            sp_7_2_4.setWrongInfoTemplet("当前图表的数据标记类型未设置为“圆形”");
                            sp_7_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_2_4.getResult());
                            totalScore += sp_7_2_4.getUserScore();
                            foreach (string err in sp_7_2_4.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.2.4异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.3.1
                    {
                        try
                        {
                            ScorePoint sp_7_3_1 = new ScorePoint("7.3.1",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    JObject tempObj = new JObject();
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartSpace != null && chartSpace.Descendants<PlotArea>().Any())
                                    {
                                        var scatterSeries = chartSpace.Descendants<PlotArea>().First().Descendants<ScatterChartSeries>().FirstOrDefault();
                                        // The ?. returns null when there is no scatter series,
                                        // which lands in the branch that records "1".
                                        var dLbls = scatterSeries?.Elements<DataLabels>().FirstOrDefault();
                                        if (dLbls != null)
                                        {
                                            var delete = dLbls.Elements<Delete>().FirstOrDefault();
                                            // Three outcomes are possible: labels with a delete
                                            // flag give that flag's text, labels without one give
                                            // "0", and no labels element at all gives "1".
                                            if (delete?.Val != null)
                                            {

                                                retObj.Add("dataLabels", delete.Val.ToString());
                                            }
                                            else
                                            {
                                                retObj.Add("dataLabels", "0");
                                            }
                                        }
                                        else
                                        {
                                            retObj.Add("dataLabels", "1");
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));
                            sp_7_3_1.setDescription("“WPS演示.pptx”中，应为第6张幻灯片中图表添加数据标签");
                            sp_7_3_1.setSolution("");
                            sp_7_3_1.setTotalScore(0.6);
                            sp_7_3_1.setWrongInfoTemplet("当前图表未显示数据标签");
                            sp_7_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_3_1.getResult());
                            totalScore += sp_7_3_1.getUserScore();
                            foreach (string err in sp_7_3_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.3.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.3.2
                    {
                        try
                        {
                            ScorePoint sp_7_3_2 = new ScorePoint("7.3.2",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    JObject tempObj = new JObject();
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartSpace != null && chartSpace.Descendants<PlotArea>().Any())
                                    {
                                        var scatterSeries = chartSpace.Descendants<PlotArea>().First().Descendants<ScatterChartSeries>().FirstOrDefault();
                                        var dLbls = scatterSeries?.Elements<DataLabels>().FirstOrDefault();
                                        if (dLbls != null)
                                        {
                                            // Elements never returns null, so the check below
                                            // always passes. An empty sequence simply adds no
                                            // keys.
                                            var dLbl = dLbls.Elements<DataLabel>();
                                            if (dLbl != null)
                                            {
                                                foreach (var dL in dLbl)
                                                {
                                                    if (dL.Elements<ChartText>().Any())
                                                    {
                                                        var text= dL.Elements<ChartText>().First();
                                                        // Keys are the label index text, for example "3",
                                                        // and values are the concatenated text of the tx
                                                        // element. A repeated index would make Add throw,
                                                        // and the catch would record that as a failure.
                                                        retObj.Add(dL.Index.Val.ToString(), text.InnerText);
                                                    }
                                                    
                                                }
                                            }
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));
                            sp_7_3_2.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表数据标签应参考示例设置");
                            sp_7_3_2.setSolution("");
                            sp_7_3_2.setTotalScore(0.4);
                            sp_7_3_2.setWrongInfoTemplet("当前图表的数据标签的内容未设置正确");
                            sp_7_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_3_2.getResult());
                            totalScore += sp_7_3_2.getUserScore();
                            foreach (string err in sp_7_3_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.3.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.4.1
                    {
                        try
                        {
                            ScorePoint sp_7_4_1 = new ScorePoint("7.4.1",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    // This point asks Common for the ChartPart and reads its
                                    // ChartSpace, while the other 7.x points ask for the
                                    // ChartSpace directly. The locating arguments are the same.
                                    ChartPart chartPart = Common.GetChartPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartPart != null)
                                    {
                                        var chart= chartPart.ChartSpace.Elements<Chart>().FirstOrDefault();
                                        // A ChartSpace with no Chart child also gives {"legend":
                                        // false}, because chart?.Legend is null. Only a missing
                                        // chart part gives an empty object.
                                        if (chart?.Legend != null)
                                        {
                                            retObj.Add("legend", true);
                                        }
                                        else
                                        {
                                            retObj.Add("legend", false);
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));
                            sp_7_4_1.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表应不显示图例");
                            sp_7_4_1.setSolution("");
                            sp_7_4_1.setTotalScore(0.4);
                            sp_7_4_1.setWrongInfoTemplet("当前图表的图例未设置为“无”");
                            sp_7_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_4_1.getResult());
                            totalScore += sp_7_4_1.getUserScore();
                            foreach (string err in sp_7_4_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.4.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.4.2
                    {
                        try
                        {
                            ScorePoint sp_7_4_2 = new ScorePoint("7.4.2",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    var chart = chartSpace?.Elements<Chart>().FirstOrDefault();
                                    if (chart != null)
                                    {
                                        if (chart.Title != null)
                                        {
                                            // The value type depends on the case: a string when a
                                            // title element exists, even "" for a title with no
                                            // text, and the boolean false when there is none.
                                            retObj.Add("title", chart?.Title.InnerText);
                                        }
                                        else
                                        {
                                            retObj.Add("title", false);
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));
                            sp_7_4_2.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表应不显示图表标题");
                            sp_7_4_2.setSolution("");
                            sp_7_4_2.setTotalScore(0.4);
                            sp_7_4_2.setWrongInfoTemplet("当前图表的标题未设置为“无”");
                            sp_7_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_4_2.getResult());
                            totalScore += sp_7_4_2.getUserScore();
                            foreach (string err in sp_7_4_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.4.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.4.3
                    {
                        try
                        {
                            ScorePoint sp_7_4_3 = new ScorePoint("7.4.3",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    JObject tempObj = new JObject();
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartSpace != null && chartSpace.Descendants<PlotArea>().Any())
                                    {
                                        var valAxis = chartSpace.Descendants<PlotArea>().First().Elements<ValueAxis>()
                                        .Where(vA => vA.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                        // The key holds the concatenated text of the bottom axis
                                        // title. An axis with no title or no text element adds no
                                        // key.
                                        if (valAxis?.Title?.ChartText != null)
                                        {
                                            retObj.Add("b_title", valAxis?.Title?.ChartText.InnerText);
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));
                            sp_7_4_3.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表横坐标轴标题应为“含水量%”");
                            sp_7_4_3.setSolution("");
                            sp_7_4_3.setTotalScore(0.4);
                            sp_7_4_3.setWrongInfoTemplet("当前图表的横坐标的标题未设置为“含水量%”");
                            sp_7_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_4_3.getResult());
                            totalScore += sp_7_4_3.getUserScore();
                            foreach (string err in sp_7_4_3.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.4.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点7.4.4
                    {
                        try
                        {
                            ScorePoint sp_7_4_4 = new ScorePoint("7.4.4",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                                (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    JObject tempObj = new JObject();
                                    ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                                    if (chartSpace != null && chartSpace.Descendants<PlotArea>().Any())
                                    {
                                        // The left axis is read here, but the text is stored under
                                        // the same key name "b_title" that 7.4.3 uses for the
                                        // bottom axis.
                                        var valAxis = chartSpace.Descendants<PlotArea>().First().Elements<ValueAxis>()
                                        .Where(vA => vA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                        if (valAxis?.Title?.ChartText != null)
                                        {
                                            retObj.Add("b_title", valAxis?.Title?.ChartText.InnerText);
                                        }

                                        // The body text direction is added as a second key when
                                        // the title's text properties set it. This means a left
                                        // axis title is compared on both text and direction.
                                        if (valAxis?.Title?.TextProperties?.BodyProperties?.Vertical != null)
                                        {
                                            retObj.Add("b_title_txPr_bodyPr_vert", valAxis.Title.TextProperties.BodyProperties.Vertical.ToString());
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));
                            sp_7_4_4.setDescription("“WPS演示.pptx”中，第6张幻灯片中图表纵坐标轴标题应为“水活度”");
                            sp_7_4_4.setSolution("");
                            sp_7_4_4.setTotalScore(0.4);
                            sp_7_4_4.setWrongInfoTemplet("当前图表的纵坐标的标题未设置为“水活度”");
                            sp_7_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_7_4_4.getResult());
                            totalScore += sp_7_4_4.getUserScore();
                            foreach (string err in sp_7_4_4.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点7.4.4异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点8.1
                    {
                        try
                        {
                            // 8.1 to 8.3 each pass a single section position (1, 2 or 3) and null,
                            // so each point judges exactly one section.
                            ScorePoint sp_8_1 = new ScorePoint("8.1",
                                CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc,
                                new List<int>() { 1 }, null,CheckPrs.CheckMode.Equal));
                            sp_8_1.setDescription("“WPS演示.pptx”中，第1-2张幻灯片应为一节，节名称为“封面和目录”");
                            sp_8_1.setSolution("");
                            sp_8_1.setTotalScore(0.4);
                            sp_8_1.setWrongInfoTemplet("当前演示的第一节未设置正确");
                            sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_8_1.getResult());
                            totalScore += sp_8_1.getUserScore();
                            foreach (string err in sp_8_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点8.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点8.2
                    {
                        try
                        {
                            ScorePoint sp_8_2 = new ScorePoint("8.2",
                                CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc,
                                new List<int>() { 2 }, null, CheckPrs.CheckMode.Equal));
                            sp_8_2.setDescription("“WPS演示.pptx”中，第3-7张幻灯片应为一节，节名称为“食物中的“活”水”");
                            sp_8_2.setSolution("");
                            sp_8_2.setTotalScore(0.4);
                            sp_8_2.setWrongInfoTemplet("当前演示的第二节未设置正确");
                            sp_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_8_2.getResult());
                            totalScore += sp_8_2.getUserScore();
                            foreach (string err in sp_8_2.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点8.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点8.3
                    {
                        try
                        {
                            ScorePoint sp_8_3 = new ScorePoint("8.3",
                                CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc,
                                new List<int>() { 3 }, null, CheckPrs.CheckMode.Equal));
                            sp_8_3.setDescription("“WPS演示.pptx”中，第8-10张幻灯片应为一节，节名称为“氢键的魔力”");
                            sp_8_3.setSolution("");
                            sp_8_3.setTotalScore(0.4);
                            sp_8_3.setWrongInfoTemplet("当前演示的第三节未设置正确");
                            sp_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_8_3.getResult());
                            totalScore += sp_8_3.getUserScore();
                            foreach (string err in sp_8_3.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点8.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点9.1
                    {
                        try
                        {
                            // The slide range 1 to 10 and the value 0.0 are passed unchanged. The
                            // template's {key} placeholder is left for ScorePoint to fill.
                            ScorePoint sp_9_1 = new ScorePoint("9.1",
                                CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1,10, 0.0, CheckPrs.CheckMode.Equal));
                            sp_9_1.setDescription("“WPS演示.pptx”中，所有幻灯片的自动换片时间应为“10秒”");
                            sp_9_1.setSolution("");
                            sp_9_1.setTotalScore(0.4);
                            sp_9_1.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为“10秒”");
                            sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_9_1.getResult());
                            totalScore += sp_9_1.getUserScore();
                            foreach (string err in sp_9_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点9.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点9.2
                    {
                        try
                        {
                            // Keys "1" to "10" are compared, which includes slide 1 even though
                            // the description names slides 2 to 10.
                            ScorePoint sp_9_2 = new ScorePoint("9.2",
                                CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc,
                                new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 },
                                new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" }, CheckPrs.CheckMode.Equal));
                            sp_9_2.setDescription("“WPS演示.pptx”中，第2-10张幻灯片的切换方式应设置为“推出”");
                            sp_9_2.setSolution("");
                            sp_9_2.setTotalScore(0.4);
                            sp_9_2.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“推出”");
                            sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_9_2.getResult());
                            totalScore += sp_9_2.getUserScore();
                            // tmpArray rebuilds the point's wrong-info list so that the point and
                            // the shared wrongInfo receive the same rewritten texts.
                            JArray tmpArray = new JArray();
                            foreach (string err in sp_9_2.getWrongInfo())
                            {
                                // A message built for key "1" contains "第1张" and is replaced by a
                                // fixed text. "第10张" does not match, because "0" follows "1"
                                // there.
                                if (err.Contains("第1张"))
                                {
                                    tmpArray.Add( "(9.2) 当前第1张幻灯片设置了切换效果");
                                    wrongInfo.Add("(9.2) 当前第1张幻灯片设置了切换效果");
                                }
                                else
                                {
                                    tmpArray.Add(err);
                                    wrongInfo.Add(err);
                                }

                            }
                            // The rewritten list is stored back on the point after its result has
                            // already been appended to data above.
                            sp_9_2.setWrongInfo(tmpArray);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点9.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点9.3
                    {
                        try
                        {
                            ScorePoint sp_9_3 = new ScorePoint("9.3",
                                CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc,
                                new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10 },
                                new List<string>() { "2_dir", "3_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir", "9_dir", "10_dir" }, CheckPrs.CheckMode.Equal));
                            sp_9_3.setDescription("“WPS演示.pptx”中，第2-10张幻灯片的切换效果选项应为“自右侧”");
                            sp_9_3.setSolution("");
                            sp_9_3.setTotalScore(0.4);
                            sp_9_3.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果选项未设置为“自右侧”");
                            sp_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_9_3.getResult());
                            totalScore += sp_9_3.getUserScore();
                            // Keys here carry a "_dir" suffix, for example "4_dir", which the loop
                            // below strips from each message.
                            JArray tmpArray = new JArray();
                            foreach (string err in sp_9_3.getWrongInfo())
                            {
                                // A message built for key "4_dir" reads "第4_dir张…", and after the
                                // Replace it becomes "第4张…".
                                string tempStr = err.Replace("_dir", "");
                                tmpArray.Add(tempStr);
                                wrongInfo.Add(tempStr);
                            }
                            sp_9_3.setWrongInfo(tmpArray);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点9.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点10.1
                    {
                        try
                        {
                            // The range 1 to 10 is passed unchanged, and {key} in the template is
                            // left for ScorePoint to fill.
                            ScorePoint sp_10_1 = new ScorePoint("10.1",
                                CheckPrs.CheckNotes(ref user_doc, ref answer_doc, 1, 10, CheckPrs.CheckMode.Equal));
                            sp_10_1.setDescription("“WPS演示.pptx”中，应删除所有的备注内容");
                            sp_10_1.setSolution("");
                            sp_10_1.setTotalScore(0.5);
                            sp_10_1.setWrongInfoTemplet("当前第{key}张幻灯片的备注内容未删除");
                            sp_10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(sp_10_1.getResult());
                            totalScore += sp_10_1.getUserScore();
                            foreach (string err in sp_10_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点10.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点11.1
                    {
                        try
                        {
                            ScorePoint sp_11_1 = new ScorePoint("11.1",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                                {  
                                    // Unlike 11.2, no shape names are given (null), so the
                                    // slide-number placeholder is located by its type "sldNum"
                                    // alone on slides 1 to 10.
                                    JObject retObj = GetPrs.GetShapeProperties(ref doc,
                                            new List<int> { 1,2,3,4,5,6,7,8,9,10 }, "", "sldNum", null, 1,
                                            new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" });

                                    foreach (var item in retObj)
                                    {
                                        // Any value whose text is not "False" becomes true. A
                                        // slide showing "3" becomes true, while a JSON false stays
                                        // false, so only presence is compared and the number text
                                        // is not.
                                        if (item.Value.ToString() != "False")
                                        {
                                            retObj[item.Key] = true;
                                        }
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));

                            sp_11_1.setDescription("“WPS演示.pptx”中，应设置幻灯片编号，且首页幻灯片应不显示编号");
                            sp_11_1.setSolution("");
                            sp_11_1.setTotalScore(0.4);
                            sp_11_1.setWrongInfoTemplet("当前演示未设置幻灯片编号，或者首页幻灯片未取消幻灯片编号");
                            sp_11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp_11_1.getResult());
                            totalScore += sp_11_1.getUserScore();
                            foreach (string err in sp_11_1.getWrongInfo())
                            {
                                wrongInfo.Add(err);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点11.1异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点11.2
                    {
                        try
                        {
                            ScorePoint sp_11_2 = new ScorePoint("11.2",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                                {
                                    // Slides 2 to 10 are read with the shape names "编号" or "Slide
                                    // Number". Slide 1 is left to 11.1.
                                    JObject retObj = GetPrs.GetShapeProperties(ref doc,
                                            new List<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, "", "sldNum",
                                            new List<string> { "编号","Slide Number" }, 1,
                                            new List<string> { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" });

                                    foreach (var item in retObj)
                                    {
                                        // A slide-number shape with no literal text is assigned
                                        // its slide position minus one. For example, "5_sp" with
                                        // "" becomes 4, matching the 1 to 9 sequence the
                                        // description asks for.
                                        if (item.Value.ToString().Length == 0)
                                        {
                                            int index;
                                            // The keys come from the list above, so removing "_sp"
                                            // leaves a plain number. A key that failed to parse
                                            // would give index 0 and the value -1.
                                            int.TryParse(item.Key.Replace("_sp", ""), out index);
                                            retObj[item.Key] = index - 1;
                                        }
                                        
                                    }
                                    // The presentation's first slide number is recorded as text
                                    // only when the attribute is present. An unset attribute adds
                                    // no key.
                                    if (doc.PresentationPart.Presentation.FirstSlideNum != null)
                                    {
                                        retObj.Add("firstSlideNum", doc.PresentationPart.Presentation.FirstSlideNum.ToString());
                                    }

                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));

                            sp_11_2.setDescription("“WPS演示.pptx”中，第2-10张幻灯片编号应依次为“1-9”");
                            sp_11_2.setSolution("");
                            sp_11_2.setTotalScore(0.3);
                            sp_11_2.setWrongInfoTemplet("当前第{key}张幻灯片的幻灯片编号未设置正确");
                            sp_11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp_11_2.getResult());
                            totalScore += sp_11_2.getUserScore();
                            JArray tmpArray = new JArray();
                            foreach (string err in sp_11_2.getWrongInfo())
                            {
                                // A message built for key "5_sp" becomes "第5张…" once the suffix is
                                // removed.
                                string tempStr = err.Replace("_sp", "");
                                tmpArray.Add(tempStr);
                                wrongInfo.Add(tempStr);

                            }
                            sp_11_2.setWrongInfo(tmpArray);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点11.2异常!({ex.Message})");
                        }
                    }
                    #endregion
                    #region 评分点11.3
                    {
                        try
                        {
                            ScorePoint sp_11_3 = new ScorePoint("11.3",
                                CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                                {
                                    JObject retObj = new JObject();
                                    // The slide width is parsed once and used in the centring test
                                    // below for every slide.
                                    Presentation presentation = doc.PresentationPart.Presentation;
                                    int width = int.Parse(presentation.SlideSize.Cx.ToString());

                                    // Slides 2 to 10 each yield two keys, {num}_algn and
                                    // {num}_sp_algn, for 18 keys in total.
                                    for (int num = 2; num <= 10; num++)
                                    {
                                        string lvl1pPr_algn = "";
                                        string slidePrAlgn = "";
                                        JObject tempObj = new JObject();
                                        Slide slide = Common.GetSlide(ref doc, num);
                                        SlideLayout slideLayout = slide?.SlidePart.SlideLayoutPart.SlideLayout;
                                        // The slide master's number shape is read first, then the
                                        // layout's, then the slide's. Each later level can
                                        // override the alignment text found earlier.
                                        Common.GetAllAttributes(Common.GetShape(slide?.SlidePart.SlideLayoutPart.SlideMasterPart.SlideMaster,"","sldNum",null,1), "sp", ref tempObj);
                                        if (tempObj["sp_txBody_lstStyle_lvl1pPr_algn"] != null)
                                        {
                                            lvl1pPr_algn = tempObj["sp_txBody_lstStyle_lvl1pPr_algn"].ToString();
                                        }
                                        if (tempObj["sp_spPr_xfrm_off_x"] != null)
                                        {
                                            int off_x= int.Parse(tempObj["sp_spPr_xfrm_off_x"].ToString());
                                            int ext_cx = int.Parse(tempObj["sp_spPr_xfrm_ext_cx"].ToString());
                                            // Twice the distance between the shape centre and the
                                            // slide centre equals 2·off_x + ext_cx − width. For
                                            // width 12192000, off_x 5000000 and ext_cx 2192000 the
                                            // result is 0, which counts as centred. Any value
                                            // under 36000 passes, meaning the centre lies within
                                            // 18000 of the middle.
                                            if (Math.Abs(2*off_x+ext_cx- width) <36000)
                                            {
                                                slidePrAlgn = "ctr";
                                            }
                                        }
                                        // Clearing is required because GetAllAttributes adds to
                                        // tempObj. Without it, master keys such as
                                        // sp_spPr_xfrm_off_x would still be present when the
                                        // layout is examined.
                                        tempObj.RemoveAll();
                                        Common.GetAllAttributes(Common.GetShape(slideLayout, "", "sldNum", null, 1), "sp", ref tempObj);
                                        if (tempObj["sp_txBody_lstStyle_lvl1pPr_algn"] != null)
                                        {
                                            lvl1pPr_algn = tempObj["sp_txBody_lstStyle_lvl1pPr_algn"].ToString();
                                        }
                                        // The layout's first-paragraph alignment is checked after
                                        // its list style, so a paragraph-level value wins over the
                                        // list-level one.
                                        if (tempObj["sp_txBody_p0_pPr_algn"] != null)
                                        {
                                            lvl1pPr_algn = tempObj["sp_txBody_p0_pPr_algn"].ToString();
                                        }
                                        if (tempObj["sp_spPr_xfrm_off_x"] != null)
                                        {
                                            int off_x = int.Parse(tempObj["sp_spPr_xfrm_off_x"].ToString());
                                            int ext_cx = int.Parse(tempObj["sp_spPr_xfrm_ext_cx"].ToString());
                                            // At master and layout level the position can only set
                                            // "ctr", never clear it. A non-centred layout shape
                                            // therefore leaves a "ctr" from the master in place.
                                            if (Math.Abs(2 * off_x + ext_cx - width) < 36000)
                                            {
                                                slidePrAlgn = "ctr";
                                            }
                                        }
                                        tempObj.RemoveAll();
                                        Common.GetAllAttributes(Common.GetShape(slide, "", "sldNum", null, 1), "sp", ref tempObj);
                                        // The slide's own first-paragraph alignment, when present,
                                        // overrides both the master and layout values.
                                        if (tempObj["sp_txBody_p0_pPr_algn"] != null)
                                        {
                                            lvl1pPr_algn = tempObj["sp_txBody_p0_pPr_algn"].ToString();
                                        }
                                        // When the slide sets its own position, that position
                                        // alone decides whether the shape counts as centred.
                                        if (tempObj["sp_spPr_xfrm_off_x"] != null)
                                        {
                                            int off_x = int.Parse(tempObj["sp_spPr_xfrm_off_x"].ToString());
                                            int ext_cx = int.Parse(tempObj["sp_spPr_xfrm_ext_cx"].ToString());
                                            slidePrAlgn = "";
                                            if (Math.Abs(2 * off_x + ext_cx - width) < 36000)
                                            {
                                                slidePrAlgn = "ctr";
                                            }
                                        }
                                        // For example, slide 4 adds "4_algn" holding whichever
                                        // alignment text was found last, and "4_sp_algn" holding
                                        // "ctr" or "".
                                        retObj.Add($"{num}_algn",lvl1pPr_algn);
                                        retObj.Add($"{num}_sp_algn", slidePrAlgn);
                                    }
                                    return retObj;
                                }, null, CheckPrs.CheckMode.Equal));

                            sp_11_3.setDescription("“WPS演示.pptx”中，幻灯片编号应显示在幻灯片底部正中");
                            sp_11_3.setSolution("");
                            sp_11_3.setTotalScore(0.4);
                            sp_11_3.setWrongInfoTemplet("当前第{key}张幻灯片的编号未显示于幻灯片的底部正中");
                            sp_11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(sp_11_3.getResult());
                            totalScore += sp_11_3.getUserScore();
                            JArray tmpArray = new JArray();
                            foreach (string err in sp_11_3.getWrongInfo())
                            {
                                // Both suffixes are removed, so messages for "4_sp_algn" and
                                // "4_algn" both read "第4张…" and the two failures of one slide look
                                // the same.
                                string tempStr = err.Replace("_sp", "").Replace("_algn", "");
                                tmpArray.Add(tempStr);
                                wrongInfo.Add(tempStr);

                            }
                            sp_11_3.setWrongInfo(tmpArray);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add($"评分点11.3异常!({ex.Message})");
                        }
                    }
                    #endregion
                    // The answer document is closed only after the last point, because every point
                    // reads it.
                    answer_doc.Close();
                }
                // The user document is closed whether or not the answer file opened, because this
                // call sits outside the answer branch.
                user_doc.Close();
            }
            
            // "data" is attached only when at least one point completed. "Score", "Count" and
            // "Style" are always present, even when no document opened.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            results.Add("Score", totalScore);
            // Count is the number of result entries, meaning points that finished without an
            // exception. At most 47 are possible.
            results.Add("Count", data.Count);
            // The constant "Style" value is the same for every run and does not depend on the
            // outcome.
            results.Add("Style", "Table");
            return results;
        }

    }
}
