/*
 * Grades a student's Word assignment by comparing documents in the user folder with same-named
 * documents in the answer folder, and returns the outcome as a JSON object. Check opens Word.docx
 * from both folders and runs 65 scoring blocks in a fixed order. It then opens 正式通知.docx and runs
 * one more block. Each block turns a CheckPrs comparison into a ScorePoint, appends its result to
 * data, adds its score to totalScore and copies its messages into wrongInfo, while open failures
 * collect in openDocErrors. These collections, totalScore, result and the open documents are class
 * members shared by all blocks, and this method adds to them without clearing them first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.CustomXmlDataProperties;
using DocumentFormat.OpenXml.Drawing.ChartDrawing;
using DocumentFormat.OpenXml.Bibliography;
using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    partial class question_154689
    {
        //对用户文档和参考文档的对应属性进行对比。
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {   //对user_file（用户文档）和answer_file（标准答案文档）进行赋值
            // Common.Open fills user_doc through ref and reports success as a bool. On failure no
            // Word.docx block runs, so none of those score points appears in data and the final
            // Count is lower. Apart from the path and the target field, the trailing true here
            // versus false in the answer call is the only difference between the two calls.
            if (Common.Open(user_file_path, "Word.docx", ref user_doc, ref openDocErrors, true))
            {
                // The answer document is opened only after the user document succeeded. If this
                // open fails, every Word.docx block is skipped, but user_doc is still closed
                // further down because that Close sits outside this branch.
                if (Common.Open(answer_file_path, "Word.docx", ref ref_doc, ref openDocErrors, false))
                {
                    //对查看结果进行操作
                    try
                    {
                        // Score point 2.1 compares the page orientation (pgSz_orient) of the user
                        // and answer section properties as text, with the empty string and -1
                        // passed through as given. Every block below has the same shape: build a
                        // ScorePoint from one comparison, configure it, then read its result,
                        // score and messages in that order. Both documents go in by ref, so a
                        // callee may replace the fields, and later blocks and the final Close see
                        // whatever the fields then hold.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref ref_doc, "", -1, new List<string> { "pgSz_orient" }, Common.MatchMode.Text));
                        sp.setDescription("Word.docx中，纸张方向应为横向");
                        sp.setSolution("");
                        // Each setTotalScore value is the weight of its point in the report.
                        // Across all 66 blocks the weights add up to 30.0: 28.5 for the Word.docx
                        // blocks plus 1.5 for 9.1.
                        sp.setTotalScore(0.3);
                        // Most blocks use this all-or-nothing mode. Only 2.3, 2.4 and 2.5 switch
                        // to per-property scoring.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The fixed message is set before getResult and getWrongInfo are called
                        // below, so it is in place when the result and messages are read.
                        sp.setWrongInfoTemplet("当前纸张方向为“纵向”");
                        // data collects one result per completed block, in block order. If
                        // anything earlier in this try throws, neither the result nor the score is
                        // recorded for this point.
                        data.Add(sp.getResult());
                        // The user's score goes into the shared running total, which is written
                        // out as Score at the end.
                        totalScore += sp.getUserScore();
                        // Messages are copied one by one into the shared wrongInfo list, so the
                        // final WrongInfo array lists them in block order, mixed with any
                        // exception messages.
                        foreach(string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing block is contained here: its exception message is recorded
                        // under the point's id and the remaining blocks still run. The id in this
                        // string is typed separately from the one given to ScorePoint, so the two
                        // must be changed together.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 2.2 hands the method group checkPageSetting to CheckCustomProperties as
                        // its value extractor and compares with EQUAL. The paper-size verdict
                        // therefore rests entirely on what that extractor writes into its JObject
                        // for each document.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, checkPageSetting, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，纸张大小应为A3（宽42厘米×高29.7厘米）");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // No placeholder is used, so whatever size the user chose, the message
                        // only says that A3 was not set.
                        sp.setWrongInfoTemplet("当前纸张大小未设置为A3");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 2.3 lists two properties, the top and bottom margins of the same
                        // section, and compares them as text.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref ref_doc, "", -1, new List<string> { "pgMar_top", "pgMar_bottom" }, Common.MatchMode.Text));
                        sp.setDescription("Word.docx中，上、下边距均为2.5厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        // 0.15 per step times the two listed properties equals the 0.3 total. The
                        // three per-property blocks, 2.3 to 2.5, all keep this 2 × 0.15 = 0.3
                        // ratio.
                        sp.setSingleStepScore(0.15);
                        // This mode appears only in 2.3, 2.4 and 2.5, the three blocks that also
                        // set a single-step score.
                        sp.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        // The {key} and {userValue} tokens stay literal in this string for
                        // ScorePoint. The unit cm is fixed text, so whatever replaces {userValue}
                        // is shown with cm after it.
                        sp.setWrongInfoTemplet("当前{key}为“{userValue}cm”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same structure as 2.3, applied to the left and right margins. The
                        // template and the step score are identical.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref ref_doc, "", -1, new List<string> { "pgMar_left", "pgMar_right" }, Common.MatchMode.Text));
                        sp.setDescription("Word.docx中，左、右边距均为2.0厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setSingleStepScore(0.15);
                        sp.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为“{userValue}cm”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Header and footer distance from the page edge, again two properties at
                        // 0.15 each.
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref ref_doc, "", -1, new List<string> { "pgMar_header", "pgMar_footer" }, Common.MatchMode.Text));
                        sp.setDescription("Word.docx中，页眉、页脚距边界1.2厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setSingleStepScore(0.15);
                        sp.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为“{userValue}cm”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 2.6 reads a document setting, printTwoOnOne, through CheckSettings
                        // instead of section properties. For that reason no section arguments or
                        // match mode are passed.
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckSettings(ref user_doc, ref ref_doc, new List<string> { "printTwoOnOne" }));
                        sp.setDescription("Word.docx中，页码范围应设置为“拼页”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页码范围未设置“拼页”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 2.7 uses getFooterProperties as its extractor. The user values it
                        // produces are inspected below to build a more specific message.
                        ScorePoint sp = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, getFooterProperties, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，页脚中间应显示“-1-、-2-”的页码，且页码自1开始");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页码格式设置错误");
                        // getUserData hands back the user side of the comparison as a JObject.
                        // When it is empty, the generic format message set above is kept.
                        JObject userData = sp.getUserData();
                        if (userData.HasValues)
                        {
                            // The message is assembled piece by piece. With both format and
                            // alignment wrong it becomes 当前页码格式设置错误,未设置为居中. With only the
                            // alignment wrong it becomes 当前页码,未设置为居中.
                            string wrong = "当前页码";
                            // A missing key and a value other than numberInDash are treated the
                            // same way, as a wrong number format.
                            if (userData["pgNumType_fmt"] == null || userData["pgNumType_fmt"].ToString() != "numberInDash")
                            {
                                wrong += "格式设置错误";
                            }
                            // Alignment must be exactly center. A missing jc_val also counts as
                            // not centred.
                            if (userData["jc_val"] == null || userData["jc_val"].ToString() != "center")
                            {
                                wrong += ",未设置为居中";
                            }
                            // The built text has no placeholder, so it is used as the whole
                            // message.
                            sp.setWrongInfoTemplet(wrong);
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 3.1 compares the header text gathered by getHeaderText. The default
                        // message assumes nothing was inserted, and the check below refines it.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, getHeaderText, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，页眉左侧应插入内容控件且内容为“北京明华中学”");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页眉左侧未插入内容控件");
                        JObject userData = sp.getUserData();
                        // A non-empty text value means the header's first run has text, so the
                        // message switches from "not inserted" to reporting that text through
                        // {userValue}.
                        if (userData["text"] != null && userData["text"].ToString() != "")
                        {
                            sp.setWrongInfoTemplet("当前插入控件内容为“{userValue}”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 3.2 compares the header content-control run text produced by
                        // getHeaderSdtRunText.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, getHeaderSdtRunText, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应删除页眉中间的内容控件");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Empty user data keeps the not-inserted message. Any user data means a
                        // control is still present, so the message switches to say the middle
                        // control was not deleted.
                        sp.setWrongInfoTemplet("当前页眉未插入内容控件");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前页眉未删除中间内容控件");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 3.3 compares a header image hash from getHeaderImageHash against the
                        // answer's with EQUAL. A different picture in the same place therefore
                        // yields a different value, not just a present one.
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, getHeaderImageHash, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，页眉右侧应插入图片logo.jpg");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Same two-step message pattern as above: empty user data reads as no
                        // picture, and any data reads as a wrong picture.
                        sp.setWrongInfoTemplet("当前页眉右侧未插入图片");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前页眉右侧插入图片错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The 30% scaling is not computed here. It is judged by comparing the size
                        // values that getHeaderImageSize extracts from both documents.
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, getHeaderImageSize, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应按比例缩小图片到原大小的30%");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Empty user data means no image was found. Otherwise the message reports
                        // the size as wrong.
                        sp.setWrongInfoTemplet("当前未插入图片");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前图片未缩小到原大小的30%");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 3.5 compares the picture alignment values produced by
                        // getHeaderAlignment.
                        ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, getHeaderAlignment, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，图片应沿段落垂直方向上居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入图片");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前图片未设置为沿段落垂直方向上居中对齐");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 3.6 reads the bottom border of a header paragraph, passing 1 and the
                        // header type default as given. Three properties, border style, colour and
                        // size, are compared together under the all-or-nothing mode.
                        ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckHeaderProperties(ref user_doc, ref ref_doc, 1, "default", new List<string> { "pBdr_bottom_val", "pBdr_bottom_color", "pBdr_bottom_sz" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，页眉下方的分隔线应为标准红色、2.25磅、上宽下细的双线型（列表中首次出现的上宽下细线型）");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页眉下方未设置分隔线");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前页眉分隔线格式未设置正确");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 4.1 locates the paragraph matched by the given title text, with 1 passed
                        // alongside, and compares its style name (name_val).
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref ref_doc, "致学生儿童家长的一封信", 1, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“致学生儿童家长的一封信”应用“标题”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前样式未修改");
                        JObject userData = sp.getUserData();
                        // A style name that is present and other than Normal means some other
                        // style was applied. A missing name or Normal keeps the unchanged-style
                        // message.
                        if (userData["name_val"] != null && userData["name_val"].ToString() != "Normal")
                        {
                            sp.setWrongInfoTemplet("当前未应用“标题”样式");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The five heading texts are held in an array and then added as keys.
                        // JObject.Add rejects a repeated property name by throwing, which the
                        // catch below would record as an exception for 4.2.
                        string[] paraContent = new string[] { "一、学生儿童参保人员范围", "二、缴费标准及享受时间", "三、医疗待遇", "四、就医结算", "五、参保办法及缴费时间" };
                        JObject paras = new JObject();
                        paras.Add(paraContent[0], 1);
                        paras.Add(paraContent[1], 1);
                        paras.Add(paraContent[2], 1);
                        paras.Add(paraContent[3], 1);
                        paras.Add(paraContent[4], 1);
                        // CheckParagraphsStyleProperties receives the text-to-number map and
                        // compares name_val for each listed paragraph, matching the texts in Text
                        // mode.
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“一、二、三、四、五”所示标题段落应用“标题1”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The keys of paras are paragraph texts, so the {key} token lets the
                        // message name a failing heading.
                        sp.setWrongInfoTemplet("当前段落“{key}”未设置“标题1”样式");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 4.3 adds its four appendix titles directly as keys. Because JObject.Add
                        // throws on a repeated key, each title must be unique.
                        JObject paras = new JObject();
                        paras.Add("附件1：学校、托幼机构“一小”缴费经办流程图", 1);
                        paras.Add("附件2：家长网上修改扣款信息操作步骤示意图", 1);
                        paras.Add("附件3：学生儿童“一小”银行缴费常见问题", 1);
                        paras.Add("附件4：关于办理学生医保缴费银行卡通知的回执", 1);
                        // The lambda adapts getParagraphStyleNames, which also needs the paras
                        // list, to the two-ref-parameter shape that CheckCustomProperties takes
                        // elsewhere as a plain method group. It captures this block's own paras.
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, (ref WordprocessingDocument doc, ref JObject values) => getParagraphStyleNames(ref doc, ref values, paras), CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“附件1、附件2、附件3、附件4”所示标题段落应用“标题2”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”未设置“标题 2”样式");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The body list holds 59 beginnings of paragraph texts rather than whole
                        // paragraphs. 4.5 to 4.9 rebuild the same 59 entries, each in its own
                        // JObject, so editing one copy does not change the others.
                        JObject paras = new JObject();
                        paras.Add("医保政策一直备受大家的关注。", 1);
                        paras.Add("具有本市非农业户籍", 1);
                        paras.Add("1、在本市各类", 1);
                        paras.Add("2、在京接受义务", 1);
                        paras.Add("3、经国家和市有关部门", 1);
                        paras.Add("4、具有本市非农业户籍在外省市就读", 1);
                        paras.Add("5、具有本市非农业户籍在国外", 1);
                        paras.Add("6、具有本市农业户籍且年龄在22", 1);
                        paras.Add("7、符合本市教育行政部门规定", 1);
                        paras.Add("8、父母一方有本市非农业户籍", 1);
                        paras.Add("9、取得《北京市工作居住证》", 1);
                        paras.Add("城镇居民医疗保险每年9月1日至", 1);
                        paras.Add("门（急）诊医疗费用：650元", 1);
                        paras.Add("住院医疗费用：学生儿童650元", 1);
                        paras.Add("恶性肿瘤放射治疗和", 1);
                        paras.Add("参保后，家长可以为孩子在", 1);
                        paras.Add("学生儿童在外省市居住", 1);
                        paras.Add("自2015年起，学生儿童医保缴费", 1);
                        paras.Add("1、2015年5月24日前，到北京银行", 1);
                        paras.Add("2、2015年5月25日之前，", 1);
                        paras.Add("3、家长登录北京市社会保险网", 1);
                        paras.Add("4、2015年9月银行第一次扣款后", 1);
                        paras.Add("扣款失败原因分析：", 1);
                        paras.Add("海淀区社会保险基金", 1);
                        paras.Add("明华中学学生发展", 1);
                        paras.Add("二〇一五年四月", 1);
                        paras.Add("附件：", 1);
                        paras.Add("第一步：登陆www.bjrbj.gov.cn", 1);
                        paras.Add("第二步：选择个人用户登录", 1);
                        paras.Add("第三步：点击", 1);
                        paras.Add("第四步：输入孩子的身份证号", 1);
                        paras.Add("第五步：注册成功", 1);
                        paras.Add("第六步：点击“网上申报”", 1);
                        paras.Add("第七步：个人用户登录", 1);
                        paras.Add("第八步：点击“申报业务管理”", 1);
                        paras.Add("第九步：对屏幕下方的", 1);
                        paras.Add("第十步：扣款信息", 1);
                        paras.Add("1、家长如何为孩子开卡", 1);
                        paras.Add("家长需要携带自己的身份证", 1);
                        paras.Add("2、免缴费的人员还采集", 1);
                        paras.Add("免缴费人员需要进行手机号采集", 1);
                        paras.Add("3、家长如何在网上申报缴费卡", 1);
                        paras.Add("4、家长什么时间可以上网", 1);
                        paras.Add("学校报送手机号成功后家长", 1);
                        paras.Add("5、家长什么时间、通过什么途径", 1);
                        paras.Add("6、港澳台、华侨子女符合", 1);
                        paras.Add("有中国户籍亲属的学生", 1);
                        paras.Add("7、《暂停缴费参保人员名单》", 1);
                        paras.Add("《暂停缴费参保人员名单》中的人员", 1);
                        paras.Add("8、本学期转入的学生", 1);
                        paras.Add("本学期转入的人员学校只需单独", 1);
                        paras.Add("9、毕业班的学生要不要", 1);
                        paras.Add("大、中、小学毕业班学生学校", 1);
                        paras.Add("10、孩子以前在社保所参保时", 1);
                        paras.Add("不用再新开卡折。家长在网上", 1);
                        paras.Add("我已阅读家长信，", 1);
                        paras.Add("学  校：", 1);
                        paras.Add("学  号：", 1);
                        paras.Add("家长手机号：", 1);
                        // 4.4 compares font size (sz_val) for every listed paragraph.
                        ScorePoint sp = new ScorePoint("4.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，正文段落的字号应为小四号");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This message is kept when the user data is empty, because the loop below
                        // then never runs.
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”的样式未设置为小四");
                        // Both branches break after the first entry, so only the first value in
                        // the user data decides the message. A first value containing 五号 gives the
                        // not-changed message; any other first value gives the not-set message.
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            if (val.Value.ToString().Contains("五号"))
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的字号未改变");
                                break;
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的字号未设置为小四");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same 59 beginnings as in 4.4, checked here for the East Asian font.
                        JObject paras = new JObject();
                        paras.Add("医保政策一直备受大家的关注。", 1);
                        paras.Add("具有本市非农业户籍", 1);
                        paras.Add("1、在本市各类", 1);
                        paras.Add("2、在京接受义务", 1);
                        paras.Add("3、经国家和市有关部门", 1);
                        paras.Add("4、具有本市非农业户籍在外省市就读", 1);
                        paras.Add("5、具有本市非农业户籍在国外", 1);
                        paras.Add("6、具有本市农业户籍且年龄在22", 1);
                        paras.Add("7、符合本市教育行政部门规定", 1);
                        paras.Add("8、父母一方有本市非农业户籍", 1);
                        paras.Add("9、取得《北京市工作居住证》", 1);
                        paras.Add("城镇居民医疗保险每年9月1日至", 1);
                        paras.Add("门（急）诊医疗费用：650元", 1);
                        paras.Add("住院医疗费用：学生儿童650元", 1);
                        paras.Add("恶性肿瘤放射治疗和", 1);
                        paras.Add("参保后，家长可以为孩子在", 1);
                        paras.Add("学生儿童在外省市居住", 1);
                        paras.Add("自2015年起，学生儿童医保缴费", 1);
                        paras.Add("1、2015年5月24日前，到北京银行", 1);
                        paras.Add("2、2015年5月25日之前，", 1);
                        paras.Add("3、家长登录北京市社会保险网", 1);
                        paras.Add("4、2015年9月银行第一次扣款后", 1);
                        paras.Add("扣款失败原因分析：", 1);
                        paras.Add("海淀区社会保险基金", 1);
                        paras.Add("明华中学学生发展", 1);
                        paras.Add("二〇一五年四月", 1);
                        paras.Add("附件：", 1);
                        paras.Add("第一步：登陆www.bjrbj.gov.cn", 1);
                        paras.Add("第二步：选择个人用户登录", 1);
                        paras.Add("第三步：点击", 1);
                        paras.Add("第四步：输入孩子的身份证号", 1);
                        paras.Add("第五步：注册成功", 1);
                        paras.Add("第六步：点击“网上申报”", 1);
                        paras.Add("第七步：个人用户登录", 1);
                        paras.Add("第八步：点击“申报业务管理”", 1);
                        paras.Add("第九步：对屏幕下方的", 1);
                        paras.Add("第十步：扣款信息", 1);
                        paras.Add("1、家长如何为孩子开卡", 1);
                        paras.Add("家长需要携带自己的身份证", 1);
                        paras.Add("2、免缴费的人员还采集", 1);
                        paras.Add("免缴费人员需要进行手机号采集", 1);
                        paras.Add("3、家长如何在网上申报缴费卡", 1);
                        paras.Add("4、家长什么时间可以上网", 1);
                        paras.Add("学校报送手机号成功后家长", 1);
                        paras.Add("5、家长什么时间、通过什么途径", 1);
                        paras.Add("6、港澳台、华侨子女符合", 1);
                        paras.Add("有中国户籍亲属的学生", 1);
                        paras.Add("7、《暂停缴费参保人员名单》", 1);
                        paras.Add("《暂停缴费参保人员名单》中的人员", 1);
                        paras.Add("8、本学期转入的学生", 1);
                        paras.Add("本学期转入的人员学校只需单独", 1);
                        paras.Add("9、毕业班的学生要不要", 1);
                        paras.Add("大、中、小学毕业班学生学校", 1);
                        paras.Add("10、孩子以前在社保所参保时", 1);
                        paras.Add("不用再新开卡折。家长在网上", 1);
                        paras.Add("我已阅读家长信，", 1);
                        paras.Add("学  校：", 1);
                        paras.Add("学  号：", 1);
                        paras.Add("家长手机号：", 1);
                        // rFonts_eastAsia is the only property compared, so other font settings on
                        // these paragraphs do not affect 4.5.
                        ScorePoint sp = new ScorePoint("4.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，正文段落的中文字体应为仿宋");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”的字体未改变");
                        // As in 4.4, only the first user value is examined before the loop breaks.
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            // When the value is a JObject, ToString returns its JSON text
                            // including property names. This therefore tests whether the
                            // rFonts_eastAsia key appears in the first value, not which font it
                            // names. A present key gives the wrong-font message; an absent key
                            // gives the unchanged message.
                            if (val.Value.ToString().Contains("rFonts_eastAsia"))
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的字体未设置为仿宋");
                                break;
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的字体未改变");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("医保政策一直备受大家的关注。", 1);
                        paras.Add("具有本市非农业户籍", 1);
                        paras.Add("1、在本市各类", 1);
                        paras.Add("2、在京接受义务", 1);
                        paras.Add("3、经国家和市有关部门", 1);
                        paras.Add("4、具有本市非农业户籍在外省市就读", 1);
                        paras.Add("5、具有本市非农业户籍在国外", 1);
                        paras.Add("6、具有本市农业户籍且年龄在22", 1);
                        paras.Add("7、符合本市教育行政部门规定", 1);
                        paras.Add("8、父母一方有本市非农业户籍", 1);
                        paras.Add("9、取得《北京市工作居住证》", 1);
                        paras.Add("城镇居民医疗保险每年9月1日至", 1);
                        paras.Add("门（急）诊医疗费用：650元", 1);
                        paras.Add("住院医疗费用：学生儿童650元", 1);
                        paras.Add("恶性肿瘤放射治疗和", 1);
                        paras.Add("参保后，家长可以为孩子在", 1);
                        paras.Add("学生儿童在外省市居住", 1);
                        paras.Add("自2015年起，学生儿童医保缴费", 1);
                        paras.Add("1、2015年5月24日前，到北京银行", 1);
                        paras.Add("2、2015年5月25日之前，", 1);
                        paras.Add("3、家长登录北京市社会保险网", 1);
                        paras.Add("4、2015年9月银行第一次扣款后", 1);
                        paras.Add("扣款失败原因分析：", 1);
                        paras.Add("海淀区社会保险基金", 1);
                        paras.Add("明华中学学生发展", 1);
                        paras.Add("二〇一五年四月", 1);
                        paras.Add("附件：", 1);
                        paras.Add("第一步：登陆www.bjrbj.gov.cn", 1);
                        paras.Add("第二步：选择个人用户登录", 1);
                        paras.Add("第三步：点击", 1);
                        paras.Add("第四步：输入孩子的身份证号", 1);
                        paras.Add("第五步：注册成功", 1);
                        paras.Add("第六步：点击“网上申报”", 1);
                        paras.Add("第七步：个人用户登录", 1);
                        paras.Add("第八步：点击“申报业务管理”", 1);
                        paras.Add("第九步：对屏幕下方的", 1);
                        paras.Add("第十步：扣款信息", 1);
                        paras.Add("1、家长如何为孩子开卡", 1);
                        paras.Add("家长需要携带自己的身份证", 1);
                        paras.Add("2、免缴费的人员还采集", 1);
                        paras.Add("免缴费人员需要进行手机号采集", 1);
                        paras.Add("3、家长如何在网上申报缴费卡", 1);
                        paras.Add("4、家长什么时间可以上网", 1);
                        paras.Add("学校报送手机号成功后家长", 1);
                        paras.Add("5、家长什么时间、通过什么途径", 1);
                        paras.Add("6、港澳台、华侨子女符合", 1);
                        paras.Add("有中国户籍亲属的学生", 1);
                        paras.Add("7、《暂停缴费参保人员名单》", 1);
                        paras.Add("《暂停缴费参保人员名单》中的人员", 1);
                        paras.Add("8、本学期转入的学生", 1);
                        paras.Add("本学期转入的人员学校只需单独", 1);
                        paras.Add("9、毕业班的学生要不要", 1);
                        paras.Add("大、中、小学毕业班学生学校", 1);
                        paras.Add("10、孩子以前在社保所参保时", 1);
                        paras.Add("不用再新开卡折。家长在网上", 1);
                        paras.Add("我已阅读家长信，", 1);
                        paras.Add("学  校：", 1);
                        paras.Add("学  号：", 1);
                        paras.Add("家长手机号：", 1);
                        // 4.6 checks the western font (rFonts_ascii) on the same 59 paragraphs.
                        ScorePoint sp = new ScorePoint("4.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，正文段落的西文字体应为Times New Roman");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”的西文字体未改变");
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            // Same key-presence test on the JSON text of the first value as in
                            // 4.5. A present key gives the not-Times-New-Roman message; an absent
                            // key gives the unchanged message.
                            if (val.Value.ToString().Contains("rFonts_ascii"))
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的字体未设置为Times New Roman");
                                break;
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的西文字体未改变");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("医保政策一直备受大家的关注。", 1);
                        paras.Add("具有本市非农业户籍", 1);
                        paras.Add("1、在本市各类", 1);
                        paras.Add("2、在京接受义务", 1);
                        paras.Add("3、经国家和市有关部门", 1);
                        paras.Add("4、具有本市非农业户籍在外省市就读", 1);
                        paras.Add("5、具有本市非农业户籍在国外", 1);
                        paras.Add("6、具有本市农业户籍且年龄在22", 1);
                        paras.Add("7、符合本市教育行政部门规定", 1);
                        paras.Add("8、父母一方有本市非农业户籍", 1);
                        paras.Add("9、取得《北京市工作居住证》", 1);
                        paras.Add("城镇居民医疗保险每年9月1日至", 1);
                        paras.Add("门（急）诊医疗费用：650元", 1);
                        paras.Add("住院医疗费用：学生儿童650元", 1);
                        paras.Add("恶性肿瘤放射治疗和", 1);
                        paras.Add("参保后，家长可以为孩子在", 1);
                        paras.Add("学生儿童在外省市居住", 1);
                        paras.Add("自2015年起，学生儿童医保缴费", 1);
                        paras.Add("1、2015年5月24日前，到北京银行", 1);
                        paras.Add("2、2015年5月25日之前，", 1);
                        paras.Add("3、家长登录北京市社会保险网", 1);
                        paras.Add("4、2015年9月银行第一次扣款后", 1);
                        paras.Add("扣款失败原因分析：", 1);
                        paras.Add("海淀区社会保险基金", 1);
                        paras.Add("明华中学学生发展", 1);
                        paras.Add("二〇一五年四月", 1);
                        paras.Add("附件：", 1);
                        paras.Add("第一步：登陆www.bjrbj.gov.cn", 1);
                        paras.Add("第二步：选择个人用户登录", 1);
                        paras.Add("第三步：点击", 1);
                        paras.Add("第四步：输入孩子的身份证号", 1);
                        paras.Add("第五步：注册成功", 1);
                        paras.Add("第六步：点击“网上申报”", 1);
                        paras.Add("第七步：个人用户登录", 1);
                        paras.Add("第八步：点击“申报业务管理”", 1);
                        paras.Add("第九步：对屏幕下方的", 1);
                        paras.Add("第十步：扣款信息", 1);
                        paras.Add("1、家长如何为孩子开卡", 1);
                        paras.Add("家长需要携带自己的身份证", 1);
                        paras.Add("2、免缴费的人员还采集", 1);
                        paras.Add("免缴费人员需要进行手机号采集", 1);
                        paras.Add("3、家长如何在网上申报缴费卡", 1);
                        paras.Add("4、家长什么时间可以上网", 1);
                        paras.Add("学校报送手机号成功后家长", 1);
                        paras.Add("5、家长什么时间、通过什么途径", 1);
                        paras.Add("6、港澳台、华侨子女符合", 1);
                        paras.Add("有中国户籍亲属的学生", 1);
                        paras.Add("7、《暂停缴费参保人员名单》", 1);
                        paras.Add("《暂停缴费参保人员名单》中的人员", 1);
                        paras.Add("8、本学期转入的学生", 1);
                        paras.Add("本学期转入的人员学校只需单独", 1);
                        paras.Add("9、毕业班的学生要不要", 1);
                        paras.Add("大、中、小学毕业班学生学校", 1);
                        paras.Add("10、孩子以前在社保所参保时", 1);
                        paras.Add("不用再新开卡折。家长在网上", 1);
                        paras.Add("我已阅读家长信，", 1);
                        paras.Add("学  校：", 1);
                        paras.Add("学  号：", 1);
                        paras.Add("家长手机号：", 1);
                        // 4.7 checks the first-line indent measured in characters
                        // (ind_firstLineChars).
                        ScorePoint sp = new ScorePoint("4.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，正文段落的首行缩进2字符");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”的缩进格式未修改");
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            // Key present in the first value: the indent exists but is wrong. Key
                            // absent: the indent format was not touched.
                            if (val.Value.ToString().Contains("ind_firstLineChars"))
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的缩进未设置为首行缩进2字符");
                                break;
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的缩进格式未修改");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("医保政策一直备受大家的关注。", 1);
                        paras.Add("具有本市非农业户籍", 1);
                        paras.Add("1、在本市各类", 1);
                        paras.Add("2、在京接受义务", 1);
                        paras.Add("3、经国家和市有关部门", 1);
                        paras.Add("4、具有本市非农业户籍在外省市就读", 1);
                        paras.Add("5、具有本市非农业户籍在国外", 1);
                        paras.Add("6、具有本市农业户籍且年龄在22", 1);
                        paras.Add("7、符合本市教育行政部门规定", 1);
                        paras.Add("8、父母一方有本市非农业户籍", 1);
                        paras.Add("9、取得《北京市工作居住证》", 1);
                        paras.Add("城镇居民医疗保险每年9月1日至", 1);
                        paras.Add("门（急）诊医疗费用：650元", 1);
                        paras.Add("住院医疗费用：学生儿童650元", 1);
                        paras.Add("恶性肿瘤放射治疗和", 1);
                        paras.Add("参保后，家长可以为孩子在", 1);
                        paras.Add("学生儿童在外省市居住", 1);
                        paras.Add("自2015年起，学生儿童医保缴费", 1);
                        paras.Add("1、2015年5月24日前，到北京银行", 1);
                        paras.Add("2、2015年5月25日之前，", 1);
                        paras.Add("3、家长登录北京市社会保险网", 1);
                        paras.Add("4、2015年9月银行第一次扣款后", 1);
                        paras.Add("扣款失败原因分析：", 1);
                        paras.Add("海淀区社会保险基金", 1);
                        paras.Add("明华中学学生发展", 1);
                        paras.Add("二〇一五年四月", 1);
                        paras.Add("附件：", 1);
                        paras.Add("第一步：登陆www.bjrbj.gov.cn", 1);
                        paras.Add("第二步：选择个人用户登录", 1);
                        paras.Add("第三步：点击", 1);
                        paras.Add("第四步：输入孩子的身份证号", 1);
                        paras.Add("第五步：注册成功", 1);
                        paras.Add("第六步：点击“网上申报”", 1);
                        paras.Add("第七步：个人用户登录", 1);
                        paras.Add("第八步：点击“申报业务管理”", 1);
                        paras.Add("第九步：对屏幕下方的", 1);
                        paras.Add("第十步：扣款信息", 1);
                        paras.Add("1、家长如何为孩子开卡", 1);
                        paras.Add("家长需要携带自己的身份证", 1);
                        paras.Add("2、免缴费的人员还采集", 1);
                        paras.Add("免缴费人员需要进行手机号采集", 1);
                        paras.Add("3、家长如何在网上申报缴费卡", 1);
                        paras.Add("4、家长什么时间可以上网", 1);
                        paras.Add("学校报送手机号成功后家长", 1);
                        paras.Add("5、家长什么时间、通过什么途径", 1);
                        paras.Add("6、港澳台、华侨子女符合", 1);
                        paras.Add("有中国户籍亲属的学生", 1);
                        paras.Add("7、《暂停缴费参保人员名单》", 1);
                        paras.Add("《暂停缴费参保人员名单》中的人员", 1);
                        paras.Add("8、本学期转入的学生", 1);
                        paras.Add("本学期转入的人员学校只需单独", 1);
                        paras.Add("9、毕业班的学生要不要", 1);
                        paras.Add("大、中、小学毕业班学生学校", 1);
                        paras.Add("10、孩子以前在社保所参保时", 1);
                        paras.Add("不用再新开卡折。家长在网上", 1);
                        paras.Add("我已阅读家长信，", 1);
                        paras.Add("学  校：", 1);
                        paras.Add("学  号：", 1);
                        paras.Add("家长手机号：", 1);
                        // 4.8 checks the spacing before each paragraph, expressed in lines
                        // (spacing_beforeLines).
                        ScorePoint sp = new ScorePoint("4.8", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "spacing_beforeLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，正文段落的段前间距应为0.5行");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”的段前间距未修改");
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            // Same first-value, key-presence test as 4.5 to 4.7, choosing between
                            // the wrong-value message and the unchanged message.
                            if (val.Value.ToString().Contains("spacing_beforeLines"))
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的段前间距未设置为0.5行");
                                break;
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的段前间距未修改");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        JObject paras = new JObject();
                        paras.Add("医保政策一直备受大家的关注。", 1);
                        paras.Add("具有本市非农业户籍", 1);
                        paras.Add("1、在本市各类", 1);
                        paras.Add("2、在京接受义务", 1);
                        paras.Add("3、经国家和市有关部门", 1);
                        paras.Add("4、具有本市非农业户籍在外省市就读", 1);
                        paras.Add("5、具有本市非农业户籍在国外", 1);
                        paras.Add("6、具有本市农业户籍且年龄在22", 1);
                        paras.Add("7、符合本市教育行政部门规定", 1);
                        paras.Add("8、父母一方有本市非农业户籍", 1);
                        paras.Add("9、取得《北京市工作居住证》", 1);
                        paras.Add("城镇居民医疗保险每年9月1日至", 1);
                        paras.Add("门（急）诊医疗费用：650元", 1);
                        paras.Add("住院医疗费用：学生儿童650元", 1);
                        paras.Add("恶性肿瘤放射治疗和", 1);
                        paras.Add("参保后，家长可以为孩子在", 1);
                        paras.Add("学生儿童在外省市居住", 1);
                        paras.Add("自2015年起，学生儿童医保缴费", 1);
                        paras.Add("1、2015年5月24日前，到北京银行", 1);
                        paras.Add("2、2015年5月25日之前，", 1);
                        paras.Add("3、家长登录北京市社会保险网", 1);
                        paras.Add("4、2015年9月银行第一次扣款后", 1);
                        paras.Add("扣款失败原因分析：", 1);
                        paras.Add("海淀区社会保险基金", 1);
                        paras.Add("明华中学学生发展", 1);
                        paras.Add("二〇一五年四月", 1);
                        paras.Add("附件：", 1);
                        paras.Add("第一步：登陆www.bjrbj.gov.cn", 1);
                        paras.Add("第二步：选择个人用户登录", 1);
                        paras.Add("第三步：点击", 1);
                        paras.Add("第四步：输入孩子的身份证号", 1);
                        paras.Add("第五步：注册成功", 1);
                        paras.Add("第六步：点击“网上申报”", 1);
                        paras.Add("第七步：个人用户登录", 1);
                        paras.Add("第八步：点击“申报业务管理”", 1);
                        paras.Add("第九步：对屏幕下方的", 1);
                        paras.Add("第十步：扣款信息", 1);
                        paras.Add("1、家长如何为孩子开卡", 1);
                        paras.Add("家长需要携带自己的身份证", 1);
                        paras.Add("2、免缴费的人员还采集", 1);
                        paras.Add("免缴费人员需要进行手机号采集", 1);
                        paras.Add("3、家长如何在网上申报缴费卡", 1);
                        paras.Add("4、家长什么时间可以上网", 1);
                        paras.Add("学校报送手机号成功后家长", 1);
                        paras.Add("5、家长什么时间、通过什么途径", 1);
                        paras.Add("6、港澳台、华侨子女符合", 1);
                        paras.Add("有中国户籍亲属的学生", 1);
                        paras.Add("7、《暂停缴费参保人员名单》", 1);
                        paras.Add("《暂停缴费参保人员名单》中的人员", 1);
                        paras.Add("8、本学期转入的学生", 1);
                        paras.Add("本学期转入的人员学校只需单独", 1);
                        paras.Add("9、毕业班的学生要不要", 1);
                        paras.Add("大、中、小学毕业班学生学校", 1);
                        paras.Add("10、孩子以前在社保所参保时", 1);
                        paras.Add("不用再新开卡折。家长在网上", 1);
                        paras.Add("我已阅读家长信，", 1);
                        paras.Add("学  校：", 1);
                        paras.Add("学  号：", 1);
                        paras.Add("家长手机号：", 1);
                        // 4.9 checks line spacing (spacing_line) on the same 59 paragraphs.
                        ScorePoint sp = new ScorePoint("4.9", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，正文段落的行间距应为1.25倍");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落“{key}……”的行间距未修改");
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            // A spacing_line key in the first user value gives the not-1.25
                            // message. Its absence gives the unchanged message.
                            if (val.Value.ToString().Contains("spacing_line"))
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的行间距未设置为1.25倍");
                                break;
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前正文段落“{key}……”的行间距未修改");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 4.10 uses the full texts of the three signature paragraphs. Three keys
                        // of the body lists in 4.4 to 4.9 are beginnings of these same texts.
                        JObject paras = new JObject();
                        paras.Add("海淀区社会保险基金管理中心", 1);
                        paras.Add("明华中学学生发展中心", 1);
                        paras.Add("二〇一五年四月十八日", 1);
                        // Paragraph alignment (jc_val) is compared for each of the three signature
                        // paragraphs.
                        ScorePoint sp = new ScorePoint("4.10", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，信件的落款应居右显示");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“{key}”对齐方式未改变");
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            // Only the first user value decides the message again. A value
                            // containing both, the WordprocessingML justification value for
                            // justified text, keeps the unchanged message; anything else reports
                            // that right alignment was not set.
                            if (val.Value.ToString().Contains("both"))
                            {
                                sp.setWrongInfoTemplet("当前段落“{key}”对齐方式未改变");
                                break;
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前段落“{key}”未设置为右对齐");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.1.1 compares the diagram layout found by CheckDiagramLayout, with the
                        // search text and 1 passed as given.
                        ScorePoint sp = new ScorePoint("5.1.1", CheckPrs.CheckDiagramLayout(ref user_doc, ref ref_doc, "图示", 1));
                        sp.setDescription("Word.docx中，在“附件1：学校……”下方应插入垂直流程SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        // Same switch as in the header blocks: empty user data means no diagram
                        // was found, and any data means wrong content.
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前流程图段落内容为错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.1.2 compares the diagram objects collected by getChainDiagramObjects.
                        ScorePoint sp = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, getChainDiagramObjects, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将灰色底纹标出的灰色文字移动到SmartArt图形中");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前流程图段落内容为错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.1.3, 5.1.4 and 5.1.5 are the only blocks here that pass Mode.HASVALUES
                        // instead of EQUAL or SMALLER. Here the user values come from q1.
                        ScorePoint sp = new ScorePoint("5.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q1, CheckPrs.Mode.HASVALUES));
                        sp.setDescription("Word.docx中，应适当改变SmartArt图形中文本的字体");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落字体未修改");
                        if (sp.getUserData().HasValues)
                        {
                            // With user data present, the {key} token lets the message point at
                            // the paragraph whose font was judged not suitably changed.
                            sp.setWrongInfoTemplet("当前流程图段落“{key}”的字体未适当修改");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The eleven texts are the diagram nodes in order. Positions 1, 5, 10 and
                        // 11 are exactly the four texts used in 5.4.5, and the other seven are
                        // those used in 5.3.3.
                        JObject paras = new JObject();
                        paras.Add("网上修改学生儿童医保扣款信息开始", 1);
                        paras.Add("家长：以孩子名义开具北京银行京卡（借记卡）或邮储银行存折，并于每年8月底之前存入足额保费", 1);
                        paras.Add("家长：按学校规定时间向学校申报手机号", 1);
                        paras.Add("学校、托幼机构：2015年5月底前到社保中心报送修改“参保人或亲属手机”", 1);
                        paras.Add("家长：录入用于缴纳医保费的银行卡、折信息", 1);
                        paras.Add("家长：6月16日将《办理学生儿童“一小”缴纳医保费卡、折信息确认表》上交学校", 1);
                        paras.Add("学校：于9月20日前提交新参保、免缴、下年续费学生名单", 1);
                        paras.Add("市社保中心于9、10、11月的25日左右委托银行集中扣款", 1);
                        paras.Add("家长：扣款当月的29日后到银行查询扣款结果", 1);
                        paras.Add("是否扣款成功", 1);
                        paras.Add("是→办理结束", 1);
                        // The lambda binds this block's eleven texts to getDiagramPointFontSize,
                        // and the result is checked with HASVALUES.
                        ScorePoint sp = new ScorePoint("5.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, (ref WordprocessingDocument doc, ref JObject values) => getDiagramPointFontSize(ref doc, ref values, paras), CheckPrs.Mode.HASVALUES));
                        sp.setDescription("Word.docx中，应适当改变SmartArt图形中文本的字号");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前流程图段落字号未修改");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前流程图段落“{key}”的字号未适当修改");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The list is rebuilt rather than shared with 5.1.4, so each block owns
                        // its own JObject.
                        JObject paras = new JObject();
                        paras.Add("网上修改学生儿童医保扣款信息开始", 1);
                        paras.Add("家长：以孩子名义开具北京银行京卡（借记卡）或邮储银行存折，并于每年8月底之前存入足额保费", 1);
                        paras.Add("家长：按学校规定时间向学校申报手机号", 1);
                        paras.Add("学校、托幼机构：2015年5月底前到社保中心报送修改“参保人或亲属手机”", 1);
                        paras.Add("家长：录入用于缴纳医保费的银行卡、折信息", 1);
                        paras.Add("家长：6月16日将《办理学生儿童“一小”缴纳医保费卡、折信息确认表》上交学校", 1);
                        paras.Add("学校：于9月20日前提交新参保、免缴、下年续费学生名单", 1);
                        paras.Add("市社保中心于9、10、11月的25日左右委托银行集中扣款", 1);
                        paras.Add("家长：扣款当月的29日后到银行查询扣款结果", 1);
                        paras.Add("是否扣款成功", 1);
                        paras.Add("是→办理结束", 1);
                        // Same eleven texts, this time passed to getDiagramPointAlignment and
                        // checked with HASVALUES.
                        ScorePoint sp = new ScorePoint("5.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, (ref WordprocessingDocument doc, ref JObject values) => getDiagramPointAlignment(ref doc, ref values, paras), CheckPrs.Mode.HASVALUES));
                        sp.setDescription("Word.docx中，应适当改变SmartArt图形中文本的对齐方式");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前流程图段落对齐方式未修改");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前流程图段落“{key}”的对齐方式未适当修改");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.2.1 compares the diagram colour values from q2. No user-data check
                        // follows, so the single fixed message is used whatever was found.
                        ScorePoint sp = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q2, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应更改SmartArt图形的颜色");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前SmartArt图形的颜色未适当更改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.2.2 compares the diagram style values from q3, again with one fixed
                        // message.
                        ScorePoint sp = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q3, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应更改SmartArt图形的样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前SmartArt图形的样式未适当更改");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.3.1 compares the height from q4. With user data present, the message
                        // shows the user's value through {userValue}, followed by cm.
                        ScorePoint sp = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q4, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，SmartArt图形高应为20厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前SmartArt图形的高度为“{userValue}cm”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.3.2 compares the width from q5 with the same message pattern as 5.3.1.
                        ScorePoint sp = new ScorePoint("5.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q5, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，SmartArt图形宽应为12厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前SmartArt图形的宽度为“{userValue}cm”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // These seven texts are positions 2–4 and 6–9 of the eleven-node list,
                        // that is, every node except the four whose shapes 5.4.1 to 5.4.4 change.
                        JObject paras = new JObject();
                        paras.Add("家长：以孩子名义开具北京银行京卡（借记卡）或邮储银行存折，并于每年8月底之前存入足额保费", 1);
                        paras.Add("家长：按学校规定时间向学校申报手机号", 1);
                        paras.Add("学校、托幼机构：2015年5月底前到社保中心报送修改“参保人或亲属手机”", 1);
                        paras.Add("家长：6月16日将《办理学生儿童“一小”缴纳医保费卡、折信息确认表》上交学校", 1);
                        paras.Add("学校：于9月20日前提交新参保、免缴、下年续费学生名单", 1);
                        paras.Add("市社保中心于9、10、11月的25日左右委托银行集中扣款", 1);
                        paras.Add("家长：扣款当月的29日后到银行查询扣款结果", 1);
                        // Through the lambda, getChainDiagramShapeWidths receives only these seven
                        // texts, and its values are compared with EQUAL against the answer's.
                        ScorePoint sp = new ScorePoint("5.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, (ref WordprocessingDocument doc, ref JObject values) => getChainDiagramShapeWidths(ref doc, ref values, paras), CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，SmartArt图形各个圆角矩形的宽度均不小于8厘米");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        if (sp.getUserData().HasValues)
                        {
                            // The key printed here is the node's position among the listed texts,
                            // not a count of the failing nodes.
                            sp.setWrongInfoTemplet("当前第“{key}”个圆角矩形宽度小于8cm");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.4.1 to 5.4.4 each use their own extractor (q7, q9, q11, q13) for a
                        // single node's shape, and each follows the empty-versus-present message
                        // pattern.
                        ScorePoint sp = new ScorePoint("5.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q7, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将第1个矩形形状更改为“流程图：准备”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前第一个矩形未更改为“流程图：准备”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.4.2 checks the fifth node's shape through q9.
                        ScorePoint sp = new ScorePoint("5.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q9, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将第5个矩形形状更改为“流程图：资料带”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前第5个矩形未更改为“流程图：资料带”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.4.3 checks the second-to-last node's shape through q11.
                        ScorePoint sp = new ScorePoint("5.4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q11, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将倒数第2个矩形形状更改为“流程图：决策”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前倒数第2个矩形未更改为“流程图：决策”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.4.4 checks the last node's shape through q13.
                        ScorePoint sp = new ScorePoint("5.4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q13, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将最后1个矩形形状更改为“流程图：终止”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前最后1个矩形未更改为“流程图：终止”");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // These are positions 1, 5, 10 and 11 of the eleven-node list: the four
                        // nodes whose shapes are changed in 5.4.1 to 5.4.4.
                        JObject paras = new JObject();
                        paras.Add("网上修改学生儿童医保扣款信息开始", 1);
                        paras.Add("家长：录入用于缴纳医保费的银行卡、折信息", 1);
                        paras.Add("是否扣款成功", 1);
                        paras.Add("是→办理结束", 1);
                        // Same width extractor as 5.3.3, now run over the four reshaped nodes
                        // instead of the seven others.
                        ScorePoint sp = new ScorePoint("5.4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, (ref WordprocessingDocument doc, ref JObject values) => getChainDiagramShapeWidths(ref doc, ref values, paras), CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，第1、第5、倒数第2以及最后1个矩形可适当改变形状大小");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入SmartArt图形");
                        JObject userData = sp.getUserData();
                        if (userData.HasValues)
                        {
                            // Each entry is true for a node at least 8 cm wide. The template is only
                            // replaced when some value is not "True", and if several such values
                            // exist, the last key seen wins.
                            foreach (KeyValuePair<string, JToken> val in userData)
                            {
                                if (val.Value.ToString() != "True")
                                {
                                    // The key is concatenated into the string here instead of
                                    // being left as a {key} token.
                                    sp.setWrongInfoTemplet("当前已改变形状的第“" + val.Key + "”个图形未适当改变大小");
                                }
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.5.1 looks up a drawing by the name 流程图: 文档 and compares its preset
                        // geometry (prstGeom_prst). The literal ends with a space, and the empty
                        // string and 1 are passed as given.
                        ScorePoint sp = new ScorePoint("5.5.1", CheckPrs.CheckDrawingProperties(ref user_doc, ref ref_doc, "流程图: 文档 ", "", 1, new List<string> { "prstGeom_prst" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在第2个形状右侧插入形状“流程图：文档”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前插入图形错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.5.2 finds the same named shape as 5.5.1 and compares its text
                        // (shape_text). The second argument is the beginning of the text expected
                        // inside the shape.
                        ScorePoint sp = new ScorePoint("5.5.2", CheckPrs.CheckShapeProperties(ref user_doc, ref ref_doc, "流程图: 文档 ", "城镇居民（一小）现在缴费标准每人每年", 1, new List<string> { "shape_text" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，将灰色底纹标出的红色文字“城镇居民（一小）……多存10元钱。”移动到“流程图：文档”形状中");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前图形中内容错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.5.3 and 5.6.3 both look for 直接箭头连接符 drawings and differ only in the
                        // integer argument, 1 here and 2 there.
                        ScorePoint sp = new ScorePoint("5.5.3", CheckPrs.CheckDrawingProperties(ref user_doc, ref ref_doc, "直接箭头连接符", "", 1, new List<string> { "prstGeom_prst" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，形状“流程图：文档”应通过直线箭头与第2个形状相连");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前插入图形错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 5.6.1 repeats the 5.5.1 check for a different shape name, 流程图: 多文档,
                        // which also ends with a space.
                        ScorePoint sp = new ScorePoint("5.6.1", CheckPrs.CheckDrawingProperties(ref user_doc, ref ref_doc, "流程图: 多文档 ", "", 1, new List<string> { "prstGeom_prst" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应在倒数第2个（决策）形状右侧插入形状“流程图：多文档”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前插入图形错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Unlike 5.5.2, the text argument is empty here. Only the property list
                        // drives the comparison of shape_text.
                        ScorePoint sp = new ScorePoint("5.6.2", CheckPrs.CheckShapeProperties(ref user_doc, ref ref_doc, "流程图: 多文档 ", "", 1, new List<string> { "shape_text" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将其余红色文字“否→查找扣款可……学校进行修改。”移动到形状“流程图：多文档”中");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前图形中内容错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Second connector lookup, with the integer 2 in place of the 1 used in
                        // 5.5.3.
                        ScorePoint sp = new ScorePoint("5.6.3", CheckPrs.CheckDrawingProperties(ref user_doc, ref ref_doc, "直接箭头连接符", "", 2, new List<string> { "prstGeom_prst" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，“流程图：多文档”应通过直线箭头与左侧的决策形状相连");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入图形");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前插入图形错误");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 6.1 compares cell text in a range chosen by the integers passed here.
                        // Those values are passed as given and are read only by
                        // CheckTableCellsParagraphProperties.
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref ref_doc, 1, 6, 1, 7, 3, new List<string> { "text" }, 1, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，将“附件3：学生儿童……”下的绿色文本转换为表格");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“附件3：学生儿童……”下方的绿色文本未转化为表格，或者表格内容错误");
                        JObject userData = sp.getUserData();
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 6.2 compares gridSpan_val, the number of grid columns a cell spans in
                        // WordprocessingML, for the selected cells.
                        ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckTableCellsProperties(ref user_doc, ref ref_doc, 1, 2, 2, 4, 2, new List<string> { "gridSpan_val" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，参照“通知样例3.png”合并表格同类项");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未合并表格");
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            // Contains is a substring test, so a span such as 12 or 20 also passes
                            // it. The first value without a 2 stops the loop and names its key;
                            // empty user data leaves the not-merged message.
                            if (!val.Value.ToString().Contains("2"))
                            {
                                sp.setWrongInfoTemplet("当前第“" + val.Key + "”个单元格未正确合并");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 6.3 compares the table style values from q15, with one fixed message.
                        ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q15, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应套用一个合适的表格样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格未套用一种样式");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 6.4 compares the font, size and colour values from q16, again with one
                        // fixed message.
                        ScorePoint sp = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q16, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应参照“通知样例3.png”修改字体、字号、颜色");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格字体、字号、颜色未适当修改");
                        JObject userData = sp.getUserData();
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 6.5 compares paragraph alignment (jc_val) in the cells selected by the
                        // integers passed here.
                        ScorePoint sp = new ScorePoint("6.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref ref_doc, 1, 1, 1, 1, 3, new List<string> { "jc_val" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应参照“通知样例3.png”修改对齐方式和缩进方式");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格对齐方式方式未修改");
                        JObject userData = sp.getUserData();
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 6.6 lists rows 1 to 7 of the table and compares each row's alignment
                        // (jc_val).
                        ScorePoint sp = new ScorePoint("6.6", CheckPrs.CheckTableRowProperties(ref user_doc, ref ref_doc, 1, new List<int> { 1, 2, 3, 4, 5, 6, 7 }, new List<string> { "jc_val" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，应将表格整体居中");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格整体未设置为居中");
                        foreach (KeyValuePair<string, JToken> val in sp.getUserData())
                        {
                            // This is an exact equality test with center, unlike the substring
                            // tests elsewhere. The first row whose value differs is named, and the
                            // loop stops there.
                            if (val.Value.ToString() != "center")
                            {
                                sp.setWrongInfoTemplet("当前表格第" + val.Key + "行未设置为居中");
                                break;
                            }
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 7.1 to 7.4 each use a separate extractor, q17 to q20, for one appendix
                        // title paragraph, and all four share the same message.
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q17, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，附件1标题所在的段落应设置“段前分页”且“与下段同页”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落格式未设置为“段前分页”且“与下段同页”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q18, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，附件2标题所在的段落应设置“段前分页”且“与下段同页”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落格式未设置为“段前分页”且“与下段同页”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q19, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，附件3标题所在的段落应设置“段前分页”且“与下段同页”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落格式未设置为“段前分页”且“与下段同页”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q20, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，附件4标题所在的段落应设置“段前分页”且“与下段同页”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落格式未设置为“段前分页”且“与下段同页”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 7.5 carries 0.8, the heaviest weight among the section-7 points, and
                        // compares the table of contents through q21.
                        ScorePoint sp = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q21, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在黄色底纹标示处插入有关附件的自动目录");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未插入目录或者目录未设置正确");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 7.6 looks for the hint paragraph by its text and compares that text
                        // between the two documents.
                        ScorePoint sp = new ScorePoint("7.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref ref_doc, "在这里插入有关附件的目录", 1, new List<string> { "text" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，删除素材中用于提示的多余文字（黄色底纹标示的文字）");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未删除提示文字");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 8.1.1 compares the field codes (all_field_codes) in the paragraph
                        // matched by the given text.
                        ScorePoint sp = new ScorePoint("8.1.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref ref_doc, "尊敬的", 1, new List<string> { "all_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在“尊敬的”和“学生儿童家长”之间应插入学生姓名域");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“尊敬的”和“学生儿童家长”之间未插入学生姓名域");
                        JObject userData = sp.getUserData();
                        // A non-empty field-code string means some field exists, so the message
                        // moves from not inserted to not inserted correctly.
                        if (userData["all_field_codes"] != null && userData["all_field_codes"].ToString() != "")
                        {
                            sp.setWrongInfoTemplet("当前“尊敬的”和“学生儿童家长”之间未正确插入学生姓名域");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 8.2.1 to 8.2.4 each use their own extractor and share one rule: a
                        // non-empty field value switches to the not-correctly-inserted message.
                        ScorePoint sp = new ScorePoint("8.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q22, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在“学校：”后应插入相关信息");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“学校：”后未插入相关信息");
                        JObject userData = sp.getUserData();
                        // A null or empty field keeps the not-inserted message.
                        if (userData["field"] != null && userData["field"].ToString() != "")
                        {
                            sp.setWrongInfoTemplet("当前“学校：”后未正确插入相关信息");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("8.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, q23, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在“年级和班级：”后应插入相关信息");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“年级和班级：”后未插入相关信息");
                        JObject userData = sp.getUserData();
                        if (userData["field"] != null && userData["field"].ToString() != "")
                        {
                            sp.setWrongInfoTemplet("当前“年级和班级：”后未正确插入相关信息");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same pattern as 8.2.1, using the extractor query7.
                        ScorePoint sp = new ScorePoint("8.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, query7, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在“学号：”后应插入相关信息");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Here the user data is read before the template is set. The order does
                        // not matter, as long as both happen before getResult.
                        JObject userData = sp.getUserData();
                        sp.setWrongInfoTemplet("当前“学号：”后未插入相关信息");
                        if (userData["field"] != null && userData["field"].ToString() != "")
                        {
                            sp.setWrongInfoTemplet("当前“学号：”后未正确插入相关信息");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same pattern again, using the extractor query.
                        ScorePoint sp = new ScorePoint("8.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, query, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在“学生姓名：”后应插入相关信息");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp.getUserData();
                        sp.setWrongInfoTemplet("当前“学生姓名：”后未插入相关信息");
                        if (userData["field"] != null && userData["field"].ToString() != "")
                        {
                            sp.setWrongInfoTemplet("当前“学生姓名：”后未正确插入相关信息");
                        }
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The receipt copy is described by its new heading, paired with 1, and the
                        // repeated receipt lines, each paired with 2. These values are passed to
                        // the checker as given.
                        JObject paras = new JObject();
                        paras.Add("（此联学校留存）", 1);
                        paras.Add("我已阅读家长信", 2);
                        paras.Add("学  校：", 2);
                        paras.Add("学  号：", 2);
                        paras.Add("家长手机号：", 2);
                        paras.Add("年    月    日", 2);
                        // For each listed paragraph, two properties must match: the text without
                        // fields and all field codes.
                        ScorePoint sp = new ScorePoint("8.3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref ref_doc, paras, new List<string> { "text_no_field", "all_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，将回执复制一份，且“（此联家长留存）”改为“（此联学校留存）”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前文档未包含“（此联学校留存）”的回执，或回执内容错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 8.3.2 compares the page-break state taken by query6, with one fixed
                        // message.
                        ScorePoint sp = new ScorePoint("8.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref ref_doc, query6, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，两份回执应在同一页上");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前段落“附件4：关于办理学生医保缴费银行卡通知的回执”前未设置分页");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // These strings hold C# source text that is not compiled with this file.
                        // Errors inside them are not caught when this file builds.
                        string nameSpaceConfig = "using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;using A = DocumentFormat.OpenXml.Drawing;using W = DocumentFormat.OpenXml.Wordprocessing;";
                        // The snippet uses element and values without declaring them, so whatever
                        // consumes it must supply both names. It takes the first Office 2010 shape
                        // properties under element, then the first preset geometry inside them,
                        // and stores the geometry's preset under its local name.
                        string searchScope = "if (element!=null && element.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>().Any())" +
                                "{" +
                                "DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties shapeProperties = element.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>().First();" +
                                "if (shapeProperties.Elements<A.PresetGeometry>().Any()){" +
                                "A.PresetGeometry presetGeometry = shapeProperties.Elements<A.PresetGeometry>().First();" +
                                "values.Add(presetGeometry.LocalName, presetGeometry.Preset.ToString());" +
                                "}" +
                                "}";
                        // Common.GetGraphicBackward(ref doc, 1) supplies the element for each
                        // document, and the empty property list is passed as given. The comparison
                        // covers whatever the snippet wrote into values.
                        ScorePoint sp = new ScorePoint("8.3.3", CheckPrs.CheckOpenXmlElementProperties(Common.GetGraphicBackward(ref user_doc, 1), Common.GetGraphicBackward(ref ref_doc, 1), nameSpaceConfig, searchScope, new List<string> { }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("Word.docx中，在两份回执之间绘制一条与A4纸张等宽的剪裁线");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前两份回执之间未插入剪裁线");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // 8.4.1 passes 2 with Mode.SMALLER to CheckBlankLineCounts. It is the only
                        // block that uses SMALLER.
                        ScorePoint sp = new ScorePoint("8.4.1", CheckPrs.CheckBlankLineCounts(ref user_doc, ref ref_doc, 2, CheckPrs.Mode.SMALLER));
                        sp.setDescription("Word.docx中，应删除文档中的所有空行");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未删除文档中的所有空行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4.1异常!(" + ex.Message + ")");
                    }
                    //最后别忘了关闭文档资源

                    ref_doc.Close();
                    // Setting the field to null after Close leaves no closed document reachable
                    // through ref_doc.
                    ref_doc = null;
                }
                // This Close runs whether or not the answer document opened.
                user_doc.Close();
                user_doc = null;
            }
            //对user_file2（用户文档）和answer_file2（标准答案文档）进行赋值
            foreach (string err in Common.OpenDoc(user_file_path, "正式通知.docx", ref user_doc2))
            {
                // OpenDoc yields error strings instead of a bool. Each one is appended to
                // openDocErrors, even when the document does open.
                openDocErrors.Add(err);
            }
            // Success is judged by user_doc2 being non-null after OpenDoc. This second document is
            // checked independently of whether Word.docx opened or scored.
            if (user_doc2 != null)
            {
                // The answer copy of 正式通知.docx is opened only when the user copy opened, and its
                // errors go into the same list.
                foreach (string err in Common.OpenDoc(answer_file_path, "正式通知.docx", ref ref_doc2))
                {
                    openDocErrors.Add(err);
                }
                if (ref_doc2 != null)
                {
                    try
                    {
                        // CheckWordsCount receives the letter title and compares the user and
                        // answer results with EQUAL. The target comes from the answer document,
                        // not from a number written here.
                        ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckWordsCount(ref user_doc2, ref ref_doc2, new List<string> { "致学生儿童家长的一封信" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("正式通知.docx中，应存在给在读、初三年级、女生生成的家长通知，共6份通知");
                        sp.setSolution("");
                        sp.setTotalScore(1.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未设置仅为初三年级的每位在校状态为“在读”的女生生成家长通知");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    //最后别忘了关闭文档资源
                    ref_doc2.Close();
                    // ref_doc2 is nulled after Close for the same reason as ref_doc above.
                    ref_doc2 = null;
                }
                // This Close runs whether or not the answer copy of 正式通知.docx opened.
                user_doc2.Close();
                user_doc2 = null;
            }
            //输出结果
            if (data.HasValues)
            {
                // The data key is included only when at least one block produced a result.
                result.Add("data", data);
            }
            // The open errors from both document pairs appear under one key, and only when there
            // are any.
            if (openDocErrors.Any())
            {
				result.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo is included only when a check or an exception produced at least one
            // message.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is always written, even as 0. It equals the number of results in data: 66 when
            // both documents open on both sides and no block throws.
            result.Add("Count", data.Count);
            // Score is the running total, starting from whatever totalScore held before this call.
            result.Add("Score", totalScore);
            // Style is a fixed marker, the same on every call.
            result.Add("Style", "Table");//相应的word文件导出格式定义
            // The same result object that was filled above is returned.
            return result;
        }
    }
}
