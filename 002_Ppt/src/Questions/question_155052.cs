/*
 * Grades a submitted presentation package against an answer package. It runs 58 fixed score points
 * in a set order and returns one JSON object holding per-point results, the summed score and the
 * collected messages. Check opens both packages through Common.OpenDoc. Each point then builds a
 * ScorePoint from a CheckPrs comparison of the two documents, often driven by a GetPrs delegate
 * that pulls chosen values out of a document. Every point appends to the same instance fields
 * (data, wrongInfo and totalScore) and runs inside its own try/catch, so one failure costs only
 * that point. On the normal path the opened packages are closed before the fields are assembled
 * into the result.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Windows;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace Ppt.Questions
{
    /// <summary>
    /// The accumulators below are created once per instance and never reset, so an instance serves
    /// a single Check call. A second call on the same instance would append its entries to the
    /// first call's data and messages and keep adding to totalScore.
    /// </summary>
    class question_155052
    {
        /// <summary>
        /// Result对象，记录结果状态
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Data对象，记录每一步得分情况
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// OpenDocErrors数组，记录文档打开错误
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// WrongInfo数组，记录错误信息
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// 本次作答分数
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// These names go to Common.OpenDoc together with the caller's path arguments. The
        /// submitted and the answer package use the same file name and are told apart only by the
        /// path each is opened from.
        /// </summary>
        const string user_file = "yswg.pptx";
        const string source_file = "";
        const string answer_file = "yswg.pptx";
        /// <summary>
        /// These are fields because Common.OpenDoc assigns them through ref, and every CheckPrs and
        /// GetPrs call below also takes them by ref. A document that is still null after OpenDoc
        /// sends Check straight to the closing and reporting code at the label.
        /// </summary>
        PresentationDocument user_doc = null;
        PresentationDocument source_doc = null;
        PresentationDocument answer_doc = null;
        /// <summary>
        /// 该方法用于研究人员确定是否要进行评分
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            // Always returns the same fixed string, so this question reports itself as gradable on
            // every call; Check itself never reads this value.
            return "available";
        }

        /// <summary>
        /// Evaluates the points in the fixed order written below, and the entries in the returned
        /// data array follow that order. A point adds its entry only after its checker and setters
        /// have all run, so a point that throws earlier is missing from data. Count therefore
        /// reaches 58 only when no point throws before its data.Add.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开PPT文档
            foreach (var t in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Every message OpenDoc yields is kept whether or not the document ended up open,
                // so these messages reach OpenDocErrors in both cases.
                openDocErrors.Add(t);
            }
            // Without the submitted document nothing is graded. The jump skips every point and the
            // answer file is never opened, which leaves Score 0 and Count 0 in the result next to
            // the open errors.
            if (user_doc == null) goto exitOpenDoc;

            foreach (var t in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
            {
                // Answer-file messages are appended after the submitted file's messages in the
                // same array, so their position shows which package they came from.
                openDocErrors.Add(t);
            }
            // At this point the submitted document is already open. The jump skips all points, and
            // the code at the label still closes that document.
            if (answer_doc == null) goto exitOpenDoc;


            //评分点有1.1,1.2,1.3,2.1,2.2,2.3,2.4,2.5,2.6,2.7,2.8,2.9,2.10,3.1,3.2,3.3,4.1,4.2,4.3,5.1,5.2,5.3,5.4,5.5,5.6,5.7,5.8,5.9,5.10,5.11,5.12,5.13,5.14,5.15,5.16,
            //5.17,5.18,5.19,5.20,5.21,5.22,5.23,5.24,5.25,5.26,5.27,5.28,5.29,5.30,5.31,6.1,6.2,6.3,6.4,6.5,6.6,6.7,6.8
            #region 评分点
            #region 评分点1.1
            try
            {
                // Every point follows this shape: run a CheckPrs comparison of the two documents
                // and wrap its output in a ScorePoint with the point's number. Then set the
                // description, an empty solution, the maximum score and the message template, and
                // finally copy out the result, the earned score and the messages. Here the theme
                // is compared under CheckMode.Equal, without any slide selection.
                ScorePoint scorePoint1_1 = new ScorePoint("1.1",
                    CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                scorePoint1_1.setDescription("演示文稿应用“回顾”主题");
                scorePoint1_1.setSolution("");
                // Maximum scores are 0.3 or 0.2 per point. The 34 points at 0.3 and the 24 at 0.2
                // add up to 10.2 + 4.8 = 15 for the whole question.
                scorePoint1_1.setTotalScore(0.3);
                scorePoint1_1.setWrongInfoTemplet("当前未设置“回顾”主题");
                scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                // data grows only at these Add calls, one per point, so its length becomes the
                // Count reported at the end.
                data.Add(scorePoint1_1.getResult());

                // totalScore is a plain running sum of what each point returns; nothing later
                // scales, rounds or caps it.
                totalScore += scorePoint1_1.getUserScore();
                // Messages are copied into the shared wrongInfo array, so the final list holds the
                // messages of all points in evaluation order, mixed with any exception messages.
                foreach (var t in scorePoint1_1.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                // An exception anywhere in this point becomes a single message carrying the
                // exception text. Whatever the point had not yet added is skipped, and grading
                // moves on to the next point.
                wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点1.2
            try
            {
                // The delegate turns the slide size into an object holding width and height as
                // strings; both must be present, otherwise the object stays empty. A widescreen
                // 16:9 slide is 12192000 by 6858000 EMU (13.333 by 7.5 inches at 914400 EMU per
                // inch), so a 16:9 answer file gives those two strings.
                GetPrs.GetPropertiesDelegate mygetdel0 = (ref PresentationDocument doc) =>
                {
                    JObject prs_attr = new JObject();
                    // When the presentation has no slide size element, pss is null and the next
                    // member access throws. The catch of this point then records the exception
                    // text in place of a score.
                    P.SlideSize pss = doc.PresentationPart.Presentation.SlideSize;
                    if (pss.Cx != null && pss.Cy != null)
                    {
                        prs_attr.Add("sldSz_Cx", pss.Cx.Value.ToString());
                        prs_attr.Add("sldSz_Cy", pss.Cy.Value.ToString());
                    }
                    return prs_attr;
                };
                // The delegate, not the checker, decides which values matter.
                // CheckOpenXmlElementProperties receives it together with both documents and
                // CheckMode.Equal, and every later point that defines its own delegate uses this
                // same pattern.
                ScorePoint scorePoint1_2 = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel0, null, CheckPrs.CheckMode.Equal));
                scorePoint1_2.setDescription("幻灯片大小应为“宽屏（16:9）”");
                scorePoint1_2.setSolution("");
                scorePoint1_2.setTotalScore(0.3);
                scorePoint1_2.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint1_2.getResult());

                totalScore += scorePoint1_2.getUserScore();
                foreach (var t in scorePoint1_2.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点1.3
            try
            {
                // The playback type belongs to the presentation as a whole, so no slide list is
                // given; CheckPlayMode compares it between the two documents under
                // CheckMode.Equal.
                ScorePoint scorePoint1_3 = new ScorePoint("1.3", CheckPrs.CheckPlayMode(
                    ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                scorePoint1_3.setDescription("放映方式应为“观众自行浏览”");
                scorePoint1_3.setSolution("");
                scorePoint1_3.setTotalScore(0.3);
                scorePoint1_3.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“观众自行浏览（窗口）”");
                scorePoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint1_3.getResult());

                totalScore += scorePoint1_3.getUserScore();
                foreach (var t in scorePoint1_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点2.1
            try
            {
                // Slide numbers are passed as a list even for one slide, and here only slide 1 is
                // examined. Points 4.1 and 5.1 make the same call for slides 3 and 4 with the same
                // false flag.
                ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                scorePoint2_1.setDescription("第1张幻灯片中，版式应为“两栏内容”");
                scorePoint2_1.setSolution("");
                scorePoint2_1.setTotalScore(0.3);
                scorePoint2_1.setWrongInfoTemplet("当前在第1张幻灯片中，版式未修改为“两栏内容”");
                scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_1.getResult());

                totalScore += scorePoint2_1.getUserScore();
                foreach (var t in scorePoint2_1.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点2.2
            try
            {
                // The title shape of slide 1 is selected by the type title and the list {标题},
                // taking match 1 with an empty text argument. The requested key 1_sp begins with
                // the slide number. The same convention gives 2_sp and 3_sp in points 3.1 and 4.2,
                // and keys starting with 4_sp on slide 4.
                ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, "", "title", new List<string> { "标题" },
                    1, new List<string> { "1_sp" }, CheckPrs.CheckMode.Equal));
                scorePoint2_2.setDescription("第1张幻灯片中，标题应为“烹调鸡蛋的常见错误”");
                scorePoint2_2.setSolution("");
                scorePoint2_2.setTotalScore(0.3);
                scorePoint2_2.setWrongInfoTemplet("当前第1张幻灯片的标题内容设置错误");
                scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_2.getResult());

                totalScore += scorePoint2_2.getUserScore();
                foreach (var t in scorePoint2_2.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点2.3
            try
            {
                // Points 2.3, 2.4 and 2.5 make the same picture lookup on slide 1 with identical
                // numeric arguments, so all three examine the same picture. They differ only in
                // the keys compared, which here is image_hash. Points 3.3 and 4.3 reuse these
                // numbers for slides 2 and 3.
                ScorePoint scorePoint2_3 = new ScorePoint("2.3", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 1, 4096000, 0, 12192000, 6858000,
                    new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                scorePoint2_3.setDescription("第1张幻灯片中，右侧内容区应插入图片ppt1.jpg");
                scorePoint2_3.setSolution("");
                scorePoint2_3.setTotalScore(0.3);
                scorePoint2_3.setWrongInfoTemplet("当前第1张幻灯片中右侧未插入图片“PPT1.jpg”或插入错误");
                scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_3.getResult());

                totalScore += scorePoint2_3.getUserScore();
                foreach (var t in scorePoint2_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }
            #endregion
            
            #region 评分点2.4
            try
            {
                // The name scorePoint2_3 can be declared again because each try block is its own
                // scope; this object belongs to point 2.4. Three style keys are compared together
                // in one call: preset geometry, solid line fill colour and outer shadow blur
                // radius.
                ScorePoint scorePoint2_3 = new ScorePoint("2.4", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 1, 4096000, 0, 12192000, 6858000,
                    new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_ln_solidFill_srgbClr_val", "pic_spPr_effectLst_outerShdw_blurRad" }, CheckPrs.CheckMode.Equal));
                scorePoint2_3.setDescription("第1张幻灯片中，图片样式应为“金属椭圆”");
                scorePoint2_3.setSolution("");
                scorePoint2_3.setTotalScore(0.3);
                scorePoint2_3.setWrongInfoTemplet("当前第1张幻灯片中图片样式错误");
                scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_3.getResult());

                totalScore += scorePoint2_3.getUserScore();
                foreach (var t in scorePoint2_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点2.5
            try
            {
                // The same picture lookup runs again, comparing only the 3-D scene camera preset
                // key; this object, whatever its variable name, is point 2.5's.
                ScorePoint scorePoint2_3 = new ScorePoint("2.5", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 1, 4096000, 0, 12192000, 6858000,
                    new List<string> { "pic_spPr_scene3d_camera_prst" }, CheckPrs.CheckMode.Equal));
                scorePoint2_3.setDescription("第2张幻灯片中，图片效果应为“三维旋转/倾斜/倾斜右上”");
                scorePoint2_3.setSolution("");
                scorePoint2_3.setTotalScore(0.3);
                scorePoint2_3.setWrongInfoTemplet("当前第1张幻灯片的图片效果设置错误");
                scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_3.getResult());

                totalScore += scorePoint2_3.getUserScore();
                foreach (var t in scorePoint2_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.6异常!(" + e.Message + ")");
            }
            #endregion

            #region 评分点2.6
            try
            {
                // The delegate collects the animation entries of the picture on slide 1 and keeps
                // just one of them: the first whose key contains animRot_cBhvr, stored under that
                // bare name. When no key matches, the object is empty.
                GetPrs.GetPropertiesDelegate mygetdel4 = (ref PresentationDocument doc) =>
                {
                    JObject prs_attr = new JObject();
                    // The empty prs_attr created just above is replaced by the object this call
                    // returns. Point 2.7 repeats the call with identical arguments and changes
                    // only the name it filters for.
                    prs_attr = GetPrs.GetPictureAnimations(ref doc, 1, 0,
                        0, 12192000, 6858000, 1, 1, new List<int> { 1, 2, 3 });

                    JObject retValues = new JObject();
                    List<string> myattrs = new List<string>();
                    myattrs.Add("animRot_cBhvr");

                    foreach (var attr in myattrs)
                    {
                        // Keys are visited in the order the JObject holds them, and the loop
                        // breaks on the first hit. Contains is a substring test, so with keys
                        // 1_animRot_cBhvr and 3_animRot_cBhvr only the first is kept, under the
                        // name animRot_cBhvr without its prefix.
                        foreach (var kv in prs_attr)
                        {
                            if (kv.Key.Contains(attr))
                            {
                                retValues[attr] = kv.Value;
                                break;
                            }
                        }
                    }

                    return retValues;
                };
                ScorePoint scorePoint2_6 = new ScorePoint("2.6", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel4, null, CheckPrs.CheckMode.Equal));
                scorePoint2_6.setDescription("第1张幻灯片中，图片动画应为“强调/陀螺旋”");
                scorePoint2_6.setSolution("");
                scorePoint2_6.setTotalScore(0.3);
                scorePoint2_6.setWrongInfoTemplet("当前第1张幻灯片中，图片动画设置错误");
                scorePoint2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_6.getResult());

                totalScore += scorePoint2_6.getUserScore();
                foreach (var t in scorePoint2_6.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点2.7
            try
            {
                // This is the same extraction as point 2.6, but it filters for animRot_by, the by
                // attribute of a rotation animation. In OOXML that attribute is an angle whose
                // sign sets the turning direction, and the direction is what the description asks
                // about.
                GetPrs.GetPropertiesDelegate mygetdel5 = (ref PresentationDocument doc) =>
                {
                    JObject prs_attr = new JObject();
                    prs_attr = GetPrs.GetPictureAnimations(ref doc, 1, 0,
                        0, 12192000, 6858000, 1, 1, new List<int> { 1, 2, 3 });

                    JObject retValues = new JObject();
                    List<string> myattrs = new List<string>();
                    myattrs.Add("animRot_by");

                    foreach (var attr in myattrs)
                    {
                        foreach (var kv in prs_attr)
                        {
                            if (kv.Key.Contains(attr))
                            {
                                retValues[attr] = kv.Value;
                                break;
                            }
                        }
                    }

                    return retValues;
                };
                ScorePoint scorePoint2_7 = new ScorePoint("2.7", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel5, null, CheckPrs.CheckMode.Equal));
                scorePoint2_7.setDescription("第1张幻灯片中，图片动画效果选项应为“逆时针”");
                scorePoint2_7.setSolution("");
                scorePoint2_7.setTotalScore(0.3);
                scorePoint2_7.setWrongInfoTemplet("当前第1张幻灯片中，图片动画效果设置错误");
                scorePoint2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_7.getResult());

                totalScore += scorePoint2_7.getUserScore();
                foreach (var t in scorePoint2_7.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
            }
            #endregion

            #region 评分点2.8
            try
            {
                // The text shape on slide 1 is chosen by the text 鸡蛋是很多, the type body and the
                // list {副标题, 内容}, with match 1 and the list {1, 2, 3}. Six names are picked from
                // its animation entries: the preset class, the from and to of the second anim
                // element, the rotation amount, and two start delays.
                GetPrs.GetPropertiesDelegate mygetdel6 = (ref PresentationDocument doc) =>
                {
                    JObject prs_attr = new JObject();
                    prs_attr = GetPrs.GetShapeAnimations(ref doc, 1,
                    "鸡蛋是很多","body", new List<string> { "副标题","内容" },
                    1, 1, new List<int> { 1, 2, 3},true);

                    JObject retValues = new JObject();
                    List<string> myattrs = new List<string>();
                    myattrs.Add("cTn_presetClass");
                    myattrs.Add("anim2_from");
                    myattrs.Add("anim2_to");
                    myattrs.Add("animRot_by");
                    myattrs.Add("set_cBhvr_cTn_stCondLst_cond_delay");
                    myattrs.Add("anim2_cBhvr_cTn_stCondLst_cond_delay");

                    // Each name keeps only its first matching key, as in points 2.6 and 2.7. A
                    // name with no match is simply absent, so the object can hold anywhere from
                    // zero to six entries.
                    foreach (var attr in myattrs)
                    {
                        foreach (var kv in prs_attr)
                        {
                            if (kv.Key.Contains(attr))
                            {
                                retValues[attr] = kv.Value;
                                break;
                            }
                        }
                    }

                    return retValues;
                };
                ScorePoint scorePoint2_8 = new ScorePoint("2.8", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel6, null, CheckPrs.CheckMode.Equal));
                scorePoint2_8.setDescription("第1张幻灯片中，左侧文字动画应为“进入/轮子”");
                scorePoint2_8.setSolution("");
                scorePoint2_8.setTotalScore(0.3);
                scorePoint2_8.setWrongInfoTemplet("当前第1张幻灯片中，文本框内的文字动画设置错误");
                scorePoint2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_8.getResult());

                totalScore += scorePoint2_8.getUserScore();
                foreach (var t in scorePoint2_8.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.3.15异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点2.9
            try
            {
                GetPrs.GetPropertiesDelegate mygetdel7 = (ref PresentationDocument doc) =>
                {
                    JObject prs_attr = new JObject();
                    // Here the same slide is searched by the full opening sentence with an empty
                    // type argument, and only the list {1} is passed instead of {1, 2, 3}. The
                    // returned object is reduced to a single flag below.
                    prs_attr = GetPrs.GetShapeAnimations(ref doc, 1,
                    "鸡蛋是很多家常菜中的“主角”", "", new List<string> { "副标题", "内容" },
                    1, 1, new List<int> { 1 },true);

                    JObject retValues = new JObject();
                    // The object is reduced to one boolean: more than one returned entry gives
                    // true, and one or none gives false. Unlike the other delegates, this one
                    // always adds its key, so a failing document yields {values: false} rather
                    // than an empty object.
                    if (prs_attr.Count > 1)
                    {
                        retValues.Add("values", true);
                    }
                    else
                    {
                        retValues.Add("values", false);
                    }

                    return retValues;
                };
                ScorePoint scorePoint2_9 = new ScorePoint("2.9", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel7, null, CheckPrs.CheckMode.Equal));
                scorePoint2_9.setDescription("第1张幻灯片中，动画顺序应是先文字后图片");
                scorePoint2_9.setSolution("");
                scorePoint2_9.setTotalScore(0.3);
                scorePoint2_9.setWrongInfoTemplet("当前动画出现的顺序未设置为先文本后图片");
                scorePoint2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_9.getResult());

                totalScore += scorePoint2_9.getUserScore();
                foreach (var t in scorePoint2_9.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点2.10
            try
            {
                // The background of slide 1 is compared through the key 1_image_hash, whose prefix
                // matches the slide list {1}.
                ScorePoint scorePoint2_3 = new ScorePoint("2.10", CheckPrs.CheckBackgroundPropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 1 },
                    new List<string> { "1_image_hash" }, CheckPrs.CheckMode.Equal));
                scorePoint2_3.setDescription("第1张幻灯片中，背景应为“花束”纹理");
                scorePoint2_3.setSolution("");
                scorePoint2_3.setTotalScore(0.3);
                scorePoint2_3.setWrongInfoTemplet("当前背景未以“花束”纹理填充");
                scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint2_3.getResult());

                totalScore += scorePoint2_3.getUserScore();
                foreach (var t in scorePoint2_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点3.1
            try
            {
                // This is the same title lookup as point 2.2, moved to slide 2 with the key 2_sp.
                ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 2 }, "", "title", new List<string> { "标题" },
                    1, new List<string> { "2_sp" }, CheckPrs.CheckMode.Equal));
                scorePoint3_1.setDescription("第2张幻灯片中，标题应为“错误的鸡蛋剥壳方法”");
                scorePoint3_1.setSolution("");
                scorePoint3_1.setTotalScore(0.3);
                scorePoint3_1.setWrongInfoTemplet("当前第2张幻灯片的标题内容设置错误");
                scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint3_1.getResult());

                totalScore += scorePoint3_1.getUserScore();
                foreach (var t in scorePoint3_1.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点3.2
            try
            {
                // The delegate locates the shape on slide 2 that Common.GetShape returns for the
                // text 等熟鸡蛋自然冷却后剥壳 and the list {文本, 内容}. It records two things: the shape's text,
                // and whether the shape sits on the left. The possible objects are empty, text
                // alone, or text plus the left flag.
                GetPrs.GetPropertiesDelegate mygetdel3 = (ref PresentationDocument doc) =>
                {
                    JObject r = new JObject();
                    JObject temp = new JObject();
                    var t = Common.GetSlide(ref doc, 2);
                    // When Common.GetSlide yields null, neither the text nor the position is read
                    // and the object stays empty.
                    if (t != null)
                    {
                        var sp = Common.GetShape(t, "等熟鸡蛋自然冷却后剥壳", "", new List<string> { "文本", "内容" }, 1);
                        if (sp != null)
                        {
                            // The shape's whole inner text is trimmed and stored under key 9, so
                            // leading or trailing whitespace never changes the value.
                            r.Add("9", sp.InnerText.Trim());
                            // GetAllAttributes fills temp by ref with entries keyed by names such
                            // as sp_spPr_xfrm_off_x and sp_nvSpPr_nvPr_ph_idx, which the checks
                            // below read.
                            Common.GetAllAttributes(sp, sp.LocalName, ref temp);
                            // A shape with its own offset is judged on that value alone, and the
                            // layout is never consulted in that case. 4000000 EMU is about 11.1 cm
                            // at 360000 EMU per cm, roughly a third of a 12192000 EMU slide width.
                            // For example, an x of 3000000 sets the flag, while 4500000 adds
                            // nothing.
                            if (temp["sp_spPr_xfrm_off_x"] != null)
                            {
                                // int.Parse throws on a value that is not a whole number. The
                                // exception leaves the delegate, and this point's catch records
                                // it.
                                if (int.Parse(temp["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                {
                                    r.Add("sp_spPr_xfrm_off_x", true);
                                }
                            }
                            else if (temp["sp_nvSpPr_nvPr_ph_idx"] != null)
                            {
                                // Without its own offset, a placeholder takes its position from
                                // the matching placeholder in its slide layout. The layout of
                                // slide 2 is therefore searched for a shape whose placeholder idx,
                                // as a string, equals the idx read from the slide shape. The null
                                // checks skip layout shapes that are not placeholders or that have
                                // no idx.
                                var layout = t.SlidePart.SlideLayoutPart.SlideLayout;
                                P.Shape SP = layout.CommonSlideData.ShapeTree.Elements<P.Shape>().
                                    Where(sp_ => 
                                    (sp_.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties!=null) && 
                                    (sp_.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape != null)
                                    && (sp_.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Index != null)
                                    && sp_.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Index.ToString() ==
                                    temp["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                                // If no layout shape has that idx, the left flag is left out and
                                // only the text remains.
                                if (SP != null)
                                {
                                    // temp still holds the slide shape's attributes. Clearing it
                                    // ensures that the offset read next belongs to the layout
                                    // shape and not to a leftover entry.
                                    temp.RemoveAll();
                                    Common.GetAllAttributes(SP, SP.LocalName, ref temp);
                                    // The layout offset is judged with the same 4000000 limit; a
                                    // missing offset, or one at or above the limit, adds nothing.
                                    if (temp["sp_spPr_xfrm_off_x"] != null && int.Parse(temp["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                    {
                                        r.Add("sp_spPr_xfrm_off_x", true);
                                    }
                                }
                            }
                        }

                    }
                    // Returned objects therefore look like {}, {9: text} or {9: text,
                    // sp_spPr_xfrm_off_x: true}.
                    return r;
                };
                ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel3, null, CheckPrs.CheckMode.Equal));
                scorePoint3_2.setDescription("第2张幻灯片中，左侧内容区应插入ppt2.txt的内容");
                scorePoint3_2.setSolution("");
                scorePoint3_2.setTotalScore(0.3);
                scorePoint3_2.setWrongInfoTemplet("第2张幻灯片中，未在左侧内容区插入ppt2.txt的内容");
                scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint3_2.getResult());

                totalScore += scorePoint3_2.getUserScore();
                foreach (var t in scorePoint3_2.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
            }
            #endregion
            
            #region 评分点3.3
            try
            {
                // The picture on slide 2 is compared by image_hash, using the same numeric
                // arguments as point 2.3.
                ScorePoint scorePoint3_3 = new ScorePoint("3.3", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 2, 4096000, 0, 12192000, 6858000,
                    new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                scorePoint3_3.setDescription("第2张幻灯片中，右侧内容区应插入图片ppt2.jpg");
                scorePoint3_3.setSolution("");
                scorePoint3_3.setTotalScore(0.3);
                scorePoint3_3.setWrongInfoTemplet("当前第2张幻灯片中右侧未插入图片“ppt2.jpg”或插入错误");
                scorePoint3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint3_3.getResult());

                totalScore += scorePoint3_3.getUserScore();
                foreach (var t in scorePoint3_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点4.1
            try
            {
                // This compares the layout of slide 3 with the same call as point 2.1.
                ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int> { 3 }, false, CheckPrs.CheckMode.Equal));
                scorePoint4_1.setDescription("第3张幻灯片中，版式应为“两栏内容”");
                scorePoint4_1.setSolution("");
                scorePoint4_1.setTotalScore(0.3);
                scorePoint4_1.setWrongInfoTemplet("当前在第3张幻灯片中，版式未修改为“两栏内容”");
                scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint4_1.getResult());

                totalScore += scorePoint4_1.getUserScore();
                foreach (var t in scorePoint4_1.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点4.2
            try
            {
                // This compares the title of slide 3 with the key 3_sp, following the slide-number
                // prefix convention of points 2.2 and 3.1.
                ScorePoint scorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 3 }, "", "title", new List<string> { "标题" },
                    1, new List<string> { "3_sp" }, CheckPrs.CheckMode.Equal));
                scorePoint4_2.setDescription("第3张幻灯片中，主标题应为“错误的敲破鸡蛋方法”");
                scorePoint4_2.setSolution("");
                scorePoint4_2.setTotalScore(0.3);
                scorePoint4_2.setWrongInfoTemplet("当前第3张幻灯片的标题内容设置错误");
                scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint4_2.getResult());

                totalScore += scorePoint4_2.getUserScore();
                foreach (var t in scorePoint4_2.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点4.3
            try
            {
                // The picture on slide 3 is compared by image_hash, using the same arguments as
                // points 2.3 and 3.3.
                ScorePoint scorePoint4_3 = new ScorePoint("4.3", CheckPrs.CheckPicturePropertiesInSlide(
                    ref user_doc, ref answer_doc, 3, 4096000, 0, 12192000, 6858000,
                    new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                scorePoint4_3.setDescription("第3张幻灯片中，右侧内容区应为图片ppt3.jpg");
                scorePoint4_3.setSolution("");
                scorePoint4_3.setTotalScore(0.3);
                scorePoint4_3.setWrongInfoTemplet("当前第3张幻灯片中右侧未插入图片“ppt3.jpg”或插入错误");
                scorePoint4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint4_3.getResult());

                totalScore += scorePoint4_3.getUserScore();
                foreach (var t in scorePoint4_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.1
            try
            {
                // This compares the layout of slide 4 with the same call as points 2.1 and 4.1.
                ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, false, CheckPrs.CheckMode.Equal));
                scorePoint5_1.setDescription("第4张幻灯片中，版式应为“空白”");
                scorePoint5_1.setSolution("");
                scorePoint5_1.setTotalScore(0.3);
                scorePoint5_1.setWrongInfoTemplet("当前在第4张幻灯片中，版式未修改为“空白”");
                scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_1.getResult());

                totalScore += scorePoint5_1.getUserScore();
                foreach (var t in scorePoint5_1.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.2
            try
            {
                // The delegate probes shape indexes 1 to 9 on slide 4 with no text or type filter.
                // It adds verticalScroll as soon as one shape reports that preset geometry, and
                // the break stops further probes. Only indexes 1 to 9 are probed, and no match
                // leaves the object empty.
                GetPrs.GetPropertiesDelegate mygetdel8 = (ref PresentationDocument doc) =>
                {
                    JObject r = new JObject();
                    for (int i = 1; i < 10; i++)
                    {
                        // Each call asks for a single key. Its 4_ prefix matches the slide list
                        // {4}, so the returned object uses the same name that is read back on the
                        // next line.
                        var r0 = GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "", "", null, i, new List<string> { "4_sp_spPr_prstGeom_prst" });

                        // The null check runs before ToString, so a probe that returns no such key
                        // moves on to the next index instead of throwing.
                        if (r0["4_sp_spPr_prstGeom_prst"] != null && r0["4_sp_spPr_prstGeom_prst"].ToString() == "verticalScroll")
                        {
                            r.Add("verticalScroll", true);
                            break;
                        }
                    }
                    return r;
                };
                ScorePoint scorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel8, null, CheckPrs.CheckMode.Equal));
                scorePoint5_2.setDescription("第4张幻灯片中，应插入形状“星与旗帜/竖卷形”");
                scorePoint5_2.setSolution("");
                scorePoint5_2.setTotalScore(0.3);
                scorePoint5_2.setWrongInfoTemplet("当前第4张幻灯片中，未插入形状“星与旗帜/竖卷形”");
                scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_2.getResult());

                totalScore += scorePoint5_2.getUserScore();
                foreach (var t in scorePoint5_2.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.3
            try
            {
                //测试当前电脑，距离为82万-83万之间
                GetPrs.GetPropertiesDelegate mygetdel9 = (ref PresentationDocument doc) =>
                {
                    JObject r = new JObject();
                    // Only match 1 on slide 4 is read, so the horizontal position is judged on
                    // whichever shape comes first there.
                    var r0 = GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "", "", null, 1, new List<string> { "4_sp_spPr_xfrm_off_x" });
                    if (r0["4_sp_spPr_xfrm_off_x"] != null)
                    {
                        try
                        {
                            // The offset must lie strictly between 827000 and 829000 EMU. At
                            // 360000 EMU per cm, 2.3 cm is 828000, the midpoint, so 1000 EMU
                            // either way is tolerated; 827000 and 829000 themselves fail.
                            if (int.Parse(r0["4_sp_spPr_xfrm_off_x"].ToString()) > 827000 && int.Parse(r0["4_sp_spPr_xfrm_off_x"].ToString()) < 829000)
                            {
                                r.Add("highth", true);
                            }
                        }
                        catch
                        {
                            // Only a value that int.Parse rejects records highth as false. A
                            // number outside the window adds no key, so the two kinds of failure
                            // produce different objects: {highth: false} and {}.
                            r.Add("highth", false);
                        }
                    }
                    return r;
                };
                ScorePoint scorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel9, null, CheckPrs.CheckMode.Equal));
                scorePoint5_3.setDescription("第4张幻灯片中，形状水平位置：2.3厘米，从左上角");
                scorePoint5_3.setSolution("");
                scorePoint5_3.setTotalScore(0.3);
                scorePoint5_3.setWrongInfoTemplet("当前形状距幻灯片左侧边缘的距离未设置为2.3厘米");
                scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_3.getResult());

                totalScore += scorePoint5_3.getUserScore();
                foreach (var t in scorePoint5_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.4
            try
            {
                GetPrs.GetPropertiesDelegate mygetdel10 = (ref PresentationDocument doc) =>
                {
                    JObject r = new JObject();
                    // This follows the same pattern as point 5.3, applied to the vertical offset
                    // of match 1 on slide 4.
                    var r0 = GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "", "", null, 1, new List<string> { "4_sp_spPr_xfrm_off_y" });
                    if (r0["4_sp_spPr_xfrm_off_y"] != null)
                    {
                        try
                        {
                            // 6 cm is 2160000 EMU, and the window excludes both of its ends. It
                            // reaches 10000 EMU below and 5000 above that value, so 2155000 passes
                            // and 2165000 fails.
                            if (int.Parse(r0["4_sp_spPr_xfrm_off_y"].ToString()) > 2150000 && int.Parse(r0["4_sp_spPr_xfrm_off_y"].ToString()) < 2165000)
                            {
                                r.Add("highth", true);
                            }
                        }
                        catch
                        {
                            // As in point 5.3, only an unparsable value stores false here.
                            r.Add("highth", false);
                        }
                    }
                    return r;
                };
                ScorePoint scorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel10, null, CheckPrs.CheckMode.Equal));
                scorePoint5_4.setDescription("第4张幻灯片中，形状垂直位置：6厘米，从左上角");
                scorePoint5_4.setSolution("");
                scorePoint5_4.setTotalScore(0.3);
                scorePoint5_4.setWrongInfoTemplet("当前形状垂直距幻灯片上侧边缘的距离未设置为6厘米");
                scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_4.getResult());

                totalScore += scorePoint5_4.getUserScore();
                foreach (var t in scorePoint5_4.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.5
            try
            {
                // The fill colour of match 1 on slide 4 is compared directly by key, with empty
                // text and type arguments and no name list.
                ScorePoint scorePoint5_5 = new ScorePoint("5.5", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, "", "", null,
                    1, new List<string> { "4_sp_spPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                scorePoint5_5.setDescription("第4张幻灯片中，形状填充应为“紫色（标准色）”");
                scorePoint5_5.setSolution("");
                scorePoint5_5.setTotalScore(0.3);
                scorePoint5_5.setWrongInfoTemplet("当前第4张幻灯片中，形状填充颜色设置错误");
                scorePoint5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_5.getResult());

                totalScore += scorePoint5_5.getUserScore();
                foreach (var t in scorePoint5_5.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.6
            try
            {
                GetPrs.GetPropertiesDelegate mygetdel11 = (ref PresentationDocument doc) =>
                {
                    JObject r = new JObject();
                    // The extra braces that open after this call only group the statements below;
                    // control flow is the same as in points 5.3 and 5.4.
                    var r0 = GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "", "", null, 1, new List<string> { "4_sp_spPr_xfrm_ext_cy" }); {
                        if (r0["4_sp_spPr_xfrm_ext_cy"] != null)
                        {
                            try
                            {
                                // Height window: 8.6 cm is 3096000 EMU, and values strictly
                                // between 3095000 and 3097000 pass, which tolerates 1000 EMU
                                // either way.
                                if (int.Parse(r0["4_sp_spPr_xfrm_ext_cy"].ToString()) > 3095000 && int.Parse(r0["4_sp_spPr_xfrm_ext_cy"].ToString()) < 3097000)
                                {
                                    r.Add("highth", true);
                                }
                            }
                            catch
                            {
                                r.Add("highth", false);
                            }
                        }
                    }

                    return r;
                };
                ScorePoint scorePoint5_6 = new ScorePoint("5.6", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel11, null, CheckPrs.CheckMode.Equal));
                scorePoint5_6.setDescription("第4张幻灯片中，形状高度应为8.6厘米");
                scorePoint5_6.setSolution("");
                scorePoint5_6.setTotalScore(0.3);
                scorePoint5_6.setWrongInfoTemplet("当前形状的高度未设置为8.6厘米");
                scorePoint5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_6.getResult());

                totalScore += scorePoint5_6.getUserScore();
                foreach (var t in scorePoint5_6.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.7
            try
            {
                GetPrs.GetPropertiesDelegate mygetdel12 = (ref PresentationDocument doc) =>
                {
                    JObject r = new JObject();
                    // This reads the width of match 1 on slide 4, following the same pattern as
                    // the height check.
                    var r0 = GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "", "", null, 1, new List<string> { "4_sp_spPr_xfrm_ext_cx" });

                    if (r0["4_sp_spPr_xfrm_ext_cx"] != null)
                    {
                        try
                        {
                            // 3 cm is 1080000 EMU, and the open window from 1075000 to 1085000
                            // tolerates up to 5000 EMU either way, so 1084999 passes and 1085000
                            // fails.
                            if (int.Parse(r0["4_sp_spPr_xfrm_ext_cx"].ToString()) > 1075000 && int.Parse(r0["4_sp_spPr_xfrm_ext_cx"].ToString()) < 1085000)
                            {
                                r.Add("highth", true);
                            }
                        }
                        catch
                        {
                            r.Add("highth", false);
                        }
                    }

                    return r;
                };
                ScorePoint scorePoint5_7 = new ScorePoint("5.7", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel12, null, CheckPrs.CheckMode.Equal));
                scorePoint5_7.setDescription("第4张幻灯片中，形状宽度应为3厘米");
                scorePoint5_7.setSolution("");
                scorePoint5_7.setTotalScore(0.3);
                scorePoint5_7.setWrongInfoTemplet("当前形状宽度未设置为3厘米");
                scorePoint5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_7.getResult());

                totalScore += scorePoint5_7.getUserScore();
                foreach (var t in scorePoint5_7.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.8
            try
            {
                GetPrs.GetPropertiesDelegate mygetdel13 = (ref PresentationDocument doc) =>
                {
                    JObject r = new JObject();
                    int count = 0;
                    Console.WriteLine(GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "", "", null, 5, new List<string> {
                        "4_sp_spPr_prstGeom_prst","4_sp_spPr_xfrm_ext_cx","4_sp_spPr_xfrm_ext_cy",
                        "4_sp_spPr_solidFill_srgbClr_val"}));
                    // The loop probes indexes 1 to 9 on slide 4 and counts each shape that meets
                    // every condition at once: it is a verticalScroll, its width and height fall
                    // inside the same windows as points 5.7 and 5.6, and its fill is 7030A0.
                    // Unlike point 5.2, this loop has no break, so every index is probed.
                    for (int i = 1; i < 10; i++)
                    {
                        var r0 = GetPrs.GetShapeProperties(ref doc, new List<int> { 4 }, "", "", null, i, new List<string> {
                            "4_sp_spPr_prstGeom_prst","4_sp_spPr_xfrm_ext_cx","4_sp_spPr_xfrm_ext_cy",
                            "4_sp_spPr_solidFill_srgbClr_val"});

                        // The && chain short-circuits, so int.Parse runs only on keys that exist.
                        // A size that is not a whole number still throws out of the delegate into
                        // this point's catch.
                        if (r0["4_sp_spPr_prstGeom_prst"] != null && r0["4_sp_spPr_prstGeom_prst"].ToString() == "verticalScroll" &&
                            r0["4_sp_spPr_xfrm_ext_cx"] != null && int.Parse(r0["4_sp_spPr_xfrm_ext_cx"].ToString()) > 1075000 && int.Parse(r0["4_sp_spPr_xfrm_ext_cx"].ToString()) < 1085000 &&
                            r0["4_sp_spPr_xfrm_ext_cy"] != null && int.Parse(r0["4_sp_spPr_xfrm_ext_cy"].ToString()) > 3095000 && int.Parse(r0["4_sp_spPr_xfrm_ext_cy"].ToString()) < 3097000 &&
                            r0["4_sp_spPr_solidFill_srgbClr_val"] != null && r0["4_sp_spPr_solidFill_srgbClr_val"].ToString() == "7030A0")
                        {
                            count++;
                        }
                    }

                    // count > 5 needs at least six matching scrolls, the first one plus five
                    // copies; exactly five matches leaves the key out and the object empty.
                    if (count >5)
                    {
                        r.Add("count", true);
                    }

                    return r;
                };
                ScorePoint scorePoint5_8 = new ScorePoint("5.8", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel13, null, CheckPrs.CheckMode.Equal));
                scorePoint5_8.setDescription("第4张幻灯片中，应存在与第一个竖卷形格式大小相同的5个竖卷形");
                scorePoint5_8.setSolution("");
                scorePoint5_8.setTotalScore(0.3);
                scorePoint5_8.setWrongInfoTemplet("当前未存在与第一个竖卷形格式大小相同的5个竖卷形");
                scorePoint5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_8.getResult());

                totalScore += scorePoint5_8.getUserScore();
                foreach (var t in scorePoint5_8.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.9
            try
            {
                // The text argument selects which shape on slide 4 is examined, and the only key
                // compared is that shape's preset geometry. The geometry of the shape carrying
                // 沸水煮鸡蛋 is therefore what this point weighs. Points 5.10 to 5.14 repeat this check
                // with the other five texts.
                ScorePoint scorePoint5_9 = new ScorePoint("5.9", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, "沸水煮鸡蛋", "", null,
                    1, new List<string> { "4_sp_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                scorePoint5_9.setDescription("第4张幻灯片中，第1个竖卷形文本应为“沸水煮鸡蛋”");
                scorePoint5_9.setSolution("");
                scorePoint5_9.setTotalScore(0.3);
                scorePoint5_9.setWrongInfoTemplet("当前第1个竖卷形文本设置错误");
                scorePoint5_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_9.getResult());

                totalScore += scorePoint5_9.getUserScore();
                foreach (var t in scorePoint5_9.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.10
            try
            {
                // This is the same text-selected geometry check, for the shape carrying 大火炒鸡蛋.
                ScorePoint scorePoint5_10 = new ScorePoint("5.10", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, "大火炒鸡蛋", "", null,
                    1, new List<string> { "4_sp_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                scorePoint5_10.setDescription("第4张幻灯片中，第2个竖卷形文本应为“大火炒鸡蛋”");
                scorePoint5_10.setSolution("");
                scorePoint5_10.setTotalScore(0.3);
                scorePoint5_10.setWrongInfoTemplet("当前第2个竖卷形文本设置错误");
                scorePoint5_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_10.getResult());

                totalScore += scorePoint5_10.getUserScore();
                foreach (var t in scorePoint5_10.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.11
            try
            {
                // This is the same check, for the shape carrying 煎蛋饼前使劲搅蛋液.
                ScorePoint scorePoint5_11 = new ScorePoint("5.11", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, "煎蛋饼前使劲搅蛋液", "", null,
                    1, new List<string> { "4_sp_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                scorePoint5_11.setDescription("第4张幻灯片中，第3个竖卷形文本应为“煎蛋饼前使劲搅蛋液”");
                scorePoint5_11.setSolution("");
                scorePoint5_11.setTotalScore(0.3);
                scorePoint5_11.setWrongInfoTemplet("当前第3个竖卷形文本设置错误");
                scorePoint5_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_11.getResult());

                totalScore += scorePoint5_11.getUserScore();
                foreach (var t in scorePoint5_11.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.12
            try
            {
                // This is the same check, for the shape carrying 煮荷包蛋时加盐.
                ScorePoint scorePoint5_12 = new ScorePoint("5.12", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, "煮荷包蛋时加盐", "", null,
                    1, new List<string> { "4_sp_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                scorePoint5_12.setDescription("第4张幻灯片中，第4个竖卷形文本应为“煮荷包蛋时加盐”");
                scorePoint5_12.setSolution("");
                scorePoint5_12.setTotalScore(0.3);
                scorePoint5_12.setWrongInfoTemplet("当前第4个竖卷形文本设置错误");
                scorePoint5_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_12.getResult());

                totalScore += scorePoint5_12.getUserScore();
                foreach (var t in scorePoint5_12.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.13
            try
            {
                // This is the same check, for the shape carrying 使用铁锅.
                ScorePoint scorePoint5_13 = new ScorePoint("5.13", CheckPrs.CheckShapePropertiesInSlide(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, "使用铁锅", "", null,
                    1, new List<string> { "4_sp_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                scorePoint5_13.setDescription("第4张幻灯片中，第5个竖卷形文本应为“使用铁锅”");
                scorePoint5_13.setSolution("");
                scorePoint5_13.setTotalScore(0.3);
                scorePoint5_13.setWrongInfoTemplet("当前第5个竖卷形文本设置错误");
                scorePoint5_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_13.getResult());

                totalScore += scorePoint5_13.getUserScore();
                foreach (var t in scorePoint5_13.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.14
            try
            {
                // This is the same check, for the shape carrying the longest of the six texts.
                ScorePoint scorePoint5_14 = new ScorePoint("5.14", CheckPrs.CheckShapePropertiesInSlide(
                ref user_doc, ref answer_doc, new List<int> { 4 }, "用鸡蛋做菜时，最后才放调料", "", null,
                1, new List<string> { "4_sp_spPr_prstGeom_prst" }, CheckPrs.CheckMode.Equal));
                scorePoint5_14.setDescription("第4张幻灯片中，第6个竖卷形文本应为“用鸡蛋做菜时，最后才放调料”");
                scorePoint5_14.setSolution("");
                scorePoint5_14.setTotalScore(0.3);
                scorePoint5_14.setWrongInfoTemplet("当前第6个竖卷形文本设置错误");
                scorePoint5_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_14.getResult());

                totalScore += scorePoint5_14.getUserScore();
                foreach (var t in scorePoint5_14.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点8.3.3异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.15
            try
            {
                // The animation of the scroll found on slide 4 by the fragment 沸水 is compared for
                // position 1 of the list, and each compared key starts with 1_ to match that
                // entry. Four keys make up the entrance effect: the two anim values, plus the
                // effect's transition and filter.
                ScorePoint scorePoint5_15 = new ScorePoint("5.15", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "沸水", "", null, 1, 1,
                    new List<int> { 1 },
                    new List<string> { "1_anim0_tavLst_tav1_val_strVal_val","1_anim1_tavLst_tav1_val_strVal_val",
                    "1_animEffect_transition","1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_15.setDescription("第4张幻灯片中，第1个竖卷形的动画应为“进入/飞入”");
                scorePoint5_15.setSolution("");
                scorePoint5_15.setTotalScore(0.2);
                scorePoint5_15.setWrongInfoTemplet("当前第4张幻灯片中，第1个竖卷形的动画设置错误");
                scorePoint5_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_15.getResult());

                totalScore += scorePoint5_15.getUserScore();
                foreach (var t in scorePoint5_15.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.16
            try
            {
                // Points 5.16 to 5.30 come in groups of three per scroll, keyed by a short text
                // fragment and a list entry from 2 to 6 whose number prefixes every key. The first
                // point of each group compares the fly-in keys alone, the second adds cTn_nodeType
                // for the start timing, and the third adds both durations.
                ScorePoint scorePoint5_16 = new ScorePoint("5.16", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "大火", "", null, 1, 1,
                    new List<int> { 2 },
                    new List<string> { "2_anim0_tavLst_tav1_val_strVal_val","2_anim1_tavLst_tav1_val_strVal_val",
                    "2_animEffect_transition","2_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_16.setDescription("第4张幻灯片中，第2个竖卷形的动画应为“进入/飞入”");
                scorePoint5_16.setSolution("");
                scorePoint5_16.setTotalScore(0.2);
                scorePoint5_16.setWrongInfoTemplet("当前第4张幻灯片中，第2个竖卷形的动画设置错误");
                scorePoint5_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_16.getResult());

                totalScore += scorePoint5_16.getUserScore();
                foreach (var t in scorePoint5_16.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.17
            try
            {
                // Adding cTn_nodeType to the fly-in keys makes the timing node type part of the
                // comparison. In OOXML, an effect started after the previous one carries the node
                // type afterEffect.
                ScorePoint scorePoint5_17 = new ScorePoint("5.17", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "大火", "", null, 1, 1,
                    new List<int> { 2 },
                    new List<string> { "2_cTn_nodeType","2_anim0_tavLst_tav1_val_strVal_val","2_anim1_tavLst_tav1_val_strVal_val",
                    "2_animEffect_transition","2_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_17.setDescription("第4张幻灯片中，第2个竖卷形的动画应为“上一动画之后”");
                scorePoint5_17.setSolution("");
                scorePoint5_17.setTotalScore(0.2);
                scorePoint5_17.setWrongInfoTemplet("当前第4张幻灯片中，第2个竖卷形的动画设置错误");
                scorePoint5_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_17.getResult());

                totalScore += scorePoint5_17.getUserScore();
                foreach (var t in scorePoint5_17.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.18
            try
            {
                // Durations are compared through the dur of both anim behaviours. OOXML gives dur
                // in milliseconds, so 2 seconds appears as 2000.
                ScorePoint scorePoint5_18 = new ScorePoint("5.18", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "大火", "", null, 1, 1,
                    new List<int> { 2 },
                    new List<string> { "2_anim0_tavLst_tav1_val_strVal_val","2_anim1_tavLst_tav1_val_strVal_val",
                    "2_animEffect_transition","2_animEffect_filter","2_anim0_cBhvr_cTn_dur","2_anim1_cBhvr_cTn_dur"}, 
                    CheckPrs.CheckMode.Equal));
                scorePoint5_18.setDescription("第4张幻灯片中，第2个竖卷形的动画“持续时间”应为“2秒”");
                scorePoint5_18.setSolution("");
                scorePoint5_18.setTotalScore(0.2);
                scorePoint5_18.setWrongInfoTemplet("当前第4张幻灯片中，第2个竖卷形的动画设置错误");
                scorePoint5_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_18.getResult());

                totalScore += scorePoint5_18.getUserScore();
                foreach (var t in scorePoint5_18.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.19
            try
            {
                // The third scroll is matched by 煎蛋饼, with list entry and key prefix 3.
                ScorePoint scorePoint5_19 = new ScorePoint("5.19", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "煎蛋饼", "", null, 1, 1,
                    new List<int> { 3 },
                    new List<string> { "3_anim0_tavLst_tav1_val_strVal_val","3_anim1_tavLst_tav1_val_strVal_val",
                    "3_animEffect_transition","3_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_19.setDescription("第4张幻灯片中，第3个竖卷形的动画应为“进入/飞入”");
                scorePoint5_19.setSolution("");
                scorePoint5_19.setTotalScore(0.2);
                scorePoint5_19.setWrongInfoTemplet("当前第4张幻灯片中，第3个竖卷形的动画设置错误");
                scorePoint5_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_19.getResult());

                totalScore += scorePoint5_19.getUserScore();
                foreach (var t in scorePoint5_19.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.20
            try
            {
                // This is the start-timing check for the third scroll.
                ScorePoint scorePoint5_20 = new ScorePoint("5.20", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "煎蛋饼", "", null, 1, 1,
                    new List<int> { 3 },
                    new List<string> { "3_cTn_nodeType","3_anim0_tavLst_tav1_val_strVal_val","3_anim1_tavLst_tav1_val_strVal_val",
                    "3_animEffect_transition","3_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_20.setDescription("第4张幻灯片中，第3个竖卷形的动画应为“上一动画之后”");
                scorePoint5_20.setSolution("");
                scorePoint5_20.setTotalScore(0.2);
                scorePoint5_20.setWrongInfoTemplet("当前第4张幻灯片中，第3个竖卷形的动画设置错误");
                scorePoint5_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_20.getResult());

                totalScore += scorePoint5_20.getUserScore();
                foreach (var t in scorePoint5_20.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.21
            try
            {
                // This is the duration check for the third scroll.
                ScorePoint scorePoint5_21 = new ScorePoint("5.21", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "煎蛋饼", "", null, 1, 1,
                    new List<int> { 3 },
                    new List<string> { "3_anim0_tavLst_tav1_val_strVal_val","3_anim1_tavLst_tav1_val_strVal_val",
                    "3_animEffect_transition","3_animEffect_filter","3_anim0_cBhvr_cTn_dur","3_anim1_cBhvr_cTn_dur"}, 
                    CheckPrs.CheckMode.Equal));
                scorePoint5_21.setDescription("第4张幻灯片中，第3个竖卷形的动画“持续时间”应为“2秒”");
                scorePoint5_21.setSolution("");
                scorePoint5_21.setTotalScore(0.2);
                scorePoint5_21.setWrongInfoTemplet("当前第4张幻灯片中，第3个竖卷形的动画设置错误");
                scorePoint5_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_21.getResult());

                totalScore += scorePoint5_21.getUserScore();
                foreach (var t in scorePoint5_21.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.22
            try
            {
                // The fourth scroll is matched by 荷包蛋, with list entry and key prefix 4.
                ScorePoint scorePoint5_22 = new ScorePoint("5.22", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "荷包蛋", "", null, 1, 1,
                    new List<int> { 4 },
                    new List<string> { "4_anim0_tavLst_tav1_val_strVal_val","4_anim1_tavLst_tav1_val_strVal_val",
                    "4_animEffect_transition","4_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_22.setDescription("第4张幻灯片中，第4个竖卷形的动画应为“进入/飞入”");
                scorePoint5_22.setSolution("");
                scorePoint5_22.setTotalScore(0.2);
                scorePoint5_22.setWrongInfoTemplet("当前第4张幻灯片中，第4个竖卷形的动画设置错误");
                scorePoint5_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_22.getResult());

                totalScore += scorePoint5_22.getUserScore();
                foreach (var t in scorePoint5_22.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.23
            try
            {
                ScorePoint scorePoint5_23 = new ScorePoint("5.23", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "荷包蛋", "", null, 1, 1,
                    new List<int> { 4 },
                    new List<string> { "4_cTn_nodeType","4_anim0_tavLst_tav1_val_strVal_val","4_anim1_tavLst_tav1_val_strVal_val",
                    "4_animEffect_transition","4_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_23.setDescription("第4张幻灯片中，第4个竖卷形的动画应为“上一动画之后”");
                scorePoint5_23.setSolution("");
                scorePoint5_23.setTotalScore(0.2);
                scorePoint5_23.setWrongInfoTemplet("当前第4张幻灯片中，第4个竖卷形的动画设置错误");
                scorePoint5_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_23.getResult());

                totalScore += scorePoint5_23.getUserScore();
                foreach (var t in scorePoint5_23.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.24
            try
            {
                ScorePoint scorePoint5_24 = new ScorePoint("5.24", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "荷包蛋", "", null, 1, 1,
                    new List<int> { 4 },
                    new List<string> { "4_anim0_tavLst_tav1_val_strVal_val","4_anim1_tavLst_tav1_val_strVal_val",
                    "4_animEffect_transition","4_animEffect_filter","4_anim0_cBhvr_cTn_dur","4_anim1_cBhvr_cTn_dur"}, 
                    CheckPrs.CheckMode.Equal));
                scorePoint5_24.setDescription("第4张幻灯片中，第4个竖卷形的动画“持续时间”应为“2秒”");
                scorePoint5_24.setSolution("");
                scorePoint5_24.setTotalScore(0.2);
                scorePoint5_24.setWrongInfoTemplet("当前第4张幻灯片中，第4个竖卷形的动画设置错误");
                scorePoint5_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_24.getResult());

                totalScore += scorePoint5_24.getUserScore();
                foreach (var t in scorePoint5_24.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.25
            try
            {
                // The fifth scroll is matched by 铁锅, with list entry and key prefix 5.
                ScorePoint scorePoint5_25 = new ScorePoint("5.25", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "铁锅", "", null, 1, 1,
                    new List<int> { 5 },
                    new List<string> { "5_anim0_tavLst_tav1_val_strVal_val","5_anim1_tavLst_tav1_val_strVal_val",
                    "5_animEffect_transition","5_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_25.setDescription("第4张幻灯片中，第5个竖卷形的动画应为“进入/飞入”");
                scorePoint5_25.setSolution("");
                scorePoint5_25.setTotalScore(0.2);
                scorePoint5_25.setWrongInfoTemplet("当前第4张幻灯片中，第5个竖卷形的动画设置错误");
                scorePoint5_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_25.getResult());

                totalScore += scorePoint5_25.getUserScore();
                foreach (var t in scorePoint5_25.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.26
            try
            {
                ScorePoint scorePoint5_26 = new ScorePoint("5.26", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "铁锅", "", null, 1, 1,
                    new List<int> { 5 },
                    new List<string> { "5_cTn_nodeType","5_anim0_tavLst_tav1_val_strVal_val","5_anim1_tavLst_tav1_val_strVal_val",
                    "5_animEffect_transition","5_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_26.setDescription("第4张幻灯片中，第5个竖卷形的动画应为“上一动画之后”");
                scorePoint5_26.setSolution("");
                scorePoint5_26.setTotalScore(0.2);
                scorePoint5_26.setWrongInfoTemplet("当前第4张幻灯片中，第5个竖卷形的动画设置错误");
                scorePoint5_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_26.getResult());

                totalScore += scorePoint5_26.getUserScore();
                foreach (var t in scorePoint5_26.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.27
            try
            {
                ScorePoint scorePoint5_27 = new ScorePoint("5.27", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "铁锅", "", null, 1, 1,
                    new List<int> { 5 },
                    new List<string> { "5_anim0_tavLst_tav1_val_strVal_val","5_anim1_tavLst_tav1_val_strVal_val",
                    "5_animEffect_transition","5_animEffect_filter","5_anim0_cBhvr_cTn_dur","5_anim1_cBhvr_cTn_dur"}, 
                    CheckPrs.CheckMode.Equal));
                scorePoint5_27.setDescription("第4张幻灯片中，第5个竖卷形的动画“持续时间”应为“2秒”");
                scorePoint5_27.setSolution("");
                scorePoint5_27.setTotalScore(0.2);
                scorePoint5_27.setWrongInfoTemplet("当前第4张幻灯片中，第5个竖卷形的动画设置错误");
                scorePoint5_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_27.getResult());

                totalScore += scorePoint5_27.getUserScore();
                foreach (var t in scorePoint5_27.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.28
            try
            {
                // The sixth scroll is matched by 用鸡蛋做菜, with list entry and key prefix 6.
                ScorePoint scorePoint5_28 = new ScorePoint("5.28", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "用鸡蛋做菜", "", null, 1, 1,
                    new List<int> { 6 },
                    new List<string> { "6_anim0_tavLst_tav1_val_strVal_val","6_anim1_tavLst_tav1_val_strVal_val",
                    "6_animEffect_transition","6_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_28.setDescription("第4张幻灯片中，第6个竖卷形的动画应为“进入/飞入”");
                scorePoint5_28.setSolution("");
                scorePoint5_28.setTotalScore(0.2);
                scorePoint5_28.setWrongInfoTemplet("当前第4张幻灯片中，第6个竖卷形的动画设置错误");
                scorePoint5_28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_28.getResult());

                totalScore += scorePoint5_28.getUserScore();
                foreach (var t in scorePoint5_28.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.29
            try
            {
                ScorePoint scorePoint5_29 = new ScorePoint("5.29", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "用鸡蛋做菜", "", null, 1, 1,
                    new List<int> { 6 },
                    new List<string> { "6_cTn_nodeType","6_anim0_tavLst_tav1_val_strVal_val","6_anim1_tavLst_tav1_val_strVal_val",
                    "6_animEffect_transition","6_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                scorePoint5_29.setDescription("第4张幻灯片中，第6个竖卷形的动画应为“上一动画之后”");
                scorePoint5_29.setSolution("");
                scorePoint5_29.setTotalScore(0.2);
                scorePoint5_29.setWrongInfoTemplet("当前第4张幻灯片中，第6个竖卷形的动画设置错误");
                scorePoint5_29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_29.getResult());

                totalScore += scorePoint5_29.getUserScore();
                foreach (var t in scorePoint5_29.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.30
            try
            {
                ScorePoint scorePoint5_30 = new ScorePoint("5.30", CheckPrs.CheckShapeAnimationsInSlide(
                    ref user_doc, ref answer_doc, 4, "用鸡蛋做菜", "", null, 1, 1,
                    new List<int> { 6 },
                    new List<string> { "6_anim0_tavLst_tav1_val_strVal_val","6_anim1_tavLst_tav1_val_strVal_val",
                    "6_animEffect_transition","6_animEffect_filter","6_anim0_cBhvr_cTn_dur","6_anim1_cBhvr_cTn_dur"}, 
                    CheckPrs.CheckMode.Equal));
                scorePoint5_30.setDescription("第4张幻灯片中，第6个竖卷形的动画“持续时间”应为“2秒”");
                scorePoint5_30.setSolution("");
                scorePoint5_30.setTotalScore(0.2);
                scorePoint5_30.setWrongInfoTemplet("当前第4张幻灯片中，第6个竖卷形的动画设置错误");
                scorePoint5_30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_30.getResult());

                totalScore += scorePoint5_30.getUserScore();
                foreach (var t in scorePoint5_30.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常(" + e.Message + ")");
            }
            #endregion
            #region 评分点5.31
            try
            {
                GetPrs.GetPropertiesDelegate mygetdel14 = (ref PresentationDocument doc) =>
                {
                    JObject r = new JObject();
                    // The notes of slide 4 are fetched with 4 passed as both numeric arguments,
                    // and each returned value is searched for the phrase.
                    var n = GetPrs.GetNotes(ref doc, 4, 4);
                    foreach (var v in n)
                    {
                        // Contains allows surrounding text, so a note holding the phrase plus more
                        // words still counts. The break stops after the first match, so a repeated
                        // phrase adds the key only once and Add never meets a duplicate.
                        if (v.Value.ToString().Contains("烹调鸡蛋的其他常见错误"))
                        {
                            r.Add("remark", true); break;
                        }
                    }
                    return r;
                };
                ScorePoint scorePoint5_31 = new ScorePoint("5.31", CheckPrs.CheckOpenXmlElementProperties(
                    ref user_doc, ref answer_doc, mygetdel14, null, CheckPrs.CheckMode.Equal));
                scorePoint5_31.setDescription("第4张幻灯片中，备注区应插入备注“烹调鸡蛋的其他常见错误”");
                scorePoint5_31.setSolution("");
                scorePoint5_31.setTotalScore(0.3);
                scorePoint5_31.setWrongInfoTemplet("当前第4张幻灯片中的备注内容未设置正确");
                scorePoint5_31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint5_31.getResult());

                totalScore += scorePoint5_31.getUserScore();
                foreach (var t in scorePoint5_31.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点6.1
            try
            {
                // The transition of slide 1 is compared by the key 1. Points 6.3, 6.5 and 6.7 use
                // keys 2, 3 and 4 for their own slides.
                ScorePoint scorePoint6_1 = new ScorePoint("6.1", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1" }, 
                    CheckPrs.CheckMode.Equal));
                scorePoint6_1.setDescription("第1张幻灯片中，切换方式应为“旋转”");
                scorePoint6_1.setSolution("");
                scorePoint6_1.setTotalScore(0.2);
                scorePoint6_1.setWrongInfoTemplet("当前第{key}张幻灯片的切换方式未设置为“旋转”");
                scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint6_1.getResult());

                totalScore += scorePoint6_1.getUserScore();
                foreach (var t in scorePoint6_1.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点6.2
            try
            {
                // Both the direction key and the pattern key of slide 1 are compared here, whereas
                // points 6.4, 6.6 and 6.8 compare only the direction.
                ScorePoint scorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1_dir", "1_pattern" },
                    CheckPrs.CheckMode.Equal));
                scorePoint6_2.setDescription("第1张幻灯片中，切换效果选项应为“自底部”");
                scorePoint6_2.setSolution("");
                scorePoint6_2.setTotalScore(0.2);
                scorePoint6_2.setWrongInfoTemplet("当前第1张幻灯片的切换效果选项未设置为“自底部”");
                scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint6_2.getResult());

                totalScore += scorePoint6_2.getUserScore();
                // Every _dir substring is removed from each message before it is stored, both in
                // the shared list and in a new array handed back to the point. A message naming
                // the key 1_dir therefore reads 1, while the 1_pattern key is left unchanged.
                JArray wf = new JArray();
                foreach (var t in scorePoint6_2.getWrongInfo())
                {
                    string tTemp = t.Replace("_dir", "");
                    wf.Add(tTemp);
                    wrongInfo.Add(tTemp);
                }
                scorePoint6_2.setWrongInfo(wf);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点6.3
            try
            {
                ScorePoint scorePoint6_3 = new ScorePoint("6.3", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 2 }, new List<string> { "2" }, 
                    CheckPrs.CheckMode.Equal));
                scorePoint6_3.setDescription("第2张幻灯片中，切换方式应为“旋转”");
                scorePoint6_3.setSolution("");
                scorePoint6_3.setTotalScore(0.2);
                scorePoint6_3.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“旋转”");
                scorePoint6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint6_3.getResult());

                totalScore += scorePoint6_3.getUserScore();
                foreach (var t in scorePoint6_3.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点6.4
            try
            {
                // This compares only the direction key of slide 2's transition.
                ScorePoint scorePoint6_4 = new ScorePoint("6.4", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 2 }, new List<string> { "2_dir" },
                    CheckPrs.CheckMode.Equal));
                scorePoint6_4.setDescription("第2张幻灯片中，切换效果选项应为“自底部”");
                scorePoint6_4.setSolution("");
                scorePoint6_4.setTotalScore(0.2);
                scorePoint6_4.setWrongInfoTemplet("当前第2张幻灯片的切换效果选项未设置为“自底部”");
                scorePoint6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint6_4.getResult());

                totalScore += scorePoint6_4.getUserScore();
                // Messages get the same _dir removal as in point 6.2.
                JArray wf = new JArray();
                foreach (var t in scorePoint6_4.getWrongInfo())
                {
                    string tTemp = t.Replace("_dir", "");
                    wf.Add(tTemp);
                    wrongInfo.Add(tTemp);
                }
                scorePoint6_4.setWrongInfo(wf);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点6.5
            try
            {
                ScorePoint scorePoint6_5 = new ScorePoint("6.5", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 3 }, new List<string> { "3" }, 
                    CheckPrs.CheckMode.Equal));
                scorePoint6_5.setDescription("第3张幻灯片中，切换方式应为“旋转”");
                scorePoint6_5.setSolution("");
                scorePoint6_5.setTotalScore(0.2);
                scorePoint6_5.setWrongInfoTemplet("当前第3张幻灯片的切换方式未设置为“旋转”");
                scorePoint6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint6_5.getResult());

                totalScore += scorePoint6_5.getUserScore();
                foreach (var t in scorePoint6_5.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点6.6
            try
            {
                // This compares only the direction key of slide 3's transition.
                ScorePoint scorePoint6_6 = new ScorePoint("6.6", CheckPrs.CheckTransitionProperties(
                   ref user_doc, ref answer_doc, new List<int> { 3 }, new List<string> { "3_dir" }, 
                   CheckPrs.CheckMode.Equal));
                scorePoint6_6.setDescription("第3张幻灯片中，切换效果选项应为“自底部”");
                scorePoint6_6.setSolution("");
                scorePoint6_6.setTotalScore(0.2);
                scorePoint6_6.setWrongInfoTemplet("当前第3张幻灯片的切换效果选项未设置为“自底部”");
                scorePoint6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint6_6.getResult());

                totalScore += scorePoint6_6.getUserScore();
                // Messages get the same _dir removal as in point 6.2.
                JArray wf = new JArray();
                foreach (var t in scorePoint6_6.getWrongInfo())
                {
                    string tTemp = t.Replace("_dir", "");
                    wf.Add(tTemp);
                    wrongInfo.Add(tTemp);
                }
                scorePoint6_6.setWrongInfo(wf);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点6.7
            try
            {
                ScorePoint scorePoint6_7 = new ScorePoint("6.7", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, new List<string> { "4" }, 
                    CheckPrs.CheckMode.Equal));
                scorePoint6_7.setDescription("第4张幻灯片中，切换方式应为“旋转”");
                scorePoint6_7.setSolution("");
                scorePoint6_7.setTotalScore(0.2);
                scorePoint6_7.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“旋转”");
                scorePoint6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint6_7.getResult());

                totalScore += scorePoint6_7.getUserScore();
                foreach (var t in scorePoint6_7.getWrongInfo())
                {
                    wrongInfo.Add(t);
                }
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 评分点6.8
            try
            {
                // This compares only the direction key of slide 4's transition.
                ScorePoint scorePoint6_8 = new ScorePoint("6.8", CheckPrs.CheckTransitionProperties(
                    ref user_doc, ref answer_doc, new List<int> { 4 }, new List<string> { "4_dir" }, 
                    CheckPrs.CheckMode.Equal));
                scorePoint6_8.setDescription("第4张幻灯片中，切换效果选项应为“自底部”");
                scorePoint6_8.setSolution("");
                scorePoint6_8.setTotalScore(0.2);
                scorePoint6_8.setWrongInfoTemplet("当前第4张幻灯片的切换效果选项未设置为“自底部”");
                scorePoint6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                data.Add(scorePoint6_8.getResult());

                totalScore += scorePoint6_8.getUserScore();
                // Messages get the same _dir removal as in point 6.2.
                JArray wf = new JArray();
                foreach (var t in scorePoint6_8.getWrongInfo())
                {
                    string tTemp = t.Replace("_dir", "");
                    wf.Add(tTemp);
                    wrongInfo.Add(tTemp);
                }
                scorePoint6_8.setWrongInfo(wf);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
            }
            #endregion
            #endregion
            ((OpenXmlPackage)answer_doc).Close();

            // The label is reached by the jumps after a failed open, and by falling through after
            // the last point. The answer package is closed just above only on that fall-through
            // path, while the submitted package is closed here whenever it was opened.
            exitOpenDoc:
            if (user_doc != null)
            {
                ((OpenXmlPackage)user_doc).Close();
            }

            // data is added only when some point produced an entry, so after a failed open the key
            // is absent rather than holding an empty array.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // OpenDocErrors and WrongInfo are likewise present only when they hold at least one
            // message.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are always set; after a failed open they are 0, 0 and Table.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
