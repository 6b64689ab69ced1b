/*
 * Grades two WPS presentation files against answer copies and returns the marks as one JSON
 * object. Check opens each user file, then its answer file, and runs a fixed list of score points
 * on the pair. Each score point wraps the result of a CheckPrs call in a ScorePoint, adds its
 * result, score and error messages to shared fields, and traps its own exceptions. The Get…
 * handlers at the bottom read single properties (diagram direction, frame size, paragraph
 * alignment and bold) from one document, so they can be pointed at either the user copy or the
 * answer copy. Check then folds the collected arrays into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps per-call grading state in instance fields that Check never resets, so one instance
    /// should grade one submission only. A second Check call would append to the same arrays, and
    /// JObject.Add throws when a property name such as "Score" already exists.
    /// </summary>
    class question_154634
    {
        /// <summary>
        /// The object Check returns, filled only at the very end from the three arrays and
        /// totalScore.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// data gets one result per score point that finished; openDocErrors gets the strings
        /// returned by Common.OpenDoc; wrongInfo gets the failure messages, exception texts and, at
        /// the end, the open errors.
        /// </summary>
        JArray data = new JArray(), openDocErrors = new JArray(), wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over every score point that finished without an exception; the
        /// setTotalScore values add up to 42 for the first file and 58 for the second, 100 in all.
        /// </summary>
        private double totalScore = 0;//总分


        /// <summary>
        /// The user, source and answer names are the same file name; the folder path passed to
        /// Common.OpenDoc is what tells them apart.
        /// </summary>
        private const string user_file = "WPS演示1.pptx";
        private const string source_file = "WPS演示1.pptx";//标准答案文件
        private const string answer_file = "WPS演示1.pptx";

        /// <summary>
        /// Only user_doc and answer_doc are opened; both are closed inside Check before the second
        /// file is handled.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Same pattern for the second presentation, graded in the second half of Check.
        /// </summary>
        private const string user_file_2 = "WPS演示2.pptx";
        private const string source_file_2 = "WPS演示2.pptx";//标准答案文件
        private const string answer_file_2 = "WPS演示2.pptx";

        private DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc_2, source_doc_2, answer_doc_2;


        /// <summary>
        /// 判断当前评分文件是否可用
        /// </summary>
        /// <returns>
        /// missing_source_file -> 评分依据文件缺失
        /// available -> 可用
        /// </returns>
        public string Availability()
        {
            // Always reports the constant "available"; the summary lists the possible return
            // strings.
            return "available";
        }


        /// <summary>
        /// 评分点主逻辑
        /// </summary>
        /// <param>涉及的所有文件绝对路径集</param>
        /// <returns></returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开解决方案
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(err);

            // A null user_doc means Common.OpenDoc failed; its messages are already in
            // openDocErrors, and the whole first-file block, answer file included, is skipped.
            if (user_doc != null)
            {
                // The answer copy is opened only once the user copy exists, so that a missing
                // submission yields no answer-file errors.
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(err);

                if (answer_doc != null)
                {
                    // Holds the property reader passed to CheckOpenXmlElementProperties; it is
                    // reassigned before each point that uses it, and points 1.1 and 1.3 call other
                    // CheckPrs methods and ignore it.
                    GetPrs.GetPropertiesDelegate GetPrsHandler;

                    #region 评分点1.1
                    // Each score point has its own try block so that an exception in one point
                    // costs only that point's marks and later points still run.
                    try
                    {
                        // Compares the diagram layout on slide 8 of the user and answer copies;
                        // the numeric arguments are passed to CheckSmartArtLayoutPart unchanged
                        // and also appear in the handlers that find the same frame.
                        ScorePoint SP = new ScorePoint("1.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 8, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示1.pptx中，第8张幻灯片中的三段文本应显示为“梯形列表”");
                        SP.setSolution("");
                        SP.setTotalScore(10);
                        SP.setWrongInfoTemplet("当前第8张幻灯片中的三段文本未显示为“梯形列表”");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        // When the user data holds no values, the more general "not changed"
                        // message replaces the template, so the message does not describe the
                        // expected answer.
                        if (!SP.getUserData().HasValues)
                            SP.setWrongInfoTemplet("当前第8张幻灯片中的三段文本未修改");
                        #endregion

                        // Result, score and wrong-info lines are copied only after all setters
                        // have run, so the template chosen above is the one used in the messages.
                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception message is shown to the user with the point number;
                        // nothing goes into data, so Count and Score leave this point out.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    // Point 1.2 reads the diagram Direction value from slide 8 with the handler
                    // below, once per document.
                    GetPrsHandler = GetFirstSlide1GraphicFrame8LayoutDirection;
                    #region 评分点1.2
                    try
                    {
                        // With a null fourth argument and Equal mode, the points that use a
                        // handler compare whatever keys it returns for the user and answer copies.
                        ScorePoint SP = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrsHandler, null, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示1.pptx中，第8张幻灯片中的梯形列表的方向应设计为“从右往左”");
                        SP.setSolution("");
                        SP.setTotalScore(8);
                        SP.setWrongInfoTemplet("当前第8张幻灯片中的梯形列表的方向未设计为“从右往左”");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        if (!SP.getUserData().HasValues)
                            SP.setWrongInfoTemplet("当前第8张幻灯片中的梯形列表的方向未修改");
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3
                    try
                    {
                        // Checks the diagram color on slide 8; the negative offsets and larger
                        // extents here differ from those of point 1.1 and are passed on as they
                        // stand.
                        ScorePoint SP = new ScorePoint("1.3", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 8, -360000, -360000, 12552000, 7218000, 1, "", CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示1.pptx中，第8张幻灯片中的梯形列表的颜色应设置为预设的“彩色-第4个色值”");
                        SP.setSolution("");
                        SP.setTotalScore(8);
                        SP.setWrongInfoTemplet("当前第8张幻灯片中的梯形列表的颜色未修改");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        // Here the default template is the "not changed" message, and it is
                        // switched to the specific one as soon as any user value has text; break
                        // stops at the first such value.
                        foreach (var kv in SP.getUserData())
                        {
                            if (kv.Value.ToString().Length > 0)
                            {
                                SP.setWrongInfoTemplet("当前第8张幻灯片中的梯形列表的颜色未设置为预设的“彩色-第4个色值”");
                                break;
                            }
                        }
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    // Point 1.4 reads the frame height; the handler returns the raw Open XML
                    // extent in EMU, at 360000 EMU per centimetre, so the 8 cm in the description
                    // is 2880000.
                    GetPrsHandler = GetFirstSlide1GraphicFrame8CY;
                    #region 评分点1.4
                    try
                    {
                        ScorePoint SP = new ScorePoint("1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrsHandler, null, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示1.pptx中，第8张幻灯片中的梯形列表的“高度”应设置为“8厘米”");
                        SP.setSolution("");
                        SP.setTotalScore(8);
                        SP.setWrongInfoTemplet("当前第8张幻灯片中的梯形列表的“高度”未设置为“8厘米”");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    // Point 1.5 reads the frame width the same way; 25 cm is 25 × 360000 = 9000000
                    // EMU.
                    GetPrsHandler = GetFirstSlide1GraphicFrame8CX;
                    #region 评分点1.5
                    try
                    {
                        ScorePoint SP = new ScorePoint("1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPrsHandler, null, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示1.pptx中，第8张幻灯片中的梯形列表的“宽度”应设置为“25厘米”");
                        SP.setSolution("");
                        SP.setTotalScore(8);
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Unlike the other points, this one sets the marking mode before the
                        // template; the order of these setters makes no difference to the values
                        // copied below.
                        SP.setWrongInfoTemplet("当前第8张幻灯片中的梯形列表的“宽度”未设置为“25厘米”");

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    // The answer copy is closed inside its own null check, and the user copy is
                    // closed after it, so each document opened here is closed before the second
                    // file is opened.
                    answer_doc.Close();
                }
                user_doc.Close();
            }
            // The second file is opened even when the first one failed to open or was skipped, so
            // its points are graded on their own.
            foreach (string err in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
                openDocErrors.Add(err);

            if (user_doc_2 != null)
            {
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                    openDocErrors.Add(err);

                if (answer_doc_2 != null)
                {
                    GetPrs.GetPropertiesDelegate GetPrsHandler;

                    #region 评分点2.1
                    try
                    {
                        // Same layout check as point 1.1, on slide 4 of the second file.
                        ScorePoint SP = new ScorePoint("2.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc_2, ref answer_doc_2, 4, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示2.pptx中，第4张幻灯片中应插入“步骤上移流程”智能图形");
                        SP.setSolution("");
                        SP.setTotalScore(10);
                        SP.setWrongInfoTemplet("当前第4张幻灯片中未插入智能图形“步骤上移流程”");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        // An empty user data result means no diagram was found, so the message
                        // says only that none was inserted.
                        if (!SP.getUserData().HasValues)
                            SP.setWrongInfoTemplet("当前第4张幻灯片中未插入智能图形");
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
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
                        // Points 2.2 to 2.4 differ only in the expected text; each asks
                        // CheckShapePropertiesInSlide for one shape on slide 4 that carries that
                        // text, with the other arguments passed on as they stand.
                        ScorePoint SP = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc_2, ref answer_doc_2, new List<int>() {4}, "2003-2008", "", new List<string>() { "文本框" }, 1, new List<string>() {"4_sp"}, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示2.pptx中，第4张幻灯片的智能图形中在适当的位置应插入一个横向文本框并输入文字“2003-2008”，位置应与参照效果图相似");
                        SP.setSolution("");
                        SP.setTotalScore(8);
                        SP.setWrongInfoTemplet("当前第4张幻灯片的智能图形中未插入一个文本为“2003-2008”的横向文本框");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3
                    try
                    {
                        ScorePoint SP = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc_2, ref answer_doc_2, new List<int>() { 4 }, "2008-2015", "", new List<string>() { "文本框" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示2.pptx中，第4张幻灯片的智能图形中在适当的位置应插入一个横向文本框并输入文字“2008-2015”，位置应与参照效果图相似");
                        SP.setSolution("");
                        SP.setTotalScore(8);
                        SP.setWrongInfoTemplet("当前第4张幻灯片的智能图形中未插入一个文本为“2008-2015”的横向文本框");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4
                    try
                    {
                        // The expected text here mixes digits and Chinese characters and must
                        // match as given.
                        ScorePoint SP = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc_2, ref answer_doc_2, new List<int>() { 4 }, "2015至今", "", new List<string>() { "文本框" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示2.pptx中，第4张幻灯片的智能图形中在适当的位置应插入一个横向文本框并输入文字“2015至今”，位置应与参照效果图相似");
                        SP.setSolution("");
                        SP.setTotalScore(8);
                        SP.setWrongInfoTemplet("当前第4张幻灯片的智能图形中未插入一个文本为“2015至今”的横向文本框");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5
                    try
                    {
                        // A null list is passed on purpose-free of keys, so CheckSmartArtData
                        // receives no required layout keys from this point.
                        List<string> keysMustInLayout = null;
                        // Compares the diagram data on slide 4 using the same offsets and extents
                        // as point 1.3.
                        ScorePoint SP = new ScorePoint("2.5", CheckPrs.CheckSmartArtData(ref user_doc_2, ref answer_doc_2, 4, -360000, -360000, 12552000, 7218000, 1, keysMustInLayout, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示2.pptx中，第4张幻灯片的智能图形内应包含“SC.docx”文档的相关文字内容，并与参照效果图保持一致");
                        SP.setSolution("");
                        SP.setTotalScore(9);
                        SP.setWrongInfoTemplet("当前第4张幻灯片的智能图形内未包含“SC.docx”文档的相关文字内容");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    #endregion



                    // Points 2.6 to 2.8 each select one diagram paragraph by its text and read its
                    // alignment and the bold flag of its first run.
                    GetPrsHandler = GetFirstSlide2SelectedSmartArtParagraphAlignmentAndBoldOfFirstRun;
                    #region 评分点2.6
                    try
                    {
                        // If the handler finds no matching paragraph, it returns an empty object
                        // for that document, and that empty result is what gets compared.
                        ScorePoint SP = new ScorePoint("2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, GetPrsHandler, null, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示2.pptx中，第4张幻灯片的智能图形内的文字“价格阶段”应设置为“加粗”并“居中对齐”");
                        SP.setSolution("");
                        SP.setTotalScore(5);
                        SP.setWrongInfoTemplet("当前第4张幻灯片的智能图形内的文字“价格阶段”未设置为“加粗”、“居中对齐”");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    GetPrsHandler = GetFirstSlide2SelectedSmartArtParagraphAlignmentAndBoldOfSecondRun;
                    #region 评分点2.7
                    try
                    {
                        ScorePoint SP = new ScorePoint("2.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, GetPrsHandler, null, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示2.pptx中，第4张幻灯片的智能图形内的文字“品牌阶段”应设置为“加粗”并“居中对齐”");
                        SP.setSolution("");
                        SP.setTotalScore(5);
                        SP.setWrongInfoTemplet("当前第4张幻灯片的智能图形内的文字“品牌阶段”未设置为“加粗”、“居中对齐”");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    GetPrsHandler = GetFirstSlide2SelectedSmartArtParagraphAlignmentAndBoldOfThirdRun;
                    #region 评分点2.8
                    try
                    {
                        ScorePoint SP = new ScorePoint("2.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, GetPrsHandler, null, CheckPrs.CheckMode.Equal));
                        SP.setDescription("WPS演示2.pptx中，第4张幻灯片的智能图形内的文字“品质阶段”应设置为“加粗”并“居中对齐”");
                        SP.setSolution("");
                        SP.setTotalScore(5);
                        SP.setWrongInfoTemplet("当前第4张幻灯片的智能图形内的文字“品质阶段”未设置为“加粗”、“居中对齐”");
                        SP.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        #region 附加逻辑，避免得到参考答案中的属性值相关信息
                        #endregion

                        data.Add(SP.getResult());
                        totalScore += SP.getUserScore();
                        foreach (var info in SP.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }
                    #endregion

                    // Closes the second answer copy before the second user copy, the same order as
                    // for the first file.
                    answer_doc_2.Close();
                }
                user_doc_2.Close();
            }


            #region 作答区域

            #region 请勿删除
            // The data key is left out when no score point finished, so callers must allow for a
            // missing "data" property.
            if (data.HasValues)
                results.Add("data", data);
            // Open errors are reported twice, under their own key and as wrongInfo lines, so they
            // show up in the list of wrong items too.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
                foreach (var err in openDocErrors)
                {
                    wrongInfo.Add(err);
                }
            }
            // WrongInfo is added only when at least one message was collected; Score, Count and
            // Style are always present.
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            // Count is the number of finished score points; for example, if point 2.5 throws and
            // every other point finishes, Count is 12, not 13.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            #endregion
            return results;
            #endregion
        }

        #region Handlers
        /// <summary>
        /// Returns {"Direction": value} from the first diagram data part of slide 8, or an empty
        /// object when there is no such part or no point carries a direction.
        /// </summary>
        JObject GetFirstSlide1GraphicFrame8LayoutDirection(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            // Common.GetSlidePart picks slide 8; only the first DiagramDataPart is read, so with
            // several diagrams on the slide the others are ignored.
            var diagramDataParts = Common.GetSlidePart(ref doc, 8).DiagramDataParts;

            if (diagramDataParts.Any())
            {

                var gp_ps = diagramDataParts.First().DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>();
                if (gp_ps.Any())
                {
                    foreach (var gp_p in gp_ps)
                    {
                        // The null-conditional chain skips points that have no property set or no
                        // layout variables instead of throwing.
                        var pr_spr_pv_dir = gp_p.PropertySet?.PresentationLayoutVariables?.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Direction>()?.FirstOrDefault();
                        if (pr_spr_pv_dir != null)
                        {
                            // The first point that has a Direction decides the result, and break
                            // stops the loop so at most one key is added.
                            result.Add("Direction", pr_spr_pv_dir.Val?.ToString());
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns {"cy": height} for the diagram frame found by Common.GetGraphicFrameOfSmartArt
        /// with the same arguments as point 1.1, or an empty object when no frame is found.
        /// </summary>
        JObject GetFirstSlide1GraphicFrame8CY(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            var gf = Common.GetGraphicFrameOfSmartArt(ref doc, 8, 0, 0, 12192000, 6858000, 1);
            if (gf != null)
            {
                // The extent is turned into a string and parsed as int; 2880000 EMU for an 8 cm
                // height fits easily in that range.
                int cy = int.Parse(gf.Transform.Extents.Cy.ToString());
                result.Add("cy", cy);
            }
            return result;
        }
        /// <summary>
        /// Same as the height handler but reads the width, so for a 25 cm frame it returns {"cx":
        /// 9000000}.
        /// </summary>
        JObject GetFirstSlide1GraphicFrame8CX(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            var gf = Common.GetGraphicFrameOfSmartArt(ref doc, 8, 0, 0, 12192000, 6858000, 1);
            if (gf != null)
            {
                int cx = int.Parse(gf.Transform.Extents.Cx.ToString());
                result.Add("cx", cx);
            }
            return result;
        }
        /// <summary>
        /// Finds the first graphic frame on slide 4 that refers to diagram parts, loads its data
        /// part, and flattens the first paragraph containing "价格阶段" into key/value pairs.
        /// </summary>
        JObject GetFirstSlide2SelectedSmartArtParagraphAlignmentAndBoldOfFirstRun(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            var sp = Common.GetSlidePart(ref doc, 4);
            var dic = new JObject();
            // Only frames that hold a diagram RelationshipIds element count, so pictures, tables
            // and charts in the shape tree are skipped.
            var graphicFrames = sp.Slide.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.GraphicFrame>().Where(gf => gf.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any());
            if (graphicFrames.Any())
            {
                // DataPart is the relationship id of the diagram data; it is resolved against this
                // slide part and cast to DiagramDataPart.
                var rId = graphicFrames.First().Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First().DataPart;
                // Matching uses Contains on InnerText, so a paragraph with extra text around the
                // phrase also matches, and only the first match is used.
                var p = ((DiagramDataPart)sp.GetPartById(rId.ToString())).DataModelRoot.Descendants<Paragraph>().Where(para => para.InnerText.Contains("价格阶段"));
                if (p.Any())
                {
                    var par = p.First();
                    // Common.GetAllAttributes fills dic under keys built from the element path,
                    // which the two look-ups below read as they stand.
                    Common.GetAllAttributes(par, par.LocalName, ref dic);
                }
            }

            // The JObject indexer gives null for a missing key, so each value is copied only when
            // present; without a matching paragraph both checks fail and the result stays empty.
            if (dic["p_pPr_algn"] != null)
                result.Add("p_pPr_algn", dic["p_pPr_algn"].ToString());

            if (dic["p0_r0_rPr_b"] != null)
                result.Add("p0_r0_rPr_b", dic["p0_r0_rPr_b"].ToString());


            return result;
        }
        /// <summary>
        /// Same steps as the previous handler, but selects the paragraph containing "品牌阶段".
        /// </summary>
        JObject GetFirstSlide2SelectedSmartArtParagraphAlignmentAndBoldOfSecondRun(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            var sp = Common.GetSlidePart(ref doc, 4);
            var dic = new JObject();
            var graphicFrames = sp.Slide.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.GraphicFrame>().Where(gf => gf.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any());
            if (graphicFrames.Any())
            {
                var rId = graphicFrames.First().Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First().DataPart;
                var p = ((DiagramDataPart)sp.GetPartById(rId.ToString())).DataModelRoot.Descendants<Paragraph>().Where(para => para.InnerText.Contains("品牌阶段"));

                if (p.Any())
                {
                    var par = p.First();
                    Common.GetAllAttributes(par, par.LocalName, ref dic);
                }
            }
            // Reads the same two keys, so the three paragraph points compare the same properties
            // on different text.
            if (dic["p_pPr_algn"] != null)
                result.Add("p_pPr_algn", dic["p_pPr_algn"].ToString());

            if (dic["p0_r0_rPr_b"] != null)
                result.Add("p0_r0_rPr_b", dic["p0_r0_rPr_b"].ToString());


            return result;
        }
        /// <summary>
        /// Same steps again for the paragraph containing "品质阶段".
        /// </summary>
        JObject GetFirstSlide2SelectedSmartArtParagraphAlignmentAndBoldOfThirdRun(ref PresentationDocument doc)
        {
            JObject result = new JObject();
            var sp = Common.GetSlidePart(ref doc, 4);
            var dic = new JObject();
            var graphicFrames = sp.Slide.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.GraphicFrame>().Where(gf => gf.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any());
            if (graphicFrames.Any())
            {
                var rId = graphicFrames.First().Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First().DataPart;
                var p = ((DiagramDataPart)sp.GetPartById(rId.ToString())).DataModelRoot.Descendants<Paragraph>().Where(para => para.InnerText.Contains("品质阶段"));
                if (p.Any())
                {
                    var par = p.First();
                    Common.GetAllAttributes(par, par.LocalName, ref dic);
                }
            }
            // An absent alignment or bold key is left out, so the result then holds only the keys
            // the paragraph actually has.
            if (dic["p_pPr_algn"] != null)
                result.Add("p_pPr_algn", dic["p_pPr_algn"].ToString());

            if (dic["p0_r0_rPr_b"] != null)
                result.Add("p0_r0_rPr_b", dic["p0_r0_rPr_b"].ToString());


            return result;
        }
        #endregion
    }
}
