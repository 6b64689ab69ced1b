/*
 * Grades a two-document Word exercise. For each document Check opens the student's file, then the
 * answer file, scores one check point, closes both and resets their fields. Point 1.1 compares the
 * text of a paragraph. Point 2.1 compares an inline formula, which is collapsed to true when its
 * serialized form holds every required fragment. Results, the total and the messages gather in
 * instance arrays and come back as one JObject in which Count, Score and Style are always set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Word.Utils;

namespace Word.Questions
{
    class question_148992
    {
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();    //OpenDoc错误信息
        JArray wrongInfo = new JArray();//记录所有错误信息
        /// <summary>
        /// Accumulates each check point's user score. It is never reset, so it reflects every Check
        /// call on this instance.
        /// </summary>
        double totalScore;//总分

        #region 
        //当前题目所需文件名
        const string user_file = "Word1.docx";
        /// <summary>
        /// The second document has its own file name and document fields, so closing file 1 does
        /// not affect file 2.
        /// </summary>
        const string user_file1 = "Word2.docx";
        const string answer_file = "Word1.docx";    //answer file name
        const string answer_file1 = "Word2.docx";    //answer file name
        //user
        WordprocessingDocument user_doc = null;
        WordprocessingDocument user_doc1 = null;
        //answer
        WordprocessingDocument answer_doc = null;
        WordprocessingDocument answer_doc1 = null;
        #endregion

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region check file_1
            // If OpenDoc leaves user_doc null, point 1.1 is skipped and does not appear in data;
            // its messages land in openDocErrors.
            foreach (var word in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                this.openDocErrors.Add(word);
            if (user_doc != null)
            {
                foreach (var word in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    this.openDocErrors.Add(word);

                if (answer_doc != null)
                {
                    //CheckPoint 1.1
                    try
                    {
                        // Locates the first paragraph matched by the text "德文" and compares only
                        // its "text" property between student and answer, so formatting changes
                        // alone do not affect this point.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德文", 1, new List<string>() { "text" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));

                        scorePoint.Description = ("Word1.docx中，标题“慕尼黑”下方的文本“Muenchen”应修改为“München”");//题目要求
                        scorePoint.TotalScore = (40);//总分数
                        scorePoint.MarkingMode = (ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.WrongInfoTemplate = ("当前文本“Muenchen”未修改正确。");
                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {

                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    // Both documents are closed and nulled before file 2 is opened.
                    answer_doc.Close();
                    answer_doc = null;
                }

                user_doc.Close();
                user_doc = null;

            }

            #endregion
            #region check file_2
            // File 2 is opened independently of whether file 1 succeeded.
            foreach (var word in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
                this.openDocErrors.Add(word);
            if (user_doc1 != null)
            {
                foreach (var word in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                    this.openDocErrors.Add(word);

                if (answer_doc1 != null)
                {
                    //CheckPoint 2.1
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Assigning through the ref parameter replaces the values
                                    // object entirely. Starting from the paragraph matched by the
                                    // given text, it takes the first oMath element in the Down
                                    // direction and reads its "officeMath" property.
                                    values = GetPrs.GetOpenXmlElementProperties(ref doc,
                                           "均给出了类似的理论计算公式", 1, "oMath", 1,
                                           Common.Direction.Down,
                                           new List<string>() { "officeMath" });
                                    // When no formula was found the key is null and the raw values
                                    // object is left as returned.
                                    if (values["officeMath"] != null)
                                    {
                                        // This local string hides the result field only inside the
                                        // lambda; the JObject field is untouched.
                                        string result = values["officeMath"].ToString();
                                        // All five fragments must be present in the serialized
                                        // formula. When they are, it is reduced to true, so a
                                        // student formula and the answer formula compare equal
                                        // despite other serialization differences. If any fragment
                                        // is missing, the full strings are compared as they are.
                                        if (result.Contains("((F)/(2))(((P)/(&#960;))+")
                                            && result.Contains("&#956;<sub>t</sub>")
                                            && result.Contains("<sub>2</sub>")
                                            && result.Contains("+D<sub>e</sub>")
                                            && result.Contains("<sub>n</sub>"))
                                            values["officeMath"] = true;
                                    }
                                },
                                CheckPrs.Mode.EQUAL));


                        scorePoint.Description = ("Word2.docx中，在“1.1.1理论计算公式”下方红色底纹标出的位置以内嵌方式插入公式");//题目要求
                        scorePoint.TotalScore = (60);//总分数
                        scorePoint.MarkingMode = (ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);//点的评分模式
                        scorePoint.WrongInfoTemplate = ("当前未正确插入公式");

                        data.Add(scorePoint.getResult());//添加结果
                        totalScore += scorePoint.getUserScore();//添加总成绩
                        foreach (string word in scorePoint.getWrongInfo())//添加错误原因
                            wrongInfo.Add(word);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // Closing order as for file 1: answer first, then the student's document.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }

                user_doc1.Close();
                user_doc1 = null;

            }

            #endregion

            // Optional keys are added only when non-empty, while Count, Score and Style below are
            // always written.
            if (data.HasValues)
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");   //Table or Sheet

            return result;
        }


    }

}
