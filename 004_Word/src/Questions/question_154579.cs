/*
 * Grades two Word documents, one after the other, against their answer copies and merges
 * everything into one JSON report. The first pair is checked for removal of numbered
 * square-bracket markers by counting regex matches in paragraph text. The second pair is checked
 * for removal of level markers after paragraphs styled heading 1, heading 2 and heading 3. Each
 * pair is opened and closed on its own, so when the first cannot be opened the second is still
 * graded. All points add to the same totalScore, data, openDocErrors and wrongInfo fields, which
 * the end of Check turns into the returned object.
 */
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Office2013.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Word.Utils;

namespace Word.Questions
{
    class question_154579
    {
        /// <summary>
        /// Sum of getUserScore from the four points; their declared TotalScore values are 30, 25,
        /// 25 and 20.
        /// </summary>
        private double totalScore = 0.0;

        private const string user_file = "WPS文字1.docx";
        private const string source_file = "WPS文字1.docx";
        private const string answer_file = "WPS文字1.docx";

        /// <summary>
        /// Second document name, opened from the same user and answer paths as the first.
        /// </summary>
        private const string user_file_2 = "WPS文字2.docx";
        private const string source_file_2 = "WPS文字2.docx";
        private const string answer_file_2 = "WPS文字2.docx";

        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;

        /// <summary>
        /// Handles for the second pair, kept apart from the first so each pair is opened and closed
        /// independently.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_2;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc_2;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_2;

