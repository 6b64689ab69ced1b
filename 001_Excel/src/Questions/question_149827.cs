/*
 * Grades one submitted workbook against an answer workbook and returns the outcome as a JSON
 * object. Check opens the user file, then the answer file, and runs seven scoring points in order
 * on the "月销售合计" sheet. It then closes both documents. Each point builds a ScorePoint from a
 * CheckPrs comparison of the two documents, appends its result to data, adds its earned score to
 * totalScore and copies its messages into wrongInfo. The collected arrays and the running total
 * are finally packed into results.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Excel.Questions
{
    class question_149827
    {
        /// <summary>
        /// Running sum of getUserScore over every scoring point that completes; the point maxima 20
        /// + 10 + 15 + 15 + 15 + 15 + 10 add up to 100.
        /// </summary>
        private double totalScore = 0;
        //1
        private const string user_file1 = "Excel.xlsx";
        private const string source_file1 = "Excel素材.xlsx";
        private const string answer_file1 = "Excel.xlsx";
        /// <summary>
        /// Open documents are held in fields so that Check can pass them by ref to Common.OpenDoc,
        /// which assigns them, and can later close them and reset them to null.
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
        public JObject Check(string user_file_path,string source_file_path,string answer_file_path)
        {
            #region 第一个文档
            //打开用户文档
            foreach (string errInfo in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                // Every message Common.OpenDoc yields is recorded, whether or not the document
                // ended up open; the null test below decides whether grading goes on.
                openDocErrors.Add(errInfo);
            }
            // If the user workbook did not open, no point is scored and the answer file is never
            // opened, so the result carries only the open errors with a score of 0.
            if (user_doc1 != null)
            {
                //打开解答文档
                foreach (string errInfo in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(errInfo);
                }
                // Grading needs both workbooks because every CheckPrs call below compares the user
                // document with the answer document.
                if (answer_doc1 != null)
                {
                    //评分点1.1
                    try
                    {
                        // Each scoring point sits in its own try block, so an exception in one
                        // point becomes a wrongInfo message and the remaining points still run; a
                        // point that throws before its score is added contributes 0 to totalScore.
                        ScorePoint sp1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "月销售合计", "B2:H163", CheckPrs.CheckMode.Has,true
                        ));
                        // Description, total score, wrong-info template and marking mode are all
                        // set before getResult and getUserScore are read, so the point is complete
                        // when its figures are taken.
                        sp1_1.setDescription("Excel.xlsx中，4个工作表中的数据应合并到名为“月销售合计”的新工作表中");
                        sp1_1.setSolution(" ");
                        sp1_1.setTotalScore(20);
                        sp1_1.setWrongInfoTemplet("当前4个工作表中的数据应未合并到名为“月销售合计”的新工作表中");
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        // Messages are copied one by one so that those of all points end up in a
                        // single flat wrongInfo array.
                        foreach (string errInfo in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception ex1_1)
                    {
                        // The format 评分点<id>异常(<exception message>) keeps the failing point
                        // identifiable in the output.
                        wrongInfo.Add("评分点1.1异常(" + ex1_1.Message + ")");
                    }
                    //评分点1.2
                    try
                    {
                        // Same sheet and cell as 1.3 but with CheckMode.Has instead of Equal; per
                        // its wrong-info message this point is about A1 holding a value, while 1.3
                        // compares the text itself, so A1 can score here and still fail 1.3.
                        ScorePoint sp1_2 = new ScorePoint("1.2",
                            CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "月销售合计", "A1", CheckPrs.CheckMode.Has, true
                        ));
                        sp1_2.setDescription("Excel.xlsx中，合并数据应自“月销售合计”工作表的A1单元格开始");
                        sp1_2.setSolution(" ");
                        sp1_2.setTotalScore(10);
                        sp1_2.setWrongInfoTemplet("当前“月销售合计”工作表的A1单元格未包含值");
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string errInfo in sp1_2.getWrongInfo()) {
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
                            CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "月销售合计", "A1", CheckPrs.CheckMode.Equal, true
                        ));
                        sp1_3.setDescription("Excel.xlsx中，“月销售合计”工作表中A1单元格的内容应设置为“名称”");
                        sp1_3.setSolution(" ");
                        sp1_3.setTotalScore(15);
                        sp1_3.setWrongInfoTemplet("当前“月销售合计”工作表中，A1单元格的内容设置错误");
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string errInfo in sp1_3.getWrongInfo()) {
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
                            CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "月销售合计", "B1", CheckPrs.CheckMode.Equal, true
                        ));
                        sp1_4.setDescription("Excel.xlsx中，“月销售合计”工作表中B1单元格的内容应设置为“平均单价”");
                        sp1_4.setSolution(" ");
                        sp1_4.setTotalScore(15);
                        sp1_4.setWrongInfoTemplet("当前“月销售合计”工作表中，B1单元格的内容设置错误");
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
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
                    //评分点1.5
                    try
                    {
                        // Points 1.3 to 1.6 check the header cells A1, B1, G1 and H1 with
                        // CheckMode.Equal, each worth 15.
                        ScorePoint sp1_5 = new ScorePoint("1.5",
                            CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "月销售合计", "G1", CheckPrs.CheckMode.Equal, true
                        ));
                        sp1_5.setDescription("Excel.xlsx中，“月销售合计”工作表中G1单元格的内容应设置为“月销量”");
                        sp1_5.setSolution(" ");
                        sp1_5.setTotalScore(15);
                        sp1_5.setWrongInfoTemplet("当前“月销售合计”工作表中，G1单元格的内容设置错误");
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (string errInfo in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception ex1_5)
                    {
                        wrongInfo.Add("评分点1.5异常(" + ex1_5.Message + ")");
                    }
                    //评分点1.6
                    try
                    {
                        ScorePoint sp1_6 = new ScorePoint("1.6",
                            CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "月销售合计", "H1", CheckPrs.CheckMode.Equal, true
                        ));
                        sp1_6.setDescription("Excel.xlsx中，“月销售合计”工作表中H1单元格的内容应设置为“月销售额”");
                        sp1_6.setSolution(" ");
                        sp1_6.setTotalScore(15);
                        sp1_6.setWrongInfoTemplet("当前“月销售合计”工作表中，H1单元格的内容设置错误");
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();
                        foreach (string errInfo in sp1_6.getWrongInfo()) {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception ex1_6)
                    {
                        wrongInfo.Add("评分点1.6异常(" + ex1_6.Message + ")");
                    }
                    //评分点1.7
                    try
                    {
                        // Compares the whole block A2:A163 in Equal mode, so the order of the name
                        // column must match the answer's row by row, which is how the ascending
                        // sort is judged.
                        ScorePoint sp1_7 = new ScorePoint("1.7",
                            CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "月销售合计","A2:A163",CheckPrs.CheckMode.Equal,true)
                        );
                        sp1_7.setDescription("Excel.xlsx中，“月销售合计”工作表应按“名称”列“升序”排列数据区域");
                        sp1_7.setSolution(" ");
                        sp1_7.setTotalScore(10);
                        sp1_7.setWrongInfoTemplet("当前“月销售合计”工作表未按“名称”列“升序”排列数据区域");
                        sp1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_7.getResult());
                        totalScore += sp1_7.getUserScore();
                        foreach (string errInfo in sp1_7.getWrongInfo()) {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception ex1_7)
                    {
                        wrongInfo.Add("评分点1.7异常(" + ex1_7.Message + ")");
                    }

                    // The answer document is closed before the user document, inside the branch
                    // that opened it, and both fields are set back to null.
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
                // Keys data, OpenDocErrors, WrongInfo and Count appear only when they have
                // content, so a consumer must treat each as optional; a run where all seven points
                // complete with no messages yields data, Count 7, Score and Style.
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
                // Count is the number of entries in data, that is, the points that reached
                // data.Add; a point that threw earlier is not counted.
                results.Add("Count", data.Count);
            }
            // Score and Style are always added. results and the arrays are instance fields that
            // are never cleared, so an instance serves one Check call: a second call would hit an
            // existing key, and JObject.Add throws on duplicates.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            #endregion
            return results;
        }
    }
}
