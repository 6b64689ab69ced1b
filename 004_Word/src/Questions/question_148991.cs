/*
 * Grades a Word exercise by opening a student's copy and an answer copy of each document in turn,
 * then scoring fixed check points: hyperlink text and target, theme hyperlink colours and an
 * e-mail field. Check handles the documents one block at a time. In each block the answer file is
 * opened only after the student's file opened, and both are closed and their fields reset to null
 * before the next block starts. Every check point builds a ScorePoint, then appends its result to
 * data, adds its score to totalScore and copies its wrong-info messages into wrongInfo, while open
 * failures go to openDocErrors. These instance fields are never cleared, so a second Check on the
 * same instance adds to the first call's results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Word.Utils;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Questions
{
    class question_148991
    {
        /// <summary>
        /// JSON returned by Check; it is filled only at the very end, after both document blocks
        /// have run.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();    //OpenDoc错误信息
        JArray wrongInfo = new JArray();//记录所有错误信息
        /// <summary>
        /// Sum of getUserScore over every check point that finished without throwing; as a double
        /// field it starts at 0.
        /// </summary>
        double totalScore;//总分

        #region 
        //当前题目所需文件名
        const string user_file = "Word1.docx";
        const string source_file = "Word1.docx";
        const string answer_file = "Word1.docx";    //answer file name
        //user
        WordprocessingDocument user_doc = null;
        //source
        WordprocessingDocument source_doc = null;
        //answer
        WordprocessingDocument answer_doc = null;
        #endregion
        #region 
        //当前题目所需文件名
        const string user_file_2 = "Word2.docx";
        const string source_file_2 = "Word2.docx";
        const string answer_file_2 = "Word2.docx";    //answer file name
        //user
        WordprocessingDocument user_doc_2 = null;
        //source
        WordprocessingDocument source_doc_2 = null;
        //answer
        WordprocessingDocument answer_doc_2 = null;
        #endregion
        #region 
        //当前题目所需文件名
        const string user_file_3 = "Word3.docx";
        const string source_file_3 = "Word3.docx";
        const string answer_file_3 = "Word3.docx";    //answer file name
        //user
        WordprocessingDocument user_doc_3 = null;
        //source
        WordprocessingDocument source_doc_3 = null;
        //answer
        WordprocessingDocument answer_doc_3 = null;
        #endregion

        /// <summary>
        /// Returns a constant status string that depends on no file or field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The paths are handed to Common.OpenDoc together with the fixed file names declared
        /// above; the result is the JObject assembled at the end of this method.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region check file_1
            // OpenDoc yields error messages and sets user_doc through ref. Only the null check
            // below decides whether file 1 is graded, so if it fails to open its points are left
            // out of data entirely rather than scored as zero.
            foreach (var word in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                this.openDocErrors.Add(word);
            if (user_doc != null)
            {
                // The answer copy is opened only once the student's copy exists, so a missing
                // student file never leaves an answer document open.
                foreach (var word in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    this.openDocErrors.Add(word);

                if (answer_doc != null)
                {
                    //CheckPoint 1.1
                    try
                    {
                       // The same lambda is given both documents. Whatever keys it writes into
                       // values are what CheckCustomProperties works with under Mode.EQUAL, so the
                       // lambda must behave identically on the student's and the answer's
                       // document.
                       ScorePoint scorePoint = new ScorePoint("1.1",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Takes the first Hyperlink child of the paragraph found by that
                                // text. The key is added only for a non-empty link text, so a
                                // paragraph without a link yields an empty values object.
                                Hyperlink hl = Common.GetParagraph(ref doc, "统计局队政府网站").Elements<Hyperlink>().FirstOrDefault();
                                if (hl != null && hl.InnerText.ToString() != "")
                                    values.Add("hyperlink", hl.InnerText.ToString());
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word1.docx中，应为正文第3段中用红色标注的文字“统计局队政府网站”添加超链接");//题目要求
                        scorePoint.setSolution("");//给出解决方法
                        scorePoint.setTotalScore(10);//总分数
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.setWrongInfoTemplet("当前文字未添加超链接");
                        JObject userData = scorePoint.getUserData();
                        // HasValues means the student's paragraph does contain a hyperlink with
                        // text, just not one matching the answer, so the message switches from "no
                        // link added" to "link not added correctly".
                        if (userData.HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前文字“统计局队政府网站”未正确添加超链接");
                        }


                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }
                    //CheckPoint 1.2
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Each guard below returns before values is written, so any
                                    // failed condition leaves the document with no "hyperlink" key
                                    // at all.
                                    MyOpenXmlElement myElem = new MyOpenXmlElement(Common.GetParagraph(ref doc, "统计局队政府网站"));

                                    //配置错误
                                    if (myElem.isNull() || !myElem.HasElement("hyperlink"))
                                        return;

                                    // The hyperlink element's history attribute must read exactly
                                    // "1"; any other value, or none, counts as no usable link.
                                    if (myElem.Element("hyperlink").Value("history") != "1")
                                        return;

                                    // Link text must match exactly, so extra spaces or only part
                                    // of the phrase selected fail this check.
                                    if (myElem.Element("hyperlink").InnerText != "统计局队政府网站")//文本错误
                                    {
                                        return;
                                    }

                                    // The hyperlink stores only a relationship id; its target
                                    // address lives in the main part's hyperlink relationships, so
                                    // the id is looked up there and the URI string becomes the
                                    // compared value. Both documents pass only when their URIs
                                    // print the same string.
                                    string ridVal = myElem.Element("hyperlink").Value("id");
                                    HyperlinkRelationship hrShip = (from h in doc.MainDocumentPart.HyperlinkRelationships
                                                                    where h.Id == ridVal
                                                                    select h).FirstOrDefault();
                                    values["hyperlink"] = hrShip.Uri.ToString();

                                }, CheckPrs.Mode.EQUAL));


                        scorePoint.setDescription("Word1.docx中，超链接的链接地址应设置为“Http://www.bjstats.gov.cn”");//题目要求
                        scorePoint.setSolution("");//给出解决方法
                        scorePoint.setTotalScore(10);//总分数
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.setWrongInfoTemplet("当前文字未添加超链接");
                        JObject userData = scorePoint.getUserData();
                        if (userData.HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前文字“统计局队政府网站”未正确添加超链接地址");
                        }



                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }
                    //CheckPoint 1.3
                    try
                    {
                        // Reads one named theme value, the hyperlink scheme colour, from each
                        // document and compares them for equality.
                        ScorePoint scorePoint = new ScorePoint("1.3",
                            CheckPrs.CheckThemeProperties(ref user_doc, ref answer_doc, new List<string>() { "clrScheme_hlink_srgbClr_val" }, CheckPrs.Mode.EQUAL));


                        scorePoint.setDescription("Word1.docx中，超链接文字在访问前，应设置为“标准绿色”");//题目要求
                        scorePoint.setSolution("");//给出解决方法
                        scorePoint.setTotalScore(7);//总分数
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);//点的评分模式
                        scorePoint.setWrongInfoTemplet("当前超链接文字访问前颜色未修改");
                        JObject userData = scorePoint.getUserData();
                        // A specific message is used only when the student's theme actually has
                        // this colour key and it differs from the fixed hex string. For example, a
                        // stored value of "00B050" switches the message; a missing key keeps the
                        // generic "colour not changed" text.
                        if (userData["clrScheme_hlink_srgbClr_val"] != null
                            && userData["clrScheme_hlink_srgbClr_val"].ToString() != "0000FF")
                        {
                            scorePoint.setWrongInfoTemplet("当前超链接文字访问前颜色未设置为“标准绿色”");
                        }

                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常" + e.Message);
                    }

                    //CheckPoint 1.4
                    try
                    {
                        // Same pattern as 1.3, but for the followed-hyperlink scheme colour.
                        ScorePoint scorePoint = new ScorePoint("1.4",
                           CheckPrs.CheckThemeProperties(ref user_doc, ref answer_doc, new List<string>() { "clrScheme_folHlink_srgbClr_val" }, CheckPrs.Mode.EQUAL));


                        scorePoint.setDescription("Word1.docx中，超链接文字在访问后，应设置为“标准紫色”");//题目要求
                        scorePoint.setSolution("");//给出解决方法
                        scorePoint.setTotalScore(7);//总分数
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);//点的评分模式
                        scorePoint.setWrongInfoTemplet("当前超链接文字访问后颜色未修改");
                        JObject userData = scorePoint.getUserData();
                        // If the key is absent or equals the fixed hex string, the generic
                        // template from the line above stays in place.
                        if (userData["clrScheme_folHlink_srgbClr_val"] != null
                            && userData["clrScheme_folHlink_srgbClr_val"].ToString() != "800080")
                        {
                            scorePoint.setWrongInfoTemplet("当前超链接文字访问后颜色未设置为“标准紫色”");
                        }

                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }
                    //CheckPoint 1.5
                    try
                    {
                        // Compares every field code in the paragraph found by the text "电邮", so an
                        // e-mail link is graded through its field code and not through visible
                        // text.
                        ScorePoint scorePoint = new ScorePoint("1.5",
                            CheckPrs.CheckParagraphAllFieldCodes(ref user_doc, ref answer_doc, "电邮" , 1, CheckPrs.Mode.EQUAL));
                       
                        scorePoint.setDescription("Word1.docx中，“电邮”右侧的文本“tjgk@bjstats.gov.cn”应添加电子邮件地址链接（同时保持显示内容不变）");//题目要求
                        scorePoint.setSolution("");//给出解决方法
                        scorePoint.setTotalScore(14);//总分数
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.setWrongInfoTemplet("当前电子邮件地址链接设置错误");

                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常" + e.Message);
                    }
                    // The answer document is closed before the student's. Both fields are set back
                    // to null so nothing refers to a closed package afterwards.
                    answer_doc.Close();
                    answer_doc = null;
                }

                user_doc.Close();
                user_doc = null;
            }
            #endregion

            #region check file_2
            // File 2 repeats the open, grade and close pattern with its own document fields. It
            // runs even when file 1 could not be opened.
            foreach (var word in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
                this.openDocErrors.Add(word);
            if (user_doc_2 != null)
            {
                foreach (var word in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                    this.openDocErrors.Add(word);

                if (answer_doc_2 != null)
                {
                    //CheckPoint 2.1
                    try
                    {
                        // Accepts either of two forms of link, and the lambda sets
                        // values["hyperlink"] to true only on success. A document that fails both
                        // paths has an empty values object, so it differs from an answer that
                        // passes.
                        ScorePoint scorePoint = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    MyOpenXmlElement myElem = new MyOpenXmlElement(Common.GetParagraph(ref doc, "北京市会计专业技术中、高级资格考试报名条件"));

                                    //配置错误
                                    if (!myElem.isNull() && myElem.HasElement("hyperlink")
                                        && myElem.Element("hyperlink").InnerText.Contains("北京市会计专业技术中、高级资格考试报名条件"))
                                    {
                                        string ridVal = myElem.Element("hyperlink").Value("id");
                                        HyperlinkRelationship hrShip = (from h in doc.MainDocumentPart.HyperlinkRelationships
                                                                        where h.Id == ridVal
                                                                        select h).FirstOrDefault();
                                        if (hrShip.Uri.ToString().Contains("高级资格考试报名条件.docx"))
                                        {
                                            values["hyperlink"] = true;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Second path, taken only when no such hyperlink element
                                        // exists: the paragraph's field codes must mention both
                                        // HYPERLINK and the title. A hyperlink element whose
                                        // target does not match does not fall through to this
                                        // path.
                                        string resultStr = Common.GetParagraphAllFieldCodes(myElem.OpenXmlElement as Paragraph);
                                        if(resultStr.Contains("HYPERLINK")&&resultStr.Contains("北京市会计专业技术中、高级资格考试报名条件"))
                                        {
                                            values["hyperlink"] = true;
                                            return;
                                        }
                                    }


                                }, CheckPrs.Mode.EQUAL));


                        // From here on the point is configured through properties instead of the
                        // set* methods, and no special wrong-info case is added for it.
                        scorePoint.Description = ("Word2.docx中，文本“1. 北京市会计专业技术中、高级资格考试报名条件”设置的超链接，应链接到考生文件夹下的同名文档");//题目要求
                        scorePoint.TotalScore = (10);//总分数
                        scorePoint.MarkingMode = (ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.WrongInfoTemplate = ("当前第1个附件标题超链接设置错误");

                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    //CheckPoint 2.2
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.2",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Same two-path test as 2.1, applied to the second attachment
                                    // title and its own target file name.
                                    MyOpenXmlElement myElem = new MyOpenXmlElement(Common.GetParagraph(ref doc, "北京市会计专业技术中、高级资格考试现场审核地点"));

                                    //配置错误
                                    if (!myElem.isNull() && myElem.HasElement("hyperlink")
                                        && myElem.Element("hyperlink").InnerText.Contains("北京市会计专业技术中、高级资格考试现场审核地点"))
                                    {
                                        string ridVal = myElem.Element("hyperlink").Value("id");
                                        HyperlinkRelationship hrShip = (from h in doc.MainDocumentPart.HyperlinkRelationships
                                                                        where h.Id == ridVal
                                                                        select h).FirstOrDefault();
                                        if (hrShip.Uri.ToString().Contains("高级资格考试现场审核地点.docx"))
                                        {
                                            values["hyperlink"] = true;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        string resultStr = Common.GetParagraphAllFieldCodes(myElem.OpenXmlElement as Paragraph);
                                        if (resultStr.Contains("HYPERLINK") && resultStr.Contains("北京市会计专业技术中、高级资格考试现场审核地点"))
                                        {
                                            values["hyperlink"] = true;
                                            return;
                                        }
                                    }


                                }, CheckPrs.Mode.EQUAL));


                        scorePoint.Description = ("Word2.docx中,文本“北京市会计专业技术中、高级资格考试现场审核地点”设置的超链接，应链接到考生文件夹下的同名文档");//题目要求
                        scorePoint.TotalScore = (10);//总分数
                        scorePoint.MarkingMode = (ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.WrongInfoTemplate = ("当前第2个附件标题超链接设置错误");

                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    //CheckPoint 2.3
                    try
                    {
                        // Compares the hyperlink theme colour of Word2 in the same way as 1.3, but
                        // with a larger score.
                        ScorePoint scorePoint = new ScorePoint("2.3",
                            CheckPrs.CheckThemeProperties(ref user_doc_2, ref answer_doc_2, new List<string>() { "clrScheme_hlink_srgbClr_val" }, CheckPrs.Mode.EQUAL));


                        scorePoint.Description = ("Word2.docx中，“1. 北京市会计专业技术中、高级资格考试报名条件”超链接文字，在访问前应设置为“标准紫色”");//题目要求
                        scorePoint.TotalScore = (16);//总分数
                        scorePoint.MarkingMode = (ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.WrongInfoTemplate = ("当前超链接文字访问前颜色未修改");
                        JObject userData = scorePoint.getUserData();
                        // When the student's colour exists and differs from the fixed hex string,
                        // setWrongInfoTemplet is called after the WrongInfoTemplate property was
                        // set above, and supplies the more specific message.
                        if (userData["clrScheme_hlink_srgbClr_val"] != null
                            && userData["clrScheme_hlink_srgbClr_val"].ToString() != "0000FF")
                        {
                            scorePoint.setWrongInfoTemplet("当前超链接文字访问前颜色未设置为“标准紫色”");
                        }

                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    //CheckPoint 2.4
                    try
                    {
                        // Followed-hyperlink colour of Word2, graded like 2.3.
                        ScorePoint scorePoint = new ScorePoint("2.4",
                           CheckPrs.CheckThemeProperties(ref user_doc_2, ref answer_doc_2, new List<string>() { "clrScheme_folHlink_srgbClr_val" }, CheckPrs.Mode.EQUAL));


                        scorePoint.Description = ("Word2.docx中，“1. 北京市会计专业技术中、高级资格考试报名条件”超链接文字，在访问后应设置为“标准红色”");//题目要求
                        scorePoint.TotalScore = (16);//总分数
                        scorePoint.MarkingMode = (ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.WrongInfoTemplate = ("当前超链接文字访问后颜色未修改");
                        JObject userData = scorePoint.getUserData();
                        if (userData["clrScheme_folHlink_srgbClr_val"] != null
                            && userData["clrScheme_folHlink_srgbClr_val"].ToString() != "800080")
                        {
                            scorePoint.setWrongInfoTemplet("当前超链接文字访问后颜色未设置为“标准红色”");
                        }

                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    // Closing order matches file 1: the answer document first, then the student's.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }

                user_doc_2.Close();
                user_doc_2 = null;
            }
            #endregion

            // data, OpenDocErrors and WrongInfo appear only when they hold something, so a
            // consumer must treat each of these keys as optional.
            if (data.HasValues)
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count and Score are always present. With both files unopened they come out as 0 and
            // 0.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is a fixed "Table" value for this question.
            result.Add("Style", "Table");   //Table or Sheet

            return result;
        }


    }

}