        /// <summary>
        /// Shared by both document pairs and never cleared; JObject.Add throws on a property name
        /// that already exists, so each instance supports one Check call.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();


        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns Count, Score and Style always, and data, OpenDocErrors and WrongInfo only when
        /// they have entries.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer document is tried only once the user document is open; open failures for
            // both pairs land in the same openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {

                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {

                    #region 评分点1.1
                    try
                    {
                        ScorePoint point = new ScorePoint(
                           id: "1.1",
                           data: CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref WordprocessingDocument doc, ref JObject values) =>
                           {
                               // validBracketCount is returned as bracketCount and
                               // wrongBracketCount as wrongCount, the two values the user and
                               // answer documents are compared on.
                               int validBracketCount = 0;
                               int wrongBracketCount = 0;//统计错误格式方括号
                               // Matches bracketed digits, including an empty pair [] since the
                               // digits are optional. Example: 柏林[3]位于[12] gives 2.
                               Regex regex = new Regex(@"\[[0-9]*\]");
                               // Paragraphs that are blank after trimming are skipped, and only
                               // direct children of Body are read. The query is lazy, so each of
                               // the three loops below walks the body again.
                               IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p=>p.InnerText.Trim().Length>0);
                               foreach (var paragraph in paragraphs)
                               {
                                     validBracketCount += regex.Matches(paragraph.InnerText).Count;
                               }
                               // Digits, optionally followed by closing brackets, at the very end
                               // of a paragraph: text ending in 3] or just 3 counts once, and a
                               // paragraph can add at most one, because the match must reach the
                               // end.
                               regex = new Regex(@"[0-9]+\]*\z");
                               foreach (var paragraph in paragraphs)
                               {
                                     wrongBracketCount += regex.Matches(paragraph.InnerText).Count;
                               }
                               // Digits with optional closing brackets directly before 明清; for
                               // example 12]明清 adds 1.
                               regex = new Regex(@"[0-9]+\]*明清");
                               foreach (var paragraph in paragraphs)
                               {
                                     wrongBracketCount += regex.Matches(paragraph.InnerText).Count;
                               }

                               values.Add("wrongCount", wrongBracketCount);
                               values.Add("bracketCount", validBracketCount);
                           }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "WPS文字1.docx中应将所有的数字方括号删除，共42处",
                            TotalScore = 30,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未删除数字方括号"
                        };
                        JObject userData = point.getUserData();
                        // The threshold 42 is the total in the description: 42 or more leftover
                        // fragments gets the generic message, fewer gets a message giving the
                        // count, so 5 leftovers report 5.
                        if (int.Parse(userData["wrongCount"].ToString())>= 42)
                        {
                            point.setWrongInfoTemplet("当前未删除数字方括号");
                        }
                        else
                        {
                            point.setWrongInfoTemplet("当前有"+ userData["wrongCount"].ToString() +"处数字方括号未删除，或者未正确删除");
                        }
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string i in point.getWrongInfo()) { wrongInfo.Add(i); }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点" + "1.1" + "异常!(" + e.Message + ")");
                    }
                    #endregion
                    
                    Common.Close(ref answer_doc);
                    
                }
                Common.Close(ref user_doc);
            }


            // Runs whether or not the first pair opened, with the same caller paths and the second
            // document names.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
            {

                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                {
                    #region 评分点2.1
                    try
                    {
                        // CheckParagraphsWithSpecifiedStyle gets the style name; the keys of the
                        // user data it produces are read below as paragraph texts.
                        ScorePoint point = new ScorePoint(
                           id: "2.1",
                           data: CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc_2, ref answer_doc_2, "heading 1"))
                        {
                            Description = "WPS文字2.docx中应将应用“标题1”样式文字后面的“（一级标题）”删除",
                            TotalScore = 25,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未删除应用“标题1”样式文字后面的“（一级标题）”"
                        };
                        JObject userData = point.getUserData();
                        //统计含有“（一级标题）”的段落数量
                        Regex regex = new Regex("（一级标题）");
                        int targetCount = 0;
                        // The loop variable hides the data field only inside the loop; data.Add
                        // after it targets the field.
                        foreach(var data in userData)
                        {
                            // Counts keys that contain the marker, one per key, so several markers
                            // in one text count once.
                            if (regex.IsMatch(data.Key.ToString()))
                            {
                                targetCount++;
                            }
                        }
                        // Five or more remaining markers get the generic message; fewer report how
                        // many remain.
                        if(targetCount>=5)
                        {
                            point.setWrongInfoTemplet("当前未删除应用“标题1”样式文字后面的“（一级标题）”" );
                        }
                        else
                        {
                            point.setWrongInfoTemplet("当前有" + targetCount + "处“（一级标题）”未删除，或者未正确删除");
                        }
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string i in point.getWrongInfo()) { wrongInfo.Add(i); }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.1" + "异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.2
                    try
                    {
                        ScorePoint point = new ScorePoint(
                           id: "2.2",
                           data: CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc_2, ref answer_doc_2, "heading 2"))
                        {
                            Description = "WPS文字2.docx中应将应用“标题2”样式文字后面的“（二级标题）”删除",
                            TotalScore = 25,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未删除应用“标题2”样式文字后面的“（二级标题）”"
                        };
                        JObject userData = point.getUserData();
                        //统计含有“（二级标题）”的段落数量
                        Regex regex = new Regex("（二级标题）");
                        int targetCount = 0;
                        // Same counting as in 2.1, for the second-level marker.
                        foreach (var data in userData)
                        {
                            if (regex.IsMatch(data.Key.ToString()))
                            {
                                targetCount++;
                            }
                        }
                        // Threshold 23 for the second-level marker, same rule as 2.1.
                        if (targetCount >= 23)
                        {
                            point.setWrongInfoTemplet("当前未删除应用“标题2”样式文字后面的“（二级标题）”");
                        }
                        else
                        {
                            point.setWrongInfoTemplet("当前有" + targetCount + "处“（二级标题）”未删除，或者未正确删除");
                        }
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string i in point.getWrongInfo()) { wrongInfo.Add(i); }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.2" + "异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3
                    try
                    {
                        ScorePoint point = new ScorePoint(
                           id: "2.3",
                           data: CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc_2, ref answer_doc_2, "heading 3"))
                        {
                            Description = "WPS文字2.docx中应将应用“标题3”样式文字后面的“（三级标题）”删除",
                            TotalScore = 20,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未删除应用“标题3”样式文字后面的“（三级标题）”"
                        };
                        JObject userData = point.getUserData();
                        //统计含有“（三级标题）”的段落数量
                        Regex regex = new Regex("（三级标题）");
                        int targetCount = 0;
                        foreach (var data in userData)
                        {
                            if (regex.IsMatch(data.Key.ToString()))
                            {
                                targetCount++;
                            }
                        }
                        // Threshold 46 for the third-level marker, same rule as 2.1.
                        if (targetCount >= 46)
                        {
                            point.setWrongInfoTemplet("当前未删除应用“标题3”样式文字后面的“（三级标题）”");
                        }
                        else
                        {
                            point.setWrongInfoTemplet("当前有" + targetCount + "处“（三级标题）”未删除，或者未正确删除");
                        }
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string i in point.getWrongInfo()) { wrongInfo.Add(i); }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.3" + "异常!(" + e.Message + ")");
                    }
                    #endregion
                    // Closed inside the user document's block, so only an answer document that
                    // opened gets closed.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }
            // Count is the number of points that produced a result across both documents, at most
            // four.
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
