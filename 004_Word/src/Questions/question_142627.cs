/*
 * Grades a submitted Word document against an answer document and then against a source document,
 * by running a fixed list of score points that check page setup, heading and body styles, drop
 * cap, table of contents, headers and footers, a table and the theme. Each score point wraps one
 * CheckPrs result in a ScorePoint and sets its description, weight, marking mode and error
 * template. It then appends the result to data, adds the user score to totalScore and copies its
 * messages into wrongInfo. Each point has its own try/catch, so a throwing check adds one
 * exception message and the points after it still run. The answer document is closed before the
 * source document is opened; the user document stays open through both groups and is closed last.
 * Check then packs data, open errors, wrong info, count and score into one JObject.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using D = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Vt = DocumentFormat.OpenXml.VariantTypes;
using DocumentFormat.OpenXml.Validation;
using System.Text.RegularExpressions;

namespace Word.Questions
{
    /// <summary>
    /// Every accumulator is an instance field initialised once, so an instance serves a single
    /// Check call. A second call on the same instance would append to the same arrays, keep adding
    /// to totalScore, and then fail at result.Add on the existing Count key, because JObject.Add
    /// throws on a duplicate property name.
    /// </summary>
    class question_142627
    {
        /// <summary>
        /// Final report returned by Check; its keys are added only at the end of Check, after every
        /// score point has run.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Holds one entry per score point that got as far as data.Add. A point whose check or
        /// setup throws earlier adds nothing, so Count reports the points actually graded, at most
        /// 25.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Shared by reference with every Common.Open call, so open failures for the user, answer
        /// and source files all collect in this one array.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives the messages each ScorePoint produces. For any score point that throws, it also
        /// receives the point number followed by 异常 and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over all graded points; the totals given to setTotalScore
        /// across the 25 points add up to 30.
        /// </summary>
        double totalScore = 0;//总分
        /// <summary>
        /// All three name constants hold the same name, so the files are told apart only by the
        /// path that each Common.Open call receives alongside the name.
        /// </summary>
        const string user_file = "Word.docx";	//用户文件
        const string source_file = "Word.docx";	//源码文件
        const string answer_file = "Word.docx";	//答案文件
        //相关对象
        private WordprocessingDocument user_doc, source_doc, answer_doc;	//分别对应用户文件、源码文件、答案文件
        /**
         * @description 检测函数可用性的函数，为了避免题目附件出现故障，强制要求在执行该题的检测程序前，先执行此函数，该函数将返回一个字符串，当其值为“available”时，才允许继续执行该检测程序，否则终止。
         * @returns {string} availability该字符串仅有两个可选值：“available”和“unavailable”			
         */
        public string Availability()
        {
            // Fixed return: nothing is inspected here, so a caller that gates Check on this value
            // always goes on to run it.
            return "available";
        }
        #region "权威处理程序"
        /// <summary>
        /// Runs two groups that both need the user document open: points 1.1 to 7.3 compare it with
        /// the answer document, and 8.1 compares it with the source document. The source group runs
        /// whenever the user file opened, even if the answer file did not. If the user file fails
        /// to open, no point runs and the result carries only Count 0, Score 0, Style and any
        /// collected open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //处理用户文件
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                //处理答案文件
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //评分点1.1
                    try
                    {
                        // Reads page width and height from section -1 of both documents and
                        // requires each to equal the answer's. A page whose width and height both
                        // match the answer passes; any other size fails.
                        ScorePoint sp = new ScorePoint("1.1",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，纸张大小应为B5");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        // Only the first mismatching property is reported, and the template has no
                        // placeholders, so the message is the same whether width, height or both
                        // differ.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前纸张大小未设置为B5");
                        // Inside each point the result goes to data before the score is added and
                        // the messages are copied. An exception after data.Add therefore leaves an
                        // entry in data with no score counted, and the catch adds its message.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        // Catching per point keeps a throwing check from stopping the rest; the
                        // failed point simply earns nothing and adds one message.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }
                    //评分点1.2
                    try
                    {
                        // Compares only the left margin of section -1 with the answer's value; 1.3
                        // and 1.4 repeat the same pattern for the right margin and the gutter.
                        ScorePoint sp = new ScorePoint("1.2",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left" }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，左边距应为2cm");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        // This mode reports every false property rather than only the first; with
                        // a single key that still means at most one message.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // ScorePoint fills {key} and {userValue} from the failing property. The
                        // unit cm is fixed text in the template and is not taken from the value.
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }
                    //评分点1.3
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.3",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_right" }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，右边距应为2cm");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常" + e.Message);
                    }
                    //评分点1.4
                    try
                    {
                        // Gutter is read from the same section index -1 as the two margins, so all
                        // of the page-size and margin checks look at one section.
                        ScorePoint sp = new ScorePoint("1.4",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_gutter" }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，装订线应为1cm");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }
                    //评分点1.5
                    try
                    {
                        // Mirror margins live in the document-wide settings part rather than in a
                        // section, so this call takes no section index; the user's setting must
                        // equal the answer's.
                        ScorePoint sp = new ScorePoint("1.5",
                            CheckPrs.CheckSettings(ref user_doc,ref answer_doc, new List<string> { "mirrorMargins" })
                        );
                        sp.setDescription("Word.docx中，应设置对称页边距");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前未设置对称页边距");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常" + e.Message);
                    }
                    //评分点2.1
                    try
                    {
                        // The anchored pattern matches only a paragraph whose whole text is the
                        // title, not one that merely contains it. The style name of the first such
                        // paragraph must equal the answer's.
                        ScorePoint sp = new ScorePoint("2.1",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "^黑客技术$", 1, new List<string> { "name_val" }, Common.MatchMode.Regex, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，第一行“黑客技术”应设为1级标题");
                        sp.setSolution("");
                        sp.setTotalScore(1.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将“黑客技术”设为1级标题");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    //评分点2.2
                    try
                    {
                        // Takes only a style name, heading 2, and both documents. {key} in the
                        // template stands for the text of the paragraph reported as failing, and
                        // only the first failure is shown.
                        ScorePoint sp = new ScorePoint("2.2",
                            CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 2")
                        );
                        sp.setDescription("Word.docx中，黑体字所在段落应设为2级标题");
                        sp.setSolution("");
                        sp.setTotalScore(1.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将段落“{key}”设为2级标题");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }
                    //评分点2.3
                    try
                    {
                        // Same check as 2.2, with style heading 3 and its own message.
                        ScorePoint sp = new ScorePoint("2.3",
                            CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 3")
                        );
                        sp.setDescription("Word.docx中，斜体字所在段落应设为3级标题");
                        sp.setSolution("");
                        sp.setTotalScore(1.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将段落“{key}”设为3级标题");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }
                    //评分点3.1
                    try
                    {
                        // 3.1 grades body font size with a custom reader: the lambda reads one
                        // document and writes sz_val into values. It ends with true when every
                        // inspected run resolves to size 28, and with false at the first run that
                        // has another explicit size.
                        ScorePoint sp = new ScorePoint("3.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>{
                                // Once set to false, allMatched is never reset, so later
                                // paragraphs are still enumerated but skipped by the guard below.
                                bool allMatched = true;
                                // Only direct children of Body are taken, so paragraphs inside
                                // tables are left out. The filter also drops empty paragraphs, the
                                // paragraph whose whole text is 很 (the drop-cap letter graded in
                                // 4.1), and any paragraph with a style id, which excludes the
                                // headings.
                                var paras = from p in doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>() where p.InnerText.Length > 0 && p.InnerText.ToString() != "很" && p.ParagraphProperties?.ParagraphStyleId == null select p;
                                foreach (var para in paras)
                                {
                                    // Only runs that carry a RunProperties element are visited, so
                                    // a run with no properties at all is neither counted nor
                                    // checked. Descendants also reaches runs nested inside
                                    // hyperlinks or other containers in the paragraph.
                                    var props = para.Descendants<RunProperties>();
                                    if( allMatched )
                                    {
                                        foreach(var prop in props )
                                        {
                                            if (prop.FontSize != null)
                                            {
                                                // Font size is stored in half-points in
                                                // WordprocessingML, so 28 means 14 pt.
                                                if (prop.FontSize?.Val?.ToString() == "28")
                                                {
                                                    // True is written only when sz_val is unset or
                                                    // already boolean. A string left by an earlier
                                                    // default-style lookup, for example 24, is kept even
                                                    // when a later run is explicitly 28.
                                                    if (values["sz_val"] == null || values["sz_val"].Type == JTokenType.Boolean)
                                                    {
                                                        values["sz_val"] = true;
                                                    }
                                                    // Skips the no-size branch below; the else branch
                                                    // further down is reached only by explicit sizes
                                                    // other than 28.
                                                    continue;
                                                }
                                            }
                                            // A run without its own size inherits one, so the
                                            // default paragraph style is read instead.
                                            if (prop.FontSize == null)
                                            {
                                                //获取段落默认样式
                                                Common.GetDefaultStyleProperties(ref doc, "paragraph", new List<string> { "sz_val" },ref values);
                                                // GetDefaultStyleProperties is given values to fill,
                                                // and sz_val is read back from it here. The name 四号
                                                // or the half-point value 28 counts as a pass; any
                                                // other value stays in sz_val as it is. Example: a
                                                // run of size 28 followed by a run with no size
                                                // under a default of 28 leaves true.
                                                if (values["sz_val"] != null && ( values["sz_val"].ToString() == "四号" || values["sz_val"].ToString() == "28" ))
                                                {
                                                    values["sz_val"] = true;
                                                }
                                            }
                                            else
                                            {
                                                // Any other explicit size fails the whole check at
                                                // once: sz_val becomes false and the inner loop
                                                // stops. Example: runs 28, 28, 24 end with false.
                                                // With no qualifying paragraphs or runs, sz_val is
                                                // never written.
                                                values["sz_val"] = false;
                                                allMatched = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                                
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，正文内容应为四号字");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落未全部设置为四号");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }
                    //评分点3.2
                    try
                    {
                        // 3.2 lists the body paragraphs to grade by their text. Each of the 33
                        // texts is a JObject property mapped to 1; because JObject.Add throws on a
                        // duplicate name, repeating a text would send the whole point into the
                        // catch.
                        JObject jobj = new JObject();
                        jobj.Add("“黑客”一词是由英语", 1);
                        jobj.Add("我们在这里要讨论的一个主要问题是：研究黑客技术对国家是否有利", 1);
                        jobj.Add("黑客技术是Internet上的一个客观存在", 1);
                        jobj.Add("它的作用是双面的", 1);
                        jobj.Add("利用黑客技术从事非法破坏活动为自己谋取私利，理所当然是遭人唾弃的行为。", 1);
                        jobj.Add("可以说黑客技术的存在导致了网络安全行业的产生", 1);
                        jobj.Add("一个典型的产品安全公告产生的过程是这样的", 1);
                        jobj.Add("对于这种情况，恶意黑客会利用微软的安全公告公布的漏洞去破坏系统", 1);
                        jobj.Add("随着黑客对互联网造成的危害性，不少人也组织起来反黑客了", 1);
                        jobj.Add("为了避免黑客给广大网友带来不必要损失，请大家多关注各大反黑组织网站的教程", 1);
                        jobj.Add("Internet的基础是TCP/IP协议、网络设备和具有联网能力的操作系统", 1);
                        jobj.Add("网络设备如路由器，担负着Internet上最复杂繁重的吞吐和交通指挥工作", 1);
                        jobj.Add("各种操作系统也存在先天缺陷和由于不断增加新功能带来的漏洞", 1);
                        jobj.Add("如果从整个社会的文明现状来看，黑客技术并非尖端科技", 1);
                        jobj.Add("从事网络安全技术服务的公司，如果没有研究开发黑客技术的水平", 1);
                        jobj.Add("国内的一个网络安全小组---cnns的前身", 1);
                        jobj.Add("台湾的总体网络安全状况比大陆略差，特别是政府部门的网站，安全程度不如国内的政府网站", 1);
                        jobj.Add("Internet的开放互连的特征决定黑客技术可以跨国攻击", 1);
                        jobj.Add("黑客技术的发现，对有关的软件开发商和信息产业是\"短痛\"，从长远的角度看却是有利的", 1);
                        jobj.Add("一个现代国家的重要部门的网络无法完全和Internet脱离", 1);
                        jobj.Add("当今社会的信息化程度越来越高，计算机和网络与人们的生活的关系越来越紧密", 1);
                        jobj.Add("诚然，网络的基础设施是电脑，而不是单片机", 1);
                        jobj.Add("个人的力量是有限的，再厉害的黑客，再高明的代码都不足以对付一个国家和社会", 1);
                        jobj.Add("真正的信息战没有到来以前，谁也估计不到破坏会到什么程度", 1);
                        jobj.Add("国内网络安全的投入和培训不足", 1);
                        jobj.Add("一些公司对网络安全问题非常轻视", 1);
                        jobj.Add("发展有中国特色的网络安全/黑客技术是强网之路", 1);
                        jobj.Add("很多国家都制定了未来信息战的方略", 1);
                        jobj.Add("付出一定代价是必要的", 1);
                        jobj.Add("如果平时我们没有对付高明的黑客攻击的经验", 1);
                        jobj.Add("在正确地认识黑客技术作用的基础上，对保障网络安全进行立法是必要的", 1);
                        jobj.Add("Internet对我们的工作和生活将会越来越重要", 1);
                        jobj.Add("轻用其芒，动即有伤，是为凶器", 1);
                        JObject para_text_dict = jobj;
                        // Each listed paragraph's line spacing must equal the answer's.
                        // WordprocessingML stores automatic line spacing in 240ths of a line, so
                        // 1.2 lines would be 288, but only equality with the answer is tested
                        // here.
                        ScorePoint sp = new ScorePoint("3.2",
                            CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, para_text_dict, new List<string> { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，正文每个段落应为1.2倍行距");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落未全部设置为1.2倍行距");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常" + e.Message);
                    }
                    //评分点3.3
                    try
                    {
                        // 3.3 checks first-line indentation paragraph by paragraph over unstyled,
                        // non-empty body paragraphs, as 3.1 does, but here the 很 drop-cap
                        // paragraph is included and handled on its own terms. values gets a single
                        // key, ind, which is true only if every checked paragraph passes and false
                        // at the first failure.
                        ScorePoint sp = new ScorePoint("3.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // Here allMatched means that the 很 paragraph has been seen, not
                                // that everything matched; it gates the skip below.
                                bool allMatched = false;
                                // curValues is reused for every paragraph, and each lookup writes
                                // into this same object.
                                JObject curValues = new JObject ();
                                var paras = from p in doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>() where p.InnerText.Length > 0 && p.ParagraphProperties?.ParagraphStyleId == null select p;
                                foreach (var para in paras)
                                {
                                    // A paragraph containing this sentence is skipped only after
                                    // the 很 paragraph has been passed; before that point it would
                                    // still get the character-indent check.
                                    if (para.InnerText.ToString().Contains("显然，黑客技术对网络具有破坏能力") && allMatched)
                                    {
                                        continue;
                                    }
                                    // The drop-cap paragraph needs some absolute first-line
                                    // indent, of any value. A missing indent writes false and ends
                                    // the scan.
                                    if (para.InnerText.ToString() == "很")
                                    {
                                        allMatched = true;
                                        Common.GetParagraphStyleProperties(ref doc, para, new List<string> { "ind_firstLine" }, ref curValues);
                                        if (curValues["ind_firstLine"] != null)
                                        {
                                            values["ind"] = true;
                                            continue;
                                        }
                                        else
                                        {
                                            values["ind"] = false;
                                            break;
                                        }
                                    }
                                    // Every other paragraph must report a first-line indent of
                                    // exactly 2 in characters. Example: readings 2, 2, 0 give
                                    // true, true, then false at the third paragraph, and the scan
                                    // stops there.
                                    Common.GetParagraphStyleProperties(ref doc, para, new List<string> { "ind_firstLineChars" }, ref curValues);
                                    if (curValues["ind_firstLineChars"] != null && curValues["ind_firstLineChars"].ToString() == "2")
                                    {
                                        values["ind"] = true;
                                    }
                                    else
                                    {
                                        // The text of the failing paragraph is written to the
                                        // console before the loop stops.
                                        Console.WriteLine(para.InnerText.ToString());
                                        values["ind"] = false;
                                        break;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，正文每个段落应为首行缩进2字符");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文段落未全部设置为首行缩进2字符");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }
                    //评分点4.1
                    try
                    {
                        // Reads the frame properties of the first paragraph matched by the text 很.
                        // Both the drop-cap kind and the line count must equal the answer's; the
                        // task asks for a drop of 2 lines.
                        ScorePoint sp = new ScorePoint("4.1",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "很", 1, new List<string> { "framePr_dropCap", "framePr_lines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，正文第一段落首字“很”应下沉2行");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将正文第一段落的首字“很”下沉2行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }
                    //评分点5.1
                    try
                    {
                        // 5.1 has no comparison value of its own: the lambda writes result true
                        // only when a table-of-contents field code is found and matches the
                        // pattern, and otherwise leaves values empty.
                        ScorePoint sp = new ScorePoint("5.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // Looks for the first TOC field code. When none is found,
                                // field_codes is null and nothing is written.
                                JObject curValues = GetPrs.GetCatalogFieldCodes(ref doc, "TOC", 1);
                                // Either alternative passes. One is the range 2-3 anywhere in the
                                // code, as in TOC \o "2-3" \h. The other is a style list such as
                                // 标题 2,1,标题 3,2, where spaces before the digits are optional and
                                // each level is any single digit. A range of 1-3 matches neither.
                                if( curValues["field_codes"] != null && Regex.IsMatch( curValues["field_codes"].ToString(), @"(2-3|标题\s*2,\d,标题\s*3,\d)" ) )
                                {
                                    values.Add("result", true);
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，在文档开始处应插入只显示2级和3级标题的目录");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前目录格式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }
                    //评分点5.2
                    try
                    {
                        // 5.2 writes two keys: sectPr, telling whether a section break exists
                        // above the title paragraph, and type_val, the break kind read from
                        // section 2.
                        ScorePoint sp = new ScorePoint("5.2",
                            CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,(ref WordprocessingDocument doc, ref JObject values)=>{
                                // Searches upward from the first paragraph whose whole text is the
                                // title, looking for a sectPr, and keeps only the sectPr entry of
                                // the returned object.
                                values["sectPr"] = GetPrs.GetOpenXmlElementExists(ref doc, "^黑客技术$", 1, Common.Direction.Up, new List<string> { "sectPr" }, Common.MatchMode.Regex)["sectPr"];
                                values["type_val"] = GetPrs.GetSectionProperties( ref doc, 2, new List<string>{ "type_val" } )["type_val"];
                                // Any break type other than continuous counts as a page-level
                                // break and becomes true; continuous is left as the string itself.
                                if (values["type_val"] != null && values["type_val"].ToString() != "continuous")
                                {
                                    values["type_val"] = true;
                                }
                                else if( values["type_val"] == null )
                                {
                                    // A sectPr without a type defaults to a next-page break in
                                    // WordprocessingML, so a missing type also counts as true.
                                    values["type_val"] = true;
                                }
                            },CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，插入的目录应独占一页");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前目录未独占一页");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常" + e.Message);
                    }
                    //评分点6.1
                    try
                    {
                        // 6.1 locates the section that holds the table of contents and picks the
                        // footer its first page would show. It writes result true only when that
                        // footer yields no field codes; a missing section writes false instead.
                        ScorePoint sp = new ScorePoint("6.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                JObject pptPr = new JObject();
                                // When the settings part or its Settings element is missing, the
                                // null-conditional chain gives null rather than an empty sequence.
                                IEnumerable<EvenAndOddHeaders> evenAndOddHeaders = doc.MainDocumentPart.DocumentSettingsPart?.Settings?.Elements<EvenAndOddHeaders>();
                                FooterReference curFooter = null;
                                // Index of the section that contains the first paragraph matched
                                // by TOC, passed straight to GetSectionProperties.
                                int secIndex = Common.GetSectionIndexOfParagraph( ref doc, "TOC", 1 );
                                SectionProperties curSectPr = Common.GetSectionProperties(ref doc, secIndex--);
                                if (curSectPr != null)
                                {
                                    // With a title page set, WordprocessingML shows the first-type
                                    // footer on the section's first page, so that reference is the
                                    // one checked.
                                    if (curSectPr.Elements<TitlePage>().Any())
                                    {
                                        curFooter = curSectPr.Elements<FooterReference>().Where((FooterReference f) => f.Type != null && f.Type.ToString().Equals("first")).FirstOrDefault();
                                    }
                                    else if (evenAndOddHeaders.Any() && curSectPr.Elements<PageNumberType>().Any())
                                    {
                                        // With even and odd footers enabled, the parity of the
                                        // section's starting page number decides which footer its
                                        // first page uses: an odd start uses default and an even
                                        // start uses even. Example: start 1 picks default, start 2
                                        // picks even. If no start is set, both parity tests are
                                        // false and no footer is chosen.
                                        int? startPageNumber = curSectPr.Elements<PageNumberType>().FirstOrDefault().Start?.Value;
                                        if (startPageNumber.HasValue && startPageNumber % 2 != 0)
                                        {
                                            curFooter = curSectPr.Elements<FooterReference>().Where((FooterReference f) => f.Type != null && f.Type.ToString().Equals("default")).FirstOrDefault();
                                        }
                                        else if (startPageNumber % 2 == 0)
                                        {
                                            curFooter = curSectPr.Elements<FooterReference>().Where((FooterReference f) => f.Type != null && f.Type.ToString().Equals("even")).FirstOrDefault();
                                        }
                                    }
                                    else if (evenAndOddHeaders == null || !evenAndOddHeaders.Any())
                                    {
                                        // Without the even/odd setting, every page uses the
                                        // default footer. When the setting is on but the section
                                        // has no page-number type, no branch picks a footer.
                                        curFooter = curSectPr.Elements<FooterReference>().Where((FooterReference f) => f.Type != null && f.Type.ToString().Equals("default")).FirstOrDefault();
                                    }
                                }
                                else
                                {
                                    values.Add("result", false);
                                }
                                // With no footer chosen, or with a reference that has no id,
                                // nothing is read and pptPr stays empty, which later counts as no
                                // page number.
                                if (curFooter != null && curFooter.Id != null)
                                {
                                    // The relationship id on the reference resolves to the footer
                                    // part; the cast expects that id to point at a footer part.
                                    DocumentFormat.OpenXml.Wordprocessing.Footer footer = ((FooterPart)doc.MainDocumentPart.GetPartById(curFooter.Id.ToString())).Footer;
                                    // Field codes are gathered from up to four places: the first
                                    // paragraph, the first building-block gallery, the first
                                    // anchored drawing position and the first VML shape. All of
                                    // them except the gallery write into pptPr.
                                    Paragraph tempPara = footer.Descendants<Paragraph>().FirstOrDefault();
                                    if (tempPara != null)
                                    {
                                        Common.GetParagraphStyleProperties(ref doc, tempPara, new List<string> { "all_field_codes" }, ref pptPr);
                                    }
                                    if (footer.Descendants<DocPartGallery>().Any())
                                    {
                                        // This lookup writes into values directly. Anything it
                                        // finds becomes part of what is compared, and it also
                                        // stops the result key below from being added.
                                        Common.GetChildAttributes( footer.Descendants<DocPartGallery>().First(),new List<string>{"all_field_codes"},ref values);
                                    }
                                    if (footer.Descendants<DW.HorizontalPosition>().Any())
                                    {
                                        Common.GetChildAttributes(footer.Descendants<DW.HorizontalPosition>().First(), new List<string> { "all_field_codes" }, ref pptPr);
                                    }
                                    if (footer.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                                    {
                                        Common.GetShapeProperties(footer.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), new List<string> { "all_field_codes" }, ref pptPr);
                                    }
                                }
                                // Passes only when no field codes were found and values is still
                                // empty. Example: a title-page section whose first footer holds
                                // one empty paragraph gives an empty all_field_codes and result
                                // true, while a footer with a PAGE field adds no result key. When
                                // sectPr was missing, values already holds false and stays that
                                // way.
                                if (!pptPr.HasValues || pptPr["all_field_codes"].ToString() == "")
                                {
                                    if( !values.HasValues )
                                    {
                                        values.Add("result", true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，目录页应没有页码");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前目录页未设置不显示页码");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常" + e.Message);
                    }
                    //评分点6.2
                    try
                    {
                        // 6.2 follows 6.1 for headers, reading text instead of field codes. It
                        // picks the first-type header when a title page is set and the default
                        // header otherwise, without looking at the even/odd setting.
                        ScorePoint sp = new ScorePoint("6.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                JObject pptPr = new JObject();
                                HeaderReference curHeader = null;
                                int secIndex = Common.GetSectionIndexOfParagraph(ref doc, "TOC", 1);
                                SectionProperties curSectPr = Common.GetSectionProperties(ref doc, secIndex--);
                                if (curSectPr != null)
                                {
                                    if (curSectPr.Elements<TitlePage>().Any())
                                    {
                                        curHeader = curSectPr.Elements<HeaderReference>().Where((HeaderReference f) => f.Type != null && f.Type.ToString().Equals("first")).FirstOrDefault();
                                    }
                                    else
                                    {
                                        curHeader = curSectPr.Elements<HeaderReference>().Where((HeaderReference f) => f.Type != null && f.Type.ToString().Equals("default")).FirstOrDefault();
                                    }
                                }
                                else
                                {
                                    // A missing section records false; the HasValues test below
                                    // then keeps it from being replaced by true.
                                    values.Add("result", false);
                                }
                                if (curHeader != null && curHeader.Id != null)
                                {
                                    DocumentFormat.OpenXml.Wordprocessing.Header header = ((HeaderPart)doc.MainDocumentPart.GetPartById(curHeader.Id.ToString())).Header;
                                    Paragraph tempPara = header.Descendants<Paragraph>().FirstOrDefault();
                                    if (tempPara != null)
                                    {
                                        Common.GetParagraphStyleProperties(ref doc, tempPara, new List<string> { "text" }, ref pptPr);
                                    }
                                    if (header.Descendants<DocPartGallery>().Any())
                                    {
                                        // As in 6.1, the gallery lookup writes into values rather
                                        // than into pptPr.
                                        Common.GetChildAttributes(header.Descendants<DocPartGallery>().First(), new List<string> { "text" }, ref values);
                                    }
                                    if (header.Descendants<DW.HorizontalPosition>().Any())
                                    {
                                        Common.GetChildAttributes(header.Descendants<DW.HorizontalPosition>().First(), new List<string> { "text" }, ref pptPr);
                                    }
                                    if (header.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                                    {
                                        Common.GetShapeProperties(header.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), new List<string> { "text" }, ref pptPr);
                                    }
                                }
                                // Passes only when no header text was gathered into pptPr and
                                // nothing has reached values.
                                if (!pptPr.HasValues || pptPr["text"].ToString() == "")
                                {
                                    if (!values.HasValues)
                                    {
                                        values.Add("result", true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，目录页应没有页眉");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前目录页页眉设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常" + e.Message);
                    }
                    //评分点6.3
                    try
                    {
                        // 6.3 turns the default and even footers into two normalised keys so that
                        // several layouts can pass. all_field_codes is set to {PAGE} when the
                        // default footer's field codes contain PAGE. jc_val is set to right when
                        // the default footer is right-aligned, or when even/odd footers are
                        // enabled and the even footer is left-aligned. A key left unset gets its
                        // own message.
                        ScorePoint sp = new ScorePoint("6.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // Section -1 with type default: when even/odd footers are on,
                                // default is the odd-page footer in WordprocessingML; without the
                                // setting, it is the footer for all pages.
                                JObject pptPr = GetPrs.GetFooterProperties(ref doc, -1, "default", new List<string> { "all_field_codes", "jc_val" });
                                // FirstOrDefault yields null when the setting is absent, and the
                                // null-conditional chain yields null when the settings part is
                                // missing.
                                EvenAndOddHeaders evenAndOddHeaders = doc.MainDocumentPart.DocumentSettingsPart?.Settings?.Elements<EvenAndOddHeaders>().FirstOrDefault();
                                JObject pptPr1 = GetPrs.GetFooterProperties(ref doc, -1, "even", new List<string> { "jc_val" });
                                if (pptPr["all_field_codes"] != null && pptPr["all_field_codes"].ToString().Contains("PAGE"))
                                {
                                    values.Add("all_field_codes", "{PAGE}");
                                }
                                if (pptPr["jc_val"] != null && pptPr["jc_val"].ToString() == "right")
                                {
                                    values["jc_val"] = "right";
                                }
                                else if (
                                    evenAndOddHeaders != null && pptPr1["jc_val"] != null && pptPr1["jc_val"].ToString() == "left"
                                )
                                {
                                    // Example: default footer centred, even footer aligned left,
                                    // setting on: jc_val is written as right.
                                    values["jc_val"] = "right";
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，奇数页码应底部靠右");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template is a JObject keyed by property, so each false key gets its
                        // own message, and this marking mode can show both messages.
                        JObject wrong_info = new JObject();
                        wrong_info.Add("all_field_codes", "当前正文奇数页未设置页码");
                        wrong_info.Add("jc_val", "当前正文奇数页码未靠右");
                        sp.setWrongInfoTemplet(wrong_info);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常" + e.Message);
                    }
                    //评分点6.4
                    try
                    {
                        // 6.4 is the even-page counterpart of 6.3. It reads field codes and
                        // alignment from the even footer, and the default footer's alignment as a
                        // fallback.
                        ScorePoint sp = new ScorePoint("6.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                JObject pptPr = GetPrs.GetFooterProperties(ref doc, -1, "even", new List<string> { "all_field_codes", "jc_val" });
                                JObject pptPr1 = GetPrs.GetFooterProperties(ref doc, -1, "default", new List<string> { "jc_val" });
                                EvenAndOddHeaders evenAndOddHeaders = doc.MainDocumentPart.DocumentSettingsPart?.Settings?.Elements<EvenAndOddHeaders>().FirstOrDefault();
                                if (pptPr["all_field_codes"] != null && pptPr["all_field_codes"].ToString().Contains("PAGE"))
                                {
                                    values.Add("all_field_codes", "{PAGE}");
                                }
                                // A missing alignment counts as left, because left is the
                                // WordprocessingML default for a paragraph without jc. An even
                                // footer with no jc_val therefore passes this key even when the
                                // even/odd setting is off.
                                if (pptPr["jc_val"] == null || pptPr["jc_val"].ToString() == "left")
                                {
                                    values["jc_val"] = ("left");
                                }
                                else if (
                                    evenAndOddHeaders != null && pptPr1["jc_val"] != null && pptPr1["jc_val"].ToString() == "right"
                                )
                                {
                                    // Otherwise, a right-aligned default footer with the setting
                                    // on also yields left.
                                    values["jc_val"] = "left";
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，偶数页码应底部靠左");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        JObject wrong_info = new JObject();
                        wrong_info.Add("all_field_codes", "当前正文偶数页未设置页码");
                        wrong_info.Add("jc_val", "当前正文偶数页码未靠左");
                        sp.setWrongInfoTemplet(wrong_info);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常" + e.Message);
                    }
                    //评分点6.5
                    try
                    {
                        // The start page number of section -1 must equal the answer's.
                        ScorePoint sp = new ScorePoint("6.5",
                            CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgNumType_start" }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，正文页页码应从1开始");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前正文开始不是第1页");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常" + e.Message);
                    }
                    //评分点6.6
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.6",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // Stays empty when there is no sectPr, no default header
                                // reference, or a reference without an id; in all of those cases
                                // text is recorded as an empty string.
                                string headerId = "";
                                // Only the last section in the body is read. The odd-page header is
                                // the one of type "default".
                                SectionProperties lastSectPr = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().LastOrDefault();
                                if (lastSectPr != null)
                                {
                                    var oddHeaders = lastSectPr.Elements<HeaderReference>().Where((HeaderReference hdr) => hdr.Type != null && hdr.Type.ToString() == "default");
                                    if (oddHeaders.Any())
                                    {
                                        HeaderReference oddHeader = oddHeaders.First();
                                        if (oddHeader.Id != null)
                                        {
                                            headerId = oddHeader.Id.ToString();
                                        }
                                    }
                                }
                                if (headerId.Length > 0)
                                {
                                    HeaderPart headerPart = (HeaderPart)doc.MainDocumentPart.GetPartById(headerId);
                                    // When the part or its Header is null, no text key is written
                                    // at all, unlike the empty string recorded when no reference
                                    // exists.
                                    if (headerPart != null && headerPart.Header != null)
                                    {
                                        // InnerText joins all descendant text of the header, so
                                        // any characters in it make the compared value non-empty.
                                        values.Add("text", headerPart.Header.InnerText);
                                    }
                                }
                                else
                                {
                                    values.Add("text", "");
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，奇数页页眉没有内容");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前奇数页页眉存在内容");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常" + e.Message);
                    }
                    //评分点6.7
                    try
                    {
                        ScorePoint sp = new ScorePoint("6.7",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                                // 6.7 reads the even-page header text of section -1. Any text
                                // containing the title is normalised to exactly the title, so
                                // extra text beside it, such as a page number, does not change the
                                // compared value.
                                JObject pptPr = GetPrs.GetHeaderProperties(ref doc, -1, "even", new List<string> { "text" });
                                if (pptPr["text"] != null &&
                                    pptPr["text"].ToString().Contains("黑客技术")
                                    )
                                {
                                    values.Add("text", "黑客技术");
                                }
                                else
                                {
                                    // Otherwise the raw token is stored, which can be null when no
                                    // even header text was found.
                                    values.Add("text", pptPr["text"]);
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，偶数页页眉应存在文档标题“黑客技术”");
                        sp.setSolution("");
                        sp.setTotalScore(1.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前偶数页页眉内容设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常" + e.Message);
                    }
                    //评分点7.1
                    try
                    {
                        // Row count and column count of table 1 must both equal the answer's; the
                        // task text expects 5 rows and 2 columns.
                        ScorePoint sp = new ScorePoint("7.1",
                            CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true)
                        );
                        sp.setDescription("Word.docx中，最后5行内容应转换为2列5行表格");
                        sp.setSolution("");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将文档最后5行转换为2列5行的表格");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常" + e.Message);
                    }
                    //评分点7.2
                    try
                    {
                        // 7.2 stores one value under jc_val, taken from whichever entry
                        // GetTableProperties returns first for table 1. That entry can be the
                        // floating-table horizontal position tblpXSpec rather than jc. Example: a
                        // floating table positioned with tblpXSpec center gives jc_val center if
                        // that entry comes first. With no entries, values stays empty.
                        ScorePoint sp = new ScorePoint("7.2",
                            CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,(ref WordprocessingDocument doc,ref JObject values)=>{
                                List<string> keys = new List<string> { "tblpPr_tblpXSpec", "jc_val" };
                                foreach (var keyValuePair in GetPrs.GetTableProperties(ref doc, 1, keys, true))
                                {
                                    values.Add("jc_val", keyValuePair.Value);
                                    break;
                                }
                            }, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，表格应居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格未居中");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常" + e.Message);
                    }
                    //评分点7.3
                    try
                    {
                        // Alignment of the first paragraph matched by the text 中英文对照 must equal
                        // the answer's.
                        ScorePoint sp = new ScorePoint("7.3",
                            CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "中英文对照",1, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL)
                        );
                        sp.setDescription("Word.docx中，“中英文对照”应居中对齐");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前表格标题未居中");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常" + e.Message);
                    }
                    // The answer document is closed inside its own branch, so it is closed only
                    // when it opened, and always before the source document is opened.
                    Common.Close(ref answer_doc);
                }

                //处理源文件
                if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, false))
                {
                    //评分点8.1
                    try
                    {
                        // 8.1 compares with the source document using NOT_EQUAL, so it passes when
                        // the user's colour scheme name differs from the source's. A theme that
                        // keeps the same colour scheme name would not register as a change.
                        ScorePoint sp = new ScorePoint("8.1",
                            CheckPrs.CheckThemeProperties(ref user_doc, ref source_doc, new List<string> { "clrScheme_name" },CheckPrs.Mode.NOT_EQUAL)
                        );
                        sp.setDescription("Word.docx中，应为文档应用任意一种主题");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未应用一种合适的主题");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var x in sp.getWrongInfo())
                        {
                            wrongInfo.Add(x);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常" + e.Message);
                    }
                    // Closed inside its branch for the same reason as the answer document.
                    Common.Close(ref source_doc);
                }

                // The user document stays open through both groups because every point reads it,
                // and is closed last, only when it opened.
                Common.Close(ref user_doc);
            }
            // data, OpenDocErrors and WrongInfo are added only when non-empty, so a consumer has
            // to treat them as optional keys; Count, Score and Style are always present.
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
            // Count is the number of entries in data, which can be lower than the 25 defined
            // points when some of them threw.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is a constant label added to every result.
            result.Add("Style", "Table");
            return result;
        }
        #endregion
    }
}
