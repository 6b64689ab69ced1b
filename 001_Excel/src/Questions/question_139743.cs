/*
 * Grades a spreadsheet exercise by comparing a submitted workbook against a reference workbook on
 * 27 scoring points, and returns the outcome as a JSON object. Check opens both documents through
 * Common.OpenDoc. For each point it hands the pair to one CheckPrs comparison and wraps that
 * outcome in a ScorePoint with a description, solution, weight and wrong-answer message. It then
 * folds the point's result, earned score and messages into shared JSON fields. Each point runs in
 * its own try/catch, so one failing comparison does not stop the rest; after both documents are
 * closed, the fields are assembled into the returned object.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;

using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Per-run state lives in instance fields rather than locals, and Check never clears them. One
    /// instance therefore serves a single Check call: construct, call Check once, then read the
    /// returned object.
    /// </summary>
    class question_139743
    {
        /// <summary>
        /// The object that Check returns. Its keys are added only after grading ends, so nothing is
        /// published until every point has run.
        /// </summary>
        Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Maps point numbers "1" to "27" to each ScorePoint.getResult(). JObject.Add throws when
        /// the key already exists, so each number may be used once per instance. The whole map
        /// appears under "data" only if at least one point reached its Add call.
        /// </summary>
        Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Gathers the strings returned by Common.OpenDoc for the user document first and then the
        /// answer document. It is published as "OpenDocErrors" only when it is not empty.
        /// </summary>
        Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Holds both the ScorePoint messages for failed checks and the "评分点N异常(...)" text from
        /// catch blocks. A reader of "WrongInfo" therefore sees wrong answers and crashed checks in
        /// one list, in point order.
        /// </summary>
        Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Starts at 0 as a field default and grows by each point's getUserScore. It stays 0 when
        /// either document fails to open, and is still written out as "Score".
        /// </summary>
        double totalScore;

        /// <summary>
        /// Passed to Common.OpenDoc together with the user path. answer_file holds the same value,
        /// so the two documents are told apart only by their path arguments.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材.xlsx";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Kept in a field because Common.OpenDoc and every CheckPrs call take it by ref. Check
        /// sets it back to null after closing it.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after user_doc has opened, so when the user file fails, no attempt is made
        /// on the answer file.
        /// </summary>
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed string and needs no documents, so it can be called before or instead of
        /// Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the user and answer workbooks from user_file_path and answer_file_path, runs the
        /// 27 points in order, closes the documents and returns results. If either document fails
        /// to open, the returned object holds only "Score" (0) plus "OpenDocErrors" when errors
        /// were returned.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            
            // Open user spreadsheet
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Errors are copied before user_doc is tested, so a message about a failed open is
                // kept even when the document stays null.
                openDocErrors.Add(openDocError);
            }
            // This null test is the gate for everything else. Without a user document there is no
            // grading and no Close call, result stays empty, and the output falls through to the
            // "Score" line with 0.
            if (user_doc != null)
            {
                // Open answer spreadsheet
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    // Answer-file errors are appended after any user-file errors in the same
                    // array, so the order shows which file was opened first.
                    openDocErrors.Add(openDocError);
                }
                // When the answer document is missing, all 27 points are skipped, but the user
                // document is still closed below because that Close sits outside this branch.
                if (answer_doc != null)
                {
                    // 评分点1: 各省市选票抽样率表的B列“选票数”的统计结果正确
                    try
                    {
                        // Point 1 covers B2:B32, which is rows 2 through 32, i.e. 31 cells. It
                        // uses CheckMode.Equal with a trailing true, and the comparison result
                        // goes straight into the ScorePoint constructor. If CheckCellText throws,
                        // control jumps to the catch and no "1" key is added.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellText(ref user_doc,ref answer_doc,"各省市选票抽样率","B2:B32",CheckPrs.CheckMode.Equal, true));
                        //设置属性
                        ScorePoint_v.setDescription("按照要求在Excel中根据计票数据采集情况完成相关统计分析工作：" +
                            "（1）在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”" +
                            "(“.xlsx”为扩展名)，后续操作均基于此文件，否则不得分。" +
                            "（2）利用“省市代码”、“各省市选票数”和“各省市抽样数”工作表中的数据信息，在" +
                            "“各省市选票抽样率”工作表中完成统计工作，其中:" + 
                            "①不要改变“地区”列的数据顺序;" +
                            "②各省市的选票数为各对应在“各省市选票数”工作表中的4批选票之和;");
                        // The solution text covers both saving the file and building the lookup
                        // columns on the other sheets. Points 2 and 3 refer back to it with "同上。"
                        // instead of repeating it.
                        ScorePoint_v.setSolution("(1)" +
                            "步骤1:单击“考生文件夹”按钮，打开考生文件夹，双击打开“Excel素材.xlsx”," +
                            "步骤2:执行“文件”->“另存为”命令，在“另存为”对话框中，将文件名改为“Excel.xlsx”，" +
                            "单击“保存”按钮。" +
                            "(2)" +
                            "步骤1:在“各省市选票数”工作表的H2单元格中输入“=VLOOKUP(A2,省市代码!$A$2:$B$32,2,0)”，" +
                            "在I2单元格中输入“=SUM(B2:E2)”，选中H2:I2，并拖动填充柄往下进行填充。" +
                            "步骤2:在“各省市抽样数”工作表的F2单元格中输入“=VLOOKUP(A2,省市代码!$A$2:$B$32,2,0)”，" +
                            "在G2单元格中输入“=SUM(B2:D2)”，选中F2:G2，并拖动填充柄往下进行填充。" +
                            "步骤3:在“各省市选票抽样率”工作表B2单元格中输入“=VLOOKUP(A2,各省市选票数!$H$2:$I$32,2,0)”" +
                            ",C2单元格中输入“=VLOOKUP(各省市选票抽样率!A2,各省市抽样数!$F$2:$G$32,2,0)”, " +
                            "D2单元格中输入“=C2/B2”，选中B2:D2，并拖动填充柄往下进行填充。" +
                            "选中D列并右击，选择“设置单元格格式”，设置为“百分比”，保留两位小数，" +
                            "单击“确定”按钮。");
                        // Weight for this point. The weights set across all 27 points add up to
                        // 30; points 1 to 3 contribute 2 each, 6 in all.
                        ScorePoint_v.setTotalScore(2.00);
                        // Every point in Check uses this same marking mode. A different mode on
                        // one point would change how only that point's comparison outcome turns
                        // into a score and messages.
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Message template for this point. Its text ends up in wrongInfo through
                        // getWrongInfo below when the point is not fully met.
                        ScorePoint_v.setWrongInfoTemplet("“各省市选票抽样率”工作表中，B列“选票数”的统计结果有误。");
                        //添加返回数组
                        result.Add("1",ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            // A single point can yield several messages. All of them are appended
                            // in order, after the point's result and score have already been
                            // recorded.
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // Inside the try, the steps run in order: result.Add, then totalScore,
                        // then wrongInfo. A throw at a later step keeps the earlier ones, while a
                        // throw while building the ScorePoint records only this message with the
                        // point number.
                        wrongInfo.Add("评分点1异常(" + e.Message + ")");
                    }
                    // 评分点2: 各省市选票抽样率表的C列“抽样数”的统计结果正确
                    try
                    {
                        // Point 2 uses the same helper, sheet, mode and flag as point 1. Only the
                        // column differs: C2:C32, again 31 cells.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "各省市选票抽样率", "C2:C32", CheckPrs.CheckMode.Equal, true));
                        //设置属性
                        ScorePoint_v.setDescription("（2）利用“省市代码”、“各省市选票数”和“各省市抽样数”工作表中的数据信息，在“各省市选票抽样率”工作表中完成统计工作，其中:" + 
                                                "……③各省市的抽样数为各对应在“各省市抽样数”工作表3个阶段分配样本数之和;");
                        // "同上。" points the student back to the solution text of point 1, which
                        // already contains the formulas for this column.
                        ScorePoint_v.setSolution("同上。");
                        // Running maximum after points 1 and 2 is 4 of the 30 available.
                        ScorePoint_v.setTotalScore(2.00);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This message names only column C, so a student who gets B right but C
                        // wrong sees just this line, not point 1's.
                        ScorePoint_v.setWrongInfoTemplet("“各省市选票抽样率”工作表中，C列“抽样数”的统计结果有误。");
                        
                        //添加返回数组
                        result.Add("2", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            // Appended after point 1's messages, which keeps wrongInfo in point
                            // order.
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception text is prefixed with the point number, so a crash in one
                        // comparison can be traced to this point in the output.
                        wrongInfo.Add("评分点2异常(" + e.Message + ")");
                    }
                    // 评分点3: 各省市选票抽样率表的D列“抽样率”的计算结果正确
                    try
                    {
                        // Point 3 compares D2:D32 with CheckCellText, the same helper used for
                        // points 1 and 2. The computed ratio column is judged here apart from its
                        // display format, which point 4 checks.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "各省市选票抽样率", "D2:D32", CheckPrs.CheckMode.Equal, true));
                        //设置属性
                        ScorePoint_v.setDescription("（2）利用“省市代码”、“各省市选票数”和“各省市抽样数”工作表中的数据信息，在“各省市选票抽样率”工作表中完成统计工作，其中:"+
                                                "……④各省市的抽样率为各对应抽样数与选票数之比，数字格式设置为百分比样式，并保留2位小数。");
                        ScorePoint_v.setSolution("同上。");
                        // After this point the running maximum is 6.
                        ScorePoint_v.setTotalScore(2.00);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Message for the ratio values only. A wrong number format is reported
                        // separately by point 4.
                        ScorePoint_v.setWrongInfoTemplet("“各省市选票抽样率”工作表中,D列“抽样率”的计算结果有误。");

                        //添加返回数组
                        result.Add("3", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            // Each point gathers its messages the same way, so adding a point
                            // means repeating this whole try block with a new key.
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // Because points 3 and 4 read the same range through different helpers, a
                        // crash here leaves point 4 free to still score the format.
                        wrongInfo.Add("评分点3异常(" + e.Message + ")");
                    }
                    // 评分点4: 各省市选票抽样率表的D列数字格式为百分比和2位小数
                    try
                    {
                        // Point 4 reads the same D2:D32 as point 3, but through
                        // CheckCellNumberingFormatCode with two trailing null arguments. Values
                        // and format are therefore scored apart: a correct ratio without the
                        // percent format can pass point 3 and fail this one.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc,ref answer_doc,"各省市选票抽样率","D2:D32",CheckPrs.CheckMode.Equal,null,null));
                        //设置属性
                        ScorePoint_v.setDescription("（2）利用“省市代码”、“各省市选票数”和“各省市抽样数”工作表中的数据信息，在“各省市选票抽样率”工作表中完成统计工作，其中:" + 
                                                "……④各省市的抽样率为各对应抽样数与选票数之比，数字格式设置为百分比样式，并保留2位小数。");
                        ScorePoint_v.setSolution("同上。");
                        // Half a point, raising the running maximum to 6.5.
                        ScorePoint_v.setTotalScore(0.50);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“各省市选票抽样率”工作表中,D列“抽样率”的数字格式未设置为百分比并保留2位小数。");

                        //添加返回数组
                        result.Add("4", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            // Format messages join the same list as the value messages, so one
                            // list shows both kinds of failure.
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4异常(" + e.Message + ")");
                    }
                    // 评分点5: 应用正确的表格样式
                    try
                    {
                        // Point 5 checks A1:D32 with CheckTableStyleName, which is 4 columns by 32
                        // rows (128 cells, header row included). It is the only point in Check
                        // that uses CheckMode.Has instead of Equal.
                        ScorePoint ScorePoint_v = new ScorePoint(
                            CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "各省市选票抽样率", "A1:D32", CheckPrs.CheckMode.Has));
                        //设置属性
                        ScorePoint_v.setDescription("为“各省市选票抽样率”工作表的数据区域设置一个美观的表样式，并以三种不同的字体颜色和单元格"+
                                                    "底纹在“抽样率”列分别标记出最高值、最低值和高于平均抽样率值的单元格。");
                        ScorePoint_v.setSolution("步骤1:光标定位在“各省市选票抽样率”工作表的" +
                                                "有效数据区域内，按Ctrl+A全选，执行“开始”->“套用表格样式”，任选一种表格样式。");
                        // Running maximum after point 5 is 7.
                        ScorePoint_v.setTotalScore(0.50);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The range named in this message matches the A1:D32 passed to the checker
                        // above.
                        ScorePoint_v.setWrongInfoTemplet("“各省市选票抽样率”工作表中数据区域“A1:D32”未套用一种样式。");

                        //添加返回数组
                        result.Add("5", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // A crash here does not affect points 6 to 8, which look at conditional
                        // formatting rather than table styles on the same sheet.
                        wrongInfo.Add("评分点5异常(" + e.Message + ")");
                    }

                    // 评分点6: 设置条件格式规则 - 最高值
                    try
                    {
                        // Point 6 passes "top10", the SpreadsheetML conditional-formatting type
                        // that covers both top-N and bottom-N rules, with the flag after it set to
                        // false. That flag is the only argument that separates this point from
                        // point 7.
                        ScorePoint ScorePoint_v = new ScorePoint(
                            CheckPrs.CheckConditionalFormattingRule(ref user_doc, ref answer_doc, "各省市选票抽样率", "D2:D32", "top10", false, CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("（3）为“各省市选票抽样率”工作表的数据区域设置一个美观的表样式，并以三种不" +
                                                    "同的字体颜色和单元格底纹在“抽样率”列分别标记出最高值、最低值和高于平均抽样率值的单元格。");
                        // This four-step solution serves points 6, 7 and 8, which refer back to it
                        // with "同上。".
                        ScorePoint_v.setSolution("步骤1:选中D列，执行“开始”->“条件格式”->“项目选取规则”->“值最大的10项”，" +
                                                "将“10”修改为“1”，单击“确定”按钮。" +
                                                "步骤2:执行“开始”->“条件格式”->“项目选取规则”->“值最小的10项”，" +
                                                "将“10”修改为“1”，设置为“黄填充色深黄色文本”，单击“确定”按钮。" +
                                                "步骤3:执行“开始”->“条件格式”->“项目选取规则”->“高于平均值”，" +
                                                "设置为“绿填充色深绿色文本”，单击“确定”按钮。" +
                                                "步骤4:执行“开始”->“条件格式”->“管理规则”，选中“前1个”规则，连续单击" +
                                                "两次“上移”按钮，单击“确定”按钮。");

                        // Running maximum after point 6 is 7.5.
                        ScorePoint_v.setTotalScore(0.50);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Message for the highest-value rule only. Points 7 and 8 report the
                        // lowest-value and above-average rules on their own.
                        ScorePoint_v.setWrongInfoTemplet("“各省市选票抽样率”工作表中，未对“抽样率”列的最高值设置一种条件格式。");

                        //添加返回数组
                        result.Add("6", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // Each conditional-formatting rule is scored in a separate try, so a crash
                        // on one rule type leaves the other two scored.
                        wrongInfo.Add("评分点6异常(" + e.Message + ")");
                    }
                    // 评分点7: 设置条件格式规则 - 最低值
                    try
                    {
                        // Point 7 repeats point 6's call with the flag after "top10" set to true.
                        // The matching message below speaks of the lowest value, so this flag is
                        // what turns the check from highest to lowest.
                        ScorePoint ScorePoint_v = new ScorePoint(
                            CheckPrs.CheckConditionalFormattingRule(ref user_doc, ref answer_doc, "各省市选票抽样率", "D2:D32", "top10", true, CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("（3）为“各省市选票抽样率”工作表的数据区域设置一个美观的表样式，并以三种不" +
                                                    "同的字体颜色和单元格底纹在“抽样率”列分别标记出最高值、最低值和高于平均抽样率值的单元格。");
                        ScorePoint_v.setSolution("同上。");
                        // Running maximum after point 7 is 8.
                        ScorePoint_v.setTotalScore(0.50);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This text differs from point 6's only in naming the lowest value,
                        // matching the flipped flag above.
                        ScorePoint_v.setWrongInfoTemplet("“各省市选票抽样率”工作表中，未对“抽样率”列的最低值设置一种条件格式。");

                        //添加返回数组
                        result.Add("7", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7异常(" + e.Message + ")");
                    }
                    // 评分点8: 设置条件格式规则 - 高于平均抽样率值的单元格
                    try
                    {
                        // Point 8 uses the "aboveAverage" rule type, another SpreadsheetML
                        // conditional-formatting type, on the same D2:D32 range with the flag
                        // false.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckConditionalFormattingRule(ref user_doc, ref answer_doc, "各省市选票抽样率", "D2:D32", "aboveAverage", false, CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("（3）为“各省市选票抽样率”工作表的数据区域设置一个美观的表样式，并以三种不" +
                            "同的字体颜色和单元格底纹在“抽样率”列分别标记出最高值、最低值和高于平均抽样率值的单元格。");
                        ScorePoint_v.setSolution("同上。");
                        // Running maximum after point 8 is 8.5.
                        ScorePoint_v.setTotalScore(0.50);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“各省市选票抽样率”工作表中，未对“抽样率”列高于平均抽样率值的单元格设置一种" +
                            "条件格式。");
                        //添加返回数组
                        result.Add("8", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // Points 6 to 8 only check that a rule of each type exists on D2:D32. The
                        // colours named in the description are not passed to any of these calls.
                        wrongInfo.Add("评分点8异常(" + e.Message + ")");
                    }
                    // 评分点9: 候选人得票情况表的B列“姓名”正确
                    try
                    {
                        // Point 9 moves to the second sheet and checks B3:B6, rows 3 to 6, i.e. 4
                        // name cells, with the same text comparison used in point 1.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "候选人得票情况", "B3:B6", CheckPrs.CheckMode.Equal, true));
                        //设置属性
                        ScorePoint_v.setDescription("（4）利用“省市代码”、“候选人编号”、“第一阶段结果”、“第二阶段结果”" +
                                                "和“第三阶段结果”工作表中的数据信息，在“候选人得票情况”工作表中完成计票工作，其中:" +
                                                "①不要改变该工作表中各行、列的数据顺序;" +
                                                "②通过公式填写候选人编码所对应的候选人姓名;");
                        ScorePoint_v.setSolution("步骤1:在“候选人得票情况”工作表的B3单元格中输入“=VLOOKUP(A3,候选人编号!$A$2:$B$65,2,0)”，" +
                                                "使用填充柄进行填充，并选择“不带格式填充”。");
                        // Worth 2, bringing the running maximum to 10.5.
                        ScorePoint_v.setTotalScore(2.00);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票情况”工作表中，B列“姓名”填入的结果有误。");
                        //添加返回数组
                        result.Add("9", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // A crash on the name lookup does not stop the vote-count points that
                        // follow on the same sheet.
                        wrongInfo.Add("评分点9异常(" + e.Message + ")");
                    }

                    // 评分点10: 候选人得票情况表的各候选人所得票数正确
                    try
                    {
                        // Point 10 checks only row 3, from C3 through Z3, which is 24 columns. The
                        // whole of its weight rests on that single row of the vote table.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "候选人得票情况", "C3:Z3", CheckPrs.CheckMode.Equal, true));
                        //设置属性
                        ScorePoint_v.setDescription("（4）利用“省市代码”、“候选人编号”、“第一阶段结果”、“第二阶段结果”" +
                                                "和“第三阶段结果”工作表中的数据信息，在“候选人得票情况”工作表中完成计票工作，其中:" +
                                                "……③计算各候选人在每个省市的得票情况及总票数;");
                        ScorePoint_v.setSolution("步骤1:新建一个新的工作表，例如Sheet1，光标定位在Sheet1工作表A1单元格中，" +
                                                "执行“数据”->“合并计算”，分别在“引用位置”中将“第一阶段结果”、“第二阶段结果”" +
                                                "和“第三阶段结果”中的数据引用进来，并分别单击“添加”按钮，勾选“首行”和“最左列”，单击“确定”按钮。" +
                                                "步骤2:在行号2上右击，选择“插入”，插入新的一行。可以确认第一行的代码和“省市代码”中的代码顺序是一致的，" +
                                                "在“省市代码”中选中B2:B32并右击选择“复制”，在Sheet1中B2单元格中右击选择“粘贴选项”->“转置”。" +
                                                "步骤3:在“候选人得票情况”工作表中的C3单元格中输入“=INDEX(Sheet1!$B$3:$AF$66, " +
                                                "MATCH($A3, Sheet1!$A$3:$A$66,0),MATCH(C$2,Sheet1!$B$2:$AF$2,0))”，" +
                                                "拖动填充柄填充至AG，使用填充柄向下填充。");
                        // The largest single weight in Check, bringing the running maximum to
                        // 14.5.
                        ScorePoint_v.setTotalScore(4.00);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // One message covers the whole C3:Z3 range, so it does not say which cell
                        // differs.
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票情况”工作表中，各候选人在每个省市的得票情况统计结果，存在错误。");
                        //添加返回数组
                        result.Add("10", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // Point 10 sits inside its own try like every other point, so a crash here
                        // costs only its 4 points.
                        wrongInfo.Add("评分点10异常(" + e.Message + ")");
                    }
                    // 评分点11: 候选人得票情况表的AH列各候选人总票数统计结果正确
                    try
                    {
                        // Point 11 switches to CheckCellContent, which is called without the
                        // trailing flag that CheckCellText takes. It covers AH3:AH11, i.e. 9 total
                        // cells.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票情况", "AH3:AH11", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("（4）利用“省市代码”、“候选人编号”、“第一阶段结果”、“第二阶段结果”" +
                                                "和“第三阶段结果”工作表中的数据信息，在“候选人得票情况”工作表中完成计票工作，其中:" +
                                                "……③计算各候选人在每个省市的得票情况及总票数;");
                        ScorePoint_v.setSolution("步骤1:在AH3工作表中输入“=SUM(C3:AG3)”，使用填充柄往下填充。");
                        // Running maximum after point 11 is 15.5.
                        ScorePoint_v.setTotalScore(1.00);
                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票情况”工作表中，AH列各候选人总票数的计算结果，存在错误。");
                        //添加返回数组
                        result.Add("11", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11异常(" + e.Message + ")");
                    }


                    // 评分点12: 候选人得票情况表的AI列各候选人的排名结果正确
                    try
                    {
                        // Point 12 checks AI3:AI11, the same 9 rows as point 11 but in the rank
                        // column, again through CheckCellContent.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票情况", "AI3:AI11", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("（4）利用“省市代码”、“候选人编号”、“第一阶段结果”、“第二阶段结果”" +
                                                "和“第三阶段结果”工作表中的数据信息，在“候选人得票情况”工作表中完成计票工作，其中:" +
                                                "……④在数据区域最右侧增加名为“排名”的列，利用公式计算各候选人的总票数排名;");
                        ScorePoint_v.setSolution("步骤6:在AI3单元格中输入“=RANK(AH3, $AH$3:$AH$66)”，使用填充柄往下进行填充。" +
                                                "选中AH列，执行“开始”->“格式刷”，并单击AI列，完成格式的复制。" +
                                                "在AI1单元格中输入“排名”。");
                        // Worth 2, bringing the running maximum to 17.5.
                        ScorePoint_v.setTotalScore(2.00);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票情况”工作表中，各候选人的排名结果存在错误。");
                        //添加返回数组
                        result.Add("12", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // A crash on the rank column does not affect point 13, which checks only
                        // the header cell of that column.
                        wrongInfo.Add("评分点12异常(" + e.Message + ")");
                    }

                    // 评分点13: 候选人得票情况表的AI1单元格内容正确
                    try
                    {
                        // Point 13 passes the one-cell range "AI1:AI1" in range form. Points 16,
                        // 19 and 21 instead pass a bare address such as "C1", so both forms are
                        // used with these helpers.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票情况", "AI1:AI1", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("（4）利用“省市代码”、“候选人编号”、“第一阶段结果”、“第二阶段结果”" +
                                                "和“第三阶段结果”工作表中的数据信息，在“候选人得票情况”工作表中完成计票工作，其中:" +
                                                "……④在数据区域最右侧增加名为“排名”的列，利用公式计算各候选人的总票数排名;");
                        ScorePoint_v.setSolution("步骤6:在AI3单元格中输入“=RANK(AH3, $AH$3:$AH$66)”，使用填充柄往下进行填充。" +
                                                "选中AH列，执行“开始”->“格式刷”，并单击AI列，完成格式的复制。在AI1单元格中输入“排名”。");
                        // Running maximum after point 13 is 18.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票情况”工作表中，AI1单元格中的内容未设置为“排名”。");
                        //添加返回数组
                        result.Add("13", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13异常(" + e.Message + ")");
                    }
                    // 评分点14: 候选人得票情况表的锁定工作表前两行和前两列
                    try
                    {
                        // Point 14 calls CheckPaneFrozen with only the sheet name and mode, with
                        // no cell range, so the frozen-pane state of the whole sheet is compared
                        // against the answer workbook.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "候选人得票情况", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("（4）利用“省市代码”、“候选人编号”、“第一阶段结果”、“第二阶段结果”" +
                                                "和“第三阶段结果”工作表中的数据信息，在“候选人得票情况”工作表中完成计票工作，其中:" +
                                                "……⑤锁定工作表的前两行和前两列，确保在浏览过程中始终保持表头和候选人信息可见。");
                        ScorePoint_v.setSolution("步骤7:将光标定位到C3单元格中，执行“视图”->“冻结窗格”->“冻结拆分窗格”。");
                        // Running maximum after point 14 is 18.5.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票情况”工作表中，工作表的前两航和前两列未锁定。");
                        //添加返回数组
                        result.Add("14", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // Frozen panes are checked independently of the data points, so a crash
                        // here leaves the earlier scores untouched.
                        wrongInfo.Add("评分点14异常(" + e.Message + ")");
                    }
                    // 评分点15: 存在候选人得票率表
                    try
                    {
                        // Point 15 calls CheckSheetName with only a sheet name. Points 16 to 27
                        // all read from that same sheet in the user workbook.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, "候选人得票率", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("将“候选人得票情况”工作表复制为当前工作簿的一个新工作表，新工作表名称为“候选人"+
                                                    "得票率”。在新工作表中，将表头文字“候选人在各地区的得票情况”更改为“候选人在各地区的得票率”。");
                        ScorePoint_v.setSolution("步骤1:在“候选人得票情况”工作表标签上右击选择“移动或复制”，选择“(移至最后)”，勾选“建立副本”"+
                                                "，单击“确定”按钮。"+
                                                "步骤2:在“候选人得票情况(2)”工作表标签上右击选择“重命名”，命名为“候选人得票率”，按回车键。"+
                                                "步骤3:在C1单元格中，将“情况”修改为“率”，按回车键。");
                        // Running maximum after point 15 is 19.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The message covers both a missing copy and a copy whose name was not
                        // changed.
                        ScorePoint_v.setWrongInfoTemplet("未创建“候选人得票情况”的副本，或者新创建副本的表名“候选人得票情况 (2)”未修改为“候选人得票率”。");
                        //添加返回数组
                        result.Add("15", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点15异常(" + e.Message + ")");
                    }
                    // 评分点16: 候选人得票率表的标题文字正确
                    try
                    {
                        // Point 16 checks the single cell C1 on the copied sheet with the text
                        // comparison, so it depends on point 15's sheet being present in the user
                        // workbook.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "候选人得票率", "C1", CheckPrs.CheckMode.Equal, true));
                        //设置属性
                        ScorePoint_v.setDescription("将“候选人得票情况”工作表复制为当前工作簿的一个新工作表，新工作表名称为“候" +
                                                    "选人得票率”。在新工作表中，将表头文字“候选人在各地区的得票情况”更改为“候选人在各地区的得票率”。");
                        ScorePoint_v.setSolution("步骤1:在“候选人得票情况”工作表标签上右击选择“移动或复制”，选择“(移至最后)”，勾选“建立副本”，" +
                                                "单击“确定”按钮。" +
                                                "步骤2:在“候选人得票情况(2)”工作表标签上右击选择“重命名”，命名为“候选人得票率”，按回车键。" +
                                                "步骤3:在C1单元格中，将“情况”修改为“率”，按回车键。");
                        // Running maximum after point 16 is 19.5.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”的表头文字未修改为“候选人在各地区的得票率”。");
                        //添加返回数组
                        result.Add("16", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // A missing sheet leads either to a failed comparison or to an exception
                        // here. In the second case it shows up as a "评分点16异常" entry rather than
                        // the template message.
                        wrongInfo.Add("评分点16异常(" + e.Message + ")");
                    }
                    
                    // 评分点17: 候选人得票率表单元格的值
                    try
                    {
                        // Point 17 checks X3:AB3, which is columns X, Y, Z, AA and AB of row 3,
                        // i.e. 5 ratio cells, through CheckCellContent.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "X3:AB3", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("利用“候选人得票情况”、“各省市选票抽样率”工作表中的数据信息，在“候选人得票率”工作" +
                                                "表中完成统计工作，其中:①利用公式计算各候选人在不同地区的得票率(得票率指该候选人在该地区的得票" +
                                                "数与该地区选票抽样数的比值)，数字格式设置为百分比样式，并保留2位小数; ");
                        ScorePoint_v.setSolution("步骤1:选中C3:AG66区域按delete键删除数据，在C3单元格中输入“=候选人得票情况!C3/INDEX(各省市选票抽样率!$C$2:$C$32,MATCH(C$2,各省市选票抽样率!$A$2:$A$32,0))”"+
                                                "，拖动填充柄往右填充至AG3单元格，并双击填充柄向下进行填充。");
                        // Running maximum after point 17 is 20.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中，各候选人在不同地区的得票率的计算结果错误。");
                        //添加返回数组
                        result.Add("17", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点17异常(" + e.Message + ")");
                    }
                    // 评分点18: 候选人得票率表单元格的数字格式
                    try
                    {
                        // Point 18 checks the number format of C3:F3, i.e. 4 cells, calling the
                        // same format helper as point 4 with the same two trailing nulls.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "候选人得票率", "C3:F3", CheckPrs.CheckMode.Equal, null, null));
                        //设置属性
                        ScorePoint_v.setDescription("利用“候选人得票情况”、“各省市选票抽样率”工作表中的数据信息，在“候选人得票率”工作" +
                                                "表中完成统计工作，其中:①利用公式计算各候选人在不同地区的得票率(得票率指该候选人在该地区的得票" +
                                                "数与该地区选票抽样数的比值)，数字格式设置为百分比样式，并保留2位小数; ");
                        ScorePoint_v.setSolution("步骤1:选中C3:AG66区域按delete键删除数据，在C3单元格中输入“=候选人得票情况!C3/INDEX(各省市选票抽样率!$C$2:$C$32,MATCH(C$2,各省市选票抽样率!$A$2:$A$32,0))”"+
                                                "，拖动填充柄往右填充至AG3单元格，并双击填充柄向下进行填充。");
                        // Worth 1, bringing the running maximum to 21.
                        ScorePoint_v.setTotalScore(1.00);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中，C3:AG66单元格的数字格式未设置为百分比样式，并保留两位小数。");
                        //添加返回数组
                        result.Add("18", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点18异常(" + e.Message + ")");
                    }
                    // 评分点19: 候选人得票率表AH1单元格的值
                    try
                    {
                        // Point 19 checks the header cell AH1 only. The values in that column are
                        // scored by point 20.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "AH1", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("利用“候选人得票情况”、“各省市选票抽样率”工作表中的数据信息，在“候选人得票率”工" +
                                                "作表中完成统计工作，其中:②将“总票数”列标题修改为“总得票率”，并完成该列数据的计算(总得票率" +
                                                "指该候选人的总得票数与所有地区选票抽样总数的比值)，数字格式设置为百分比样式，并保留2位小数;");
                        ScorePoint_v.setSolution("步骤1:在列号AH上右击选择“设置单元格格式”，设置为百分比，保留两位小数，" +
                                                "单击“确定”按钮。在AH1单元格中将内容修改为“总得票率”。");
                        // Running maximum after point 19 is 21.5.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中，AH1单元格内容未修改为“总得票率”。");
                        //添加返回数组
                        result.Add("19", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点19异常(" + e.Message + ")");
                    }
                    // 评分点20: 候选人得票率表AH3:AH6单元格的值
                    try
                    {
                        // Point 20 checks AH3:AH6, i.e. 4 cells, through CheckCellContent.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "AH3:AH6", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("利用“候选人得票情况”、“各省市选票抽样率”工作表中的数据信息，在“候选人得票率”工" +
                                                "作表中完成统计工作，其中:②将“总票数”列标题修改为“总得票率”，并完成该列数据的计算(总得票率" +
                                                "指该候选人的总得票数与所有地区选票抽样总数的比值)，数字格式设置为百分比样式，并保留2位小数;");
                        ScorePoint_v.setSolution("步骤1:在列号AH上右击选择“设置单元格格式”，设置为百分比，保留两位小数，" +
                                                "单击“确定”按钮。在AH1单元格中将内容修改为“总得票率”。");
                        // Running maximum after point 20 is 22.5.
                        ScorePoint_v.setTotalScore(1.00);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中，AH列单元格数字格式未设置为百分比，保留两位小数。");
                        //添加返回数组
                        result.Add("20", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点20异常(" + e.Message + ")");
                    }
                    // 评分点21: 候选人得票率表AI1单元格的值
                    try
                    {
                        // Point 21 checks the header AI1, passed as a bare address like the one in
                        // point 19.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "AI1", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("利用“候选人得票情况”、“各省市选票抽样率”工作表中的数据信息，在“候选人得票率”工" +
                                                    "作表中完成统计工作，其中:③将“排名”列标题修改为“得票率最高的地区”，并根据之前的计算结" +
                                                    "果将得票率最高的地区统计至相对应单元格;");
                        ScorePoint_v.setSolution("步骤1:将AI1单元格的内容修改为“得票率最高的地区”。在AI3单元格中输入“=INDEX($C$2:$AG$2,MATCH(MAX(C3:AG3),C3:AG3,0))”，"+
                                                 "并双击填充柄进行填充。");
                        // Running maximum after point 21 is 23.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中，AI1单元格内容未修改为“得票率最高的地区”。");
                        //添加返回数组
                        result.Add("21", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点21异常(" + e.Message + ")");
                    }
                    // 评分点22: 候选人得票率表AI3:AI6单元格的值
                    try
                    {
                        // Point 22 checks AI3:AI6, i.e. 4 cells in the column where the student's
                        // INDEX/MATCH formula places a region name.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "AI3:AI6", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("利用“候选人得票情况”、“各省市选票抽样率”工作表中的数据信息，在“候选人得票率”工" +
                                                    "作表中完成统计工作，其中:③将“排名”列标题修改为“得票率最高的地区”，并根据之前的计算结" +
                                                    "果将得票率最高的地区统计至相对应单元格;");
                        ScorePoint_v.setSolution("步骤1:将AI1单元格的内容修改为“得票率最高的地区”。在AI3单元格中输入“=INDEX($C$2:$AG$2,MATCH(MAX(C3:AG3),C3:AG3,0))”，"+
                                                "并双击填充柄进行填充。");
                        // Worth 3, the second-largest weight, bringing the running maximum to 26.
                        ScorePoint_v.setTotalScore(3.00);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中，AI3:AI66单元格的内容未计算正确。");
                        //添加返回数组
                        result.Add("22", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点22异常(" + e.Message + ")");
                    }
                    // 评分点23: 候选人得票率表单元格的条件格式
                    try
                    {
                        // Point 23 calls CheckCellConditionalFormattingRule rather than the
                        // CheckConditionalFormattingRule used in points 6 to 8. It takes no
                        // rule-type string, passes a true flag before the mode and a trailing
                        // null, and covers C3:G3, i.e. 5 cells.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckCellConditionalFormattingRule(ref user_doc, ref answer_doc, "候选人得票率", "C3:G3", true, CheckPrs.CheckMode.Equal,null));
                        //设置属性
                        ScorePoint_v.setDescription("利用“候选人得票情况”、“各省市选票抽样率”工作表中的数据信息，在“候选人得票率”工" +
                                                "作表中完成统计工作，其中:④在统计完成的得票率数据区域内，利用条件格式突出显示每个候" +
                                                "选人得票率最高的两个地区，并将这些单元格设置为标准黄色字体、标准红色背景色填充。");
                        ScorePoint_v.setSolution("步骤1:选中C3:AG3，执行“开始”->“条件格式”->“新建规则”，选择“使用公式确定要设置格式的单元格”，"+
                                                 "公式为“=RANK(C3,$C3:$AG3)<3”，单击“格式”按钮，设置字体为标准黄色，填充色为标准红色，连续两次单击“确定”按钮，"+
                                                 "双击填充柄向下进行填充。");
                        // Running maximum after point 23 is 27.
                        ScorePoint_v.setTotalScore(1.00);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中，数据区域的条件格式未设置，或者满足条件的单元格未设置为“标准黄色字体、标准红色背景色填充”。");
                        //添加返回数组
                        result.Add("23", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点23异常(" + e.Message + ")");
                    }
                    // 评分点24: 候选人得票率表图表类型
                    try
                    {
                        // Point 24 calls CheckChartType with the sheet name and the integer 1.
                        // Points 26 and 27 pass the same 1 in the same position.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "候选人得票率", 1, CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("在“候选人得票率”工作表的所有数据区域下方，根据候选人“姓名”和“总得票率”生成一个"+
                                                "簇状柱形图图表，用以显示各候选人的得票率统计分析。其中，图表数据系列名称为“总得票"+
                                                "率”，数据标签仅包含值，并显示在柱状上方。");
                        ScorePoint_v.setSolution("步骤1:选中B3:B66，按住ctrl的同时选中AH3:AH66执行“插入”->“柱形图”->“簇状柱形图”。"+
                                                "步骤2:在图表中单击选中“系列1”，执行“设计”->“选择数据”->“编辑”，“系列名称”"+
                                                "单击选中AH1单元格，连续两次单击“确定”按钮。步骤3:单击柱形图"+
                                                "，执行“布局”->“数据标签”->“数据标签外”，关闭对话框。拖动图表边框适当放大。"+
                                                "步骤4:保存并关闭文档。");
                        // Running maximum after point 24 is 28.
                        ScorePoint_v.setTotalScore(1.00);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中未插入图表，或者插入的图表的类型不是“簇状柱形图”。");
                        //添加返回数组
                        result.Add("24", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点24异常(" + e.Message + ")");
                    }
                    // 评分点25: 候选人得票率表图表数据系列名称
                    try
                    {
                        // Point 25 calls CheckChartSeriesText without the integer argument that
                        // the other chart points take.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckChartSeriesText(ref user_doc, ref answer_doc, "候选人得票率", CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("在“候选人得票率”工作表的所有数据区域下方，根据候选人“姓名”和“总得票率”生成一个"+
                                                "簇状柱形图图表，用以显示各候选人的得票率统计分析。其中，图表数据系列名称为“总"+
                                                "得票率”，数据标签仅包含值，并显示在柱状图上方。");
                        ScorePoint_v.setSolution("同上。");
                        // Running maximum after point 25 is 29.
                        ScorePoint_v.setTotalScore(1.00);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中未插入图表，或者插入的图表的数据系列名称不是“总得票率”。");
                        //添加返回数组
                        result.Add("25", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点25异常(" + e.Message + ")");
                    }
                    // 评分点26: 候选人得票率表图表位置
                    try
                    {
                        // Point 26 is the only point that uses CheckMode.Between. The four
                        // integers after it are the bounds handed to CheckChartPosition.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "候选人得票率", 1, CheckPrs.CheckMode.Between,0,66,0,35));
                        //设置属性
                        ScorePoint_v.setDescription("在“候选人得票率”工作表的所有数据区域下方，根据候选人“姓名”和“总得票率”生成一个"+
                                                "簇状柱形图图表，用以显示各候选人的得票率统计分析。其中，图表数据系列名称为“总得票"+
                                                "率”，数据标签仅包含值，并显示在柱状上方。");
                        ScorePoint_v.setSolution("步骤1:选中B3:B66，按住ctrl的同时选中AH3:AH66执行“插入”->“柱形图”->“簇状柱形图”。"+
                                                "步骤2:在图表中单击选中“系列1”，执行“设计”->“选择数据”->“编辑”，“系列名称”"+
                                                "单击选中AH1单元格，连续两次单击“确定”按钮。步骤3:单击柱形图"+
                                                "，执行“布局”->“数据标签”->“数据标签外”，关闭对话框。拖动图表边框适当放大。"+
                                                "步骤4:保存并关闭文档。");
                        // Running maximum after point 26 is 29.5.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中未插入图表，或者插入的图表位置不在所有数据区域下方。");
                        //添加返回数组
                        result.Add("26", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点26异常(" + e.Message + ")");
                    }
                    // 评分点27: 候选人得票率表图表数据标签
                    try
                    {
                        // Point 27 passes the chart integer 1 followed by ten boolean flags before
                        // the mode. Their order must match CheckChartDataLabels' parameter list,
                        // because they are positional.
                        ScorePoint ScorePoint_v = new ScorePoint(CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "候选人得票率", 1,true, false,true, true, true, false,false,false,false,false, CheckPrs.CheckMode.Equal));
                        //设置属性
                        ScorePoint_v.setDescription("在“候选人得票率”工作表的所有数据区域下方，根据候选人“姓名”和“总得票率”生成一个"+
                                                "簇状柱形图图表，用以显示各候选人的得票率统计分析。其中，图表数据系列名称为“总"+
                                                "得票率”，数据标签仅包含值，并显示在柱状图上方。");
                        ScorePoint_v.setSolution("同上。");
                        // The last half point, bringing the total of all weights to 30.
                        ScorePoint_v.setTotalScore(0.50);

                        ScorePoint_v.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ScorePoint_v.setWrongInfoTemplet("“候选人得票率”工作表中未插入图表，或者插入的图表的数据标签未设置为数据标签仅包含值。");
                        //添加返回数组
                        result.Add("27", ScorePoint_v.getResult());
                        //添加总分
                        totalScore += ScorePoint_v.getUserScore();
                        //添加错误信息
                        foreach (string tmp in ScorePoint_v.getWrongInfo())
                        {
                            wrongInfo.Add(tmp);
                        }
                    }
                    catch (Exception e)
                    {
                        // This is the last catch before cleanup. Because every point catches its
                        // own exceptions, control always reaches the Close calls below once both
                        // documents have opened.
                        wrongInfo.Add("评分点27异常(" + e.Message + ")");
                    }
                    // Close answer document
                    answer_doc.Close();
                    // The answer document is closed inside the branch that confirmed it opened,
                    // and before the user document. Clearing the field keeps the instance from
                    // holding a closed document.
                    answer_doc = null;
                }

                // Close user document
                user_doc.Close();
                // The user document is closed whether or not the answer document opened, since
                // this call sits outside the answer-document branch.
                user_doc = null;
            }
            
            // Write back result
            if(result.HasValues)
                results.Add("data", result);

            // Any() comes from System.Linq, applied to the JArray as an IEnumerable of JToken.
            // Empty arrays are left out of the output entirely rather than written as [].
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);

            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            // "Score" is added unconditionally, so callers can rely on it even when nothing was
            // graded; in that case it is 0.
            results.Add("Score", totalScore);

            // Returns the same JObject instance held in the results field.
            return results;
        }


    }
}
