/*
 * Grades a candidate's Excel.xlsx against an answer workbook and, for two checks, a source
 * workbook, and returns a JSON summary of the per-point results, the total score and any messages.
 * Check opens the user document first. Only if that succeeds does it open the other documents and
 * run up to seventeen scoring points in a fixed order. Each point builds a ScorePoint from a
 * CheckPrs comparison, sets its texts, score and marking mode, then records its result, adds its
 * user score and copies its wrong-info lines. Each document is closed once the points that read it
 * have run, and the class fields collect state across the whole call.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the running state of a grading pass. Check fills these fields and never resets them,
    /// so each instance carries the totals of every call made on it.
    /// </summary>
    class question_142628
    {
        /// <summary>
        /// Sum of getUserScore over the points that ran. The setTotalScore values of the seventeen
        /// points add up to 30. A point that throws before its score is added contributes nothing.
        /// </summary>
        private double totalScore = 0;
        
        /// <summary>
        /// Final response object. Check adds its keys only at the very end, after every document
        /// has been closed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One getResult entry per scoring point, in the order the points run. Its count becomes
        /// the Count key.
        /// </summary>
        private JArray result = new JArray();

        /// <summary>
        /// Messages from opening the documents. The OpenDocErrors key is emitted only when this
        /// array is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-info lines from every point, plus one message for each point whose block threw.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// File names passed alongside each path to Common.Open and Common.OpenDoc. All three hold
        /// the same name, so the documents differ only by the path each call receives.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Opened by Check and closed and set to null by it once their points have run. Every check
        /// receives them by ref.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Constant status string that does not depend on any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        
        /// <summary>
        /// Takes the locations of the user, source and answer workbooks. The returned JObject has
        /// data, OpenDocErrors, WrongInfo and Count only when they have content, and always has
        /// Score and Style. If the user workbook fails to open, no point runs and Score is 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Everything else is nested under this test, so a user file that cannot be opened
            // skips every point and every other document. openDocErrors is passed by ref so the
            // opener can add its messages.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                //打开答案文件，获取正确信息
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(err);
                // The answer path goes through both OpenDoc and Open. Only point 1.1 depends on
                // this Open succeeding; the later answer-based points test answer_doc for null
                // instead.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    #region 评分点1:第1段: 第1.1条一级评分点
                    // Each point sits in its own try/catch. An exception in a getter or in
                    // ScorePoint becomes one wrongInfo message, and the remaining points still
                    // run.
                    try
                    {
                        string point_id = "1.1";
                        // CheckCustomProperties receives the user and answer documents plus a
                        // callback that fills values from whichever document is passed as doc.
                        // Here the properties are the merge state and the alignment of A1:M1 on
                        // sheet 2014年3月.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject celMerged = GetPrs.GetCellMerged(ref doc, "2014年3月", "A1:M1");
                            JObject celAlig = GetPrs.GetCellAlignment(ref doc, "2014年3月", "A1:M1", true, true);
                            // Both getters' entries go into one values object. JObject.Add throws
                            // on a repeated name, so the two results must not share a key.
                            foreach (var j in celMerged)
                                values.Add(j.Key, j.Value);
                            foreach (var j in celAlig)
                                values.Add(j.Key, j.Value);
                        }));
                        score_point.setDescription("Excel.xlsx中，应将表名合并后居中");
                        score_point.setSolution("步骤1:选中A1:M1单元格，点击合并后居中。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前“销售情况”表标题行未合并或者合并后未居中");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The same three steps close every point: record the result, add the
                        // user's score, and copy the wrong-info lines.
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add(string.Concat("评分点4.1异常!(", err.Message, ")"));
                    }
                    #endregion
                }

                //打开参考数据，获取工资数据
                foreach (string err in Common.OpenDoc(source_file_path, source_file, ref source_doc))
                    openDocErrors.Add(err);
                // Point 1.2 compares against the source copy, and point 1.3 sits in this block
                // too. Both are therefore skipped when source_doc is null, even though 1.3 reads
                // only the user and answer documents.
                if (source_doc != null)
                {
                    #region 评分点1:第1.2条一级评分点
                    try
                    {
                        string point_id = "1.2";
                        // Compared against source_doc rather than answer_doc, in IsChanged mode,
                        // for cell A1 and the font name 宋体.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCellFontName(ref user_doc, ref source_doc, "2014年3月", "A1", "宋体", CheckPrs.CheckMode.IsChanged));
                        score_point.setDescription("Excel.xlsx中，表名应修改字体");
                        score_point.setSolution(@"（1）步骤1:打开考生文件夹下的Excel.xlsx。步骤2：在“2014年3月”工作表中选中“A1:M1”单元格，单击“开始”选项卡下“对齐方式”组中的“合并后居中”按钮。步骤3：选中表名，切换至“开始”选项卡下“字体”组，设置合适的字体和字号。");
                        score_point.setTotalScore(1);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“2014年3月”的工作表中，表名的字体未做适当修改。");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点1.3异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点1:第1.3条一级评分点
                    try
                    {
                        string point_id = "1.3";
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                          {
                              JObject cellMerged = GetPrs.GetCellMerged(ref doc, "2014年3月", "A1:M1");
                              // The baseline size depends on the merge state. When CellMerged
                              // reads "true", any A1 size other than "11" counts as changed.
                              // Example: merged with size "16" gives Font true. A missing A1 entry
                              // gives Font false in either branch.
                              JObject tableF1Size = GetPrs.GetCellFontSize(ref doc, "2014年3月", "A1", null);
                              //单元格已合并
                              if (cellMerged["CellMerged"] != null && cellMerged["CellMerged"].ToString() == "true")
                              {
                                  //A1的字体大小不为默认值，判定为设置了字体大小
                                  if ((tableF1Size["A1"] != null && tableF1Size["A1"].ToString() != "11"))
                                      values.Add("Font", true);
                                  else
                                      values.Add("Font", false);
                              }
                              else
                              {
                                  // Unmerged branch, which also covers a missing CellMerged entry.
                                  // Here the baseline is "9", so an unmerged A1 at "9" gives Font
                                  // false.
                                  if ((tableF1Size["A1"] != null && tableF1Size["A1"].ToString() != "9"))
                                      values.Add("Font", true);
                                  else
                                      values.Add("Font", false);
                              }
                          })
                        );
                        score_point.setDescription("Excel.xlsx中，表名应修改字号");
                        score_point.setSolution(@"（1）步骤1:打开考生文件夹下的Excel.xlsx。步骤2：在“2014年3月”工作表中选中“A1:M1”单元格，单击“开始”选项卡下“对齐方式”组中的“合并后居中”按钮。步骤3：选中表名，切换至“开始”选项卡下“字体”组，设置合适的字体和字号。");
                        score_point.setTotalScore(1);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“2014年3月”的工作表中，表名的字号未做适当修改。");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点1.4异常(" + err.Message + ")");
                    }
                    #endregion

                    // Closed before the answer-based points because nothing after this block reads
                    // source_doc. Setting it to null marks it as closed.
                    source_doc.Close();
                    source_doc = null;
                }

                // The fourteen points from 2.1 to 8.2 run only when answer_doc is non-null. Point
                // 7.1 reads only user_doc but still sits inside this block.
                if (answer_doc != null)
                {
                    #region 评分点2:第2.1条一级评分点
                    try
                    {
                        string point_id = "2.1";
                        // Text of A3:A17 in the user copy must equal the answer copy.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2014年3月", "A3:A17", CheckPrs.CheckMode.Equal, true));
                        score_point.setDescription("Excel.xlsx中，A3:A17单元格应填入1、2、3……15");
                        score_point.setSolution("（2）步骤1：在“2014年3月”工作表A3单元格中输入“1”，按住Ctrl键拖动A3单元格右下角的填充柄，向下填充至A17单元格。步骤2：选中“序号”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”命令，弹出“设置单元格格式”对话框。切换至“数字”选项卡，在“分类”列表框中选择“数值”命令，在右侧的“小数位数”微调框中输入“0”。步骤3：在“设置单元格格式”对话框中切换至“对齐”选项卡，在“文本对齐方式”组中“水平对齐”下拉列表框中选择“居中”。单击“确定”按钮关闭对话框。");
                        score_point.setTotalScore(2);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“2014年3月”的工作表中，序号列的“A3:A17”单元格区域未填入1到15。");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.1异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点2:第2.2条一级评分点
                    try
                    {
                        string point_id = "2.2";
                        // Reads the numbering format code of every cell in A3:A17 and records one
                        // flag per cell key.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                         {
                             JObject cellFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "2014年3月", new string[] { "A3:A17" });
                             foreach (var j in cellFormatCode)
                             {
                                 // A cell passes when its format code contains a 0 digit but
                                 // neither ¥ nor a decimal point. Example: "0" passes, "0.00"
                                 // fails on the dot, and "General" fails because it has no 0.
                                 if (j.Value.ToString().Contains("0") && !j.Value.ToString().Contains("¥") && !j.Value.ToString().Contains("."))
                                     values.Add(j.Key, true);
                                 else
                                     values.Add(j.Key, false);
                             }
                         }));
                        score_point.setDescription("Excel.xlsx中，A3:A17单元格应为数值格式并保留0位小数");
                        score_point.setSolution("同上。");
                        score_point.setTotalScore(2);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“2014年3月”的工作表中，单元格区域“A3:A17”的数字格式未设置为“数值”或未保留0位小数");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.2异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点2:第2.3条一级评分点
                    try
                    {
                        string point_id = "2.3";
                        // Alignment of A3:A17 must equal the answer copy.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "2014年3月", "A3:A17", CheckPrs.CheckMode.Equal, true, true));
                        score_point.setDescription("Excel.xlsx中，A3:A17单元格数据应居中");
                        score_point.setSolution("同上。");
                        score_point.setTotalScore(1);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“2014年3月”的工作表中，单元格区域“A3:A17”的对齐方式未设置为居中。");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.4异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点3:第3.1条一级评分点
                    try
                    {
                        string point_id = "3.1";
                        // Format codes and values of E3:M17 are both read. The values only gate
                        // whether a passing cell is recorded.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject cellFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "2014年3月", new string[] { "E3:M17" });
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "2014年3月", "E3:M17", true);
                            // A cell is written only when it passes and has a value; a failing
                            // cell is left out of values rather than marked false. Passing needs
                            // "_ * #,", at least "0.00" but not "0.000", and no ¥. Example: "_ *
                            // #,##0.00_ " passes, but the same code with three decimals fails.
                            foreach (var j in cellFormatCode)
                                if (cellValue[j.Key] != null && j.Value.ToString().Contains("_ * #,") && !j.Value.ToString().Contains("¥") && j.Value.ToString().Contains("0.00") && !j.Value.ToString().Contains("0.000"))
                                    values.Add(j.Key, true);
                        }));
                        score_point.setDescription("Excel.xlsx中，E3:M17单元格应为会计专用格式，保留两位小数，无货币符号");
                        score_point.setSolution("（3）步骤1：在“2014年3月”工作表选中“E:M”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”命令，弹出“设置单元格格式”对话框。切换至“数字”选项卡，在“分类”列表框中选择“会计专用”，在“小数位数”微调框中输入“2”，在“货币符号”下拉列表框中选择“无”。");
                        score_point.setTotalScore(3);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前标签名为“2014年3月”的工作表中，E3:M17单元格的数字格式未设置为“会计专用”、保留两位小数并且无货币符号。");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点3.1异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点4:第4.1条一级评分点
                    try
                    {
                        string point_id = "4.1";
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Columns 1 to 12 are read, keyed "1" to "12". 8.375 is the same value
                            // the comparisons below treat as an unadjusted column.
                            JObject sheetColumnWidth = GetPrs.GetColumnWidth(ref doc, "2014年3月", 1, 12, 8.375);
                            // When no widths come back, values stays empty and ChangeCol is never
                            // recorded.
                            if (sheetColumnWidth != null)
                            {
                                // Because && binds tighter than ||, this is three alternatives:
                                // columns 1–4 at 8.5, 6.0, not 8.375, 8.375; columns 5–8 at 6.125,
                                // 8.375, 8.375, 8.5; or columns 9–12 at 10.75, 8.375, 12.125,
                                // 14.125. Any match sets ChangeCol false. A missing key makes
                                // ToString throw, and the catch reports it.
                                if ((((sheetColumnWidth["1"]).ToString() == "8.5" && (sheetColumnWidth["2"]).ToString() == "6.0" && (sheetColumnWidth["3"]).ToString() != "8.375" && (sheetColumnWidth["4"]).ToString() == "8.375")
                                || ((sheetColumnWidth["6"]).ToString() == "8.375" && (sheetColumnWidth["5"]).ToString() == "6.125" && (sheetColumnWidth["7"]).ToString() == "8.375" && (sheetColumnWidth["8"]).ToString() == "8.5"
                                || (sheetColumnWidth["9"]).ToString() == "10.75" && (sheetColumnWidth["10"]).ToString() == "8.375" && (sheetColumnWidth["12"]).ToString() == "14.125" && (sheetColumnWidth["11"]).ToString() == "12.125")))
                                    values.Add("ChangeCol", false);
                                else
                                    values.Add("ChangeCol", true);
                            }
                        }));
                        score_point.setDescription("Excel.xlsx中，应适当调整列宽");
                        score_point.setSolution("");
                        score_point.setTotalScore(1);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“2014年3月”的工作表中未调整列宽");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点4:第4.2条一级评分点
                    try
                    {
                        string point_id = "4.2";
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Scans A3:F83 and stops at the first cell whose alignment string
                            // differs from "none|none". If every cell reads "none|none", values
                            // stays empty.
                            foreach (var j in GetPrs.GetCellAlignment(ref doc, "2014年3月", "A3:F83", true, true))
                                if (j.Value.ToString() != "none|none")
                                {
                                    values.Add("Alignment", true);
                                    break;
                                }
                        }));
                        score_point.setDescription("Excel.xlsx中，应适当调整对齐方式");
                        score_point.setSolution("");
                        score_point.setTotalScore(1);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“2014年3月”的工作表中未调整对齐方式");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.2异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点4:第4.3条一级评分点
                    try
                    {
                        string point_id = "4.3";
                        // Paper size of sheet 2014年3月 must equal the answer copy.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckPaperSize(ref user_doc, ref answer_doc, "2014年3月", CheckPrs.CheckMode.Equal));
                        score_point.setDescription("Excel.xlsx中，纸张大小应为A4");
                        score_point.setSolution("（4）步骤1：在“2014年3月”工作表中，单击“页面布局”选项卡->“页面设置”组中的“纸张大小”按钮，在弹出的下拉列表中选择“A4”。步骤2：单击“页面布局”选项卡->“页面设置”组中的“纸张方向”按钮，在弹出的下拉列表中选择“横向”。步骤3：通过拖动各列列号之间的分隔线适当调整表格各列宽度，通过“开始”选项卡->“对齐方式”组适当调整对齐方式，使得显示更加美观。步骤4：单击“文件”选项卡->“打印”按钮，右侧出现预览效果，观察工作表是否在一个打印页内，如果超出一个打印页则需重新调整列宽直至整个工作表在1个打印页内。");
                        score_point.setTotalScore(2);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前工作表“2014年3月”的纸张大小未设置为A4。");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.3异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点4:第4.4条一级评分点
                    try
                    {
                        string point_id = "4.4";
                        // Page orientation of sheet 2014年3月 is compared between the user and
                        // answer copies.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "2014年3月"));
                        score_point.setDescription("Excel.xlsx中，纸张方向应为横向");
                        score_point.setSolution("同上。");
                        score_point.setTotalScore(2);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前工作表“2014年3月”的纸张方向未设置为“横向”。");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.2异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点4:第4.5条一级评分点
                    try
                    {
                        string point_id = "4.5";
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Any value returned by GetSheetSizeAdjust counts as fitted. Otherwise
                            // the widths of columns 1 to 13 are summed, and the sheet passes when
                            // the total is below 142.
                            if (GetPrs.GetSheetSizeAdjust(ref doc, "2014年3月", false).HasValues)//包括了分页符调整
                                values.Add("fitToPage", true);
                            else
                            {
                                // Example: thirteen columns at 8.375 sum to 108.875 and pass. A
                                // total of 142 or more leaves values without fitToPage.
                                double totalWidth = 0;
                                JObject widthList = GetPrs.GetColumnWidth(ref doc, "2014年3月", 1, 13, 8.375);
                                foreach (var j in widthList)
                                    totalWidth += double.Parse(j.Value.ToString());
                                if (totalWidth < 142)
                                    values.Add("fitToPage", true);
                            }
                        }));

                        score_point.setDescription("Excel.xlsx中，整个工作表应在1个打印页内");
                        score_point.setSolution("同上。");
                        score_point.setTotalScore(2);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前工作表“2014年3月”未在一个打印页内");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.2异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点5:第5.1条一级评分点
                    try
                    {
                        string point_id = "5.1";
                        // Formulas and computed values of L3:L17 are read separately and joined by
                        // cell key.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject cellFormula = GetPrs.GetCellFormula(ref doc, "2014年3月", "L3:L17");
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "2014年3月", "L3:L17", true);
                            // Only cells whose formula text contains "IF" are recorded, each with
                            // its computed value. Cells without such a formula are left out rather
                            // than marked false.
                            foreach (var j in cellFormula)
                                if (j.Value.ToString().Contains("IF"))
                                    values.Add(j.Key, cellValue[j.Key]);
                        }));

                        score_point.setDescription("Excel.xlsx中，L3:L17应使用if函数计算应交个人所得税");
                        score_point.setSolution("步骤1：在“2014年3月”工作表L3单元格中输入“=IF(K3<=1500,K3*3/100,IF(K3<=4500,K3*10/100-105,IF(K3<=9000,K3*20/100-555,IF(K3<=35000,K3*25%-1005,IF(K3<=55000,K3*30%-2755,IF(K3<=80000,K3*35%-5505,IF(K3>80000,K3*45%-13505)))))))”，按“Enter”键确认，然后完成“应交个人所得税”填充公式到L17即可。");
                        score_point.setTotalScore(3);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前工作表“2014年3月”中，L列未使用IF函数或计算值错误");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点5.1异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点6:第6.1条一级评分点
                    try
                    {
                        string point_id = "6.1";
                        // Formulas and computed values of M3:M17 are read and joined by cell key.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject cellFormula = GetPrs.GetCellFormula(ref doc, "2014年3月", "M3:M17");
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "2014年3月", "M3:M17", true);
                            // Every key returned by GetCellFormula is recorded with the matching
                            // value from cellValue. A key missing from cellValue adds a null
                            // value.
                            foreach (var j in cellFormula)
                                values.Add(j.Key, cellValue[j.Key]);
                        }));
                        score_point.setDescription("Excel.xlsx中，M3:M17应计算实发工资");
                        score_point.setSolution("（6）步骤1：在“2014年3月”工作表M3单元格中输入“=I3-J3-L3”，按“Enter”键确认，然后完成“实发工资”的填充公式到M17即可。");
                        score_point.setTotalScore(3);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前工作表“2014年3月”中，M列未使用公式或单元格值错误");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点6.1异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点7:第7.1条一级评分点
                    try
                    {
                        string point_id = "7.1";
                        // Only the user workbook is examined: the position of sheet 分类汇总 relative
                        // to 2014年3月, in Smaller mode. No answer copy is involved.
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckSheetComparePosition(ref user_doc, "2014年3月", "分类汇总", CheckPrs.CheckMode.Smaller));
                        score_point.setDescription("Excel.xlsx中，“2014年3月”右侧应存在工作表“分类汇总”");
                        score_point.setSolution("");
                        score_point.setTotalScore(1);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前未找到标签名为“分类汇总”的工作表，或者“分类汇总”工作表未放在原表的右侧。");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点7.1异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点8:第8.1条一级评分点
                    try
                    {
                        string point_id = "8.1";
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                         {
                             JObject depts = GetPrs.GetCellValue(ref doc, "分类汇总", "D3:D23", true);
                             JObject summary1 = GetPrs.GetCellValue(ref doc, "分类汇总", "I3:I23", true);
                             JObject summary2 = GetPrs.GetCellValue(ref doc, "分类汇总", "M3:M23", true);
                             // Each column is read into temp, sorted, and written back onto its
                             // original keys in their original order. This judges the column as a
                             // sorted list, so row order does not matter. Example: D3="B", D4="A"
                             // is recorded as D3="A", D4="B".
                             ArrayList temp = new ArrayList();
                             int index = 0;
                             foreach (var j in depts)
                                 temp.Add(j.Value.ToString());
                             // ArrayList.Sort compares the strings with the default comparer, so
                             // numbers sort as text: "100" comes before "9".
                             temp.Sort();
                             index = 0;
                             foreach (var j in depts)
                                 values.Add(j.Key, temp[index++].ToString());
                             // temp is cleared between columns and index restarts at 0, so each
                             // column's keys receive only that column's sorted values.
                             temp.Clear();
                             foreach (var j in summary1)
                                 temp.Add(j.Value.ToString());
                             temp.Sort();
                             index = 0;
                             foreach (var j in summary1)
                                 values.Add(j.Key, temp[index++].ToString());
                             temp.Clear();
                             foreach (var j in summary2)
                                 temp.Add(j.Value.ToString());
                             temp.Sort();
                             index = 0;
                             foreach (var j in summary2)
                                 values.Add(j.Key, temp[index++].ToString());
                             temp.Clear();
                         }));
                        score_point.setDescription("Excel.xlsx中，分类汇总工作表中分类字段应为部门，汇总方式应为求和，汇总项应为“实发工资”、“应付工资合计”");
                        score_point.setSolution("（8）步骤1：数据排序：在“分类汇总”工作表中选中D3:D17数据区域，在“数据”选项卡“排序和筛选”组中单击“排序”按钮，在弹出的“排序提醒”对话框中单击“排序”按钮。步骤2：弹出“排序”对话框，在弹出的对话框中，选择“主要关键字”为“部门”字段，单击“确定”按钮，完成数据表的排序。步骤3：数据分类汇总：选中A2:M17单元格区域，在“数据”选项卡中，单击“分级显示”组的“分类汇总”按钮，打开“分类汇总”对话框，进行如下设置：在“分类字段”下拉框中选择“部门”；在“汇总方式”下拉框中选择“求和”；在“选定汇总项”列表框中勾选“应付工资合计”、“实发工资”复选框；不勾选“每组数据分页”复选框；单击“确定”按钮。步骤4：最后单击“保存”按钮保存文件至指定位置。");
                        score_point.setTotalScore(3);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“分类汇总”工作表中，分类汇总设置错误");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点8.1异常(" + err.Message + ")");
                    }
                    #endregion

                    #region 评分点8:第8.2条一级评分点
                    try
                    {
                        string point_id = "8.2";
                        ScorePoint score_point = new ScorePoint(point_id, CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                         {
                             // Any rowBreaks property returned for 分类汇总 sets rowBreak false; none
                             // sets it true.
                             JObject properties = GetPrs.GetWorksheetProperties(ref doc, "分类汇总", new List<string>() { "rowBreaks_count", "rowBreaks_brk_id" });

                             if (properties.HasValues)
                                 values.Add("rowBreak", false);
                             else
                                 values.Add("rowBreak", true);

                             JObject sheetExist = GetPrs.GetSheetExist(ref doc, "分类汇总");
                             // Only the first entry of sheetExist is examined, because break runs
                             // whether or not it matched. A value other than "True" leaves Sheet
                             // unset.
                             foreach (var j in sheetExist)
                             {
                                 if (j.Value.ToString() == "True")
                                     values.Add("Sheet", true);
                                 break;
                             }
                         }));
                        score_point.setDescription("Excel.xlsx中，分类汇总工作表的每组数据不分页");
                        score_point.setSolution("（8）步骤1：数据排序：在“分类汇总”工作表中选中D3:D17数据区域，在“数据”选项卡“排序和筛选”组中单击“排序”按钮，在弹出的“排序提醒”对话框中单击“排序”按钮。步骤2：弹出“排序”对话框，在弹出的对话框中，选择“主要关键字”为“部门”字段，单击“确定”按钮，完成数据表的排序。步骤3：数据分类汇总：选中A2:M17单元格区域，在“数据”选项卡中，单击“分级显示”组的“分类汇总”按钮，打开“分类汇总”对话框，进行如下设置：在“分类字段”下拉框中选择“部门”；在“汇总方式”下拉框中选择“求和”；在“选定汇总项”列表框中勾选“应付工资合计”、“实发工资”复选框；不勾选“每组数据分页”复选框；单击“确定”按钮。步骤4：最后单击“保存”按钮保存文件至指定位置。");
                        score_point.setTotalScore(1);
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point.setWrongInfoTemplet("当前“分类汇总”工作表中未设置不分页");

                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (var info in score_point.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点8.2异常(" + err.Message + ")");
                    }
                    #endregion

                    // answer_doc stays open until here because point 1.3 in the source block and
                    // every point above read it.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // user_doc is closed last because every point reads it.
                user_doc.Close();
                user_doc = null;
            }

            // Optional keys are added only when they have content. A run where the user file
            // failed to open yields only OpenDocErrors (if any were reported), Score 0 and Style.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Count duplicates the length of the data array and is omitted when no point produced
            // a result.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score and Style are always present, whatever ran.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");//Table表示表格

            return results;
        }
    }
}
