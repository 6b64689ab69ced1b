/*
 * Grades a submitted presentation against an answer presentation for one exercise and returns the
 * outcome as a JSON object. Check opens the user file and then the answer file through
 * Common.OpenDoc, and only when both documents exist does it run 62 score points in a fixed order.
 * Each point builds a ScorePoint from a CheckPrs result, or from a lambda that gathers selected
 * properties through GetPrs or Common, then sets its text, weight and marking mode. Each point
 * then adds its result, score and messages to the shared data, totalScore and wrongInfo fields,
 * and its own try/catch keeps a failure from stopping the points after it. Both documents are then
 * closed, and the collected fields are written into results together with Score, Count and Style.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;


using System.Collections;

using System.Linq;
using System.Net.Mail;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Drawing;
using System.Drawing.Imaging;
using openxmlPara = DocumentFormat.OpenXml.Drawing;
using openxmlWpara = DocumentFormat.OpenXml.Wordprocessing;
using System.Windows.Media;
using System.Security.Cryptography;
using DocumentFormat.OpenXml.Drawing.Diagrams;
namespace Ppt.Questions
{
    /// <summary>
    /// Holds the state of one grading run. The fields below are filled by Check and never reset, so
    /// each Check call needs a fresh instance. A second Check on the same object would reach
    /// results.Add("Score", ...) with Score already present, and JObject.Add throws on a duplicate
    /// property name.
    /// </summary>
    class wps_154640
    {
        /// <summary>
        /// Running sum of getUserScore over each score point that gets past its data.Add. It
        /// becomes the Score entry of the result. The TotalSocre weights set below add up to 20.0
        /// across the 62 points: 55 points at 0.3 and 7 at 0.5.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// Both constants hold the same file name. Each is passed to Common.OpenDoc as its second
        /// argument, next to the caller's path, when the user and answer documents are opened.
        /// </summary>
        const string user_file = "WPP.pptx";
        const string answer_file = "WPP.pptx";

        /// <summary>
        /// Documents shared by every score point. Each is passed by ref to the helpers and assigned
        /// through Common.OpenDoc's ref parameter, then closed and set back to null at the end of
        /// Check. The two null tests in Check read these fields to decide whether grading can go
        /// on.
        /// </summary>
        PresentationDocument user_doc = null, answer_doc = null;

        /// <summary>
        /// Returns a fixed status string. Nothing in it depends on the documents or on whether
        /// Check has run.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// JSON object returned by Check. Keys are added to it only after all score points have
        /// run, so partial progress never appears in it.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per score point that reached data.Add. A point whose
        /// construction or checker call throws adds nothing here, so the final Count is the number
        /// of points that got that far, at most 62.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Error strings returned by Common.OpenDoc for either file. They are reported under
        /// OpenDocErrors only when there is at least one.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of messages. It gets every string from each point's getWrongInfo, plus one
        /// "评分点…异常!" line carrying the exception message for each point that threw.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Grades the document at user_file_path against the one at answer_file_path and returns
        /// results. Score, Count and Style are always present, while data, OpenDocErrors and
        /// WrongInfo appear only when they hold something. If the user file does not open, the
        /// answer file is never opened and the result holds Score 0 and Count 0. If only the answer
        /// file fails, the user document is still closed before returning.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {

            // All strings in the returned collection are kept, whether or not the document itself
            // came back through the ref argument. Success is judged only by the null test that
            // follows, not by the absence of errors.
            foreach (String errorInfo in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(errorInfo);
            }
            // Nothing further runs unless user_doc was assigned. Without it there is nothing to
            // grade, so the answer file is not even opened.
            if (user_doc != null)
            {
                foreach (String errorInfo in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(errorInfo);
                }
                // Every score point sits inside this test, because each one reads both documents.
                // A missing answer document therefore skips all grading, although the user
                // document is still closed below.
                if (answer_doc != null)
                {
                    #region 评分点1.1
                    // Each score point follows the same steps. It builds the ScorePoint from a
                    // checker result, sets Description, Solution, TotalSocre, WrongInfoTemplet and
                    // MarkingMode, then copies getResult, getUserScore and getWrongInfo into the
                    // shared fields. This try/catch keeps one failing point from stopping the
                    // later ones.
                    try
                    {
                        // Checks the picture in the slide master by asking only for the image_hash
                        // key, so this point depends on that one extracted entry. The call passes
                        // null as the third argument and four numbers, -36, -36, 12192036 and
                        // 6858036. Point 1.2 reuses the same call with different numbers.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, null, -36, -36, 12192036, 6858036, new List<string> { "image_hash" }));
                        sp1_1.Description = "在“WPP.pptx”中，应在幻灯片母版中插入考生文件夹下的“背景图.png”图片";
                        sp1_1.Solution = "";
                        // Weight of this point within the 20.0 total. Most points use 0.3; the 0.5
                        // weights appear only where the Description asks for a multi-part setting.
                        sp1_1.TotalSocre = 0.3;
                        sp1_1.WrongInfoTemplet = "当前幻灯片母版中未插入考生文件夹下的“背景图.png”图片";
                        // All 62 points use this same marking mode, so each point's outcome is
                        // governed by the same rule over the properties its checker returns.
                        sp1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // The result is added before the score is summed. If getUserScore threw,
                        // data would already hold this point's entry while totalScore would not
                        // include it, and the catch would add the exception line.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        // Messages are copied one at a time, so wrongInfo ends up as a single flat
                        // array across all points rather than one nested array per point.
                        foreach (String s in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        // Turns any exception from this point into one message that joins the
                        // point id with e.Message. In that case the point adds nothing to
                        // totalScore.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点1.1


                    #region 评分点1.2
                    try
                    {
                        // Same call and key as 1.1. Only the numbers change: the first becomes
                        // 9000000 and the last 2160000, while -36 and 12192036 stay. The
                        // Description refers to the picture being moved to the top-right corner,
                        // and these numbers are the only thing separating this point from 1.1.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, null, 9000000, -36, 12192036, 2160000, new List<string> { "image_hash" }));
                        sp1_2.Description = "应在幻灯片母版中将插入的图片位置移动至右上角";
                        sp1_2.Solution = "";
                        sp1_2.TotalSocre = 0.3;
                        sp1_2.WrongInfoTemplet = "当前幻灯片母版中未将插入的图片位置移动至右上角";
                        sp1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (String s in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点1.2


                    #region 评分点1.3

                    try
                    {
                        // Uses CheckTitleStyle with a single key, the spc attribute of the level-1
                        // default run properties under the title style. As in the master picture
                        // checks, null is passed as the third argument.
                        ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, new List<String> { "titleStyle_lvl1pPr_defRPr_spc" }));
                        sp1_3.Description = "应将母版标题样式的字符间距设置为“加宽5磅”";
                        sp1_3.Solution = "";
                        sp1_3.TotalSocre = 0.3;
                        sp1_3.WrongInfoTemplet = "当前母版标题样式的字符间距未设置为“加宽5磅”";
                        sp1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (String s in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点1.3


                    #region 评分点2.1.1
                    try
                    {
                        // First of five points, 2.1.1 to 2.1.5, that call
                        // CheckBackgroundPropertiesInFormat with the same null argument and the
                        // layout name "标题幻灯片". They differ only in their key lists, so each grades
                        // a separate part of the same layout background, starting here with the
                        // gradFill entry.
                        ScorePoint sp2_1_1 = new ScorePoint("2.1.1", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", new List<String> { "bg_bgPr_gradFill" }));
                        sp2_1_1.Description = "应在幻灯片母版中将“标题幻灯片”的背景颜色设置为“渐变填充”";
                        sp2_1_1.Solution = "";
                        sp2_1_1.TotalSocre = 0.3;
                        sp2_1_1.WrongInfoTemplet = "当前幻灯片母版中“标题幻灯片”的背景颜色未设置为“渐变填充”";
                        sp2_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_1_1.getResult());
                        totalScore += sp2_1_1.getUserScore();
                        foreach (String s in sp2_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.1.1


                    #region 评分点2.1.2
                    try
                    {
                        // Asks for the lin ang entry under the same gradient fill that 2.1.1
                        // checks. The Description names a linear gradient pointing down.
                        ScorePoint sp2_1_2 = new ScorePoint("2.1.2", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", new List<String> { "bg_bgPr_gradFill_lin_ang" }));
                        sp2_1_2.Description = "“标题幻灯片”的背景颜色渐变样式应设置为“线性渐变”下的“向下”";
                        sp2_1_2.Solution = "";
                        sp2_1_2.TotalSocre = 0.3;
                        sp2_1_2.WrongInfoTemplet = "当前“标题幻灯片”的背景颜色渐变样式未设置为“线性渐变”下的“向下”";
                        sp2_1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_1_2.getResult());
                        totalScore += sp2_1_2.getUserScore();
                        foreach (String s in sp2_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.1.2


                    #region 评分点2.1.3
                    try
                    {
                        // Requests only the pos values of stops gs0 and gs1. The Description asks
                        // for just the first and last stops to remain, and these two keys are what
                        // this point passes on for that. It carries a 0.5 weight.
                        ScorePoint sp2_1_3 = new ScorePoint("2.1.3", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", new List<String> { "bg_bgPr_gradFill_gsLst_gs0_pos", "bg_bgPr_gradFill_gsLst_gs1_pos" }));
                        sp2_1_3.Description = "在对象属性窗格中应将中间的两个停止点删除，只保留最前和最后两个停止点";
                        sp2_1_3.Solution = "";
                        sp2_1_3.TotalSocre = 0.5;
                        sp2_1_3.WrongInfoTemplet = "当前母版“标题幻灯片”背景颜色的对象属性窗格中，未将中间的两个停止点删除，只保留最前和最后两个停止点";
                        sp2_1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_1_3.getResult());
                        totalScore += sp2_1_3.getUserScore();
                        foreach (String s in sp2_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.1.3


                    #region 评分点2.1.4
                    try
                    {
                        // Lists three keys of the first stop together: the scheme colour value,
                        // lumMod and lumOff. All three belong to this one point, so none of them
                        // earns a separate score.
                        ScorePoint sp2_1_4 = new ScorePoint("2.1.4", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", new List<String> { "bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val", "bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val" }));
                        sp2_1_4.Description = "在对象属性窗格中应将第一个停止点的色标颜色设置为“黑色，文本1”";
                        sp2_1_4.Solution = "";
                        sp2_1_4.TotalSocre = 0.3;
                        sp2_1_4.WrongInfoTemplet = "当前母版“标题幻灯片”背景颜色的对象属性窗格中，第一个停止点的色标颜色未设置为“黑色，文本1”";
                        sp2_1_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_1_4.getResult());
                        totalScore += sp2_1_4.getUserScore();
                        foreach (String s in sp2_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.1.4


                    #region 评分点2.1.5
                    try
                    {
                        // Mirrors 2.1.4 for stop gs1, the second stop. The lumMod and lumOff keys
                        // are where the "浅色15%" part of the Description would appear in the
                        // extracted data.
                        ScorePoint sp2_1_5 = new ScorePoint("2.1.5", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", new List<String> { "bg_bgPr_gradFill_gsLst_gs1_schemeClr_val", "bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumMod_val", "bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumOff_val" }));
                        sp2_1_5.Description = "在对象属性窗格中应将第二个停止点的色标颜色设置为“黑色，文本1，浅色15%”";
                        sp2_1_5.Solution = "";
                        sp2_1_5.TotalSocre = 0.3;
                        sp2_1_5.WrongInfoTemplet = "当前母版“标题幻灯片”背景颜色的对象属性窗格中，第二个停止点的色标颜色未设置为“黑色，文本1，浅色15%”";
                        sp2_1_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_1_5.getResult());
                        totalScore += sp2_1_5.getUserScore();
                        foreach (String s in sp2_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.5异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.1.5


                    #region 评分点2.1.6
                    try
                    {
                        // The lambda reads only the document it is passed by ref, never user_doc
                        // or answer_doc directly, so the same extraction serves whichever document
                        // CheckOpenXmlElementProperties hands it. If GetSlideLayout returns null,
                        // reading currentLayout.LocalName throws NullReferenceException and the
                        // catch records a 2.1.6 exception.
                        ScorePoint sp2_1_6 = new ScorePoint("2.1.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            // Receives every attribute that GetCurrentElementAttributes collects
                            // from the layout element. Only one of them is copied into
                            // currentProperties, so other layout attributes never reach the
                            // comparison.
                            JObject tempProperties = new JObject();
                            SlideLayout currentLayout = Common.GetSlideLayout(ref doc, null, "标题幻灯片");
                            Common.GetCurrentElementAttributes(currentLayout, currentLayout.LocalName, ref tempProperties);
                            // When the layout has no showMasterSp attribute, the lambda returns an
                            // empty object instead of a key with a default value.
                            if (tempProperties["sldLayout_showMasterSp"] != null)
                            {
                                currentProperties.Add("sldLayout_showMasterSp", tempProperties["sldLayout_showMasterSp"]);
                            }
                            return currentProperties;
                        }));
                        sp2_1_6.Description = "在对象属性窗格中应将隐藏背景图形复选框勾选";
                        sp2_1_6.Solution = "";
                        sp2_1_6.TotalSocre = 0.5;
                        sp2_1_6.WrongInfoTemplet = "当前母版“标题幻灯片”背景颜色的对象属性窗格中，未勾选隐藏背景图形复选框";
                        sp2_1_6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_1_6.getResult());
                        totalScore += sp2_1_6.getUserScore();
                        foreach (String s in sp2_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.6异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.1.6


                    #region 评分点2.2.1
                    try
                    {
                        // Collects the same gradient-stop keys from two placeholders of the
                        // "标题幻灯片" layout into one object. Values are stored with the indexer, so a
                        // repeated key overwrites instead of throwing.
                        ScorePoint sp2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            // Nine keys covering three stops: gs0 has pos, val and lumMod; gs1 has
                            // pos and val; gs2 has pos, val, lumMod and lumOff. Any key a shape
                            // lacks is skipped below, not recorded as null.
                            List<String> xPaths = new List<string>
                            {
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs0_pos",
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs0_schemeClr_val",
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs0_schemeClr_lumMod_val",
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs1_pos",
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs1_schemeClr_val",
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs2_pos",
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs2_schemeClr_val",
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs2_schemeClr_lumMod_val",
                                "sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs2_schemeClr_lumOff_val",
                            };
                            // Finds the title placeholder by the type "title" and the names "标题"
                            // or "Title", passing an empty string as the fourth argument. The
                            // subtitle lookup below uses the type "body" with different names.
                            JObject titleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "标题幻灯片", "", "title", new List<String> { "标题", "Title" });
                            foreach (String xPath in xPaths)
                            {
                                // Missing entries are skipped, so a shape without a gradient
                                // contributes no keys instead of empty values.
                                if (titleProperties[xPath] != null)
                                {
                                    currentProperties[xPath] = titleProperties[xPath];
                                }
                            }
                            // Looks up the body placeholder with the names "文本" or "副标题". These
                            // names differ from those used for the "节标题" layout later, which are
                            // "文本" and "内容".
                            JObject subTitleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "标题幻灯片", "", "body", new List<String> { "文本", "副标题" }); ;
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    // The "sub_" prefix keeps the subtitle's values apart from the
                                    // title's under the same key. For example, the title's gs0 pos
                                    // stays under its own key while the subtitle's is stored as
                                    // "sub_sp_txBody_lstStyle_lvl1pPr_defRPr_gradFill_gsLst_gs0_pos".
                                    // Without the prefix, the indexer would silently replace the
                                    // title value.
                                    currentProperties["sub_" + xPath] = subTitleProperties[xPath];
                                }
                            }
                            return currentProperties;
                        }));
                        sp2_2_1.Description = "应在幻灯片母版中将“标题幻灯片”的主标题和副标题设置艺术字样式为“渐变填充-番茄红”";
                        sp2_2_1.Solution = "";
                        sp2_2_1.TotalSocre = 0.3;
                        sp2_2_1.WrongInfoTemplet = "当前幻灯片母版中“标题幻灯片”的主标题和副标题未设置艺术字样式为“渐变填充-番茄红”";
                        sp2_2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_2_1.getResult());
                        totalScore += sp2_2_1.getUserScore();
                        foreach (String s in sp2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.2.1


                    #region 评分点2.2.2
                    try
                    {
                        // Gathers animation keys for the title and the subtitle of "标题幻灯片" into
                        // one object. Unlike 2.2.1, it uses Add, so the key sets of the two shapes
                        // must not overlap.
                        ScorePoint sp2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            // The list carries keys prefixed 1_ and 2_. Both lookups filter
                            // through the whole list, and each shape's result decides which of the
                            // prefixes it actually supplies.
                            List<String> xPaths = new List<string>
                            {
                                "1_anim0_tavLst_tav0_val_strVal_val",
                                "1_anim0_tavLst_tav1_val_strVal_val",
                                "1_anim1_tavLst_tav0_val_strVal_val",
                                "1_anim1_tavLst_tav1_val_strVal_val",
                                "1_animEffect_transition",
                                "1_animEffect_filter",
                                "2_anim0_tavLst_tav0_val_strVal_val",
                                "2_anim0_tavLst_tav1_val_strVal_val",
                                "2_anim1_tavLst_tav0_val_strVal_val",
                                "2_anim1_tavLst_tav1_val_strVal_val",
                                "2_animEffect_transition",
                                "2_animEffect_filter"
                            };
                            // The index list {1} and the "title" placeholder go together here,
                            // while the subtitle call below uses {2}. Both calls pass 1, 1 and
                            // true in the same positions.
                            JObject titleProperties = GetPrs.GetShapeAnimationsInFormat(ref doc, null, "标题幻灯片", "", "title", new List<String> { "标题", "Title" }, 1, 1, new List<int> { 1 }, true);
                            foreach (String xPath in xPaths)
                            {
                                if (titleProperties[xPath] != null)
                                {
                                    // JObject.Add throws ArgumentException when the key is already
                                    // present. If the subtitle result repeated a key already taken
                                    // from the title, the point would end in its catch block
                                    // instead of being scored.
                                    currentProperties.Add(xPath, titleProperties[xPath]);
                                }
                            }
                            JObject subTitleProperties = GetPrs.GetShapeAnimationsInFormat(ref doc, null, "标题幻灯片", "", "body", new List<String> { "文本", "副标题" }, 1, 1, new List<int> { 2 }, true);
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            return currentProperties;
                        }));
                        sp2_2_2.Description = "应在幻灯片母版中将“标题幻灯片”的主标题和副标题添加动画为“进入”下的“展开”";
                        sp2_2_2.Solution = "";
                        sp2_2_2.TotalSocre = 0.3;
                        sp2_2_2.WrongInfoTemplet = "当前幻灯片母版中“标题幻灯片”的主标题和副标题未添加动画为“进入”下的“展开”";
                        sp2_2_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_2_2.getResult());
                        totalScore += sp2_2_2.getUserScore();
                        foreach (String s in sp2_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.2.2


                    #region 评分点2.2.3
                    try
                    {
                        // Keeps only the set_cBhvr_cTn_dur key from each shape, each under its own
                        // 1_ or 2_ prefix. A shape that lacks the key simply leaves it out, so the
                        // result can hold zero, one or two entries.
                        ScorePoint sp2_2_3 = new ScorePoint("2.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapeAnimationsInFormat(ref doc, null, "标题幻灯片", "", "title", new List<String> { "标题", "Title" }, 1, 1, new List<int> { 1 }, true);
                            if (titleProperties["1_set_cBhvr_cTn_dur"] != null)
                            {
                                currentProperties.Add("1_set_cBhvr_cTn_dur", titleProperties["1_set_cBhvr_cTn_dur"]);
                            }
                            JObject subTitleProperties = GetPrs.GetShapeAnimationsInFormat(ref doc, null, "标题幻灯片", "", "body", new List<String> { "文本", "副标题" }, 1, 1, new List<int> { 2 }, true);
                            if (subTitleProperties["2_set_cBhvr_cTn_dur"] != null)
                            {
                                currentProperties.Add("2_set_cBhvr_cTn_dur", subTitleProperties["2_set_cBhvr_cTn_dur"]);
                            }
                            return currentProperties;
                        }));
                        sp2_2_3.Description = "“标题幻灯片”的主标题和副标题动画效果的速度应设置为“非常快”";
                        sp2_2_3.Solution = "";
                        sp2_2_3.TotalSocre = 0.3;
                        sp2_2_3.WrongInfoTemplet = "当前“标题幻灯片”的主标题和副标题动画效果的速度未设置为“非常快”";
                        sp2_2_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_2_3.getResult());
                        totalScore += sp2_2_3.getUserScore();
                        foreach (String s in sp2_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.2.3


                    #region 评分点2.2.4
                    try
                    {
                        // Only the subtitle is checked, through its "2_" nodeType key. The index 2
                        // matches the one the subtitle uses in 2.2.2, and here the names list puts
                        // "副标题" before "文本".
                        ScorePoint sp2_2_4 = new ScorePoint("2.2.4", CheckPrs.CheckShapeAnimationsInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", "", "body", new List<String> { "副标题", "文本" }, 1, 1, new List<int> { 2 }, true, new List<string> { "2_cTn_nodeType" }));
                        sp2_2_4.Description = "“标题幻灯片”的副标题动画效果的开始方式应设置为“之后”";
                        sp2_2_4.Solution = "";
                        sp2_2_4.TotalSocre = 0.3;
                        sp2_2_4.WrongInfoTemplet = "当前“标题幻灯片”的副标题动画效果的开始方式未设置为“之后”";
                        sp2_2_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_2_4.getResult());
                        totalScore += sp2_2_4.getUserScore();
                        foreach (String s in sp2_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.2.4


                    #region 评分点2.2.5
                    try
                    {
                        // Renames the index-prefixed iterate keys into title_ and subTitle_ names.
                        // For example, "1_iterate_tmPct_val" from the title becomes
                        // "title_iterate_tmPct_val" and "2_iterate_type" from the subtitle becomes
                        // "subTitle_iterate_type". The object holds at most four keys, and the
                        // point carries a 0.5 weight.
                        ScorePoint sp2_2_5 = new ScorePoint("2.2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapeAnimationsInFormat(ref doc, null, "标题幻灯片", "", "title", new List<String> { "标题", "Title" }, 1, 1, new List<int> { 1 }, true);
                            if (titleProperties["1_iterate_type"] != null)
                            {
                                currentProperties.Add("title_iterate_type", titleProperties["1_iterate_type"]);
                            }
                            if (titleProperties["1_iterate_tmPct_val"] != null)
                            {
                                currentProperties.Add("title_iterate_tmPct_val", titleProperties["1_iterate_tmPct_val"]);
                            }
                            JObject subTitleProperties = GetPrs.GetShapeAnimationsInFormat(ref doc, null, "标题幻灯片", "", "body", new List<String> { "文本", "副标题" }, 1, 1, new List<int> { 2 }, true);
                            if (subTitleProperties["2_iterate_type"] != null)
                            {
                                currentProperties.Add("subTitle_iterate_type", subTitleProperties["2_iterate_type"]);
                            }
                            if (subTitleProperties["2_iterate_tmPct_val"] != null)
                            {
                                currentProperties.Add("subTitle_iterate_tmPct_val", subTitleProperties["2_iterate_tmPct_val"]);
                            }
                            return currentProperties;
                        }));
                        sp2_2_5.Description = "“标题幻灯片”的主标题和副标题动画效果的动画文本应设置为“按字母20%延迟发送”";
                        sp2_2_5.Solution = "";
                        sp2_2_5.TotalSocre = 0.5;
                        sp2_2_5.WrongInfoTemplet = "当前“标题幻灯片”的主标题和副标题动画效果的动画文本未设置为“按字母20%延迟发送”";
                        sp2_2_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp2_2_5.getResult());
                        totalScore += sp2_2_5.getUserScore();
                        foreach (String s in sp2_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.5异常!(" + e.Message + ")");
                    }
                    #endregion 评分点2.2.5


                    #region 评分点3.1.1
                    try
                    {
                        // Points 3.1.1 to 3.1.4 read the title and body placeholders of the "节标题"
                        // layout. Here the body is matched by the names "文本" or "内容". Each shape's
                        // value is re-keyed with a title or subtitle prefix, so both fit in one
                        // object.
                        ScorePoint sp3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "节标题", "", "title", new List<String> { "标题", "Title" });
                            // Only the bodyPr vert attribute of each text body is taken. An absent
                            // attribute means the key is not added at all.
                            if (titleProperties["sp_txBody_bodyPr_vert"] != null)
                            {
                                currentProperties.Add("ctrTitle_vert", titleProperties["sp_txBody_bodyPr_vert"]);
                            }
                            JObject subTitleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "节标题", "", "body", new List<String> { "文本", "内容" });
                            if (subTitleProperties["sp_txBody_bodyPr_vert"] != null)
                            {
                                currentProperties.Add("subTitle_vert", subTitleProperties["sp_txBody_bodyPr_vert"]);
                            }
                            return currentProperties;
                        }));
                        sp3_1_1.Description = "应在幻灯片母版中将“节标题版式”的标题和文本占位符中的文字方向全部设置为“竖排”";
                        sp3_1_1.Solution = "";
                        sp3_1_1.TotalSocre = 0.3;
                        sp3_1_1.WrongInfoTemplet = "当前幻灯片母版中“节标题”版式的标题和文本占位符中的文字方向未设置为“竖排”";
                        sp3_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp3_1_1.getResult());
                        totalScore += sp3_1_1.getUserScore();
                        foreach (String s in sp3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点3.1.1

                    #region 评分点3.1.2
                    try
                    {
                        // Copies each placeholder's xfrm ext cy unchanged, with no rounding or
                        // unit conversion in this lambda. The result therefore holds the stored
                        // height values themselves.
                        ScorePoint sp3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "节标题", "", "title", new List<String> { "标题", "Title" });
                            if (titleProperties["sp_spPr_xfrm_ext_cy"] != null)
                            {
                                currentProperties.Add("title_ext_cy", titleProperties["sp_spPr_xfrm_ext_cy"]);
                            }
                            JObject subTitleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "节标题", "", "body", new List<String> { "文本", "内容" });
                            if (subTitleProperties["sp_spPr_xfrm_ext_cy"] != null)
                            {
                                currentProperties.Add("subTitle_ext_cy", subTitleProperties["sp_spPr_xfrm_ext_cy"]);
                            }
                            return currentProperties;
                        }));
                        sp3_1_2.Description = "“节标题版式”中的占位符尺寸高度均应设置为“15cm”";
                        sp3_1_2.Solution = "";
                        sp3_1_2.TotalSocre = 0.3;
                        sp3_1_2.WrongInfoTemplet = "当前“节标题”版式中的占位符尺寸高度未设置为“15cm”";
                        sp3_1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp3_1_2.getResult());
                        totalScore += sp3_1_2.getUserScore();
                        foreach (String s in sp3_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点3.1.2

                    #region 评分点3.1.3
                    try
                    {
                        // Same pattern as 3.1.2 but for ext cx, the width entry. Title and body
                        // values again go under separate renamed keys.
                        ScorePoint sp3_1_3 = new ScorePoint("3.1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "节标题", "", "title", new List<String> { "标题", "Title" });
                            if (titleProperties["sp_spPr_xfrm_ext_cx"] != null)
                            {
                                currentProperties.Add("title_ext_cx", titleProperties["sp_spPr_xfrm_ext_cx"]);
                            }
                            JObject subTitleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "节标题", "", "body", new List<String> { "文本", "内容" });
                            if (subTitleProperties["sp_spPr_xfrm_ext_cx"] != null)
                            {
                                currentProperties.Add("subTitle_ext_cx", subTitleProperties["sp_spPr_xfrm_ext_cx"]);
                            }
                            return currentProperties;
                        }));
                        sp3_1_3.Description = "“节标题版式”中的占位符尺寸宽度均应设置为“3cm”";
                        sp3_1_3.Solution = "";
                        sp3_1_3.TotalSocre = 0.3;
                        sp3_1_3.WrongInfoTemplet = "当前“节标题”版式中的占位符尺寸宽度未设置为“3cm”";
                        sp3_1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp3_1_3.getResult());
                        totalScore += sp3_1_3.getUserScore();
                        foreach (String s in sp3_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点3.1.3

                    #region 评分点3.1.4
                    try
                    {
                        // This lambda records only whether each placeholder's x offset passed a
                        // fixed threshold, never the offset itself. A shape below its threshold
                        // simply adds no key.
                        ScorePoint sp3_1_4 = new ScorePoint("3.1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "节标题", "", "title", new List<String> { "标题", "Title" });
                            // int.Parse throws on text that is not an integer or does not fit in
                            // int. The catch then reports a 3.1.4 exception. For example, an
                            // offset of "6000000" is greater than 5638820 and yields title_off_x
                            // true, while "5638820" itself is not greater and adds nothing.
                            if (titleProperties["sp_spPr_xfrm_off_x"] != null && int.Parse(titleProperties["sp_spPr_xfrm_off_x"].ToString()) > 5638820)
                            {
                                currentProperties.Add("title_off_x", true);
                            }
                            JObject subTitleProperties = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "节标题", "", "body", new List<String> { "文本", "内容" });
                            // The body placeholder uses a lower threshold, 2648605. A body offset
                            // of "3000000" therefore passes, and "2648605" does not.
                            if (subTitleProperties["sp_spPr_xfrm_off_x"] != null && int.Parse(subTitleProperties["sp_spPr_xfrm_off_x"].ToString()) > 2648605)
                            {
                                currentProperties.Add("subTitle_off_x", true);
                            }
                            return currentProperties;
                        }));
                        sp3_1_4.Description = "“节标题版式”中的占位符应移动至右侧";
                        sp3_1_4.Solution = "";
                        sp3_1_4.TotalSocre = 0.3;
                        sp3_1_4.WrongInfoTemplet = "当前“节标题版式”中的占位符未移动至右侧";
                        sp3_1_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp3_1_4.getResult());
                        totalScore += sp3_1_4.getUserScore();
                        foreach (String s in sp3_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点3.1.4


                    #region 评分点3.2.1
                    try
                    {
                        // Uses the R variant of GetShapeAnimationsInFormat, which takes no
                        // trailing bool. Both shapes are read with index list {1}, so both results
                        // use the "1_" prefix. The subtitle's values are re-keyed to "2_" below so
                        // they do not land on the title's entries.
                        ScorePoint sp3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapeAnimationsInFormatR(ref doc, null, "节标题", "", "title", new List<String> { "标题", "Title" }, 1, 1, new List<int> { 1 });
                            if (titleProperties["1_animEffect_transition"] != null)
                            {
                                currentProperties["1_animEffect_transition"] = titleProperties["1_animEffect_transition"];
                            }
                            if (titleProperties["1_animEffect_filter"] != null)
                            {
                                // Reduces the filter to a bool that is true when its text contains
                                // "wipe" anywhere, and false otherwise. Any direction suffix is
                                // ignored here and left to 3.2.2.
                                currentProperties["1_animEffect_filter"] = titleProperties["1_animEffect_filter"].ToString().Contains("wipe");
                            }
                            JObject subTitleProperties = GetPrs.GetShapeAnimationsInFormatR(ref doc, null, "节标题", "", "body", new List<String> { "文本", "内容" }, 1, 1, new List<int> { 1 });
                            if (subTitleProperties["1_animEffect_transition"] != null)
                            {
                                currentProperties["2_animEffect_transition"] = subTitleProperties["1_animEffect_transition"];
                            }
                            if (subTitleProperties["1_animEffect_filter"] != null)
                            {
                                currentProperties["2_animEffect_filter"] = subTitleProperties["1_animEffect_filter"].ToString().Contains("wipe");
                            }
                            return currentProperties;
                        }));
                        sp3_2_1.Description = "应为“节标题版式”的标题和文本添加动画为“进入”下的“擦除”";
                        sp3_2_1.Solution = "";
                        sp3_2_1.TotalSocre = 0.3;
                        sp3_2_1.WrongInfoTemplet = "当前“节标题”版式的标题和文本未添加动画为“进入”下的“擦除”";
                        sp3_2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp3_2_1.getResult());
                        totalScore += sp3_2_1.getUserScore();
                        foreach (String s in sp3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点3.2.1


                    #region 评分点3.2.2
                    try
                    {
                        // Unlike 3.2.1, the filter text is copied whole. Anything after "wipe" in
                        // the value therefore reaches the checker.
                        ScorePoint sp3_2_2 = new ScorePoint("3.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapeAnimationsInFormatR(ref doc, null, "节标题", "", "title", new List<String> { "标题", "Title" }, 1, 1, new List<int> { 1 });
                            if (titleProperties["1_animEffect_filter"] != null)
                            {
                                currentProperties["1_animEffect_filter"] = titleProperties["1_animEffect_filter"];
                            }
                            JObject subTitleProperties = GetPrs.GetShapeAnimationsInFormatR(ref doc, null, "节标题", "", "body", new List<String> { "文本", "内容" }, 1, 1, new List<int> { 1 });
                            if (subTitleProperties["1_animEffect_filter"] != null)
                            {
                                currentProperties["2_animEffect_filter"] = subTitleProperties["1_animEffect_filter"];
                            }
                            return currentProperties;
                        }));
                        sp3_2_2.Description = "应将“节标题版式”的标题和文本动画效果的方向设置为“自顶部”";
                        sp3_2_2.Solution = "";
                        sp3_2_2.TotalSocre = 0.3;
                        sp3_2_2.WrongInfoTemplet = "当前“节标题”版式的标题和文本动画效果的方向未设置为“自顶部”";
                        sp3_2_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp3_2_2.getResult());
                        totalScore += sp3_2_2.getUserScore();
                        foreach (String s in sp3_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点3.2.2


                    #region 评分点3.2.3
                    try
                    {
                        // Takes the set behaviour duration from each placeholder. The subtitle's
                        // "1_" key is again renamed to "2_" so it sits beside the title's.
                        ScorePoint sp3_2_3 = new ScorePoint("3.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject titleProperties = GetPrs.GetShapeAnimationsInFormatR(ref doc, null, "节标题", "", "title", new List<String> { "标题", "Title" }, 1, 1, new List<int> { 1 });
                            if (titleProperties["1_set_cBhvr_cTn_dur"] != null)
                            {
                                currentProperties["1_set_cBhvr_cTn_dur"] = titleProperties["1_set_cBhvr_cTn_dur"];
                            }
                            JObject subTitleProperties = GetPrs.GetShapeAnimationsInFormatR(ref doc, null, "节标题", "", "body", new List<String> { "文本", "内容" }, 1, 1, new List<int> { 1 });
                            if (subTitleProperties["1_set_cBhvr_cTn_dur"] != null)
                            {
                                currentProperties["2_set_cBhvr_cTn_dur"] = subTitleProperties["1_set_cBhvr_cTn_dur"];
                            }
                            return currentProperties;
                        }));
                        sp3_2_3.Description = "应将“节标题版式”的标题和文本动画效果的速度设置为“快速”";
                        sp3_2_3.Solution = "";
                        sp3_2_3.TotalSocre = 0.3;
                        sp3_2_3.WrongInfoTemplet = "当前“节标题”版式的标题和文本动画效果的速度未设置为“快速”";
                        sp3_2_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp3_2_3.getResult());
                        totalScore += sp3_2_3.getUserScore();
                        foreach (String s in sp3_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点3.2.3

                    #region 评分点3.2.4
                    try
                    {
                        // Checks only the body placeholder's nodeType, with index 1 and key
                        // "1_cTn_nodeType". In the "节标题" layout the body is read at index 1, while
                        // in 2.2.4 it is read at index 2.
                        ScorePoint sp3_2_4 = new ScorePoint("3.2.4", CheckPrs.CheckShapeAnimationsInFormatR(ref user_doc, ref answer_doc, null, "节标题", "", "body", new List<String> { "文本", "内容" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_nodeType" }));
                        sp3_2_4.Description = "“节标题版式”的文本动画效果的开始方式应设置为“之后”";
                        sp3_2_4.Solution = "";
                        sp3_2_4.TotalSocre = 0.3;
                        sp3_2_4.WrongInfoTemplet = "当前“节标题”版式的文本动画效果的开始方式未设置为“之后”";
                        sp3_2_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp3_2_4.getResult());
                        totalScore += sp3_2_4.getUserScore();
                        foreach (String s in sp3_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点3.2.4


                    #region 评分点4.1
                    try
                    {
                        // The slide lists of 4.1, 4.2 and 4.3 are disjoint and together cover
                        // slides 2 to 13. Slides 1 and 14 are not part of any layout point. Each
                        // call passes false as its last argument.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3, 5, 9 }, false));
                        sp4_1.Description = "幻灯片3、5、9的版式应设置为“节标题”版式";
                        sp4_1.Solution = "";
                        sp4_1.TotalSocre = 0.3;
                        sp4_1.WrongInfoTemplet = "当前幻灯片3、5、9的版式未设置为“节标题”版式";
                        sp4_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (String s in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点4.1


                    #region 评分点4.2
                    try
                    {
                        // Five slides are graded as one point, so they share a single 0.3 weight
                        // and a single WrongInfoTemplet.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2, 10, 11, 12, 13 }, false));
                        sp4_2.Description = "幻灯片2、10、11、12、13的版式应设置为“空白”版式";
                        sp4_2.Solution = "";
                        sp4_2.TotalSocre = 0.3;
                        sp4_2.WrongInfoTemplet = "当前幻灯片2、10、11、12、13的版式未设置为“空白”版式";
                        sp4_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (String s in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点4.2


                    #region 评分点4.3
                    try
                    {
                        // Covers the four slides not claimed by 4.1 or 4.2 in the 2 to 13 range.
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4, 6, 7, 8 }, false));
                        sp4_3.Description = "幻灯片4、6、7、8的版式应设置为“仅标题”版式";
                        sp4_3.Solution = "";
                        sp4_3.TotalSocre = 0.3;
                        sp4_3.WrongInfoTemplet = "当前幻灯片4、6、7、8的版式未设置为“仅标题”版式";
                        sp4_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (String s in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点4.3


                    #region 评分点5.1
                    try
                    {
                        // Points 5.1 to 5.3 all look at slide 2 with the key "2_hlink". They
                        // differ only in the second and fourth of the four numbers after the slide
                        // number. The Description of each names a different target slide: 3, 5 and
                        // 9.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 3000000, 3000000, 12192000, 4200000, new List<string>() { "2_hlink" }));
                        sp5_1.Description = "第2张幻灯片的段落文本“第壹章 发现...”应超链接到本文档中的第3张幻灯片";
                        sp5_1.Solution = "";
                        sp5_1.TotalSocre = 0.3;
                        sp5_1.WrongInfoTemplet = "当前第2张幻灯片的段落文本“第壹章 发现...”未超链接到本文档中的第3张幻灯片";
                        sp5_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (String s in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点5.1


                    #region 评分点5.2
                    try
                    {
                        // Changes only the second number, to 4200000, and the fourth, to 5400000,
                        // compared with 5.1.
                        ScorePoint sp5_2 = new ScorePoint("5.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 3000000, 4200000, 12192000, 5400000, new List<string>() { "2_hlink" }));
                        sp5_2.Description = "第2张幻灯片的段落文本“第贰章 中纹...”应超链接到本文档中的第5张幻灯片";
                        sp5_2.Solution = "";
                        sp5_2.TotalSocre = 0.3;
                        sp5_2.WrongInfoTemplet = "当前第2张幻灯片的段落文本“第贰章 中纹...”未超链接到本文档中的第5张幻灯片";
                        sp5_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (String s in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点5.2


                    #region 评分点5.3
                    try
                    {
                        // Its second number, 4800000, is below 5.2's fourth number, 5400000, so
                        // the numeric ranges given to 5.2 and 5.3 overlap.
                        ScorePoint sp5_3 = new ScorePoint("5.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 3000000, 4800000, 12192000, 6858000, new List<string>() { "2_hlink" }));
                        sp5_3.Description = "第2张幻灯片的段落文本“第叁章 中纹...”应超链接到本文档中的第9张幻灯片";
                        sp5_3.Solution = "";
                        sp5_3.TotalSocre = 0.3;
                        sp5_3.WrongInfoTemplet = "当前第2张幻灯片的段落文本“第叁章 中纹...”未超链接到本文档中的第9张幻灯片";
                        sp5_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp5_3.getResult());
                        totalScore += sp5_3.getUserScore();
                        foreach (String s in sp5_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点5.3


                    #region 评分点5.4
                    try
                    {
                        // Reads a picture in the "节标题" layout instead of a slide, with null as the
                        // third argument. The key is "hlink", without the index prefix used on
                        // slides.
                        ScorePoint sp5_4 = new ScorePoint("5.4", CheckPrs.CheckPicturePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "节标题", 0, 3000000, 4000000, 6858036, new List<string>() { "hlink" }));
                        sp5_4.Description = "应为节标题版式左下角的图片插入动作鼠标单击时链接到幻灯片下的第2张幻灯片";
                        sp5_4.Solution = "";
                        sp5_4.TotalSocre = 0.5;
                        sp5_4.WrongInfoTemplet = "当前节标题左下角的图片未插入动作：鼠标单击时链接到幻灯片下的第2张幻灯片";
                        sp5_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp5_4.getResult());
                        totalScore += sp5_4.getUserScore();
                        foreach (String s in sp5_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点5.4


                    #region 评分点6.1
                    try
                    {
                        // Checks the SmartArt layout part on slide 4. The call passes 0, 0,
                        // 12192000 and 6858000 plus a trailing 1; 6.4 reuses these five numbers
                        // for GetGraphicFrameOfSmartArt.
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 4, 0, 0, 12192000, 6858000, 1));
                        sp6_1.Description = "第4张幻灯片中应插入样式为“梯形列表”的智能图形";
                        sp6_1.Solution = "";
                        sp6_1.TotalSocre = 0.3;
                        sp6_1.WrongInfoTemplet = "当前第4张幻灯片中未插入样式为“梯形列表”的智能图形";
                        sp6_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (String s in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点6.1

                    #region 评分点6.2
                    try
                    {
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            // Looks up the SmartArt data part on slide 4. The fifth number here is
                            // 9144000, while 6.1 and 6.4 use 6858000. If no part is found, the
                            // lambda returns an empty object.
                            DiagramDataPart ddp = Common.GetSmartArtDataPart(ref doc, 4, 0, 0, 12192000, 9144000, 1);
                            if (ddp != null)
                            {
                                String modelId = "";
                                PointList pointList = ddp.DataModelRoot.PointList;
                                ConnectionList connectionList = ddp.DataModelRoot.ConnectionList;
                                // Keeps only connections whose Type attribute is absent. In
                                // DiagramML an untyped connection defaults to a parent-of link, so
                                // these are the hierarchy edges.
                                IEnumerable<Connection> connections = from cnx in connectionList.Elements<Connection>() where cnx.Type == null select cnx;
                                // Treats the first Point in the point list as the root. If the
                                // list is empty, modelId stays "" and, barring a connection whose
                                // source id is also "", no child matches.
                                DocumentFormat.OpenXml.Drawing.Diagrams.Point pnt = pointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().FirstOrDefault();
                                if (pnt != null)
                                {
                                    modelId = pnt.ModelId;
                                }
                                // SourceId.ToString() throws NullReferenceException when a
                                // connection has no srcId attribute, and the catch turns that into
                                // a 6.2 exception message. Each match is a direct child of the
                                // root.
                                IEnumerable<Connection> connections1 = connections.Where(cnx => cnx.SourceId.ToString() == modelId);
                                // Numbers the root's children 0, 1, 2 in connection-list order and
                                // first stores each child's model id as the value. Count() and
                                // ElementAt re-run the query on every pass, but the result is the
                                // same ordered list.
                                for (int i = 0; i < connections1.Count(); i++)
                                {
                                    currentProperties.Add(i.ToString(), connections1.ElementAt(i).DestinationId.ToString());
                                }
                                // Replaces each stored child id with text built from that child
                                // and its own direct children, so only two levels below the root
                                // are captured. Deeper descendants do not appear.
                                foreach (KeyValuePair<string, JToken> kp in currentProperties)
                                {
                                    string result = "";
                                    List<string> nodeId = new List<string>();
                                    nodeId.Add(kp.Value.ToString());
                                    // The string conversion of SourceId yields null for a missing
                                    // id, so such connections just fail to match here instead of
                                    // throwing.
                                    foreach (Connection connection in connections.Where(cnx => (string)cnx.SourceId == kp.Value.ToString()))
                                    {
                                        nodeId.Add(connection.DestinationId.ToString());
                                    }
                                    foreach (String mdId in nodeId)
                                    {
                                        // Takes the first point with this model id whose InnerText
                                        // is non-empty. Points with no text are skipped and add
                                        // nothing to the string.
                                        DocumentFormat.OpenXml.Drawing.Diagrams.Point temp = pointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(point => (string)point.ModelId == mdId && point.InnerText.Length > 0).FirstOrDefault();
                                        if (temp != null)
                                        {
                                            // Each text is followed by the marker "[换行]". For
                                            // example, a child "A" with children "A1" and "A2" in
                                            // that order becomes "A[换行]A1[换行]A2[换行]", and a child
                                            // with no children becomes "B[换行]".
                                            result = result + temp.InnerText + "[换行]";
                                        }
                                    }
                                    // Overwrites the id with the joined text under the same key.
                                    // The final object maps child positions to text, so both the
                                    // wording and the order of children affect it.
                                    currentProperties[kp.Key] = result;
                                }
                            }
                            return currentProperties;
                        }));
                        sp6_2.Description = "第4张幻灯片中的智能图形里的文本内容应与原来的一样且上下级关系不变";
                        sp6_2.Solution = "";
                        sp6_2.TotalSocre = 0.5;
                        sp6_2.WrongInfoTemplet = "当前第4张幻灯片中的智能图形里的文本内容与原来的不一致";
                        sp6_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        foreach (String s in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点6.2

                    #region 评分点6.3
                    try
                    {
                        // Checks the SmartArt colour on slide 4, passing -360000, -360000,
                        // 12552000 and 7218000 with a trailing 1. These numbers differ from those
                        // used in 6.1, 6.2 and 6.4.
                        ScorePoint sp6_3 = new ScorePoint("6.3", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000, 1));
                        sp6_3.Description = "第4张幻灯片中的智能图形颜色应设置为“彩色第四种预设颜色”";
                        sp6_3.Solution = "";
                        sp6_3.TotalSocre = 0.3;
                        sp6_3.WrongInfoTemplet = "当前第4张幻灯片中的智能图形颜色未设置为“彩色第四种预设颜色”";
                        sp6_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp6_3.getResult());
                        totalScore += sp6_3.getUserScore();
                        foreach (String s in sp6_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点6.3

                    #region 评分点6.4
                    try
                    {
                        ScorePoint sp6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            // The null-conditional chain yields null when there is no graphic
                            // frame or no Transform, and the lambda then returns an empty object.
                            // Cx and Cy are stored as their decimal strings, not as numbers.
                            DocumentFormat.OpenXml.Drawing.Extents ext = Common.GetGraphicFrameOfSmartArt(ref doc, 4, 0, 0, 12192000, 6858000, 1)?.Transform?.Extents;
                            if (ext != null)
                            {
                                currentProperties.Add("ext_cx", ext.Cx.ToString());
                                currentProperties.Add("ext_cy", ext.Cy.ToString());
                            }
                            return currentProperties;
                        }));
                        sp6_4.Description = "第4张幻灯片中的智能图形的高度应设置为“10cm”，宽度为“30cm”";
                        sp6_4.Solution = "";
                        sp6_4.TotalSocre = 0.3;
                        sp6_4.WrongInfoTemplet = "当前第4张幻灯片中的智能图形的高度未设置为“10cm”，宽度为“30cm”";
                        sp6_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp6_4.getResult());
                        totalScore += sp6_4.getUserScore();
                        foreach (String s in sp6_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点6.4

                    #region 评分点7.1.1
                    try
                    {
                        // Finds the shape on slide 6 by the name "四方连续图形", with the two strings
                        // before it left empty. It asks for five "1_" keys at once: transition,
                        // filter, tmFilter and both animScale by values, so all of them fall
                        // within one 0.3 point.
                        ScorePoint sp7_1_1 = new ScorePoint("7.1.1", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", "", new List<string>() { "四方连续图形" }, 1, 1, new List<int> { 1 }, new List<string>() { "1_animEffect_transition", "1_animEffect_filter", "1_animEffect_cBhvr_cTn_tmFilter", "1_animScale_by_x", "1_animScale_by_y" }));
                        sp7_1_1.Description = "第6张幻灯片右下角的四方连续图形应添加动画为“强调”下的“忽明忽暗”";
                        sp7_1_1.Solution = "";
                        sp7_1_1.TotalSocre = 0.3;
                        sp7_1_1.WrongInfoTemplet = "当前第6张幻灯片右下角的四方连续图形未添加动画为“强调”下的“忽明忽暗”";
                        sp7_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_1_1.getResult());
                        totalScore += sp7_1_1.getUserScore();
                        foreach (String s in sp7_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.1.1

                    #region 评分点7.1.2
                    try
                    {
                        // Same shape and index as 7.1.1, asking only for the animEffect duration.
                        ScorePoint sp7_1_2 = new ScorePoint("7.1.2", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", "", new List<string>() { "四方连续图形" }, 1, 1, new List<int> { 1 }, new List<string>() { "1_animEffect_cBhvr_cTn_dur" }));
                        sp7_1_2.Description = "第6张幻灯片右下角的四方连续图形动画的速度应设置为“非常快”";
                        sp7_1_2.Solution = "";
                        sp7_1_2.TotalSocre = 0.3;
                        sp7_1_2.WrongInfoTemplet = "当前第6张幻灯片右下角的四方连续图形动画的速度未设置为“非常快”";
                        sp7_1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_1_2.getResult());
                        totalScore += sp7_1_2.getUserScore();
                        foreach (String s in sp7_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.1.2

                    #region 评分点7.1.3
                    try
                    {
                        // Asks only for the repeatCount of the same animation. The Description
                        // expects it to repeat three times.
                        ScorePoint sp7_1_3 = new ScorePoint("7.1.3", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", "", new List<string>() { "四方连续图形" }, 1, 1, new List<int> { 1 }, new List<string>() { "1_cTn_repeatCount" }));
                        sp7_1_3.Description = "第6张幻灯片右下角的四方连续图形动画的效果应设置为重复“3”";
                        sp7_1_3.Solution = "";
                        sp7_1_3.TotalSocre = 0.3;
                        sp7_1_3.WrongInfoTemplet = "当前第6张幻灯片右下角的四方连续图形动画的效果未设置为重复“3”";
                        sp7_1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_1_3.getResult());
                        totalScore += sp7_1_3.getUserScore();
                        foreach (String s in sp7_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.1.3

                    #region 评分点7.1.4
                    try
                    {
                        // Switches to a picture on slide 6, identified by -360000, -360000,
                        // 12552000 and 7218000, with index list {2}. Points 7.1.5 to 7.1.7 reuse
                        // these arguments and change only the key. The tav0 entries here are float
                        // values, while the tav1 entries are strings.
                        ScorePoint sp7_1_4 = new ScorePoint("7.1.4", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string>() { "2_anim0_tavLst_tav0_val_fltVal_val", "2_anim0_tavLst_tav1_val_strVal_val", "2_anim1_tavLst_tav0_val_fltVal_val", "2_anim1_tavLst_tav1_val_strVal_val", "2_animEffect_transition", "2_animEffect_filter" }));
                        sp7_1_4.Description = "第6张幻灯片中边线纹路图片应添加效果为“进入”下的“渐变式缩放”";
                        sp7_1_4.Solution = "";
                        sp7_1_4.TotalSocre = 0.3;
                        sp7_1_4.WrongInfoTemplet = "当前第6张幻灯片中边线纹路图片未添加效果为“进入”下的“渐变式缩放”";
                        sp7_1_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_1_4.getResult());
                        totalScore += sp7_1_4.getUserScore();
                        foreach (String s in sp7_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.1.4

                    #region 评分点7.1.5
                    try
                    {
                        // Only the set behaviour duration of the same picture animation is
                        // requested.
                        ScorePoint sp7_1_5 = new ScorePoint("7.1.5", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string>() { "2_set_cBhvr_cTn_dur" }));
                        sp7_1_5.Description = "第6张幻灯片中边线纹路图片动画的速度应设置为“快速”";
                        sp7_1_5.Solution = "";
                        sp7_1_5.TotalSocre = 0.3;
                        sp7_1_5.WrongInfoTemplet = "当前第6张幻灯片中边线纹路图片动画的速度未设置为“快速”";
                        sp7_1_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_1_5.getResult());
                        totalScore += sp7_1_5.getUserScore();
                        foreach (String s in sp7_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.5异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.1.5

                    #region 评分点7.1.6
                    try
                    {
                        // nodeType of the picture's animation, which the Description relates to
                        // the start option "之前".
                        ScorePoint sp7_1_6 = new ScorePoint("7.1.6", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string>() { "2_cTn_nodeType" }));
                        sp7_1_6.Description = "第6张幻灯片中边线纹路图片动画的开始方式应设置为“之前”";
                        sp7_1_6.Solution = "";
                        sp7_1_6.TotalSocre = 0.3;
                        sp7_1_6.WrongInfoTemplet = "当前第6张幻灯片中边线纹路图片动画的开始方式未设置为“之前”";
                        sp7_1_6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_1_6.getResult());
                        totalScore += sp7_1_6.getUserScore();
                        foreach (String s in sp7_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.6异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.1.6

                    #region 评分点7.1.7
                    try
                    {
                        // Reads the delay from the start condition list of the same animation. The
                        // Description expects 0.5 seconds.
                        ScorePoint sp7_1_7 = new ScorePoint("7.1.7", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string>() { "2_stCondLst_cond_delay" }));
                        sp7_1_7.Description = "第6张幻灯片中边线纹路图片动画的延迟时间应设置为“0.5秒”";
                        sp7_1_7.Solution = "";
                        sp7_1_7.TotalSocre = 0.3;
                        sp7_1_7.WrongInfoTemplet = "当前第6张幻灯片中边线纹路图片动画的延迟时间未设置为“0.5秒”";
                        sp7_1_7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_1_7.getResult());
                        totalScore += sp7_1_7.getUserScore();
                        foreach (String s in sp7_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.7异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.1.7

                    #region 评分点7.2.1
                    try
                    {
                        // Collects the animation keys of four pictures on slide 7 into one object
                        // using Add. The four calls share 6096000 and 12192000 and differ in the
                        // second and fourth numbers and in the index list, {1} to {4}.
                        ScorePoint sp7_2_1 = new ScorePoint("7.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            // Four keys per index, 1_ to 4_, and each call's index list lines up
                            // with one prefix. If two calls ever returned the same key, Add would
                            // throw and the point would be reported as an exception.
                            List<String> xPaths = new List<string>
                            {
                                "1_anim0_tavLst_tav1_val_strVal_val",
                                "1_anim1_tavLst_tav1_val_strVal_val",
                                "1_animEffect_transition",
                                "1_animEffect_filter",
                                "2_anim0_tavLst_tav1_val_strVal_val",
                                "2_anim1_tavLst_tav1_val_strVal_val",
                                "2_animEffect_transition",
                                "2_animEffect_filter",
                                "3_anim0_tavLst_tav1_val_strVal_val",
                                "3_anim1_tavLst_tav1_val_strVal_val",
                                "3_animEffect_transition",
                                "3_animEffect_filter",
                                "4_anim0_tavLst_tav1_val_strVal_val",
                                "4_anim1_tavLst_tav1_val_strVal_val",
                                "4_animEffect_transition",
                                "4_animEffect_filter"
                            };
                            JObject titleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, -360000, 12192000, 3000000, 1, 1, new List<int> { 1 });
                            foreach (String xPath in xPaths)
                            {
                                if (titleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, titleProperties[xPath]);
                                }
                            }
                            // The variable named subTitleProperties is reused for the second,
                            // third and fourth pictures; its name has no bearing on which shape is
                            // read.
                            JObject subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 2400000, 12192000, 4200000, 1, 1, new List<int> { 2 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            // The third picture's second number, 3960000, is below the second
                            // picture's fourth, 4200000, so those numeric ranges overlap.
                            subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 3960000, 12192000, 5400000, 1, 1, new List<int> { 3 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 4800000, 12192000, 7218000, 1, 1, new List<int> { 4 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            return currentProperties;
                        }));
                        sp7_2_1.Description = "第7张幻灯片右边的十二章纹图案应添加动画为“进入”下的“飞入”";
                        sp7_2_1.Solution = "";
                        sp7_2_1.TotalSocre = 0.3;
                        sp7_2_1.WrongInfoTemplet = "当前第7张幻灯片右边的十二章纹图案未添加动画为“进入”下的“飞入”";
                        sp7_2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_1.getResult());
                        totalScore += sp7_2_1.getUserScore();
                        foreach (String s in sp7_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.1

                    #region 评分点7.2.2
                    try
                    {
                        // Repeats 7.2.1's four lookups with the same arguments but keeps only the
                        // set behaviour duration for each index.
                        ScorePoint sp7_2_2 = new ScorePoint("7.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            List<String> xPaths = new List<string>
                            {
                                "1_set_cBhvr_cTn_dur",
                                "2_set_cBhvr_cTn_dur",
                                "3_set_cBhvr_cTn_dur",
                                "4_set_cBhvr_cTn_dur"
                            };
                            JObject titleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, -360000, 12192000, 3000000, 1, 1, new List<int> { 1 });
                            foreach (String xPath in xPaths)
                            {
                                if (titleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, titleProperties[xPath]);
                                }
                            }
                            JObject subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 2400000, 12192000, 4200000, 1, 1, new List<int> { 2 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 3960000, 12192000, 5400000, 1, 1, new List<int> { 3 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 4800000, 12192000, 7218000, 1, 1, new List<int> { 4 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            return currentProperties;
                        }));
                        sp7_2_2.Description = "第7张幻灯片右下角的十二章纹图案动画的速度应设置为“快速”";
                        sp7_2_2.Solution = "";
                        sp7_2_2.TotalSocre = 0.3;
                        sp7_2_2.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案动画的速度未设置为“快速”";
                        sp7_2_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_2.getResult());
                        totalScore += sp7_2_2.getUserScore();
                        foreach (String s in sp7_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.2

                    #region 评分点7.2.3
                    try
                    {
                        // Same four lookups again, this time taking accel and decel for each
                        // index. This gives eight possible keys under one 0.5 point.
                        ScorePoint sp7_2_3 = new ScorePoint("7.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            List<String> xPaths = new List<string>
                            {
                                "1_cTn_accel",
                                "1_cTn_decel",
                                "2_cTn_accel",
                                "2_cTn_decel",
                                "3_cTn_accel",
                                "3_cTn_decel",
                                "4_cTn_accel",
                                "4_cTn_decel"
                            };
                            JObject titleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, -360000, 12192000, 3000000, 1, 1, new List<int> { 1 });
                            foreach (String xPath in xPaths)
                            {
                                if (titleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, titleProperties[xPath]);
                                }
                            }
                            JObject subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 2400000, 12192000, 4200000, 1, 1, new List<int> { 2 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 3960000, 12192000, 5400000, 1, 1, new List<int> { 3 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            subTitleProperties = GetPrs.GetPictureAnimations(ref doc, 7, 6096000, 4800000, 12192000, 7218000, 1, 1, new List<int> { 4 });
                            foreach (String xPath in xPaths)
                            {
                                if (subTitleProperties[xPath] != null)
                                {
                                    currentProperties.Add(xPath, subTitleProperties[xPath]);
                                }
                            }
                            return currentProperties;
                        }));
                        sp7_2_3.Description = "第7张幻灯片右下角的十二章纹图案动画的效果应设置为“平稳开始”和“平稳结束”";
                        sp7_2_3.Solution = "";
                        sp7_2_3.TotalSocre = 0.5;
                        sp7_2_3.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案动画的效果未设置为“平稳开始”和“平稳结束”";
                        sp7_2_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_3.getResult());
                        totalScore += sp7_2_3.getUserScore();
                        foreach (String s in sp7_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.3


                    #region 评分点7.2.4
                    try
                    {
                        // From here on, each row of the slide 7 pictures is graded separately.
                        // Note that the third number is 12552000 here, while the lambdas above
                        // used 12192000. This point asks for the tav0 string values of anim0 and
                        // anim1 for row 1.
                        ScorePoint sp7_2_4 = new ScorePoint("7.2.4", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 7, 6096000, -360000, 12552000, 3000000, 1, 1, new List<int> { 1 }, new List<string>() { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val" }));
                        sp7_2_4.Description = "第7张幻灯片右下角的十二章纹图案的第一排的动画的方向应设置为“自左上部”";
                        sp7_2_4.Solution = "";
                        sp7_2_4.TotalSocre = 0.3;
                        sp7_2_4.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案的第一排的动画的方向未设置为“自左上部”";
                        sp7_2_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_4.getResult());
                        totalScore += sp7_2_4.getUserScore();
                        foreach (String s in sp7_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.4


                    #region 评分点7.2.5
                    try
                    {
                        // Same picture arguments as 7.2.4, asking only for "1_cTn_nodeType". The
                        // Description expects the start option "单击时".
                        ScorePoint sp7_2_5 = new ScorePoint("7.2.5", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 7, 6096000, -360000, 12552000, 3000000, 1, 1, new List<int> { 1 }, new List<string>() { "1_cTn_nodeType" }));
                        sp7_2_5.Description = "第7张幻灯片右下角的十二章纹图案的第一排的动画的开始方式应设置为“单击时”";
                        sp7_2_5.Solution = "";
                        sp7_2_5.TotalSocre = 0.3;
                        sp7_2_5.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案的第一排的动画的开始方式未设置为“单击时”";
                        sp7_2_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_5.getResult());
                        totalScore += sp7_2_5.getUserScore();
                        foreach (String s in sp7_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.5异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.5


                    #region 评分点7.2.6
                    try
                    {
                        // Row 2 uses 2400000 to 4200000 with index {2}. The keys mirror 7.2.4
                        // under the "2_" prefix.
                        ScorePoint sp7_2_6 = new ScorePoint("7.2.6", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 7, 6096000, 2400000, 12552000, 4200000, 1, 1, new List<int> { 2 }, new List<string>() { "2_anim0_tavLst_tav0_val_strVal_val", "2_anim1_tavLst_tav0_val_strVal_val" }));
                        sp7_2_6.Description = "第7张幻灯片右下角的十二章纹图案的第二排的动画的方向应设置为“自右上部”";
                        sp7_2_6.Solution = "";
                        sp7_2_6.TotalSocre = 0.3;
                        sp7_2_6.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案的第二排的动画的方向未设置为“自右上部”";
                        sp7_2_6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_6.getResult());
                        totalScore += sp7_2_6.getUserScore();
                        foreach (String s in sp7_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.6异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.6


                    #region 评分点7.2.7
                    try
                    {
                        // nodeType for row 2. The Description expects "之前", unlike row 1's "单击时".
                        ScorePoint sp7_2_7 = new ScorePoint("7.2.7", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 7, 6096000, 2400000, 12552000, 4200000, 1, 1, new List<int> { 2 }, new List<string>() { "2_cTn_nodeType" }));
                        sp7_2_7.Description = "第7张幻灯片右下角的十二章纹图案的第二排的动画的开始方式应设置为“之前”";
                        sp7_2_7.Solution = "";
                        sp7_2_7.TotalSocre = 0.3;
                        sp7_2_7.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案的第二排的动画的开始方式未设置为“之前”";
                        sp7_2_7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_7.getResult());
                        totalScore += sp7_2_7.getUserScore();
                        foreach (String s in sp7_2_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.7异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.7


                    #region 评分点7.2.8
                    try
                    {
                        // Row 3 uses 3960000 to 5400000 with index {3}. The direction keys carry
                        // the "3_" prefix.
                        ScorePoint sp7_2_8 = new ScorePoint("7.2.8", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 7, 6096000, 3960000, 12552000, 5400000, 1, 1, new List<int> { 3 }, new List<string>() { "3_anim0_tavLst_tav0_val_strVal_val", "3_anim1_tavLst_tav0_val_strVal_val" }));
                        sp7_2_8.Description = "第7张幻灯片右下角的十二章纹图案的第三排的动画的方向应设置为“自左下部”";
                        sp7_2_8.Solution = "";
                        sp7_2_8.TotalSocre = 0.3;
                        sp7_2_8.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案的第三排的动画的方向未设置为“自左下部”";
                        sp7_2_8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_8.getResult());
                        totalScore += sp7_2_8.getUserScore();
                        foreach (String s in sp7_2_8.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.8异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.8


                    #region 评分点7.2.9
                    try
                    {
                        // nodeType for row 3, again with the expectation "之前".
                        ScorePoint sp7_2_9 = new ScorePoint("7.2.9", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 7, 6096000, 3960000, 12552000, 5400000, 1, 1, new List<int> { 3 }, new List<string>() { "3_cTn_nodeType" }));
                        sp7_2_9.Description = "第7张幻灯片右下角的十二章纹图案的第三排的动画的开始方式应设置为“之前”";
                        sp7_2_9.Solution = "";
                        sp7_2_9.TotalSocre = 0.3;
                        sp7_2_9.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案的第三排的动画的开始方式未设置为“之前”";
                        sp7_2_9.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_9.getResult());
                        totalScore += sp7_2_9.getUserScore();
                        foreach (String s in sp7_2_9.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.9异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.9


                    #region 评分点7.2.10
                    try
                    {
                        // Row 4 uses 4800000 to 7218000 with index {4}. The direction keys carry
                        // the "4_" prefix.
                        ScorePoint sp7_2_10 = new ScorePoint("7.2.10", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 7, 6096000, 4800000, 12552000, 7218000, 1, 1, new List<int> { 4 }, new List<string>() { "4_anim0_tavLst_tav0_val_strVal_val", "4_anim1_tavLst_tav0_val_strVal_val" }));
                        sp7_2_10.Description = "第7张幻灯片右下角的十二章纹图案的第四排的动画的方向应设置为“自右下部”";
                        sp7_2_10.Solution = "";
                        sp7_2_10.TotalSocre = 0.3;
                        sp7_2_10.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案的第四排的动画的方向未设置为“自右下部”";
                        sp7_2_10.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_10.getResult());
                        totalScore += sp7_2_10.getUserScore();
                        foreach (String s in sp7_2_10.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.10异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.10


                    #region 评分点7.2.11
                    try
                    {
                        // nodeType for row 4, which closes the slide 7 group.
                        ScorePoint sp7_2_11 = new ScorePoint("7.2.11", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 7, 6096000, 4800000, 12552000, 7218000, 1, 1, new List<int> { 4 }, new List<string>() { "4_cTn_nodeType" }));
                        sp7_2_11.Description = "第7张幻灯片右下角的十二章纹图案的第四排的动画的开始方式应设置为“之前”";
                        sp7_2_11.Solution = "";
                        sp7_2_11.TotalSocre = 0.3;
                        sp7_2_11.WrongInfoTemplet = "当前第7张幻灯片右下角的十二章纹图案的第四排的动画的开始方式未设置为“之前”";
                        sp7_2_11.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_2_11.getResult());
                        totalScore += sp7_2_11.getUserScore();
                        foreach (String s in sp7_2_11.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.11异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.2.11


                    #region 评分点7.3.1
                    try
                    {
                        // Finds the shape on slide 8 by the name "渐变色背景形状" and passes true as the
                        // last argument. If the filter is present, it becomes a single bool;
                        // otherwise the object is empty.
                        ScorePoint sp7_3_1 = new ScorePoint("7.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject currentProperties = new JObject();
                            JObject shapeProperties = GetPrs.GetShapeAnimations(ref doc, 8, "", "", new List<string>() { "渐变色背景形状" }, 1, 1, new List<int> { 1 }, true);
                            if (shapeProperties["1_animEffect_filter"] != null)
                            {
                                // True whenever the filter text contains "wipe" anywhere. The
                                // exact direction is left to 7.3.2, which passes the raw filter
                                // through its own key.
                                currentProperties.Add("1_animEffect_filter", shapeProperties["1_animEffect_filter"].ToString().Contains("wipe"));
                            }
                            return currentProperties;
                        }));
                        sp7_3_1.Description = "第8张幻灯片的背景形状应添加动画为“进入”下的“擦除”";
                        sp7_3_1.Solution = "";
                        sp7_3_1.TotalSocre = 0.3;
                        sp7_3_1.WrongInfoTemplet = "当前第8张幻灯片的背景形状未添加动画为“进入”下的“擦除”";
                        sp7_3_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_3_1.getResult());
                        totalScore += sp7_3_1.getUserScore();
                        foreach (String s in sp7_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.3.1


                    #region 评分点7.3.2
                    try
                    {
                        // Reads the same shape and index as 7.3.1 but hands the
                        // "1_animEffect_filter" key to the checker as is, so the direction part of
                        // the value stays in.
                        ScorePoint sp7_3_2 = new ScorePoint("7.3.2", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", "", new List<string>() { "渐变色背景形状" }, 1, 1, new List<int> { 1 }, new List<string>() { "1_animEffect_filter" }));
                        sp7_3_2.Description = "第8张幻灯片的背景形状动画的方向应设置为“自右侧”";
                        sp7_3_2.Solution = "";
                        sp7_3_2.TotalSocre = 0.3;
                        sp7_3_2.WrongInfoTemplet = "当前第8张幻灯片的背景形状动画的方向未设置为“自右侧”";
                        sp7_3_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_3_2.getResult());
                        totalScore += sp7_3_2.getUserScore();
                        foreach (String s in sp7_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.3.2


                    #region 评分点7.3.3
                    try
                    {
                        // Duration of the set behaviour for the same background-shape animation.
                        ScorePoint sp7_3_3 = new ScorePoint("7.3.3", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 8, "", "", new List<string>() { "渐变色背景形状" }, 1, 1, new List<int> { 1 }, new List<string>() { "1_set_cBhvr_cTn_dur" }));
                        sp7_3_3.Description = "第8张幻灯片的背景形状动画的速度应设置为“快速”";
                        sp7_3_3.Solution = "";
                        sp7_3_3.TotalSocre = 0.3;
                        sp7_3_3.WrongInfoTemplet = "当前第8张幻灯片的背景形状动画的速度未设置为“快速”";
                        sp7_3_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_3_3.getResult());
                        totalScore += sp7_3_3.getUserScore();
                        foreach (String s in sp7_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.3.3


                    #region 评分点7.3.4
                    try
                    {
                        // Picture on slide 8, identified by 6096000, 3600000, 12552000 and 7218000
                        // with index {2}. Points 7.3.4 to 7.3.7 share these arguments. Here the
                        // key "2_animScale" is requested on its own.
                        ScorePoint sp7_3_4 = new ScorePoint("7.3.4", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 8, 6096000, 3600000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string>() { "2_animScale" }));
                        sp7_3_4.Description = "第8张幻灯片右下角的图片应添加动画为“强调”下的“放大缩小”";
                        sp7_3_4.Solution = "";
                        sp7_3_4.TotalSocre = 0.3;
                        sp7_3_4.WrongInfoTemplet = "当前第8张幻灯片右下角的图片未添加动画为“强调”下的“放大缩小”";
                        sp7_3_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_3_4.getResult());
                        totalScore += sp7_3_4.getUserScore();
                        foreach (String s in sp7_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.3.4


                    #region 评分点7.3.5
                    try
                    {
                        // Duration of the animScale behaviour, not of a set behaviour as in the
                        // other speed points.
                        ScorePoint sp7_3_5 = new ScorePoint("7.3.5", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 8, 6096000, 3600000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string>() { "2_animScale_cBhvr_cTn_dur" }));
                        sp7_3_5.Description = "第8张幻灯片右下角的图片动画速度应设置为“快速”";
                        sp7_3_5.Solution = "";
                        sp7_3_5.TotalSocre = 0.3;
                        sp7_3_5.WrongInfoTemplet = "当前第8张幻灯片右下角的图片动画速度未设置为“快速”";
                        sp7_3_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_3_5.getResult());
                        totalScore += sp7_3_5.getUserScore();
                        foreach (String s in sp7_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.5异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.3.5


                    #region 评分点7.3.6
                    try
                    {
                        // nodeType of the picture's animation, which the Description relates to
                        // "之前".
                        ScorePoint sp7_3_6 = new ScorePoint("7.3.6", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 8, 6096000, 3600000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string>() { "2_cTn_nodeType" }));
                        sp7_3_6.Description = "第8张幻灯片右下角的图片动画的开始方式应设置为“之前”";
                        sp7_3_6.Solution = "";
                        sp7_3_6.TotalSocre = 0.3;
                        sp7_3_6.WrongInfoTemplet = "当前第8张幻灯片右下角的图片动画的开始方式未设置为“之前”";
                        sp7_3_6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_3_6.getResult());
                        totalScore += sp7_3_6.getUserScore();
                        foreach (String s in sp7_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.6异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.3.6


                    #region 评分点7.3.7
                    try
                    {
                        // Reads autoRev of the animation's timing node. The Description calls this
                        // "自动翻转".
                        ScorePoint sp7_3_7 = new ScorePoint("7.3.7", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 8, 6096000, 3600000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string>() { "2_cTn_autoRev" }));
                        sp7_3_7.Description = "第8张幻灯片右下角图片动画的效果应设置为“自动翻转”";
                        sp7_3_7.Solution = "";
                        sp7_3_7.TotalSocre = 0.3;
                        sp7_3_7.WrongInfoTemplet = "当前第8张幻灯片右下角图片动画的效果未设置为“自动翻转”";
                        sp7_3_7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp7_3_7.getResult());
                        totalScore += sp7_3_7.getUserScore();
                        foreach (String s in sp7_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.7异常!(" + e.Message + ")");
                    }
                    #endregion 评分点7.3.7


                    #region 评分点8.1
                    try
                    {
                        // Checks transitions for slides 1 and 14, with one key per slide number.
                        // The WrongInfoTemplet below contains a {key} placeholder, not a fixed
                        // slide number.
                        ScorePoint sp8_1 = new ScorePoint("8.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1, 14 }, new List<string>() { "1", "14" }));
                        sp8_1.Description = "第1、14张幻灯片的切换方式应设置为“溶解”";
                        sp8_1.Solution = "";
                        sp8_1.TotalSocre = 0.3;
                        sp8_1.WrongInfoTemplet = "当前第{key}张幻灯片的切换方式应设置为“溶解”";
                        sp8_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp8_1.getResult());
                        totalScore += sp8_1.getUserScore();
                        foreach (String s in sp8_1.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    #endregion 评分点8.1


                    #region 评分点8.2
                    try
                    {
                        // Same form as 8.1 for slides 11 and 13.
                        ScorePoint sp8_2 = new ScorePoint("8.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 11, 13 }, new List<string>() { "11", "13" }));
                        sp8_2.Description = "第11、13张幻灯片的切换方式应设置为“平滑”";
                        sp8_2.Solution = "";
                        sp8_2.TotalSocre = 0.3;
                        sp8_2.WrongInfoTemplet = "当前第{key}张幻灯片的切换方式未设置为“平滑”";
                        sp8_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp8_2.getResult());
                        totalScore += sp8_2.getUserScore();
                        foreach (String s in sp8_2.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    #endregion 评分点8.2


                    #region 评分点8.3
                    try
                    {
                        // The int list leaves out 11, which 8.2 covers, while the key list names 2
                        // to 12, each with a "_dir" companion key. That gives 22 keys under one
                        // 0.5 point.
                        ScorePoint sp8_3 = new ScorePoint("8.3", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10, 12 }, new List<string>() {
                        "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12",
                        "2_dir", "3_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir", "9_dir", "10_dir", "11_dir", "12_dir"
                        }));
                        sp8_3.Description = "第2-10、12张幻灯片的切换方式应设置为“推出”，且效果为“向上”";
                        sp8_3.Solution = "";
                        sp8_3.TotalSocre = 0.5;
                        sp8_3.WrongInfoTemplet = "当前第{key}张幻灯片的切换方式未设置为“推出”，且效果为“向上”";
                        sp8_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // Before getResult and getWrongInfo are called, the user data is scanned
                        // for a "_dir" key, so the replaced template is in place when they run.
                        // Keys without "_dir", such as "5", are ignored by this loop.
                        foreach (KeyValuePair<string, JToken> kp in sp8_3.getUserData())
                        {
                            if (kp.Key.Contains("_dir"))
                            {
                                // A plain substring test: any direction text containing "u"
                                // passes, and any other text triggers the replacement.
                                if (!kp.Value.ToString().Contains("u"))
                                {
                                    // Removing "_dir" leaves the slide number. For example,
                                    // "10_dir" becomes "10", so the message names slide 10.
                                    string slideIndex = kp.Key.ToString().Replace("_dir", "");
                                    sp8_3.setWrongInfoTemplet("当前第" + slideIndex + "张幻灯片的切换方式未设置为“推出”，且效果为“向上”");
                                    // Stops at the first failing direction key in iteration order,
                                    // so at most one slide is named even when several fail.
                                    break;
                                }
                            }
                        }
                        data.Add(sp8_3.getResult());
                        totalScore += sp8_3.getUserScore();
                        foreach (String s in sp8_3.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    #endregion 评分点8.3


                    #region 评分点8.4
                    try
                    {
                        // Passes 1 and 14 as the slide range and 0.0 as the last argument, and the
                        // Description asks for 5 seconds. This is the last of the 62 points.
                        ScorePoint sp8_4 = new ScorePoint("8.4", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 14, 0.0));
                        sp8_4.Description = "所有幻灯片的自动换片时间应设置为“5秒”";
                        sp8_4.Solution = "";
                        sp8_4.TotalSocre = 0.3;
                        sp8_4.WrongInfoTemplet = "当前所有幻灯片的自动换片时间未设置为“5秒”";
                        sp8_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        data.Add(sp8_4.getResult());
                        totalScore += sp8_4.getUserScore();
                        foreach (String s in sp8_4.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    #endregion 评分点8.4
                    // The answer document is closed inside its own null check, so it is closed
                    // only when it was opened, and it is closed before the user document. Setting
                    // both fields to null leaves the object holding no document once Check
                    // returns.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whenever the user document opened, including when the answer file failed
                // to open.
                user_doc.Close();
                user_doc = null;
            }

            // Adds "data" only when at least one point reached data.Add. With none, the key is
            // left out instead of holding an empty array.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // OpenDocErrors appears only when either open call returned at least one string,
            // including calls that still produced a document.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo appears only when some point reported a message or threw.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score and Count are always added, even when no point ran: then Score is 0.0 and
            // Count is 0. Count is data.Count, not the number of points attempted.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // A fixed "Table" value, added on every path.
            results.Add("Style", "Table");

            return results;
        }
    }
}
