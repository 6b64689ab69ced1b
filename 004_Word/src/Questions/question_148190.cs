/*
 * Grades one Word file, Word.docx, with a single 100-point check. The check asks whether the
 * user's copy holds a linked reference to the workbook named in the point's description. A lambda
 * handed to CheckPrs.CheckCustomProperties reads a document and records an "OleObject" entry when
 * it finds the workbook name. It looks in two places: the field codes of the first paragraph that
 * mentions the workbook, or a linked OLE object whose relationship target names it. The ScorePoint
 * outcome, score and wrong-info lines are gathered into the same result layout used by the other
 * question classes.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Vml.Office;
using Newtonsoft.Json.Linq;
using Word;
using System.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Keeps its tallies in instance fields that Check never clears, so one instance is meant for
    /// one grading run.
    /// </summary>
    class question_148190
    {
        private JObject result = new JObject(); // 所有的评分点信息
        private JArray data = new JArray(); // 用来记录所有的评分点
        private double totalScore = 0; // 总分数

        private JArray openDocErrors = new JArray();// 打开文档失败记录
        private JArray wrongInfo = new JArray(); // 记录错误的评分点


        private const string user_file = "Word.docx";
        private const string answer_file = "Word.docx";

        // Word.docx
        private WordprocessingDocument user_doc;
        private WordprocessingDocument answer_doc;


        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// The whole score depends on point 1.1. If either document fails to open, Score stays 0
        /// and only OpenDocErrors explains why.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            if (Common.Open(user_file_path, user_file, ref  this.user_doc, ref  this.openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file, ref  this.answer_doc, ref  this.openDocErrors,false))
                {

                    #region 评分点1.1 Word.docx中，应将“Word-活动日程安排.xlsx”文件里面的内容以“Microsoft Excel工作表对象”的形式通过“粘贴链接”复制粘贴在Word.docx中
                    try
                    {
                        // The lambda reads one document and fills values. The key it may add,
                        // "OleObject", is what CheckPrs.Mode.EQUAL then compares.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                            var body = doc.MainDocumentPart.Document.Body;
                            var paragraphs = body.Descendants<Paragraph>().Where(p => p.InnerText.Contains("Word-活动日程安排.xlsx"));
                            // Only the first paragraph whose text contains the file name is
                            // examined. Its field codes must also contain that name.
                            if (paragraphs.Any() && Common.GetParagraphFieldCodes(paragraphs.First()).Contains("Word-活动日程安排.xlsx"))
                            {
                                values.Add("OleObject", "Word-活动日程安排.xlsx");
                            }
                            // This second route looks for an embedded OLE object stored as a link
                            // rather than as embedded data.
                            foreach (var element in doc.MainDocumentPart.Document.Body.Descendants<EmbeddedObject>())
                            {
                                if (element.Elements<OleObject>().Any())
                                {
                                    var oleObject = element.Elements<OleObject>().First();
                                    // Type must be exactly "Link" and Id non-empty; embedded
                                    // (non-linked) objects or objects without a relationship id
                                    // are skipped.
                                    if (oleObject.Type != null && oleObject.Type.ToString() == "Link" && oleObject.Id != null && oleObject.Id.ToString().Length > 0)
                                    {
                                        string id =oleObject.Id.ToString();
                                        // The Id names a reference relationship of the main part.
                                        // Its Uri is the external target, which must contain the
                                        // workbook name.
                                        var temp = doc.MainDocumentPart.GetReferenceRelationship(id);
                                        if (temp.Uri.ToString().Contains("Word-活动日程安排.xlsx"))
                                        {
                                            // JObject.Add throws on a duplicate key. So when the
                                            // field-code route already set "OleObject", the
                                            // indexer returns it as non-null and the loop exits
                                            // without adding again. Either route leaves the same
                                            // single key and value.
                                            if(values["OleObject"]!=null)break;
                                            values.Add("OleObject", "Word-活动日程安排.xlsx");
                                            break;
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word.docx中，应将“Word-活动日程安排.xlsx”文件里面的内容以“Microsoft Excel工作表对象”的形式通过“粘贴链接”复制粘贴在Word.docx中",
                            TotalScore = 100,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未将“Word-活动日程安排.xlsx”文件里面的内容以“Microsoft Excel工作表对象”的形式通过“粘贴链接”复制粘贴在Word.docx中",
                        };
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点" + "1.1" + "异常!(" + ex.Message + ")");
                    }
                    #endregion

                    // Closes the answer copy first, inside the branch that opened it. The user
                    // copy is closed below, even if the answer copy never opened.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            // With one point, "data" is present only when that point finished without an
            // exception. Count is then 1, otherwise 0.
            if (data.HasValues)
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

            // Score is 100 or whatever share ScorePoint awarded, and 0 when the check threw.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
