/*
 * Grades a submitted Word document against an answer document for one exercise and returns the
 * verdict as a JSON object. Check opens the user file, then the answer file, and runs 36 scoring
 * points in a fixed order, 2.1 through 13.3. Each point builds a ScorePoint either from a CheckPrs
 * call or from an inline delegate that reads one feature of a document into a JObject. It then
 * sets the point's text, maximum score and marking mode, and adds its result to data, its earned
 * score to totalScore and its messages to wrongInfo. Both documents are closed before the result
 * object is built from this shared state.
 */
using Word.Utils;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Word.Questions
{
    class question_145704
    {
        /// <summary>
        /// Output object. Check adds its keys once, after every scoring point has run, and then
        /// returns it. This field and the ones below it build up across the points of one Check
        /// call and are not reset when Check starts.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Holds one getResult entry for each scoring point that got past its check, in the order
        /// the points run. Its count is reported as Count, so it holds at most 36 entries.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open for both the user and the answer document, so messages from
        /// either open end up here. It is added to the result under OpenDocErrors only when it
        /// holds something.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat feedback list. It holds the wrong-info strings of each scoring point, plus one line
        /// for each point whose try block threw, made from the point id and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that finished. The maximums set with setTotalScore
        /// add up to 30, for example 2 for 2.1, 0.7 for 4.3, and 1.6 each for 9.1 and 13.2.
        /// </summary>
        Double totalScore = 0;
        /// <summary>
        /// Passed to Common.Open as the name that goes with the matching path given to Check. The
        /// user and answer files share the same name, so their paths are what tell them apart.
        /// </summary>
        private string user_file = "Word.docx";
        private string source_file = "Word.docx";
        private string answer_file = "Word.docx";
        /// <summary>
        /// Set through ref by Common.Open and read by every check. It stays open across all points
        /// and, when both documents opened, is closed after the answer document.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        /// <summary>
        /// Opened only after the user document opened. Each check receives it by ref next to
        /// user_doc, and it is closed inside the block that opened it.
        /// </summary>
        private WordprocessingDocument answer_doc;
        /// <summary>
        /// Returns the same fixed status string on every call and touches no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs the whole grading pass. If the user document does not open, no point runs and the
        /// result holds only Count 0, Score 0, Style and any OpenDocErrors. If only the answer
        /// document fails to open, the result is the same, but the user document is still closed.
        /// An exception in one point is caught, and the later points still run.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Common.Open reports success through its bool result. The answer document is opened
            // only when this call succeeds, so the nesting decides which documents need closing.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    try
                    {
                        // Point 2.1 compares the four styles named first with the same styles in
                        // the answer document, over the listed property keys. Each key joins a
                        // WordprocessingML element with one of its attributes, such as
                        // spacing_before or rFonts_eastAsia. The style names are also the keys of
                        // the message template object below.
                        ScorePoint score = new ScorePoint("2.1", CheckPrs.CheckStylesProperties(ref user_doc, ref answer_doc, new List<string> { "heading 1", "heading 2", "heading 3", "附件正文" }, new List<string> { "keepNext", "pBdr_bottom_val", "pBdr_bottom_color", "pBdr_bottom_sz", "pBdr_bottom_space", "spacing_before", "spacing_after", "spacing_line", "spacing_lineRule", "jc_val", "outlineLvl_val", "rFonts_ascii", "rFonts_eastAsia", "color_val", "sz_val" }));
                        score.setDescription("“附件4 新旧政策对比.docx”中的“标题1”、“标题2”、“标题3”及“附件正文”4个样式的格式应导入到”Word.docx“中");
                        score.setSolution("");
                        score.setTotalScore(2);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet(new JObject
                        {
                            {"heading 1","当前未将文档“附件4 新旧政策对比.docx”中的【标题1】样式的格式应用到“Word.docx”文档中的同名样式"},
                            {"heading 2","当前未将文档“附件4 新旧政策对比.docx”中的【标题2】样式的格式应用到“Word.docx”文档中的同名样式"},
                            {"heading 3","当前未将文档“附件4 新旧政策对比.docx”中的【标题3】样式的格式应用到“Word.docx”文档中的同名样式"},
                            {"附件正文","当前未将文档“附件4 新旧政策对比.docx”中的【附件正文】样式的格式应用到“Word.docx”文档中的同名样式"},
                        });
                        score.setWrongInfoTemplet("当前未将文档“附件4 新旧政策对比.docx”中的样式的格式应用到“Word.docx”文档中的同名样式");
                        // Every point ends with the same recording steps: its result JObject goes
                        // to data, its earned score to totalScore, and its messages to wrongInfo.
                        // A throw from the check call or from any setter above skips all three for
                        // this point.
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catching here keeps one failing point from stopping the rest. The id
                        // prefix shows which point failed, and the remaining steps of this point
                        // are skipped.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only this one heading text of the inserted attachment is passed to
                        // CheckParagraphExists, together with 1 and text matching. The point
                        // therefore rests on that paragraph being found; the rest of the inserted
                        // content is not passed in.
                        ScorePoint score = new ScorePoint("3.1", CheckPrs.CheckParagraphExists(ref user_doc, ref answer_doc, "附件4：高新技术企业认定管理办法新旧政策对比", 1, Common.MatchMode.Text));
                        score.setDescription("“Word.docx”中，文档的最下面应存在“附件4 新旧政策对比.docx”中全部内容");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未将文档“附件4 新旧政策对比.docx”中全部内容插入到“Word.docx”文档的最下面");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("4.1", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.SMALLER));
                        score.setDescription("“Word.docx”中，应删除文档中的所有空行");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未删除文档“Word.docx”中的所有空行");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("4.2", CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc, false, true));
                        score.setDescription("“Word.docx”中，应删除文档中的所有全角（中文）空格");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未删除文档“Word.docx”中的所有全角空格");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Exact chapter heading texts, including the inner spaces of 第一章 总 则 and
                        // 第五章 附 则. A paragraph typed as 第一章 总则 will not equal its entry.
                        List<string> titles = new List<string> { "第一章 总 则", "第二章 组织与实施", "第三章 认定条件与程序", "第四章 监督管理", "第五章 附 则" };
                        // CheckCustomProperties receives this delegate together with both
                        // documents. The delegate fills values from whichever document it is
                        // given, so the user and answer documents are read the same way. Here only
                        // paragraphs in heading 2 are visited, and a matching chapter title gets
                        // the value heading 2. A chapter left in another style has no key at all,
                        // so values lacks an entry that a correctly styled document has.
                        ScorePoint score = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            foreach (KeyValuePair<string, JToken> topObj in GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2"))
                            {
                                foreach (string title in titles)
                                {
                                    // The break only ends the inner search early. The titles are
                                    // distinct, so at most one of them can match a given
                                    // paragraph.
                                    if (title.Equals(topObj.Key))
                                    {
                                        values[title] = "heading 2";
                                        break;
                                    }
                                }
                            }
                        }));
                        score.setDescription("“Word.docx”中，“第一章”、“第二章”、“第三章”......的段落应应用“标题2”样式");
                        score.setSolution("");
                        score.setTotalScore(0.7);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前段落“{key}”未应用“标题2”样式");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject Text = new JObject();
                            // Reads the numbering linked to the 正文1 style before looking at the
                            // paragraphs. When it comes back null, neither style nor Text is added
                            // below, and values stays as it was.
                            var temp = GetPrs.GetNumberingLinkToStyleExt(ref doc, "正文1", true, true);//获取编号样式
                            foreach (KeyValuePair<string, JToken> topObj in GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "正文1"))
                            {
                                // Keys are the first seven characters of each 正文1 paragraph longer
                                // than seven characters; for 为扶持和鼓励高新技术企业发展 the key is 为扶持和鼓励高. A
                                // paragraph that still starts with a typed 第一条 gets a key
                                // beginning with 第一条, unlike one whose number comes from
                                // numbering. Shorter paragraphs are skipped. Paragraphs that share
                                // a prefix collapse into one key, and the last one wins.
                                if (topObj.Key.Length > 7)
                                {
                                    string item = topObj.Key.Substring(0, 7);
                                    Text[item] = topObj.Value;
                                }
                            }
                            if (temp != null)
                            {
                                values.Add("style", temp);
                                values.Add("Text", Text);
                            }
                        }));
                        score.setDescription("“Word.docx”中，“正文1”样式应设置为“第一条、第二条、第三条......”的自动编号格式，并删除原本的手动编号");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未将手动输入的编号“第一条”替换为自动编号");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("5.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string> { "sz_val" }, true));
                        score.setDescription("“Word.docx”中，“正文1”样式的字号应设置为五号");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前样式”正文1“{key}设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // In WordprocessingML, ind_firstLineChars is the first-line indent in
                        // hundredths of a character, so a two-character indent is stored as 200.
                        // The number itself is taken from the answer document's 正文1 style.
                        ScorePoint score = new ScorePoint("5.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string> { "ind_firstLineChars" }, true));
                        score.setDescription("“Word.docx”中，“正文1”样式的段落应设置为首行缩进2字符");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前样式”正文1“{key}设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Points 6.1 to 6.5 each look up the first drawing whose Name contains
                            // 矩形. If there is none, the delegate returns with values untouched, so
                            // a missing or renamed shape fails all five points in the same way.
                            MyDrawing myDrawing = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (myDrawing == null)
                            {
                                return;
                            }
                            // True only when the pBdr under the drawing's p element, taken at
                            // index 1, has both a top and a bottom border with val single and
                            // colour 4F81BD. Any other line style or colour on either edge makes
                            // 样式 false.
                            values["样式"] = (myDrawing.Element("p", 1).Element("pBdr", 1).Element("top", 1).Value("val") == "single"
                                && myDrawing.Element("p", 1).Element("pBdr", 1).Element("top", 1).Value("color") == "4F81BD"
                                && myDrawing.Element("p", 1).Element("pBdr", 1).Element("bottom", 1).Value("val") == "single"
                                && myDrawing.Element("p", 1).Element("pBdr", 1).Element("bottom", 1).Value("color") == "4F81BD");
                        }));
                        score.setDescription("“Word.docx”中，文档开始处应插入“花丝提要栏”的文本框");
                        score.setSolution("");
                        score.setTotalScore(0.8);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前文本框{key}设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            MyDrawing myDrawing = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (myDrawing == null)
                            {
                                return;
                            }
                            // Stores the text of the vertical position's align element, which in
                            // DrawingML is a value such as top. A shape placed by an offset
                            // instead of an alignment has no align element to read here.
                            values["对齐方式"] = myDrawing.Element("positionV", 1).Element("align", 1).InnerText;

                        }));
                        score.setDescription("“Word.docx”中，文本框应设置为顶端对齐");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前文本框{key}设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            MyDrawing myDrawing = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (myDrawing == null)
                            {
                                return;
                            }
                            // All five phrases must occur somewhere in the drawing's combined
                            // text. Their order, line breaks and any extra text are ignored, and a
                            // single missing phrase turns 内容 false.
                            values["内容"] = (myDrawing.InnerText.Contains("财政部") && myDrawing.InnerText.Contains("国家税务总局") && myDrawing.InnerText.Contains("科学技术部") && myDrawing.InnerText.Contains("关于修订印发《高新技术企业认定管理办法》的通知") && myDrawing.InnerText.Contains("国科发火"));
                        }));
                        score.setDescription("“Word.docx”中，文本框的相应位置应参考“示例1.jpg”添加对应的文本");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前文本框未正确添加文本");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            MyDrawing myDrawing = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (myDrawing == null)
                            {
                                return;
                            }
                            // The as cast leaves paragraph null when the element at p index 1 is
                            // not a Paragraph. In that case nothing is written, and values holds
                            // no font or size keys.
                            Paragraph paragraph = myDrawing.Element("p", 1).OpenXmlElement as Paragraph;
                            if (paragraph != null)
                            {
                                Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "rFonts_eastAsia", "sz_val" }, ref values);
                                // Each property that was read is replaced by a flag. The flag is
                                // true only when a value exists and differs from the original:
                                // eastAsia 黑体 gives true, 宋体 gives false, and no value gives
                                // false. The point therefore rewards any change away from 宋体 and
                                // 五号, not one particular font or size.
                                values["rFonts_eastAsia"] = (values["rFonts_eastAsia"] != null && values["rFonts_eastAsia"].ToString() != "宋体");
                                values["sz_val"] = (values["sz_val"] != null && values["sz_val"].ToString() != "五号");
                            }

                        }));
                        score.setDescription("“Word.docx”中，应适当修改文本框中文本的字体和字号");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前文本框{key}设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint score = new ScorePoint("6.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            MyDrawing myDrawing = MyDrawing.GetAll(ref doc).Where(d => d.Name.Contains("矩形")).FirstOrDefault();
                            if (myDrawing == null)
                            {
                                return;
                            }
                            // extent cy is in EMUs, with 360000 per centimetre, so dividing gives
                            // centimetres. For example, 4320000 is exactly 12 cm and passes, while
                            // 4680000 is 13 cm and fails.
                            values["高度"] = (Common.String2Double(myDrawing.Element("extent", 1).Value("cy")) / 360000.0 <= 12.0);
                        }));
                        score.setDescription("“Word.docx”中，文本框的高度应小于等于“12厘米”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前文本框高度设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // NextSibling<Paragraph> skips siblings that are not paragraphs, such
                            // as tables, and returns the next paragraph at the same level. The ?.
                            // leaves next null when the title paragraph is not found, and then
                            // values stays empty. Points 7.1 to 7.4 share this lookup and read
                            // only the first picture in that paragraph.
                            Paragraph next = Common.GetParagraph(ref doc, "附件3：高新技术企业证书样式")?.NextSibling<Paragraph>();
                            if (next != null && next.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Count() > 0)
                            {
                                MyPicture userPic = new MyPicture(ref doc, next.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().First());
                                // The reference image path is user_file_path with the file name
                                // appended directly and no separator added, so user_file_path has
                                // to end with one. The delegate also runs on the answer document
                                // through the closure, so both pictures are scored against this
                                // same file.
                                values["result"] = Common.ImageSimilar(userPic.ImageHash, Common.GetImageHash(user_file_path + "附件3 证书.jpg"));

                            }
                        }));
                        score.setDescription("“Word.docx”中，标题段落“附件3：高新技术企业证书样式”的下方应存在图片“附件3 证书.jpg”");
                        score.setSolution("");
                        score.setTotalScore(0.8);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未在标题段落“附件3：高新技术企业证书样式”的下方插入图片“附件3证书.jpg”");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Paragraph next = Common.GetParagraph(ref doc, "附件3：高新技术企业证书样式")?.NextSibling<Paragraph>();
                            if (next != null && next.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Count() > 0)
                            {
                                MyPicture myPicture = new MyPicture(ref doc, next.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().First());
                                // A picture style is detected only through an effectLst that has
                                // children, such as a shadow or a glow. A style made only of a
                                // line around the picture leaves effectLst without children and
                                // gives false.
                                values["图片样式"] = myPicture.Element("effectLst", 1).HasChildren;
                            }
                        }));
                        score.setDescription("“Word.docx”中，应为图片“附件3 证书.jpg”应用恰当的图片样式");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前图片未应用图片样式");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Paragraph next = Common.GetParagraph(ref doc, "附件3：高新技术企业证书样式")?.NextSibling<Paragraph>();
                            if (next != null && next.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Count() > 0)
                            {
                                MyPicture myPicture = new MyPicture(ref doc, next.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().First());
                                // Only the first child of imgEffect is examined. Artistic effects
                                // in the Office drawing extensions have element names starting
                                // with artistic, such as artisticBlur, so a picture whose first
                                // image effect is of another kind gives false.
                                values["艺术效果"] = myPicture.Element("imgEffect", 1).FirstChild.OpenXmlElement.LocalName.StartsWith("artistic");
                            }
                        }));
                        score.setDescription("“Word.docx”中，应为图片“附件3 证书.jpg”应用恰当的艺术效果");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前图片未应用艺术效果");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            Paragraph next = Common.GetParagraph(ref doc, "附件3：高新技术企业证书样式")?.NextSibling<Paragraph>();
                            if (next != null && next.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Count() > 0)
                            {
                                MyPicture myPicture = new MyPicture(ref doc, next.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().First());
                                // Any one of three recolour adjustments counts: a colour
                                // temperature, a saturation change or a duotone recolour. Only
                                // these three element names are looked for, so other adjustments
                                // alone leave 颜色 unset.
                                values["颜色"] = (myPicture.HasElement("colorTemperature") || myPicture.HasElement("saturation") || myPicture.HasElement("duotone"));
                            }
                        }));
                        score.setDescription("“Word.docx”中，应为图片“附件3 证书.jpg”应用恰当的颜色");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前未改变图片颜色");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject text = new JObject();
                            // The layout and data of the diagram named 图示 are stored as they are
                            // read. Together with the text and 样例 keys this gives four keys, each
                            // worth the 0.5 set by setSingleStepScore, toward the total of 2.
                            values["type"] = GetPrs.GetDiagramLayout(ref doc, "图示");
                            values["data"] = GetPrs.GetDiagramData(ref doc, "图示");
                            bool answer = false;
                            int index = 1;
                            // Walks only paragraphs that sit directly under the body, so
                            // paragraphs inside tables are not visited. A paragraph with no text
                            // is kept only if it holds a drawing, which is how an inline sample
                            // picture is reached.
                            foreach (var ele in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0 || p.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().Any()))
                            {
                                // answer turns on at the exact heading, and the heading itself is
                                // not recorded. While answer is on, the next paragraph mentioning
                                // 附件 ends the walk before it is recorded. A paragraph with an
                                // inline picture whose name contains 图片 marks the sample as
                                // present, and every paragraph with text is numbered into text.
                                // The paragraph containing 企业获得高新技术企业资格后 is recorded and then ends
                                // the walk.
                                if (ele.InnerText.ToString() == "附件2：高新技术企业申请基本流程")
                                {
                                    answer = true;
                                }
                                else
                                {
                                    if (answer == true && ele.InnerText.ToString().Contains("附件"))
                                    {
                                        break;
                                    }
                                    if (answer == true)
                                    {
                                        if (ele.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline>().Any())
                                        {
                                            if (ele.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline>().Where(d => d.DocProperties.Name.Value.Contains("图片")).FirstOrDefault() != null)
                                            {
                                                values["样例"] = false;
                                            }
                                        }

                                    }
                                    if (answer == true && ele.InnerText.Length > 0)
                                    {
                                        // Numbering starts at 1, so two green lines left below the
                                        // SmartArt appear as text entries 1 and 2. The paragraph
                                        // that holds only the drawing has no text and is never
                                        // recorded.
                                        text.Add(index.ToString(), ele.InnerText.ToString());
                                        index++;
                                        if (ele.InnerText.ToString().Contains("企业获得高新技术企业资格后"))
                                        {
                                            answer = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The default is applied only when no sample picture was seen, so 样例
                            // is true exactly when the walk found none. Reading a missing key
                            // through the JObject indexer gives null rather than throwing.
                            if (values["样例"] == null)
                            {
                                values["样例"] = true;
                            }
                            values.Add("text", text);
                        }));
                        score.setDescription("“Word.docx”中，附件2下方的绿色文本应转换为“分段流程”的SmartArt图形，且多余的文本及样例应删除");
                        score.setSolution("");
                        score.setTotalScore(2);
                        score.setSingleStepScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        // The message keys match the four keys the delegate writes into values:
                        // type, data, text and 样例.
                        score.setWrongInfoTemplet(new JObject{
                            {"type","当前未存在“分段流程”的SmartArt图形"},
                            {"data","当前SmartArt图形中文本内容错误"},
                            {"text","当前未删除多余的文本"},
                            {"样例","当前未删除多余的样例"}
                        });
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Any colour entry of the 图示 diagram whose value differs from
                            // accent1_11200 sets color true. If every entry matches that value, or
                            // the diagram has no entries, the key is never written.
                            foreach (KeyValuePair<string, JToken> topObj in GetPrs.GetDiagramColors(ref doc, "图示"))
                            {
                                if (topObj.Value.ToString() != "accent1_11200")
                                {
                                    values["color"] = true;
                                }
                            }
                        }));
                        score.setDescription("“Word.docx”中，应适当改变SmartArt图形的颜色");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前SmartArt图形的颜色未适当更改");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Same pattern for the diagram style: any entry other than
                            // simple_10100 writes type true, and otherwise no key is written.
                            foreach (KeyValuePair<string, JToken> topObj in GetPrs.GetDiagramStyle(ref doc, "图示"))
                            {
                                if (topObj.Value.ToString() != "simple_10100")
                                {
                                    values["type"] = true;
                                }
                            }
                        }));
                        score.setDescription("“Word.docx”中，应适当改变SmartArt图形的样式");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前SmartArt图形的样式未适当更改");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            //914400为1英寸
                            JObject CX_CY = GetPrs.GetDrawingProperties(ref doc, "图示", -1, new List<string> { "extent_cx", "extent_cy" });
                            // The thresholds are fixed here. Width must exceed 6 inches, which is
                            // 5486400 EMU, and height must exceed 3.5 inches, which is 3200400
                            // EMU. For example, cx 5715000 is 6.25 inches and sets 宽度 true. A size
                            // that does not exceed its threshold simply leaves its key absent.
                            if (CX_CY["extent_cx"] != null && int.Parse(CX_CY["extent_cx"].ToString()) > 6 * 914400)
                            {
                                values["宽度"] = true;
                            }
                            if (CX_CY["extent_cy"] != null && int.Parse(CX_CY["extent_cy"].ToString()) > 3.5 * 914400)
                            {
                                values["高度"] = true;
                            }
                        }));
                        score.setDescription("“Word.docx”中，应适当加大SmartArt图形的高度和宽度");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score.setWrongInfoTemplet("当前SmartArt图形未适当更改{key}");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // These 15 texts are the second-level entries that this point checks.
                        // Point 8.6 reuses them and adds the four step titles, 19 texts in all,
                        // because there every text must use the typeface.
                        List<string> manuSample = new List<string> { "申请书", "注册登记证件", "知识产权及研究开发相关材料", "高新技术产品（服务）相关材料", "职工和科技人员情况说明材料", "近三年研发费用和近一年高新收入专项鉴证报告", "经鉴证的近三年财务会计报告", "近三年所得税年度纳税申报表", "认定机构在符合评审要求的专家中", "专家组对企业申报材料进行评审", "认定机构结合专家组意见进行综合审查", "由领导小组办公室在“高新技术企业认定管理工作网”公示10个工作日", "无异议的，予以备案并公告", "有异议的", "企业获得高新技术企业资格后" };
                        // rPr_sz is the DrawingML run size in hundredths of a point, so 6.5 pt
                        // appears as 650 in the data points.
                        ScorePoint score = new ScorePoint("8.5", CheckPrs.CheckDiagramDataPointsProperties(ref user_doc, ref answer_doc, "图示", 1, manuSample, new List<string> { "rPr_sz" }));
                        score.setDescription("“Word.docx”中，SmartArt图形第2级文本的字号应设置为6.5磅");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前SmartArt图形第2级文本的字号设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        List<string> manuSample = new List<string> { "申请书", "注册登记证件", "知识产权及研究开发相关材料", "高新技术产品（服务）相关材料", "职工和科技人员情况说明材料", "近三年研发费用和近一年高新收入专项鉴证报告", "经鉴证的近三年财务会计报告", "近三年所得税年度纳税申报表", "认定机构在符合评审要求的专家中", "专家组对企业申报材料进行评审", "认定机构结合专家组意见进行综合审查", "由领导小组办公室在“高新技术企业认定管理工作网”公示10个工作日", "无异议的，予以备案并公告", "有异议的", "企业获得高新技术企业资格后", "企业向认定机构提出认定申请并提交相关材料", "认定机构组织专家评审", "认定机构审查认定", "企业后续报告" };
                        ScorePoint score = new ScorePoint("8.6", CheckPrs.CheckDiagramDataPointsProperties(ref user_doc, ref answer_doc, "图示", 1, manuSample, new List<string> { "ea_typeface" }));
                        score.setDescription("“Word.docx”中，SmartArt图形所有文本的字体设为“微软雅黑”");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前SmartArt图形未将所有文本的字体设为“微软雅黑”");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The walk starts at the heading itself and moves through the
                            // following sibling paragraphs until one holds an OLEObject element.
                            // If none does, headingPara ends up null and nothing is written.
                            Paragraph headingPara = Common.GetParagraph(ref doc, "附件1：国家重点支持的高新技术领域");
                            while (headingPara != null && !new MyOpenXmlElement(headingPara).HasElement("OLEObject"))
                            {
                                headingPara = headingPara.NextSibling<Paragraph>();
                            }
                            if (headingPara != null)
                            {
                                string relativeRecord = "";
                                string relativeFile = "";
                                // For an object shown as an icon, the relationship id of the last
                                // VML ImageData in the paragraph is kept. An embedded object
                                // passes only if this id leads to an ImagePart.
                                if (new MyOpenXmlElement(headingPara).Element("OLEObject", 1).Value("DrawAspect") == "Icon" && headingPara.Descendants<DocumentFormat.OpenXml.Vml.ImageData>().Any())
                                {
                                    relativeRecord = headingPara.Descendants<DocumentFormat.OpenXml.Vml.ImageData>().LastOrDefault().RelationshipId?.Value?.ToString();
                                }
                                // Two cases give OleObject true. One is an embedded object shown
                                // as an icon whose image relationship resolves to an ImagePart,
                                // which returns at once. The other is a linked object whose
                                // external relationship URI contains 高新技术领域.docx. Any other
                                // combination leaves values without the key.
                                if (new MyOpenXmlElement(headingPara).Element("OLEObject", 1).Value("Type") == "Embed")
                                {
                                    relativeFile = new MyOpenXmlElement(headingPara).Element("OLEObject", 1).Value("id");

                                    if (relativeRecord != "" && relativeRecord != null && doc.MainDocumentPart.GetPartById(relativeRecord) is DocumentFormat.OpenXml.Packaging.ImagePart)
                                    {
                                        values["OleObject"] = true;
                                        return;
                                    }
                                }
                                else if (new MyOpenXmlElement(headingPara).Element("OLEObject", 1).Value("Type") == "Link")
                                {
                                    relativeFile = new MyOpenXmlElement(headingPara).Element("OLEObject", 1).Value("id");
                                    if (relativeFile != "" && relativeFile != null && doc.MainDocumentPart.GetReferenceRelationship(relativeFile).Uri.ToString().Contains("高新技术领域.docx"))
                                    {
                                        values["OleObject"] = true;
                                    }
                                }
                            }
                        }));
                        score.setDescription("“Word.docx”中，标题段落“附件1······领域”的下方应插入以图标显示的文档“附件1 高新技术领域.docx”，且图标名称为“国家重点支持的高新技术领域”");
                        score.setSolution("");
                        score.setTotalScore(1.6);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未以图标方式正确插入文档“附件1 高新技术领域”");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }

                    /**10.1-10.7表格
                     */
                    try
                    {
                        // The row and column counts of table 1 must equal those of the answer's
                        // table. Splitting the ### text into a different grid therefore fails
                        // these 2 points.
                        ScorePoint score = new ScorePoint("10.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                        new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        score.setDescription("“Word.docx”中，附件4下方以连续符号“###”分隔的蓝色文本应转换为一个表格");
                        score.setSolution("");
                        score.setTotalScore(2);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未将蓝色文本正确转换为表格");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            string styleId = "";
                            // styleId stays empty when the table has no tblStyle. Because tblPr
                            // comes before the rows in a table, the table's own tblStyle, when it
                            // has one, is the first TableStyle found.
                            Table lastTable = Common.GetTable(ref doc, 1);

                            if (lastTable != null)
                            {
                                TableStyle ts = lastTable.Descendants<TableStyle>().FirstOrDefault();
                                if (ts != null && ts.Val != null)
                                {
                                    styleId = ts.Val.ToString();
                                }
                                Style myStyle = Common.GetStyleById(ref doc, styleId);
                                //获取第一个表格的样式名称只要不是"Table Grid"就算正确
                                if (myStyle != null && myStyle.StyleName != null && myStyle.StyleName.Val != null)
                                {
                                    // Any style name other than Table Grid counts, for example
                                    // Grid Table 4 - Accent 1. The key StyleName is written only
                                    // in that case.
                                    if (myStyle.StyleName.Val?.ToString() != "Table Grid")
                                    {
                                        values.Add("StyleName", true);
                                    }
                                }
                            }
                        }));
                        score.setDescription("“Word.docx”中，应为表格套用一个恰当的表格样式");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前表格未套用一种表格样式");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常" + ex.Message);
                    }

                    try
                    {
                        // Compares the numbering format and level text of paragraphs in the
                        // selected cells with the answer, so both values must agree. For example,
                        // decimal with %1. differs from decimal with %1、, and a typed number
                        // without numbering has neither value.
                        ScorePoint score = new ScorePoint("10.3", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 2, 1, 9, 1,
                       new List<string> { "numFmt_val", "lvlText_val" }, 1, CheckPrs.Mode.EQUAL));
                        score.setDescription("“Word.docx”中，应在“序号”列插入自动编号1、2、3......");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前第{key}单元格编号设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same call shape as 10.3, with different cell range arguments and the run
                        // size sz_val as the property.
                        ScorePoint score = new ScorePoint("10.4", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 9, 5,
                       new List<string> { "sz_val" }, 1, CheckPrs.Mode.EQUAL));
                        score.setDescription("“Word.docx”中，表格中所有内容的字号应设为小五号");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前第{key}单元格内容字号设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // vAlign_val comes from the cell properties, not the paragraph properties,
                        // so centring text horizontally does not satisfy it. The expected value,
                        // such as center, comes from the answer document.
                        ScorePoint score = new ScorePoint("10.5", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 9, 5,
                       new List<string> { "vAlign_val" }, CheckPrs.Mode.EQUAL));
                        score.setDescription("“Word.docx”中，表格中所有内容应设置在垂直方向上居中");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前第{key}单元格垂直对齐方式设置错误");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The section is found through the text of the title paragraph, and only
                        // its pgSz orientation is requested.
                        ScorePoint score = new ScorePoint("10.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "新旧政策的认定条件对比表", 1,
                        new List<string> { "pgSz_orient" }));
                        score.setDescription("“Word.docx”中，表格与其上方的标题“新旧政策的认定条件对比表”应单独占用一页，且纸张方向设置为横向");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前表格所在页面方向未设置为横向");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // tblW type and width must both equal the answer's values. A full-width
                        // table set as a percentage is type pct with w 5000, because pct widths
                        // are measured in fiftieths of a percent.
                        ScorePoint score = new ScorePoint("10.7", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                        new List<string> { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        score.setDescription("“Word.docx”中，应设置表格与页面同宽");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前表格未设置与页面同宽");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.7异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("11.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            bool IsAppr = false;
                            int index = 1;
                            // IsAppr turns on at the closing sentence of the main text and stays
                            // on. From then on, every non-empty body paragraph mentioning 附件 is
                            // recorded under keys 1, 2, 3 in document order, whether it is a
                            // heading or not.
                            foreach (var ele in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0))
                            {
                                if (ele.InnerText.ToString().Contains("本办法自2016年1月1日起实施。原《高新技术企业认定管理办法》(国科发火[2008]172号)同时废止"))
                                {
                                    IsAppr = true;
                                }
                                if (IsAppr == true && ele.InnerText.ToString().Contains("附件"))
                                {
                                    // Splitting on 附 keeps the part after the last 附:
                                    // 附件1：国家重点支持的高新技术领域 becomes 件1：国家重点支持的高新技术领域. Both the number
                                    // and the title text therefore take part in the comparison.
                                    var sign = ele.InnerText.ToString().Split('附').LastOrDefault();
                                    values.Add(index.ToString(), sign);
                                    index++;
                                }
                            }

                        }));
                        score.setDescription("“Word.docx”中，4个附件内容应按1、2、3、4的顺序进行排列，且不能修改标题中的序号");
                        score.setSolution("");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前4个附件未按顺序排列");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("12.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // The paragraph found for TOC must contain 1-2, as in the
                            // heading-levels switch of a TOC field code. No paragraph may remain
                            // for the 插入目录 marker, and either failure makes result false.
                            Paragraph para = Common.GetParagraph(ref doc, "TOC", 1);
                            values["result"] = (para != null && para.InnerText.Contains("1-2") && Common.GetParagraph(ref doc, "插入目录", 1) == null);
                        }));
                        score.setDescription("“Word.docx”中，应在“插入目录”标记处插入只包含第1、第2两级标题的目录，并替换“插入目录”标记");
                        score.setSolution("");
                        score.setTotalScore(1.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未正确插入目录并替换“插入目录”标记");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + ex.Message + ")");
                    }



                    try
                    {
                        ScorePoint score = new ScorePoint("13.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            JObject paras = new JObject
                            {
                                {"TOC",1},
                                {"为扶持和鼓励高新技术企业发展",1}
                            };
                            // section tells whether the TOC and the first body sentence,
                            // occurrence 1 of each, sit in different sections. type_val is the
                            // section break type from the TOC lookup, such as nextPage; a
                            // continuous break gives a different value.
                            values["section"] = GetPrs.IsParagraphsInDifferentSection(ref doc, paras);
                            values["type"] = GetPrs.GetSectionProperties(ref doc, "TOC", -1, new List<string> { "type_val" });
                        }));
                        score.setDescription("“Word.docx”中，应自目录后的正式文本另起一页");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前目录后的正文未另起一页");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点13.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("13.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // values is a ref parameter, so this assignment replaces the caller's
                            // JObject with the one NoHeaderFooter builds for the TOC section's
                            // default header. The two lines after it add their entries to that new
                            // object.
                            values = GetPrs.NoHeaderFooter(Common.GetSectionProperties(ref doc, "TOC", 1), Common.HeaderFooterType.DefaultHeader);
                            // Reads positionH relativeFrom from the default header or footer of
                            // the body section and copies only that one entry into values.
                            values["positionH_relativeFrom"] = GetPrs.GetHeaderOrFooterProperties(ref doc, "为扶持和鼓励高新技术企业发展", -1, "default", new List<string> { "positionH_relativeFrom" })["positionH_relativeFrom"];
                            // Records pgNumType start of the body section, so a restart at 1
                            // stores the start value 1 under numstart.
                            values["numstart"] = GetPrs.GetSectionProperties(ref doc, "为扶持和鼓励高新技术企业发展", -1, new List<string> { "pgNumType_start" });
                        }));
                        score.setDescription("“Word.docx”中，应自目录后的正式文本插入自1开始的页码于页面右边距内，且包含目录的页面不显示页码");
                        score.setSolution("");
                        score.setTotalScore(1.6);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The keys are result, positionH_relativeFrom and numstart. The delegate
                        // writes the last two itself; result is never set by the delegate, so it
                        // can only come from the object NoHeaderFooter returns.
                        score.setWrongInfoTemplet(new JObject {
                            {"result","当前目录页存在页码"},
                            {"positionH_relativeFrom","当前正文页码未设置于页面右边距内"},
                            {"numstart","当前正文页码未自1开始"},
                        });
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点13.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score = new ScorePoint("13.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Two TOC entries are probed, one attachment heading and one body
                            // heading, and each writes a flag under its own text.
                            Dictionary<string, int> paras = new Dictionary<string, int>
                            {
                                {"附件1：国家重点支持的高新技术领域",1},
                                {"二、认定的程序性和监督管理方面事项",1},
                            };
                            foreach (KeyValuePair<string, int> topObj in paras)
                            {
                                // The first occurrence is taken. With the table of contents placed
                                // before the body, that occurrence is the TOC entry.
                                Paragraph para = Common.GetParagraph(ref doc, topObj.Key, topObj.Value);
                                if (para != null)
                                {

                                    Common.GetParagraphRunText(para);
                                    // The key is used as a regex pattern, without escaping,
                                    // followed by one digit. A run text of 附件1：国家重点支持的高新技术领域12
                                    // matches, while the title with no page number after it does
                                    // not. A key containing characters such as ( or . would change
                                    // the pattern.
                                    values[topObj.Key] = Regex.IsMatch(Common.GetParagraphRunText(para), topObj.Key + "[0-9]");
                                }
                            }
                        }));
                        score.setDescription("“Word.docx”中，应更新目录");
                        score.setSolution("");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前未更新目录");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string str in score.getWrongInfo())
                        {
                            wrongInfo.Add(str);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点13.3异常!(" + ex.Message + ")");
                    }

                    // Closes the answer document inside the block that opened it, and the user
                    // document is closed after it, so each document is closed only if it was
                    // opened.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            // data is included only when at least one point finished, while Count is added in
            // every case and is 0 when nothing ran.
            if (data.Any())
            {
                result.Add("data", data);
            }
            result.Add("Count", data.Count);
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);   // 程序过程中的错误
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);  //错误信息提示
            }
            // Score is the plain sum held in totalScore, with no rounding applied.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");       // 题目类型
            return result;
        }
    }
}
