/*
 * Grades a two-part spreadsheet task by checking submitted workbooks against answer workbooks and
 * returning the outcome as JSON. Check opens each part's user file and then its answer file
 * through Common.OpenDoc, runs that part's scoring points only when both opened, and closes and
 * clears the documents before moving on. Part one scores four points on the 销售情况 sheet, covering
 * text replacement in column B and cells holding 0 in columns G and H; part two scores one point
 * on 月销售合计. Results, earned scores, failure messages and open errors build up in shared fields and
 * are folded into one JObject at the end.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Excel.Questions
{
    /// <summary>
    /// Per-run state is held in fields, so each instance supports one Check call; a repeat would
    /// add Score to a results object that already holds it, which JObject.Add rejects.
    /// </summary>
    class question_149825
    {
        /// <summary>
        /// 得分变量
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// 第一小题：文件名
        /// </summary>
        const string user_file1 = "Excel1.xlsx";
        /// <summary>
        /// 第一小题：素材文件名
        /// </summary>
        const string source_file1 = "Excel素材.xlsx";
        /// <summary>
        /// 第一小题：答案文件名
        /// </summary>
        const string answer_file1 = "Excel1.xlsx";
        /// <summary>
        /// 第一小题：用户文档
        /// SpreadsheetDocument class represents a spreadsheet document package.
        /// </summary>
        SpreadsheetDocument user_doc1;
        /// <summary>
        /// 第一小题：素材文档
        /// </summary>
        SpreadsheetDocument source_doc1;
        /// <summary>
        /// 第一小题：答案文档
        /// </summary>
        SpreadsheetDocument answer_doc1;

        /// <summary>
        /// 第二小题：文件名
        /// </summary>
        const string user_file2 = "Excel2.xlsx";
        /// <summary>
        /// 第二小题：素材文件名
        /// </summary>
        const string source_file2 = "Excel2素材.xlsx";
        /// <summary>
        /// 第二小题：答案文件名
        /// </summary>
        const string answer_file2 = "Excel2.xlsx";
        /// <summary>
        /// 第二小题：用户文档
        /// SpreadsheetDocument class represents a spreadsheet document package.
        /// </summary>
        SpreadsheetDocument user_doc2;
        /// <summary>
        /// 第二小题：素材文档
        /// </summary>
        SpreadsheetDocument source_doc2;
        /// <summary>
        /// 第二小题：答案文档
        /// </summary>
        SpreadsheetDocument answer_doc2;

        /// <summary>
        /// 第三小题：文件名
        /// </summary>
        const string user_file3 = "Excel3.xlsx";
        /// <summary>
        /// 第三小题：素材文件名
        /// </summary>
        const string source_file3 = "Excel3素材.xlsx";
        /// <summary>
        /// 第三小题：答案文件名
        /// </summary>
        const string answer_file3 = "Excel3.xlsx";
        /// <summary>
        /// 第三小题：用户文档
        /// SpreadsheetDocument class represents a spreadsheet document package.
        /// </summary>
        SpreadsheetDocument user_doc3;
        /// <summary>
        /// 第三小题：素材文档
        /// </summary>
        SpreadsheetDocument source_doc3;
        /// <summary>
        /// 第三小题：答案文档
        /// </summary>
        SpreadsheetDocument answer_doc3;

        /// <summary>
        /// 题目json结果集
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// 用户json结果集
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// 打开文档失败的原因
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// 评分点失败原因
        /// </summary>
        JArray wrongInfo = new JArray();

        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The attainable total is 100: part one gives 20+20+15+15 = 70 and part two 30.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            /*
             * 打开第一小题文档
             */
            {
                // Errors yielded while opening are kept in openDocErrors; a null user_doc1
                // afterwards skips all of part one.
                foreach (string err in Common.OpenDoc(user_file_path, user_file1, ref user_doc1)) openDocErrors.Add(err);

                if (user_doc1 != null)
                {
                    foreach (string err in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1)) openDocErrors.Add(err);

                    // Without an answer document no part-one point is scored, but the user
                    // document is still closed below.
                    if (answer_doc1 != null)
                    {
                        // 评分点1.1
                        try
                        {
                            // Points 1.1 and 1.2 scan the same range B3:B33 with different target
                            // texts, 男 and 女, so each replacement is graded on its own. Each try
                            // block declares its own scorepoint_result1, which compiles because
                            // the blocks are separate scopes.
                            ScorePoint scorepoint_result1 = new ScorePoint("1.1", CheckPrs.CheckCellvalueErr(ref user_doc1, ref answer_doc1, "销售情况", "B3:B33", "男"));
                            scorepoint_result1.setDescription("Excel1.xlsx中，“销售情况”工作表中应将“性别”列中的“M”替换为“男”");
                            // No solution text is set for the part-one points, unlike point 2.1.
                            scorepoint_result1.setTotalScore(20);
                            scorepoint_result1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorepoint_result1.setWrongInfoTemplet("当前“销售情况”工作表中未将“性别”列中的“M”替换为“男”");

                            data.Add(scorepoint_result1.getResult());
                            totalScore += scorepoint_result1.getUserScore();
                            foreach (var s in scorepoint_result1.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            // A throw here forfeits this point's 20 marks but still lets 1.2 to
                            // 1.4 run.
                            wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                        }

                        // 评分点1.2
                        try
                        {
                            ScorePoint scorepoint_result1 = new ScorePoint("1.2", CheckPrs.CheckCellvalueErr(ref user_doc1, ref answer_doc1, "销售情况", "B3:B33", "女"));
                            scorepoint_result1.setDescription("Excel1.xlsx中，“销售情况”工作表中应将“性别”列中的“F”替换为“女”");
                            scorepoint_result1.setTotalScore(20);
                            scorepoint_result1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorepoint_result1.setWrongInfoTemplet("当前“销售情况”工作表中未将“性别”列中的“F”替换为“女”");

                            data.Add(scorepoint_result1.getResult());
                            totalScore += scorepoint_result1.getUserScore();
                            foreach (var s in scorepoint_result1.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                        }

                        // 评分点1.3
                        try
                        {
                            // CheckCellCountWithText receives the text 0 and the Equal mode for
                            // G3:G33; point 1.4 repeats this on H3:H33 for another 15 marks.
                            ScorePoint scorepoint_result1 = new ScorePoint("1.3", CheckPrs.CheckCellCountWithText(ref user_doc1, ref answer_doc1, "销售情况", "G3:G33", "0", CheckPrs.CheckMode.Equal));
                            scorepoint_result1.setDescription("Excel1.xlsx中，“销售情况”工作表中“预购数量”列中的空白单元格应填充数字“0”");
                            scorepoint_result1.setTotalScore(15);
                            scorepoint_result1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorepoint_result1.setWrongInfoTemplet("当前“销售情况”工作表中“预购数量”列中的空白单元格填充错误");

                            data.Add(scorepoint_result1.getResult());
                            totalScore += scorepoint_result1.getUserScore();
                            foreach (var s in scorepoint_result1.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.3异常(" + e.Message + ")");
                        }

                        // 评分点1.4
                        try
                        {
                            ScorePoint scorepoint_result1 = new ScorePoint("1.4", CheckPrs.CheckCellCountWithText(ref user_doc1, ref answer_doc1, "销售情况", "H3:H33", "0", CheckPrs.CheckMode.Equal));
                            scorepoint_result1.setDescription("Excel1.xlsx中，“销售情况”工作表中“成交数量”列中的空白单元格应填充数字“0”");
                            scorepoint_result1.setTotalScore(15);
                            scorepoint_result1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorepoint_result1.setWrongInfoTemplet("当前“销售情况”工作表中“成交数量”列中的空白单元格填充错误");

                            data.Add(scorepoint_result1.getResult());
                            totalScore += scorepoint_result1.getUserScore();
                            foreach (var s in scorepoint_result1.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.4异常(" + e.Message + ")");
                        }


                        // 关闭答案文档
                        answer_doc1.Close();
                        // Nulling after Close leaves the field unusable rather than pointing at a
                        // closed package.
                        answer_doc1 = null;
                    }
                    // 关闭用户文档
                    user_doc1.Close();
                    user_doc1 = null;
                }
            }


            /*
             * 打开第二小题文档
             */
            {
                // Part two is opened independently, so it is still graded when part one's file is
                // missing.
                foreach (string err in Common.OpenDoc(user_file_path, user_file2, ref user_doc2)) openDocErrors.Add(err);

                if (user_doc2 != null)
                {
                    foreach (string err in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2)) openDocErrors.Add(err);

                    if (answer_doc2 != null)
                    {
                        // 评分点2.1
                        try
                        {
                            // The single point for 月销售合计 checks column A text over A2:A163 against
                            // the answer workbook and is worth 30, all of part two.
                            ScorePoint scorepoint_result1 = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc2, ref answer_doc2, "月销售合计", "A2:A163", CheckPrs.CheckMode.Equal, true));
                            scorepoint_result1.setDescription("Excel2.xlsx中，“月销售合计”工作表中应将数据区域中月销量为零的菜品行删除");
                            scorepoint_result1.setSolution(" ");
                            scorepoint_result1.setTotalScore(30);
                            scorepoint_result1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            scorepoint_result1.setWrongInfoTemplet("当前“月销售合计”工作表中未将数据区域中月销量为零的菜品行删除");

                            data.Add(scorepoint_result1.getResult());
                            totalScore += scorepoint_result1.getUserScore();
                            foreach (var s in scorepoint_result1.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            // If this check throws, part two contributes 0 and only this message
                            // explains why.
                            wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                        }

                        // 关闭答案文档
                        answer_doc2.Close();
                        answer_doc2 = null;
                    }
                    // 关闭用户文档
                    user_doc2.Close();
                    user_doc2 = null;
                }
            }


            // 添加结果
            if (data.Any()) results.Add("data", data);
            // data and Count share the same condition and appear together. Score and Style are
            // always present, with Score at 0 when nothing could be graded.
            if (openDocErrors.Count() > 0) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Count() > 0) results.Add("WrongInfo", wrongInfo);
            if (data.Count > 0) results.Add("Count", data.Count);
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }
    }
}
