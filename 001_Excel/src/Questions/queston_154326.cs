/*
 * Grades two Excel workbooks from a submission folder against answer workbooks, worth fifty points
 * each, and returns a JSON summary. For each section, Check opens the user workbook, then the
 * matching answer workbook, runs one defined-name comparison, and closes both before moving to the
 * second pair. Results, errors and the running score gather in instance fields that Check finally
 * packs into one JSON object.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace Excel.Questions
{
    class queston_154326
    {
        /// <summary>
        /// Running sum of each score point's user score; it and the arrays below are never reset,
        /// so repeated Check calls on one instance keep adding to them.
        /// </summary>
        private double totalScore;
        private JObject results = new JObject();
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        #region 评分1相关  试题用户对象及文件名：Excel1.xlsx
        /// <summary>
        /// The user and answer workbooks share this file name; only the folder passed to OpenDoc
        /// decides which copy is read.
        /// </summary>
        private const string user_file_1 = "Excel1.xlsx";
        private const string source_file_1 = "Excel素材.xlsx";
        private const string answer_file_1 = "Excel1.xlsx";
        private SpreadsheetDocument user_doc_1 = null;
        private SpreadsheetDocument source_doc_1 = null;
        private SpreadsheetDocument answer_doc_1 = null;
        #endregion

        #region 评分2相关  试题用户对象及文件名：Excel2.xlsx
        private const string user_file_2 = "Excel2.xlsx";
        private const string source_file_2 = "Excel素材.xlsx";
        private const string answer_file_2 = "Excel2.xlsx";
        private SpreadsheetDocument user_doc_2 = null;
        private SpreadsheetDocument source_doc_2 = null;
        private SpreadsheetDocument answer_doc_2 = null;
        #endregion
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Only the user and answer paths are read; in each section a user workbook that fails to
        /// open skips the answer workbook and the check, so only its open errors are reported.
        /// </summary>
        public JObject Check(string user_file_path, string sourece_file_path, string answer_file_path)
        {
            #region 评分1

            // OpenDoc yields error messages and sets the document through ref; the code below
            // treats a null document as a failed open.
            foreach (string error in Common.OpenDoc(user_file_path, user_file_1, ref user_doc_1))
            {
                openDocErrors.Add(error);
            }
            if (user_doc_1 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file_1, ref answer_doc_1))
                {
                    openDocErrors.Add(error);

                }
                if (answer_doc_1 != null)
                {
                    #region 评分点1.1
                    try
                    {
                        // Compares the defined name "商品均价" between the user and answer workbooks
                        // in Equal mode, and the outcome becomes this point's graded properties.
                        ScorePoint point1_1 = new ScorePoint("1.1", CheckPrs.CheckDefinedName(ref user_doc_1, ref answer_doc_1, "商品均价",CheckPrs.CheckMode.Equal));
                        point1_1.setDescription("Excel1.xlsx中，“平均单价”工作表中应为B3:C7数据区域定义名称，名称为“商品均价”");
                        point1_1.setSolution("");
                        point1_1.setTotalScore(50);
                        // Under this mode every checked property must hold for credit; otherwise
                        // the first false one is reported through the wrong-info template.
                        point1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point1_1.setWrongInfoTemplet("当前B3:C7数据区域未定义名称“商品均价”");
                        result.Add(point1_1.getResult());
                        totalScore += point1_1.getUserScore();
                        foreach (string info in point1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception e)
                    {
                        // A throwing check adds no entry to result and no score, but its message
                        // is still reported.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }
                    #endregion

                    // Closing sits outside the try, so both workbooks are released even when the
                    // check throws.
                    answer_doc_1.Close();
                    answer_doc_1 = null;
                }
                user_doc_1.Close();
                user_doc_1 = null;

            }
            #endregion

            #region 评分2
            foreach (string error in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
            {
                openDocErrors.Add(error);
            }
            if (user_doc_2 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                {
                    openDocErrors.Add(error);

                }
                if (answer_doc_2 != null)
                {
                    #region 评分点2.1
                    try
                    {
                        // Unlike point 1.1, no name is given, so the defined names are compared
                        // between the two workbooks as a whole.
                        ScorePoint point2_1 = new ScorePoint("2.1", CheckPrs.CheckDefinedNames(ref user_doc_2, ref answer_doc_2, CheckPrs.CheckMode.Equal));
                        point2_1.setDescription("Excel2.xlsx中，“名单”工作表中应为A3:L1777数据区域定义名称，分别以数据区域的首行作为各列名称");
                        point2_1.setSolution("");
                        point2_1.setTotalScore(50);
                        point2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_1.setWrongInfoTemplet("当前A3:L1777数据区域未定义名称，或者定义的名称不是每列的首行");
                        result.Add(point2_1.getResult());
                        totalScore += point2_1.getUserScore();
                        foreach (string info in point2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    #endregion
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }                
                user_doc_2.Close();
                user_doc_2 = null;
                
            }
            #endregion
            // These keys are added only when non-empty, so consumers must treat "data",
            // "OpenDocErrors", "WrongInfo" and "Count" as possibly absent.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of score points that produced a result: 2 when both sections ran
            // without exceptions, 1 if, for example, one user workbook failed to open.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score and Style are always present; Score is 100 when both points award their full
            // 50 and 0 when nothing could be graded.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
