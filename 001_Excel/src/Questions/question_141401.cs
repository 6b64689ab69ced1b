/*
 * Grades one spreadsheet exam answer by checking the examinee's workbook against a reference
 * answer workbook, one scoring point at a time. Check opens the user file and, only if that
 * succeeds, the answer file, then runs 43 scoring points in a fixed order. Each point passes both
 * open documents to one CheckPrs call and wraps the outcome in a ScorePoint with its weight, task
 * text and wrong-answer message. It then folds that point's result, score and messages into
 * collections held on the instance. Every point sits in its own try/catch, so a point that throws
 * records one error line and the rest still run. At the end the documents are closed and
 * everything is packed into one JObject.
 */
namespace Excel.Questions
{
    using System.IO.Compression;
    using System.Linq;

    using Newtonsoft.Json.Linq;

    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

    /// <summary>
    /// Holds the state of one grading run: the constants name the files, Check fills the document
    /// handles, and the JSON collections gather output across all points. Nothing is cleared after
    /// Check returns, so each run needs a fresh instance. A second call would add to the earlier
    /// totals, and JObject.Add throws when a key such as Score is already present.
    /// </summary>
    class question_141401
    {
        #region 变量

        // 分数
        private double totalScore = 0;

        // 考生需要打开并进行操作的文件名
        const string user_file = "Excel.xlsx";

        // 原始的素材文件名
        const string source_file = "Excel_素材.xlsx";
        
        // 标准答案文件
        const string answer_file = "Excel.xlsx";

        // 打开文档
        SpreadsheetDocument user_doc;   // 用户文档
        SpreadsheetDocument source_doc; // 初始素材文档
        /// <summary>
        /// Reference workbook handle. It is opened only after user_doc is non-null and is passed by
        /// ref, together with user_doc, to every CheckPrs call. It is closed and set back to null
        /// once all points have run.
        /// </summary>
        SpreadsheetDocument answer_doc; // 标准答案文档

        // 评分结果
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry for each scoring point that got as far as getResult, in the order the
        /// points run. Its size is what Check reports as Count, so a point whose comparison threw
        /// has no entry here.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Collects the messages Common.OpenDoc yields for both the user file and the answer file.
        /// It appears in the output under OpenDocErrors only when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects every string that a ScorePoint returns from getWrongInfo. It also gets one line
        /// for each point whose code threw, in the form 评分点&lt;id&gt;异常(&lt;exception message&gt;).
        /// </summary>
        private JArray wrongInfo = new JArray();

        #endregion

        #region 返回该评分类可用状态
        /// <summary>
        /// Reports this grader's status as a fixed string. It reads no state, so it can be called
        /// before Check or without calling it at all.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        #endregion

        #region 判断方法
        /// <summary>
        /// Runs the whole grading pass and returns the JSON summary. Opening is nested: the answer
        /// document is opened only if the user document opened, and points are scored only if both
        /// opened. A missing user file therefore yields only OpenDocErrors and Score, which is 0 on
        /// a fresh instance. Exceptions from Common.OpenDoc or from Close are not caught here and
        /// leave Check.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 判断能否打开用户文件
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Messages are appended whether or not user_doc ends up set. The null test that
                // follows, not the number of messages, decides whether grading continues.
                openDocErrors.Add(error);
            }
            
            // 判断能否打开用户文件
            if (user_doc != null)
            {
                // 判断能否打开标准答案文件
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    // Answer-file messages go into the same list as user-file messages. The output
                    // cannot tell which file a message came from unless the message text itself
                    // says so.
                    openDocErrors.Add(error);
                }

