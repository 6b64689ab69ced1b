/*
 * Grades one Word exercise in two parts and returns the outcome as a JObject. The first part opens
 * the user's Word1.docx and an answer copy through Common.OpenDoc, then scores the author summary
 * property and the custom properties "机密" and "分类" by comparing the two documents. The second part
 * opens the building-blocks template in the current user's roaming AppData and looks for a
 * glossary part named "会议议程" in the "tbls" gallery. Each score point appends its result to data,
 * adds its score to totalScore and copies its messages into wrongInfo. The final object is built
 * from these fields.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

// 题目ID: 148993

namespace Word.Questions
{
    class question_148993
    {
        /// <summary>
        /// Output object; it is filled only at the end of Check.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One result entry per score point that completed; its count becomes "Count".
        /// </summary>
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();//打开文档-捕获的异常信息
        /// <summary>
        /// Messages shown to the user: failed points, exceptions caught per point, and the empty or
        /// unreadable building-blocks file.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of user scores; the four points are worth at most 20 + 25 + 25 + 30 = 100.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// Passed to Common.OpenDoc along with the user's path.
        /// </summary>
        private const string user_file = "Word1.docx";
        private const string answer_file = "Word1.docx";
        private WordprocessingDocument user_doc = null;
        private WordprocessingDocument answer_doc = null;
        /// <summary>
        /// Opened read-only for part two and closed in the same call.
        /// </summary>
        private WordprocessingDocument building_doc = null;

        /// <summary>
        /// Returns a constant string; it checks nothing.
        /// </summary>
        public string Availability()
        { return "available"; }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Open user document
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }

            // The answer document is opened only when the user document opened, so if either
            // fails, points 1.1 to 1.3 add nothing to data.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc != null)
                {
                    try
                    {
                        // Compares the "creator" property of the user document with the answer
                        // document using EQUAL mode.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>() { "creator" }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，文档添加的摘要属性中，应将作者设置为“张三”",
                            TotalScore = 20.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前文档的作者未设置为“张三”"
                        };
                        data.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach (string info in scorePoint_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Each point has its own try, so an exception in one point still lets the
                        // later points run.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    
                    try
                    {
                        // The name "机密" picks which custom property is compared with the answer
                        // document.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, "机密", CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，应添加一个“名称”为“机密”，“类型”为“是或否”，“取值”为“否”的自定义属性",
                            TotalScore = 25.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前摘要未设置自定义属性“机密”"
                        };
                        // If the check returned any user data, the "not set" template is replaced
                        // with the "wrong value" message.
                        if (scorePoint_1_2.getUserData().HasValues == true)
                        {
                            scorePoint_1_2.setWrongInfoTemplet("当前“机密”的取值不是“否”");
                        }
                        data.Add(scorePoint_1_2.getResult());
                        totalScore += scorePoint_1_2.getUserScore();
                        foreach (string info in scorePoint_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, "分类", CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，应添加一个“名称”为“分类”，“类型”为“文本”，“取值”为“艺术史”的自定义属性",
                            TotalScore = 25.0,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前摘要未设置自定义属性“分类”"
                        };
                        // Same template switch as 1.2, using the expected value "艺术史".
                        if (scorePoint_1_3.getUserData().HasValues == true)
                        {
                            scorePoint_1_3.setWrongInfoTemplet("当前“分类”的取值不是“艺术史”");
                        }
                        data.Add(scorePoint_1_3.getResult());
                        totalScore += scorePoint_1_3.getUserScore();
                        foreach (string info in scorePoint_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    // Closing and nulling before leaving the block means the field never holds a
                    // closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // The user document is closed only after the answer document, because the 1.x
                // checks need both open at once.
                user_doc.Close();
                user_doc = null;
            }
            //第二题，查看文档部件库是否保存
            string wordPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The path is built with backslash separators under the roaming AppData folder. If the
            // file does not exist, part two adds neither a score point nor a message, so Count
            // stays at 3.
            wordPath += @"\Microsoft\Document Building Blocks\2052\16\Building Blocks.dotx";
            if(File.Exists(wordPath))
            {
                FileInfo fi = new FileInfo(wordPath);
                // An empty file counts as nothing saved; only a message is added, with no 2.1
                // entry in data.
                if(fi.Length == 0)//第二题文件无内容
                {
                    wrongInfo.Add("文档“Word2.docx”中，表格内容未保存至“表格”部件库，并命名为“会议议程”");
                    
                }
                else//打开第二题文件
                {
                    try
                    {
                        // Opened read-only (false). On failure building_doc stays null, so the
                        // scoring block is skipped.
                        building_doc = WordprocessingDocument.Open(wordPath, false);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("“文档部件”读取失败(" + ex.Message + ")");
                    }
                    if (building_doc != null) //文档打开成功
                    {
                        try
                        {
                            // There is no answer file for this point, so building_doc is passed as
                            // both documents. The delegate adds "gallery_val" only when the part
                            // matches and otherwise leaves values empty, which is what the
                            // HASVALUES mode is paired with.
                            ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref building_doc, ref building_doc, delegate(ref WordprocessingDocument doc, ref JObject values)
                                {
                                    DocPart point = null;
                                    // A template without a glossary part leaves point null, so no
                                    // value is added.
                                    if (doc.MainDocumentPart.GlossaryDocumentPart != null)
                                    {
                                        foreach (var docPart in doc.MainDocumentPart.GlossaryDocumentPart.GlossaryDocument.Descendants<DocPart>())
                                        {
                                            // The loop stops at the first DocPart whose name is
                                            // "会议议程"; any later part with the same name is
                                            // ignored.
                                            if (docPart.DocPartProperties.DocPartName.Val.ToString().Equals("会议议程"))//“议程”部件内容
                                            {
                                                point = docPart;
                                                break;
                                            }
                                        }
                                    }
                                    // The null checks on Category and Gallery keep the gallery
                                    // comparison from being reached when either element is
                                    // missing.
                                    if (point != null
                                    && point.DocPartProperties.Category != null
                                    && point.DocPartProperties.Category.Gallery != null
                                    && point.DocPartProperties.Category.Gallery.Val.ToString() == "tbls")
                                    {
                                        values.Add("gallery_val", true);
                                    }
                                }, CheckPrs.Mode.HASVALUES))
                            {
                                Description = "Word2.docx中，将表格所有内容保存至“表格”部件库中，并名称为“会议议程”",
                                TotalScore = 30.0,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前表格内容未保存至“表格”部件库，并命名为“会议议程”"
                            };
                            data.Add(scorePoint_2_1.getResult());
                            totalScore += scorePoint_2_1.getUserScore();
                            foreach (string info in scorePoint_2_1.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch(Exception ex)
                        {
                            wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                        }
                        building_doc.Close();
                        building_doc = null;
                    }

                }
            }

            // Arrays are added only when they are non-empty, so these keys may be absent from the
            // result.
            if (data.HasValues == true)
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any() == true)
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any() == true)
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // The number of score points recorded, from 0 to 4. For example, it is 3 when only the
            // building-blocks file is missing.
            result.Add("Count", data.Count);
            // Summed across all points; a fully correct run gives 100.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }
    }

}
