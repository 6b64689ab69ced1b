/*
 * Grades a three-part spreadsheet exercise by comparing a user's workbooks with reference answer
 * workbooks and returning a JSON summary. Check handles Excel1, Excel2 and Excel3 in that order.
 * For each part it opens the user workbook, opens the answer workbook only if that succeeded, runs
 * the part's scoring points and then closes both. Each scoring point wraps a CheckPrs comparison
 * in a ScorePoint and sets its description, total and wrong-info text. It then appends its result
 * to data, its score to totalScore and its messages to wrongInfo, all shared instance fields. Two
 * private methods are passed to CheckPrs.CheckCustomProperties as callbacks, and at the end the
 * collected arrays and score are packed into results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields that Check fills and nothing here clears. A fresh
    /// instance for each graded submission therefore starts with an empty score, empty arrays and
    /// null workbook handles.
    /// </summary>
    class question_149823
    {
        #region 固定变量部分
        /// <summary>
        /// 总得分（固定）
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// 相关返回值定义（固定）
        /// </summary>
        JObject results = new JObject();                      //客户端返回的结果
        JArray data = new JArray();                           //<ID,满分，得分，检查值>
        JArray openDocErrors = new JArray();                  //<打开文档错误信息,401,下载文档路径>
        JArray wrongInfo = new JArray();                      //<错误信息提示>
        #endregion 固定变量部分

        #region 题目和评分点相关变量定义（根据不同题目需要修改）
        //********* Excel1相关变量 *********//
        const string user_file1 = "Excel1.xlsx";
        const string source_file1 = "Excel素材.xlsx";
        const string answer_file1 = "Excel1.xlsx";
        /// <summary>
        /// Common.OpenDoc assigns these handles through ref, and Check treats a handle still null
        /// after that call as a failed open. Each handle is closed and reset to null once its part
        /// has been graded.
        /// </summary>
        SpreadsheetDocument user_doc1 = null;
        SpreadsheetDocument source_doc1 = null;
        SpreadsheetDocument answer_doc1 = null;

        //********* Excel2相关变量 *********//
        const string user_file2 = "Excel2.xlsx";
        const string source_file2 = "Excel2素材.xlsx";
        const string answer_file2 = "Excel2.xlsx";
        SpreadsheetDocument user_doc2 = null;
        SpreadsheetDocument source_doc2 = null;
        SpreadsheetDocument answer_doc2 = null;

        //********* Excel3相关变量 *********//
        const string user_file3 = "Excel3.xlsx";
        const string source_file3 = "Excel3素材.xlsx";
        const string answer_file3 = "Excel3.xlsx";
        SpreadsheetDocument user_doc3 = null;
        SpreadsheetDocument source_doc3 = null;
        SpreadsheetDocument answer_doc3 = null;
        #endregion 题目相关变量定义

        #region 获取文件函数（固定）
        /// <summary>
        /// 检查当前题目是否可见
        /// </summary>
        public string Availability()
        {
            // Returns the same fixed string on every call, whatever the files are and whether or
            // not Check has run.
            return "available";  // available enable
        }

        /// <summary>
        /// 检查函数
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 题目打开相关文档
            #region Excel1题目打开文档
            //********* Excel1 Check *********//
            foreach (string error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                // Messages are collected before the null test below, so they are reported even
                // when the workbook failed to open.
                openDocErrors.Add(error);
            }
            // If the user workbook did not open, the whole Excel1 part is skipped. No answer
            // workbook is opened, none of points 1.1 to 1.3 reaches data, and their 27 points add
            // nothing to totalScore.
            if (user_doc1 != null)
            {
                // The answer workbook has the same file name as the user's and is looked up under
                // answer_file_path instead.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(error);
                }
                // If only the answer workbook fails to open, the user workbook is still closed
                // below, outside this block.
                if (answer_doc1 != null)
                {
                    #region Excel1 检查评分点代码
                    // Each point has its own try, so an exception in one check or in its
                    // ScorePoint calls drops only that point. That point adds nothing to data or
                    // totalScore and leaves a labelled message instead. Point 1.1 passes
                    // CheckDescendingOrderState, both workbooks and CheckMode.Equal to
                    // CheckPrs.CheckCustomProperties.
                    try
                    {                     
                        //********* Excel1 评分点1.1检查代码 *********//
                        //检查Excel1.xlsx中，“销售订单”工作表的“订单编号”列应按照数值升序方式排序，检查升序排序状态
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, CheckDescendingOrderState, CheckPrs.CheckMode.Equal));
                        // Every point sets its description, solution, total, wrong-info template
                        // and marking mode before getResult, getUserScore or getWrongInfo is read,
                        // though the setter order differs slightly between points.
                        scorePoint1_1.setDescription("Excel1.xlsx中，“销售订单”工作表的“订单编号”列应按照数值升序方式排序");
                        scorePoint1_1.setSolution("。");
                        // The part totals are 9+9+9 = 27 for Excel1, 12+12 = 24 for Excel2 and
                        // 10+5+12+12+10 = 49 for Excel3, so the totals of the ten points sum to
                        // 100.
                        scorePoint1_1.setTotalScore(9);
                        scorePoint1_1.setWrongInfoTemplet("当前“销售订单”工作表“订单编号”列，未设置升序排序");
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误		
                        // Results are appended in check order, so the entries in data follow the
                        // point ids 1.1, 1.2 and so on, for whichever points did not throw.
                        data.Add(scorePoint1_1.getResult());
                        totalScore = totalScore + scorePoint1_1.getUserScore(); //将评分点的分数加总得题目分数总和
                        // Wrong-info messages from all parts are flattened into one array, in the
                        // order the points run.
                        foreach (string info in scorePoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only ex.Message is kept; the point id in the prefix tells the client
                        // which check failed.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ")"); //将错误信息存储
                    }
                    try
                    {
                        //********* Excel1 评分点1.2检查代码 *********//
                        ScorePoint scorePoint1_2 = new ScorePoint("1.2", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc1, ref answer_doc1, "销售订单", "A3:A678", CheckPrs.CheckMode.Equal, null, true, false, false));
                        scorePoint1_2.setDescription("Excel1.xlsx中，“销售订单”工作表中所有重复的订单编号数值字体应标记为紫色（标准色）");
                        scorePoint1_2.setSolution("");
                        scorePoint1_2.setTotalScore(9);
                        scorePoint1_2.setWrongInfoTemplet("当前“销售订单”工作表重复的订单编号数值字体未标记为紫色");
                        scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误		
                        data.Add(scorePoint1_2.getResult());
                        totalScore = totalScore + scorePoint1_2.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常(" + ex.Message + ")"); //将错误信息存储
                    }
                    try
                    {
                        //********* Excel1 评分点1.3检查代码 *********//
                        ScorePoint scorePoint1_3 = new ScorePoint("1.3", CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "销售订单", "A3:A8", CheckPrs.CheckMode.Equal, true));
                        // Compares only the text of A3:A8, the first six data rows, with the
                        // answer's cells, so the content of rows below A8 does not affect this
                        // point.
                        scorePoint1_3.setDescription("Excel1.xlsx中，“销售订单”工作表中所有标记为紫色（标准色）的字体应排列在销售订单列表区域的顶端");
                        scorePoint1_3.setSolution("");
                        scorePoint1_3.setTotalScore(9);
                        scorePoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误
                        scorePoint1_3.setWrongInfoTemplet("当前“销售订单”工作表中所有标记为紫色的字体未排列在销售订单列表区域的顶端");
                        data.Add(scorePoint1_3.getResult());
                        totalScore = totalScore + scorePoint1_3.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常(" + ex.Message + ")"); //将错误信息存储
                    }
                    #endregion Excel1 检查评分点代码

                    //关闭当前题目的源文件、用户文件和参考答案文件
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                // The user workbook is closed whether or not the answer workbook opened, because
                // this sits outside the answer block.
                user_doc1.Close();
                user_doc1 = null;
            }            
            #endregion Excel1题目打开文档

            #region Excel2题目打开文档
            //********* Excel2 Check *********//
            foreach (string error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(error);
            }
            if (user_doc2 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc2 != null)
                {
                    #region Excel2 检查评分点代码
                    // Point 2.1 checks the sort through the cell text of F3:F336 on the sheet
                    // named 成绩单, not through the sort state saved in the workbook.
                    try
                    {                        
                        //********* Excel2 评分点2.1检查代码 *********//
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc2, ref answer_doc2, "成绩单", "F3:F336", CheckPrs.CheckMode.Equal, true));
                        scorePoint2_1.setDescription("Excel2.xlsx中，“成绩表”工作表中应按照“部门”为主要关键字进行自定义排序，依次为“研发部,物流部,采购部,行政部,生产部,市场部”");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(12);
						scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误		
                        scorePoint2_1.setWrongInfoTemplet("当前“成绩表”工作表中未按照题目要求进行自定义排序");
                        //检查Excel2.xlsx中，“成绩表”工作表中数据应按照部门自定义排序
                        data.Add(scorePoint2_1.getResult());
                        totalScore = totalScore + scorePoint2_1.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")"); //将错误信息存储
                    }
                    // Point 2.2 uses CheckSecondDescendingOrderState as the CheckCustomProperties
                    // callback, so it depends on the sort state saved in the workbook rather than
                    // on cell values.
                    try
                    {
                        //********* Excel2 评分点2.2检查代码 *********//
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, CheckSecondDescendingOrderState, CheckPrs.CheckMode.Equal));
                        scorePoint2_2.setDescription("Excel2.xlsx中，“成绩表”工作表中应按照“平均成绩”为次要关键字进行降序排序");
                        scorePoint2_2.setSolution("");
                        scorePoint2_2.setTotalScore(12);
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误		
                        scorePoint2_2.setWrongInfoTemplet("当前“成绩表”工作表中未按照“平均成绩”为次要关键字进行降序排序");
                        //检查Excel2.xlsx中，“成绩表”工作表中数据应按照“平均成绩”为次要关键字进行降序排序
                        data.Add(scorePoint2_2.getResult());
                        totalScore = totalScore + scorePoint2_2.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")"); //将错误信息存储
                    }
                    #endregion Excel2 检查评分点代码

                    //关闭当前题目的源文件、用户文件和参考答案文件
                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }            
            #endregion Excel2题目打开文档

            #region Excel3题目打开文档
            //********* Excel3 Check *********//
            foreach (string error in Common.OpenDoc(user_file_path, user_file3, ref user_doc3))
            {
                openDocErrors.Add(error);
            }
            // Excel3 follows the same sequence of opening, grading and closing as the earlier
            // parts, and its five points carry 49 of the 100 total.
            if (user_doc3 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc3 != null)
                {
                    #region Excel3 检查评分点代码
                    // Point 3.1 reads only the user workbook. CheckSheetComparePosition gets the
                    // two sheet names and CheckMode.Smaller, and no answer data is involved.
                    try
                    {                        
                        //********* Excel3 评分点3.1检查代码 *********//
                        ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckSheetComparePosition(ref user_doc3, "销售量汇总", "大额订单", CheckPrs.CheckMode.Smaller));
                        scorePoint3_1.setDescription("Excel3.xlsx中，“销售量汇总”的右侧应存在“大额订单”工作表");
                        scorePoint3_1.setSolution("同上");
                        scorePoint3_1.setTotalScore(10);
                        scorePoint3_1.setWrongInfoTemplet("当前“大额订单”工作表未放在“销售量汇总”工作表的右侧");
						scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误		
                        data.Add(scorePoint3_1.getResult());
                        totalScore = totalScore + scorePoint3_1.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch(Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常("+ex.Message+")"); //将错误信息存储
                    }
                    try
                    {
                        //********* Excel3 评分点3.2检查代码 *********//
                        ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc3, ref answer_doc3, "大额订单", "A1:B4", CheckPrs.CheckMode.Equal, true));
                        scorePoint3_2.setDescription("Excel3.xlsx中，“大额订单”工作表1-4行应存在条件区域“A数量在1550以上、产品B数量在1900以上以及产品C数量在1500以上”");
                        scorePoint3_2.setSolution("同上");
                        scorePoint3_2.setTotalScore(5);
                        scorePoint3_2.setWrongInfoTemplet("当前在“大额订单”工作表中未存在条件区域");
                        scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误	
                        // getUserData is read after the marking mode is set and before getResult.
                        // When it has no child tokens, the wrong-info template is replaced with a
                        // message saying the 大额订单 sheet is missing, before any results are read.
                        if(scorePoint3_2.getUserData().HasValues==false)
                        {
                            scorePoint3_2.setWrongInfoTemplet("当前“大额订单”工作表不存在");
                        }
                        data.Add(scorePoint3_2.getResult());
                        totalScore = totalScore + scorePoint3_2.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch(Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常("+ex.Message+")"); //将错误信息存储
                    }
                    try
                    {
                        //********* Excel3 评分点3.3检查代码 *********//
                        ScorePoint scorePoint3_3 = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc3, ref answer_doc3, "大额订单", "A6:F15", CheckPrs.CheckMode.Equal, true));
                        // Points 3.3 and 3.5 both read 大额订单 from A6 with overlapping ranges,
                        // A6:F15 and A6:F20, so the same block of cells is compared twice at
                        // different sizes.
                        scorePoint3_3.setDescription("Excel3.xlsx中，应将“销售记录”工作表中A3:F891单元格区域的数据作为“列表区域”");
                        scorePoint3_3.setSolution("同上");
                        scorePoint3_3.setTotalScore(12);
                        scorePoint3_3.setWrongInfoTemplet("当前未将“销售记录”工作表中A3:F891单元格区域的数据作为“列表区域”");
                        scorePoint3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误	
                        if (scorePoint3_3.getUserData().HasValues == false)
                        {
                            scorePoint3_3.setWrongInfoTemplet("当前“大额订单”工作表不存在");
                        }
                        data.Add(scorePoint3_3.getResult());
                        totalScore = totalScore + scorePoint3_3.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch(Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常("+ex.Message+")"); //将错误信息存储
                    }
                    try
                    {
                        //********* Excel3 评分点3.4检查代码 *********//
                        ScorePoint scorePoint3_4 = new ScorePoint("3.4", CheckPrs.CheckFilterData(ref user_doc3, ref answer_doc3, new List<String>() { "_xlnm.Criteria" }));
                        // _xlnm.Criteria is the built-in defined name Excel uses for an advanced
                        // filter's criteria range, and it is the only name given to
                        // CheckFilterData.
                        scorePoint3_4.setDescription("Excel3.xlsx中，应将“大额订单”工作表中A1:B4单元格区域的数据作为“条件区域”");
                        scorePoint3_4.setSolution("同上");
                        scorePoint3_4.setTotalScore(12);
                        scorePoint3_4.setWrongInfoTemplet("当前未将“大额订单”工作表中A1:B4单元格区域的数据作为“条件区域”");
                        scorePoint3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误								
                        data.Add(scorePoint3_4.getResult());
                        totalScore = totalScore + scorePoint3_4.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch(Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常("+ex.Message+")"); //将错误信息存储
                    }
                    try
                    {
                        //********* Excel3 评分点3.5检查代码 *********//
                        ScorePoint scorePoint3_5 = new ScorePoint("3.5", CheckPrs.CheckCellText(ref user_doc3, ref answer_doc3, "大额订单", "A6:F20", CheckPrs.CheckMode.Equal, true));
                        scorePoint3_5.setDescription("Excel3.xlsx中，筛选结果应放置在“大额订单”工作表中从A6单元格开始的区域且筛选结果与参考答案一致");
                        scorePoint3_5.setSolution("同上");
                        scorePoint3_5.setTotalScore(10);
                        scorePoint3_5.setWrongInfoTemplet("当前筛选结果未放置在“大额订单”工作表中从A6单元格开始的区域");
                        scorePoint3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);     //设置失分模式，显示第一个错误	
                        if(scorePoint3_5.getUserData().HasValues==false)
                        {
                            scorePoint3_5.setWrongInfoTemplet("当前“大额订单”工作表不存在");
                        }
                        data.Add(scorePoint3_5.getResult());
                        totalScore = totalScore + scorePoint3_5.getUserScore(); //将评分点的分数加总得题目分数总和
                        foreach (string info in scorePoint3_5.getWrongInfo())
                        {
                            wrongInfo.Add(info); //将错误信息存储
                        }
                    }
                    catch(Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常("+ex.Message+")"); //将错误信息存储
                    }
                    #endregion Excel3 检查评分点代码

                    //关闭当前题目的源文件、用户文件和参考答案文件
                    answer_doc3.Close();
                    // Handles are reset to null after Close, so no closed workbook object stays in
                    // the instance fields.
                    answer_doc3 = null;
                }
                user_doc3.Close();
                user_doc3 = null;
            }            
            #endregion Excel3题目打开文档
            #endregion 题目打开相关文档

            #region 总体结果返回
            //返回客户端结果
            if (data.Any())
            {
                // data and Count are added only when at least one point produced a result. If
                // every part was skipped or every point threw, the client gets neither key.
                results.Add("data", data);
            }
            // OpenDocErrors and WrongInfo are likewise left out when they are empty.
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }   
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }
            // Score and Style are always present, and Score stays 0 when no point added to it.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            #endregion 总体结果返回
            return results;
        }
        #endregion 固定函数
        
        #region 题目及评分点函数
        /// <summary>
        /// 检查Excel1.xlsx文件中，“销售订单”工作表的“订单编号”列应按照数值升序方式排序，检查升序排序状态
        /// </summary>
        void CheckDescendingOrderState(ref SpreadsheetDocument doc, ref JObject values)
        {
            //检查当前单元格，符合验证条件，根据true、false返回相应的验证结果
            JObject obj = GetPrs.GetCellValue(ref doc, "销售订单", "A87", true);
            // Reads A87 and A3 of 销售订单 and records one property, BY-08086. It is true when either
            // cell's text is exactly that string, so the result depends on two fixed cells rather
            // than on the order of the whole column.
            JObject obj2 = GetPrs.GetCellValue(ref doc, "销售订单", "A3", true);
            // If GetCellValue's object lacks the cell's key, the indexer returns null and ToString
            // throws. That exception then leaves this callback.
            if (obj["A87"].ToString() == "BY-08086"||obj2["A3"].ToString() == "BY-08086")
            {
                // JObject.Add throws when the key already exists, so values must arrive without a
                // BY-08086 property.
                values.Add("BY-08086", true);
            }
            else
            {
                values.Add("BY-08086", false);
            }
        }

        /// <summary>
        /// 检查Excel2.xlsx文件中，“成绩表”工作表中应按照“平均成绩”为次要关键字进行降序排序
        /// </summary>
        void CheckSecondDescendingOrderState(ref SpreadsheetDocument doc, ref JObject values)
        {
            //检查当前单元格，符合验证条件，根据true、false返回相应的验证结果
            JObject obj = GetPrs.GetSheetSortState(ref doc, "成绩单");
            // Every entry of the sort-state object is visited. An entry whose value is exactly
            // L3:L336 adds its key as true only when descending1 is "1", and adds nothing
            // otherwise; each other entry adds its key as false.
            foreach (var i in obj)
            {
                if (i.Value.ToString() == "L3:L336")
                {
                    // descending1 is looked up on the whole object, not on the current entry, and
                    // the null test keeps a missing key from throwing.
                    if (obj["descending1"] != null && obj["descending1"].ToString() == "1")
                    {
                        values.Add(i.Key, true);
                    }
                }
                else
                {
                    // Because "1" differs from "L3:L336", a descending1 entry, if present, reaches
                    // this branch itself and is recorded as false.
                    values.Add(i.Key, false);
                }
            }
        }
        
        #endregion 题目及评分点函数
    }
}
