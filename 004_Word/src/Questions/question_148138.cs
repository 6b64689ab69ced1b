/*
 * Grades two Word tasks by opening each user document together with its answer document and
 * running six score points: five on Word1.docx and one on Word2.docx. Each private
 * CheckCustomProperties* method reads a set of key paragraphs from one document and writes what it
 * finds into a JObject. Check passes that method, both documents and Mode.EQUAL to
 * CheckPrs.CheckCustomProperties, and wraps the outcome in a ScorePoint. Results, score, messages
 * and open failures collect in the instance fields, which Check assembles into one JObject.
 * Documents open in nested pairs and close answer-first, and a task whose user or answer file
 * fails to open adds no score points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using Wp = DocumentFormat.OpenXml.Wordprocessing;
using D = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Word.Utils;

namespace Word.Questions
{
    class question_148138
    {
        /// <summary>
        /// Final JObject returned by Check, which adds the data, OpenDocErrors, WrongInfo, Count,
        /// Score and Style keys at its end. Check adds to this and the fields below without
        /// clearing them first.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();

        /// <summary>
        /// Holds one getResult() entry per score point that completed without throwing; its count
        /// becomes Count in the result.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray data = new Newtonsoft.Json.Linq.JArray();

        /// <summary>
        /// Passed by ref to every Common.Open call, so open failures collect here; it is added to
        /// the result only when it is non-empty.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();

        /// <summary>
        /// Collects the messages from each point's getWrongInfo(), plus one line holding the
        /// exception message for each score point that threw.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();

        // 保存用户得分
        private double totalScore = 0;

        // 每一题要处理的文档的生命
        private const string user_file_1 = "Word1.docx";
        /// <summary>
        /// User and answer files share the same name and are told apart only by the folder path
        /// passed to Common.Open.
        /// </summary>
        private const string answer_file_1 = "Word1.docx";
        private const string user_file_2 = "Word2.docx";
        private const string answer_file_2 = "Word2.docx";

        /// <summary>
        /// Each document is opened and closed within Check's block for its own task.
        /// </summary>
        private WordprocessingDocument user_doc_1, answer_doc_1, user_doc_2, answer_doc_2;


        //评分点所需要的函数们
        /*
         1.1
        */
        private void CheckCustomProperties(ref WordprocessingDocument doc, ref JObject values)
        {
            // Only the keys are read; the value 1 is never used. Each key is the text searched for
            // to find its paragraph.
            var examples = new JObject
            {
                { "中文名称", 1 },
                { "外文名称", 1 },
                { "行政区类别", 1 },
                { "地理位置", 1 },
                { "人口密度", 1 },
                
            };
            foreach (var item in examples)
            {
                // Looks up the paragraph for each key through Common.GetParagraph in Text match
                // mode.
                var paragraph = new MyParagraph(Common.GetParagraph(ref doc, item.Key, 1, Common.MatchMode.Text));
                // True only when a paragraph was found and it has no hyperlink element. A missing
                // paragraph therefore scores the same as one that still holds a link.
                values[item.Key] = !paragraph.isNull() && !paragraph.HasElement("hyperlink");
            }
        }

        /*
         1.2
        */
        private void CheckCustomProperties32(ref WordprocessingDocument doc, ref JObject values)
        {
            var examples = new JObject
            {
                { "中文名称", 1 },
                { "外文名称", 1 },
                { "行政区类别", 1 },
                { "地理位置", 1 },
                { "面积", 1 },
                { "人口", 1 },
                { "人口密度", 1 }
            };
            foreach (var item in examples)
            {
                var paragraph = new MyParagraph(Common.GetParagraph(ref doc, item.Key, 1, Common.MatchMode.Text));
                // Takes the first tab element of the paragraph. Points 1.3 and 1.4 take the second
                // and third, so each point checks one tab stop across the same seven paragraphs.
                var tab = paragraph.Element("tab", 1);
                // Stores val, leader and pos under the paragraph's key text, each as whatever
                // tab.Value returns for that attribute.
                values[item.Key] = new JObject
                {
                    { "val" , tab.Value("val") },
                    { "leader" , tab.Value("leader") },
                    { "pos" , tab.Value("pos") }
                };
            }
        }

        /*
         1.3
        */
        private void CheckCustomProperties33(ref WordprocessingDocument doc, ref JObject values)
        {
            var examples = new JObject
            {
                { "中文名称", 1 },
                { "外文名称", 1 },
                { "行政区类别", 1 },
                { "地理位置", 1 },
                { "面积", 1 },
                { "人口", 1 },
                { "人口密度", 1 }
            };
            foreach (var item in examples)
            {
                var paragraph = new MyParagraph(Common.GetParagraph(ref doc, item.Key, 1, Common.MatchMode.Text));
                // Second tab element of the same seven paragraphs; the recorded attributes are the
                // same as in 1.2.
                var tab = paragraph.Element("tab", 2);
                values[item.Key] = new JObject
                {
                    { "val" , tab.Value("val") },
                    { "leader" , tab.Value("leader") },
                    { "pos" , tab.Value("pos") }
                };
            }
        }

        /*
         1.4
        */
        private void CheckCustomProperties34(ref WordprocessingDocument doc, ref JObject values)
        {
            var examples = new JObject
            {
                { "中文名称", 1 },
                { "外文名称", 1 },
                { "行政区类别", 1 },
                { "地理位置", 1 },
                { "面积", 1 },
                { "人口", 1 },
                { "人口密度", 1 }
            };
            foreach (var item in examples)
            {
                var paragraph = new MyParagraph(Common.GetParagraph(ref doc, item.Key, 1, Common.MatchMode.Text));
                // Third tab element; it uses the same keys and attributes as 1.2 and 1.3.
                var tab = paragraph.Element("tab", 3);
                values[item.Key] = new JObject
                {
                    { "val" , tab.Value("val") },
                    { "leader" , tab.Value("leader") },
                    { "pos" , tab.Value("pos") }
                };
            }
        }

        /*
         1.5
        */
        private void CheckCustomProperties35(ref WordprocessingDocument doc, ref JObject values)
        {
            // Each string is the visible text of one paragraph with its tabs removed. A tab
            // element adds nothing to a paragraph's InnerText, so Contains still matches a
            // paragraph that has tabs in it.
            var examples = new List<string>
            {
                "中文名称柏林气候条件温带大陆性气候",
                "外文名称Berlin著名景点国会大厦，勃兰登堡门等",
                "行政区类别首都机场柏林泰格尔机场",
                "地理位置德国东北部火车站柏林中央火车站",
                "面积891.85 Km2时区UTC+1",
                "人口356万(2014年末）夏令时间UTC+2",
                "人口密度4000人/Km2著名大学洪堡大学、自由大学"
            };

            // Only direct child paragraphs of the body are searched, so paragraphs nested in
            // tables or other containers are not matched.
            var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Wp.Paragraph>();

            foreach (var text in examples)
            {
                // Takes the first paragraph whose text contains the example. If no paragraph does,
                // nothing is recorded for that example.
                var p = paragraphs.Where(para => para.InnerText.Contains(text)).FirstOrDefault();
                // This local string is not the result field. It rebuilds the paragraph's text with
                // tab positions marked.
                string result = "";
                if (p != null)
                {
                    // For each run, the first Text element is added and then "tab" if the run has
                    // any tab. A run holding both therefore always yields its text before "tab".
                    // For example, runs "中文名称", a tab run and "柏林" give "中文名称tab柏林".
                    foreach (Wp.Run r in p.Descendants<Wp.Run>())
                    {
                        result += r.Elements<Wp.Text>().FirstOrDefault()?.InnerText;
                        if (r.Elements<Wp.TabChar>().Any())
                        {
                            result += "tab";
                        }
                    }
                    // The rebuilt string itself is the key. The keys recorded therefore depend on
                    // where the tabs sit in each document, not on the example list.
                    values[result] = true;
                }
            }
        }

        /*
         2.1
        */
        private void CheckCustomProperties21(ref WordprocessingDocument doc, ref JObject values)
        {
            // Each entry is a time range followed by a schedule item and finds one paragraph under
            // the schedule heading.
            var examples = new List<string>
            {
                "13:30~14:00签到",
                "14:00~14:20董事长致辞",
                "14:20~14:40特邀嘉宾致辞",
                "14:40~16:40节目表演、抽奖",
                "16:40~17:00休息",
                "17:00~19:00晚宴",
            };

            var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Wp.Paragraph>();
            

            foreach (var text in examples)
            {
                var p = paragraphs.Where(para => para.InnerText.Contains(text)).FirstOrDefault();
                // Properties are fetched from GetPrs for every example, even when no paragraph
                // matches below. The list asks only for tabs_tab_val.
                var values1 = GetPrs.GetParagraphStyleProperties(ref doc, text, 1, new List<string> { "tabs_tab_val"}, Common.MatchMode.Text);
                string result = "";
                if (p != null)
                {
                    foreach (Wp.Run r in p.Descendants<Wp.Run>())
                    {
                        result += r.Elements<Wp.Text>().FirstOrDefault()?.InnerText;
                        if(r.Elements<Wp.TabChar>().Any())
                        {
                            result += "tab";
                        }
                    }
                    // Adds the text with tab markers as an extra key beside the style properties,
                    // for example "13:30~14:00tab签到" when a tab run separates the time from the
                    // item.
                    values1.Add(result, true);
                }
                // Added even when p is null, in which case it holds only the GetPrs properties.
                values.Add(text, values1);
            }
        }


        /*
         * check是必须的
         */
        public string Availability()
        {
            // Returns a fixed string and reads no file or state.
            return "available";
        }
        /*
         * 检测函数的返回说明：
         需要返回找到的题目总数
         第一块绿色：放置的是关键的评分数据，以便后续数据分析;
         第二块红色：放置的是doc的打开错误，不上传，可以打印出来放在日志中;
         第三块黄色：放置的是错误原因，如果拿不到，则错误类型，将传递给后续的程序，最后放置到js文件中，由网站的程序写到日志库中，供项目组成员查看;
         第四块蓝色：总数和分数必须返回;
         */
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {


            // 第一题

            // 打开文档
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, checkEdited: false))
            {
                // The answer document is opened only after the user document opened. If the answer
                // fails to open, the user document is still closed below.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, checkEdited: false))
                {
                    try
                    {
                        // Each score point sits in its own try block, so an exception only records
                        // a message and the later points still run. A point that throws adds
                        // nothing to data or totalScore.
                        ScorePoint point = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_1,
                                                           ref answer_doc_1,
                                                           CheckCustomProperties,
                                                           CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，标题“柏林”下方所有蓝色文字应“取消超链接”",
                            TotalScore = 5.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "未取消段落“{key}”中的所有超链接"
                        };
                        data.Add(point.getResult());
                        // Adds the user's points for this check. The TotalScore values of all six
                        // points sum to 100 (5+25+25+25+10+10).
                        totalScore += point.getUserScore();

                        foreach (string e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message keeps the score point number so the failure can be traced in
                        // WrongInfo.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint point = new ScorePoint("1.2",
                            CheckPrs.CheckCustomProperties(ref user_doc_1,
                                                           ref answer_doc_1,
                                                           CheckCustomProperties32,
                                                           CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，应设置并应用段落制表位：8字符，左对齐，第5个前导符样式",
                            TotalScore = 25.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "段落“{key}”的第1个制表位设置错误"
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();

                        foreach (string e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint point = new ScorePoint("1.3",
                            CheckPrs.CheckCustomProperties(ref user_doc_1,
                                                           ref answer_doc_1,
                                                           CheckCustomProperties33,
                                                           CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，应设置并应用段落制表位：18字符，左对齐，无前导符",
                            TotalScore = 25.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "段落“{key}”的第2个制表位设置错误"
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();

                        foreach (string e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint point = new ScorePoint("1.4",
                            CheckPrs.CheckCustomProperties(ref user_doc_1,
                                                           ref answer_doc_1,
                                                           CheckCustomProperties34,
                                                           CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，应设置并应用段落制表位：28字符，左对齐，第5个前导符样式",
                            TotalScore = 25.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "段落“{key}”的第3个制表位设置错误"
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();

                        foreach (string e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The description and template contain no {key}, so every failure message
                        // for 1.5 is the same text.
                        ScorePoint point = new ScorePoint("1.5",
                            CheckPrs.CheckCustomProperties(ref user_doc_1,
                                                           ref answer_doc_1,
                                                           CheckCustomProperties35,
                                                           CheckPrs.Mode.EQUAL))
                        {
                            Description = "未在适当位置设置制表符",
                            TotalScore = 10.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "未在适当位置设置制表符"
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();

                        foreach (string e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    // The answer document closes before the user document, in reverse order of
                    // opening.
                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }


            // 第二题
            // 打开文档
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, checkEdited: false))
            {
                // Same nesting as task one: Word2.docx from the answer folder opens only if the
                // user's Word2.docx opened.
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, checkEdited: false))
                {
                    try
                    {
                        // The only score point for Word2.docx; it compares the nested per-time
                        // objects built by CheckCustomProperties21.
                        ScorePoint point = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_2,
                                                           ref answer_doc_2,
                                                           CheckCustomProperties21,
                                                           CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，“附：联谊会流程”下方的时间和后续文本之间应添加右对齐的制表符",
                            TotalScore = 10.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "未在时间“{key}”和后续文本之间添加右对齐的制表符"
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();

                        foreach (string e in point.getWrongInfo())
                        {
                            wrongInfo.Add(e);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // Closed here whether or not point 2.1 threw, because the exception is caught
                    // above.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }



            // data is added only when at least one point produced a result. Count and Score below
            // are always present, for example 0 and 0 when no file opened.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            // 这三项可以没有
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of score points that completed, at most six, not the number
            // defined.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);

            // Style is a fixed value added to every result.
            result.Add("Style", "Table");

            return result;
        }
    }
}
