/*
 * Grades two WPS word-processing files. Each submitted document is opened alongside the answer
 * document of the same name, and a series of score points is run against the pair. Every score
 * point builds a ScorePoint from a CheckPrs comparison and sets its description, maximum score,
 * marking mode and wrong-info template. It then appends its result to data, adds its user score to
 * totalScore and copies its wrong-info strings into wrongInfo. The first file checks three
 * hyperlinks in one paragraph; the second checks two attachment-title hyperlinks and the visited
 * and unvisited hyperlink colours. Check finally packs these shared collections into one JObject.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Holds grading state in instance fields that Check never resets, so a second Check on the
    /// same instance would append to the earlier points, messages and score; each check needs a
    /// fresh instance.
    /// </summary>
    class question_154585
    {
        /// <summary>
        /// Response object, filled only at the end of Check after every score point has run.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per score point that reached data.Add; its count becomes the Count field of
        /// the response.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Receives what Common.Open reports when a user or answer document can't be opened; it is
        /// passed by ref into every Open call.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info strings of every score point plus the exception messages caught
        /// around each point.
        /// </summary>
        JArray wrongInfo = new JArray();

        //settings
        const string user_file_1 = "WPS文字1.docx";
        /// <summary>
        /// The user and answer names are identical because Common.Open resolves each against a
        /// different folder path.
        /// </summary>
        const string answer_file_1 = "WPS文字1.docx";

        const string user_file_2 = "WPS文字2.docx";
        const string answer_file_2 = "WPS文字2.docx";

        /// <summary>
        /// Sum of getUserScore over all score points; the maxima set below are 15+15+15 for the
        /// first file and 15+15+15+10 for the second, 100 in total.
        /// </summary>
        double totalScore = 0.0;


        /// <summary>
        /// Filled by Common.Open through ref and released by Common.Close, answer document first,
        /// then user document.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_1 = null;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_1 = null;

        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_2 = null;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_2 = null;


        /// <summary>
        /// Reports this grader as usable; the value is a fixed string.
        /// </summary>
        public string Availability()
        {
            return "available";
        }


        /// <summary>
        /// Grades both files in sequence, and source_file_path is not read here. The two file
        /// blocks are independent, so if file 1 can't be opened, file 2 is still graded.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 检查文件 WPS文字1.docx
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                // The answer document is opened only after the user document opened. If the answer
                // fails to open, its points are skipped but the user document is still closed
                // below.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {

                    // Each score point has its own try, so an exception in one point is logged in
                    // wrongInfo, the next point still runs and the documents are still closed.
                    try
                    {
                        // Compares the field codes of the target phrase in the first paragraph
                        // matching the given text, user against answer, and requires equality.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckParagraphFieldCodes(ref user_doc_1, ref answer_doc_1, "教职工可以从", 1, "金山文档教育版", CheckPrs.Mode.EQUAL));

                        sp.setDescription("WPS文字1.docx中，文字“金山文档教育版”应插入超链接，超链接地址应设置为https://edu.kdocs.cn/");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        // Under this mode every compared property must match; otherwise the first
                        // mismatching one is reported.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Default message, kept when the user's phrase carries no field code.
                        sp.setWrongInfoTemplet($"当前文字“金山文档教育版”未插入超链接");

                        JObject userprs = sp.getUserData();
                        // When the user's phrase does carry a field code, the message is replaced
                        // by one quoting the address actually entered.
                        if (userprs["field_codes"].ToString() != "")
                        {
                            // Example: a field code of HYPERLINK "x" loses the keyword, braces and
                            // quotes, leaving x with surrounding spaces, and the result is then
                            // passed through TrimAll before it is quoted in the message.
                            string HyperLinkString = userprs["field_codes"].ToString().Replace("HYPERLINK", "");
                            HyperLinkString = HyperLinkString.Replace("{", "").Replace("}", "").Replace("\"", "");
                            HyperLinkString = HyperLinkString.TrimAll();
                            Console.WriteLine(HyperLinkString);
                            sp.setWrongInfoTemplet($"当前文字“金山文档教育版”插入的超链接地址为{HyperLinkString}");
                        }


                        // The result, score and messages are merged into the shared collections in
                        // the same order for every point.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The point label prefixes the exception text so the failing point can be
                        // identified.
                        wrongInfo.Add("评分点1.1异常" + ex.Message);
                    }

                    try
                    {
                        // Same check as 1.1 for the second phrase in the same paragraph; only the
                        // phrase and the messages differ.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckParagraphFieldCodes(ref user_doc_1, ref answer_doc_1, "教职工可以从", 1, "稻壳儿", CheckPrs.Mode.EQUAL));

                        sp.setDescription("WPS文字1.docx中，文字“稻壳儿”应插入超链接，超链接地址应设置为https://www.docer.com/");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        sp.setWrongInfoTemplet($"当前文字“稻壳儿”未插入超链接");

                        JObject userprs = sp.getUserData();
                        if (userprs["field_codes"].ToString() != "")
                        {
                            string HyperLinkString = userprs["field_codes"].ToString().Replace("HYPERLINK", "");
                            HyperLinkString = HyperLinkString.Replace("{", "").Replace("}", "").Replace("\"", "");
                            HyperLinkString = HyperLinkString.TrimAll();
                            Console.WriteLine(HyperLinkString);
                            sp.setWrongInfoTemplet($"当前文字“稻壳儿”插入的超链接地址为{HyperLinkString}");
                        }


                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常" + ex.Message);
                    }

                    try
                    {
                        // The third phrase; the description and messages write it with a space,
                        // while the text passed to the comparison has none.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckParagraphFieldCodes(ref user_doc_1, ref answer_doc_1, "教职工可以从", 1, "WPS学院", CheckPrs.Mode.EQUAL));

                        sp.setDescription("WPS文字1.docx中，文字“WPS 学院”应插入超链接，超链接地址应设置为https://www.wps.cn/learning/");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        sp.setWrongInfoTemplet($"当前文字“WPS 学院”未插入超链接");

                        JObject userprs = sp.getUserData();
                        if (userprs["field_codes"].ToString() != "")
                        {
                            string HyperLinkString = userprs["field_codes"].ToString().Replace("HYPERLINK", "");
                            HyperLinkString = HyperLinkString.Replace("{", "").Replace("}", "").Replace("\"", "");
                            HyperLinkString = HyperLinkString.TrimAll();
                            Console.WriteLine(HyperLinkString);
                            sp.setWrongInfoTemplet($"当前文字“WPS 学院”插入的超链接地址为{HyperLinkString}");
                        }


                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常" + ex.Message);
                    }

                    // The answer document is closed inside the block that opened it, before the
                    // user document.
                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }




            //检查文件 WPS文字2.docx
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {

                    try
                    {
                        // CheckCustomProperties runs this lambda on both documents and compares
                        // the JObjects it fills; values is passed by ref so the lambda can add to
                        // it or replace it.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => {

                            // Finds the paragraph matching the attachment-1 title; if there is
                            // none, both collected strings stay empty and no property is added.
                            Paragraph target = Common.GetParagraph(ref doc, "北京市会计专业技术中、高级资格考试报名条件", 1, Common.MatchMode.Text);
                            string field_codes = "";
                            string innertext = "";
                            if (target != null)
                            {
                                var runblocks = target.Descendants<Run>();
                                // Both flags turn on at the first run holding a typed FieldChar
                                // and never turn off. From that run on, every run's InnerText goes
                                // into both strings, field instruction text and displayed text
                                // alike.
                                bool writefieldchars = false;
                                bool writeinnertext = false;
                                foreach (var runblock in runblocks)
                                {
                                    // Runs before the first field character are skipped, so title
                                    // text outside a field does not count toward text.
                                    if (runblock.Elements<FieldChar>().Any<FieldChar>() && runblock.Elements<FieldChar>().First().FieldCharType != null)
                                    {
                                        writefieldchars = true;
                                        writeinnertext = true;
                                    }
                                    if (writefieldchars)
                                    {
                                        field_codes += runblock.InnerText;
                                    }
                                    if (writeinnertext)
                                    {
                                        innertext += runblock.InnerText;
                                    }
                                }
                            }
                            // text is set only when the title appears in the runs collected from
                            // the field onward.
                            if (innertext.Contains("北京市会计专业技术中、高级资格考试报名条件"))
                            {
                                values.Add("text", true);
                            }
                            // Both the keyword and the exact attachment file name must appear, as
                            // substrings. The stored value is a fixed string, so user and answer
                            // match whenever both conditions hold, whatever extra spacing or path
                            // the actual field code contains.
                            if (field_codes.Contains("HYPERLINK")&&field_codes.Contains("附件1. 北京市会计专业技术中、高级资格考试报名条件.docx"))
                            {
                                values["field_codes"] = "HYPERLINK 附件1. 北京市会计专业技术中、高级资格考试报名条件.docx";
                            }
                        }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("WPS文字2.docx中，附件标题文字“1. 北京市会计专业技术中、高级资格考试报名条件”应超链接到考生文件夹下的同名文档");
                        // The solution text covers both the theme colour steps and the hyperlink
                        // steps for both attachments.
                        sp.setSolution("步骤1：单击“页面布局”选项卡->“主题”组中的“颜色”按钮，在下拉列表中选择“新建主题颜色”，弹出“新建主题颜色”对话框，单击“超链接”右侧的按钮，在颜色选择面板中选择标准色的“紫色”，单击下方的“已访问的超链接”右侧的按钮，在颜色选择面板中选择标准色的“红色”完成后单击“保存”按钮。步骤2：在文档的最后一页，选中附件1标题，单击“插入”选项卡下“链接”组中的“超链接”按钮，弹出“插入超链接”对话框，选择考生文件夹下对应的文档，单击“确定”按钮；按照同样的方法，对附件2设置超链接。");
                        sp.setTotalScore(15);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        sp.setWrongInfoTemplet("当前附件标题文字“1.北京市会计专业技术中、高级资格考试报名条件”未插入超链接");
                        // HasValues means the lambda found the title text or the link, so the
                        // message moves from "no hyperlink inserted" to "not linked to the
                        // same-named document".
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前附件标题文字“1.北京市会计专业技术中、高级资格考试报名条件”未链接到考生文件夹下的同名文档");
                        }

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception ex)
                    {
                        wrongInfo.Add($"评分点2.1异常!({ex.Message})");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => {

                            // Looks up the attachment-2 title with -1 as the occurrence argument
                            // instead of 1.
                            Paragraph target = Common.GetParagraph(ref doc, "北京市会计专业技术中、高级资格考试现场审核地点", -1, Common.MatchMode.Text);
                            string field_codes = "";
                            string innertext = "";
                            if (target != null)
                            {
                                var runblocks = target.Descendants<Run>();
                                bool writefieldchars = false;
                                bool writeinnertext = false;
                                foreach (var runblock in runblocks)
                                {
                                    // Unlike 2.1, any FieldChar starts collection, whether or not
                                    // its type is set.
                                    if (runblock.Elements<FieldChar>().Any<FieldChar>())
                                    {
                                        writefieldchars = true;
                                        writeinnertext = true;
                                    }
                                    if (writefieldchars)
                                    {
                                        field_codes += runblock.InnerText;
                                    }
                                    if (writeinnertext)
                                    {
                                        innertext += runblock.InnerText;
                                    }
                                }
                            }
                            if (innertext.Contains("北京市会计专业技术中、高级资格考试现场审核地点"))
                            {
                                values.Add("text", true);
                            }
                            if (field_codes.Contains("HYPERLINK") && field_codes.Contains("附件2. 北京市会计专业技术中、高级资格考试现场审核地点.docx"))
                            {
                                values["field_codes"] = "HYPERLINK 附件2. 北京市会计专业技术中、高级资格考试现场审核地点.docx";
                            }
                        }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("WPS文字2.docx中，附件标题文字“2. 北京市会计专业技术中、高级资格考试现场审核地点”应超链接到考生文件夹下的同名文档");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        sp.setWrongInfoTemplet("当前附件标题文字“2. 北京市会计专业技术中、高级资格考试现场审核地点”未插入超链接");
                        if (sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet("当前附件标题文字“2. 北京市会计专业技术中、高级资格考试现场审核地点”未链接到考生文件夹下的同名文档");
                        }

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.2异常!({ex.Message})");
                    }



                    try {
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => {
                            // Replaces values with the colour of the Hyperlink style; the final
                            // true argument is passed to GetStyleProperties as given.
                            values = GetPrs.GetStyleProperties(ref doc, "Hyperlink", new List<string>() { "color_val" }, true);
                            // Falls back to the theme whenever the style has no colour or its
                            // colour lacks 7030A0.
                            if (values["color_val"] == null || (!values["color_val"].ToString().Contains("7030A0")))
                            {
                                // values is replaced again, so the style colour is discarded on
                                // the fallback path.
                                values = GetPrs.GetThemeProperties(ref doc, new List<string>() { "clrScheme_hlink_srgbClr_val" });
                                if (values["clrScheme_hlink_srgbClr_val"] != null)
                                {
                                    // The theme hyperlink colour is renamed to color_val so both
                                    // paths are compared under one key; if the theme has none,
                                    // values ends with no color_val.
                                    values["color_val"] = values["clrScheme_hlink_srgbClr_val"].ToString();
                                    values.Remove("clrScheme_hlink_srgbClr_val");
                                }
                            }
                            
                            

                        }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("WPS文字2.docx中，应修改超链接的格式，使其访问前为标准紫色");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        // Under this mode one matching property is enough for the point.
                        sp.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Default message, kept when no colour was found in the user document.
                        sp.setWrongInfoTemplet("当前超链接的格式未修改");
                        JObject userprs = sp.getUserData();
                        // When a colour was found and it differs from 0000FF, the message switches
                        // to say the unvisited colour isn't the standard purple.
                        if (userprs["color_val"] != null)
                        {
                            if (userprs["color_val"].ToString() != "0000FF")
                            {
                                sp.setWrongInfoTemplet("当前超链接访问前未设置为标准紫色");
                            }
                        }
                        

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3异常!({ex.Message})");
                    }



                    try {
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => {
                            // The same two-step lookup as 2.3, here for the visited-hyperlink
                            // style: FF0000 is expected in the style, and otherwise the theme's
                            // followed-hyperlink colour is taken.
                            values = GetPrs.GetStyleProperties(ref doc, "FollowedHyperlink", new List<string>() { "color_val" }, true);
                            if (values["color_val"] == null || (!values["color_val"].ToString().Contains("FF0000")))
                            {
                                values = GetPrs.GetThemeProperties(ref doc, new List<string>() { "clrScheme_folHlink_srgbClr_val" });
                                if (values["clrScheme_folHlink_srgbClr_val"] != null)
                                {
                                    values["color_val"] = values["clrScheme_folHlink_srgbClr_val"].ToString();
                                    values.Remove("clrScheme_folHlink_srgbClr_val");
                                }
                            }

                        

                        }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("WPS文字2.docx中，应修改超链接的格式，使其访问后为标准红色");
                        sp.setSolution("");
                        // This is the only point worth 10 rather than 15.
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        sp.setWrongInfoTemplet("当前超链接的格式未修改");
                        JObject userprs = sp.getUserData();
                        // A found colour other than 800080 switches the message to the
                        // visited-colour one.
                        if(userprs["color_val"] != null)
                        {
                            if (userprs["color_val"].ToString() != "800080")
                            {
                                sp.setWrongInfoTemplet("当前超链接访问后未设置为标准红色");
                            }
                        }                        

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.4异常!({ex.Message})");
                    }


                    Common.Close(ref answer_doc_2);
                }
                // User document 2 is closed last, after its answer document.
                Common.Close(ref user_doc_2);
            }


            // 返回检查得分
            if (data.HasValues)
            {
                // data, OpenDocErrors and WrongInfo appear in the response only when non-empty,
                // while Count, Score and Style are always added.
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

            // Count is the number of score points that completed; a point that threw is missing
            // from data and so from Count.
            result.Add("Count", data.Count);
            // A point that threw added nothing to the total.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");


            return result;
        }
    }
}
