/*
 * Grades a two-part Word exercise by comparing the user's Word1.docx and Word2.docx with answer
 * copies of the same names. Check opens each user/answer pair through Common.Open and runs a fixed
 * list of score points on it, then closes the answer document and then the user document. Each
 * score point gives CheckPrs.CheckCustomProperties an extractor lambda that turns a document's
 * header, footer or section settings into JObject keys. The outcome is wrapped in a ScorePoint,
 * and its result, score and wrong-info lines are added to instance fields. After both files, those
 * fields are assembled into the JSON object that Check returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Word.Utils;

namespace Word.Questions
{
    internal class question_149071
    {
        //result是一个json对象
        JObject result = new JObject(); //所有要返回的内容
        /// <summary>
        /// Receives one getResult entry per score point that reached data.Add. A point whose try
        /// block throws adds nothing here, and Check reports the size of this array as Count. These
        /// accumulators are instance fields set up once, so Check expects a fresh instance. A
        /// second call would add to the same arrays and total, and adding an existing key to result
        /// would throw.
        /// </summary>
        JArray data = new JArray();  //记录data
        /// <summary>
        /// Running sum of getUserScore over completed points. The TotalScore weights set below add
        /// up to 60 for the nine Word1 points and 40 for the six Word2 points, 100 in all.
        /// </summary>
        double totalScore = 0; //总分
        /// <summary>
        /// Passed by ref to every Common.Open call, so names from both files and from both the user
        /// and answer folders collect in this one array.
        /// </summary>
        JArray openDocErrors = new JArray(); //用户文档打开失败：需要JSON相应数组中写入：[打开的文档名1, 打开的文档名2]。若文件不存在则不写入
        /// <summary>
        /// Holds the wrong-info lines copied from every ScorePoint, plus one tagged line for each
        /// point that threw an exception.
        /// </summary>
        JArray wrongInfo = new JArray();     //错误信息在此(错误信息只是显示不移动到data下面)

        /// <summary>
        /// The user and answer constants hold the same name. Only the folder passed to Common.Open,
        /// user_file_path or answer_file_path, tells the two copies apart.
        /// </summary>
        const string user_file_1 = "Word1.docx"; //用户文档名
        const string answer_file_1 = "Word1.docx"; //答案文档格式

        /// <summary>
        /// The same pairing rule applies to the second exercise file.
        /// </summary>
        const string user_file_2 = "Word2.docx"; //用户文档名
        const string answer_file_2 = "Word2.docx"; //答案文档格式

        /// <summary>
        /// Stays null until Common.Open succeeds. It is passed by ref to Open, to
        /// CheckCustomProperties for each Word1 point, and finally to Close.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_1 = null;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_1 = null;

        /// <summary>
        /// Used only inside the Word2 block, after both Word1 documents have been closed.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_2 = null;
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_2 = null;

        /// <summary>
        /// 当文件在时进入到此函数内
        /// </summary>
        public string Availability()
        {

            // Returns a constant without opening or inspecting any file.
            return "available";
        }

        /// <summary>
        /// 当测评时进入此函数
        /// </summary>
        /// <param name="user_file_path">用户上传文件的目录</param>
        /// <returns>JSON string 测评结果</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //1.1
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors))
            {
                // The answer copy is opened only after the user copy opened. If the answer copy
                // fails to open, all nine Word1 points are skipped, but the user document is still
                // closed afterwards.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors))
                {
                    // Each score point has its own try block. An exception from an extractor, from
                    // CheckCustomProperties or from ScorePoint becomes one wrong-info line, and
                    // the remaining points still run.
                    try
                    {
                        // The local result here is the ScorePoint and hides the result field
                        // inside this block. Once the blocks end, result again names the JObject
                        // that Check returns. The lambda is the only point-specific logic: it gets
                        // a document and a ref JObject and fills that object with keys.
                        // CheckCustomProperties receives it together with both documents and
                        // CheckPrs.Mode.EQUAL.
                        var result = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Asks Common.GetHeader for the header of type first with argument 1.
                            // If none comes back, values is left without keys.
                            var header = Common.GetHeader(ref doc, 1, "first");
                            if (header != null)
                            {
                                // Each paragraph of the header is reduced to one string, pr, which
                                // holds the text left of the paragraph's first positional tab.
                                // That string then becomes a key.
                                foreach (var item in header.Elements<Paragraph>())
                                {
                                    // pr and the field state are reset for every paragraph, so
                                    // text never carries over from one paragraph to the next.
                                    OpenXmlElementList list = item.ChildElements;
                                    string pr = "";
                                    // True outside a field and in its instruction part, false
                                    // between a field's separate mark and its end mark. As a
                                    // result, a field's displayed result is dropped and only its
                                    // code is kept.
                                    bool isFieldData = true;
                                    foreach (OpenXmlElement element in list)
                                    {
                                        // Children are matched by their full type name, so only
                                        // SdtRun and Run children contribute. Any other child, for
                                        // example a hyperlink wrapper or the paragraph properties,
                                        // adds nothing.
                                        if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.SdtRun")
                                        {
                                            var run = (SdtRun)element;
                                            // A content control adds its alias when it has one,
                                            // followed by the text of its content. A control with
                                            // alias A showing text B adds AB.
                                            var alias = run.SdtProperties.Elements<SdtAlias>().FirstOrDefault()?.Val?.ToString();
                                            var innerText = run.SdtContentRun?.InnerText;
                                            if (alias != null)
                                                pr += alias;
                                            if (innerText != null)
                                                pr += innerText;
                                        }
                                        else if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Run")
                                        {
                                            var run = (Run)element;
                                            // A run holding a positional tab of any alignment ends
                                            // this paragraph's scan, so only what comes before the
                                            // first such tab is collected.
                                            if (run.Elements<PositionalTab>().Any())
                                            {
                                                break;
                                            }
                                            // The first FieldChar in the run decides the state:
                                            // separate switches collection off, and any other
                                            // type, such as begin or end, switches it back on.
                                            if (run.Elements<FieldChar>().Any())
                                            {
                                                if (run.Elements<FieldChar>().First().FieldCharType.ToString() == "separate")
                                                {
                                                    isFieldData = false;
                                                }
                                                else
                                                {
                                                    isFieldData = true;
                                                }
                                            }
                                            // Text runs are kept only while collection is on, and
                                            // a run with an instruction instead contributes its
                                            // field code. Trace for a page field: the begin run
                                            // adds nothing, the instruction run " PAGE \*
                                            // MERGEFORMAT " adds PAGE, and the separate run turns
                                            // collection off. The result run 15 is then skipped
                                            // and the end run turns collection on, so pr ends up
                                            // as PAGE, not 15.
                                            if (run.Elements<Text>().Any() && isFieldData)
                                            {
                                                pr += run.InnerText;
                                            }
                                            else if (run.Elements<FieldCode>().Any())
                                            {
                                                // Only the exact text \* MERGEFORMAT is cut out
                                                // before trimming. Any other switch in the
                                                // instruction stays in the key.
                                                pr += run.InnerText.Replace("\\* MERGEFORMAT", "").Trim();
                                            }
                                        }
                                    }
                                    // Empty strings are not added. A paragraph whose text contains
                                    // the fixed English line named in point 1.2's description is
                                    // also left out, so that right-side line never counts as a
                                    // left-side key. Every key maps to true, so two paragraphs
                                    // yielding the same text collapse into one key.
                                    if (pr.Length > 0 && !pr.Contains("Petro-Chemical Equipment Technology"))
                                        values[pr] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // The initializer gives this point a weight of 7 and a marking mode
                            // whose name reports only the first false property. The template text
                            // is handed to ScorePoint along with it.
                            Description = "Word1.docx中，首页页眉左侧内容应设置为文档的主题属性“密封技术”",
                            TotalScore = 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，首页页眉未设置为空白(三栏)型页眉，或者页眉左侧栏的内容未设置为文档的主题属性“密封技术”",
                        };
                        // The ScorePoint's result entry goes to data and its score to the running
                        // total. Its wrong-info lines are copied one by one because the shared
                        // array collects lines from every point.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.1. Nothing is added
                        // to data or to the total for this point, so it lowers both Count and
                        // Score.
                        wrongInfo.Add($"评分点1.1异常!({ex.Message})");
                    }


                    //1.2
                    try
                    {
                        var result = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the same first-page header as point 1.1, but this scan keeps
                            // only what follows a right-aligned positional tab.
                            var header = Common.GetHeader(ref doc, 1, "first");
                            if (header != null)
                            {
                                foreach (var item in header.Elements<Paragraph>())
                                {
                                    OpenXmlElementList list = item.ChildElements;
                                    string pr = "";
                                    // Becomes true once a run with a right-aligned positional tab
                                    // is seen. Everything before that run in the paragraph, runs
                                    // and content controls alike, is ignored.
                                    bool hasTab = false;
                                    bool isFieldData = true;
                                    foreach (OpenXmlElement element in list)
                                    {
                                        if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Run")
                                        {
                                            Run run = (Run)element;
                                            var alignment = run.Elements<PositionalTab>().FirstOrDefault()?.Alignment?.ToString();
                                            // The tab run itself is not collected. Later runs go
                                            // through the same field handling as in point 1.1, so
                                            // a page field after the tab adds PAGE.
                                            if (alignment != null && alignment == "right")
                                            {
                                                hasTab = true;
                                            }
                                            else
                                            {
                                                // Before the right tab nothing is collected, and the
                                                // field state is not updated either, so a field that
                                                // begins before the tab keeps collection on.
                                                if (hasTab)
                                                {
                                                    if (run.Elements<FieldChar>().Any())
                                                    {
                                                        if (run.Elements<FieldChar>().First().FieldCharType.ToString() == "separate")
                                                        {
                                                            isFieldData = false;
                                                        }
                                                        else
                                                        {
                                                            isFieldData = true;
                                                        }
                                                    }
                                                    if (run.Elements<Text>().Any() && isFieldData)
                                                    {
                                                        pr += run.InnerText;
                                                    }
                                                    else if (run.Elements<FieldCode>().Any())
                                                    {
                                                        pr += run.InnerText.Replace("\\* MERGEFORMAT", "").Trim();
                                                    }
                                                }
                                            }
                                        }
                                        else if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.SdtRun")
                                        {
                                            // A content control counts only after the right tab
                                            // and then adds its alias followed by its content
                                            // text, as in point 1.1.
                                            if (hasTab)
                                            {
                                                var run = (SdtRun)element;
                                                var alias = run.SdtProperties.Elements<SdtAlias>().FirstOrDefault()?.Val?.ToString();
                                                var innerText = run.SdtContentRun?.InnerText;
                                                if (alias != null)
                                                    pr += alias;
                                                if (innerText != null)
                                                    pr += innerText;
                                            }
                                        }
                                    }
                                    // Unlike point 1.1, no text is filtered out here, so any
                                    // non-empty right-side text becomes a key.
                                    if (pr.Length > 0)
                                        values[pr] = true;
                                }
                                // Besides the per-paragraph keys, the header is wrapped in
                                // MyOpenXmlElement to read one paragraph by position. Key 2
                                // receives that paragraph's trimmed text, and jc_val receives the
                                // val attribute of the jc element that Element("jc", 1) returns.
                                // The point therefore compares both the text and the alignment of
                                // that paragraph.
                                var headerElement = new MyOpenXmlElement(header);
                                if (!headerElement.isNull())
                                {
                                    // Element<Paragraph>(2) is evaluated separately for each of
                                    // the two reads. isNull is checked only on the wrapper, not on
                                    // the paragraph or the jc element it returns.
                                    values["2"] = headerElement.Element<Paragraph>(2).InnerText.Trim();
                                    values["jc_val"] = headerElement.Element<Paragraph>(2).Element("jc", 1).Value("val");
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // With the extra keys 2 and jc_val, this point, weighted 8, compares
                            // more than the right-column text alone.
                            Description = "Word1.docx中，首页页眉右侧内容应设置为两行文本“石油化工设备技术,2016,37(4)”“Petro-Chemical Equipment Technology”",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，首页页眉未设置为空白(三栏)型页眉，或者右侧内容未设置为两行文本“石油化工设备技术,2016,37(4)”“Petro-Chemical Equipment Technology”",
                        };
                        // Recorded the same way as point 1.1.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.2.
                        wrongInfo.Add($"评分点1.2异常!({ex.Message})");
                    }

                    //1.3
                    try
                    {
                        var result = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            //获取给定doc的指定节内容属性
                            values = GetPrs.GetSectionProperties(ref doc, "16个章节",1, new List<string>()
                            {
                                "pgNumType_fmt","pgNumType_start"
                            });
                            // values has just been replaced by the object that
                            // GetSectionProperties returned for the section found by that string
                            // and 1. It holds pgNumType_fmt and pgNumType_start, and the
                            // replacement works because the lambda takes values by ref. That call
                            // must stay first, because any key added before it would be thrown
                            // away. Next, the even-type header of the same section is read.
                            var header = Common.GetHeader(ref doc, "16个章节", 1, "even");
                            // Only the first paragraph found anywhere under the header is
                            // examined, including one nested inside a table.
                            Paragraph paragraph = header?.Descendants<Paragraph>().FirstOrDefault();
                            if (paragraph != null)
                            {
                                // This overload returns a new JObject instead of writing into
                                // values, so only the field-code check below reaches the compared
                                // keys.
                                var style = Common.GetParagraphStyleProperties(paragraph, new List<string>() { "all_field_codes" });
                                // all_field_codes becomes true only when the codes contain the
                                // exact text {PAGE} with braces. Otherwise the key stays absent
                                // instead of being set to false, so a missing page field shows up
                                // as a missing key.
                                if (style["all_field_codes"] != null && style["all_field_codes"].ToString().Contains("{PAGE}"))
                                {
                                    values["all_field_codes"] = true;
                                }
                            }

                        }, CheckPrs.Mode.EQUAL))
                        {
                            // This point uses the marking mode whose name says it shows every
                            // false property, so the format, start and field checks can each be
                            // reported.
                            Description = "Word1.docx中，应插入格式为“-1-、-2-”、整篇文档起始值为15且连续的页码",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "Word1.docx中，未插入格式为“-1-、-2-”、整篇文档起始值为15且连续的页码",
                        };

                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.3.
                        wrongInfo.Add($"评分点1.3异常!({ex.Message})");
                    }

                    //1.4
                    try
                    {
                        var result = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the even header, this time with argument -1 instead of the 1
                            // used for the first-page header. The paragraph scan below is the
                            // left-of-tab scan from point 1.1 without the English-line filter, so
                            // the key is the left column's text or field code, for example PAGE.
                            var header = Common.GetHeader(ref doc, -1, "even");
                            if (header != null)
                            {
                                foreach (var item in header.Elements<Paragraph>())
                                {
                                    OpenXmlElementList list = item.ChildElements;
                                    string pr = "";
                                    bool isFieldData = true;
                                    foreach (OpenXmlElement element in list)
                                    {
                                        if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.SdtRun")
                                        {
                                            var run = (SdtRun)element;
                                            var alias = run.SdtProperties.Elements<SdtAlias>().FirstOrDefault()?.Val?.ToString();
                                            var innerText = run.SdtContentRun?.InnerText;
                                            if (alias != null)
                                                pr += alias;
                                            if (innerText != null)
                                                pr += innerText;
                                        }
                                        else if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Run")
                                        {
                                            var run = (Run)element;
                                            // As in point 1.1, the first positional tab of any
                                            // alignment ends the scan of the paragraph.
                                            if (run.Elements<PositionalTab>().Any())
                                            {
                                                break;
                                            }
                                            if (run.Elements<FieldChar>().Any())
                                            {
                                                if (run.Elements<FieldChar>().First().FieldCharType.ToString() == "separate")
                                                {
                                                    isFieldData = false;
                                                }
                                                else
                                                {
                                                    isFieldData = true;
                                                }
                                            }
                                            if (run.Elements<Text>().Any() && isFieldData)
                                            {
                                                pr += run.InnerText;
                                            }
                                            else if (run.Elements<FieldCode>().Any())
                                            {
                                                pr += run.InnerText.Replace("\\* MERGEFORMAT", "").Trim();
                                            }
                                        }
                                    }
                                    // Every non-empty left-column string becomes a key mapped to
                                    // true.
                                    if (pr.Length > 0)
                                        values[pr] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，偶数页的页码应位于页眉左侧",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，偶数页未设置为空白(三栏)型页眉，或者偶数页的页码未位于页眉左侧",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.4.
                        wrongInfo.Add($"评分点1.4异常!({ex.Message})");
                    }

                    //1.5
                    try
                    {
                        var result = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the even header again, this time for its center column.
                            var header = Common.GetHeader(ref doc, -1, "even");
                            if (header != null)
                            {
                                foreach (var item in header.Elements<Paragraph>())
                                {
                                    OpenXmlElementList list = item.ChildElements;
                                    string pr = "";
                                    // Becomes true after a center positional tab and stays true
                                    // for the rest of the paragraph unless a right tab ends the
                                    // scan.
                                    bool hasTab = false;
                                    bool isFieldData = true;
                                    foreach (OpenXmlElement element in list)
                                    {
                                        if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Run")
                                        {
                                            Run run = (Run)element;
                                            var alignment = run.Elements<PositionalTab>().FirstOrDefault()?.Alignment?.ToString();
                                            // A center tab starts collection and is itself
                                            // skipped, while a right tab ends the paragraph's
                                            // scan. Only text between the two is kept: left text,
                                            // center tab, A, right tab, B gives A. A positional
                                            // tab of any other alignment falls through and the run
                                            // is treated like an ordinary run.
                                            if (alignment != null)
                                            {
                                                if (alignment == "center")
                                                {
                                                    hasTab = true;
                                                    continue;
                                                }
                                                else if (alignment == "right")
                                                {
                                                    break;
                                                }
                                            }
                                            // Runs after the center tab use the same field
                                            // handling as point 1.1, so a field shown in the
                                            // middle column adds its code, not its result.
                                            if (hasTab)
                                            {
                                                if (run.Elements<FieldChar>().Any())
                                                {
                                                    if (run.Elements<FieldChar>().First().FieldCharType.ToString() == "separate")
                                                    {
                                                        isFieldData = false;
                                                    }
                                                    else
                                                    {
                                                        isFieldData = true;
                                                    }
                                                }
                                                if (run.Elements<Text>().Any() && isFieldData)
                                                {
                                                    pr += run.InnerText;
                                                }
                                                else if (run.Elements<FieldCode>().Any())
                                                {
                                                    pr += run.InnerText.Replace("\\* MERGEFORMAT", "").Trim();
                                                }
                                            }
                                        }
                                        else if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.SdtRun")
                                        {
                                            // A content control counts only after the center tab.
                                            // One after the right tab is never reached, because
                                            // the loop breaks at that tab.
                                            if (hasTab)
                                            {
                                                var run = (SdtRun)element;
                                                var alias = run.SdtProperties.Elements<SdtAlias>().FirstOrDefault()?.Val?.ToString();
                                                var innerText = run.SdtContentRun?.InnerText;
                                                if (alias != null)
                                                    pr += alias;
                                                if (innerText != null)
                                                    pr += innerText;
                                            }
                                        }
                                    }
                                    // Non-empty center text becomes a key mapped to true, and a
                                    // paragraph without a center tab adds nothing.
                                    if (pr.Length > 0)
                                        values[pr] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，偶数页的页眉中间内容应设置文档的主题属性“密封技术”",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，偶数页未设置为空白(三栏)型页眉，或者偶数页页眉中间栏的内容未设置为文档的主题属性“密封技术”",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.5.
                        wrongInfo.Add($"评分点1.5异常!({ex.Message})");
                    }

                    //1.6
                    try
                    {
                        var result = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Runs the same right-column scan as point 1.2 on the even header,
                            // without 1.2's extra positional keys 2 and jc_val.
                            var header = Common.GetHeader(ref doc, -1, "even");
                            if (header != null)
                            {
                                foreach (var item in header.Elements<Paragraph>())
                                {
                                    OpenXmlElementList list = item.ChildElements;
                                    string pr = "";
                                    bool hasTab = false;
                                    bool isFieldData = true;
                                    foreach (OpenXmlElement element in list)
                                    {
                                        if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Run")
                                        {
                                            Run run = (Run)element;
                                            var alignment = run.Elements<PositionalTab>().FirstOrDefault()?.Alignment?.ToString();
                                            // Only a right-aligned positional tab opens
                                            // collection, and that tab run itself adds nothing.
                                            if (alignment != null && alignment == "right")
                                            {
                                                hasTab = true;
                                            }
                                            else
                                            {
                                                if (hasTab)
                                                {
                                                    if (run.Elements<FieldChar>().Any())
                                                    {
                                                        if (run.Elements<FieldChar>().First().FieldCharType.ToString() == "separate")
                                                        {
                                                            isFieldData = false;
                                                        }
                                                        else
                                                        {
                                                            isFieldData = true;
                                                        }
                                                    }
                                                    if (run.Elements<Text>().Any() && isFieldData)
                                                    {
                                                        pr += run.InnerText;
                                                    }
                                                    else if (run.Elements<FieldCode>().Any())
                                                    {
                                                        pr += run.InnerText.Replace("\\* MERGEFORMAT", "").Trim();
                                                    }
                                                }
                                            }
                                        }
                                        else if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.SdtRun")
                                        {
                                            // A content control after the right tab adds its alias
                                            // followed by its content text.
                                            if (hasTab)
                                            {
                                                var run = (SdtRun)element;
                                                var alias = run.SdtProperties.Elements<SdtAlias>().FirstOrDefault()?.Val?.ToString();
                                                var innerText = run.SdtContentRun?.InnerText;
                                                if (alias != null)
                                                    pr += alias;
                                                if (innerText != null)
                                                    pr += innerText;
                                            }
                                        }
                                    }
                                    // Each non-empty right-column string becomes a key mapped to
                                    // true.
                                    if (pr.Length > 0)
                                        values[pr] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，偶数页的页眉右侧内容应设置文档的备注属性“2016年第37卷第4期”",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，偶数页未设置为空白(三栏)型页眉，或者偶数页的页眉右侧栏内容未设置文档的备注属性“2016年第37卷第4期”",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.6.
                        wrongInfo.Add($"评分点1.6异常!({ex.Message})");
                    }

                    //1.7
                    try
                    {
                        var result = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the default-type header, again with argument -1. Its left
                            // column is scanned exactly as in point 1.4.
                            var header = Common.GetHeader(ref doc, -1, "default");
                            if (header != null)
                            {
                                foreach (var item in header.Elements<Paragraph>())
                                {
                                    OpenXmlElementList list = item.ChildElements;
                                    string pr = "";
                                    bool isFieldData = true;
                                    foreach (OpenXmlElement element in list)
                                    {
                                        if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.SdtRun")
                                        {
                                            var run = (SdtRun)element;
                                            var alias = run.SdtProperties.Elements<SdtAlias>().FirstOrDefault()?.Val?.ToString();
                                            var innerText = run.SdtContentRun?.InnerText;
                                            if (alias != null)
                                                pr += alias;
                                            if (innerText != null)
                                                pr += innerText;
                                        }
                                        else if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Run")
                                        {
                                            var run = (Run)element;
                                            // The first positional tab of any alignment ends the
                                            // scan, so only the left column's text is collected.
                                            if (run.Elements<PositionalTab>().Any())
                                            {
                                                break;
                                            }
                                            if (run.Elements<FieldChar>().Any())
                                            {
                                                if (run.Elements<FieldChar>().First().FieldCharType.ToString() == "separate")
                                                {
                                                    isFieldData = false;
                                                }
                                                else
                                                {
                                                    isFieldData = true;
                                                }
                                            }
                                            if (run.Elements<Text>().Any() && isFieldData)
                                            {
                                                pr += run.InnerText;
                                            }
                                            else if (run.Elements<FieldCode>().Any())
                                            {
                                                pr += run.InnerText.Replace("\\* MERGEFORMAT", "").Trim();
                                            }
                                        }
                                    }
                                    // Every non-empty left-column string becomes a key mapped to
                                    // true.
                                    if (pr.Length > 0)
                                        values[pr] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，奇数页的页眉左侧内容应设置文档的备注属性“2016年第37卷第4期”",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，奇数页未设置为空白(三栏)型页眉，或者奇数页页眉左侧栏的内容未设置文档的备注属性“2016年第37卷第4期”",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.7.
                        wrongInfo.Add($"评分点1.7异常!({ex.Message})");
                    }

                    //1.8
                    try
                    {
                        var result = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the center column of the default header, using the same scan
                            // as point 1.5.
                            var header = Common.GetHeader(ref doc, -1, "default");
                            if (header != null)
                            {
                                foreach (var item in header.Elements<Paragraph>())
                                {
                                    OpenXmlElementList list = item.ChildElements;
                                    string pr = "";
                                    bool hasTab = false;
                                    bool isFieldData = true;
                                    foreach (OpenXmlElement element in list)
                                    {
                                        if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Run")
                                        {
                                            Run run = (Run)element;
                                            var alignment = run.Elements<PositionalTab>().FirstOrDefault()?.Alignment?.ToString();
                                            // A center tab starts collection and a right tab stops
                                            // the scan. Any other positional tab alignment is
                                            // treated like an ordinary run.
                                            if (alignment != null)
                                            {
                                                if (alignment == "center")
                                                {
                                                    hasTab = true;
                                                    continue;
                                                }
                                                else if (alignment == "right")
                                                {
                                                    break;
                                                }
                                            }
                                            if (hasTab)
                                            {
                                                if (run.Elements<FieldChar>().Any())
                                                {
                                                    if (run.Elements<FieldChar>().First().FieldCharType.ToString() == "separate")
                                                    {
                                                        isFieldData = false;
                                                    }
                                                    else
                                                    {
                                                        isFieldData = true;
                                                    }
                                                }
                                                if (run.Elements<Text>().Any() && isFieldData)
                                                {
                                                    pr += run.InnerText;
                                                }
                                                else if (run.Elements<FieldCode>().Any())
                                                {
                                                    pr += run.InnerText.Replace("\\* MERGEFORMAT", "").Trim();
                                                }
                                            }
                                        }
                                        else if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.SdtRun")
                                        {
                                            if (hasTab)
                                            {
                                                var run = (SdtRun)element;
                                                var alias = run.SdtProperties.Elements<SdtAlias>().FirstOrDefault()?.Val?.ToString();
                                                var innerText = run.SdtContentRun?.InnerText;
                                                if (alias != null)
                                                    pr += alias;
                                                if (innerText != null)
                                                    pr += innerText;
                                            }
                                        }
                                    }
                                    // Each non-empty center string becomes a key mapped to true.
                                    if (pr.Length > 0)
                                        values[pr] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，奇数页的页眉中间内容应设置文档的作者∙文档的标题属性“王志远·法兰密封装配技术分析”",
                            TotalScore = 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，奇数页未设置为空白(三栏)型页眉，或者奇数页的页眉中间栏内容未设置为文档的作者∙文档的标题属性“王志远·法兰密封装配技术分析”",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.8.
                        wrongInfo.Add($"评分点1.8异常!({ex.Message})");
                    }

                    //1.9
                    try
                    {
                        var result = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the right column of the default header, using the same scan as
                            // points 1.2 and 1.6. For a page number the key is the field code,
                            // such as PAGE, not the printed number.
                            var header = Common.GetHeader(ref doc, -1, "default");
                            if (header != null)
                            {
                                foreach (var item in header.Elements<Paragraph>())
                                {
                                    OpenXmlElementList list = item.ChildElements;
                                    string pr = "";
                                    bool hasTab = false;
                                    bool isFieldData = true;
                                    foreach (OpenXmlElement element in list)
                                    {
                                        if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Run")
                                        {
                                            Run run = (Run)element;
                                            var alignment = run.Elements<PositionalTab>().FirstOrDefault()?.Alignment?.ToString();
                                            // Only a right-aligned positional tab opens
                                            // collection, and that tab run itself adds nothing.
                                            if (alignment != null && alignment == "right")
                                            {
                                                hasTab = true;
                                            }
                                            else
                                            {
                                                if (hasTab)
                                                {
                                                    if (run.Elements<FieldChar>().Any())
                                                    {
                                                        if (run.Elements<FieldChar>().First().FieldCharType.ToString() == "separate")
                                                        {
                                                            isFieldData = false;
                                                        }
                                                        else
                                                        {
                                                            isFieldData = true;
                                                        }
                                                    }
                                                    if (run.Elements<Text>().Any() && isFieldData)
                                                    {
                                                        pr += run.InnerText;
                                                    }
                                                    else if (run.Elements<FieldCode>().Any())
                                                    {
                                                        pr += run.InnerText.Replace("\\* MERGEFORMAT", "").Trim();
                                                    }
                                                }
                                            }
                                        }
                                        else if (element.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.SdtRun")
                                        {
                                            if (hasTab)
                                            {
                                                var run = (SdtRun)element;
                                                var alias = run.SdtProperties.Elements<SdtAlias>().FirstOrDefault()?.Val?.ToString();
                                                var innerText = run.SdtContentRun?.InnerText;
                                                if (alias != null)
                                                    pr += alias;
                                                if (innerText != null)
                                                    pr += innerText;
                                            }
                                        }
                                    }
                                    // Each non-empty right-column string becomes a key mapped to
                                    // true.
                                    if (pr.Length > 0)
                                        values[pr] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，奇数页的页码应位于页眉右侧",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，奇数页未设置为空白(三栏)型页眉，或者奇数页页眉的右侧栏未设置页码",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 1.9.
                        wrongInfo.Add($"评分点1.9异常!({ex.Message})");
                    }

                    // The answer copy is closed first. This close is reached only on the path
                    // where its Open returned true.
                    Common.Close(ref answer_doc_1);
                }
                // Runs whether or not the answer copy opened, so the user file is released before
                // Word2 is processed.
                Common.Close(ref user_doc_1);
            }

            //2.1
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
            {
                // Word2 follows the same rule as Word1: if its answer copy fails to open, its six
                // points are skipped and only the user document is closed.
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                {
                    // The Word2 points follow the same per-point try pattern, so one failing point
                    // does not stop the others.
                    try
                    {
                        var result = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Here headers are located by a text string plus 1 and a header type.
                            // The three calls use three different strings together with first,
                            // even and default.
                            var header = Common.GetHeader(ref doc, "企业质量管理浅析", 1, "first");
                            if (header != null)
                            {
                                // The header's text is all of its paragraphs' trimmed texts joined
                                // with no separator. Paragraphs "A " and " B" give AB, and an
                                // empty paragraph adds nothing.
                                var list = header.Descendants<Paragraph>();
                                string s = "";
                                foreach (var item in list)
                                {
                                    s += item.InnerText.Trim();
                                }
                                // JObject.Add throws on an existing key, but keys 1, 2 and 3 are
                                // distinct. A header that is not found simply leaves its key
                                // absent.
                                values.Add("1", s);
                            }
                            // The variable header is reused for the even-type header of the
                            // section found by the second string.
                            header = Common.GetHeader(ref doc, "有人说：产量是“钱”", 1, "even");
                            if (header != null)
                            {
                                var list = header.Descendants<Paragraph>();
                                string s = "";
                                foreach (var item in list)
                                {
                                    s += item.InnerText.Trim();
                                }
                                values.Add("2", s);
                            }
                            // The default-type header of the section found by the third string
                            // becomes key 3.
                            header = Common.GetHeader(ref doc, "持续改进对企业的生存和发展", 1, "default");
                            if (header != null)
                            {
                                var list = header.Descendants<Paragraph>();
                                string s = "";
                                foreach (var item in list)
                                {
                                    s += item.InnerText.Trim();
                                }
                                values.Add("3", s);
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // The template contains a {userValue} placeholder, which ScorePoint
                            // receives as written.
                            Description = "Word2.docx中，目录页应添加首页页眉“质量管理”",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，目录页页眉内容未设置正确，当前目录页页眉内容为“{userValue}”",
                        };
                        // Recorded the same way as the Word1 points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 2.1.
                        wrongInfo.Add($"评分点2.1异常!({ex.Message})");
                    }

                    //2.2
                    try
                    {
                        var result = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the same first-type header as point 2.1.
                            var header = Common.GetHeader(ref doc, "企业质量管理浅析", 1, "first");
                            if (header != null)
                            {
                                // The first paragraph whose text contains 质量管理 supplies jc_val
                                // through the ref overload of GetParagraphStyleProperties, which
                                // writes straight into values. If no paragraph matches, jc_val is
                                // not set.
                                var list = header.Descendants<Paragraph>().Where(p => p.InnerText.Contains("质量管理"));
                                var p1 = list.FirstOrDefault();
                                if (p1 != null)
                                {
                                    Common.GetParagraphStyleProperties(ref doc, p1, new List<string>() { "jc_val"}, ref values);
                                }
                                // Key 1 repeats the text check from 2.1 for this header, so this
                                // point compares the header text as well as its alignment.
                                var list1 = header.Descendants<Paragraph>();
                                string s = "";
                                foreach (var item in list1)
                                {
                                    s += item.InnerText.Trim();
                                }
                                values.Add("1", s);
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，目录页页眉“质量管理”应设置为居中对齐",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，目录页页眉内容的对齐方式未设置为居中对齐，当前页眉内容的对齐方式为“{userValue}”",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 2.2.
                        wrongInfo.Add($"评分点2.2异常!({ex.Message})");
                    }

                    //2.3
                    try
                    {
                        var result = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only the first paragraph of the default footer of the section found
                            // by this string is read, and only its jc_val.
                            var footer = Common.GetFooter(ref doc, "有人说：产量是“钱”", 1, "default");
                            Paragraph paragraph = footer?.Descendants<Paragraph>().FirstOrDefault();
                            if (paragraph != null)
                                Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string>() { "jc_val" }, ref values);

                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，页码应设置在文档底部靠右",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，未插入页码，或者页码未设置在文档底部靠右",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 2.3.
                        wrongInfo.Add($"评分点2.3异常!({ex.Message})");
                    }

                    //2.4
                    try
                    {
                        var result = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the same footer paragraph as point 2.3, this time asking for
                            // its text with field codes.
                            var footer = Common.GetFooter(ref doc, "有人说：产量是“钱”", 1, "default");
                            Paragraph paragraph = footer?.Descendants<Paragraph>().FirstOrDefault();
                            if (paragraph != null)
                                Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string>() { "text_with_field_codes" }, ref values);
                            // The JObject indexer returns null for a missing key, which happens
                            // when no footer paragraph was found. The text of \*Arabic is removed
                            // first, and then every space. A value like "第 PAGE \*Arabic 页 共
                            // NUMPAGES \*Arabic 页" becomes 第PAGE页共NUMPAGES页. Because spaces are
                            // removed only after that Replace, a switch written as "\* Arabic"
                            // stays in the result as \*Arabic.
                            if (values["text_with_field_codes"] != null)
                                values["text_with_field_codes"] = values["text_with_field_codes"].ToString().Replace("\\*Arabic", "").Replace(" ", "");
                            else
                            {
                                // Storing an empty string keeps the key present, so a missing
                                // footer is compared as an empty value, not as a missing key.
                                values["text_with_field_codes"] = "";
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，页码的形式应设置为“第几页共几页”，应能自动更新",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，未插入页码，或者页码的形式未设置为“第几页共几页”",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 2.4.
                        wrongInfo.Add($"评分点2.4异常!({ex.Message})");
                    }

                    //2.5
                    try
                    {
                        var result = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The first paragraph of the first-type footer of the section found by
                            // the first string supplies text_no_field.
                            var footer = Common.GetFooter(ref doc, "企业质量管理浅析", 1, "first");
                            Paragraph paragraph = footer?.Descendants<Paragraph>().FirstOrDefault();
                            if (paragraph != null)
                                Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string>() { "text_no_field" }, ref values);
                            // If no paragraph was found or the key was not written, an empty
                            // string is added, so the key is always compared.
                            if (values["text_no_field"] == null)
                            {
                                values.Add("text_no_field", "");
                            }
                            // The default footer of the section found by the second string is read
                            // into a separate JObject, so its keys stay out of values.
                            var footer2 = Common.GetFooter(ref doc, "有人说：产量是“钱”", 1, "default");
                            Paragraph paragraph2 = footer2?.Descendants<Paragraph>().FirstOrDefault();
                            JObject jObject = new JObject();
                            if (paragraph2 != null)
                                Common.GetParagraphStyleProperties(ref doc, paragraph2, new List<string>() { "text" }, ref jObject);
                            // Only a non-blank text adds the key text, with the value true. A
                            // blank or missing footer text leaves the key absent.
                            if (jObject["text"] != null && jObject["text"].ToString().Trim().Length>0)
                            {
                                values.Add("text", true);
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // This point uses the mode whose name shows every false property, so
                            // both the first-page footer check and the text check can be reported.
                            Description = "Word2.docx中，目录页不显示页码且不计入总页数",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "Word2.docx中，目录页不显示页码且不计入总页数",
                        };
                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 2.5.
                        wrongInfo.Add($"评分点2.5异常!({ex.Message})");
                    }

                    //2.6
                    try
                    {
                        var result = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // values is replaced by the section properties of the section found by
                            // this string, which works because values is a ref parameter. That
                            // call must come before any key is added, or the added keys would be
                            // lost.
                            values = GetPrs.GetSectionProperties(ref doc, "有人说：产量是“钱”", 1, new List<string>()
                            {
                                "pgNumType_start"
                            });
                            // A section with no pgNumType_start is treated as if it had start 1.
                            // The same rule applies to whichever document the lambda is given.
                            if (values["pgNumType_start"] == null)
                            {
                                values["pgNumType_start"] = "1";
                            }
                            // The first paragraph of that section's default footer is searched for
                            // a page field.
                            var footer = Common.GetFooter(ref doc, "有人说：产量是“钱”", 1, "default");
                            Paragraph paragraph = footer?.Descendants<Paragraph>().FirstOrDefault();
                            if (paragraph != null)
                            {
                                // This overload returns a new JObject instead of writing into
                                // values.
                                var style = Common.GetParagraphStyleProperties( paragraph, new List<string>() { "all_field_codes" });
                                // Writes the returned style object to standard output. It has no
                                // effect on the score.
                                Console.WriteLine(style);
                                // Searches for PAGE without braces, unlike point 1.3's {PAGE}, so
                                // any code containing that text matches, NUMPAGES included. If the
                                // lookup yields a null reference, ToString throws and the catch
                                // below records the exception instead of scoring the point.
                                if (style["all_field_codes"].ToString().Contains("PAGE"))
                                {
                                    // all_field_codes is only ever added as true. When no page
                                    // field is found the key stays absent.
                                    values.Add("all_field_codes", true);
                                }
                            }

                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，正文页码从第1页开始",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，未插入正文页码，或者正文的页码未从第1页开始",
                        };

                        // Recorded the same way as the earlier points.
                        data.Add(result.getResult());
                        totalScore += result.getUserScore();
                        foreach (var item in result.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is tagged with the point id 2.6.
                        wrongInfo.Add($"评分点2.6异常!({ex.Message})");
                    }

                    // The Word2 answer copy is closed first, and only on the path where its Open
                    // returned true.
                    Common.Close(ref answer_doc_2);
                }
                // Runs whether or not the Word2 answer copy opened.
                Common.Close(ref user_doc_2);
            }

            //存储data
            if (data.HasValues)
                result.Add("data", data);
            //存储 openDocErrors
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            //存储错误信息
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            //存储总分
            result.Add("Count", data.Count);
            // Score is the sum of getUserScore over every point that completed, and points that
            // threw add nothing to it.
            result.Add("Score", totalScore);
            // Style is a constant that Check adds to every result.
            result.Add("Style", "Table");
            // data, OpenDocErrors and WrongInfo appear only when they are non-empty, while Count,
            // Score and Style are added unconditionally. If neither user file opens, the result
            // still carries Count 0 and Score 0.
            return result;
        }
    }
}