                // 判断能否打开标准答案文档
                if (answer_doc != null)
                {

                    // 检查 
                    try
                    {
                        // 评分点2.1 检查 数据 第1周 C2:F12
                        ScorePoint point2_1 = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第1周", "C2:F12", CheckPrs.CheckMode.Equal, true));
                        // Every scoring point below follows the same sequence. It builds the
                        // ScorePoint from a CheckPrs result, attaches the description, solution,
                        // weight, marking mode and wrong-info template, then reads getResult,
                        // getUserScore and getWrongInfo in that order. Point 2.1 reads C2:F12 on
                        // 第1周: 4 columns by 11 rows, which is 44 cells. It passes the trailing
                        // true flag that every CheckCellText call in this method shares.
                        point2_1.setDescription("采购部助理小何负责统计本公司各个销售部本月销售数据，按照下列要求帮助小何完成相关数据的整理、统计和分析工作。1. 在考生文件夹下，将“Excel_素材.xlsx”文件另存为“Excel.xlsx”（“.xlsx”为文件扩展名），后续操作均基于此文件，否则不得分。操作过程中，不可以随意改变原工作表素材数据的顺序。2. 按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：①在每个工作表中C、D、E、F四个销量列的空白单元格中输入数字0。");
                        // A full solution text appears on the first point of each task. The later
                        // points of that task store 同上 in its place.
                        point2_1.setSolution("步骤1：打开考生文件夹，选中“Excel_素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。（2）步骤1：切换到“第1周”工作表，选中C2:F106数据区域，切换到“开始”选项卡，在“编辑”组中点击“查找和选择”下拉按钮，在下拉列表中选择“替换”，弹出“查找和替换”对话框，在“替换为”编辑栏中输入0，点击“全部替换”。按照同样的方法，为“第2周”、“第3周”、“第5周”工作表的C、D、E、F列的数据区域进行相同的设置。");
                        // The weights of all 43 points add up to 30. Every weight is 0.5 or 1.0,
                        // and halves are exact in a double, so totalScore sums without rounding
                        // drift.
                        point2_1.setTotalScore(0.5);
                        // All 43 points pass this same marking mode. A point that needs different
                        // grading must change it in its own block.
                        point2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The template is the message text for this point only. Each point sets
                        // its own sheet-specific template, so a change of wording has to be made
                        // in each block.
                        point2_1.setWrongInfoTemplet("“第1周”工作表中，C-F列空白单元格未全部填入数字0。");
                        // The entry goes into result before the score is added. If getUserScore or
                        // getWrongInfo throws, the entry stays in result and counts toward Count,
                        // while the score is lost and the catch adds an error line.
                        result.Add(point2_1.getResult());
                        // totalScore is a running sum across all points, and Check returns it as
                        // Score.
                        totalScore += point2_1.getUserScore();
                        foreach (string item in point2_1.getWrongInfo())
                        {
                            // Each message is added as its own array item, so WrongInfo stays a
                            // flat list of strings across all points.
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Reached when the comparison, a setter or a getter throws. The point id
                        // in this text is typed separately from the id passed to the constructor,
                        // so both must change together when points are renumbered. For example, an
                        // exception message X becomes the line 评分点2.1异常(X).
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    // 评分点2.2 检查 数据 第2周 C13:F22
                    try
                    {
                        // Week-2 zero-fill check on C13:F22: 4 columns by 10 rows, 40 cells.
                        // Unlike 2.1, its rows do not start at row 2, so only rows 13 to 22 of 第2周
                        // are read.
                        ScorePoint point2_2 = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第2周", "C13:F22", CheckPrs.CheckMode.Equal, true));
                        point2_2.setDescription("采购部助理小何负责统计本公司各个销售部本月销售数据，按照下列要求帮助小何完成相关数据的整理、统计和分析工作。1. 在考生文件夹下，将“Excel_素材.xlsx”文件另存为“Excel.xlsx”（“.xlsx”为文件扩展名），后续操作均基于此文件，否则不得分。操作过程中，不可以随意改变原工作表素材数据的顺序。2. 按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：①在每个工作表中C、D、E、F四个销量列的空白单元格中输入数字0。");
                        // 同上 points back to the solution text set on point 2.1. Each point stores
                        // its own string, so editing 2.1's solution leaves this one unchanged.
                        point2_2.setSolution("同上。");
                        point2_2.setTotalScore(0.5);
                        point2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_2.setWrongInfoTemplet("“第2周”工作表中，C-F列空白单元格未全部填入数字0。");
                        result.Add(point2_2.getResult());
                        totalScore += point2_2.getUserScore();
                        foreach (string item in point2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Same error-line pattern as 2.1, with the id 2.2 typed into the text.
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                    // 评分点2.3 检查 数据 第3周 C23:F33
                    try
                    {
                        // Week-3 zero-fill check on C23:F33, 11 rows by 4 columns, 44 cells, with
                        // the same flag and weight as 2.1.
                        ScorePoint point2_3 = new ScorePoint("2.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第3周", "C23:F33", CheckPrs.CheckMode.Equal, true));
                        point2_3.setDescription("采购部助理小何负责统计本公司各个销售部本月销售数据，按照下列要求帮助小何完成相关数据的整理、统计和分析工作。1. 在考生文件夹下，将“Excel_素材.xlsx”文件另存为“Excel.xlsx”（“.xlsx”为文件扩展名），后续操作均基于此文件，否则不得分。操作过程中，不可以随意改变原工作表素材数据的顺序。2. 按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：①在每个工作表中C、D、E、F四个销量列的空白单元格中输入数字0。");
                        point2_3.setSolution("同上。");
                        point2_3.setTotalScore(0.5);
                        point2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_3.setWrongInfoTemplet("“第3周”工作表中，C-F列空白单元格未全部填入数字0。");
                        result.Add(point2_3.getResult());
                        totalScore += point2_3.getUserScore();
                        foreach (string item in point2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }
                    // 评分点2.4 检查 数据 第4周 C34:F44
                    try
                    {
                        // Week-4 zero-fill check on C34:F44, rows 34 to 44, 44 cells. Points 2.1
                        // to 2.4 are worth 2.0 together.
                        ScorePoint point2_4 = new ScorePoint("2.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第4周", "C34:F44", CheckPrs.CheckMode.Equal, true));
                        point2_4.setDescription("采购部助理小何负责统计本公司各个销售部本月销售数据，按照下列要求帮助小何完成相关数据的整理、统计和分析工作。1. 在考生文件夹下，将“Excel_素材.xlsx”文件另存为“Excel.xlsx”（“.xlsx”为文件扩展名），后续操作均基于此文件，否则不得分。操作过程中，不可以随意改变原工作表素材数据的顺序。2. 按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：①在每个工作表中C、D、E、F四个销量列的空白单元格中输入数字0。");
                        point2_4.setSolution("同上。");
                        point2_4.setTotalScore(0.5);
                        point2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_4.setWrongInfoTemplet("“第4周”工作表中，C-F列空白单元格未全部填入数字0。");
                        result.Add(point2_4.getResult());
                        totalScore += point2_4.getUserScore();
                        foreach (string item in point2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }

                    
                    // 评分点2.5 检查 数据 第1周 G2:G12
                    try
                    {
                        // First of four G-column points, one for each week sheet. Each reads a
                        // single column of 11 cells, here G2:G12 on 第1周. This uses CheckCellText,
                        // not the CheckCellFormula call used by 3.7, so the G cells go through the
                        // text check.
                        ScorePoint point2_5 = new ScorePoint("2.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第1周", "G2:G12", CheckPrs.CheckMode.Equal, true));
                        point2_5.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……②分别计算每个工作表中4个销售部的周销量合计值，并填入G列。");
                        point2_5.setSolution("步骤1：切换到“第1周”工作表，选中G2单元格，在“开始”选项卡下的“编辑”组中，单击“自动求和”按钮。将光标移至G2单元格右下角，双击填充柄进行填充。按照同样的方法，为“第2周”、“第3周”、“第4周”工作表进行求和。。");
                        point2_5.setTotalScore(0.5);
                        point2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_5.setWrongInfoTemplet("“第1周”工作表中，G列“本周销量合计（斤）”计算结果不正确。");
                        result.Add(point2_5.getResult());
                        totalScore += point2_5.getUserScore();
                        foreach (string item in point2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }
                    // 评分点2.6 检查 数据 第2周 G13:G23
                    try
                    {
                        // G13:G23 on 第2周, 11 cells from row 13 to row 23. It ends one row past the
                        // C:F range of 2.2, which stops at row 22, so G23 is read here while its
                        // C:F neighbours are not.
                        ScorePoint point2_6 = new ScorePoint("2.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第2周", "G13:G23", CheckPrs.CheckMode.Equal, true));
                        point2_6.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……②分别计算每个工作表中4个销售部的周销量合计值，并填入G列。");
                        point2_6.setSolution("同上。");
                        point2_6.setTotalScore(0.5);
                        point2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_6.setWrongInfoTemplet("“第2周”工作表中，G列“本周销量合计（斤）”计算结果不正确。");
                        result.Add(point2_6.getResult());
                        totalScore += point2_6.getUserScore();
                        foreach (string item in point2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常(" + ex.Message + ")");
                    }
                    // 评分点2.7 检查 数据 第3周 G24:G34
                    try
                    {
                        // G24:G34 on 第3周, 11 cells. It starts one row after the C23:F33 range of
                        // 2.3 and ends one row later.
                        ScorePoint point2_7 = new ScorePoint("2.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第3周", "G24:G34", CheckPrs.CheckMode.Equal, true));
                        point2_7.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……②分别计算每个工作表中4个销售部的周销量合计值，并填入G列。");
                        point2_7.setSolution("同上。");
                        point2_7.setTotalScore(0.5);
                        point2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_7.setWrongInfoTemplet("“第3周”工作表中，G列“本周销量合计（斤）”计算结果不正确。");
                        result.Add(point2_7.getResult());
                        totalScore += point2_7.getUserScore();
                        foreach (string item in point2_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常(" + ex.Message + ")");
                    }
                    // 评分点2.8 检查 数据 第4周 G35:G45
                    try
                    {
                        // G35:G45 on 第4周, 11 cells. Together with 2.5 to 2.7, these four G-column
                        // points carry 2.0 of the total.
                        ScorePoint point2_8 = new ScorePoint("2.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第4周", "G35:G45", CheckPrs.CheckMode.Equal, true));
                        point2_8.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……②分别计算每个工作表中4个销售部的周销量合计值，并填入G列。");
                        point2_8.setSolution("同上。");
                        point2_8.setTotalScore(0.5);
                        point2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_8.setWrongInfoTemplet("“第4周”工作表中，G列“本周销量合计（斤）”计算结果不正确。");
                        result.Add(point2_8.getResult());
                        totalScore += point2_8.getUserScore();
                        foreach (string item in point2_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常(" + ex.Message + ")");
                    }

                    // 评分点2.9 检查 数据 第1周 H2:H12
                    try
                    {
                        // First of the H-column points: H2:H12 on 第1周, 11 cells, read by cell text
                        // with the same true flag. Its rows match the G range of 2.5 exactly.
                        ScorePoint point2_9 = new ScorePoint("2.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第1周", "H2:H12", CheckPrs.CheckMode.Equal, true));
                        point2_9.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……③分别计算每个工作表中的周销售总额，并填入H列。");
                        point2_9.setSolution("步骤1：切换到“第1周”工作表，在H2单元格中输入“=G2*B2”，将光标移至H2单元格右下角，双击填充柄进行填充。按照同样的方法，为“第2周”、“第3周”、“第4周”工作表进行计算。");
                        point2_9.setTotalScore(0.5);
                        point2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_9.setWrongInfoTemplet("“第1周”工作表中，H列“销售总额（元）”计算结果不正确。");
                        result.Add(point2_9.getResult());
                        totalScore += point2_9.getUserScore();
                        foreach (string item in point2_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.9异常(" + ex.Message + ")");
                    }
                    // 评分点2.10 检查 数据 第2周 H13:H23
                    try
                    {
                        // H13:H23 on 第2周, the same rows as 2.6, 11 cells.
                        ScorePoint point2_10 = new ScorePoint("2.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第2周", "H13:H23", CheckPrs.CheckMode.Equal, true));
                        point2_10.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……③分别计算每个工作表中的周销售总额，并填入H列。");
                        point2_10.setSolution("同上。");
                        point2_10.setTotalScore(0.5);
                        point2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_10.setWrongInfoTemplet("“第2周”工作表中，H列“销售总额（元）”计算结果不正确。");
                        result.Add(point2_10.getResult());
                        totalScore += point2_10.getUserScore();
                        foreach (string item in point2_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.10异常(" + ex.Message + ")");
                    }
                    // 评分点2.11 检查 数据 第3周 H24:H34
                    try
                    {
                        // H24:H34 on 第3周, the same rows as 2.7, 11 cells.
                        ScorePoint point2_11 = new ScorePoint("2.11", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第3周", "H24:H34", CheckPrs.CheckMode.Equal, true));
                        point2_11.setDescription("2. 按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……③分别计算每个工作表中的周销售总额，并填入H列。");
                        point2_11.setSolution("同上。");
                        point2_11.setTotalScore(0.5);
                        point2_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_11.setWrongInfoTemplet("“第3周”工作表中，H列“销售总额（元）”计算结果不正确。");
                        result.Add(point2_11.getResult());
                        totalScore += point2_11.getUserScore();
                        foreach (string item in point2_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.11异常(" + ex.Message + ")");
                    }
                    // 评分点2.12 检查 数据 第4周 H35:H45
                    try
                    {
                        // H35:H45 on 第4周, the same rows as 2.8. With 2.9 to 2.11 it adds another
                        // 2.0, so the twelve cell-range points of section 2 sum to 6.0.
                        ScorePoint point2_12 = new ScorePoint("2.12", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第4周", "H35:H45", CheckPrs.CheckMode.Equal, true));
                        point2_12.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……③分别计算每个工作表中的周销售总额，并填入H列。");
                        point2_12.setSolution("同上。");
                        point2_12.setTotalScore(0.5);
                        point2_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_12.setWrongInfoTemplet("“第4周”工作表中，H列“销售总额（元）”计算结果不正确。");
                        result.Add(point2_12.getResult());
                        totalScore += point2_12.getUserScore();
                        foreach (string item in point2_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.12异常(" + ex.Message + ")");
                    }

                    // 评分点2.13 检查 定义名称 第1周
                    try
                    {
                        // Defined-name check. Unlike the cell checks, it takes no range and no
                        // trailing flag, only a name, which here is the sheet name itself. The
                        // range quoted in the wrong-info text appears only in that message and is
                        // never passed to the call.
                        ScorePoint point2_13 = new ScorePoint("2.13", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "第1周", CheckPrs.CheckMode.Equal));
                        point2_13.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……④分别将每个工作表中的数据区域定义为与工作表相同的名称。");
                        point2_13.setSolution("步骤1：选中“第1周”工作表中的所有数据区域，单击鼠标右键，在下拉列表中选择“定义名称”，弹出的“新建名称”对话框，在“名称”编辑栏中输入“第1周”。按照同样的方法，为“第2周”、“第3周”、“第4周”工作表定义名称。");
                        // Each defined-name point weighs 1.0, twice a cell-range point, so the
                        // four of them contribute 4.0.
                        point2_13.setTotalScore(1.0);
                        point2_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // A1:H106 here is message text only. If the expected range in the answer
                        // file changes, this string has to be edited by hand to match it.
                        point2_13.setWrongInfoTemplet("“第1周”工作表中，数据区域“A1:H106”未定义名称为“第1周”。");
                        result.Add(point2_13.getResult());
                        totalScore += point2_13.getUserScore();
                        foreach (string item in point2_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.13异常(" + ex.Message + ")");
                    }
                    // 评分点2.14 检查 定义名称 第2周
                    try
                    {
                        // Same defined-name call for 第2周. Its message quotes A1:H147.
                        ScorePoint point2_14 = new ScorePoint("2.14", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "第2周", CheckPrs.CheckMode.Equal));
                        point2_14.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……④分别将每个工作表中的数据区域定义为与工作表相同的名称。");
                        point2_14.setSolution("同上。");
                        point2_14.setTotalScore(1.0);
                        point2_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_14.setWrongInfoTemplet("“第2周”工作表中，数据区域“A1:H147”未定义名称为“第2周”。");
                        result.Add(point2_14.getResult());
                        totalScore += point2_14.getUserScore();
                        foreach (string item in point2_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.14异常(" + ex.Message + ")");
                    }
                    // 评分点2.15 检查 定义名称 第3周
                    try
                    {
                        // Defined-name call for 第3周. Its message quotes A1:H98.
                        ScorePoint point2_15 = new ScorePoint("2.15", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "第3周", CheckPrs.CheckMode.Equal));
                        point2_15.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……④分别将每个工作表中的数据区域定义为与工作表相同的名称。");
                        point2_15.setSolution("同上。");
                        point2_15.setTotalScore(1.0);
                        point2_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_15.setWrongInfoTemplet("“第3周”工作表中，数据区域“A1:H98”未定义名称为“第3周”。");
                        result.Add(point2_15.getResult());
                        totalScore += point2_15.getUserScore();
                        foreach (string item in point2_15.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.15异常(" + ex.Message + ")");
                    }
                    // 评分点2.16 检查 定义名称 第4周
                    try
                    {
                        // Defined-name call for 第4周, with a message quoting A1:H114. The four
                        // quoted ranges also appear in the 2.17 solution text, so a change to one
                        // should be repeated there.
                        ScorePoint point2_16 = new ScorePoint("2.16", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "第4周", CheckPrs.CheckMode.Equal));
                        point2_16.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……④分别将每个工作表中的数据区域定义为与工作表相同的名称。");
                        point2_16.setSolution("同上。");
                        point2_16.setTotalScore(1.0);
                        point2_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_16.setWrongInfoTemplet("“第4周”工作表中，数据区域“A1:H114”未定义名称为“第4周”。");
                        result.Add(point2_16.getResult());
                        totalScore += point2_16.getUserScore();
                        foreach (string item in point2_16.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.16异常(" + ex.Message + ")");
                    }

                    // 评分点2.17 检查 工作表 月销售合计
                    try
                    {
                        // Passes only the sheet name 月销售合计 to CheckSheetName. The consolidated
                        // contents are left to the 3.x points, which all read this same sheet
                        // name.
                        ScorePoint point2_17 = new ScorePoint("2.17", CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, "月销售合计", CheckPrs.CheckMode.Equal));
                        point2_17.setDescription("2.按照下列要求对素材“Excel.xlsx”中的4个工作表“第1周”～“第4周”中的原始数据进行完善：……⑤将4个工作表中的数据以求和方式合并到新工作表“月销售合计”中，合并数据自工作表“月销售合计”的A1单元格开始填列。");
                        point2_17.setSolution("步骤1：点击“插入工作表”按钮，双击Sheet1工作表标签，将名称修改为“月销售合计”。选中“月销售合计”工作表A1单元格，切换到“数据”选项卡，在“数据工具”组中单击“合并计算”按钮。在弹出的“合并计算”对话框中，点击“函数”文本框中的下拉按钮，在下拉列表中选择“求和”；分别添加“第1周!$A$1:$H$106”、“第2周!$A$1:$H$147”、“第3周!$A$1:$H$98”、“第4周!$A$1:$H$114”数据区域到“所有引用位置”中，勾选“首行”和“最左列”复选框。");
                        // Worth 0.5, half the weight of each defined-name point before it.
                        point2_17.setTotalScore(0.5);
                        point2_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_17.setWrongInfoTemplet("“第1周”～“第4周”4个工作表中的数据未合并到“月销售合计”工作表中。");
                        result.Add(point2_17.getResult());
                        totalScore += point2_17.getUserScore();
                        foreach (string item in point2_17.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点2.17异常(" + ex.Message + ")");
                    }

                    // 评分点3.1 检查 数据 月销售合计 A1
                    try
                    {
                        // First header check on 月销售合计: the single cell A1, worth 0.5. The 3.x
                        // addresses describe the sheet after the 类别 column is inserted at B. That
                        // is why the later header checks sit one column to the right of the task
                        // wording.
                        ScorePoint point3_1 = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月销售合计", "A1", CheckPrs.CheckMode.Equal, true));
                        point3_1.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：①依据下表输入或修改列标题，并按“名称”升序排列数据区域。表略");
                        point3_1.setSolution("步骤1：切换至“月销售合计”工作表，在A1单元格中输入“名称”。在B1单元格输入“平均单价”，在G1单元格输入“月销量”，在H1单元格输入“月销售额”。选中A1单元格，切换至“开始”选项卡，在“编辑”组中，点击“排序和筛选”下拉按钮，选择“升序”。");
                        point3_1.setTotalScore(0.5);
                        point3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_1.setWrongInfoTemplet("“月销售合计”工作表中，A1单元格未填入内容为“名称”。");
                        result.Add(point3_1.getResult());
                        totalScore += point3_1.getUserScore();
                        foreach (string item in point3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }

                    // 评分点3.2 检查 数据 月销售合计 C1
                    try
                    {
                        // C1 holds the average-price header in the final layout. The wrong-info
                        // text names both C1 and its pre-insert address B1 so the examinee can map
                        // one to the other.
                        ScorePoint point3_2 = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月销售合计", "C1", CheckPrs.CheckMode.Equal, true));
                        point3_2.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：①依据下表输入或修改列标题，并按“名称”升序排列数据区域。表略");
                        point3_2.setSolution("同上。");
                        point3_2.setTotalScore(0.5);
                        point3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_2.setWrongInfoTemplet("“月销售合计”工作表中，C1单元格（即插入“类别”列之前的B1单元格）未设置内容为“平均单价”。");
                        result.Add(point3_2.getResult());
                        totalScore += point3_2.getUserScore();
                        foreach (string item in point3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                    }

                    // 评分点3.3 检查 数据 月销售合计 H1
                    try
                    {
                        // H1 is used, not G1, because of the inserted column.
                        ScorePoint point3_3 = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月销售合计", "H1", CheckPrs.CheckMode.Equal, true));
                        point3_3.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：①依据下表输入或修改列标题，并按“名称”升序排列数据区域。表略");
                        point3_3.setSolution("同上。");
                        point3_3.setTotalScore(0.5);
                        point3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Like 3.2 and 3.4, the message gives both the checked column and its
                        // column before the insert.
                        point3_3.setWrongInfoTemplet("“月销售合计”工作表中，H1单元格（即插入“类别”列之前的G1单元格）未设置内容为“月销量”。");
                        result.Add(point3_3.getResult());
                        totalScore += point3_3.getUserScore();
                        foreach (string item in point3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    // 评分点3.4 检查 数据 月销售合计 I1
                    try
                    {
                        // I1 is the last header in the final layout, which was H1 before the
                        // insert. The four header points 3.1 to 3.4 weigh 2.0 together.
                        ScorePoint point3_4 = new ScorePoint("3.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月销售合计", "I1", CheckPrs.CheckMode.Equal, true));
                        point3_4.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：①依据下表输入或修改列标题，并按“名称”升序排列数据区域。表略");
                        point3_4.setSolution("同上。");
                        point3_4.setTotalScore(0.5);
                        point3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_4.setWrongInfoTemplet("“月销售合计”工作表中，I1单元格（即插入“类别”列之前的H1单元格）未设置内容为“月销售额”。");
                        result.Add(point3_4.getResult());
                        totalScore += point3_4.getUserScore();
                        foreach (string item in point3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }
                    // 评分点3.5 检查 数据 月销售合计 A2:A11
                    try
                    {
                        // Sort check read through the names in A2:A11, 10 cells, weighted 1.0. The
                        // ordering is judged only through these first ten names.
                        ScorePoint point3_5 = new ScorePoint("3.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月销售合计", "A2:A11", CheckPrs.CheckMode.Equal, true));
                        point3_5.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：①依据下表输入或修改列标题，并按“名称”升序排列数据区域。表略");
                        point3_5.setSolution("同上。");
                        point3_5.setTotalScore(1.0);
                        point3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_5.setWrongInfoTemplet("“月销售合计”工作表中，数据区域未按照第一列“名称”进行升序排列。");
                        result.Add(point3_5.getResult());
                        totalScore += point3_5.getUserScore();
                        foreach (string item in point3_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常(" + ex.Message + ")");
                    }

                    // 评分点3.6 检查 数据 月销售合计 A2:A163
                    try
                    {
                        // Deleted-row check on A2:A163, 162 cells. It overlaps the A2:A11 range of
                        // 3.5, so a wrong name in the first ten rows costs both points.
                        ScorePoint point3_6 = new ScorePoint("3.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月销售合计", "A2:A163", CheckPrs.CheckMode.Equal, true));
                        point3_6.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：……②将数据区域中月销量为零的菜品行删除。");
                        point3_6.setSolution("步骤1：选中“月销售合计”工作表的G2:G163数据区域，在“编辑”组中点击“查找和选择”下拉按钮，在下拉列表中选择“替换”，弹出“查找和替换”话框，在“查找内容”编辑栏中输入0，删除“替换为”编辑栏中的0，点击“全部替换”。再次点击“查找和选择”下拉按钮，在下拉列表中选择“定位条件”，在弹出的“定位条件”对话框中选择“空值”，点击“确定”。单击鼠标右键，在下拉列表中点击“删除”，在弹出的“删除”对话框中，选择为“整行”，然后点击“确定”。");
                        point3_6.setTotalScore(1.0);
                        point3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_6.setWrongInfoTemplet("“月销售合计”工作表中，未删除月销量为“0”的行。");
                        result.Add(point3_6.getResult());
                        totalScore += point3_6.getUserScore();
                        foreach (string item in point3_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常(" + ex.Message + ")");
                    }

                    // 评分点3.7 检查 公式 月销售合计 C2:C8
                    try
                    {
                        // The only formula check here: CheckCellFormula on C2:C8, 7 cells, with a
                        // null last argument where the text checks pass true. The range is in
                        // column C because the average-price column moved right after the insert.
                        // The solution text still describes entering =H2/G2 in B2 before the
                        // insert.
                        ScorePoint point3_7 = new ScorePoint("3.7", CheckPrs.CheckCellFormula(ref user_doc, ref answer_doc, "月销售合计", "C2:C8", CheckPrs.CheckMode.Equal, null));
                        point3_7.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：……③删除B列中的合并单价，根据合并后的月销量及月销售总额重新计算平均单价。");
                        point3_7.setSolution("步骤1：在“月销售合计”工作表中，按DELETE键删除B2:B152数据区域中的所有数据。然后在B2单元格中输入公式“=H2/G2”，将光标移至B2单元格右下角，双击填充柄进行填充。");
                        point3_7.setTotalScore(1.0);
                        point3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_7.setWrongInfoTemplet("“月销售合计”工作表中，C列“平均单价”列（即插入“类别”列之前的B列）公式未运用正确。");
                        result.Add(point3_7.getResult());
                        totalScore += point3_7.getUserScore();
                        foreach (string item in point3_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常(" + ex.Message + ")");
                    }

                    // 评分点3.8 检查 数据 月销售合计 B1
                    try
                    {
                        // B1 of 月销售合计 is read as cell text. The shifted addresses that 3.2 to 3.4
                        // use depend on this inserted column being present.
                        ScorePoint point3_8 = new ScorePoint("3.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月销售合计", "B1", CheckPrs.CheckMode.Equal, true));
                        point3_8.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：……④在A、B两列之间插入一个空列，列标题输入“类别”。");
                        point3_8.setSolution("步骤1：在“月销售合计”工作表中，选中B列，单击鼠标右键，在下拉列表中选择“插入”，然后在B1单元格中输入“类别”。");
                        point3_8.setTotalScore(0.5);
                        point3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_8.setWrongInfoTemplet("“月销售合计”工作表中，A、B列两列之间未插入新的B列“类别”列,或者B1单元格未输入“类别”。");
                        result.Add(point3_8.getResult());
                        totalScore += point3_8.getUserScore();
                        foreach (string item in point3_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常(" + ex.Message + ")");
                    }
                    
                    // 评分点3.9 检查 表格 月销售合计 A1
                    try
                    {
                        // Table style check anchored at A1. It is one of two points in this method
                        // that pass CheckMode.Has instead of Equal; the other is 6.12. The row
                        // height and column width named in the task are not among this call's
                        // arguments.
                        ScorePoint point3_9 = new ScorePoint("3.9", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "月销售合计", "A1", CheckPrs.CheckMode.Has));
                        point3_9.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：……⑤为整个数据区域套用一个表格格式，适当加大行高、并自动调整各列列宽至合适的大小。");
                        point3_9.setSolution("步骤1：选择“月销售合计”工作表中的A1:I152数据区域，在“开始”选项卡中，单击“样式”组中的“套用表格格式”下拉按钮，在下拉列表中，选择任意一种表格格式进行应用。切换到“开始”选项卡，点击“单元格”组中的“格式”下拉按钮，在下拉列表中选择“行高”，弹出“行高”对话框，适当加大行高，点击“确定”。再次单击“格式”下拉按钮，在下拉列表中选择“自动调整列宽”。");
                        point3_9.setTotalScore(0.5);
                        point3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_9.setWrongInfoTemplet("“月销售合计”工作表的数据区域未套用一个表格样式。");
                        result.Add(point3_9.getResult());
                        totalScore += point3_9.getUserScore();
                        foreach (string item in point3_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常(" + ex.Message + ")");
                    }
                    
                    // 评分点3.10 检查 窗格 月销售合计
                    try
                    {
                        // Frozen-pane check taking just the sheet name and the mode. Which row and
                        // column count as frozen is not given here and is left to the call with
                        // both documents.
                        ScorePoint point3_10 = new ScorePoint("3.10", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "月销售合计", CheckPrs.CheckMode.Equal));
                        point3_10.setDescription("3.按照下列要求对新工作表“月销售合计”中的数据进行调整、完善：……⑥锁定工作表的第1行和第1列，使之始终可见。");
                        point3_10.setSolution("步骤1：选中“月销售合计”工作表的B2单元格，切换到“视图”选项卡，点击“窗口”组中的“冻结窗格”下拉按钮，在下拉列表中选择“冻结拆分窗格”。");
                        point3_10.setTotalScore(1.0);
                        point3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_10.setWrongInfoTemplet("“月销售合计”工作表首行首列未锁定。");
                        result.Add(point3_10.getResult());
                        totalScore += point3_10.getUserScore();
                        foreach (string item in point3_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常(" + ex.Message + ")");
                    }
                    
                    // 评分点4.1 检查 标签 品种目录
                    try
                    {
                        // Tab-colour check on 品种目录, passing the integer 1 before the mode. Its
                        // template covers both a missing sheet and a wrong colour, because this
                        // one call stands for both.
                        ScorePoint point4_1 = new ScorePoint("4.1", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "品种目录", 1, CheckPrs.CheckMode.Equal));
                        point4_1.setDescription("4.在工作簿“Excel.xlsx”的最右侧创建一个名为“品种目录”的工作表，工作表标签颜色设为标准红色。将考生文件夹下以制表符分隔的文本文件“蔬菜主要品种目录.txt”自A1单元格开始导入到工作表“品种目录”中，要求“编号”列保持原格式。");
                        point4_1.setSolution("步骤1：点击“插入工作表”按钮，双击Sheet2工作表标签，将名称修改为“品种目录”。鼠标右键单击“品种目录”工作表标签，在下拉列表中将工作表标签颜色修改为“标准色红色”。步骤2：选中“品种目录”工作表的A1单元格，切换到“数据”选项卡，在“获取外部数据”组中，点击“自文本”按钮。弹出“导入文本文件”对话框，选择考生文件夹下的“蔬菜主要品种目录.txt”，点击“导入”。在弹出的“文本导入向导”对话框中，连续两次点击“下一步”，在“文本导入向导-第3步”中将编号列的“列数据格式”选择为“文本”，点击“完成”，再点击“确定”。");
                        point4_1.setTotalScore(0.5);
                        point4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point4_1.setWrongInfoTemplet("未新建“品种目录”工作表，或者标签颜色未设置为“红色”。");
                        result.Add(point4_1.getResult());
                        totalScore += point4_1.getUserScore();
                        foreach (string item in point4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }

                    // 评分点4.2 检查 位置 品种目录
                    try
                    {
                        // Sheet-position check on 品种目录. Its description and solution are copied in
                        // full from 4.1 rather than set to 同上.
                        ScorePoint point4_2 = new ScorePoint("4.2", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "品种目录", CheckPrs.CheckMode.Equal));
                        point4_2.setDescription("4.在工作簿“Excel.xlsx”的最右侧创建一个名为“品种目录”的工作表，工作表标签颜色设为标准红色。将考生文件夹下以制表符分隔的文本文件“蔬菜主要品种目录.txt”自A1单元格开始导入到工作表“品种目录”中，要求“编号”列保持原格式。");
                        point4_2.setSolution("步骤1：点击“插入工作表”按钮，双击Sheet2工作表标签，将名称修改为“品种目录”。鼠标右键单击“品种目录”工作表标签，在下拉列表中将工作表标签颜色修改为“标准色红色”。步骤2：选中“品种目录”工作表的A1单元格，切换到“数据”选项卡，在“获取外部数据”组中，点击“自文本”按钮。弹出“导入文本文件”对话框，选择考生文件夹下的“蔬菜主要品种目录.txt”，点击“导入”。在弹出的“文本导入向导”对话框中，连续两次点击“下一步”，在“文本导入向导-第3步”中将编号列的“列数据格式”选择为“文本”，点击“完成”，再点击“确定”。");
                        point4_2.setTotalScore(0.5);
                        point4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point4_2.setWrongInfoTemplet("未新建“品种目录”工作表，或者位置未位于最右侧。");
                        result.Add(point4_2.getResult());
                        totalScore += point4_2.getUserScore();
                        foreach (string item in point4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }
                    
                    // 评分点4.3 检查 数据 品种目录 A1:D12
                    try
                    {
                        // Imported-data check on A1:D12: 4 columns by 12 rows, 48 cells, counting
                        // row 1.
                        ScorePoint point4_3 = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品种目录", "A1:D12", CheckPrs.CheckMode.Equal, true));
                        point4_3.setDescription("4.在工作簿“Excel.xlsx”的最右侧创建一个名为“品种目录”的工作表，工作表标签颜色设为标准红色。将考生文件夹下以制表符分隔的文本文件“蔬菜主要品种目录.txt”自A1单元格开始导入到工作表“品种目录”中，要求“编号”列保持原格式。");
                        point4_3.setSolution("同上。");
                        point4_3.setTotalScore(0.5);
                        point4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point4_3.setWrongInfoTemplet("“品种目录”工作表中，导入的数据错误。");
                        result.Add(point4_3.getResult());
                        totalScore += point4_3.getUserScore();
                        foreach (string item in point4_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex.Message + ")");
                    }
                    
                    // 评分点5.1 检查 数据 月销售合计 B2:B12
                    try
                    {
                        // Category check on B2:B12 of 月销售合计, 11 cells, weighted 1.0. B is the
                        // inserted column whose header 3.8 reads.
                        ScorePoint point5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月销售合计", "B2:B12", CheckPrs.CheckMode.Equal, true));
                        point5_1.setDescription("5.根据工作表“品种目录”中的数据，在工作表“月销售合计”的B列中为每个菜品填入相应的“类别”，如果某一菜品不属于“品种目录”的任何一个类别，则填入文本“其他”。");
                        point5_1.setSolution("（5）步骤1：切换至“月销售合计”工作表，在B2单元格中输入公式“=VLOOKUP([@名称],品种目录!$B$1:$D$919,3,0)”,将光标移至B2单元格右下角，双击填充柄进行填充。步骤2：选中“月销售合计”工作表中的B2:B152数据区域，在“开始”选项卡下的“编辑”组中，点击“查找和选择”下拉按钮，在下拉列表中选择“定位条件”，在弹出的“定位条件”对话框中，只勾选“公式”中的“错误”。然后点击“确定”，按DELETE键删除掉错误值。再次点击“查找和选择”下拉按钮，在下拉列表中选择“替换”，在弹出的对话框中，将“查找内容”编辑栏中的0删除，在“替换为”编辑栏中输入“其他”，点击“全部替换”。");
                        point5_1.setTotalScore(1.0);
                        point5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point5_1.setWrongInfoTemplet("“月销售合计”工作表中，B列“类别”列填入的数据错误。");
                        result.Add(point5_1.getResult());
                        totalScore += point5_1.getUserScore();
                        foreach (string item in point5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                    }
                    
                    // 评分点6.1 检查 透视表 数据透视
                    try
                    {
                        // Pivot row-field check on 数据透视. The last integer is 1 here and 2 in 6.2,
                        // and the two messages name the first and second row-label item.
                        ScorePoint point6_1 = new ScorePoint("6.1", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "数据透视", 1, 1, CheckPrs.CheckMode.Equal));
                        point6_1.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例相同。");
                        point6_1.setSolution("步骤1：选中“月销售合计”工作表中的任意数据区域，切换至“插入”选项卡，在“表格”组中点击“数据透视表”按钮，在弹出的“创建数据透视表”对话框中，点击“确定”。双击Sheet3工作表标签，将名称修改为“数据透视”。步骤2：切换至“数据透视”工作表，在右侧的“数据透视表字段列表”窗格中，将“类别”和“名称”分别拖至“行标签”；再分别将“月销售额”和“月销量”拖至“数值”。然后鼠标右键单击A4单元格，在下拉列表中选择“展开/折叠”中的“折叠整个字段”。在A3单元格中输入“类别”，在B3单元格中输入“月销售额（元）”，在C3单元格中输入“月销量（斤）”。");
                        point6_1.setTotalScore(1.0);
                        point6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_1.setWrongInfoTemplet("“数据透视”工作表中，数据透视表的行标签区域的第一项不是“类别”。");
                        result.Add(point6_1.getResult());
                        totalScore += point6_1.getUserScore();
                        foreach (string item in point6_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                    }

                    // 评分点6.2 检查 透视表 数据透视
                    try
                    {
                        // Same call as 6.1 except for the final integer, 2, and worth the same
                        // 1.0.
                        ScorePoint point6_2 = new ScorePoint("6.2", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "数据透视", 1, 2, CheckPrs.CheckMode.Equal));
                        point6_2.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例相同。");
                        point6_2.setSolution("同上。");
                        point6_2.setTotalScore(1.0);
                        point6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_2.setWrongInfoTemplet("“数据透视”工作表中，数据透视表的行标签区域的第二项不是“名称”。");
                        result.Add(point6_2.getResult());
                        totalScore += point6_2.getUserScore();
                        foreach (string item in point6_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
                    }
                    // 评分点6.3 检查 透视表 数据透视第一项
                    try
                    {
                        // Pivot data-field check with a trailing null. 6.3 and 6.4 differ only in
                        // the final integer, 1 and 2, matching their messages about the first and
                        // second value field.
                        ScorePoint point6_3 = new ScorePoint("6.3", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "数据透视", 1, 1, CheckPrs.CheckMode.Equal, null));
                        point6_3.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例相同。");
                        point6_3.setSolution("同上。");
                        point6_3.setTotalScore(1.0);
                        point6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_3.setWrongInfoTemplet("“数据透视”工作表中，数据透视表的数值区域的第一项不是“月销售额”。");
                        result.Add(point6_3.getResult());
                        totalScore += point6_3.getUserScore();
                        foreach (string item in point6_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }

                    // 评分点6.4 检查 透视表 数据透视第二项
                    try
                    {
                        // Second value-field point, weighted 1.0 like 6.3. Points 6.1 to 6.4
                        // together carry 4.0.
                        ScorePoint point6_4 = new ScorePoint("6.4", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "数据透视", 1, 2, CheckPrs.CheckMode.Equal, null));
                        point6_4.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例相同。");
                        point6_4.setSolution("同上。");
                        point6_4.setTotalScore(1.0);
                        point6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_4.setWrongInfoTemplet("“数据透视”工作表中，数据透视表的数值区域的第二项不是“月销量”。");
                        result.Add(point6_4.getResult());
                        totalScore += point6_4.getUserScore();
                        foreach (string item in point6_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex.Message + ")");
                    }

                    // 评分点6.5 检查 数据 数据透视 A3
                    try
                    {
                        // A3 of 数据透视 is read as plain cell text, so this header goes through the
                        // same call as any other cell rather than the pivot calls above.
                        ScorePoint point6_5 = new ScorePoint("6.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视", "A3", CheckPrs.CheckMode.Equal, true));
                        point6_5.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例相同。");
                        point6_5.setSolution("同上。");
                        point6_5.setTotalScore(0.5);
                        point6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_5.setWrongInfoTemplet("“数据透视”工作表中，数据透视表的列标题A3单元格的内容未修改为“类别”。");
                        result.Add(point6_5.getResult());
                        totalScore += point6_5.getUserScore();
                        foreach (string item in point6_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    // 评分点6.6 检查 数据 数据透视 B3
                    try
                    {
                        // B3 header, read by cell text and worth 0.5.
                        ScorePoint point6_6 = new ScorePoint("6.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视", "B3", CheckPrs.CheckMode.Equal, true));
                        point6_6.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例相同。");
                        point6_6.setSolution("同上。");
                        point6_6.setTotalScore(0.5);
                        point6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_6.setWrongInfoTemplet("“数据透视”工作表中，数据透视表的列标题B3单元格的内容未设置为“月销售额（元）”。");
                        result.Add(point6_6.getResult());
                        totalScore += point6_6.getUserScore();
                        foreach (string item in point6_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常(" + ex.Message + ")");
                    }
                    // 评分点6.7 检查 数据 数据透视 C3
                    try
                    {
                        // C3 header. Points 6.5 to 6.7 add 1.5 between them.
                        ScorePoint point6_7 = new ScorePoint("6.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视", "C3", CheckPrs.CheckMode.Equal, true));
                        point6_7.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：①列标题应与示例相同。");
                        point6_7.setSolution("同上。");
                        point6_7.setTotalScore(0.5);
                        point6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_7.setWrongInfoTemplet("“数据透视”工作表中，数据透视表的列标题C3单元格的内容未设置为“月销量（斤）”。");
                        result.Add(point6_7.getResult());
                        totalScore += point6_7.getUserScore();
                        foreach (string item in point6_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常(" + ex.Message + ")");
                    }

                    // 评分点6.8 检查 透视表 数据透视
                    try
                    {
                        // Pivot location check. Its message names A3:C39, but that range is not
                        // among the call's arguments; the call gets only the sheet name, an empty
                        // string, two false flags and the mode.
                        ScorePoint point6_8 = new ScorePoint("6.8", CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "数据透视", "", false, false, CheckPrs.CheckMode.Equal));
                        point6_8.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：……②按月销售额由高到低进行排序，仅“茄果类”展开。");
                        point6_8.setSolution("步骤1：在“数据透视”工作表中，点击“类别”下拉按钮，在下拉列表中选择“其他排序选项”。在弹出的“排序（类别）”对话框中，选择“降序排序（Z到A）依据”中的“月销售额（元）”，然后点击“确定”。鼠标单击“茄果类”前的“+”按钮展开茄果类销售数据，选中B5:B24数据区域，在“开始”选项卡下的“编辑”组中，点击“排序和筛选”下拉按钮，在下拉列表中选择“降序”排序。");
                        point6_8.setTotalScore(1.0);
                        point6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_8.setWrongInfoTemplet("“数据透视”工作表中，数据透视表中的“茄果类”未展开，或者数据透视表的位置不是位于“A3:C39”。");
                        result.Add(point6_8.getResult());
                        totalScore += point6_8.getUserScore();
                        foreach (string item in point6_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.8异常(" + ex.Message + ")");
                    }

                    // 评分点6.9 检查 数据 数据透视 A37
                    try
                    {
                        // A37 is a single cell worth 1.0. Its message ties it to both the
                        // expansion of one category and the descending sort.
                        ScorePoint point6_9 = new ScorePoint("6.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视", "A37", CheckPrs.CheckMode.Equal, true));
                        point6_9.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：……②按月销售额由高到低进行排序，仅“茄果类”展开。");
                        point6_9.setSolution("同上。");
                        point6_9.setTotalScore(1.0);
                        point6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_9.setWrongInfoTemplet("“数据透视”工作表中，数据透视表中的“茄果类”未展开，或者数据透视表中的数据未按照“月销售额（元）”降序排序。");
                        result.Add(point6_9.getResult());
                        totalScore += point6_9.getUserScore();
                        foreach (string item in point6_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.9异常(" + ex.Message + ")");
                    }
                    // 评分点6.10 检查 数据 数据透视 A5:A24
                    try
                    {
                        // A5:A24, 20 cells. These are the same rows the solution text gives for
                        // the expanded category.
                        ScorePoint point6_10 = new ScorePoint("6.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视", "A5:A24", CheckPrs.CheckMode.Equal, true));
                        point6_10.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：……②按月销售额由高到低进行排序，仅“茄果类”展开。");
                        point6_10.setSolution("同上。");
                        point6_10.setTotalScore(1.0);
                        point6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_10.setWrongInfoTemplet("“数据透视”工作表中，数据透视表中的“茄果类”未展开，或者展开的“茄果类”中的数据未按照降序排序。");
                        result.Add(point6_10.getResult());
                        totalScore += point6_10.getUserScore();
                        foreach (string item in point6_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.10异常(" + ex.Message + ")");
                    }

                    // 评分点6.11 检查 数字格式 数据透视 B4:C7
                    try
                    {
                        // Number-format check on B4:C7: 2 columns by 4 rows, 8 cells, with two
                        // null arguments after the mode.
                        ScorePoint point6_11 = new ScorePoint("6.11", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "数据透视", "B4:C7", CheckPrs.CheckMode.Equal, null, null));
                        point6_11.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：……③设置销售额和销售量的数字格式，适当改变透视表样式。");
                        point6_11.setSolution("步骤1：选中B3:C39数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”，在弹出的对话框中，选择“数字”选项卡下的“数值”，勾选“使用千位分隔符”，将“小数位数”设置为2。然后切换至“数据透视表工具|设计”选项卡，在“数据透视表样式”组中，选择“数据透视表样式深色3”进行应用。步骤2：点击“保存”，将工作簿“Excel.xlsx”保存在考生文件夹中。");
                        point6_11.setTotalScore(1.0);
                        point6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_11.setWrongInfoTemplet("“数据透视”工作表中，“月销售额（元）”和“月销量（斤）”列的数字格式未设置勾选“使用千位分隔符”、并保留2位小数。");
                        result.Add(point6_11.getResult());
                        totalScore += point6_11.getUserScore();
                        foreach (string item in point6_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.11异常(" + ex.Message + ")");
                    }
                    
                    // 评分点6.12 检查 透视表 数据透视
                    try
                    {
                        // Pivot style check using CheckMode.Has with the flags true, false, false,
                        // worth 0.5. It is the last point, so its score closes the 30-point total.
                        ScorePoint point6_12 = new ScorePoint("6.12", CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "数据透视", 1, CheckPrs.CheckMode.Has, true, false, false));
                        point6_12.setDescription("6.以“月销售合计”为数据源，参照工作表“示例”中的图示、自新工作表“数据透视”的A3单元格开始生成数据透视表，要求如下：……③设置销售额和销售量的数字格式，适当改变透视表样式。");
                        point6_12.setSolution("同上。");
                        point6_12.setTotalScore(0.5);
                        point6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point6_12.setWrongInfoTemplet("“数据透视”工作表中，数据透视表的样式未设置为“数据透视表样式深色3”。");
                        result.Add(point6_12.getResult());
                        totalScore += point6_12.getUserScore();
                        foreach (string item in point6_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点6.12异常(" + ex.Message + ")");
                    }

                    

                    // 关闭文档
                    answer_doc.Close();
                    // Set to null after Close so the field no longer refers to a closed document.
                    // This runs only on the path where the answer file opened.
                    answer_doc = null;
                }


                // Runs whenever the user document opened, even if the answer file did not and no
                // point was scored. It comes after the answer document has been closed.
                user_doc.Close();
                user_doc = null;
            }


            // data and Count both depend on the size of result, so they are present or absent
            // together.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo is present whenever any point returned a message or any point threw.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if (result.Count() > 0)
            {
                // Count is the number of entries in data. It is 43 when every point reaches
                // result.Add.
                results.Add("Count", result.Count());
            }
            // Score is added unconditionally, so even a run that opened nothing returns it. The
            // weights set on the points sum to 30.
            results.Add("Score", this.totalScore);
            // The returned object is the instance field itself, so a later Check on this instance
            // would write into the object the caller already holds.
            return results;
        }
        #endregion
    }
}
