/*
 * Grades a submitted presentation against an answer presentation through 53 score points whose
 * configured totals add up to 20. Both files are opened under the same expected file name. Check
 * opens the user file, then opens the answer file only if the user file opened, and runs each
 * point in its own try block in a fixed order. In each point, a CheckPrs helper, or a local
 * extractor lambda handed to CheckPrs with both documents, produces the check data; a ScorePoint
 * wraps it, and its result, earned score and messages are appended to the shared fields data,
 * totalScore and wrongInfo. After the last point both documents are closed and the collected
 * fields are packed into one JObject.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// All grading state lives in instance fields that Check appends to and never clears: data,
    /// wrongInfo, openDocErrors and totalScore grow with every point, and results receives its keys
    /// once at the end of Check. One instance therefore holds the outcome of one Check run. The
    /// user and answer file names are the same constant string, and each is passed to
    /// Common.OpenDoc next to its own path.
    /// </summary>
    class wps_143063
    {
        // 把评分点checkResult 全部用 key-value 的形式进行规范输出
        JObject results = new JObject();

        // 记录各评分点的结果
        JArray data = new JArray();
        // 记录openDoc函数运行时出现的错误
        JArray openDocErrors = new JArray();

        // 记录没有给出的错误信息
        JArray wrongInfo = new JArray();

        // 记录件总得分；
        double totalScore = 0;

        // 用户文件
        const string user_file = "WPS演示.pptx";
        // 答案文件
        const string answer_file = "WPS演示.pptx";

        // 创建一个PresentationDocument实例表示用户文件
        PresentationDocument user_doc;
        // 创建一个PresentationDocument实例表示答案文件
        PresentationDocument answer_doc;

        // 题目的可用性,"available"为可用,"unavailable"为不可用(用于题目筛选,非完全检测)
        public string Availability()
        {
            // The value is a constant, and Check does not read it, so grading behaves the same
            // whatever this method returns.
            return "available";
        }

        // 题目的检测要求
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 打开用户文件
            Common.OpenDoc(user_file_path, user_file, ref user_doc).ForEach(e => openDocErrors.Add(e));
            // Common.OpenDoc assigns user_doc through ref and returns a list of error messages,
            // which are copied into openDocErrors. When user_doc is still null afterwards, no
            // score point runs and the result carries only Score 0, Count 0, Style and, if errors
            // came back, OpenDocErrors.
            if (user_doc != null)
            {
                // 打开答案文件
                Common.OpenDoc(answer_file_path, answer_file, ref answer_doc).ForEach(e => openDocErrors.Add(e));
                // The answer file is opened only after the user file is open. If it fails, every
                // point is skipped, its OpenDoc messages still reach openDocErrors, and user_doc
                // is still closed at the end of the outer block.
                if (answer_doc != null)
                {
                    // Every point below follows one shape. A CheckPrs call produces the check
                    // data, and a ScorePoint wraps it with an id. The setters configure the
                    // description, solution, total, wrong-info template and marking mode, and then
                    // the result, the earned score and the messages are appended to the shared
                    // fields. An exception anywhere inside a try block drops only that point:
                    // nothing goes into data or totalScore, a message with the point id and the
                    // exception text goes into wrongInfo, and the next point still runs.
                    try
                    {
                        // 设置评分点
                        ScorePoint point1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // The extractor takes a document by ref and returns key/value pairs.
                            // The same lambda is passed to CheckOpenXmlElementProperties together
                            // with both documents, so each key it writes must mean the same thing
                            // whichever file it reads.
                            JObject dataToProcess = new JObject();
                            // Inside this block both documents are already open, so for either one
                            // this branch yields doc=true. The false branch is reached only if the
                            // extractor is ever invoked with a null document.
                            if (doc != null)
                            {
                                dataToProcess.Add("doc", true);
                            }
                            else
                            {
                                dataToProcess.Add("doc", false);
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point1_1.setDescription("应存在“WPS演示.pptx”文档");
                        point1_1.setSolution("");
                        // The configured totals of all 53 points in this class add up to 20; this
                        // point contributes 0.3 of them, and the largest single points, 3.2 and
                        // 6.1, contribute 1 each.
                        point1_1.setTotalScore(0.3);
                        point1_1.setWrongInfoTemplet("当前未存在“WPS演示.pptx”");
                        // Every point in this class is given this same marking mode, so no point
                        // here mixes modes and the mode never needs to be changed per point.
                        point1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The setters above run before getResult and getUserScore, which read the
                        // configured point. Appending getResult here keeps data in the order in
                        // which the points run, and the number of entries appended this way
                        // becomes Count in the final result.
                        data.Add(point1_1.getResult());
                        totalScore += point1_1.getUserScore();
                        // getWrongInfo returns a list whose entries are copied one by one into the
                        // shared wrongInfo array, so the messages of all points end up in one flat
                        // list in run order.
                        point1_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        // Only the point id and the exception message are recorded; this point
                        // adds no entry to data and nothing to totalScore, which lowers Count by
                        // one.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_1_1 = new ScorePoint("2.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // SlideSize is read straight from the presentation part. If the
                            // presentation has no sldSz element, slideSize is null, the property
                            // access below throws, and the catch records 2.1.1 as an exception
                            // instead of scoring it.
                            DocumentFormat.OpenXml.Presentation.SlideSize slideSize = doc.PresentationPart.Presentation.SlideSize;
                            // When the size element has no type attribute, sldSz_type is left out
                            // rather than given a default value, so the extracted object for that
                            // document is empty.
                            if (slideSize.Type != null)
                            {
                                // ToString on the attribute gives its text form, so the comparison
                                // runs on that text rather than on the enum value itself.
                                dataToProcess.Add("sldSz_type", slideSize.Type.ToString());
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2_1_1.setDescription("“WPS演示.pptx”中，幻灯片的大小应设置为“全屏显示（16:9）”");
                        point2_1_1.setSolution("");
                        point2_1_1.setTotalScore(0.3);
                        point2_1_1.setWrongInfoTemplet("当前幻灯片的大小未设置为“全屏显示（16:9）”");
                        point2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_1_1.getResult());
                        totalScore += point2_1_1.getUserScore();
                        point2_1_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        // A presentation without a slide size element reaches this catch through
                        // the null access above, so the point is reported as an exception rather
                        // than as a wrong answer.
                        wrongInfo.Add("评分点2.1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The master's theme name is compared with the literal “世界动物日” in Equal
                        // mode. The same literal is reused as the master name passed to
                        // CheckHasFormat for points 2.3.1 and 2.4.1, so renaming it in one place
                        // alone would split those checks.
                        ScorePoint point2_1_2 = new ScorePoint("2.1.2", CheckPrs.CheckThemeNameOfSlideMaster(ref user_doc, ref answer_doc, "世界动物日", CheckPrs.CheckMode.Equal));
                        point2_1_2.setDescription("“WPS演示.pptx”中，幻灯片母版名称应修改为“世界动物日”");
                        point2_1_2.setSolution("");
                        point2_1_2.setTotalScore(0.3);
                        point2_1_2.setWrongInfoTemplet("当前幻灯片母版名称未修改为“世界动物日”");
                        point2_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_1_2.getResult());
                        totalScore += point2_1_2.getUserScore();
                        point2_1_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Seven keys are listed for the level-1 title style here. Points 2.1.4 and
                        // 2.1.5 call the same helper with their own one-key and two-key lists, so
                        // the title style is scored in three separate points and a fault in one
                        // group does not cost the others.
                        List<string> checkTheseProperties2_1_3 = new List<string>() { "titleStyle_lvl1pPr_defRPr_solidFill_srgbClr_val",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_blurRad",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_dist",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_dir",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_algn",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_srgbClr_val",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_srgbClr_alpha_val"
                        };
                        ScorePoint point2_1_3 = new ScorePoint("2.1.3", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, checkTheseProperties2_1_3, CheckPrs.CheckMode.Equal));
                        point2_1_3.setDescription("“WPS演示.pptx”中，应为幻灯片母版标题应用“填充-白色，轮廓-着色5，阴影”的艺术字样式");
                        point2_1_3.setSolution("");
                        point2_1_3.setTotalScore(0.2);
                        point2_1_3.setWrongInfoTemplet("当前母版标题未应用“填充-白色，轮廓-着色5，阴影”艺术字样式");
                        point2_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_1_3.getResult());
                        totalScore += point2_1_3.getUserScore();
                        point2_1_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // A single key makes up this point, so a wrong outline colour costs only
                        // this 0.2 and does not touch the word-art or font points around it.
                        List<string> checkTheseProperties2_1_4 = new List<string>() { "titleStyle_lvl1pPr_defRPr_ln_solidFill_schemeClr_val" };
                        ScorePoint point2_1_4 = new ScorePoint("2.1.4", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, checkTheseProperties2_1_4, CheckPrs.CheckMode.Equal));
                        point2_1_4.setDescription("“WPS演示.pptx”中，幻灯片母版标题的文本轮廓颜色应为“矢车菊蓝，着色1”");
                        point2_1_4.setSolution("");
                        point2_1_4.setTotalScore(0.2);
                        point2_1_4.setWrongInfoTemplet("当前母版标题的文本轮廓颜色未设置为“矢车菊蓝，着色1”");
                        point2_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_1_4.getResult());
                        totalScore += point2_1_4.getUserScore();
                        point2_1_4.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Typeface and bold belong to one point, so getting either one wrong costs
                        // the whole 0.2 of this point.
                        List<string> checkTheseProperties2_1_5 = new List<string>() { "titleStyle_lvl1pPr_defRPr_ea_typeface", "titleStyle_lvl1pPr_defRPr_b" };
                        ScorePoint point2_1_5 = new ScorePoint("2.1.5", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, checkTheseProperties2_1_5, CheckPrs.CheckMode.Equal));
                        point2_1_5.setDescription("“WPS演示.pptx”中，幻灯片母版标题的字体应设置为“微软雅黑”，并应用加粗效果");
                        point2_1_5.setSolution("");
                        point2_1_5.setTotalScore(0.2);
                        point2_1_5.setWrongInfoTemplet("当前母版标题的字体未设置为“微软雅黑”，或者未设置加粗效果");
                        point2_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_1_5.getResult());
                        totalScore += point2_1_5.getUserScore();
                        point2_1_5.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Levels 1 to 5 of the body style are listed one by one; body text levels
                        // beyond the fifth are not named in this list.
                        List<string> checkTheseProperties2_1_6 = new List<string>() { "bodyStyle_lvl1pPr_defRPr_ea_typeface",
                        "bodyStyle_lvl2pPr_defRPr_ea_typeface",
                        "bodyStyle_lvl3pPr_defRPr_ea_typeface",
                        "bodyStyle_lvl4pPr_defRPr_ea_typeface",
                        "bodyStyle_lvl5pPr_defRPr_ea_typeface"};
                        ScorePoint point2_1_6 = new ScorePoint("2.1.6", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, null, checkTheseProperties2_1_6, CheckPrs.CheckMode.Equal));
                        point2_1_6.setDescription("“WPS演示.pptx”中，幻灯片母版各级文本的字体应设置为“方正姚体”");
                        point2_1_6.setSolution("");
                        point2_1_6.setTotalScore(0.3);
                        point2_1_6.setWrongInfoTemplet("当前母版内容占位符中的各级文本的字体未设置为“方正姚体”");
                        point2_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_1_6.getResult());
                        totalScore += point2_1_6.getUserScore();
                        point2_1_6.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // These are the same five levels as in 2.1.6, but for the fill scheme
                        // colour, so font and colour of the body text are scored as two separate
                        // points with separate totals.
                        List<string> checkTheseProperties2_1_7 = new List<string>() { "bodyStyle_lvl1pPr_defRPr_solidFill_schemeClr_val",
                        "bodyStyle_lvl2pPr_defRPr_solidFill_schemeClr_val",
                        "bodyStyle_lvl3pPr_defRPr_solidFill_schemeClr_val",
                        "bodyStyle_lvl4pPr_defRPr_solidFill_schemeClr_val",
                        "bodyStyle_lvl5pPr_defRPr_solidFill_schemeClr_val"};
                        ScorePoint point2_1_7 = new ScorePoint("2.1.7", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, null, checkTheseProperties2_1_7, CheckPrs.CheckMode.Equal));
                        point2_1_7.setDescription("“WPS演示.pptx”中，幻灯片母版各级文本文字颜色应设置为“矢车菊蓝，着色1”");
                        point2_1_7.setSolution("");
                        point2_1_7.setTotalScore(0.2);
                        point2_1_7.setWrongInfoTemplet("当前母版内容占位符中的文字颜色未设置为“矢车菊蓝，着色1”");
                        point2_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_1_7.getResult());
                        totalScore += point2_1_7.getUserScore();
                        point2_1_7.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.7异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 获取用户文件中一张幻灯片的背景的指定属性属性值，与答案文件中对应的该指定属性值进行检测
                        ScorePoint point2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        // The background check works on the layout named “标题幻灯片” and its
                        // image_hash key, so the image itself decides the point and its file name
                        // is not part of the compared data.
                        point2_2_1.setDescription("“WPS演示.pptx”中，标题幻灯片版式的背景应为“图片1.jpg”");
                        point2_2_1.setSolution("");
                        point2_2_1.setTotalScore(0.3);
                        point2_2_1.setWrongInfoTemplet("当前标题幻灯片版式的背景未设置为“图片1.jpg”");
                        point2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_2_1.getResult());
                        totalScore += point2_2_1.getUserScore();
                        point2_2_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // CheckHasFormat gets the master name “世界动物日”, a one-name list and false.
                        // Point 2.4.1 calls it the same way for “世界动物日2”, while 12.1 passes an
                        // empty master name, a thirteen-name list and true.
                        ScorePoint point2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "世界动物日", new List<string>() { "世界动物日1" }, false, CheckPrs.CheckMode.Equal));
                        point2_3_1.setDescription("“WPS演示.pptx”中，应存在名为“世界动物日1”的版式");
                        point2_3_1.setSolution("");
                        point2_3_1.setTotalScore(0.3);
                        point2_3_1.setWrongInfoTemplet("当前未存在名为“世界动物日1”的版式");
                        point2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_3_1.getResult());
                        totalScore += point2_3_1.getUserScore();
                        point2_3_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_3_2 = new ScorePoint("2.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中名为“世界动物日1”的SlideLayout中图片的属性值
                            dataToProcess = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日1", 0, -1080000, 12192000, 6858000,
                                                                                   new List<string>() { "image_hash", "pic_spPr_xfrm_off_x" });
                            // If the layout lookup yields no image_hash, the slide master is
                            // searched instead and its result replaces the layout result entirely,
                            // so a picture placed on the master also produces the two keys. Both
                            // lookups request image_hash and the picture's x offset and pass the
                            // same four numbers 0, -1080000, 12192000 and 6858000. The x offset is
                            // returned as a raw number, so no tolerance applies to it.
                            if (dataToProcess["image_hash"] == null)
                            {
                                dataToProcess = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, null,
                                                                              0, -1080000, 12192000, 6858000,
                                                                              new List<string>() { "image_hash", "pic_spPr_xfrm_off_x" });
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        // This point carries 0.5, more than its neighbours, and both the picture
                        // and its left alignment must hold under the single marking mode for it to
                        // count.
                        point2_3_2.setDescription("“WPS演示.pptx”中，“世界动物日1”版式中应插入“图片2.jpg”，并对齐幻灯片左侧边缘");
                        point2_3_2.setSolution("");
                        point2_3_2.setTotalScore(0.5);
                        point2_3_2.setWrongInfoTemplet("当前“世界动物日1”版式中未插入“图片2.jpg”，或者图片未对齐幻灯片左侧边缘");
                        point2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_3_2.getResult());
                        totalScore += point2_3_2.getUserScore();
                        point2_3_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_3_3 = new ScorePoint("2.3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中名为“世界动物日1”的SlideLayout中第1个名为"title"的 ShapeProperties 元素值
                            dataToProcess = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日1", "", "title",
                                                                                   new List<string>() { "标题" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_x"});
                            // 获取doc中名为“世界动物日1”的SlideLayout中图片的属性值
                            JObject dataToProcess2 = GetPrs.GetPicturePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日1", -3600000, -3600000, 12552000, 7218000,
                                                                                   new List<string>() { "pic_spPr_xfrm_off_x" });
                            // 若“sp_spPr_xfrm_off_x值”的值大于等于“pic_spPr_xfrm_off_x”的值
                            if (dataToProcess["sp_spPr_xfrm_off_x"]!=null
                                && dataToProcess2["pic_spPr_xfrm_off_x"] !=null
                                && int.Parse(dataToProcess["sp_spPr_xfrm_off_x"].ToString())
                                >= int.Parse(dataToProcess2["pic_spPr_xfrm_off_x"].ToString()))
                            {
                                // Replacing the raw x offset with true makes the value independent
                                // of where exactly the title starts, as long as it is not left of
                                // the picture. Example: title x 3240000 and picture x 0 give
                                // 3240000 >= 0, so the key becomes true. If either offset is
                                // absent, or the title starts left of the picture, the raw value
                                // or its absence stays. The title width stays a raw number, and
                                // the description's 17.6 cm is 6336000 EMU at 360000 EMU per cm.
                                dataToProcess["sp_spPr_xfrm_off_x"] = true;
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2_3_3.setDescription("“WPS演示.pptx”中，“世界动物日1”版式中标题占位符的宽度应为17.6厘米，并置于图片右侧");
                        point2_3_3.setSolution("");
                        point2_3_3.setTotalScore(0.3);
                        point2_3_3.setWrongInfoTemplet("当前“世界动物日1”版式中标题占位符的宽度未设置为17.6厘米");
                        point2_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_3_3.getResult());
                        totalScore += point2_3_3.getUserScore();
                        point2_3_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        // A stored offset that is not an integer string makes int.Parse throw, and
                        // the point ends here instead of being compared.
                        wrongInfo.Add("评分点2.3.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_3_4 = new ScorePoint("2.3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中名为“世界动物日1”的SlideLayout中第1个名为"body"的 ShapeProperties 元素值
                            dataToProcess = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日1", "", "body",
                                                                                   new List<string>() { "内容" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_off_y" });
                            // 获取doc中名为“世界动物日1”的SlideLayout中第1个名为"title"的 ShapeProperties 元素值
                            JObject dataToProcess2 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日1", "", "title",
                                                                                   new List<string>() { "标题" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_off_y" });
                            // 若内容占位符的“sp_spPr_xfrm_off_y”值大于标题占位符的该值
                            if (dataToProcess["sp_spPr_xfrm_off_y"]!=null
                                && dataToProcess2["sp_spPr_xfrm_off_y"] != null
                                && int.Parse(dataToProcess["sp_spPr_xfrm_off_y"].ToString())
                                 > int.Parse(dataToProcess2["sp_spPr_xfrm_off_y"].ToString()))
                            {
                                // The test is strict, so the body must sit below the title.
                                // Example: title y 365125 and body y 1825625 turn the key into
                                // true, while a body y of 365125, equal to the title's, keeps the
                                // raw number 365125 in the data.
                                dataToProcess["sp_spPr_xfrm_off_y"] = true;
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2_3_4.setDescription("“WPS演示.pptx”中，“世界动物日1”版式中标题占位符下方应存在内容占位符");
                        point2_3_4.setSolution("");
                        point2_3_4.setTotalScore(0.3);
                        point2_3_4.setWrongInfoTemplet("当前“世界动物日1”版式中标题占位符下方未存在内容占位符");
                        point2_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_3_4.getResult());
                        totalScore += point2_3_4.getUserScore();
                        point2_3_4.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_3_5 = new ScorePoint("2.3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中名为“世界动物日1”的SlideLayout中第1个名为"body"的 ShapeProperties 元素值
                            dataToProcess = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日1", "", "body",
                                                                                   new List<string>() { "内容" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_ext_cy"});
                            // HasValues is true as soon as either key was found. If only one of
                            // the two sizes is present, indexing the other gives null and its
                            // ToString throws, so the point then ends in the catch rather than
                            // being compared.
                            if (dataToProcess.HasValues)
                            {
                                int cx = int.Parse(dataToProcess["sp_spPr_xfrm_ext_cx"].ToString());
                                int cy = int.Parse(dataToProcess["sp_spPr_xfrm_ext_cy"].ToString());
                                // Sizes are in EMU at 360000 per cm, so 6336000 is 17.6 cm and
                                // 3420000 is 9.5 cm, each with a tolerance under 3600 EMU, that is
                                // under 0.01 cm. Example: cx 6334000 differs by 2000 and passes,
                                // while cx 6339600 differs by exactly 3600 and fails, because the
                                // test is strict. Both sizes must pass together; otherwise both
                                // stay raw numbers.
                                if (Math.Abs(cx - 6336000) < 3600 && Math.Abs(cy - 3420000) < 3600)
                                {
                                    dataToProcess["sp_spPr_xfrm_ext_cx"] = true;
                                    dataToProcess["sp_spPr_xfrm_ext_cy"] = true;
                                }
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2_3_5.setDescription("“WPS演示.pptx”中，“世界动物日1”版式中内容占位符的宽度应为17.6厘米，高度应为9.5厘米");
                        point2_3_5.setSolution("");
                        point2_3_5.setTotalScore(0.3);
                        point2_3_5.setWrongInfoTemplet("当前内容占位符的宽度未设置为17.6厘米，或者高度未设置为9.5厘米");
                        point2_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_3_5.getResult());
                        totalScore += point2_3_5.getUserScore();
                        point2_3_5.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        // A size stored as something other than an integer string, or only one of
                        // the two size keys being present, lands here and the point scores
                        // nothing.
                        wrongInfo.Add("评分点2.3.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_3_6 = new ScorePoint("2.3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中名为“世界动物日1”的SlideLayout中第1个名为"body"的 ShapeProperties 元素值
                            dataToProcess = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日1", "", "body",
                                                                                   new List<string>() { "内容" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_off_x" });
                            // 获取doc中名为“世界动物日1”的SlideLayout中第1个名为"title"的 ShapeProperties 元素值
                            JObject dataToProcess2 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日1", "", "title",
                                                                                   new List<string>() { "标题" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_off_x" });
                            // 若“sp_spPr_xfrm_off_x”的值等于“sp_spPr_xfrm_off_x”的值
                            if (dataToProcess["sp_spPr_xfrm_off_x"] != null
                                && dataToProcess2["sp_spPr_xfrm_off_x"] != null
                                && int.Parse(dataToProcess["sp_spPr_xfrm_off_x"].ToString())
                                 == int.Parse(dataToProcess2["sp_spPr_xfrm_off_x"].ToString()))
                            {
                                // Left alignment means exact equality of the two x offsets, with
                                // no tolerance; even a 1 EMU difference leaves the raw body offset
                                // in the data.
                                dataToProcess["sp_spPr_xfrm_off_x"] = true;
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2_3_6.setDescription("“WPS演示.pptx”中，“世界动物日1”版式中内容占位符应与标题占位符左对齐");
                        point2_3_6.setSolution("");
                        point2_3_6.setTotalScore(0.3);
                        point2_3_6.setWrongInfoTemplet("当前“世界动物日1”版式中的内容占位符未与标题占位符左对齐");
                        point2_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_3_6.getResult());
                        totalScore += point2_3_6.getUserScore();
                        point2_3_6.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same call as 2.3.1 with the second layout name; whether the layout was
                        // derived from “世界动物日1” is not checked here, only that a layout of this
                        // name is found.
                        ScorePoint point2_4_1 = new ScorePoint("2.4.1", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "世界动物日", new List<string>() { "世界动物日2" }, false, CheckPrs.CheckMode.Equal));
                        point2_4_1.setDescription("“WPS演示.pptx”中，应依据“世界动物日1”版式创建名为“世界动物日2”的新版式");
                        point2_4_1.setSolution("");
                        point2_4_1.setTotalScore(0.3);
                        point2_4_1.setWrongInfoTemplet("当前未存在名为“世界动物日2”的版式");
                        point2_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_4_1.getResult());
                        totalScore += point2_4_1.getUserScore();
                        point2_4_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_4_2 = new ScorePoint("2.4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中名为“世界动物日2”的SlideLayout中第1个名为"body"的 ShapeProperties 元素值
                            dataToProcess = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日2", "", "body",
                                                                                   new List<string>() { "内容" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_x"});
                            // 获取doc中名为“世界动物日2”的SlideLayout中第1个名为"title"的 ShapeProperties 元素值
                            JObject dataToProcess2 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日2", "", "title",
                                                                                   new List<string>() { "标题" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_off_x" });
                            // 若“sp_spPr_xfrm_off_x”的值等于“sp_spPr_xfrm_off_x”的值
                            if (dataToProcess["sp_spPr_xfrm_off_x"] != null
                                && dataToProcess2["sp_spPr_xfrm_off_x"] != null
                                && int.Parse(dataToProcess["sp_spPr_xfrm_off_x"].ToString())
                                 == int.Parse(dataToProcess2["sp_spPr_xfrm_off_x"].ToString()))
                            {
                                // Only the alignment is normalised. The body width
                                // sp_spPr_xfrm_ext_cx stays a raw number, so the 10 cm width,
                                // 3600000 EMU, gets no tolerance window like the ones used in
                                // 2.3.5 and 2.4.4.
                                dataToProcess["sp_spPr_xfrm_off_x"] = true;
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2_4_2.setDescription("“WPS演示.pptx”中，“世界动物日2”版式中内容占位符的宽度应调整为10厘米且与标题占位符左对齐");
                        point2_4_2.setSolution("");
                        point2_4_2.setTotalScore(0.3);
                        point2_4_2.setWrongInfoTemplet("当前内容占位符的宽度未设置为10厘米，或者未与标题占位符左对齐");
                        point2_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_4_2.getResult());
                        totalScore += point2_4_2.getUserScore();
                        point2_4_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        List<string> compareTheseProperties2_4_3 = new List<string>() { "sp_spPr" };
                        // The picture placeholder is located with an empty type and the names “图片”
                        // or “Picture”, and its whole sp_spPr key is handed over for comparison.
                        ScorePoint point2_4_3 = new ScorePoint("2.4.3", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "世界动物日2", "", "", new List<string>() { "图片", "Picture" }, 1, compareTheseProperties2_4_3, CheckPrs.CheckMode.Equal));
                        point2_4_3.setDescription("“WPS演示.pptx”中，“世界动物日2”版式中内容占位符的右侧应存在一个图片占位符");
                        point2_4_3.setSolution("");
                        point2_4_3.setTotalScore(0.3);
                        point2_4_3.setWrongInfoTemplet("当前“世界动物日2”版式中未存在一个图片占位符");
                        point2_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_4_3.getResult());
                        totalScore += point2_4_3.getUserScore();
                        point2_4_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_4_4 = new ScorePoint("2.4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中名为“世界动物日2”的SlideLayout中第1个名为"pic"的 ShapeProperties 元素值
                            dataToProcess = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日2", "", "",
                                                                                   new List<string>() { "图片", "Picture" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_ext_cy"});
                            // As in 2.3.5, the block is entered when either size key exists, and a
                            // document with only one of them throws on the other key's ToString
                            // and ends in the catch.
                            if (dataToProcess.HasValues)
                            {
                                int cx = int.Parse(dataToProcess["sp_spPr_xfrm_ext_cx"].ToString());
                                int cy = int.Parse(dataToProcess["sp_spPr_xfrm_ext_cy"].ToString());
                                // 7.2 cm is 2592000 EMU and 9.5 cm is 3420000 EMU. The same strict
                                // tolerance under 3600 EMU applies to each, and a single failing
                                // size leaves both keys as raw numbers. Example: cx 2590000 and cy
                                // 3421000 differ by 2000 and 1000 and both become true.
                                if (Math.Abs(cx - 2592000) < 3600 && Math.Abs(cy - 3420000) < 3600)
                                {
                                    dataToProcess["sp_spPr_xfrm_ext_cx"] = true;
                                    dataToProcess["sp_spPr_xfrm_ext_cy"] = true;
                                }
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2_4_4.setDescription("“WPS演示.pptx”中，“世界动物日2”版式中图片占位符的宽度应为7.2厘米、高度应为9.5厘米");
                        point2_4_4.setSolution("");
                        point2_4_4.setTotalScore(0.3);
                        point2_4_4.setWrongInfoTemplet("当前图片占位符的宽度未设置为7.2厘米，或者高度未设置为9.5厘米");
                        point2_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_4_4.getResult());
                        totalScore += point2_4_4.getUserScore();
                        point2_4_4.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point2_4_5 = new ScorePoint("2.4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // dataToProcess2 starts empty and is the object returned. It only ever
                            // receives true values, so a failed relation shows up as an absent key
                            // rather than as a raw coordinate, and the three lookups themselves
                            // never reach the result.
                            JObject dataToProcess2 = new JObject();

                            // This lookup passes the type “pic”, whereas 2.4.3 and 2.4.4 find the
                            // picture placeholder with an empty type; all three accept the names
                            // “图片” or “Picture”.
                            dataToProcess = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日2", "", "pic",
                                                                                   new List<string>() { "图片", "Picture" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cx" });
                            // 获取doc中名为“世界动物日2”的SlideLayout中第1个名为"title"的 ShapeProperties 元素值
                            JObject dataToProcess3 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日2", "", "title",
                                                                                   new List<string>() { "标题", "Title" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx" });
                            // 获取doc中名为“世界动物日2”的SlideLayout中第1个名为"body"的 ShapeProperties 元素值
                            JObject dataToProcess4 = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null,
                                                                                   "世界动物日2", "", "body",
                                                                                   new List<string>() { "内容", "Content" }, 1,
                                                                                   new List<string>() { "sp_spPr_xfrm_off_y" });
                            // All three lookups must have returned something; if any one is empty,
                            // no key is set and an empty object is returned. A lookup that found
                            // only some of its keys makes the matching int.Parse fail on null and
                            // sends the point to the catch.
                            if (dataToProcess.HasValues && dataToProcess3.HasValues && dataToProcess4.HasValues)
                            {
                                int imageX = int.Parse(dataToProcess["sp_spPr_xfrm_off_x"].ToString());
                                int imageY = int.Parse(dataToProcess["sp_spPr_xfrm_off_y"].ToString());
                                int imageCx = int.Parse(dataToProcess["sp_spPr_xfrm_ext_cx"].ToString());
                                int titleX = int.Parse(dataToProcess3["sp_spPr_xfrm_off_x"].ToString());
                                int titleCx = int.Parse(dataToProcess3["sp_spPr_xfrm_ext_cx"].ToString());
                                int contentY = int.Parse(dataToProcess4["sp_spPr_xfrm_off_y"].ToString());
                                // Right alignment compares right edges, each one offset plus
                                // width. Example: a title at x 1000000 with width 6336000 ends at
                                // 7336000, so a picture 2592000 wide must start at exactly 4744000
                                // for the key to be set.
                                if (imageX + imageCx == titleX + titleCx)
                                {
                                    dataToProcess2.Add("sp_spPr_xfrm_off_x", true);
                                }
                                // Top alignment is exact equality of the picture's and the body
                                // placeholder's y offsets; the title's y offset plays no part
                                // here.
                                if (imageY == contentY)
                                {
                                    dataToProcess2.Add("sp_spPr_xfrm_off_y", true);
                                }
                            }
                            return dataToProcess2;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2_4_5.setDescription("“WPS演示.pptx”中，“世界动物日2”版式中图片占位符应与内容占位符顶端对齐，与标题占位符右对齐");
                        point2_4_5.setSolution("");
                        point2_4_5.setTotalScore(0.3);
                        point2_4_5.setWrongInfoTemplet("当前“世界动物日2”版式中的图片占位符的位置未设置正确");
                        point2_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_4_5.getResult());
                        totalScore += point2_4_5.getUserScore();
                        point2_4_5.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The 0 is passed through unchanged to CheckSlideCount. The wrong-info
                        // template holds a {userValue} placeholder where the user's slide count
                        // appears.
                        ScorePoint point3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                        point3_1.setDescription("“WPS演示.pptx”中，应存在7张幻灯片");
                        point3_1.setSolution("");
                        point3_1.setTotalScore(0.5);
                        point3_1.setWrongInfoTemplet("当前共有{userValue}张幻灯片");
                        point3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_1.getResult());
                        totalScore += point3_1.getUserScore();
                        point3_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中所有幻灯片名为"title"的 Shape 元素值
                            dataToProcess = GetPrs.GetShapeProperties(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7 }, "", "title",
                                                                     new List<string>() { "标题", "Title" }, 1,
                                                                     new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp" });
                            foreach (var item in dataToProcess)
                            {
                                // Replacing “法兰西斯” with “方济各” before comparing means a slide whose
                                // text still uses the old name is not marked wrong here; the
                                // rename itself is scored separately by 11.1. Trim drops
                                // surrounding whitespace, so stray spaces do not decide the
                                // result. Only the values of existing keys are replaced, so no key
                                // is added or removed while the object is enumerated.
                                dataToProcess[item.Key] = item.Value.ToString().Replace("法兰西斯", "方济各").Trim();
                            }
                            // Body text is read only for slides 3, 5 and 6. It is stored with a
                            // _body suffix, so 3_sp becomes 3_sp_body and does not collide with
                            // the title key of the same slide, since Add throws on a duplicate
                            // key.
                            JObject dataToProcess3 = GetPrs.GetShapeProperties(ref doc, new List<int> { 3, 5, 6 }, "", "body",
                                                                 new List<string>() { "内容", "Content" }, 1,
                                                                  new List<string>() { "3_sp", "5_sp", "6_sp" });
                            foreach (var item in dataToProcess3)
                            {
                                dataToProcess.Add(item.Key + "_body", item.Value.ToString().Replace("法兰西斯", "方济各").Trim());
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point3_2.setDescription("“WPS演示.pptx”中，每张幻灯片的文本内容应参考“完成效果.docx”对应“文字素材.docx”中的文本内容");
                        point3_2.setSolution("");
                        point3_2.setTotalScore(1);
                        // The {key} placeholder receives the key of the failing entry, which is
                        // why the messages are cleaned below before they are stored.
                        point3_2.setWrongInfoTemplet("当前第{key}张幻灯片的文本内容未设置正确");
                        point3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_2.getResult());
                        totalScore += point3_2.getUserScore();
                        JArray wrongInfoData = new JArray();
                        // Messages are rewritten so that a key such as 3_sp_body reads as a slide
                        // number: removing “_sp” gives 3_body, and removing “_body” then gives 3.
                        // The cleaned text goes both into the shared wrongInfo and into a local
                        // array, which then replaces the point's own wrong-info list.
                        point3_2.getWrongInfo().ForEach(e => { var info = e.Replace("_sp", "").Replace("_body", ""); wrongInfo.Add(info); wrongInfoData.Add(info); });
                        point3_2.setWrongInfo(wrongInfoData);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only slide 1 is checked here. 3.4 covers slides 2 and 4 to 7 and 3.5
                        // covers slide 3, all with the same false flag and mode, so each expected
                        // layout is scored as a separate point.
                        ScorePoint point3_3 = new ScorePoint("3.3", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));
                        point3_3.setDescription("“WPS演示.pptx”中，第1张幻灯片的版式应为“标题幻灯片”");
                        point3_3.setSolution("");
                        point3_3.setTotalScore(0.3);
                        point3_3.setWrongInfoTemplet("当前版式为“{userValue}”");
                        point3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_3.getResult());
                        totalScore += point3_3.getUserScore();
                        point3_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point3_4 = new ScorePoint("3.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2, 4, 5, 6, 7 }, false, CheckPrs.CheckMode.Equal));
                        point3_4.setDescription("“WPS演示.pptx”中，第2张幻灯片、第4～7张幻灯片的版式应为“世界动物日1”");
                        point3_4.setSolution("");
                        point3_4.setTotalScore(0.3);
                        // With several slides in one point, {key} names the slide and {userValue}
                        // the layout actually found there.
                        point3_4.setWrongInfoTemplet("当前第{key}张幻灯片的版式为“{userValue}”");
                        point3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_4.getResult());
                        totalScore += point3_4.getUserScore();
                        point3_4.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point3_5 = new ScorePoint("3.5", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }, false, CheckPrs.CheckMode.Equal));
                        point3_5.setDescription("“WPS演示.pptx”中，第3张幻灯片的版式应为“世界动物日2”");
                        point3_5.setSolution("");
                        point3_5.setTotalScore(0.3);
                        point3_5.setWrongInfoTemplet("当前版式为“{userValue}”");
                        point3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_5.getResult());
                        totalScore += point3_5.getUserScore();
                        point3_5.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point3_6 = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中所有幻灯片名为"title"的 Shape 元素的字体
                            dataToProcess = GetPrs.GetFont(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7 }, "", "title",
                                                                     new List<string>() { "标题", "Title" }, 1);
                            // Fonts of the title placeholders on slides 1 to 7 and of the body
                            // placeholders on slides 3, 5 and 6 go into one object. The body keys
                            // get a _body suffix so they cannot clash with title keys from the
                            // same slide, since Add throws on a duplicate.
                            foreach (var i in GetPrs.GetFont(ref doc, new List<int> { 3, 5, 6 }, "", "body",
                                                                 new List<string>() { "内容", "Content" }, 1))
                            {
                                dataToProcess.Add(i.Key + "_body", i.Value);
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point3_6.setDescription("“WPS演示.pptx”中，幻灯片中文字的字体应与母版中的一致");
                        point3_6.setSolution("");
                        point3_6.setTotalScore(0.3);
                        point3_6.setWrongInfoTemplet("当前第{key}张幻灯片中的字体未设置正确");
                        point3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_6.getResult());
                        totalScore += point3_6.getUserScore();
                        JArray wrongInfoData = new JArray();
                        // Messages lose the _ea_typeface, _latin_typeface and _body parts, so only
                        // the slide part of the key is left, in the same way as the cleanup in
                        // 3.2.
                        point3_6.getWrongInfo().ForEach(e => { var info = e.Replace("_ea_typeface", "").Replace("_latin_typeface", "").Replace("_body", ""); wrongInfo.Add(info); wrongInfoData.Add(info); });
                        point3_6.setWrongInfo(wrongInfoData);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point4_1 = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // The hyperlink on slide 2 is looked up by its text “节日起源” inside a
                            // body placeholder named “内容” or “文本”, and the result is keyed by that
                            // text.
                            dataToProcess = GetPrs.GetHyperlink(ref doc, 2, "节日起源", "body", new List<string>() { "内容", "文本" }, 1, "");
                            // If no link is found for the text, the key is absent and nothing is
                            // rewritten.
                            if (dataToProcess["节日起源"] != null)
                            {
                                // Going to the next slide from slide 2 lands on slide 3, so a
                                // next-slide jump and a direct link to slide3.xml are both
                                // rewritten to the direct form and compare alike. Any other link
                                // value is left exactly as it was read.
                                if (dataToProcess["节日起源"].ToString() == "HyperlinkOnClick_jump=nextslide" || dataToProcess["节日起源"].ToString() == "HyperlinkOnClick_slide3.xml")
                                {
                                    dataToProcess["节日起源"] = "HyperlinkOnClick_slide3.xml";
                                }
                            }
                            return dataToProcess;
                        }, new List<string> { "节日起源" }, CheckPrs.CheckMode.Equal));
                        point4_1.setDescription("“WPS演示.pptx”中，第2张幻灯片中的文本“节日起源”应添加超链接，链接到第3张幻灯片");
                        point4_1.setSolution("");
                        point4_1.setTotalScore(0.2);
                        point4_1.setWrongInfoTemplet("当前文本“节日起源”的超链接未设置正确");
                        point4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point4_1.getResult());
                        totalScore += point4_1.getUserScore();
                        point4_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point4_2 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            foreach (var i in GetPrs.GetHyperlink(ref doc, 2, "生平", "body", new List<string>() { "内容", "文本" }, 1, ""))
                            {
                                // The links found for the text “生平” are scanned, and the first one
                                // whose key contains “生平” is stored under the fixed key 圣方济各生平.
                                // The run text may therefore carry either spelling of the name and
                                // still produce the same key. With no match the object stays
                                // empty.
                                if (i.Key.Contains("生平"))
                                {
                                    dataToProcess["圣方济各生平"] = i.Value;
                                    break;
                                }
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point4_2.setDescription("“WPS演示.pptx”中，第2张幻灯片中的文本“圣方济各生平”应添加超链接，链接到第4张幻灯片");
                        point4_2.setSolution("");
                        point4_2.setTotalScore(0.2);
                        point4_2.setWrongInfoTemplet("当前文本“圣……生平”的超链接未设置正确");
                        point4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point4_2.getResult());
                        totalScore += point4_2.getUserScore();
                        point4_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Points 4.3 to 4.5 use CheckHyperlink directly with slide 2 and the link
                        // text itself; only 4.1 and 4.2 need the lambda form, for the next-slide
                        // rewrite and the key renaming.
                        ScorePoint point4_3 = new ScorePoint("4.3", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "设立宗旨", "body", new List<string>() { "内容", "文本" }, 1, "", new List<string>() { "设立宗旨" }, CheckPrs.CheckMode.Equal));
                        point4_3.setDescription("“WPS演示.pptx”中，第2张幻灯片中的文本“设立宗旨”应添加超链接，链接到第5张幻灯片");
                        point4_3.setSolution("");
                        point4_3.setTotalScore(0.2);
                        point4_3.setWrongInfoTemplet("当前文本“设立宗旨”的超链接未设置正确");
                        point4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point4_3.getResult());
                        totalScore += point4_3.getUserScore();
                        point4_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point4_4 = new ScorePoint("4.4", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "纪念活动", "body", new List<string>() { "内容", "文本" }, 1, "", new List<string>() { "纪念活动" }, CheckPrs.CheckMode.Equal));
                        point4_4.setDescription("“WPS演示.pptx”中，第2张幻灯片中的文本“纪念活动”应添加超链接，链接到第6张幻灯片");
                        point4_4.setSolution("");
                        point4_4.setTotalScore(0.2);
                        point4_4.setWrongInfoTemplet("当前文本“纪念活动”的超链接未设置正确");
                        point4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point4_4.getResult());
                        totalScore += point4_4.getUserScore();
                        point4_4.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point4_5 = new ScorePoint("4.5", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "动物是我们最好的朋友", "body", new List<string>() { "内容", "文本" }, 1, "", new List<string>() { "动物是我们最好的朋友" }, CheckPrs.CheckMode.Equal));
                        point4_5.setDescription("“WPS演示.pptx”中，第2张幻灯片中的文本“动物是我们最好的朋友”应添加超链接，链接到第7张幻灯片");
                        point4_5.setSolution("");
                        point4_5.setTotalScore(0.2);
                        point4_5.setWrongInfoTemplet("当前文本“动物是我们最好的朋友”的超链接未设置正确");
                        point4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point4_5.getResult());
                        totalScore += point4_5.getUserScore();
                        point4_5.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        List<string> compareTheseProperties5_1 = new List<string>() { "image_hash" };
                        // The picture on slide 3 is compared only by image_hash, so its position
                        // and size inside the given bounds take no part in this point.
                        ScorePoint point5_1 = new ScorePoint("5.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 0, 0, 12192000, 6858000, compareTheseProperties5_1, CheckPrs.CheckMode.Equal));
                        point5_1.setDescription("“WPS演示.pptx”中，第3张幻灯片右侧的图片占位符中应插入图片“图片3.jpg”");
                        point5_1.setSolution("");
                        point5_1.setTotalScore(0.5);
                        point5_1.setWrongInfoTemplet("当前幻灯片中未插入图片“图片3.jpg”");
                        point5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point5_1.getResult());
                        totalScore += point5_1.getUserScore();
                        point5_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // For the body placeholder on slide 3, the first animation is looked
                            // up with the InFormatR helper. Only when that yields no
                            // 1_cTn_presetID is the R helper tried, with an extra true argument.
                            // Whichever lookup finds the preset first supplies the value stored
                            // under sp.
                            JObject animations = GetPrs.GetShapeAnimationsInFormatR(ref doc, 3, "", "body",
                                                                               new List<string>() { "内容", "Content" }, 1, 1,
                                                                               new List<int>() { 1 });
                            if (animations["1_cTn_presetID"] != null)
                            {
                                dataToProcess.Add("sp", animations["1_cTn_presetID"]);
                            }
                            else
                            {
                                animations = GetPrs.GetShapeAnimationsR(ref doc, 3, "", "body",
                                                                           new List<string>() { "内容", "Content" }, 1, 1,
                                                                           new List<int>() { 1 },
                                                                           true);
                                if (animations["1_cTn_presetID"] != null)
                                {
                                    dataToProcess.Add("sp", animations["1_cTn_presetID"]);
                                }
                            }
                            // The picture gets the same two-step lookup, and its preset id goes
                            // under pic. When both lookups miss, the key is left out, so an object
                            // without an animation changes the set of extracted keys rather than
                            // its values.
                            animations = GetPrs.GetPictureAnimationsInFormatR(ref doc, 3, 0, -360000, 12192000, 6858000, 1, 1,
                                                                                 new List<int>() { 1 });
                            if (animations["1_cTn_presetID"] != null)
                            {
                                dataToProcess.Add("pic", animations["1_cTn_presetID"]);
                            }
                            else
                            {
                                animations = GetPrs.GetPictureAnimationsR(ref doc, 3, 0, -360000, 12192000, 6858000, 1, 1,
                                                                             new List<int>() { 1 });
                                if (animations["1_cTn_presetID"] != null)
                                {
                                    dataToProcess.Add("pic", animations["1_cTn_presetID"]);
                                }
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point5_2.setDescription("“WPS演示.pptx”中，第3张幻灯片中左侧的文字内容和右侧的图片应添加“飞入”进入动画效果");
                        point5_2.setSolution("");
                        point5_2.setTotalScore(0.5);
                        point5_2.setWrongInfoTemplet("当前内容占位符或图片未设置“飞入”动画效果");
                        point5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point5_2.getResult());
                        totalScore += point5_2.getUserScore();
                        point5_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only the start type, 1_cTn_nodeType, of the first animation is compared
                        // here. 5.4 compares start type and delay for the picture, and the preset
                        // itself is covered by 5.2.
                        ScorePoint point5_3 = new ScorePoint("5.3", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3, "", "", new List<string>() { "内容", "文本" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        point5_3.setDescription("“WPS演示.pptx”中，第3张幻灯片中左侧的文字内容动画开始方式应为“之前”");
                        point5_3.setSolution("");
                        point5_3.setTotalScore(0.4);
                        point5_3.setWrongInfoTemplet("当前内容占位符的动画开始未设置为“之前”");
                        point5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point5_3.getResult());
                        totalScore += point5_3.getUserScore();
                        point5_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point5_4 = new ScorePoint("5.4", CheckPrs.CheckPictureAnimationsInSlideR(ref user_doc, ref answer_doc, 3, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_nodeType", "1_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        point5_4.setDescription("“WPS演示.pptx”中，第3张幻灯片中右侧的图片动画开始方式应为“之后”，延迟时间“1秒”");
                        point5_4.setSolution("");
                        point5_4.setTotalScore(0.5);
                        point5_4.setWrongInfoTemplet("当前图片占位符的动画开始未设置为“之后”，或者延迟未设置为“1秒”");
                        point5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point5_4.getResult());
                        totalScore += point5_4.getUserScore();
                        point5_4.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point6_1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // Row count, column count and the listed cell texts are read from the
                            // first table on slide 4. Only the cells named in the list take part
                            // in the comparison.
                            JObject tableProperties = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 12192000, 6858000, 1,
                                                                  new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt", "1_1tc", "1_2tc", "2_2tc", "3_1tc", "3_2tc",
                                                            "4_1tc", "4_2tc", "5_1tc", "5_2tc", "6_1tc", "6_2tc", "7_1tc", "7_2tc", "8_1tc", "8_2tc"});
                            foreach (var i in tableProperties)
                            {
                                // Values are trimmed before storing, so leading or trailing spaces
                                // in a cell's text do not change the result.
                                dataToProcess.Add(i.Key, i.Value.ToString().Trim());
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point6_1.setDescription("“WPS演示.pptx”中，第4张幻灯片中的文字应转换为8行2列的表格");
                        point6_1.setSolution("");
                        point6_1.setTotalScore(1);
                        point6_1.setWrongInfoTemplet("当前内容占位符中的文字未转换为8行2列的表格");
                        point6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point6_1.getResult());
                        totalScore += point6_1.getUserScore();
                        point6_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point6_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // The same table lookup arguments are used in points 6.2 to 6.6, so
                            // all of them read the first table found on slide 4.
                            DocumentFormat.OpenXml.Presentation.GraphicFrame graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                            // Without a table frame on slide 4 the extractor returns an empty
                            // object.
                            if (graphicFrame != null)
                            {
                                // If the frame holds no Table element, table is null and reading
                                // TableGrid throws, so the point is recorded as an exception.
                                DocumentFormat.OpenXml.Drawing.Table table = graphicFrame.Descendants<DocumentFormat.OpenXml.Drawing.Table>().FirstOrDefault();
                                // 遍历表格的所有列
                                foreach (DocumentFormat.OpenXml.Drawing.GridColumn gridColumn in table.TableGrid.Elements<DocumentFormat.OpenXml.Drawing.GridColumn>())
                                {
                                    // gridCol=true is added once, at the first column for which
                                    // the != test against the literal holds, and break keeps Add
                                    // from being called twice on the same key. When no column
                                    // passes the test, the key is absent.
                                    if (gridColumn.Width != "4266565")
                                    {
                                        dataToProcess.Add("gridCol", true);
                                        break;
                                    }
                                }
                                // 遍历表格的所有行
                                foreach (DocumentFormat.OpenXml.Drawing.TableRow tableRow in table.Elements<DocumentFormat.OpenXml.Drawing.TableRow>())
                                {
                                    // Rows follow the same pattern as the columns: tr=true is
                                    // added once, at the first row for which the != test against
                                    // the literal holds, and is absent otherwise.
                                    if (tableRow.Height != "381000")
                                    {
                                        dataToProcess.Add("tr", true);
                                        break;
                                    }
                                }
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point6_2.setDescription("“WPS演示.pptx”中，应适当调整第4张幻灯片中表格的行高、列宽");
                        point6_2.setSolution("");
                        point6_2.setTotalScore(0.2);
                        point6_2.setWrongInfoTemplet("当前表格的行高、列宽未适当调整");
                        point6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point6_2.getResult());
                        totalScore += point6_2.getUserScore();
                        point6_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point6_3 = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            JObject tableProperties = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 12192000, 6858000, 1,
                                                                  new List<string>() { "tblPr_tableStyleId" });
                            // A style id counts when it is present and differs from the one
                            // literal. A table with no tableStyleId leaves the key out, and two
                            // documents using different styles other than the literal both yield
                            // true.
                            if (tableProperties["tblPr_tableStyleId"] != null
                                && tableProperties["tblPr_tableStyleId"].ToString() != "{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}")
                            {
                                dataToProcess.Add("tblPr_tableStyleId", true);
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point6_3.setDescription("“WPS演示.pptx”中，应为第4张幻灯片中的表格应用一种恰当的表格样式");
                        point6_3.setSolution("");
                        point6_3.setTotalScore(0.5);
                        point6_3.setWrongInfoTemplet("当前表格未应用一种样式");
                        point6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point6_3.getResult());
                        totalScore += point6_3.getUserScore();
                        point6_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            string defaultEntypeface = "";
                            // The fallback typeface is computed only when slide 4 exists;
                            // otherwise it stays an empty string, and every cell without its own
                            // East Asian font gets that empty value.
                            DocumentFormat.OpenXml.Presentation.Slide slide = Common.GetSlide(ref doc, 4);
                            if (slide != null)
                            {
                                // The font scheme is read from the presentation's theme part. A
                                // theme without a minor font or its East Asian font element makes
                                // this chain throw and sends the point to the catch.
                                FontScheme fontScheme = doc.PresentationPart.ThemePart.Theme.ThemeElements.FontScheme;
                                string defaultLatypeface = fontScheme.MinorFont.LatinFont.Typeface;
                                defaultEntypeface = fontScheme.MinorFont.EastAsianFont.Typeface;
                                if (fontScheme.MinorFont.Elements<SupplementalFont>().Any())
                                {
                                    // A supplemental font with the script “Hans” replaces the
                                    // minor East Asian typeface when present; without one, the
                                    // East Asian typeface stands.
                                    SupplementalFont supplementalFont = fontScheme.MinorFont.Elements<SupplementalFont>().Where(suppleF => suppleF.Script == "Hans").FirstOrDefault();
                                    if (supplementalFont != null)
                                    {
                                        defaultEntypeface = supplementalFont.Typeface;
                                    }
                                }
                            }
                            DocumentFormat.OpenXml.Presentation.GraphicFrame graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                            if (graphicFrame != null)
                            {
                                var trs = graphicFrame.Descendants<DocumentFormat.OpenXml.Drawing.Table>().First().Elements<DocumentFormat.OpenXml.Drawing.TableRow>();
                                // Keys are zero-based row_column, so an 8-row, 2-column table
                                // yields 0_0 to 7_1, sixteen entries. Every row is included here,
                                // the first row too.
                                for (int i = 0; i < trs.Count(); i++)
                                {
                                    var tcs = trs.ElementAt(i).Elements<DocumentFormat.OpenXml.Drawing.TableCell>();
                                    for (int j = 0; j < tcs.Count(); j++)
                                    {
                                        // Only the first run of each cell is read; later runs with
                                        // another font do not affect the result.
                                        var run = tcs.ElementAt(j).Descendants<DocumentFormat.OpenXml.Drawing.Run>().FirstOrDefault();
                                        var eastAsiaFont = run?.Descendants<DocumentFormat.OpenXml.Drawing.EastAsianFont>().FirstOrDefault();
                                        if (eastAsiaFont != null)
                                        {
                                            // A typeface containing “mn_ea” is replaced by the
                                            // resolved default, while any other typeface is taken
                                            // exactly as written.
                                            if (eastAsiaFont.Typeface.ToString().Contains("mn_ea"))
                                            {
                                                dataToProcess.Add(i.ToString() + "_" + j.ToString(), defaultEntypeface);
                                            }
                                            else
                                            {
                                                dataToProcess.Add(i.ToString() + "_" + j.ToString(), eastAsiaFont.Typeface.ToString());
                                            }
                                        }
                                        else
                                        {
                                            // A cell without runs, or whose first run has no East
                                            // Asian font element, is given the theme default, so
                                            // plain cells still produce a key.
                                            dataToProcess.Add(i.ToString() + "_" + j.ToString(), defaultEntypeface);
                                        }
                                    }
                                }
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point6_4.setDescription("“WPS演示.pptx”中，第4张幻灯片表格中的文字字体应设置为“方正姚体”");
                        point6_4.setSolution("");
                        point6_4.setTotalScore(0.2);
                        point6_4.setWrongInfoTemplet("当前表格中的文本字体未设置为“方正姚体”");
                        point6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point6_4.getResult());
                        totalScore += point6_4.getUserScore();
                        point6_4.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point6_5 = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            string defaultSolidFill = "";
                            // Slide 4's slide master provides the default text colour: the first
                            // solidFill of level 1 of its other style, as a scheme colour value if
                            // present, otherwise as an RGB value, otherwise an empty string.
                            DocumentFormat.OpenXml.Presentation.SlideMaster slideMaster = Common.GetSlideMaster(ref doc, 4);
                            if (slideMaster != null)
                            {
                                var otherStyle = slideMaster.TextStyles.OtherStyle.Level1ParagraphProperties?.Elements<DocumentFormat.OpenXml.Drawing.DefaultRunProperties>().FirstOrDefault();
                                var solidFill = otherStyle?.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>().FirstOrDefault();
                                if (solidFill?.SchemeColor != null)
                                {
                                    defaultSolidFill = solidFill.SchemeColor.Val;
                                }
                                else if (solidFill?.RgbColorModelHex != null)
                                {
                                    defaultSolidFill = solidFill.RgbColorModelHex.Val;
                                }
                            }
                            DocumentFormat.OpenXml.Presentation.GraphicFrame graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                            if (graphicFrame != null)
                            {
                                // If no Table element is found, trs is null and Count() throws, so
                                // the point then ends in the catch rather than returning an empty
                                // object.
                                var trs = graphicFrame.Descendants<DocumentFormat.OpenXml.Drawing.Table>().FirstOrDefault()?.Elements<DocumentFormat.OpenXml.Drawing.TableRow>();
                                // The loop starts at row 1, so the first row is never checked and
                                // no key with row 0 appears.
                                for (int i = 1; i < trs.Count(); i++)
                                {
                                    var tcs = trs.ElementAt(i).Elements<DocumentFormat.OpenXml.Drawing.TableCell>();
                                    for (int j = 0; j < tcs.Count(); j++)
                                    {
                                        var run = tcs.ElementAt(j).Descendants<DocumentFormat.OpenXml.Drawing.Run>().FirstOrDefault();
                                        var solidFill = run?.Descendants<DocumentFormat.OpenXml.Drawing.SolidFill>().FirstOrDefault();
                                        string solidFillColor = defaultSolidFill;
                                        // A scheme colour becomes its value followed directly by
                                        // any lumMod and then any lumOff value, with no separator,
                                        // so shades of the same scheme colour give different
                                        // strings. Example: a scheme colour with lumMod 75000 and
                                        // no lumOff yields its value followed by 75000.
                                        if (solidFill?.SchemeColor != null)
                                        {
                                            var schemeColor = solidFill.SchemeColor;
                                            solidFillColor = schemeColor.Val;
                                            if (schemeColor.Elements<DocumentFormat.OpenXml.Drawing.LuminanceModulation>().Any())
                                            {
                                                solidFillColor += schemeColor.Elements<DocumentFormat.OpenXml.Drawing.LuminanceModulation>().First().Val;
                                            }
                                            if (schemeColor.Elements<DocumentFormat.OpenXml.Drawing.LuminanceOffset>().Any())
                                            {
                                                solidFillColor += schemeColor.Elements<DocumentFormat.OpenXml.Drawing.LuminanceOffset>().First().Val;
                                            }
                                        }
                                        // An RGB colour overrides the scheme string; a run with
                                        // neither keeps the master default computed above.
                                        if (solidFill?.RgbColorModelHex != null)
                                        {
                                            solidFillColor = solidFill.RgbColorModelHex.Val;
                                        }
                                        // Each cell from the second row on gets exactly one key,
                                        // so the key count equals the number of cells outside the
                                        // first row.
                                        dataToProcess.Add(i.ToString() + "_" + j.ToString(), solidFillColor);
                                    }
                                }
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point6_5.setDescription("“WPS演示.pptx”中，第4张幻灯片表格中的文字字体颜色应设置为“白色，背景1”");
                        point6_5.setSolution("");
                        point6_5.setTotalScore(0.2);
                        point6_5.setWrongInfoTemplet("当前表格内容的文字颜色未设置为“白色，背景1”");
                        point6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point6_5.getResult());
                        totalScore += point6_5.getUserScore();
                        point6_5.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        List<string> compareTheseProperties6_6 = new List<string>() { "image_hash" };
                        ScorePoint point6_6 = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 4);
                            DocumentFormat.OpenXml.Presentation.GraphicFrame graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                            if (graphicFrame != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Table table = graphicFrame.Descendants<DocumentFormat.OpenXml.Drawing.Table>().FirstOrDefault();
                                // The image id is looked for first in the table's own properties
                                // and then only in the properties of the first cell; images in
                                // other cells are not considered.
                                string embedId = "";
                                // 第一层：表格属性
                                DocumentFormat.OpenXml.Drawing.BlipFill blipFill = table.TableProperties?.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault();
                                if (blipFill?.Blip?.Embed != null)
                                {
                                    embedId = blipFill.Blip.Embed.ToString();
                                }
                                else
                                {
                                    // 第2层：表格的单元格
                                    DocumentFormat.OpenXml.Drawing.BlipFill blipFill2 = table.Descendants<DocumentFormat.OpenXml.Drawing.TableCell>().FirstOrDefault()?.TableCellProperties?.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault();
                                    if (blipFill2 != null)
                                    {
                                        // A cell blipFill without a Blip makes this access throw,
                                        // and the point then ends in the catch.
                                        embedId = blipFill2.Blip.Embed.ToString();
                                    }
                                }
                                // With no embedded image id, image_hash is left out. The list
                                // holding image_hash is passed as the key argument below, as 4.1
                                // passes its own key list.
                                if (embedId.Length > 0)
                                {
                                    // The id is resolved against slide 4's part and cast to
                                    // ImagePart; a relationship to a part of another type makes
                                    // the cast throw and the point ends in the catch.
                                    string hash = Common.GetImageHash((ImagePart)slidePart.GetPartById(embedId));
                                    dataToProcess.Add("image_hash", hash);
                                }

                            }

                            return dataToProcess;
                        }, compareTheseProperties6_6, CheckPrs.CheckMode.Equal));
                        point6_6.setDescription("“WPS演示.pptx”中，应将图片“表格背景.jpg”设置为第4张幻灯片中表格的背景");
                        point6_6.setSolution("");
                        point6_6.setTotalScore(0.3);
                        point6_6.setWrongInfoTemplet("当前表格背景未设置为“表格背景.jpg”");
                        point6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point6_6.getResult());
                        totalScore += point6_6.getUserScore();
                        point6_6.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        List<string> compareTheseProperties7_1 = new List<string>() { "pic_nvPicPr_cNvPr_name" };
                        // The video on slide 7 is found by the name “动物相册” and compared through
                        // its pic_nvPicPr_cNvPr_name key.
                        ScorePoint point7_1 = new ScorePoint("7.1", CheckPrs.CheckVideoProperties(ref user_doc, ref answer_doc, 7, "动物相册", compareTheseProperties7_1, CheckPrs.CheckMode.Equal));
                        point7_1.setDescription("“WPS演示.pptx”中，第7张幻灯片的内容占位符中应插入视频“动物相册.wmv”");
                        point7_1.setSolution("");
                        point7_1.setTotalScore(0.8);
                        point7_1.setWrongInfoTemplet("当前未插入视频“动物相册.wmv”");
                        point7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point7_1.getResult());
                        totalScore += point7_1.getUserScore();
                        point7_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        List<string> compareTheseProperties7_2 = new List<string>() { "image_hash" };
                        // This is the same picture check as 5.1, but on slide 7, where it stands
                        // for the video preview named in the description.
                        ScorePoint point7_2 = new ScorePoint("7.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 7, 0, 0, 12192000, 6858000, compareTheseProperties7_2, CheckPrs.CheckMode.Equal));
                        point7_2.setDescription("“WPS演示.pptx”中，应将“图片1.png”作为第7张幻灯片中视频的预览图像");
                        point7_2.setSolution("");
                        point7_2.setTotalScore(0.3);
                        point7_2.setWrongInfoTemplet("当前视频的预览图片未设置为“图片1.jpg”");
                        point7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point7_2.getResult());
                        totalScore += point7_2.getUserScore();
                        point7_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        List<string> compareTheseProperties8_1 = new List<string>() { "media_embed" };
                        // The audio on slide 1 is found by the name “背景音乐” and compared through
                        // its media_embed key.
                        ScorePoint point8_1 = new ScorePoint("8.1", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "背景音乐", compareTheseProperties8_1, CheckPrs.CheckMode.Equal));
                        point8_1.setDescription("“WPS演示.pptx”中，第1张幻灯片中应插入音频“背景音乐.mid”");
                        point8_1.setSolution("");
                        point8_1.setTotalScore(0.8);
                        point8_1.setWrongInfoTemplet("当前第1张幻灯片中未插入音频文件“背景音乐.mid”");
                        point8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point8_1.getResult());
                        totalScore += point8_1.getUserScore();
                        point8_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 8.2 and 8.3 share the slide list and the mode and differ only in the
                        // four flags: false, false, false, true here, and true, true, false, false
                        // in 8.3.
                        ScorePoint point8_2 = new ScorePoint("8.2", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, false, false, true, CheckPrs.CheckMode.Equal));
                        point8_2.setDescription("“WPS演示.pptx”中，第1张幻灯片中的背景音乐应设置为第6张幻灯片放映结束后停止播放");
                        point8_2.setSolution("");
                        point8_2.setTotalScore(0.5);
                        point8_2.setWrongInfoTemplet("当前背景音乐未设置在第6张幻灯片播放完后即停止");
                        point8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point8_2.getResult());
                        totalScore += point8_2.getUserScore();
                        point8_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point8_3 = new ScorePoint("8.3", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, true, true, false, false, CheckPrs.CheckMode.Equal));
                        point8_3.setDescription("“WPS演示.pptx”中，第1张幻灯片中的背景音乐应设置为放映时隐藏图标");
                        point8_3.setSolution("");
                        point8_3.setTotalScore(0.3);
                        point8_3.setWrongInfoTemplet("当前背景音乐未设置放映时隐藏图标");
                        point8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point8_3.getResult());
                        totalScore += point8_3.getUserScore();
                        point8_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The range 1 to 7 covers all seven slides in one point, so a single slide
                        // with a different transition costs the whole 0.5.
                        ScorePoint point9_1 = new ScorePoint("9.1", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 7, CheckPrs.CheckMode.Equal));
                        point9_1.setDescription("“WPS演示.pptx”中，应为所有幻灯片应用一种恰当的切换效果");
                        point9_1.setSolution("");
                        point9_1.setTotalScore(0.5);
                        point9_1.setWrongInfoTemplet("当前所有幻灯片未应用同一种切换效果");
                        point9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point9_1.getResult());
                        totalScore += point9_1.getUserScore();
                        point9_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 9.2 and 9.3 split the timing into the ranges 1 to 6 and 7 to 7 with the
                        // same trailing 0, so a wrong time on slide 7 costs only the 0.3 of 9.3.
                        ScorePoint point9_2 = new ScorePoint("9.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 6, 0, CheckPrs.CheckMode.Equal));
                        point9_2.setDescription("“WPS演示.pptx”中，第1～6张幻灯片的自动换片时间应设置为10秒钟");
                        point9_2.setSolution("");
                        point9_2.setTotalScore(0.3);
                        point9_2.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置正确");
                        point9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point9_2.getResult());
                        totalScore += point9_2.getUserScore();
                        point9_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point9_3 = new ScorePoint("9.3", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 7, 7, 0, CheckPrs.CheckMode.Equal));
                        point9_3.setDescription("“PPT.pptx”中，第7张幻灯片的自动换片时间应设置为50秒");
                        point9_3.setSolution("");
                        point9_3.setTotalScore(0.3);
                        point9_3.setWrongInfoTemplet("当前第7张幻灯片的自动换片时间未设置正确");
                        point9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point9_3.getResult());
                        totalScore += point9_3.getUserScore();
                        point9_3.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point10_1 = new ScorePoint("10.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject dataToProcess = new JObject();
                            // 获取doc中编号为1的幻灯片名为 “slideNum” 的Shape 元素（不一定非要有此对象，可以是其它内容与此幻灯片页码对应的对象）
                            dataToProcess = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7 }, "", "sldNum",
                                                                   null, 1, new List<string> { "1_sp", "2_sp_spPr", "3_sp_spPr", "4_sp_spPr", "5_sp_spPr", "6_sp_spPr", "7_sp_spPr" });
                            // 获取doc（演示文稿文档的最高级元素）属性，如是否打开幻灯片编号开关、页码起始编号、幻灯片方向等
                            if (doc.PresentationPart.Presentation.FirstSlideNum != null)
                            {
                                // FirstSlideNum is added only when the attribute is set, so a
                                // presentation without it contributes no firstSlideNum key.
                                dataToProcess.Add("firstSlideNum", doc.PresentationPart.Presentation.FirstSlideNum.ToString());
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point10_1.setDescription("“WPS演示.pptx”中，应设置幻灯片编号，编号从1开始，且标题幻灯片中不显示编号");
                        point10_1.setSolution("");
                        point10_1.setTotalScore(0.5);
                        point10_1.setWrongInfoTemplet("当前演示文稿的幻灯片编号未设置正确");
                        point10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point10_1.getResult());
                        totalScore += point10_1.getUserScore();
                        point10_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point11_1 = new ScorePoint("11.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // The titles of slides 1 and 4 are read with the type “ctrTitle” into
                            // 1_sp and 4_sp, and those raw texts are compared.
                            JObject dataToProcess = new JObject();
                            // 获取第1、4张幻灯片的标题
                            dataToProcess = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 4 }, "", "ctrTitle",
                                                                   new List<string>() { "标题" }, 1, new List<string>() { "1_sp", "4_sp" });
                            // 第2张幻灯片的内容中不应再出现“法兰西斯”
                            JObject dataToProcess2 = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "body",
                                                                   new List<string>() { "内容", "文本", "Content" }, 1, new List<string>() { "2_sp" });
                            if (dataToProcess2["2_sp"] != null && dataToProcess2["2_sp"].ToString().Contains("法兰西斯"))
                            {
                                // A slide 2 body that still contains “法兰西斯” adds 2_sp=false. Add
                                // does not collide here, because only 1_sp and 4_sp exist at this
                                // point.
                                dataToProcess.Add("2_sp", false);
                            }
                            // 第2张幻灯片中的SmartArt文本
                            dataToProcess2 = GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                            foreach (var item in dataToProcess2)
                            {
                                if (item.Value.ToString().Contains("法兰西斯"))
                                {
                                    // SmartArt text on slide 2 is scanned too. The indexer sets
                                    // 2_sp to false whether or not the body check already added
                                    // it, so either source marks the slide. A slide 2 without
                                    // “法兰西斯” has no 2_sp key at all.
                                    dataToProcess["2_sp"] = false;
                                }
                            }
                            // 第3张幻灯片中包含“法兰西斯”的形状
                            dataToProcess2 = GetPrs.GetShapeProperties(ref doc, new List<int>() { 3 }, "法兰西斯", "",
                                                                   null, 1, new List<string>() { "3_sp" });
                            foreach (var item in dataToProcess2)
                            {
                                // Slide 3 is searched for a shape whose text contains “法兰西斯”, and
                                // whatever is found is merged under 3_sp; a slide 3 without the
                                // old name contributes nothing.
                                dataToProcess.Add(item.Key, item.Value);
                            }
                            return dataToProcess;
                        }, null, CheckPrs.CheckMode.Equal));
                        point11_1.setDescription("“PPT.pptx”中，幻灯片中所有文本“法兰西斯”应替换为“方济各”");
                        point11_1.setSolution("");
                        point11_1.setTotalScore(0.7);
                        point11_1.setWrongInfoTemplet("当前演示文稿中的“法兰西斯”未替换为“方济各”");
                        point11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point11_1.getResult());
                        totalScore += point11_1.getUserScore();
                        point11_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The comment on slide 1 is checked by CheckComments with the arguments 1
                        // and 1; the expected text itself is not written in this class.
                        ScorePoint point11_2 = new ScorePoint("11.2", CheckPrs.CheckComments(ref user_doc, ref answer_doc, 1, 1, CheckPrs.CheckMode.Equal));
                        point11_2.setDescription("“WPS演示.pptx”中，第1张幻灯片中应添加批注，内容为“圣方济各又称圣法兰西斯。”");
                        point11_2.setSolution("");
                        point11_2.setTotalScore(0.7);
                        point11_2.setWrongInfoTemplet("当前第1张幻灯片的批注内容未设置正确");
                        point11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point11_2.getResult());
                        totalScore += point11_2.getUserScore();
                        point11_2.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The list holds thirteen names: the three layouts the description keeps
                        // plus ten others. It is passed with an empty master name and true, unlike
                        // the single-name calls in 2.3.1 and 2.4.1.
                        var reserveSlideLayout12_1 = new List<string>() { "标题幻灯片", "世界动物日1", "世界动物日2", "标题和内容", "节标题", "两栏内容", "比较", "仅标题", "空白", "内容与标题", "图片与标题", "标题和竖排文字", "竖排标题与文本" };
                        ScorePoint point12_1 = new ScorePoint("12.1", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "", reserveSlideLayout12_1, true, CheckPrs.CheckMode.Equal));
                        point12_1.setDescription("“WPS演示.pptx”中，应只存在“标题幻灯片”、“世界动物日1”和“世界动物日2”幻灯片版式");
                        point12_1.setSolution("");
                        point12_1.setTotalScore(0.5);
                        point12_1.setWrongInfoTemplet("当前未删除“标题幻灯片”、“世界动物日1”、“世界动物日2”之外的其它幻灯片版式");
                        point12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point12_1.getResult());
                        totalScore += point12_1.getUserScore();
                        point12_1.getWrongInfo().ForEach(e => wrongInfo.Add(e));
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + ex.Message + ")");
                    }

                    // 恢复答案文件的初始状态
                    answer_doc.Close();
                }
                // 恢复用户文件的初始状态
                user_doc.Close();
            }

            // 将result转为标准的CS自定义结果格式
            if (data.HasValues)
            {
                // data is added only when at least one point produced a result, so a run in which
                // a file failed to open has no data key.
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                // OpenDoc messages for both files share this one array; the key appears only when
                // at least one message came back.
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score is the plain sum of getUserScore over the points that did not throw, and Count
            // is the number of entries in data, at most 53.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Style is set to the fixed string Table on every run, including runs where no point
            // ran.
            results.Add("Style", "Table");

            // The keys appear in the order data, OpenDocErrors, WrongInfo, Score, Count, Style;
            // the first three are present only when they are non-empty.
            return results;
        }
    }
}
