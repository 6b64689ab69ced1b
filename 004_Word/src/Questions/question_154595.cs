/*
 * Grades an answer that spans four Word documents. Each document is opened from the user folder
 * and, only if that works, from the answer folder under the same file name. For every score point,
 * a ScorePoint is built from a CheckPrs helper that is given both documents; custom checks also
 * pass a lambda that inspects a document and writes its findings into a JObject. The point is then
 * described and weighted, and its result, score and wrong-info messages are appended to the shared
 * data, totalScore and wrongInfo fields. Each point runs in its own try, so an exception costs
 * only that point, and Check finally packs the accumulators into one JObject.
 */
using System;
using System.Linq;

using Word.Utils;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    class question_154595
    {
        /// <summary>
        /// Output object assembled at the end of Check. Check adds to it and to the arrays below
        /// without clearing them, so the result reflects one Check call per instance.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Gets one getResult entry per score point that finished without throwing. Its count
        /// becomes the reported Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Shared by all eight Common.Open calls. It is reported under OpenDocErrors only when it
        /// is not empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the messages from each point's getWrongInfo, plus one line for each point that
        /// threw, in the order the points ran.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Sum of getUserScore over the points that completed. The weights set below total 100: 57
        /// for the first document, then 10, 16 and 17 for the other three.
        /// </summary>
        double totalScore;

        /// <summary>
        /// Each user and answer pair shares a file name. Only the folder passed to Common.Open
        /// tells them apart.
        /// </summary>
        const string user_file_1 = @"WPS文字1.docx";
        const string answer_file_1 = @"WPS文字1.docx";
        const string user_file_2 = @"通知.docx";
        const string answer_file_2 = @"通知.docx";
        const string user_file_3 = @"WPS文字3.docx";
        const string answer_file_3 = @"WPS文字3.docx";
        const string user_file_4 = @"贺卡.docx";
        const string answer_file_4 = @"贺卡.docx";

        /// <summary>
        /// Each answer document is opened only after its user document opened, and is closed before
        /// it.
        /// </summary>
        WordprocessingDocument user_doc_1;
        WordprocessingDocument answer_doc_1;
        WordprocessingDocument user_doc_2;
        WordprocessingDocument answer_doc_2;
        WordprocessingDocument user_doc_3;
        WordprocessingDocument answer_doc_3;
        WordprocessingDocument user_doc_4;
        WordprocessingDocument answer_doc_4;

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            // If the user document fails to open, every point for this file is skipped: nothing is
            // added to data or totalScore, so those points are neither scored nor listed.
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                // Same rule for the answer document. The user document is still closed after this
                // block.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    //评分点1.1
                    try
                    {
                        //WPS文字1.docx中，“附件：”后应以图标方式嵌入“WPS文字2.docx”文档
                        var scorePoint_1_1 = new ScorePoint($"1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Takes the first paragraph whose text contains the attachment label.
                            // The check then reads the first OLEObject inside it.
                            var p = Common.GetParagraph(ref doc, "附件：", 1, Common.MatchMode.Text);
                            // Both conditions must hold, so result is a bool. Type must be Embed
                            // (embedded rather than linked) and DrawAspect must be Icon (shown as
                            // an icon rather than its content).
                            values["result"] = new MyOpenXmlElement(p).Element("OLEObject", 1).Value("Type") == "Embed"
                                && new MyOpenXmlElement(p).Element("OLEObject", 1).Value("DrawAspect") == "Icon";
                        }));
                        scorePoint_1_1.setDescription("WPS文字1.docx中，“附件：”后应以图标方式嵌入“WPS文字2.docx”文档");
                        scorePoint_1_1.setSolution(@"");
                        scorePoint_1_1.setTotalScore(15);
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_1.setWrongInfoTemplet(@"当前“附件后：”未以图标方式嵌入“WPS文字2.docx”文档");

                        data.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach (var i in scorePoint_1_1.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点1.1异常!({e.Message})"); }

                    //评分点1.2
                    try
                    {
                        //WPS文字1.docx中，在第1个蓝色文字处应插入单位名称域
                        var scorePoint_1_2 = new ScorePoint($"1.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Locates the first paragraph containing this text. The field codes
                            // inside it are what gets compared.
                            var p = Common.GetParagraph(ref doc, "中直机关各单位住房公积金管理部门", 1, Common.MatchMode.Text);
                            if (p != null)
                            {
                                // Wrapping the paragraph exposes its FieldCodes. All of them are
                                // concatenated, so nested fields end up in one string.
                                var temp = new Pelbelio.Doc.Documents.Paragraph(p);
                                string fieldCode = "";
                                foreach (var code in temp.FieldCodes)
                                {
                                    fieldCode += code.Code;
                                }
                                // result holds the raw code text rather than a bool, so it is
                                // compared as a string. When the paragraph is not found, no key is
                                // written.
                                values.Add("result", fieldCode);
                            }
                        }));
                        scorePoint_1_2.setDescription("WPS文字1.docx中，在第1个蓝色文字处应插入单位名称域");
                        scorePoint_1_2.setSolution(@"");
                        scorePoint_1_2.setTotalScore(8);
                        scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_2.setWrongInfoTemplet(@"当前第1个蓝色文字处未插入单位名称域");
                        // When a non-empty field code was found, the message quotes it through the
                        // {userValue} placeholder instead of saying that no field was inserted.
                        if (scorePoint_1_2.getUserData()["result"].ToString() != "") scorePoint_1_2.setWrongInfoTemplet(@"当前第1个蓝色文字处插入的域为“{userValue}”");

                        data.Add(scorePoint_1_2.getResult());
                        totalScore += scorePoint_1_2.getUserScore();
                        foreach (var i in scorePoint_1_2.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点1.2异常!({e.Message})"); }

                    //评分点1.3
                    try
                    {
                        //WPS文字1.docx中，在第2个蓝色文字处应插入单位名称域
                        var scorePoint_1_3 = new ScorePoint($"1.3", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads a table cell paragraph by position. Points 1.4 to 1.6 keep the
                            // first and last index and step the middle one through 2, 3 and 4.
                            var p = Common.GetTableCellParagraph(ref doc, 1, 1, 2);
                            if (p != null)
                            {
                                var temp = new Pelbelio.Doc.Documents.Paragraph(p);
                                string fieldCode = "";
                                foreach (var code in temp.FieldCodes)
                                {
                                    fieldCode += code.Code;
                                }
                                values.Add("result", fieldCode);
                            }
                        }));
                        scorePoint_1_3.setDescription("WPS文字1.docx中，在第2个蓝色文字处应插入单位名称域");
                        scorePoint_1_3.setSolution(@"");
                        scorePoint_1_3.setTotalScore(8);
                        scorePoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_3.setWrongInfoTemplet(@"当前第2个蓝色文字处未插入单位名称域");
                        if (scorePoint_1_3.getUserData()["result"].ToString() != "") scorePoint_1_3.setWrongInfoTemplet(@"当前第2个蓝色文字处插入的域为“{userValue}”");

                        data.Add(scorePoint_1_3.getResult());
                        totalScore += scorePoint_1_3.getUserScore();
                        foreach (var i in scorePoint_1_3.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点1.3异常!({e.Message})"); }

                    //评分点1.4
                    try
                    {
                        //WPS文字1.docx中，在第3个蓝色文字处应插入电话域
                        var scorePoint_1_4 = new ScorePoint($"1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same extraction as 1.3, one index step further. The concatenated
                            // code is again compared as text.
                            var p = Common.GetTableCellParagraph(ref doc, 1, 2, 2);
                            if (p != null)
                            {
                                var temp = new Pelbelio.Doc.Documents.Paragraph(p);
                                string fieldCode = "";
                                foreach (var code in temp.FieldCodes)
                                {
                                    fieldCode += code.Code;
                                }
                                values.Add("result", fieldCode);
                            }
                        }));
                        scorePoint_1_4.setDescription("WPS文字1.docx中，在第3个蓝色文字处应插入电话域");
                        scorePoint_1_4.setSolution(@"");
                        scorePoint_1_4.setTotalScore(8);
                        scorePoint_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_4.setWrongInfoTemplet(@"当前第3个蓝色文字处未插入电话域");
                        if (scorePoint_1_4.getUserData()["result"].ToString() != "") scorePoint_1_4.setWrongInfoTemplet(@"当前第3个蓝色文字处插入的域为“{userValue}”");

                        data.Add(scorePoint_1_4.getResult());
                        totalScore += scorePoint_1_4.getUserScore();
                        foreach (var i in scorePoint_1_4.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点1.4异常!({e.Message})"); }

                    //评分点1.5
                    try
                    {
                        //WPS文字1.docx中，在第4个蓝色文字处应插入地址域
                        var scorePoint_1_5 = new ScorePoint($"1.5", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            var p = Common.GetTableCellParagraph(ref doc, 1, 3, 2);
                            if (p != null)
                            {
                                var temp = new Pelbelio.Doc.Documents.Paragraph(p);
                                string fieldCode = "";
                                foreach (var code in temp.FieldCodes)
                                {
                                    fieldCode += code.Code;
                                }
                                values.Add("result", fieldCode);
                            }
                        }));
                        scorePoint_1_5.setDescription("WPS文字1.docx中，在第4个蓝色文字处应插入地址域");
                        scorePoint_1_5.setSolution(@"");
                        scorePoint_1_5.setTotalScore(8);
                        scorePoint_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_5.setWrongInfoTemplet(@"当前第4个蓝色文字处未插入地址域");
                        if (scorePoint_1_5.getUserData()["result"].ToString() != "") scorePoint_1_5.setWrongInfoTemplet(@"当前第4个蓝色文字处插入的域为“{userValue}”");

                        data.Add(scorePoint_1_5.getResult());
                        totalScore += scorePoint_1_5.getUserScore();
                        foreach (var i in scorePoint_1_5.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点1.5异常!({e.Message})"); }

                    //评分点1.6
                    try
                    {
                        //WPS文字1.docx中，在第5个蓝色文字处应插入图片域
                        var scorePoint_1_6 = new ScorePoint($"1.6", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Unlike 1.3 to 1.5, the code text here is reduced to a bool below.
                            // Only the pattern matters, not the exact spelling of the codes.
                            var p = Common.GetTableCellParagraph(ref doc, 1, 4, 2);
                            if (p != null)
                            {
                                var temp = new Pelbelio.Doc.Documents.Paragraph(p);
                                string fieldCode = "";
                                foreach (var code in temp.FieldCodes)
                                {
                                    fieldCode += code.Code;
                                }
                                // Needs INCLUDEPICTURE followed later by a MERGEFIELD whose text
                                // includes 地图, matched case-insensitively. For example,
                                // concatenated codes ' INCLUDEPICTURE "' then ' MERGEFIELD 地图 '
                                // give true, while a bare ' MERGEFIELD 地图 ' gives false.
                                values.Add("result", fieldCode.IsMatch(@"INCLUDEPICTURE.*MERGEFIELD.*地图", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
                            }
                        }));
                        scorePoint_1_6.setDescription("WPS文字1.docx中，在第5个蓝色文字处应插入图片域");
                        scorePoint_1_6.setSolution(@"");
                        scorePoint_1_6.setTotalScore(10);
                        scorePoint_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // There is no {userValue} variant for this point because result is only
                        // true or false.
                        scorePoint_1_6.setWrongInfoTemplet(@"当前第5个蓝色文字处未插入图片域");

                        data.Add(scorePoint_1_6.getResult());
                        totalScore += scorePoint_1_6.getUserScore();
                        foreach (var i in scorePoint_1_6.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点1.6异常!({e.Message})"); }

                    // Closed before the user document, mirroring the nested open order.
                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }

            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    try
                    {
                        //应存在“通知.docx”文档，并包含21份独立的通知文档
                        var scorePoint_1_7 = new ScorePoint($"1.7", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Counts only direct body paragraphs whose text contains the notice
                            // heading phrase. Each merged notice contributes one, so 21 notices
                            // give a count of 21. Paragraphs inside tables are not children of
                            // Body and are not counted.
                            values.Add("count", doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("关于转发北京住房公积金管理委员会")).Count());
                        }));
                        scorePoint_1_7.setDescription("应存在“通知.docx”文档，并包含21份独立的通知文档");
                        scorePoint_1_7.setSolution(@"");
                        scorePoint_1_7.setTotalScore(10);
                        scorePoint_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {userValue} receives the count, so the message states how many notices
                        // were found.
                        scorePoint_1_7.setWrongInfoTemplet(@"当前“通知.docx”文档包含“{userValue}”份独立的通知文档");

                        data.Add(scorePoint_1_7.getResult());
                        totalScore += scorePoint_1_7.getUserScore();
                        foreach (var i in scorePoint_1_7.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点1.7异常!({e.Message})"); }

                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            if (Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_3, ref answer_doc_3, ref openDocErrors, false))
                {
                    //评分点2.1
                    try
                    {
                        //WPS文字3.docx中，应在“尊敬的”之后依据“客户通讯录.xls”文件，插入姓名域
                        var scorePoint_2_1 = new ScorePoint($"2.1", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The regex needs at least one character other than a full-width colon
                            // right after the greeting. A bare greeting followed directly by the
                            // colon is therefore skipped, and the first paragraph that matches is
                            // used.
                            var p = Common.GetParagraph(ref doc, "尊敬的[^：]", 1, Common.MatchMode.Regex);
                            if (p != null)
                            {
                                var temp = new Pelbelio.Doc.Documents.Paragraph(p);
                                // Only the first field code is stored, because the loop breaks
                                // after it. With no fields, values stays empty.
                                foreach (var code in temp.FieldCodes)
                                {
                                    values.Add("result", code.Code);
                                    break;
                                }
                            }
                        }));
                        scorePoint_2_1.setDescription("WPS文字3.docx中，应在“尊敬的”之后依据“客户通讯录.xls”文件，插入姓名域");
                        scorePoint_2_1.setSolution(@"");
                        scorePoint_2_1.setTotalScore(8);
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_1.setWrongInfoTemplet(@"当前未在“尊敬的”之后依据“客户通讯录.xls”插入姓名域");
                        // HasValues is true only when the loop above stored a code, and in that
                        // case the message quotes it.
                        if (scorePoint_2_1.getUserData().HasValues) scorePoint_2_1.setWrongInfoTemplet(@"当前“尊敬的”之后插入的域为“{userValue}”");

                        data.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        foreach (var i in scorePoint_2_1.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点2.1异常!({e.Message})"); }

                    //评分点2.2
                    try
                    {
                        //WPS文字3.docx中，在姓名之后插入性别域
                        var scorePoint_2_2 = new ScorePoint($"2.2", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // This is a plain text match, so the first paragraph containing the
                            // greeting is used even if nothing follows it.
                            var p = Common.GetParagraph(ref doc, "尊敬的", 1, Common.MatchMode.Text);
                            if (p != null)
                            {
                                var temp = new Pelbelio.Doc.Documents.Paragraph(p);
                                // matchCnt skips the first field code, the one 2.1 reads, and
                                // concatenates every later code.
                                int matchCnt = 0;
                                string deleteNameFieldCode = "";
                                foreach (var code in temp.FieldCodes)
                                {
                                    matchCnt += 1;
                                    if (matchCnt != 1) deleteNameFieldCode += code.Code;
                                }
                                // Needs a MERGEFIELD containing 性别, followed by branch text that
                                // pairs 男 with 先生 first or 女 with 女士 first. For example, '...
                                // MERGEFIELD 性别 ... = "男" "先生" "女士"' matches, while the same text
                                // with only "先生" does not.
                                values.Add("result", deleteNameFieldCode.IsMatch(@"MERGEFIELD.*性别.*(男.*先生.*女士|女.*女士.*先生)", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
                            }
                        }));
                        scorePoint_2_2.setDescription("WPS文字3.docx中，在姓名之后插入性别域");
                        scorePoint_2_2.setSolution(@"");
                        scorePoint_2_2.setTotalScore(8);
                        scorePoint_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_2.setWrongInfoTemplet(@"当前未在姓名之后插入姓名域");

                        data.Add(scorePoint_2_2.getResult());
                        totalScore += scorePoint_2_2.getUserScore();
                        foreach (var i in scorePoint_2_2.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点2.2异常!({e.Message})"); }

                    Common.Close(ref answer_doc_3);
                }
                Common.Close(ref user_doc_3);
            }

            if (Common.Open(user_file_path, user_file_4, ref user_doc_4, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_4, ref answer_doc_4, ref openDocErrors, false))
                {
                    try
                    {
                        //应存在“贺卡.docx”文档，并包含21页邀请函
                        var scorePoint_2_3 = new ScorePoint($"2.3", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Counts direct body paragraphs containing the greeting. Each merged
                            // invitation contributes one, so 21 are expected.
                            values.Add("count", doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("尊敬的")).Count());
                        }));
                        scorePoint_2_3.setDescription("应存在“贺卡.docx”文档，并包含21页邀请函");
                        scorePoint_2_3.setSolution(@"");
                        scorePoint_2_3.setTotalScore(8);
                        scorePoint_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_3.setWrongInfoTemplet(@"当前“贺卡.docx”文档包含“{userValue}”页邀请函");

                        data.Add(scorePoint_2_3.getResult());
                        totalScore += scorePoint_2_3.getUserScore();
                        foreach (var i in scorePoint_2_3.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点2.3异常!({e.Message})"); }

                    //评分点2.4
                    try
                    {
                        //贺卡.docx文档中，“尊敬的”后面应存在姓名，以及对应的性别
                        var scorePoint_2_4 = new ScorePoint($"2.4", CheckPrs.CheckParagraphExists(ref user_doc_4, ref answer_doc_4, @"尊敬的\s*\S+\s*(先生|女士)：", para_index: 1, mode: Common.MatchMode.Regex));
                        scorePoint_2_4.setDescription("贺卡.docx文档中，“尊敬的”后面应存在姓名，以及对应的性别");
                        scorePoint_2_4.setSolution(@"");
                        scorePoint_2_4.setTotalScore(9);
                        scorePoint_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_4.setWrongInfoTemplet(@"当前“尊敬的”后面不存在姓名，以及对应的性别");

                        data.Add(scorePoint_2_4.getResult());
                        totalScore += scorePoint_2_4.getUserScore();
                        foreach (var i in scorePoint_2_4.getWrongInfo()) wrongInfo.Add(i);
                    }
                    catch (Exception e) { wrongInfo.Add($"评分点2.4异常!({e.Message})"); }

                    // Closed before the user document, as in the other three blocks.
                    Common.Close(ref answer_doc_4);
                }
                Common.Close(ref user_doc_4);
            }

            // data and the two message arrays are added only when they are not empty, while Count,
            // Score and Style are always present. If no document opened, the result is just Count
            // 0, Score 0 and Style.
            if (data.HasValues) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
