/*
 * Grades a three-part spreadsheet task by checking each submitted workbook against its answer
 * workbook and returning the outcome as JSON. Check handles the parts in order. For each part it
 * opens the user file through Common.OpenDoc, opens the answer file only if that worked, runs the
 * scoring points, then closes both documents and clears the fields. Every scoring point feeds the
 * same instance-level accumulators: its result goes to data, its earned score to totalScore and
 * its messages to wrongInfo, while open failures go to openDocErrors. At the end these collections
 * are folded into results, which Check returns.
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
    /// All run state lives in fields, so use a fresh instance for each grading run. results is one
    /// such field, and JObject.Add rejects a key that is already present, so a second Check call on
    /// the same object would hit that when it re-adds Score.
    /// </summary>
    class question_149824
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

        /// <summary>
        /// Fixed readiness reply; it reads no state and opens no file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// user_file_path and answer_file_path are each handed to Common.OpenDoc together with a
        /// fixed part file name. The attainable total is 100: part one offers 15+10+10+10 = 45,
        /// part two 10+15 = 25 and part three 30.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            /*
             * 打开第一小题文档
             */
            {
                // OpenDoc fills user_doc1 through ref and yields error strings, which are copied
                // into openDocErrors. If user_doc1 is still null after the call, the whole part is
                // skipped.
                foreach (string err in Common.OpenDoc(user_file_path, user_file1, ref user_doc1)) openDocErrors.Add(err);

                if (user_doc1 != null)
                {
                    // The answer workbook is opened only after the user workbook, so a missing
                    // submission produces no answer-file error and earns nothing for this part.
                    foreach (string err in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1)) openDocErrors.Add(err);

                    // If the answer file cannot be opened, none of the four points is scored or
                    // listed in data, yet the user document below is still closed.
                    if (answer_doc1 != null)
                    {
                        // 评分点1.1
                        try
                        {
                            // Each point runs in its own try block, so a throw from one check
                            // skips only that point: it adds nothing to data or totalScore and
                            // leaves one 评分点x.y异常 message, while later points still run. Here
                            // B2:C50 on the 品名 sheet is checked through CheckCellText against the
                            // answer document.
                            ScorePoint scorepoint_result1 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "品名", "B2:C50", CheckPrs.CheckMode.Equal, true));
                            scorepoint_result1.setDescription("Excel1.xlsx中，应为“品名”工作表中商品名称列设置分列显示");
                            scorepoint_result1.setSolution("。");
                            scorepoint_result1.setTotalScore(15);

                            scorepoint_result1.setWrongInfoTemplet("当前“品名”工作表未将商品名称分为两列显示。");
                            scorepoint_result1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            
                            // The result entry is appended before the score and messages are read,
                            // so data keeps point order 1.1, 1.2 and so on, while totalScore
                            // accumulates across all three parts.
                            data.Add(scorepoint_result1.getResult());
                            totalScore += scorepoint_result1.getUserScore();
                            foreach (var s in scorepoint_result1.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            // Only the exception message is kept; the point's 15 marks are simply
                            // not awarded.
                            wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                        }

                        // 评分点1.2
                        try
                        {
                            // Checks the single cell B1 the same way as 1.1, worth 10.
                            ScorePoint scorepoint_result2 = new ScorePoint("1.2", CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "品名", "B1", CheckPrs.CheckMode.Equal, true));
                            scorepoint_result2.setDescription("Excel1.xlsx中，应将“品名”工作表中B1单元格设置为品牌");
                            scorepoint_result2.setSolution("。");
                            scorepoint_result2.setTotalScore(10);

                            scorepoint_result2.setWrongInfoTemplet("当前未将“品名”工作表中B1单元格设置为品牌");
                            scorepoint_result2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            
                            data.Add(scorepoint_result2.getResult());
                            totalScore += scorepoint_result2.getUserScore();
                            foreach (var s in scorepoint_result2.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                        }

                        // 评分点1.3
                        try
                        {
                            // Checks the single cell C1 the same way, worth 10.
                            ScorePoint scorepoint_result3 = new ScorePoint("1.3", CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "品名", "C1", CheckPrs.CheckMode.Equal, true));
                            scorepoint_result3.setDescription("Excel1.xlsx中，应将“品名”工作表中C1单元格设置为商品名称");
                            scorepoint_result3.setSolution("。");
                            scorepoint_result3.setTotalScore(10);

                            scorepoint_result3.setWrongInfoTemplet("当前未将“品名”工作表中C1单元格设置为商品名称");
                            scorepoint_result3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            
                            data.Add(scorepoint_result3.getResult());
                            totalScore += scorepoint_result3.getUserScore();
                            foreach (var s in scorepoint_result3.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.3异常(" + e.Message + ")");
                        }

                        // 评分点1.4
                        try
                        {
                            // The column-width check uses the IsChanged mode instead of Equal; the
                            // numeric arguments go to CheckColumnWidth unchanged.
                            ScorePoint scorepoint_result4 = new ScorePoint("1.4", CheckPrs.CheckColumnWidth(ref user_doc1, ref answer_doc1, "品名", 3, 3, CheckPrs.CheckMode.IsChanged, 8.375, 40));
                            scorepoint_result4.setDescription("Excel1.xlsx中，参照图1示例图，为“品名”工作表适当调整列宽");
                            scorepoint_result4.setSolution("。");
                            scorepoint_result4.setTotalScore(10);

                            scorepoint_result4.setWrongInfoTemplet("当前未为“品名”工作表适当调整列宽");
                            scorepoint_result4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                          
                            data.Add(scorepoint_result4.getResult());
                            totalScore += scorepoint_result4.getUserScore();
                            foreach (var s in scorepoint_result4.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.4异常(" + e.Message + ")");
                        }


                        // 关闭答案文档
                        answer_doc1.Close();
                        // The document is closed first and then the field is nulled, so the field
                        // is never left pointing at a closed package.
                        answer_doc1 = null;
                    }
                    // 关闭用户文档
                    user_doc1.Close();
                    // The user document is closed whether or not the answer document opened.
                    user_doc1 = null;
                }
            }


            /*
             * 打开第二小题文档
             */
            {
                // Part two repeats the same open, check and close sequence with its own pair of
                // fields, so a failure in part one does not block it.
                foreach (string err in Common.OpenDoc(user_file_path, user_file2, ref user_doc2)) openDocErrors.Add(err);

                if (user_doc2 != null)
                {
                    foreach (string err in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2)) openDocErrors.Add(err);

                    if (answer_doc2 != null)
                    {
                        // 评分点2.1
                        try
                        {
                            // Columns A and B of 初三学生档案 are scored separately over rows 1 to 56,
                            // so a correct column A still earns its 10 marks when column B is
                            // wrong.
                            ScorePoint scorepoint_result1 = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc2, ref answer_doc2, "初三学生档案", "A1:A56", CheckPrs.CheckMode.Equal, true));
                            scorepoint_result1.setDescription("Excel2.xlsx中，A列应是学号");
                            scorepoint_result1.setSolution("");
                            scorepoint_result1.setTotalScore(10);

                            scorepoint_result1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorepoint_result1.setWrongInfoTemplet("当前A列不是学号");

                            data.Add(scorepoint_result1.getResult());
                            totalScore += scorepoint_result1.getUserScore();
                            foreach (var s in scorepoint_result1.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                        }

                        // 评分点2.2
                        try
                        {
                            ScorePoint scorepoint_result2 = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc2, ref answer_doc2, "初三学生档案", "B1:B56", CheckPrs.CheckMode.Equal, true));
                            scorepoint_result2.setDescription("Excel2.xlsx中，B列应是姓名");
                            scorepoint_result2.setSolution("");
                            scorepoint_result2.setTotalScore(15);

                            scorepoint_result2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorepoint_result2.setWrongInfoTemplet("当前B列不是姓名");

                            data.Add(scorepoint_result2.getResult());
                            totalScore += scorepoint_result2.getUserScore();
                            foreach (var s in scorepoint_result2.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                        }

                        // 关闭答案文档
                        answer_doc2.Close();
                        // Closing part two's documents before part three opens keeps at most one
                        // user and one answer package open at a time.
                        answer_doc2 = null;
                    }
                    // 关闭用户文档
                    user_doc2.Close();
                    user_doc2 = null;
                }
            }


            /*
             * 打开第三小题文档
             */
            {
                // Part three has a single point worth 30, the largest single point in this class.
                foreach (string err in Common.OpenDoc(user_file_path, user_file3, ref user_doc3)) openDocErrors.Add(err);

                if (user_doc3 != null)
                {
                    foreach (string err in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3)) openDocErrors.Add(err);

                    if (answer_doc3 != null)
                    {
                        // 评分点3.1
                        try
                        {
                            // Acceptable number-format codes are passed to the check as a JSON
                            // object keyed by format code. The doubled backslash is C# string
                            // escaping, so the stored key reads yyyy\-mm\-dd, in which each
                            // backslash is Excel's escape for a literal hyphen.
                            JObject fmt_code_list = new JObject();
                            fmt_code_list.Add("yyyy\\-mm\\-dd", "42481");
                            // The second key is the same code with a trailing @ and the same value
                            // string. JObject.Add throws on a repeated key, so each entry must be
                            // distinct.
                            fmt_code_list.Add("yyyy\\-mm\\-dd@", "42481");
                            // Uses the Has mode over A5:A20 of the 2016年 sheet.
                            ScorePoint scorepoint_result1 = new ScorePoint("3.1", CheckPrs.CheckCellTextAndFormatCode(ref user_doc3, ref answer_doc3, "2016年", "A5:A20", fmt_code_list, CheckPrs.CheckMode.Has));
                            scorepoint_result1.setDescription("Excel3.xlsx中，应为“2016”年工作表的A列设置“yyyy-mm-dd”的日期格式");
                            scorepoint_result1.setSolution("同上");
                            scorepoint_result1.setTotalScore(30);


                            scorepoint_result1.setWrongInfoTemplet("当前“2016年”工作表A列“交易日期”列日期格式设置错误");
                            scorepoint_result1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            data.Add(scorepoint_result1.getResult());
                            totalScore += scorepoint_result1.getUserScore();
                            foreach (var s in scorepoint_result1.getWrongInfo()) wrongInfo.Add(s);
                        }
                        catch (Exception e)
                        {
                            // If the format check throws, all 30 marks are lost, and only this
                            // message records why.
                            wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                        }

                        // 关闭答案文档
                        answer_doc3.Close();
                        answer_doc3 = null;
                    }
                    // 关闭用户文档
                    user_doc3.Close();
                    user_doc3 = null;
                }
            }

            // 添加结果
            if (data.Any()) results.Add("data", data);
            // data and Count are added under the same condition, so they appear together or not at
            // all. Score and Style are always added, and Score is 0 when no part could be opened.
            if (openDocErrors.Count() > 0) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Count() > 0) results.Add("WrongInfo", wrongInfo);
            if (data.Count > 0) results.Add("Count", data.Count);
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            // The returned object is the instance's own results field, not a copy.
            return results;
        }
    }
}
