/*
 * Grades tab-stop work in one Word document by comparing the user's file with an answer file and
 * returning a JSON report. Check opens the user document and then the answer document through
 * Common.Open. Only when both open does it run four score points, each in its own try block, so a
 * point that throws just adds an error line and the others still run. Points 1.1 to 1.3 read the
 * first, second and third tab stop of seven labelled paragraphs. Point 1.4 checks where tab
 * characters sit in the text of seven full lines. Scores, results and messages collect in instance
 * fields, which the end of Check folds into the returned object.
 */
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Office2013.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Availability only reports readiness; Check does all document work and fills the instance
    /// fields below, so an instance carries state from one grading run.
    /// </summary>
    class question_154578
    {
        /// <summary>
        /// Sum of getUserScore over the score points whose blocks finish without throwing; a point
        /// that throws adds nothing. Each of the four points declares TotalScore 25.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// Document names passed to Common.Open together with the caller's path; all three name the
        /// same file, so the user and answer copies are told apart only by the path they come from.
        /// </summary>
        private const string user_file = "WPS文字1.docx";
        private const string source_file = "WPS文字1.docx";
        private const string answer_file = "WPS文字1.docx";

        /// <summary>
        /// Filled by Common.Open through ref and released by Common.Close; the answer document is
        /// closed inside the user document's block, so it closes first.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;

        /// <summary>
        /// Accumulators shared by every score point: data takes each point's result, openDocErrors
        /// is written by Common.Open, and wrongInfo takes messages and exception notes. Nothing
        /// clears them, and JObject.Add throws on a property name that already exists, so a second
        /// Check on the same instance fails at the result keys; use a new instance for each check.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();


        /// <summary>
        /// Returns a fixed string and opens no document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns a JObject that always has Count, Score and Style, and has data, OpenDocErrors
        /// and WrongInfo only when those collections have entries.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // If the user document does not open, no point is graded and the result holds Count 0,
            // Score 0 and whatever Common.Open put into openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {

                // Tried only after the user document has opened; a failure here also skips every
                // point but still closes the user document below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    #region 评分点1.1
                    try
                    {
                        // The lambda fills values from whichever document it is handed;
                        // CheckCustomProperties gets both documents and Mode.EQUAL, and
                        // getUserData later yields the user document's entries under the same keys
                        // the lambda wrote.
                        ScorePoint point = new ScorePoint(
                           id: "1.1",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Serves only as an ordered list of keys; the value 1 is never
                                // read. Each key is the label at the start of one line, and
                                // Common.GetParagraph is asked for the paragraph by that label.
                                JObject customKeys = new JObject();
                                customKeys.Add("中文名称", 1);
                                customKeys.Add("外文名称", 1);
                                customKeys.Add("行政区类别", 1);
                                customKeys.Add("地理位置", 1);
                                customKeys.Add("面积", 1);
                                customKeys.Add("人口", 1);
                                customKeys.Add("人口密度", 1);
                                foreach (var item in customKeys)
                                {
                                    MyParagraph memyParagraph = new MyParagraph(Common.GetParagraph(ref doc, item.Key));
                                    // Element("tab", 1) takes the first tab stop of the paragraph;
                                    // points 1.2 and 1.3 pass 2 and 3. Its val, leader and pos
                                    // become one entry, so the right position with a different
                                    // leader still gives a different entry from the answer's.
                                    MyOpenXmlElement tab = memyParagraph.Element("tab",1);
                                    values[item.Key] = new JObject
                                    {
                                        { "val",tab.Value("val")},
                                        { "leader",tab.Value("leader")},
                                        { "pos",tab.Value("pos")}
                                    };
                                }
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "WPS文字1.docx中，应设置并应用段落制表位：8字符，左对齐，第5个前导符样式",
                            TotalScore = 25,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第1个制表位未设置为：8字符，左对齐，第5个前导符样式"
                        };
                        // Replaces the message when a label's user entry has val, leader and pos
                        // all empty, taken as that paragraph having no tab stop; the break means
                        // only the first such label is named.
                        foreach (var item in point.getUserData())
                        {
                            // This local hides the data field only inside the loop; data.Add after
                            // the loop goes to the field.
                            JObject data = item.Value.ToObject<JObject>();
                            // All three must be empty; an entry with just a position but no leader
                            // keeps the WrongInfoTemplate set above.
                            if (data["val"].ToString().Length == 0 && data["leader"].ToString().Length == 0 && data["pos"].ToString().Length == 0)
                            {
                                string key = item.Key.ToString();
                                point.setWrongInfoTemplet("当前段落“" + key + "”未设置制表位");
                                break;
                            }
                        }
                        // Results are appended in point order, so data runs 1.1 to 1.4 without any
                        // point whose block threw, and Count below equals its length.
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string i in point.getWrongInfo()) { wrongInfo.Add(i); }
                    }
                    catch (System.Exception e)
                    {
                        // Only the point id and exception text are recorded; nothing goes to data
                        // for this point, so it adds no score and no result row.
                        wrongInfo.Add("评分点" + "1.1" + "异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点1.2
                    try
                    {
                        ScorePoint point = new ScorePoint(
                           id: "1.2",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject customKeys = new JObject();
                               customKeys.Add("中文名称", 1);
                               customKeys.Add("外文名称", 1);
                               customKeys.Add("行政区类别", 1);
                               customKeys.Add("地理位置", 1);
                               customKeys.Add("面积", 1);
                               customKeys.Add("人口", 1);
                               customKeys.Add("人口密度", 1);
                               foreach (var item in customKeys)
                               {
                                   MyParagraph memyParagraph = new MyParagraph(Common.GetParagraph(ref doc, item.Key));
                                   // Same reading as 1.1 but of the second tab stop of each
                                   // labelled paragraph, compared with the answer file's second
                                   // tab stop.
                                   MyOpenXmlElement tab = memyParagraph.Element("tab",2);
                                   values[item.Key] = new JObject
                                    {
                                        { "val",tab.Value("val")},
                                        { "leader",tab.Value("leader")},
                                        { "pos",tab.Value("pos")}
                                    };
                               }
                           }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "WPS文字1.docx中，应设置并应用段落制表位：18字符，左对齐，无前导符",
                            TotalScore = 25,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第2个制表位未设置为：18字符，左对齐，无前导符"
                        };
                        foreach (var item in point.getUserData())
                        {
                            JObject data = item.Value.ToObject<JObject>();
                            // All three empty is treated as the paragraph having no second tab
                            // stop, and the message names the first such label.
                            if (data["val"].ToString().Length == 0 && data["leader"].ToString().Length == 0 && data["pos"].ToString().Length == 0)
                            {
                                string key = item.Key.ToString();
                                point.setWrongInfoTemplet("当前段落“" + key + "”未设置第2个制表位");
                                break;
                            }
                        }
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string i in point.getWrongInfo()) { wrongInfo.Add(i); }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点" + "1.2" + "异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点1.3
                    try
                    {
                        ScorePoint point = new ScorePoint(
                           id: "1.3",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               JObject customKeys = new JObject();
                               customKeys.Add("中文名称", 1);
                               customKeys.Add("外文名称", 1);
                               customKeys.Add("行政区类别", 1);
                               customKeys.Add("地理位置", 1);
                               customKeys.Add("面积", 1);
                               customKeys.Add("人口", 1);
                               customKeys.Add("人口密度", 1);
                               foreach (var item in customKeys)
                               {
                                   MyParagraph memyParagraph = new MyParagraph(Common.GetParagraph(ref doc, item.Key));
                                   // Third tab stop of each labelled paragraph, read the same way
                                   // as in 1.1.
                                   MyOpenXmlElement tab = memyParagraph.Element("tab",3);
                                   values[item.Key] = new JObject
                                    {
                                        { "val",tab.Value("val")},
                                        { "leader",tab.Value("leader")},
                                        { "pos",tab.Value("pos")}
                                    };
                               }
                           }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "WPS文字1.docx中，应设置并应用段落制表位：28字符，左对齐，第5个前导符样式",
                            TotalScore = 25,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第3个制表位未设置为：28字符，左对齐，第5个前导符样式"
                        };
                        foreach (var item in point.getUserData())
                        {
                            JObject data = item.Value.ToObject<JObject>();
                            if (data["val"].ToString().Length == 0 && data["leader"].ToString().Length == 0 && data["pos"].ToString().Length == 0)
                            {
                                string key = item.Key.ToString();
                                point.setWrongInfoTemplet("当前段落“" + key + "”未设置第3个制表位");
                                break;
                            }
                        }
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string i in point.getWrongInfo()) { wrongInfo.Add(i); }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点" + "1.3" + "异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点1.4
                    try
                    {
                        ScorePoint point = new ScorePoint(
                           id: "1.4",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // Expected text of each whole line without its tab characters;
                               // Paragraph.InnerText takes no text from tab characters, so these
                               // strings still match lines that contain tabs.
                               List<string> customKeys = new List<string>();
                               customKeys.Add("中文名称柏林气候条件温带大陆性气候");
                               customKeys.Add("外文名称Berlin著名景点国会大厦，勃兰登堡门等");
                               customKeys.Add("行政区类别首都机场柏林泰格尔机场");
                               customKeys.Add("地理位置德国东北部火车站柏林中央火车站");
                               customKeys.Add("面积891.85 Km2时区UTC+1");
                               customKeys.Add("人口356万(2014年末）夏令时间UTC+2");
                               customKeys.Add("人口密度4000人/Km2著名大学洪堡大学、自由大学");

                               //获取文档中所有段落
                               IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                               // Only paragraphs that are direct children of Body are searched, so
                               // lines inside table cells are not found; a line with no matching
                               // paragraph adds no entry to values.
                               foreach (var item in customKeys)
                               {
                                    //获取满足条件的paragraph
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph paragraph = paragraphs.Where(p => p.InnerText.Contains(item)).FirstOrDefault();
                                    // Rebuilds the line from its runs, writing the literal word
                                    // tab where a run holds a tab character. Example: runs 中文名称, a
                                    // tab, 柏林 give 中文名称tab柏林. Only the first Text of each run is
                                    // read, and a run's text is written before its tab whatever
                                    // their order inside the run.
                                    string userText = "";
                                    if (paragraph != null)
                                    {
                                        // Descendants also reaches runs nested inside other
                                        // elements of the paragraph, in document order.
                                        foreach (var run in paragraph.Descendants<DocumentFormat.OpenXml.Wordprocessing.Run>())
                                        {
                                            userText += run.Elements<DocumentFormat.OpenXml.Wordprocessing.Text>().FirstOrDefault()?.InnerText;

                                            //判断当前run块是否包含制表符
                                            if (run.Elements<DocumentFormat.OpenXml.Wordprocessing.TabChar>().Any())
                                            {
                                                userText +="tab";
                                            }
                                        }
                                        // The rebuilt text itself is the key, so the user's and
                                        // answer's entries line up only when both the text and the
                                        // tab positions agree; a missing or moved tab gives a
                                        // different key.
                                        values[userText] = true;
                                    }
                               }

                           }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "WPS文字1.docx中，根据样例图在适当位置设置对应的制表位",
                            TotalScore = 25,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”未在适当位置设置制表符"
                        };
                        // The first entry whose value text lacks tab sets the not-applied message
                        // naming its key and ends the loop.
                        foreach (var item in point.getUserData())
                        {
                            if (!item.Value.ToString().Contains("tab"))
                            {
                                string key = item.Key.ToString();
                                point.setWrongInfoTemplet("当前段落“" + key + "”未应用制表位");
                                break;
                            }
                        }
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string i in point.getWrongInfo()) { wrongInfo.Add(i); }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点" + "1.4" + "异常!(" + e.Message + ")");
                    }
                    #endregion
                    
                    // Closed inside the user document's block, so only an answer document that
                    // opened gets closed.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            // Empty collections are left out of the result. Count, Score and Style are added on
            // every path, Count being the number of points that produced a result.
            if (data.Any()) { result.Add("data", data); }
            if (openDocErrors.Any()) { result.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Any()) { result.Add("WrongInfo", wrongInfo); }

            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }

    }
}
