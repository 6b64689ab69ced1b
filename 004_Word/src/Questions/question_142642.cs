/*
 * Grades a Word mail-merge exercise by checking the user's Word.docx and Word-邀请函.docx and
 * building one JSON result with per-point details, open errors, messages and a total score. Page
 * size, margins, background and mail-merge checks compare the user's Word.docx with the answer
 * copy. The font, size, color, alignment, indent and spacing checks compare it with the source
 * file in NOT_EQUAL mode, so the user passes by changing a property away from the source value.
 * The second user/answer pair is opened separately and checked for page count, merged names and
 * background. Every check point follows the same sequence: CheckPrs builds a comparison object, a
 * ScorePoint scores it, and the result, score and messages are appended to the shared fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Questions
{
    class question_142642
    {
        /// <summary>
        /// Built up at the end of Check: "data", "OpenDocErrors" and "WrongInfo" are added only
        /// when non-empty, while "Count", "Score" and "Style" are always added.
        /// </summary>
        private JObject result = new JObject();                          //必须初始化
        /// <summary>
        /// Gets one entry for each check point that finishes without throwing; a point whose
        /// comparison or scoring throws adds nothing here.
        /// </summary>
        private JArray data = new JArray();                              //必须初始化
        /// <summary>
        /// Passed by ref to every Common.Open call, so errors from opening any of the five files
        /// collect in this one array.
        /// </summary>
        private JArray openDocErrors = new JArray();                     //必须初始化
        /// <summary>
        /// Holds both the messages each ScorePoint reports and the exception text from check points
        /// that threw, in the order the points run.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over all completed check points. Like the arrays above, it is never
        /// reset inside Check, so a second call on the same instance starts from the first call's
        /// totals.
        /// </summary>
        private double totalScore = 0;                                    //必须初始化

        //用户操作文件即对应要素文件
        const string user_file = "Word.docx";                            //用户输入的要判断的文件
        /// <summary>
        /// Opened only for the check points in sections 4 to 6, which compare the user's formatting
        /// against this unformatted source.
        /// </summary>
        const string source_file = "Word素材.docx";                      //系统的素材文件，在系统中与Word文件同路径，一般不要修改
        /// <summary>
        /// Has the same name as user_file. The two are told apart only by the directory argument
        /// passed with each in Check.
        /// </summary>
        const string answer_file = "Word.docx";                          //系统的标准答案文件，在系统中与Word文件同路径
        /// <summary>
        /// The three document fields are passed by ref to Common.Open, CheckPrs and Common.Close,
        /// which fill, read and release them.
        /// </summary>
        WordprocessingDocument user_doc = null;                          //必须声明
        WordprocessingDocument source_doc = null;                        //必须声明
        WordprocessingDocument answer_doc = null;                        //必须声明

        /// <summary>
        /// The second user/answer pair is opened after the first pair is closed, so the two pairs
        /// are never open at the same time.
        /// </summary>
        const string user_file_2 = "Word-邀请函.docx";                   //用户输入的要判断的文件
        const string answer_file_2 = "Word-邀请函.docx";                 //系统的标准答案文件，在系统中与Word文件同路径
        WordprocessingDocument user_doc_2 = null;                        //必须声明
        WordprocessingDocument answer_doc_2 = null;                      //必须声明

        /// <summary>
        /// Returns the same constant on every call and inspects no file.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /**
         * 评分函数
         * @param {String} 用户文件路径、素材文件路径、答案文件路径
         * @return {JObject} json对象，包括评分点结果详情(无分的评分点不记录)，Office版本，总分
        **/
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every Word.docx check point sits inside this block. If the user file fails to open,
            // none of them is scored or recorded, and the failure appears only through
            // openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))      //user
            {
                // The source-based checks in sections 4 to 6 are nested inside this answer-file
                // block as well, so a missing answer file also skips them even though they never
                // read the answer document.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))   //answer
                {
                    // Compares page width and height with the answer under EQUAL. The total of 1
                    // and the single step of 0.5 give each matching property half a point, so a
                    // correct width with a wrong height scores 0.5.
                    try      //2.1 正文页面尺寸设置正确
                    {
                        JObject cpReader = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("2.1", cpReader);
                        sp.setDescription("Word.docx页面高度应为18cm、宽度应为30cm");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setSingleStepScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        // {key} and {userValue} are placeholders that ScorePoint fills for each
                        // failing property.
                        sp.setWrongInfoTemplet("当前{key}为“{userValue}cm”");
                        // The same three steps close every check point: store the result, add the
                        // earned score, then copy the messages into wrongInfo.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        // When anything in the block throws, the point adds no data entry and no
                        // score. Only this message records it, and the next check point still
                        // runs.
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //2.2 正文页上下边距设置正确
                    {
                        // Same scheme as 2.1 for the top and bottom margins: two properties at 0.5
                        // each, adding up to the total of 1.
                        JObject cpReader = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("2.2", cpReader);
                        sp.setDescription("Word.docx页边距（上、下）应为2cm");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setSingleStepScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为“{userValue}cm”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //2.3 正文页左右边距设置正确
                    {
                        // Same scheme for the left and right margins, again at 0.5 per matching
                        // property.
                        JObject cpReader = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("2.3", cpReader);
                        sp.setDescription("Word.docx页边距（左、右）应为3cm");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setSingleStepScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为“{userValue}cm”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //3.1 页面背景设置正确
                    {
                        // Compares only background_fill_title with the answer's value. The point
                        // is all-or-nothing and worth 2.
                        JObject cpReader = CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<string>() { "background_fill_title" }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("3.1", cpReader);
                        sp.setDescription("Word.docx中页面背景应为“背景图片.jpg”");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页面背景为“{userValue}”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    // The source is opened only after the first four points, and it is closed
                    // again before the mail-merge points, which need only the user and answer
                    // documents.
                    if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, false))     //source
                    {
                        try       //4.1 所有文字内容的字体设置正确
                        {
                            // Keys are paragraph texts matched in Text mode, and values are
                            // numbers handed on to CheckParagraphsStyleProperties as they stand.
                            JObject modifiedFonts = new JObject();
                            modifiedFonts.Add("大学生网络创业交流会", 1);
                            modifiedFonts.Add("邀请函", 1);
                            modifiedFonts.Add("尊敬的", 1);
                            modifiedFonts.Add("校学生会兹定于2013年10月22日", 1);
                            modifiedFonts.Add("谢谢您对我校学生会工作的大力支持", 1);
                            // This key is also the start of the key two lines above, and it
                            // carries -1 where the other keys carry 1.
                            modifiedFonts.Add("校学生会", -1);
                            modifiedFonts.Add("2013年9月8日", 1);
                            // Checks East Asian font, size and color for every listed paragraph
                            // under NOT_EQUAL, so each property passes only if the user's value
                            // differs from the source's. Under the all-properties mode, a single
                            // unchanged property fails the whole point.
                            JObject cpReader = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, modifiedFonts, new List<string>() { "rFonts_eastAsia", "sz_val", "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("4.1", cpReader);
                            sp.setDescription("Word.docx中所有文字内容的字体不能为宋体");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // {key} is filled with the paragraph text of the first failing entry.
                            sp.setWrongInfoTemplet("当前未调整“{key}”的字体");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //4.2 第1段文字字号调整正确
                        {
                            // Finds the paragraph by its text in both documents and checks only
                            // sz_val. Any size that differs from the source earns the 0.5.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "大学生网络创业交流会", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("4.2", cpReader);
                            sp.setDescription("Word.docx中第1段文字“大学生网络创业交流会”字号不能为五号");
                            sp.setSolution("");
                            sp.setTotalScore(0.5);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前未调整“{key}”的字号");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //4.3 第1段文字颜色调整正确
                        {
                            // Same paragraph, checking color_val this time; it passes when the
                            // color differs from the source value.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "大学生网络创业交流会", 1, new List<string>() { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("4.3", cpReader);
                            sp.setDescription("Word.docx中第1段文字“大学生网络创业交流会”颜色不能为黑色或默认值");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前未调整“{key}”的颜色");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //4.4 第2段文字字号调整正确
                        {
                            // Checks the size of the "邀请函" paragraph in the same way as 4.2, also
                            // for 0.5.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "邀请函", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("4.4", cpReader);
                            sp.setDescription("Word.docx中第2段文字“邀请函”字号不能为五号");
                            sp.setSolution("");
                            sp.setTotalScore(0.5);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前未调整“{key}”的字号");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //5.1 第1段文字对齐方式调整正确
                        {
                            // Under NOT_EQUAL, any alignment that differs from the source's jc_val
                            // passes here. The comparison does not itself test for center.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "大学生网络创业交流会", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("5.1", cpReader);
                            sp.setDescription("Word.docx中第1段文字“大学生网络创业交流会”应居中对齐");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前第1段文字“大学生网络创业交流会”的对齐方式未设置为“居中对齐”");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //5.2 第2段文字对齐方式调整正确
                        {
                            // Applies the same differs-from-source alignment test to the "邀请函"
                            // paragraph.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "邀请函", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("5.2", cpReader);
                            sp.setDescription("Word.docx中第2段文字“邀请函”应居中对齐");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前第2段文字“邀请函”的对齐方式未设置为“居中对齐”");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //5.3 “校学生会兹定……”该段文字首行缩进两个字符
                        {
                            // The match text is a shorter prefix than the key used in 4.1, so the
                            // same paragraph is still found by its opening words. Only
                            // ind_firstLineChars is compared.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "校学生会兹定于", 1, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("5.3", cpReader);
                            sp.setDescription("Word.docx中“校学生会兹定……”该段文字应首行缩进两个字符");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前段落“校学生会兹定于……”的首行缩进未设置为2字符");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //5.4 “谢谢您对我校学生……”该段文字首行缩进两个字符
                        {
                            // Finds the paragraph by a prefix of its text and compares its
                            // ind_firstLineChars with the source.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "谢谢您对我校学生会工作", 1, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("5.4", cpReader);
                            sp.setDescription("Word.docx中“谢谢您对我……”该段文字应首行缩进两个字符");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前段落“谢谢您对我校学生会工作……”的首行缩进未设置为2字符");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //5.5 最后两段文字对齐方式调整正确
                        {
                            // Keys are the texts of the two closing paragraphs, one containing a
                            // space. The numbers are passed on as in 4.1.
                            JObject del = new JObject();
                            del.Add("校学生会 外联部", -1);
                            del.Add("2013年9月8日", 1);
                            // Each listed paragraph's jc_val must differ from the source. A
                            // failure reports the first failing paragraph through {key}.
                            JObject cpReader = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, del, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("5.5", cpReader);
                            sp.setDescription("Word.docx中最后两段文字应右对齐");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前段落“{key}”的对齐方式未设置为“右对齐”");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //6.1 第1段文字段落间距调整正确
                        {
                            // Six spacing properties are compared, and this marking mode needs
                            // only one of them to differ from the source. Changing only
                            // spacing_after, for example, earns the full 1.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "大学生网络创业交流会", 1, new List<string>() { "spacing_before", "spacing_after", "spacing_beforeLines", "spacing_afterLines", "spacing_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("6.1", cpReader);
                            sp.setDescription("Word.docx中“大学生网络创业交流会”段落间距不能为默认值");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前未调整第1段文字“大学生网络创业交流会”的段落间距");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        try       //6.2 第2段文字段落间距调整正确
                        {
                            // Same six-property, at-least-one rule, applied to the "邀请函"
                            // paragraph.
                            JObject cpReader = CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "邀请函", 1, new List<string>() { "spacing_before", "spacing_after", "spacing_beforeLines", "spacing_afterLines", "spacing_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL);
                            ScorePoint sp = new ScorePoint("6.2", cpReader);
                            sp.setDescription("Word.docx中“邀请函”段落间距不能为默认值");
                            sp.setSolution("");
                            sp.setTotalScore(1);
                            sp.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            sp.setWrongInfoTemplet("当前未调整第2段文字“邀请函”的段落间距");
                            data.Add(sp.getResult());
                            totalScore += sp.getUserScore();
                            foreach (var w in sp.getWrongInfo())
                            {
                                wrongInfo.Add(w);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                        }
                        // Releases the source before the remaining points, which read only the
                        // user and answer documents.
                        Common.Close(ref source_doc);
                    }
                    try       //7.1 邮件合并引用的表格指向通讯录.xlsx
                    {
                        // The lambda fills values for whichever document it receives. When
                        // settings or the data-source table name is missing, it adds nothing,
                        // leaving table_val absent for that document before the EQUAL comparison.
                        JObject cpReader = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // DocumentSettingsPart can be absent, and ?. turns that into a null
                            // Settings instead of an exception.
                            Wordprocessing.Settings settings = doc.MainDocumentPart.DocumentSettingsPart?.Settings;
                            if (settings == null) return;
                            MailMerge mailMerge = settings.Elements<MailMerge>().FirstOrDefault();
                            // Each step of this chain may be null. Any missing link leaves
                            // dataSourceTableName null, and the return below handles that.
                            DataSourceTableName dataSourceTableName = mailMerge?.DataSourceObject?.DataSourceTableName;
                            if (dataSourceTableName == null) return;
                            // Stores the table name text, so the user's table_val must equal the
                            // answer's exactly.
                            values.Add("table_val", dataSourceTableName.Val.ToString());
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.1", cpReader);
                        sp.setDescription("Word.docx中邮件合并引用的文件应为“通讯录.xlsx”");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前邮件合并引用的文件不是“通讯录.xlsx”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //7.2 “尊敬的”和“（老师）”之间插入“姓名”域
                    {
                        JObject cpReader = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the field codes of the paragraph found by "尊敬的". The result is
                            // true only when both "MERGEFIELD" and "姓名" appear somewhere in that
                            // paragraph's codes.
                            string fieldCodes = Common.GetParagraphAllFieldCodes(Common.GetParagraph(ref doc, "尊敬的", 1, Common.MatchMode.Text));
                            // The indexer sets or replaces "result", so the key always exists with
                            // a boolean, unlike the Add calls in the other lambdas.
                            values["result"] = fieldCodes.Contains("MERGEFIELD") && fieldCodes.Contains("姓名");
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.2", cpReader);
                        sp.setDescription("Word.docx中“尊敬的”和“（老师）”之间应存在邮件合并域“姓名”");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未在“尊敬的”和“（老师）”文字之间插入合并域“姓名”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    // The answer document is closed before the user document, in reverse order of
                    // opening.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            // This pair is checked whether or not Word.docx opened, so a missing first file does
            // not block points 7.3 to 7.9.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))      //user_2
            {
                // Every point below needs both documents. If the answer copy fails to open, all of
                // them are skipped.
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))   //answer_2
                {
                    try      //7.3 文件页数设置正确
                    {
                        // Pages is read from the extended file properties, not counted from the
                        // content, so the answer's stored page count must match exactly.
                        JObject cpReader = CheckPrs.CheckExtendedProperties(ref user_doc_2, ref answer_doc_2, new List<string>() { "Pages" }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.3", cpReader);
                        sp.setDescription("Word-邀请函.docx的总页数应为5页");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前总页数为“{userValue}页”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //7.4 第1页存在文本“邓建威”
                    {
                        JObject cpReader = CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Searches only direct child paragraphs of the body that contain
                            // "尊敬的". On the first one that also contains the name, it adds "text"
                            // and stops, so a duplicate name cannot add the key twice.
                            foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("尊敬的")))
                            {
                                if (p.InnerText.Contains("邓建威"))
                                {
                                    // If no such paragraph holds the name, "text" is never added.
                                    // That absence is what the EQUAL comparison with the answer's
                                    // value reports as wrong.
                                    values.Add("text", "邓建威");
                                    return;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.4", cpReader);
                        sp.setDescription("Word-邀请函.docx第1页应存在文字“邓建威”");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // {refValue} is filled from the answer side, so the message names the
                        // expected person even when the user document has no entry.
                        sp.setWrongInfoTemplet("当前未存在文字“{refValue}”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //7.5 第2页存在文本“郭小春”
                    {
                        JObject cpReader = CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same search as 7.4 for a different name. Only presence in some
                            // greeting paragraph is tested, not which page it lands on.
                            foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("尊敬的")))
                            {
                                if (p.InnerText.Contains("郭小春"))
                                {
                                    values.Add("text", "郭小春");
                                    return;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.5", cpReader);
                        sp.setDescription("Word-邀请函.docx第2页应存在文字“郭小春”");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前未存在文字“{refValue}”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //7.6 第3页存在文本“陈岩捷”
                    {
                        JObject cpReader = CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same greeting-paragraph search for the third name. A paragraph
                            // nested inside a table would not be visited, since only direct body
                            // children are scanned.
                            foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("尊敬的")))
                            {
                                if (p.InnerText.Contains("陈岩捷"))
                                {
                                    values.Add("text", "陈岩捷");
                                    return;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.6", cpReader);
                        sp.setDescription("Word-邀请函.docx第3页应存在文字“陈岩捷”");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前未存在文字“{refValue}”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //7.7 第4页存在文本“胡光荣”
                    {
                        JObject cpReader = CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same greeting-paragraph search for the fourth name, adding "text"
                            // once and returning.
                            foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("尊敬的")))
                            {
                                if (p.InnerText.Contains("胡光荣"))
                                {
                                    values.Add("text", "胡光荣");
                                    return;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.7", cpReader);
                        sp.setDescription("Word-邀请函.docx第4页应存在文字“胡光荣”");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前未存在文字“{refValue}”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.7异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //7.8 第5页存在文本“李达志”
                    {
                        JObject cpReader = CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same greeting-paragraph search for the fifth name. Together, 7.4 to
                            // 7.8 are worth up to 10 points.
                            foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("尊敬的")))
                            {
                                if (p.InnerText.Contains("李达志"))
                                {
                                    values.Add("text", "李达志");
                                    return;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.8", cpReader);
                        sp.setDescription("Word-邀请函.docx第5页应存在文字“李达志”");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前未存在文字“{refValue}”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.8异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    try       //7.9 邀请函.docx的页面背景应为“背景图片.jpg”
                    {
                        // Same background check as 3.1, run on the merged document and worth 1
                        // rather than 2.
                        JObject cpReader = CheckPrs.CheckDocumentBackgroundProperties(ref user_doc_2, ref answer_doc_2, new List<string>() { "background_fill_title" }, CheckPrs.Mode.EQUAL);
                        ScorePoint sp = new ScorePoint("7.9", cpReader);
                        sp.setDescription("Word-邀请函.docx中页面背景应为“背景图片.jpg”");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前页面背景未设置为“背景图片.jpg”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.9异常!(" + e.Message + ")");  //捕获到异常，记录异常信息，以便定位问题
                    }
                    // The second pair is closed in the same answer-then-user order as the first.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }
            // The three optional keys are added only when non-empty, so a caller has to handle
            // their absence.
            if (data.Any())
            {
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
            // Count is the number of completed check points, not the number attempted; a point
            // that threw is not counted.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
