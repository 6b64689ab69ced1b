/*
 * Grades a student's edited documents by comparing them with answer documents and returns the
 * verdict as one JSON object. Check opens the user and answer copies of Word.docx and runs a fixed
 * sequence of score points. Each point pairs a CheckPrs comparison, often driven by one of the
 * partCheck callbacks below, with a ScorePoint that turns the compared values into a score and
 * messages. It then does the same for the Word繁体.docx pair. Every point appends to the shared
 * fields data, wrongInfo and totalScore, and most callbacks add a key only when the feature they
 * look for is found, so an absent key stands for a missing feature.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Its accumulators are instance fields, initialized once per instance. Check appends to them
    /// and does not reset them, so each instance produces the report of a single call.
    /// </summary>
    class question_155001
    {
        /// <summary>
        /// Holds the sum of getUserScore over the score points that complete. The configured maxima
        /// add up to 27 for the Word.docx points and 3 for the Word繁体.docx points.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// The user file and the answer file share this name. Only the directory argument passed
        /// beside them to Common.Open tells them apart.
        /// </summary>
        const string user_file = "Word.docx";
        const string source_file = "Word素材.docx";
        const string answer_file = "Word.docx";
        /// <summary>
        /// Second pair, used by Part2. Again one name serves both sides and is opened once from
        /// user_file_path and once from answer_file_path.
        /// </summary>
        const string user_file_2 = "Word繁体.docx";
        const string answer_file_2 = "Word繁体.docx";
        /// <summary>
        /// Each handle is filled by Common.Open through ref and handed back through ref to
        /// Common.Close when its part ends. An answer handle is opened only while the matching user
        /// handle is open.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;
        private WordprocessingDocument user_doc_2;
        private WordprocessingDocument answer_doc_2;
        JObject result = new JObject();
        /// <summary>
        /// Gets one entry for each score point whose getResult was reached. Its count becomes the
        /// report's Count, so a point that threw before data.Add is not counted.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call and written to the report as OpenDocErrors only
        /// when it has entries.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Both ScorePoint messages and catch texts land here. Catch texts can be told apart by
        /// their 评分点&lt;number&gt;异常 prefix.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Returns a fixed status string that no state of the class affects.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Every score point follows the same steps inside its own try block. First obtain a values
        /// object for user and answer, then wrap it in a ScorePoint with a number, description,
        /// maximum, marking mode and message template. Finally append its result, add its score and
        /// copy its messages. An exception thrown before data.Add leaves that point without a data
        /// entry, and the later points still run. The source path argument is not read in this
        /// method.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            /******************************************** Part1 ******************************************** */
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Part1 runs only if both Word.docx copies open. If either fails, all 25 Part1
                // points are skipped with no data entry, so they are absent from the report rather
                // than scored zero.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 设置自定义纸张大小，20cm×14cm。
                    // partCheckPageSize is handed to CheckCustomProperties as the callback. It
                    // writes true only for a dimension within tolerance, so an out-of-range or
                    // unreadable size leaves its key missing.
                    try
                    {
                        // 获取用户值和答案值
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckPageSize, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("2.1", values);
                        scorePoint.setDescription("“Word.docx”中，纸张大小应设置为高20厘米，宽14厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        // Points 2.1 and 2.2 use the SHOW_ALL_FALSE_PROPERTIES variant, so every
                        // wrong dimension or margin is reported. Every other point in this method
                        // uses SHOW_FIRST_FALSE_PROPERTY.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // {key} is a placeholder left in the template for ScorePoint to fill.
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误");
                        // The result is appended before the score is added. If getUserScore or
                        // getWrongInfo then throws, the catch runs but this data entry stays.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        // The catch text is the point number plus the exception message. The point
                        // adds no score, and the next region still runs.
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    #endregion
                    #region 设置页边距。
                    // Margins go through CheckSectionProperties with section argument -1 and the
                    // four pgMar keys. They are compared with EQUAL against the answer, not
                    // against a tolerance as the page size is.
                    try
                    {
                        // 获取用户值和答案值
                        JObject values = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_right", "pgMar_bottom", "pgMar_left" }, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("2.2", values);
                        scorePoint.setDescription("“Word.docx”中，页边距上下左右应各为1.5厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // {userValue} is a second placeholder, so each wrong-margin message shows
                        // the user's own value followed by the cm written here.
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }
                    #endregion

                    #region 应为文档添加“镶边”封面。
                    // partCheckCoverPage sets CoverPage only when the first body-level content
                    // control is a Cover Pages gallery block holding a shape of the expected size
                    // with the accent1 scheme color.
                    try
                    {
                        // 获取用户值和答案值
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckCoverPage, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("3.1", values);
                        scorePoint.setDescription("“Word.docx”中，应为文档添加“镶边”封面");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未插入“镶边”型封面");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }
                    #endregion

                    #region 封面的标题应为文档的标题。
                    try
                    {
                        // partCheckCoverTitle records three things: the title control's content,
                        // whether the heading text was left in the body, and the aliases of the
                        // remaining plain-text controls.
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckCoverTitle, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("3.2", values);
                        scorePoint.setDescription("“Word.docx”中，开头的文本“黑客技术”应移动到封面的“标题”控件中，并删除其他控件");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This is a per-key template rather than a single string: the SdtAlias key
                        // has its own message, separate from the default entry.
                        JObject wrongInfoTemplet = new JObject();
                        wrongInfoTemplet.Add("SdtAlias", "当前未删除其他占位符");
                        wrongInfoTemplet.Add("default", "当前文本“黑客技术”未移动到封面的“标题”占位符");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplet);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常" + e.Message);
                    }
                    #endregion

                    #region 按标题级别（一）设置样式
                    // Keys are heading texts matched in Text mode. Each integer is passed
                    // unchanged to the paragraph lookup as its position argument. Most are -1, but
                    // 发展有中国特色的网络安全 uses -2, and that same text also begins a body paragraph listed
                    // under point 6.1.
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"黑客技术属科学技术的范畴",-1 },
                            {"应该辨证地看待黑客技术",-1 },
                            {"一个国家的黑客技术发展是有利于国家安全的",-1 },
                            {"现代国家的网络",-1 },
                            {"未来信息战的可能性是存在的",-1 },
                            {"国内的现状",-1 },
                            {"发展有中国特色的网络安全",-2 }
                        };
                        // sz_val, rFonts_eastAsia and name_val are compared with EQUAL against the
                        // answer's values for the same paragraphs. A heading passes only when all
                        // three agree.
                        JObject values = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "sz_val", "rFonts_eastAsia", "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("4.1", values);
                        scorePoint.setDescription("“Word.docx”中，编号为“一、”到“七、”的7个标题段落应在不改变原有字体格式的前提下应用标题1样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段落“{key}”样式未设置为“标题1”，或改变了字号和字体格式");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }
                    #endregion
                    #region 标题段落段前和段后间距均应为0.5行。
                    // The same seven headings as 4.1, now compared on spacing in line units. The
                    // list is rebuilt in each of 4.1, 4.2 and 4.3, so a change to the heading set
                    // has to be made in all three copies.
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"黑客技术属科学技术的范畴",-1 },
                            {"应该辨证地看待黑客技术",-1 },
                            {"一个国家的黑客技术发展是有利于国家安全的",-1 },
                            {"现代国家的网络",-1 },
                            {"未来信息战的可能性是存在的",-1 },
                            {"国内的现状",-1 },
                            {"发展有中国特色的网络安全",-2 }
                        };
                        // spacing_beforeLines and spacing_afterLines are compared as read, with no
                        // tolerance.
                        JObject values = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("4.2", values);
                        scorePoint.setDescription("“Word.docx”中，编号为“一、”到“七、”的7个标题段落的段前和段后间距均应为0.5行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段落“{key}”的段前和段后间距设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常" + e.Message);
                    }
                    #endregion
                    #region 检查一级标题的数字编号是否符合要求
                    // Numbering is compared on format, suffix and level text, all three with plain
                    // EQUAL. Point 5.3 differs: it normalizes the level text before comparing.
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"黑客技术属科学技术的范畴",-1 },
                            {"应该辨证地看待黑客技术",-1 },
                            {"一个国家的黑客技术发展是有利于国家安全的",-1 },
                            {"现代国家的网络",-1 },
                            {"未来信息战的可能性是存在的",-1 },
                            {"国内的现状",-1 },
                            {"发展有中国特色的网络安全",-2 }
                        };
                        JObject values = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "numFmt_val", "suff_val", "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("4.3", values);
                        scorePoint.setDescription("“Word.docx”中，编号为“一、”到“七、”的7个标题段落的手动编号应替换为自动编号、且顿号后无其他分隔符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段落“{key}”的编号格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常" + e.Message);
                    }
                    #endregion
                    #region 按标题级别（二）设置样式
                    // Second-level headings: 反黑组织 uses -2 and the others use -1. The same five
                    // entries are repeated for 5.2 and 5.3 and must be kept in step.
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"黑客技术和网络安全是分不开的",-1 },
                            {"反黑组织",-2 },
                            {"网络的基础是脆弱的",-1 },
                            {"全世界对黑客技术的研究显得严重不足",-1 },
                            {"网络安全公司需要黑客的参与",-1 }
                        };
                        // Same three font and style keys as 4.1, applied to the second-level
                        // headings.
                        JObject values = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "sz_val", "rFonts_eastAsia", "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("5.1", values);
                        scorePoint.setDescription("“Word.docx”中，编号为“（一）“到“（五）”的5个标题段落应在不改变原有字体格式的前提下应用标题2样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段落“{key}”样式未设置为“标题2”，或改变了字号和字体格式");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }
                    #endregion
                    #region 标题段落段前和段后间距均应为0.5行。
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"黑客技术和网络安全是分不开的",-1 },
                            {"反黑组织",-2 },
                            {"网络的基础是脆弱的",-1 },
                            {"全世界对黑客技术的研究显得严重不足",-1 },
                            {"网络安全公司需要黑客的参与",-1 }
                        };
                        // Spacing keys as in 4.2, applied to the second-level headings.
                        JObject values = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("5.2", values);
                        scorePoint.setDescription("“Word.docx”中，编号为“（一）“到“（五）”的5个标题段落的段前和段后间距应设置为0.5行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段落“{key}”的段前和段后间距设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常" + e.Message);
                    }
                    #endregion
                    #region 检查二级标题的数字编号是否符合要求
                    try
                    {
                        JObject paras = new JObject()
                        {
                            {"黑客技术和网络安全是分不开的",-1 },
                            {"反黑组织",-2 },
                            {"网络的基础是脆弱的",-1 },
                            {"全世界对黑客技术的研究显得严重不足",-1 },
                            {"网络安全公司需要黑客的参与",-1 }
                        };
                        // Func is a delegate type with the same ref signature as the partCheck
                        // methods. This anonymous one captures paras, so it reads the heading list
                        // built just above.
                        Func a = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            foreach (var kv in paras)
                            {
                                // Reads the three numbering properties of each heading. The
                                // returned object is stored whole under the heading text, so
                                // values ends up with one nested object per heading.
                                var pp = GetPrs.GetParagraphStyleProperties(ref doc, kv.Key, ((int)kv.Value), new List<string>() { "numFmt_val", "suff_val", "lvlText_val" }, Common.MatchMode.Text);
                                if (pp["lvlText_val"] != null)
                                {
                                    // Two literal forms of the level text are accepted, and both
                                    // are replaced by true. Documents storing either form
                                    // therefore yield the same value for the comparison, and any
                                    // other level text stays as read.
                                    if (pp["lvlText_val"].ToString() == "(1)" || pp["lvlText_val"].ToString() == "&#65288;1&#65289;")
                                    {
                                        pp["lvlText_val"] = true;
                                    }
                                }
                                // JObject.Add throws on a duplicate key. The keys here come from
                                // paras, so they are distinct.
                                values.Add(kv.Key, pp);
                            }
                        };
                        // Unlike 4.3, this point goes through CheckCustomProperties with the
                        // callback, so the level text is normalized before the EQUAL comparison.
                        JObject values2 = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, a, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("5.3", values2);
                        scorePoint.setDescription("“Word.docx”中，编号为“（一）“到“（五）”的5个标题段落的手动编号应替换为自动编号、且编号和后面文字使用空格分隔");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段落“{key}”的编号设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常" + e.Message);
                    }
                    #endregion
                    #region 正文段落应设置首行缩进2字符
                    try
                    {
                        // Body paragraphs are looked up with position 1. The last entry is the
                        // full body text whose opening words are also the final first-level
                        // heading in 4.1.
                        JObject paras = new JObject()
                        {
                            {"很显然，黑客技术对网络具有破坏能力",1 },
                            {"我们在这里要讨论的一个主要问题是",1 },
                            {"和国防科学技术一样，黑客技术既有攻击性，也有防护的作用",1 },
                            {"它的作用是双面的",1 },
                            {"国内的一个网络安全小组",1 },
                            {"一个现代国家的重要部门的网络无法完全",1 },
                            {"当今社会的信息化程度越来越高，计算机和网络与人们的生活的关系越来越紧密",1 },
                            {"国内网络安全的投入和培训不足",1 },
                            {"发展有中国特色的网络安全/黑客技术是强网之路",1 }
                        };
                        // ind_firstLineChars is compared as read against the answer's value for
                        // each paragraph.
                        JObject values = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("6.1", values);
                        scorePoint.setDescription("“Word.docx”中，正文段落应设置首行缩进2字符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段落未设置首行缩进2字符");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常" + e.Message);
                    }
                    #endregion
                    #region 正文段落段前和段后间距均应为0.5行
                    try
                    {
                        // The same nine paragraphs as 6.1, repeated here, and they must be edited
                        // together with that list.
                        JObject paras = new JObject()
                        {
                            {"很显然，黑客技术对网络具有破坏能力",1 },
                            {"我们在这里要讨论的一个主要问题是",1 },
                            {"和国防科学技术一样，黑客技术既有攻击性，也有防护的作用",1 },
                            {"它的作用是双面的",1 },
                            {"国内的一个网络安全小组",1 },
                            {"一个现代国家的重要部门的网络无法完全",1 },
                            {"当今社会的信息化程度越来越高，计算机和网络与人们的生活的关系越来越紧密",1 },
                            {"国内网络安全的投入和培训不足",1 },
                            {"发展有中国特色的网络安全/黑客技术是强网之路",1 }
                        };
                        // Spacing keys as in 4.2, compared with EQUAL for every body paragraph.
                        JObject values = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("6.2", values);
                        scorePoint.setDescription("“Word.docx”中，正文段落应设置段前和段后间距均为0.5行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文段落的段落间距设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常" + e.Message);
                    }
                    #endregion
                    #region 检查“引言“和“索引”的大纲级别是否为三级
                    try
                    {
                        // 引言 and 索引 are both looked up with -1, whereas point 11.2 looks up the
                        // same texts with 1.
                        JObject paras = new JObject()
                        {
                            {"引言",-1 },
                            {"索引",-1 }
                        };
                        // outlineLvl_val is compared with EQUAL, so each of the two paragraphs
                        // must carry the same outline level as in the answer.
                        JObject values = CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "outlineLvl_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("7.1", values);
                        scorePoint.setDescription("“Word.docx”中，“引言”和“索引“的大纲级别应与标题1同级");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“{key}”大纲级别设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常" + e.Message);
                    }
                    #endregion

                    #region 应在封面页后添加包含标题1和标题2内容以及“引言”和“索引“的目录
                    // CheckCatalogFieldCodes receives TOC and 1 in HASVALUES mode instead of
                    // EQUAL. This point carries the largest maximum in the method, 3.
                    try
                    {
                        // 获取用户值和答案值
                        JObject values = CheckPrs.CheckCatalogFieldCodes(ref user_doc, ref answer_doc, "TOC", 1, CheckPrs.Mode.HASVALUES);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("7.2", values);
                        scorePoint.setDescription("“Word.docx”中，应在封面页后添加包含标题1和标题2内容以及“引言”和“索引“的目录");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未正确添加目录");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常" + e.Message);
                    }
                    #endregion
                    #region 目录应位于独立的页面中
                    try
                    {
                        // partCheckTocPage adds 目 录 and 引言 only when it finds a rendered page
                        // break before each, walking backwards.
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckTocPage, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("8.1", values);
                        scorePoint.setDescription("“Word.docx”中，目录应位于独立的页面中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前目录未处于独立的页面");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常" + e.Message);
                    }
                    #endregion
                    #region 页脚中应添加样式为“马赛克2”的页码
                    try
                    {
                        // partCheckFooterPageNumStyle adds field, pos and name separately, each
                        // only when its part of the footer drawing is found.
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckFooterPageNumStyle, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("8.2", values);
                        scorePoint.setDescription("“Word.docx”中，页脚中应添加样式为“马赛克2”的页码");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页脚中未添加样式为“马赛克2”的页码");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常" + e.Message);
                    }
                    #endregion
                    #region 封面页应没有页码
                    try
                    {
                        // partCheckCoverPageHasNoPageNum yields the field codes of the footer
                        // shown on the first section's first page. When titlePg is set but there
                        // is no first-page footer, it yields an empty string.
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckCoverPageHasNoPageNum, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("8.3", values);
                        scorePoint.setDescription("“Word.docx”中，封面页应没有页码");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前封面页存在页码");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常" + e.Message);
                    }
                    #endregion
                    #region 目录页应没有页码
                    try
                    {
                        // Same decision as 8.3, applied to the section located through the TOC
                        // text.
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckTocPageHasNoPageNum, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("8.4", values);
                        scorePoint.setDescription("“Word.docx”中，目录页应没有页码");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前目录页存在页码");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常" + e.Message);
                    }
                    #endregion
                    #region 正文部分页码从1开始
                    try
                    {
                        // partCheckFooterPageNum reduces three accepted section layouts to the
                        // single value pgNumType_start = "1".
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckFooterPageNum, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("8.5", values);
                        scorePoint.setDescription("“Word.docx”中，正文部分页码从1开始");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文部分页码未从1开始");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常" + e.Message);
                    }
                    #endregion

                    #region 脚注编号应设置为连续编号
                    // The footnote restart rule is read from section properties with argument -1,
                    // like the margins, and compared with EQUAL.
                    try
                    {
                        // 获取用户值和答案值
                        JObject values = CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "footnotePr_numRestart_val" }, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("9.1", values);
                        scorePoint.setDescription("“Word.docx”中，脚注编号应设置为连续编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档的脚注编号不是连续编号");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常" + e.Message);
                    }
                    #endregion
                    #region 将索引条目在文档中进行标记
                    try
                    {
                        // Index terms, each given position 1. Each term is used as paragraph text
                        // to find the paragraph whose field codes are collected.
                        JObject paras = new JObject()
                        {
                            {"Hacker", 1},
                            {"Cisco", 1},
                            {"bug", 1},
                            {"TCP/IP", 1},
                            {"Unix", 1},
                            {"Solaris", 1},
                            {"SCOUnix", 1},
                            {"cnns", 1},
                            {"D.O.S", 1},
                            {"ISP", 1},
                            {"Newsweek", 1}
                        };
                        Func a = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            foreach (var kv in paras)
                            {
                                // kv.Value is a JToken here, so it is converted through ToString
                                // and int.Parse. The 5.3 and 11.2 callbacks cast with (int)
                                // instead, and both routes give the same integer for these
                                // entries.
                                var p = Common.GetParagraph(ref doc, kv.Key, int.Parse(kv.Value.ToString()), Common.MatchMode.Text);
                                // A term whose paragraph is not found adds no key.
                                if (p != null)
                                {
                                    // The field codes of the whole paragraph are taken with every
                                    // {XEInternet} substring removed, so the Internet entries
                                    // handled by point 11.1 do not change this value. Every other
                                    // character is kept.
                                    values.Add(kv.Key, Common.GetParagraphAllFieldCodes(p).Replace("{XEInternet}", ""));
                                }
                            }
                        };
                        // EQUAL then requires each term to give the same stripped field codes in
                        // the user and answer copies.
                        JObject values2 = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, a, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("10.1", values2);
                        scorePoint.setDescription("“Word.docx”中，应将“索引条目.docx”中的词条作为索引项项目，在文档中进行标记");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“索引条目.docx”中的词条,未在文档中进行标记");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常" + e.Message);
                    }
                    #endregion

                    #region 标题“索引”后应插入索引
                    try
                    {
                        // 获取用户值和答案值
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckIndex, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("10.2", values);
                        scorePoint.setDescription("“Word.docx”中，标题“索引”后应插入索引");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(2.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未在文档未尾标题“索引”后插入索引");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常" + e.Message);
                    }
                    #endregion
                    #region 文档中不包含“Internet”索引
                    try
                    {
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckDocHasNoInternetField, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("11.1", values);
                        scorePoint.setDescription("“Word.docx”中，应删除全部的“Internet”索引");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未删除文档中全部的“Internet”索引");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常" + e.Message);
                    }
                    #endregion
                    #region 更新目录和索引
                    try
                    {
                        // Both texts are looked up with position 1, unlike the -1 used for them in
                        // 7.1.
                        JObject paras = new JObject()
                        {
                            { "引言",1 },
                            { "索引",1 },
                        };
                        // Same captured-list pattern as the 5.3 callback, but each value written
                        // is a bool.
                        Func a = delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            foreach (var kv in paras)
                            {
                                // (int)kv.Value casts the JToken directly to the position
                                // argument.
                                var p = Common.GetParagraph(ref doc, kv.Key, (int)kv.Value, Common.MatchMode.Text);
                                if (p != null)
                                {
                                    // 获取当前页码中的文本。
                                    string pageNumText = Common.GetParagraphRunText(p);
                                    // Stores whether the key is immediately followed by a digit in
                                    // the paragraph's run text. For example, 引言3 gives true and 引言
                                    // with no digit after it gives false. The keys contain no
                                    // regex metacharacters, so they match literally. When the
                                    // paragraph is not found, no key is written.
                                    values[kv.Key] = Regex.IsMatch(Common.GetParagraphRunText(p), kv.Key + "[0-9]");
                                }
                            }
                        };
                        // Because the value is a bool, this point passes only when the user
                        // document agrees with the answer on each key.
                        JObject values2 = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, a, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("11.2", values2);
                        scorePoint.setDescription("“Word.docx”中，应更新目录");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未更新目录");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        // This catch wraps the message as 异常!( ... ), the same form used for 12.1,
                        // while most points append the message directly.
                        wrongInfo.Add("评分点11.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // partCheckAlreadyUpdateIndex lists the leading word of each line after
                        // the INDEX paragraph, keyed 1, 2, 3 and so on, up to the first line
                        // containing Unix.
                        JObject values = CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, partCheckAlreadyUpdateIndex, CheckPrs.Mode.EQUAL);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("11.3", values);
                        scorePoint.setDescription("“Word.docx”中，应更新索引");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未更新索引");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3异常" + e.Message);
                    }
                    #endregion
                    // The answer copy is closed before the user copy, the reverse of the opening
                    // order. Each Close runs only inside the block of its successful Open.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            /******************************************** Part2 ******************************************** */
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                // Part2 has the same nesting and runs even when Part1 was skipped.
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    #region 应另存为“Word繁体.docx”。
                    try
                    {
                        // CheckFileExists is reached only after Word繁体.docx has already opened.
                        // When the file is absent, Open fails earlier and 12.1 gets no data entry
                        // at all.
                        JObject values = CheckPrs.CheckFileExists(user_file_path, user_file_2);
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("12.1", values);
                        scorePoint.setDescription("“Word.docx”应另存为“Word繁体.docx”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未存在“Word繁体.docx”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 文档全文转换为繁体，且不转换常用词汇，不使用港澳台异体字
                    try
                    {
                        // Compares the control content found with the arguments 1 and 标题, the same
                        // ones partCheckCoverTitle uses, between the converted user copy and the
                        // answer copy.
                        JObject values = CheckPrs.CheckSdtContent(ref user_doc_2, ref answer_doc_2, 1, "标题");
                        // 创建得分点实例
                        ScorePoint scorePoint = new ScorePoint("12.2", values);
                        scorePoint.setDescription("“Word繁体.docx”中，应将全部内容转换为中文繁体字，且不转换常用词汇，不使用港澳台异体字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(2.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将文档全部内容转换为中文繁体字，且不转换常用词汇，不使用港澳台异体字");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrongMessage in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrongMessage);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.2异常" + e.Message);
                    }
                    #endregion
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }


            // 存储返回给后台 
            // 添加得分记录
            if (data.Any())
            {
                // data, OpenDocErrors and WrongInfo are added only when they have entries, while
                // Count, Score and Style are always present. Count counts data entries, not
                // planned points.
                result.Add("data", data);
            }
            // 添加打开文档错误
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            // 添加错误记录
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // 添加试题数量
            result.Add("Count", data.Count);
            // 添加总分
            result.Add("Score", totalScore);
            // 添加结果样式
            result.Add("Style", "Table");

            // Returns the instance's own result object.
            return result;
        }

        // 检查纸张高度和宽度
        void partCheckPageSize(ref WordprocessingDocument doc, ref JObject values)
        {
            // The page size is compared with fixed bounds, not with the answer. Height must fall
            // within 19.5 to 20.5 and width within 13.5 to 14.5, both inclusive, giving 0.5 on
            // either side of 20 and 14 in whatever unit GetSectionProperties reports.
            JObject pgSz = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "pgSz_w", "pgSz_h" });
            // For example, a height read as 20.2 passes and writes true, while 20.6 or a missing
            // value writes nothing. double.Parse reads the text with the current culture.
            if (pgSz["pgSz_h"] != null && double.Parse(pgSz["pgSz_h"].ToString()) >= 19.5 && double.Parse(pgSz["pgSz_h"].ToString()) <= 20.5)
            {
                values["pgSz_h"] = true;
            }
            if (pgSz["pgSz_w"] != null && double.Parse(pgSz["pgSz_w"].ToString()) >= 13.5 && double.Parse(pgSz["pgSz_w"].ToString()) <= 14.5)
            {
                values["pgSz_w"] = true;
            }
        }
        // 检查“镶边”封面
        void partCheckCoverPage(ref WordprocessingDocument doc, ref JObject values)
        {
            // Only the first SdtBlock directly under the body is examined, so a cover block
            // anywhere else is not seen. Because of ?. on Body, a document with no body yields no
            // key.
            SdtBlock sdtBlock = doc.MainDocumentPart.Document.Body?.Elements<SdtBlock>().FirstOrDefault();
            if (sdtBlock != null && sdtBlock.Descendants<DocPartGallery>().Any())
            {
                // Val is read from the first DocPartGallery inside the block, and only the exact
                // text Cover Pages lets the check continue.
                string gallery = sdtBlock.Descendants<DocPartGallery>().First().Val?.ToString();
                if (gallery != null && gallery == "Cover Pages")
                {
                    // MyOpenXmlElement searches the block for wsp elements. A shape counts when
                    // its ext cx and cy equal the two fixed strings and its schemeClr val is
                    // accent1, all compared as strings, and one such shape is enough.
                    if (new MyOpenXmlElement(sdtBlock).Elements("wsp")
                        .Where(s => s.Element("ext", 1).Value("cx") == "6858000" && s.Element("ext", 1).Value("cy") == "1371600" && s.Element("schemeClr", 1).Value("val") == "accent1")
                        .Count() > 0)
                    {
                        values["CoverPage"] = true;
                    }
                }
            }
        }
        // 检查封面标题及其他控件
        void partCheckCoverTitle(ref WordprocessingDocument doc, ref JObject values)
        {
            // title is always written, whatever GetSdtContent returns.
            values["title"] = GetPrs.GetSdtContent(ref doc, 1, "标题");
            // Only direct body paragraphs are searched, so text inside the cover's content control
            // is not found here. The first paragraph containing 黑客技术 is taken.
            Paragraph titleParagraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("黑客技术")).FirstOrDefault();
            Paragraph introParagraph = Common.GetParagraph(ref doc, "引言", 1, Common.MatchMode.Text);
            // If that paragraph still precedes the 引言 paragraph, the heading text was left in the
            // body and text is set to false. Otherwise the key is not written.
            if (titleParagraph != null && introParagraph != null && titleParagraph.IsBefore(introParagraph))
            {
                values["text"] = false;
            }
            // SdtAlias is always written, from GetAllPlainTextSdtAlias with argument 1.
            values["SdtAlias"] = GetPrs.GetAllPlainTextSdtAlias(ref doc, 1);
        }
        // 检查页脚中的页码样式
        void partCheckFooterPageNumStyle(ref WordprocessingDocument doc, ref JObject values)
        {
            // The footer is looked up with 很显然, position 1 and footer type default. If it is not
            // found, none of the three keys is added.
            Footer footer = Common.GetFooter(ref doc, "很显然", 1, "default");
            if (footer != null)
            {
                Paragraph p = footer.Descendants<Paragraph>().FirstOrDefault();
                if (p != null)
                {
                    // field holds the field codes of the footer's first paragraph only.
                    values.Add("field", Common.GetParagraphAllFieldCodes(p));
                }
                Anchor anchor = footer.Descendants<Anchor>().FirstOrDefault();
                if (anchor != null)
                {
                    // pos is the horizontal alignment text of the first anchored drawing. An
                    // anchor positioned by offset rather than alignment produces a null here and
                    // adds no key.
                    string pos = anchor.HorizontalPosition?.HorizontalAlignment?.InnerText;
                    if (pos != null)
                    {
                        values.Add("pos", pos);
                    }
                }
                DocProperties docProperties = footer.Descendants<DocProperties>().FirstOrDefault();
                DocumentFormat.OpenXml.Drawing.TransformGroup transformGroup = footer.Descendants<DocumentFormat.OpenXml.Drawing.TransformGroup>().FirstOrDefault();
                // name needs two things: a drawing whose DocProperties name contains 组合, and a
                // group transform with a child offset.
                if (docProperties != null && docProperties.Name != null && transformGroup != null && transformGroup.ChildOffset != null && docProperties.Name.ToString().Contains("组合"))
                {
                    // The group's child X offset and child width must equal the fixed strings 1731
                    // and 660, compared as text.
                    if (transformGroup.ChildOffset.X?.InnerText == "1731")
                    {
                        if (transformGroup.ChildExtents.Cx?.InnerText == "660")
                        {
                            values.Add("name", true);
                        }
                    }
                }
            }
        }
        // 获取封面页页脚属性
        void partCheckCoverPageHasNoPageNum(ref WordprocessingDocument doc, ref JObject values)
        {
            // Works on the first section. With titlePg set, the first page uses the first-type
            // footer, so that reference decides. Without titlePg, the default footer's properties
            // are used.
            SectionProperties sectionProperties = Common.GetSectionProperties(ref doc,1);
            if (sectionProperties != null)
            {
                var titlePage = sectionProperties.Elements<TitlePage>().FirstOrDefault();
                if (titlePage != null)
                {
                    FooterReference defF = sectionProperties.Elements<FooterReference>().Where(f => f.Type.InnerText.ToString() == "first").FirstOrDefault();
                    Console.WriteLine(defF == null);
                    if (defF != null)
                    {
                        // Stores the field codes of the first-page footer, so any field placed in
                        // that footer appears in this value.
                        values["all_field_codes"] = GetPrs.GetFooterProperties(ref doc, 1, "first", new List<string> { "all_field_codes" })["all_field_codes"];
                    }
                    else
                    {
                        // When titlePg is set but there is no first-page footer reference, an
                        // empty string is recorded.
                        values["all_field_codes"] = "";
                    }
                }
                else
                {
                    // Assigning through ref replaces the caller's values object outright, so only
                    // what GetFooterProperties returns for the default footer remains.
                    values = GetPrs.GetFooterProperties(ref doc, 1, "default", new List<string> { "all_field_codes" });
                }
            }
        }
        // 获取目录页页脚属性
        void partCheckTocPageHasNoPageNum(ref WordprocessingDocument doc, ref JObject values)
        {
            // Same decision as the cover check, applied to the section that
            // Common.GetSectionProperties finds through the TOC text with position 1. If no
            // section is found, no key is written.
            SectionProperties sectionProperties = Common.GetSectionProperties(ref doc,"TOC",1, Common.MatchMode.Text);
            if (sectionProperties != null)
            {
                var titlePage = sectionProperties.Elements<TitlePage>().FirstOrDefault();
                if (titlePage != null)
                {
                    FooterReference defF = sectionProperties.Elements<FooterReference>().Where(f => f.Type.InnerText.ToString() == "first").FirstOrDefault();
                    if (defF != null)
                    {
                        values["all_field_codes"] = GetPrs.GetFooterProperties(ref doc, "TOC", 1, "first", new List<string> { "all_field_codes" })["all_field_codes"];
                    }
                    else
                    {
                        values["all_field_codes"] = "";
                    }
                }
                else
                {
                    // As in the cover check, this replaces the caller's object with the default
                    // footer's properties.
                    values = GetPrs.GetFooterProperties(ref doc, "TOC", 1, "default", new List<string> { "all_field_codes" });
                }
            }
        }
        /// <summary>
        /// Reads the page-number start of the section found through TOC, and both the start and
        /// titlePg of the section found through 引言 with -1. Each of the three accepted layouts
        /// writes pgNumType_start "1", and any other layout writes nothing.
        /// </summary>
        void partCheckFooterPageNum(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject obj1 = GetPrs.GetSectionProperties(ref doc, "TOC", 1, new List<string>() { "pgNumType_start" }, Common.MatchMode.Text);
            JObject obj2 = GetPrs.GetSectionProperties(ref doc, "引言", -1, new List<string>() { "pgNumType_start", "titlePg" }, Common.MatchMode.Text);
            // Case 1: the TOC section starts at "0" and the 引言 section sets no start. For example,
            // obj1 {pgNumType_start: 0} with an empty obj2 gives "1".
            if (obj1["pgNumType_start"] != null && obj2["pgNumType_start"] == null && obj1["pgNumType_start"].ToString() == "0")
            {
                values["pgNumType_start"] = "1";
            }
            else if (obj2["pgNumType_start"] != null && obj2["pgNumType_start"].ToString() == "1")
            {
                // Case 2: the 引言 section itself starts at "1", whatever the TOC section holds.
                values["pgNumType_start"] = "1";
            }
            else if (obj2["pgNumType_start"] != null && obj2["titlePg"] != null && obj2["pgNumType_start"].ToString() == "0")
            {
                // Case 3: the 引言 section starts at "0" and also has titlePg.
                values["pgNumType_start"] = "1";
            }
        }
        /// <summary>
        /// result is true only when the paragraph found with 为中国信息产业保驾护航 and -1 comes before the
        /// one found with INDEX and 1. A missing paragraph or the reverse order leaves result
        /// absent.
        /// </summary>
        void partCheckIndex(ref WordprocessingDocument doc, ref JObject values)
        {
            var p1 = Common.GetParagraph(ref doc, "为中国信息产业保驾护航", -1, Common.MatchMode.Text);
            var p2 = Common.GetParagraph(ref doc, "INDEX", 1, Common.MatchMode.Text);
            if (p1 != null && p2 != null && p1.IsBefore(p2))
            {
                values.Add("result", true);
            }
        }
        void partCheckDocHasNoInternetField(ref WordprocessingDocument doc, ref JObject values)
        {
            // The 索引 paragraph found with -1 is the boundary. Without it, no key is added.
            var p1 = Common.GetParagraph(ref doc, "索引", -1, Common.MatchMode.Text);
            if (p1 != null)
            {
                // Among the direct body paragraphs before that boundary, the last one whose text
                // contains Internet is taken.
                var p2 = doc.MainDocumentPart.Document.Body?.Elements<Paragraph>()
                                        .Where(p => p.InnerText.Contains("Internet") && p.IsBefore(p1)).LastOrDefault();
                if (p2 != null)
                {
                    // That paragraph's full field codes are recorded, so any Internet index field
                    // still left in it changes the value. When no such paragraph exists, the key
                    // is absent.
                    values.Add("field_codes", Common.GetParagraphAllFieldCodes(p2));
                }
            }
        }
        void partCheckAlreadyUpdateIndex(ref WordprocessingDocument doc, ref JObject values)
        {
            // sign turns true at the first non-empty paragraph containing INDEX and then stays
            // true. curIdx numbers the collected lines from 1.
            var sign = false;
            int curIdx = 1;
            foreach (var p in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0))
            {
                if (p.InnerText.Contains("INDEX"))
                {
                    sign = true;
                }
                // Only paragraphs after the switch that do not contain INDEX are collected. A
                // later paragraph containing INDEX is skipped but does not reset sign.
                if (sign && !p.InnerText.Contains("INDEX"))
                {
                    // Keeps the text before the first comma. For example, if the third collected
                    // paragraph reads Cisco, 4, it is stored under key 3 as Cisco, and a line with
                    // no comma is stored whole.
                    values.Add(curIdx.ToString(), p.InnerText.Split(new char[] { ',' }).First());
                    curIdx++;
                    // Collection stops once a line containing Unix has been stored. If no such
                    // line exists, the loop runs to the end of the body.
                    if (p.InnerText.Contains("Unix"))
                    {
                        return;
                    }
                }
            }
        }
        void partCheckTocPage(ref WordprocessingDocument doc, ref JObject values)
        {
            // First pass: starting from the paragraph found with TOC and 1, and including it, walk
            // back through preceding sibling paragraphs until one holds a lastRenderedPageBreak.
            // That element records where a page broke when the file was last laid out, and finding
            // one sets 目 录.
            Paragraph p = Common.GetParagraph(ref doc, "TOC", 1, Common.MatchMode.Text);
            while (p != null)
            {
                if (p != null && p.Descendants<LastRenderedPageBreak>().Any())
                {
                    values.Add("目 录", true);
                    // break rather than return, so the second pass still runs.
                    break;
                }
                // PreviousSibling<Paragraph> skips tables and other non-paragraph siblings.
                // Stepping past the first paragraph ends the loop with p null.
                p = p.PreviousSibling<Paragraph>();
            }
            // Second pass: from the paragraph found with 引言 and -1, walk back the same way, but
            // stop at the first paragraph holding section properties or a hyperlink. A rendered
            // break found before that stop sets 引言.
            p = Common.GetParagraph(ref doc, "引言", -1, Common.MatchMode.Text);
            while (p != null && (!p.Descendants<SectionProperties>().Any() && !p.Descendants<Hyperlink>().Any()))
            {
                if (p != null && p.Descendants<LastRenderedPageBreak>().Any())
                {
                    values.Add("引言", true);
                    // Returns right away, since 引言 is the last key this callback writes.
                    return;
                }
                p = p.PreviousSibling<Paragraph>();
            }
        }
    }
}
