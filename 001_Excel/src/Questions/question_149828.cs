/*
 * Grades a submitted workbook against an answer workbook through four scoring points on the "分类汇总"
 * sheet and returns a JSON result. Check opens the user file and, only if that worked, the answer
 * file. Each point builds a ScorePoint from a CheckPrs comparison of the two, appends its result
 * to data, adds its earned score to totalScore and gathers its messages into wrongInfo. Both
 * documents are closed before the result object is assembled.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Excel.Questions
{
    class question_149828
    {
        /// <summary>
        /// Sum of the earned scores; the point maxima 23 + 23 + 23 + 31 total 100.
        /// </summary>
        private double totalScore = 0;
        //1
        private const string user_file1 = "Excel.xlsx";
        private const string source_file1 = "Excel素材.xlsx";
        private const string answer_file1 = "Excel.xlsx";
        /// <summary>
        /// Common.OpenDoc assigns these through ref; Check closes them and sets them back to null
        /// when grading ends.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc1 = null;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc1 = null;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc1 = null;
        //2
        private const string user_file2 = "Excel2.xlsx";
        private const string source_file2 = "Excel2素材.xlsx";
        private const string answer_file2 = "Excel2.xlsx";
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc2 = null;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc2 = null;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc2 = null;
        //3
        private const string user_file3 = "Excel3.xlsx";
        private const string source_file3 = "Excel3素材.xlsx";
        private const string answer_file3 = "Excel3.xlsx";
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc3 = null;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc3 = null;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc3 = null;
        //存放结果JSON对象  
        private JObject results = new JObject();
        //打开文档错误数组
        private JArray openDocErrors = new JArray();
        //评分点信息数组
        private JArray data = new JArray();
        //分步错误信息数组
        private JArray wrongInfo = new JArray();
        //评分题目可用性
        public string Availability()
        {
            //可用
            return "available";
        }
        //运行程序
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 第一个文档
            //打开用户文档
            foreach (string errInfo in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                // Open errors are kept even when grading stops, so a failed open still shows up in
                // the output under OpenDocErrors.
                openDocErrors.Add(errInfo);
            }
            if (user_doc1 != null)
            {
                //打开解答文档
                foreach (string errInfo in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(errInfo);
                }
                // All four points compare the two documents, so none runs unless the answer
                // workbook opened as well.
                if (answer_doc1 != null)
                {
                    //评分点1.1
                    try
                    {
                        // Instead of a fixed property check, this point hands
                        // CheckCustomProperties a delegate that reads a document and fills values;
                        // the results are compared with CheckMode.Equal.
                        ScorePoint sp1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1,
                                delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                                {
                                    // v1 holds the sheet position of 分类汇总 and v2 the values of its
                                    // header row A1:L1, so the point depends both on where the
                                    // sheet sits and on what its first row contains, matching the
                                    // description and wrong-info text.
                                    JObject sp = GetPrs.GetSheetPosition(ref doc, "分类汇总");
                                    JObject value = GetPrs.GetCellValue(ref doc, "分类汇总", "A1:L1",true);
                                    // JObject.Add throws if the key is already present, so the
                                    // values object passed in must not already hold v1 or v2.
                                    values.Add("v1",sp);
                                    values.Add("v2",value);
                                }
                            ,CheckPrs.CheckMode.Equal)
                        );
                        sp1_1.setDescription("Excel.xlsx中，复制“第一学期期末成绩”工作表，副本应放置在原表之后，且副本中内容正确");
                        sp1_1.setSolution("");
                        sp1_1.setTotalScore(23);
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet("当前未找到工作表“分类汇总”或该表未置于原工作表右侧");
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string errInfo in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception ex1_1)
                    {
                        // A point that throws is reported as 评分点<id>异常(message) and adds nothing
                        // to data or totalScore when the failure happens before those lines.
                        wrongInfo.Add("评分点1.1异常(" + ex1_1.Message + ")");
                    }
                    //评分点1.2
                    try
                    {
                        ScorePoint sp1_2 = new ScorePoint("1.2",
                            CheckPrs.CheckTabColor(ref user_doc1, ref answer_doc1, "分类汇总", 1, CheckPrs.CheckMode.Has)
                        );
                        sp1_2.setDescription("Excel.xlsx中，应改变副本的工作表标签颜色");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(23);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_2.setWrongInfoTemplet("当前工作表“分类汇总”未设置一种标签颜色");
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string errInfo in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception ex1_2)
                    {
                        wrongInfo.Add("评分点1.2异常(" + ex1_2.Message + ")");
                    }
                    //评分点1.3
                    try
                    {
                        ScorePoint sp1_3 = new ScorePoint("1.3",
                            CheckPrs.CheckSheetExist(ref user_doc1, ref answer_doc1, "分类汇总")
                        );
                        sp1_3.setDescription("Excel.xlsx中，应将副本重命名为“分类汇总”");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(23);
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_3.setWrongInfoTemplet("当前未找到工作表“分类汇总”");
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string errInfo in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception ex1_3)
                    {
                        wrongInfo.Add("评分点1.3异常(" + ex1_3.Message + ")");
                    }
                    //评分点1.4
                    try
                    {
                        ScorePoint sp1_4 = new ScorePoint("1.4",
                            CheckPrs.CheckCellFormula(ref user_doc1, ref answer_doc1, "分类汇总", "D1:J23", CheckPrs.CheckMode.Equal, null)
                        );
                        sp1_4.setDescription("Excel.xlsx中，在“分类汇总”工作表里为A1:L19数据区域设置分类汇总为求每个班各科的平均成绩，且每组结果分页显示");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(31);
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_4.setWrongInfoTemplet("当前工作表“分类汇总”各班的平均成绩计算错误");
                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (string errInfo in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception ex1_4)
                    {
                        wrongInfo.Add("评分点1.4异常(" + ex1_4.Message + ")");
                    }

                    // Closing happens inside the branches that opened each document: the answer
                    // workbook first, then the user workbook.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }
            #endregion
            #region 输出结果
            //添加评分项
            if (data.Any())
            {
                // data, OpenDocErrors, WrongInfo and Count are added only when non-empty, while
                // Score and Style always are; if the user file fails to open, the result holds
                // OpenDocErrors, Score 0 and Style Table.
                results.Add("data", data);
            }
            //添加打开文档失败错误数组
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            //添加错误信息数组
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            //添加评分项个数统计
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }
            // The result object and arrays are instance fields and are never cleared, so each
            // instance supports one Check call; a repeat would add a second Score key and
            // JObject.Add would throw.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            #endregion
            return results;
        }
    }
}
