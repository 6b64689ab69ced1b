/*
 * Grades one submitted workbook against a reference workbook for a single spreadsheet exercise and
 * returns a JObject with per-point results, messages and a total score. Check opens the user
 * document first and then the answer document through Common.OpenDoc, and adds any messages from
 * either open to openDocErrors. It grades only when both documents open. Each score point is built
 * in its own try block from a CheckPrs comparison; many use CheckCustomProperties with a lambda
 * that reads facts from one document into a JObject. The ScorePoint's result, user score and
 * wrong-info lines go into the shared result, totalScore and wrongInfo fields, and after the last
 * point both documents are closed and these fields are packed into results.
 */
namespace Excel.Questions
{
    using DocumentFormat.OpenXml.Drawing.ChartDrawing;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Holds the grading state for a Check run in instance fields that Check fills and never
    /// clears, so an instance supports one Check call. A second call would append to the same
    /// arrays and repeat the results.Add keys, and JObject.Add throws on a key that is already
    /// present.
    /// </summary>
    internal class question_154996
    {
        /// <summary>
        /// Final response object. Check adds its keys only at the end, after every score point has
        /// run, so it stays empty until then.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per score point that finished without an exception, in the order the points
        /// run. Its length becomes the Count value, so a point that threw lowers Count instead of
        /// appearing with a zero.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Collects every message Common.OpenDoc returns for the user and answer documents, in that
        /// order. Messages are kept even when the document then opens, and they are reported under
        /// OpenDocErrors whenever the array is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives the wrong-info lines of every completed ScorePoint, plus one text line for each
        /// score point whose try block threw. A point that threw adds nothing to result or
        /// totalScore, so this line is the only trace of that point in the output.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over completed points. The totals set below add up to 30
        /// across 44 points, and all are multiples of 0.5, which a double adds without rounding
        /// error.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Expected file name handed to Common.OpenDoc together with the user path; answer_file
        /// holds the same text and is handed over with the answer path.
        /// </summary>
        private const string user_file = @"Excel.xlsx";
        private const string source_file = @"Excel.素材.xlsx";
        private const string answer_file = @"Excel.xlsx";
        /// <summary>
        /// Assigned through ref by Common.OpenDoc. Check treats null after that call as a failed
        /// open, and once grading ends it closes each opened document and sets the field back to
        /// null.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string and inspects nothing.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the user and answer workbooks, runs every score point in a fixed sequence, closes
        /// both documents and returns the assembled JObject. Grading happens only when both
        /// documents open. Otherwise the returned object carries only OpenDocErrors (if any
        /// messages were produced), Score 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings strs = new SharedStrings(); // 创建共享字符串

            // The user document is opened first, and the answer document is opened only if this
            // open succeeds. An unreadable user file therefore stops Check before the answer file
            // is touched.
            List<string> openDocStates = Common.OpenDoc(user_file_path, user_file, ref user_doc);// 打开考生文档
            foreach (var docState in openDocStates)
                openDocErrors.Add(docState);
            // A null here means the user open failed. Every score point and both Close calls are
            // then skipped, and control falls through to packing the results.
            if (user_doc != null)
            {
                // Messages from the answer open go into the same openDocErrors array after the
                // user document's messages, so only their position shows which file produced them.
                openDocStates = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);// 打开系统文档
                foreach (var docState in openDocStates)
                    openDocErrors.Add(docState);
                if (answer_doc != null)
                {
                    // Each score point sits in its own try block, so an exception in one check
                    // becomes a single wrongInfo line and the next point still runs. The exception
                    // leaves the block before result.Add and totalScore +=, so a point that fails
                    // this way is absent from data and adds no score.
                    try
                    {
                        // The lambda receives one document and a JObject, and it writes a key only
                        // when its condition holds. A document that fails the test therefore gives
                        // an object without the key, not a key set to false. CheckCustomProperties
                        // receives both documents, the lambda and CheckMode.Equal.
                        ScorePoint sp2_1_1 = new ScorePoint("2.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) => { var lot = Common.GetWorksheet(ref doc, "客户资料");
                        // Only the first table definition on the “客户资料” sheet is checked, and its
                        // ref must be exactly A1:F101 or A1:F102. A table at A1:F100, or a second
                        // table with the right range that comes after the first, leaves json
                        // without the table key.
                        if (lot != null) { var tds = lot.WorksheetPart.TableDefinitionParts.FirstOrDefault(); if (tds != null) { if (tds.Table != null) { var t = tds.Table; if (t != null) { if (t.Reference.ToString() == "A1:F101" || t.Reference.ToString() == "A1:F102") { json.Add("table", true); } } } } }
                        }, CheckPrs.CheckMode.Equal));
                        sp2_1_1.setDescription("“客户资料”工作表中，应将数据区域A1:F101转换为表");
                        sp2_1_1.setSolution("");
                        sp2_1_1.setTotalScore(0.5);
                        // Every point follows the same order: construct it with its check result,
                        // set description, solution, total score, wrong-info template and marking
                        // mode, and only then read getResult, getUserScore and getWrongInfo.
                        sp2_1_1.setWrongInfoTemplet("当前“客户资料”工作表中，未将数据区域A1:F101转换为表");
                        sp2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Each point ends with the same three-step fold: its result object goes
                        // into the shared result array, its user score into totalScore, and its
                        // wrong-info lines into wrongInfo.
                        result.Add(sp2_1_1.getResult()); totalScore += sp2_1_1.getUserScore();
                        foreach (var wi in sp2_1_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")"); }

                    try
                    {
                        // CheckTableName receives the sheet name and the range A1:F101, so the
                        // name check is tied to a table at that range, not to a table anywhere on
                        // the sheet.
                        ScorePoint sp2_1_2 = new ScorePoint("2.1.2", CheckPrs.CheckTableName(ref user_doc, ref answer_doc, "客户资料", "A1:F101", CheckPrs.CheckMode.Equal));
                        sp2_1_2.setDescription("“客户资料”工作表中，表的名称应为“客户资料”");
                        sp2_1_2.setSolution("步骤1:单击“考生文件夹”按钮，打开考生文件夹，双击打开“Excel.素材.xlsx”。" +
                            "步骤2:执行“文件”->“另存为”命令，在“另存为”对话框中，将文件名修改为“Excel.xlsm”，单击“保存”按钮。" +
                            "步骤3:选中“客户资料”工作表，选中A1单元格，按Ctrl+Shift+→,然后按Ctrl+Shift+↓，选中A1:F101区域，执行“插入”->“表格”，单击“确定”按钮。" +
                            "在表格设计菜单中，“表名称”修改为“客户资料”，取消勾选“镶边行”。");
                        sp2_1_2.setTotalScore(0.5);
                        sp2_1_2.setWrongInfoTemplet("当前未将“客户资料”工作表的数据区域“A1:F101”转换为表格，或者未将表格的名称修改为“客户资料”");
                        sp2_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_1_2.getResult()); totalScore += sp2_1_2.getUserScore();
                        foreach (var wi in sp2_1_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")"); }

                    try
                    {
                        // 评分点2.1.3
                        ScorePoint sp2_1_3 = new ScorePoint("2.1.3", CheckPrs.CheckTableRowStripes(ref user_doc, ref answer_doc, "客户资料", "A1:F101", CheckPrs.CheckMode.Equal));
                        sp2_1_3.setDescription("“客户资料”工作表中，应取消隔行底纹的效果"); // 填评分点描述
                        sp2_1_3.setSolution("步骤1:单击“考生文件夹”按钮，打开考生文件夹，双击打开“Excel.素材.xlsx”。" +
                            "步骤2:执行“文件”->“另存为”命令，在“另存为”对话框中，将文件名修改为“Excel.xlsm”，单击“保存”按钮。" +
                            "步骤3:选中“客户资料”工作表，选中A1单元格，按Ctrl+Shift+→,然后按Ctrl+Shift+↓，选中A1:F101区域，执行“插入”->“表格”，单击“确定”按钮。" +
                            "在表格设计菜单中，“表名称”修改为“客户资料”，取消勾选“镶边行”。");// 填参考答案
                        sp2_1_3.setTotalScore(0.5); // 填评分点总分值
                        sp2_1_3.setWrongInfoTemplet("当前未将“客户资料”工作表的数据区域“A1:F101”转换为表格，或者表格未取消隔行底纹的效果");
                        // Point 2.1.3 uses the SHOW_ALL_FALSE_PROPERTIES marking mode. Every other
                        // point uses SHOW_FIRST_FALSE_PROPERTY.
                        sp2_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add(sp2_1_3.getResult()); totalScore += sp2_1_3.getUserScore();
                        foreach (var wi in sp2_1_3.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Points 2.2.1 and 2.2.2 make the same call on the same B2:B10 range of
                        // “客户资料” and differ only in the expected text passed as the last argument.
                        ScorePoint sp2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckCellvalueErr(ref user_doc, ref answer_doc, "客户资料", "B2:B10", "男"));
                        sp2_2_1.setDescription("“客户资料”工作表中，应将B列中所有的“M”替换为“男”");
                        sp2_2_1.setSolution("步骤1:选中B2单元格，按Ctrl+Shift+↓，按Ctrl+H,“查找内容”输入“F”，“替换为”输入“女”，单击“全部替换”按钮。单击“确定”按钮。" +
                            "然后“查找内容”输入“M”,“替换为”输入“男”，单击“全部替换”按钮，关闭对话框。");
                        sp2_2_1.setTotalScore(0.5);
                        sp2_2_1.setWrongInfoTemplet("当前“客户资料”工作表中，未将表格B列字母“M”替换为“男”");
                        sp2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_2_1.getResult()); totalScore += sp2_2_1.getUserScore();
                        foreach (var wi in sp2_2_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Same call as 2.2.1 with the other expected value, so the two points
                        // score independently even though one solution text covers both
                        // replacements.
                        ScorePoint sp2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckCellvalueErr(ref user_doc, ref answer_doc, "客户资料", "B2:B10", "女"));
                        sp2_2_2.setDescription("“客户资料”工作表中，应将B列中所有的“F”替换为“女”");
                        sp2_2_2.setSolution("步骤1:选中B2单元格，按Ctrl+Shift+↓，按Ctrl+H,“查找内容”输入“F”，“替换为”输入“女”，单击“全部替换”按钮。单击“确定”按钮。" +
                            "然后“查找内容”输入“M”,“替换为”输入“男”，单击“全部替换”按钮，关闭对话框。");
                        sp2_2_2.setTotalScore(0.5);
                        sp2_2_2.setWrongInfoTemplet("当前“客户资料”工作表中，未将表格B列字母“F”替换为“女”");
                        sp2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_2_2.getResult()); totalScore += sp2_2_2.getUserScore();
                        foreach (var wi in sp2_2_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2.2异常!(" + ex.Message + ")"); }

                    try
                    {
                        // The range string is split on ';' to allow several ranges; here it yields
                        // the single range C2:C33. Number format codes come back per cell, with
                        // v.Key used as the json key for that cell.
                        ScorePoint sp2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) => { var values = GetPrs.GetCellsNumberingFormatCode(ref doc, "客户资料", "C2:C33".Split(';'));
                        // A format passes only when it has a two-digit year and a one-letter month
                        // and day. Example: yy"年"m"月"d"日" contains yy, m and d and none of yyy, mm
                        // or dd, so the cell's key is added. yyyy"年"m"月"d"日" fails because it
                        // contains yyy, and a code with mm or dd fails as well. Each passing cell
                        // adds its own key.
                        foreach (var v in values) { if (v.Value.ToString().Contains("yy") && v.Value.ToString().Contains("m") && v.Value.ToString().Contains("d") && !v.Value.ToString().Contains("yyy") && !v.Value.ToString().Contains("mm") && !v.Value.ToString().Contains("dd")) { json.Add(v.Key, true); } }
                        }, CheckPrs.CheckMode.Equal));
                        sp2_3_1.setDescription("“客户资料”工作表中，应在C列中填入格式如“80年5月9日”的日期");
                        sp2_3_1.setSolution("步骤1:选中C2单元格，按Ctrl+Shift+↓，右击选择“设置单元格格式”，选择“日期”中的“2001年3月14日”，" +
                            "选择“自定义”，将“yyyy”年“m”月“d”日，删除两个“y”。单击“确定”按钮，适当加大C列列宽，使其能全部显示。");
                        sp2_3_1.setTotalScore(0.5);
                        sp2_3_1.setWrongInfoTemplet("当前“客户资料”表C列中的日期格式调整错误");
                        sp2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_3_1.getResult()); totalScore += sp2_3_1.getUserScore();
                        foreach (var wi in sp2_3_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Points 2.4.1, 2.5.1 and 2.6.1 compare cell text on “客户资料” with
                        // CheckMode.Equal and the same true flag. The ranges passed are rows 2–20
                        // of columns D, E and F respectively.
                        ScorePoint sp2_4_1 = new ScorePoint("2.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "客户资料", "D2:D20", CheckPrs.CheckMode.Equal, true));
                        sp2_4_1.setDescription("“客户资料”工作表中，应计算每位顾客年龄填入D列");
                        sp2_4_1.setSolution("步骤1:在D2单元格中输入“=datedif(c2,\"2017-1-1\",\"y\")”，按回车键完成自动填充。");
                        sp2_4_1.setTotalScore(1.0);
                        sp2_4_1.setWrongInfoTemplet("当前“客户资料”表D列年龄计算结果不正确");
                        sp2_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_4_1.getResult()); totalScore += sp2_4_1.getUserScore();
                        foreach (var wi in sp2_4_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.4.1异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Same comparison as 2.4.1 on column E, so the age-band lookup result is
                        // graded by its displayed text over E2:E20, not by the formula used to
                        // produce it.
                        ScorePoint sp2_5_1 = new ScorePoint("2.5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "客户资料", "E2:E20", CheckPrs.CheckMode.Equal, true));
                        sp2_5_1.setDescription("“客户资料”工作表中，应计算每位顾客到2017年1月1日止所处的年龄段填入E列");
                        sp2_5_1.setSolution("步骤1:在“按年龄和性别”工作表中，选中A2:A12区域并复制，在下面的空白区域内粘贴到B列，例如B18中，在对应的A列中分别输入一个等差数列“0,30,35……,75”。" +
                        "在“客户资料”工作表E2单元格中输入“=VLOOKUP([@年龄],按年龄和性别!$A$16:$B$26,2,1)”,按回车键完成自动填充。");
                        sp2_5_1.setTotalScore(1.0);
                        sp2_5_1.setWrongInfoTemplet("当前“客户资料”表E列年龄计算结果不正确");
                        sp2_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_5_1.getResult()); totalScore += sp2_5_1.getUserScore();
                        foreach (var wi in sp2_5_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.5.1异常!(" + ex.Message + ")"); }

                    try
                    {
                        // Same comparison on column F. The currency format of these cells is
                        // graded separately in 2.6.2.
                        ScorePoint sp2_6_1 = new ScorePoint("2.6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "客户资料", "F2:F20", CheckPrs.CheckMode.Equal, true));
                        sp2_6_1.setDescription("“客户资料”工作表中，应计算每位顾客2016年全年消费金额填入F列");
                        sp2_6_1.setSolution("步骤1:在“2016年消费”工作表中，选中A2:A364区域，取消菜单中的“合并后居中”选项，执行“查找和选择”->“定位条件”->“空值”。单击“确定”按钮。" +
                        "输入“=A2”按Ctrl+回车键。在“客户资料”工作表F2单元格中输入“=SUMIFS('2016年消费'!$C$2:$C$364,'2016年消费'!$A$2:$A$364,[@顾客编号])”，按回车键完成自动填充。" +
                       "选中F列并右击，选择“设置单元格格式”，设置为“货币”，“小数位数”为“0”，单击“确定”按钮。");
                        sp2_6_1.setTotalScore(1.0);
                        sp2_6_1.setWrongInfoTemplet("当前“客户资料”表F列年消费金额列的计算结果不正确");
                        sp2_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_6_1.getResult()); totalScore += sp2_6_1.getUserScore();
                        foreach (var wi in sp2_6_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")"); }

                    try
                    {
                        ScorePoint sp2_6_2 = new ScorePoint("2.6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                         {
                             // Reads the number format code of each cell in F2:F10, keyed by cell
                             // the same way as in 2.3.1.
                             var values = GetPrs.GetCellsNumberingFormatCode(ref doc, "客户资料", "F2:F10".Split(';'));
                             foreach (var v in values)
                             {
                                 // A code passes if it contains the grouped integer pattern #,##0
                                 // and no 0.0. Example: ¥#,##0;¥-#,##0 passes. #,##0.00 contains
                                 // 0.0 and fails. General has no #,##0 and adds no key for that
                                 // cell.
                                 if (v.Value.ToString().Contains("#,##0") && !v.Value.ToString().Contains("0.0"))
                                 { json.Add(v.Key, true); }
                             }
                         }, CheckPrs.CheckMode.Equal));
                        sp2_6_2.setDescription("“客户资料”工作表中，F列的计算结果应修改为货币格式，保留0位小数");
                        sp2_6_2.setSolution("步骤1:在“2016年消费”工作表中，选中A2:A364区域，取消菜单中的“合并后居中”选项，执行“查找和选择”->“定位条件”->“空值”。单击“确定”按钮。" +
                        "输入“=A2”按Ctrl+回车键。在“客户资料”工作表F2单元格中输入“=SUMIFS('2016年消费'!$C$2:$C$364,'2016年消费'!$A$2:$A$364,[@顾客编号])”，按回车键完成自动填充。" +
                       "选中F列并右击，选择“设置单元格格式”，设置为“货币”，“小数位数”为“0”，单击“确定”按钮。");
                        sp2_6_2.setTotalScore(1.0);
                        sp2_6_2.setWrongInfoTemplet("当前“客户资料”表F列年消费金额列的数字格式未修改为“货币”,或未保留0位小数");
                        sp2_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_6_2.getResult()); totalScore += sp2_6_2.getUserScore();
                        foreach (var wi in sp2_6_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp2_7_1 = new ScorePoint("2.7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // Fetches, as a JObject, the data validation that
                            // GetPrs.GetSheetDataValidation returns for B2:B101 on “客户资料”. The
                            // validation type is recorded as text for comparison, while the list
                            // source is reduced to a formula flag below.
                            JObject validation = GetPrs.GetSheetDataValidation(ref doc, "客户资料", "B2:B101");
                            // The type key is written only when the validation has a type, so a
                            // sheet with no matching validation produces an empty json for this
                            // point.
                            if (validation["type"] != null) { json.Add("type", validation["type"].ToString()); }
                            if (validation["formula1"] != null)
                            {
                                // Two literal list sources are accepted, with the items in either
                                // order. The comparison is on the exact text including the
                                // surrounding quotes, so a source with a space after the comma or
                                // a full-width comma does not match here.
                                if (validation["formula1"].ToString() == "\"男,女\"" || validation["formula1"].ToString() == "\"女,男\"")
                                {
                                    json.Add("formula", true);
                                }
                                else if (validation["formula1"].ToString().Replace("$", "").Contains(":"))
                                {
                                    // When the source is a cell range instead of a literal list,
                                    // the $ signs are stripped, so $H$1:$H$2 becomes H1:H2. The
                                    // values of that range are then read from the “客户资料” sheet.
                                    var area = GetPrs.GetCellValue(ref doc, "客户资料", validation["formula1"].ToString().Replace("$", ""), true);
                                    // These act as flags rather than counters: each is set to 1
                                    // when its value is seen, and seeing the same value again
                                    // changes nothing.
                                    int man = 0, women = 0;
                                    // The range must return exactly two cells. With H1=男 and H2=女
                                    // both flags end at 1 and the formula key is written. A
                                    // three-cell range, or a range holding 男 twice, leaves at
                                    // least one flag at 0, so no key is written.
                                    if (area.Count == 2)
                                    {
                                        foreach (var temp in area)
                                        {
                                            if (temp.Value.ToString() == "男")
                                                man = 1;
                                            if (temp.Value.ToString() == "女")
                                                women = 1;
                                        }
                                    }
                                    if (man == 1 && women == 1)
                                    {
                                        json.Add("formula", true);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp2_7_1.setDescription("“客户资料”工作表中，B列中的数据区域应设置仅可输入数据“男”或“女”");
                        sp2_7_1.setSolution("步骤7:选中B2:B101，执行“数据”->“数据有效性”->“数据有效性”，在弹出的对话框中，“允许”选择“序列”，“来源”输入“男，女”。" +
                        "切换到“出错警告”选项卡，在“错误信息”中输入“仅可输入中文!”。单击“确定”按钮。");
                        sp2_7_1.setTotalScore(1.0);
                        sp2_7_1.setWrongInfoTemplet("当前“客户资料”工作表B列数据有效性未设置仅可输入“男”或“女”");
                        sp2_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_7_1.getResult()); totalScore += sp2_7_1.getUserScore();
                        foreach (var wi in sp2_7_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.9异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp2_7_2 = new ScorePoint("2.7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // Reads the validation directly from the sheet XML rather than through
                            // GetPrs, because the error-alert attributes are needed.
                            DocumentFormat.OpenXml.Spreadsheet.Worksheet sheet = Common.GetWorksheet(ref doc, "客户资料");
                            if (sheet != null)
                            {
                                // A sheet with no dataValidations element skips the loop and
                                // leaves json empty.
                                if (sheet.Elements<DataValidations>().Count() > 0)
                                {
                                    // Only the first dataValidations element is walked. Each child
                                    // is cast to DataValidation.
                                    foreach (var data in sheet.Elements<DataValidations>().First())
                                    {
                                        DataValidation dv = (DataValidation)data;
                                        // The sqref text must be exactly B2:B101. A validation on
                                        // B2:B100, or one whose sqref lists several ranges, does
                                        // not match and adds nothing.
                                        if (dv.SequenceOfReferences.ToString() == "B2:B101")
                                        {
                                            if (dv.ShowErrorMessage != null)
                                            {
                                                // Each alert attribute is recorded only when
                                                // present, so a missing showErrorMessage or error
                                                // text is absent from json rather than empty.
                                                json.Add("showErrorMessage", dv.ShowErrorMessage.ToString());
                                            }
                                            if (dv.Error != null)
                                            {
                                                json.Add("Error", dv.Error.ToString());
                                            }
                                            // An omitted errorStyle attribute means stop in the
                                            // spreadsheet schema, so the absent case is recorded
                                            // as Stop, the same as the default style the user saw.
                                            if (dv.ErrorStyle == null)
                                            {
                                                json.Add("Errorstyle", "Stop");
                                            }
                                            else
                                            {
                                                json.Add("Errorstyle", dv.ErrorStyle.Value.ToString());
                                            }
                                            // Stops at the first validation with the matching
                                            // range so its keys are added once. A later entry with
                                            // the same range would otherwise repeat the keys, and
                                            // JObject.Add throws on a repeated key.
                                            break;
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp2_7_2.setDescription("“客户资料”工作表中，B列中的数据区域如果输入其他内容，则弹出“停止”的出错警告，错误信息为“仅可输入中文！”");
                        sp2_7_2.setSolution("步骤7:选中B2:B101，执行“数据”->“数据有效性”->“数据有效性”，在弹出的对话框中，“允许”选择“序列”，“来源”输入“男，女”。" +
                        "切换到“出错警告”选项卡，在“错误信息”中输入“仅可输入中文!”。单击“确定”按钮。");
                        sp2_7_2.setTotalScore(1.0);
                        sp2_7_2.setWrongInfoTemplet("当前“客户资料”工作表B列数据有效性出错警告信息设置错误");
                        sp2_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_7_2.getResult()); totalScore += sp2_7_2.getUserScore();
                        foreach (var wi in sp2_7_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.10异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp2_8_1 = new ScorePoint("2.8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // Fetches the conditional-formatting rule that GetPrs reports for
                            // D2:D100 as a JObject. Its type, rank, bottom, formula0 and fontColor
                            // entries are read below.
                            JObject rule = GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "客户资料", "D2:D100", false, false, true);
                            // These expression rules are accepted as "the ten smallest ages" over
                            // 100 data rows. RANK with no order argument, or with 0, gives the
                            // largest value rank 1, so over rows 2–101 the ten smallest get ranks
                            // 91–100, hence >90 or >=91. With order 1 the smallest value gets rank
                            // 1, hence <11 or <=10.
                            var areas = new JArray()
                            {
                            "RANK($D2,$D$2:$D$101)>90" ,"RANK($D2,$D$2:$D$101)>=91","RANK($D2,$D$2:$D$101,0)>90","RANK($D2,$D$2:$D$101,0)>=91"
                            ,"RANK($D2,$D$2:$D$101,1)<11"  ,"RANK($D2,$D$2:$D$101,1)<=10"
                            };
                            // A built-in Top/Bottom rule passes only with rank 10 and bottom set,
                            // meaning the bottom ten. Both values are compared as text, so the
                            // rank must read 10 and bottom must read 1.
                            if (rule["type"] != null && rule["type"].ToString() == "top10")
                            {
                                if (rule["rank"] != null && rule["bottom"] != null && rule["rank"].ToString() == "10" && rule["bottom"].ToString() == "1")
                                {
                                    json.Add("type", true);
                                }
                            }
                            else if (rule["type"] != null && rule["type"].ToString() == "expression" && rule["formula0"] != null)
                            {
                                // The formula match is on exact text. Different spacing,
                                // lower-case rank, a leading = or another row range matches none
                                // of the listed forms and writes no type key.
                                foreach (string area in areas)
                                {
                                    if (rule["formula0"].ToString() == area)
                                    {
                                        json.Add("type", true);
                                        break;
                                    }
                                }
                            }
                            // The font color is recorded as found, under the key fontColer, so the
                            // user's color is compared with the answer's rather than with a fixed
                            // value.
                            if (rule["fontColor"] != null)
                            {
                                json.Add("fontColer", rule["fontColor"].ToString());
                            }

                        }, CheckPrs.CheckMode.Equal));
                        sp2_8_1.setDescription("“客户资料”工作表中，应使用条件格式使D列中年龄最小的10位顾客的年龄显示为标准红色");
                        sp2_8_1.setSolution("步骤1:执行“开发工具”->“录制宏”，在弹出的对话框中，“宏名”输入“最小年龄”，“快捷键”中按Shift+U，单击“确定”按钮。" +
                        "执行“开始”->“条件格式”->“项目选取规则”->“值最小的10项”，单击“确定”按钮。执行“开发工具”->“停止录制”，选中D2:D101，执行“开发工具”->“宏”，单击“执行”按钮，或者按Ctrl+Shift+U组合键执行宏。");
                        sp2_8_1.setTotalScore(1.0);
                        sp2_8_1.setWrongInfoTemplet("当前未对“客户资料”工作表D列年龄列数值最小的10项应用“浅红填充色深红色文本”");
                        sp2_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_8_1.getResult()); totalScore += sp2_8_1.getUserScore();
                        foreach (var wi in sp2_8_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.11异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp2_8_2 = new ScorePoint("2.8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                         {
                             // Makes three lookups. rule is the A2:F101 rule and area is the
                             // D2:D100 rule, both fetched with the same flags. cod1 is a second
                             // lookup on A2:F101 with the two flags reversed, and its whole result
                             // is recorded.
                             var rule = GetPrs.GetCellConditionalFormattingRuleExtra(ref doc, "客户资料", "A2:F101", false, true);
                             var area = GetPrs.GetCellConditionalFormattingRuleExtra(ref doc, "客户资料", "D2:D100", false, true);
                             var cod1 = GetPrs.GetCellConditionalFormattingRuleExtra(ref doc, "客户资料", "A2:F101", true, false);
                             json.Add("cod1", cod1);
                             // Conditional-formatting rules are ordered by priority number, and
                             // the lower number is applied first. Example: area priority 1 and
                             // rule priority 2 gives 1 < 2, so the D-column rule outranks the row
                             // rule and priotity is written. If either priority is missing,
                             // nothing is written.
                             if (area["priotity"] != null && rule["priotity"] != null && double.Parse(area["priotity"].ToString()) < double.Parse(rule["priotity"].ToString()))
                             {
                                 json.Add("priotity", true);
                             }
                             // These fragments are accepted for "the fifteen lowest totals" over
                             // F2:F101. An ascending rank (order 1) gives the lowest value rank 1,
                             // so <16 or <=15 picks fifteen. A descending rank gives the lowest
                             // values ranks 86–100 of 100, so >85 or >=86. The match uses
                             // Contains, so text before a fragment, such as the function name, is
                             // allowed.
                             if (rule["formula0"] != null)
                                 if (rule["formula0"].ToString().Contains("$F$2:$F$101,1+$F$2)<16") || rule["formula0"].ToString().Contains("$F$2:$F$101,1)<16") || rule["formula0"].ToString().Contains("$F$2:$F$101,1)<=15") || rule["formula0"].ToString().Contains("$F2,$F$2:$F$101)>85") || rule["formula0"].ToString().Contains("$F2,$F$2:$F$101)>=86") || rule["formula0"].ToString().Contains("$F2,$F$2:$F$101,0)>85") || rule["formula0"].ToString().Contains("$F2,$F$2:$F$101,0)>=86"))
                             {
                                 // Some listed fragments do not include a function name, so this
                                 // second test requires RANK somewhere in the formula. A name like
                                 // RANK.EQ also contains it.
                                 if (rule["formula0"].ToString().Contains("RANK"))
                                 {
                                     json.Add("formula", true);
                                 }
                             }
                         }, CheckPrs.CheckMode.Equal));
                        sp2_8_2.setDescription("“客户资料”工作表中，应使用条件格式使年消费金额最低的15位顾客所在的记录行的文本颜色显示为标准绿色（D8,D40,D46,D51单元格的字体颜色应为标准红色）");
                        sp2_8_2.setSolution("步骤1:选中A2:A101，执行“开始”->“条件格式”->“项目选取规则”->“新建规则”，在弹出的对话框中，选择“使用公式确定要设置格式的单元格”，" +
                        "公式设置为：“=rank($f2,$f$2:$f$101,1)<16”，单击“格式”按钮，颜色选择绿色，连续两次单击“确定”按钮。" +
                        "执行“开始”->“条件格式”->“管理规则”，在弹出的对话框中选中“后10个”规则，单击“上移”按钮，单击“确定”按钮。");
                        sp2_8_2.setTotalScore(1.5);
                        sp2_8_2.setWrongInfoTemplet("当前“客户资料”工作表，“年消费金额”最低的15位用户所在行的文本颜色不是绿色");
                        sp2_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_8_2.getResult()); totalScore += sp2_8_2.getUserScore();
                        foreach (var wi in sp2_8_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.12异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按年龄和性别", "B2:B12", CheckPrs.CheckMode.Equal, true));
                        sp3_1_1.setDescription("“按年龄和性别”工作表中，计算各年龄段男顾客人数填入B列");
                        sp3_1_1.setSolution("步骤1:在“按年龄和性别”工作表中，B2单元格输入“=COUNTIFS(客户资料[性别]，'男'，客户资料[年龄段],按年龄和性别!A2)”，" +
                        "C2单元格输入“=COUNTIFS(客户资料[性别], '女',客户资料[年龄段],按年龄和性别！A2)”,D2单元格输入“=COUNTIFS(客户资料[年龄段],按年龄和性别！A2)”，选中这三个单元格，" +
                        "当鼠标变成“黑色实心十字”形状时按住鼠标往下拖动进行填充至第12行。在B13单元格中输入“=sum(B2:B12)”并拖动填充至D13单元格。");
                        sp3_1_1.setTotalScore(1.0);
                        sp3_1_1.setWrongInfoTemplet("当前“按年龄和性别”工作表B列各年龄段男顾客人数的统计结果不正确");
                        sp3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_1_1.getResult()); totalScore += sp3_1_1.getUserScore();
                        foreach (var wi in sp3_1_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按年龄和性别", "C2:C12", CheckPrs.CheckMode.Equal, true));
                        sp3_1_2.setDescription("“按年龄和性别”工作表中，计算各年龄段女顾客人数填入C列");
                        sp3_1_2.setSolution("步骤1:在“按年龄和性别”工作表中，B2单元格输入“=COUNTIFS(客户资料[性别]，'男'，客户资料[年龄段],按年龄和性别!A2)”，" +
                        "C2单元格输入“=COUNTIFS(客户资料[性别], '女',客户资料[年龄段],按年龄和性别！A2)”,D2单元格输入“=COUNTIFS(客户资料[年龄段],按年龄和性别！A2)”，选中这三个单元格，" +
                        "当鼠标变成“黑色实心十字”形状时按住鼠标往下拖动进行填充至第12行。在B13单元格中输入“=sum(B2:B12)”并拖动填充至D13单元格。");
                        sp3_1_2.setTotalScore(1.0);
                        sp3_1_2.setWrongInfoTemplet("当前“按年龄和性别”工作表C列各年龄段女顾客人数的统计结果不正确");
                        sp3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_1_2.getResult()); totalScore += sp3_1_2.getUserScore();
                        foreach (var wi in sp3_1_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp3_1_3 = new ScorePoint("3.1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按年龄和性别", "D2:D12", CheckPrs.CheckMode.Equal, true));
                        sp3_1_3.setDescription("“按年龄和性别”工作表中，计算各年龄段顾客总数填入D列");
                        sp3_1_3.setSolution("步骤1:在“按年龄和性别”工作表中，B2单元格输入“=COUNTIFS(客户资料[性别]，\"男\"，客户资料[年龄段],按年龄和性别!A2)”，" +
                        "C2单元格输入“=COUNTIFS(客户资料[性别], \"女\",客户资料[年龄段],按年龄和性别！A2)”,D2单元格输入“=COUNTIFS(客户资料[年龄段],按年龄和性别！A2)”，选中这三个单元格，" +
                        "当鼠标变成“黑色实心十字”形状时按住鼠标往下拖动进行填充至第12行。在B13单元格中输入“=sum(B2:B12)”并拖动填充至D13单元格。");
                        sp3_1_3.setTotalScore(1.0);
                        sp3_1_3.setWrongInfoTemplet("当前“按年龄和性别”工作表D列各年龄段顾客总人数的统计结果不正确");
                        sp3_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_1_3.getResult()); totalScore += sp3_1_3.getUserScore();
                        foreach (var wi in sp3_1_3.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // Searches the workbook stylesheet's named cell styles for one named
                            // exactly 表格标题. Cell styles belong to the whole workbook, so no sheet
                            // is consulted here.
                            foreach (var p in doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellStyles.Elements<CellStyle>())
                            {
                                if ((string)p.Name == "表格标题")
                                {
                                    json.Add("title", true);
                                    // Returns on the first match so the title key is added only
                                    // once.
                                    return;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp3_2_1.setDescription("“按年龄和性别”工作表中，应创建名为“表格标题”的单元格样式");
                        sp3_2_1.setSolution("步骤1:执行“开始”->“单元格样式”->“新建单元格样式”，在弹出的对话框中输入“样式名”为“表格标题”，单击“格式”按钮，选择“填充”选项卡，选择“浅绿色”，切换到“字体”选项卡，选择深蓝色，" +
                        "连续两次单击“确定”按钮。选中A1:D1，执行“开始”->“单元格样式”->“表格标题”。选中A2:D12，执行“开始”->“单元格样式”->“主题单元格样式”->\"20%, 强调文字颜色6\"。" +
                        "选中A13:D13，执行“开始”->“单元格样式”->“标题”->“汇总”。");
                        sp3_2_1.setTotalScore(0.5);
                        sp3_2_1.setWrongInfoTemplet("当前“按年龄和性别”工作表中，未创建名为“表格标题”的单元格样式");
                        sp3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2_1.getResult()); totalScore += sp3_2_1.getUserScore();
                        foreach (var wi in sp3_2_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")"); }

                    try
                    {
                        ScorePoint sp3_2_2 = new ScorePoint("3.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // GetSheetTitleStyle returns a JObject of properties for the named
                            // style on the given sheet. Point 3.2.2 reads its fillId and point
                            // 3.2.3 reads its Font-color.
                            JObject style = GetPrs.GetSheetTitleStyle(ref doc, "按年龄和性别", "表格标题");

                            // Fill index 0 is the stylesheet's first fill, which Excel keeps as
                            // the empty fill, so any other index counts as a fill being set. A
                            // missing fillId writes nothing.
                            if (style["fillId"] != null && style["fillId"].ToString() != "0")
                            {
                                json.Add("fill", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp3_2_2.setDescription("“按年龄和性别”工作表中，“表格标题”的单元格样式应设置适当的单元格填充颜色");
                        sp3_2_2.setSolution("步骤1:执行“开始”->“单元格样式”->“新建单元格样式”，在弹出的对话框中输入“样式名”为“表格标题”，单击“格式”按钮，选择“填充”选项卡，选择“浅绿色”，切换到“字体”选项卡，选择深蓝色，" +
                        "连续两次单击“确定”按钮。选中A1:D1，执行“开始”->“单元格样式”->“表格标题”。选中A2:D12，执行“开始”->“单元格样式”->“主题单元格样式”->\"20%, 强调文字颜色6\"。" +
                        "选中A13:D13，执行“开始”->“单元格样式”->“标题”->“汇总”。");
                        sp3_2_2.setTotalScore(0.5);
                        sp3_2_2.setWrongInfoTemplet("当前“按年龄和性别”工作表中，“表格标题”的单元格样式未设置单元格填充颜色");
                        sp3_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2_2.getResult()); totalScore += sp3_2_2.getUserScore();
                        foreach (var wi in sp3_2_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp3_2_3 = new ScorePoint("3.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            JObject style = GetPrs.GetSheetTitleStyle(ref doc, "按年龄和性别", "表格标题");
                            // Only the presence of a font color is tested here, not its value, so
                            // any color set on the style passes.
                            if (style["Font-color"] != null)
                            {
                                json.Add("Font-color", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp3_2_3.setDescription("“按年龄和性别”工作表中，“表格标题”的单元格样式应设置适当的字体颜色");
                        sp3_2_3.setSolution("步骤1:执行“开始”->“单元格样式”->“新建单元格样式”，在弹出的对话框中输入“样式名”为“表格标题”，单击“格式”按钮，选择“填充”选项卡，选择“浅绿色”，切换到“字体”选项卡，选择深蓝色，" +
                        "连续两次单击“确定”按钮。选中A1:D1，执行“开始”->“单元格样式”->“表格标题”。选中A2:D12，执行“开始”->“单元格样式”->“主题单元格样式”->\"20%, 强调文字颜色6\"。" +
                        "选中A13:D13，执行“开始”->“单元格样式”->“标题”->“汇总”。");
                        sp3_2_3.setTotalScore(0.5);
                        sp3_2_3.setWrongInfoTemplet("当前“按年龄和性别”工作表中，“表格标题”的单元格样式未设置字体颜色");
                        sp3_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2_3.getResult()); totalScore += sp3_2_3.getUserScore();
                        foreach (var wi in sp3_2_3.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Points 3.2.4 to 3.2.6 check style names on the header row A1:D1, the
                        // data rows A2:D12 and the total row A13:D13. The data rows use
                        // CheckMode.Between, while the header and total rows use Equal.
                        ScorePoint sp3_2_4 = new ScorePoint("3.2.4", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "按年龄和性别", "A1:D1", CheckPrs.CheckMode.Equal));
                        sp3_2_4.setDescription("“按年龄和性别”工作表中，表格的标题行(首行)应用“表格标题”的单元格样式");
                        sp3_2_4.setSolution("步骤1:执行“开始”->“单元格样式”->“新建单元格样式”，在弹出的对话框中输入“样式名”为“表格标题”，单击“格式”按钮，选择“填充”选项卡，选择“浅绿色”，切换到“字体”选项卡，选择深蓝色，" +
                        "连续两次单击“确定”按钮。选中A1:D1，执行“开始”->“单元格样式”->“表格标题”。选中A2:D12，执行“开始”->“单元格样式”->“主题单元格样式”->\"20%, 强调文字颜色6\"。" +
                        "选中A13:D13，执行“开始”->“单元格样式”->“标题”->“汇总”。");
                        sp3_2_4.setTotalScore(0.5);
                        sp3_2_4.setWrongInfoTemplet("当前“按年龄和性别”工作表中，表格的标题行（首行）未设置“表格标题”样式");
                        sp3_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2_4.getResult()); totalScore += sp3_2_4.getUserScore();
                        foreach (var wi in sp3_2_4.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp3_2_5 = new ScorePoint("3.2.5", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "按年龄和性别", "A2:D12", CheckPrs.CheckMode.Between));
                        sp3_2_5.setDescription("“按年龄和性别”工作表中，应为第2～12行应用一种恰当的主题单元格样式");
                        sp3_2_5.setSolution("步骤1:执行“开始”->“单元格样式”->“新建单元格样式”，在弹出的对话框中输入“样式名”为“表格标题”，单击“格式”按钮，选择“填充”选项卡，选择“浅绿色”，切换到“字体”选项卡，选择深蓝色，" +
                        "连续两次单击“确定”按钮。选中A1:D1，执行“开始”->“单元格样式”->“表格标题”。选中A2:D12，执行“开始”->“单元格样式”->“主题单元格样式”->\"20%, 强调文字颜色6\"。" +
                        "选中A13:D13，执行“开始”->“单元格样式”->“标题”->“汇总”。");
                        sp3_2_5.setTotalScore(0.5);
                        sp3_2_5.setWrongInfoTemplet("当前“按年龄和性别”工作表中，表格的数据区域未设置一种主题单元格样式。");
                        sp3_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2_5.getResult()); totalScore += sp3_2_5.getUserScore();
                        foreach (var wi in sp3_2_5.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp3_2_6 = new ScorePoint("3.2.6", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "按年龄和性别", "A13:D13", CheckPrs.CheckMode.Equal));
                        sp3_2_6.setDescription("“按年龄和性别”工作表中，应为表格的汇总行(末行)应用“汇总”样式");
                        sp3_2_6.setSolution("步骤1:执行“开始”->“单元格样式”->“新建单元格样式”，在弹出的对话框中输入“样式名”为“表格标题”，单击“格式”按钮，选择“填充”选项卡，选择“浅绿色”，切换到“字体”选项卡，选择深蓝色，" +
                        "连续两次单击“确定”按钮。选中A1:D1，执行“开始”->“单元格样式”->“表格标题”。选中A2:D12，执行“开始”->“单元格样式”->“主题单元格样式”->\"20%, 强调文字颜色6\"。" +
                        "选中A13:D13，执行“开始”->“单元格样式”->“标题”->“汇总”。");
                        sp3_2_6.setTotalScore(0.5);
                        sp3_2_6.setWrongInfoTemplet("当前“按年龄和性别”工作表中，表格的汇总行未设置“汇总”样式");
                        sp3_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2_6.getResult()); totalScore += sp3_2_6.getUserScore();
                        foreach (var wi in sp3_2_6.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // Finds the sheet entry by its tab name. If no sheet has that name,
                            // the lambda returns with json empty.
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().Where(c => c.Name.ToString() == "各年龄段人数").FirstOrDefault();
                            if (sheet == null) { return; }
                            var id = sheet.Id.ToString();
                            // The sheet's relationship id leads to its part in the package, which
                            // may be a worksheet part or a chart sheet part.
                            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                            // The part is tested by its type name, so an ordinary worksheet named
                            // 各年龄段人数 writes no key. Only a chart sheet whose drawing holds at
                            // least one chart passes.
                            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                // Only the first chart part of the chart sheet's drawing is
                                // examined, here and in each later chart point.
                                var chartPart = ((ChartsheetPart)sheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart != null)
                                {
                                    json.Add("ChartSheet", true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp4_1.setDescription("应存在新的图表工作表，名为“各年龄段人数”");
                        sp4_1.setSolution("步骤1:选中A1:C12区域，执行“插入”->“柱形图”->“堆积柱形图”，选中图表，在“图表样式”中选择“样式7”。" +
                        "步骤2:在图表的纵坐标处右击选择“设置坐标轴格式”，在弹出的对话框中，“主要刻度线类型”选择“无”，“线条颜色”设置为“无线条”，单击“关闭”按钮。" +
                        "步骤3:执行“布局”->“网格线”->“主要横网格线”->“无”，执行“布局”->“网格线”->“主要纵网格线”->“无”。" +
                        "步骤4:在图表的横坐标处右击选择“设置坐标轴格式”，在弹出的对话框中，“主要刻度线类型”选择“无”，单击“关闭”按钮。在图例处右击选择“设置图例格式”，选择“底部”，单击“关闭”按钮。" +
                        "步骤5:选中图表中女顾客的系列人数，执行“布局”->“折线”->“系列线”，右击系列线，选择“设置系列线格式”，在“线型”中将“短划线类型”设置为“短划线”，单击“关闭”按钮。" +
                        "步骤6:选中该图表，执行“设计”->“移动图表”，选中“新工作表”，名称为“各年龄段人数”，单击“确定”按钮。" +
                        "步骤7:在“各年龄段人数”工作表中，选中图表，按住绘图区上边缘往下拖动，留出插入文本框的区域。执行“插入”->“文本框”->“横排文本框”，在图表上方单击鼠标，输入“各年龄段顾客人数”。" +
                        "在图表的“格式”菜单中确认宽度为25.85厘米，选中文本框，在“格式”菜单中将宽度设置为“25.85厘米”，将文本框拖动至最上方，“形状填充”设置为“深蓝色”，选中文本框中的文字，在开始菜单中将文本颜色设置为白色，" +
                        "字体设置为“黑体”，字号设置为32号，对齐方式设置为“垂直居中”，“左对齐”，加粗。");
                        sp4_1.setTotalScore(0.5);
                        sp4_1.setWrongInfoTemplet("当前未找到名为“各年龄段人数”的图表工作表");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_1.getResult()); totalScore += sp4_1.getUserScore();
                        foreach (var wi in sp4_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // Follows the same path as 4.1: tab name, relationship id, chart sheet
                            // part, first chart. Any step that finds nothing leaves json without
                            // the keys below.
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                            if (sheet == null) { return; }
                            var id = sheet.Id.ToString();
                            // Series-name reference formulas are joined in document order with no
                            // separator. Example: names from 按年龄和性别!$B$1 and 按年龄和性别!$C$1 give one
                            // string holding both formulas back to back, so the series order is
                            // part of the recorded value.
                            string serRange = "";
                            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                var chartPart = ((ChartsheetPart)sheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart != null)
                                {
                                    var chartSpace = chartPart.ChartSpace;
                                    if (chartSpace != null)
                                    {
                                        var chart = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                        if (chart != null && chart.PlotArea != null)
                                        {
                                            var serTexts = chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.SeriesText>();
                                            foreach (var ser in serTexts)
                                            {
                                                if (ser.StringReference != null)
                                                {
                                                    DocumentFormat.OpenXml.Drawing.Charts.StringReference strRef = ser.StringReference;
                                                    // A series name counts only when it is a cell
                                                    // reference with a cached value. A name typed as a
                                                    // literal has no StringReference and adds nothing to
                                                    // the string.
                                                    if (strRef != null && strRef.StringCache != null && strRef.Formula != null)
                                                    {
                                                        serRange += strRef.Formula.Text;
                                                    }
                                                }
                                            }
                                            // The series key is written whenever the chart has a
                                            // plot area, even if no reference was found; in that
                                            // case its value is the empty string.
                                            json.Add("series", serRange);
                                        }
                                    }
                                    if (chartPart != null)
                                    {
                                        // Uses the first plot area. The first bar chart records
                                        // its grouping and the first line chart its grouping,
                                        // while a scatter chart records its type name and, if
                                        // present, its style. A combined chart can therefore write
                                        // several of these keys.
                                        var ps = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                        // The bar grouping value separates stacked columns from
                                        // clustered or percent-stacked ones, which is what the
                                        // description for 4.2 asks about.
                                        if (ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().Any())
                                        {
                                            var barPart = ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().First();
                                            json.Add("barChartGrouping", barPart.BarGrouping.Val.ToString());
                                        }
                                        if (ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().Any())
                                        {
                                            var linePart = ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().First();
                                            json.Add("lineChartGrouping", linePart.Grouping.Val.ToString());
                                        }
                                        // The presence of a scatter chart is written as its own
                                        // key, so it shows up even when the chart has no scatter
                                        // style.
                                        if (ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.ScatterChart>().Any())
                                        {
                                            var scatterPart = ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.ScatterChart>().First();
                                            json.Add("scatterPart", scatterPart.GetType().ToString());
                                            if (scatterPart.ScatterStyle != null)
                                                json.Add("scatterChartStyle", scatterPart.ScatterStyle.Val.ToString());
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp4_2.setDescription("“各年龄段人数”工作表中，应根据“按年龄和性别”工作表中的数据创建图表，图表类型应设置为“堆积柱形图”");
                        sp4_2.setSolution("同上。");
                        sp4_2.setTotalScore(1.5);
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_2.setWrongInfoTemplet("当前不存在“各年龄段人数”的图表工作表，或图表类型设置错误，或数据来源错误");
                        result.Add(sp4_2.getResult()); totalScore += sp4_2.getUserScore();
                        foreach (var wi in sp4_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2异常(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject json) =>
                            {
                                var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                                if (sheet == null) { return; }
                                var id = sheet.Id.ToString();
                                OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                                if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                                {
                                    var chartPart = ((ChartsheetPart)sheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartPart != null)
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart.ChartSpace;
                                        // Walks from the first plot area to its first value axis.
                                        // If any level is missing, json stays empty.
                                        if (chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().Any())
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.PlotArea ps = chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().FirstOrDefault();
                                            if (ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                            {
                                                DocumentFormat.OpenXml.Drawing.Charts.ValueAxis va = ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().FirstOrDefault();
                                                if (va.Elements<DocumentFormat.OpenXml.Drawing.Charts.ChartShapeProperties>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Drawing.Charts.ChartShapeProperties cp = va.Elements<DocumentFormat.OpenXml.Drawing.Charts.ChartShapeProperties>().First();
                                                    // The axis counts as having no line only when its
                                                    // shape properties contain an outline whose
                                                    // first-level children include NoFill. An axis with
                                                    // no spPr, or with a solid outline, writes nothing.
                                                    if (cp.Elements<DocumentFormat.OpenXml.Drawing.Outline>().Any() && cp.Elements<DocumentFormat.OpenXml.Drawing.Outline>().First().Elements<DocumentFormat.OpenXml.Drawing.NoFill>().Any())
                                                    {
                                                        json.Add("nofill", true);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp4_3.setDescription("“各年龄段人数”工作表中，图表的垂直轴线条应为“无”");
                        sp4_3.setSolution("同上。");
                        sp4_3.setTotalScore(0.5);
                        sp4_3.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表的垂直轴线条未设置为“无”");
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_3.getResult()); totalScore += sp4_3.getUserScore();
                        foreach (var wi in sp4_3.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")"); }
                    try
                    {
                        // The tick-mark, legend and series-line checks in 4.4, 4.6 and 4.7 use
                        // CheckPrs methods that take the chart sheet's tab name directly, instead
                        // of a custom lambda.
                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckMajorTickMarkOfCategoryAxisInChartSheet(ref user_doc, ref answer_doc, "各年龄段人数", CheckPrs.CheckMode.Equal));
                        sp4_4.setDescription("“各年龄段人数”工作表中，图表的水平轴刻度线应为“无”");
                        sp4_4.setSolution("同上。");
                        sp4_4.setTotalScore(0.5);
                        sp4_4.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表横坐标的刻度线类型未设置为“无”");
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_4.getResult()); totalScore += sp4_4.getUserScore();
                        foreach (var wi in sp4_4.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_5 = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // Follows the same chart-sheet lookup as 4.1 before reading the axes.
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                            if (sheet == null) { return; }
                            var id = sheet.Id.ToString();

                            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                var chartPart = ((ChartsheetPart)sheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart.ChartSpace;
                                    if (chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.PlotArea ps = chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().FirstOrDefault();
                                        // Each axis records whether it has major gridlines, as 1
                                        // or none. YmajorGridLinesOfValueAxis is filled from the
                                        // first category axis and XmajorGridLinesOfValueAxis from
                                        // the first value axis. Only major gridlines are looked
                                        // at.
                                        if (ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis>().Any())
                                        {
                                            if (ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis>().FirstOrDefault().MajorGridlines != null)
                                            {
                                                json.Add("YmajorGridLinesOfValueAxis", "1");
                                            }
                                            else
                                            {
                                                json.Add("YmajorGridLinesOfValueAxis", "none");
                                            }
                                        }
                                        if (ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                        {
                                            if (ps.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().FirstOrDefault().MajorGridlines != null)
                                            {
                                                json.Add("XmajorGridLinesOfValueAxis", "1");
                                            }
                                            else
                                            {
                                                json.Add("XmajorGridLinesOfValueAxis", "none");
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp4_5.setDescription("“各年龄段人数”工作表中，图表的网格线应为“无”");
                        sp4_5.setSolution("同上。");
                        sp4_5.setTotalScore(0.5);
                        sp4_5.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表的网格线未设置为“无”");
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_5.getResult()); totalScore += sp4_5.getUserScore();
                        foreach (var wi in sp4_5.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_6 = new ScorePoint("4.6", CheckPrs.CheckChartLegendInChartSheet(ref user_doc, ref answer_doc, "各年龄段人数", CheckPrs.CheckMode.Equal));
                        sp4_6.setDescription("“各年龄段人数”工作表中，图表的图例应在图表底部");
                        
                        sp4_6.setSolution("同上。");
                        sp4_6.setTotalScore(0.5);
                        sp4_6.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表的图例格式未设置为“底部”");
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_6.getResult()); totalScore += sp4_6.getUserScore();
                        foreach (var wi in sp4_6.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_7 = new ScorePoint("4.7", CheckPrs.CheckChartSeriesLinesInChartSheet(ref user_doc, ref answer_doc, "各年龄段人数", CheckPrs.CheckMode.Equal));
                        sp4_7.setDescription("“各年龄段人数”工作表中，图表的系列线应为短划线");
                        sp4_7.setSolution("同上。");
                        sp4_7.setTotalScore(0.5);
                        sp4_7.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表的系列线未设置为“短划线”");
                        sp4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_7.getResult()); totalScore += sp4_7.getUserScore();
                        foreach (var wi in sp4_7.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.8异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_8 = new ScorePoint("4.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                            if (sheet == null) { return; }
                            var id = sheet.Id.ToString();
                            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                var chartPart = ((ChartsheetPart)sheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart.ChartSpace;
                                    // Reads the theme color of the first bar series only. The
                                    // value is the first schemeClr found anywhere under that
                                    // series' shape properties, which is whichever of fill or
                                    // outline comes first in the XML.
                                    if (chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries bcs = chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().FirstOrDefault();
                                        if (bcs.ChartShapeProperties != null)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.ChartShapeProperties cp = bcs.ChartShapeProperties;
                                            if (cp.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>().Any())
                                            {
                                                DocumentFormat.OpenXml.Drawing.SchemeColor sc = cp.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>().FirstOrDefault();
                                                if (sc.Val != null)
                                                {
                                                    // Only the scheme color name is recorded, so shade
                                                    // or tint child elements on that color play no part
                                                    // here.
                                                    json.Add("schemeColor", sc.Val.ToString());
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp4_8.setDescription("“各年龄段人数”工作表中，图表色彩应使用单色区域的第5种");
                        sp4_8.setSolution("同上。");
                        sp4_8.setTotalScore(0.5);
                        sp4_8.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表色彩应用错误");
                        sp4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_8.getResult()); totalScore += sp4_8.getUserScore();
                        foreach (var wi in sp4_8.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")"); }
                    try
                    {
                        // The expected text-box content is passed as an argument, and
                        // CheckTextOfUserShapesInChartSheet receives the chart sheet's tab name.
                        ScorePoint sp4_9 = new ScorePoint("4.9", CheckPrs.CheckTextOfUserShapesInChartSheet(ref user_doc, ref answer_doc, "各年龄段人数", "各年龄段顾客人数", CheckPrs.CheckMode.Equal));
                        sp4_9.setDescription("“各年龄段人数”工作表中，应插入一个文本框且内容为“各年龄段顾客人数”");
                        sp4_9.setSolution("同上。");
                        sp4_9.setTotalScore(1.0);
                        sp4_9.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表中未插入文本框，或者其内容不是“各年龄段顾客人数”");
                        sp4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_9.getResult()); totalScore += sp4_9.getUserScore();
                        foreach (var wi in sp4_9.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_10 = new ScorePoint("4.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                            if (sheet == null) { return; }
                            var id = sheet.Id.ToString();

                            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                var chartPart = ((ChartsheetPart)sheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                // Text boxes drawn over a chart are stored in the chart's own
                                // drawing part as user shapes positioned relative to the chart. A
                                // chart without that part writes nothing.
                                if (chartPart != null && chartPart.ChartDrawingPart != null)
                                {
                                    var cpart = chartPart.ChartDrawingPart;
                                    if (cpart.UserShapes != null)
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.UserShapes userShapes = cpart.UserShapes;
                                        // User shapes can hold several relative anchors, and each
                                        // is tried in document order until one satisfies the test.
                                        if (userShapes.Elements<RelativeAnchorSize>().Any())
                                        {
                                            foreach (DocumentFormat.OpenXml.Drawing.ChartDrawing.RelativeAnchorSize ra in userShapes.Elements<RelativeAnchorSize>())
                                            {
                                                // Picks the anchor whose first shape's text contains
                                                // the title and that has both a from and a to
                                                // anchor. InnerText joins all runs, so extra text
                                                // around the title still matches.
                                                if (ra.Elements<DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape>().Any() && ra.Elements<DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape>().FirstOrDefault().InnerText.Contains("各年龄段顾客人数")
                                                && ra.Elements<FromAnchor>().Any() && ra.Elements<ToAnchor>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Drawing.ChartDrawing.FromAnchor fan = ra.Elements<FromAnchor>().First();
                                                    // Relative anchor positions are fractions of the
                                                    // chart size from 0 to 1. A top edge below 0.01
                                                    // counts as aligned with the chart top: 0.005 passes
                                                    // and 0.02 does not. The break stops Top from being
                                                    // added twice when several boxes hold the title.
                                                    if (fan.YPosition != null && double.Parse(fan.YPosition.Text) < 0.01)
                                                    {
                                                        json.Add("Top", true);
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp4_10.setDescription("“各年龄段人数”工作表中，文本框应与图表顶端对齐");
                        sp4_10.setSolution("同上。");
                        sp4_10.setTotalScore(0.5);
                        sp4_10.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表中未插入文本框，或者其未与图表顶端对齐");
                        sp4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_10.getResult()); totalScore += sp4_10.getUserScore();
                        foreach (var wi in sp4_10.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.11异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_11 = new ScorePoint("4.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject json) =>
                            {
                                var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                                if (sheet == null) { return; }
                                var id = sheet.Id.ToString();

                                OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                                if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                                {
                                    var chartPart = ((ChartsheetPart)sheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartPart != null && chartPart.ChartDrawingPart != null)
                                    {
                                        var cpart = chartPart.ChartDrawingPart;
                                        if (cpart.UserShapes != null)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.UserShapes userShapes = cpart.UserShapes;
                                            if (userShapes.Elements<RelativeAnchorSize>().Any())
                                            {
                                                // Same anchor search as 4.10, but here each anchor's
                                                // from and to positions are fetched before the title
                                                // test.
                                                foreach (DocumentFormat.OpenXml.Drawing.ChartDrawing.RelativeAnchorSize ra in userShapes.Elements<RelativeAnchorSize>())
                                                {
                                                    if (ra.Elements<DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape>().Any())
                                                    {
                                                        DocumentFormat.OpenXml.Drawing.ChartDrawing.FromAnchor fan = ra.Elements<FromAnchor>().FirstOrDefault();
                                                        DocumentFormat.OpenXml.Drawing.ChartDrawing.ToAnchor toAnchor = ra.Elements<ToAnchor>().FirstOrDefault();
                                                        DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape shape = ra.Elements<DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape>().FirstOrDefault();
                                                        // fan and toAnchor came from FirstOrDefault above.
                                                        // This test confirms that both anchor kinds exist
                                                        // before their XPosition is read.
                                                        if (shape.InnerText.Contains("各年龄段顾客人数") && ra.Elements<FromAnchor>().Any() && ra.Elements<ToAnchor>().Any())
                                                        {
                                                            // Full width means the box runs from x 0 to x 1 of
                                                            // the chart. The comparison is on exact text, so 0
                                                            // and 1 pass, while 0.0 or 0.999 do not.
                                                            if (fan.XPosition != null && toAnchor.XPosition != null && fan.XPosition.Text == "0" && toAnchor.XPosition.Text == "1")
                                                            {
                                                                json.Add("Width", true);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp4_11.setDescription("“各年龄段人数”工作表中，文本框应与图表同宽");
                        sp4_11.setSolution("同上。");
                        sp4_11.setTotalScore(0.5);
                        sp4_11.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表中未插入文本框，或者其未与图表同宽");
                        sp4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_11.getResult()); totalScore += sp4_11.getUserScore();
                        foreach (var wi in sp4_11.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp4_12 = new ScorePoint("4.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                            if (sheet == null) { return; }
                            var id = sheet.Id.ToString();

                            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                var chartPart = ((ChartsheetPart)sheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart != null && chartPart.ChartDrawingPart != null)
                                {
                                    DocumentFormat.OpenXml.Packaging.ChartDrawingPart cpart = chartPart.ChartDrawingPart;
                                    if (cpart.UserShapes != null)
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.UserShapes userShapes = cpart.UserShapes;
                                        if (userShapes.Elements<RelativeAnchorSize>().Any())
                                        {
                                            foreach (DocumentFormat.OpenXml.Drawing.ChartDrawing.RelativeAnchorSize ra in userShapes.Elements<RelativeAnchorSize>())
                                            {
                                                if (ra.Elements<DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape shape = ra.Elements<DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape>().FirstOrDefault();
                                                    // Besides the title text and both anchors, the shape
                                                    // must have a text body, because the vertical anchor
                                                    // is read from its body properties.
                                                    if (shape.InnerText.Contains("各年龄段顾客人数") && ra.Elements<FromAnchor>().Any() && ra.Elements<ToAnchor>().Any() && shape.Elements<DocumentFormat.OpenXml.Drawing.ChartDrawing.TextBody>().Any())
                                                    {
                                                        DocumentFormat.OpenXml.Drawing.ChartDrawing.TextBody body = shape.Elements<DocumentFormat.OpenXml.Drawing.ChartDrawing.TextBody>().First();
                                                        // The vertical text anchor is recorded as found and
                                                        // compared with the answer, not tested against a
                                                        // fixed value. A body with no anchor attribute
                                                        // writes nothing, and the loop moves on to the next
                                                        // box.
                                                        if (body.BodyProperties != null && body.BodyProperties.Anchor != null)
                                                        {
                                                            json.Add("Aliment", body.BodyProperties.Anchor.Value.ToString());
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp4_12.setDescription("“各年龄段人数”工作表中，文本框中的文字应垂直居中");
                        sp4_12.setSolution("同上。");
                        sp4_12.setTotalScore(0.5);
                        sp4_12.setWrongInfoTemplet("当前“各年龄段人数”工作表中，图表中未插入文本框，或者其文字未垂直居中");
                        sp4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_12.getResult()); totalScore += sp4_12.getUserScore();
                        foreach (var wi in sp4_12.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.12异常!(" + ex.Message + ")"); }
                    try
                    {
                        // The expected sheet name is passed to CheckSheetState, compared in Equal
                        // mode.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckSheetState(ref user_doc, ref answer_doc, "2016年消费", CheckPrs.CheckMode.Equal));
                        sp5_1.setDescription("“2016年消费”工作表应隐藏");
                        sp5_1.setSolution("步骤1:右击“2016年消费”工作表标签，选择“隐藏”。步骤2:选中“各年龄段人数”工作表标签并拖动至最右侧。");
                        sp5_1.setTotalScore(0.5);
                        sp5_1.setWrongInfoTemplet("当前“2016年消费”工作表未设置为“隐藏”。");
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_1.getResult()); totalScore += sp5_1.getUserScore();
                        foreach (var wi in sp5_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Sheet placement is checked through CheckSheetName with the numeric
                        // arguments 4 and 4, not by sheet name.
                        ScorePoint sp5_2 = new ScorePoint("5.2", CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, 4, 4, CheckPrs.CheckMode.Equal));
                        sp5_2.setDescription("“各年龄段人数”工作表应置于所有工作表最右侧");
                        sp5_2.setSolution("步骤1:右击“2016年消费”工作表标签，选择“隐藏”。步骤2:选中“各年龄段人数”工作表标签并拖动至最右侧。");
                        sp5_2.setTotalScore(0.5);
                        sp5_2.setWrongInfoTemplet("当前“各年龄段人数”工作表未置于所有工作表最右端。");
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_2.getResult()); totalScore += sp5_2.getUserScore();
                        foreach (var wi in sp5_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")"); }
                    try
                    {
                        // _xlnm.Print_Titles is the built-in defined name under which spreadsheets
                        // store print title rows and columns, so this checks that defined name
                        // rather than a page-setup element of the sheet.
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Titles", CheckPrs.CheckMode.Equal));
                        sp6_1.setDescription("“客户资料”工作表中，将第一行设置为打印标题-顶端标题行");
                        sp6_1.setSolution("步骤1:在“客户资料”工作表中，光标定位到任一单元格中，执行“页面布局”->“打印标题”。" +
                        "步骤2:在弹出的对话框中，切换到“工作表”标签，在“顶端标题行”中单击右侧按钮，选中第一行，返回并单击“确定”按钮。");
                        sp6_1.setTotalScore(1.0);
                        sp6_1.setWrongInfoTemplet("当前“客户资料”工作表未设置打印时，该工作表的第一行会自动出现在每一页的顶部");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_1.getResult()); totalScore += sp6_1.getUserScore();
                        foreach (var wi in sp6_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")"); }
                    try
                    {
                        // Points 7.1 to 7.4 pass a worksheet name to CheckHeader and CheckFooter.
                        // The chart sheet in 7.5 and 7.6 is read directly because its headerFooter
                        // element sits on the chartsheet element.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckHeader(ref user_doc, ref answer_doc, "客户资料", CheckPrs.CheckMode.Equal));
                        sp7_1.setDescription("“客户资料”工作表中，在页眉正中应显示工作表的名称");
                        sp7_1.setSolution("步骤1:按住ctrl键，分别选中“客户资料”和“按年龄和性别”工作表，执行“插入”->“页眉和页脚”，在页眉区域，执行“设计”->“工作表名”，" +
                        "拖动到页脚区域，执行“设计”->“页码”，输入“ of ”(注意两边都加一个空格)，然后执行“设计”->“页数”。单击“各年龄段人数”工作表标签，" +
                        "取消工作表的多选，分别到“客户资料”和“按年龄和性别”检查页眉页脚的插入情况。" +
                        "步骤2:选中“各年龄段人数”工作表，执行“插入”->“页眉和页脚”，单击“自定义页眉”按钮，在中间位置，单击“插入数据表名称”按钮，单击“确定”按钮。" +
                        "步骤3:单击“自定义页脚”按钮，单击“插入页码”按钮，输入“ of ”(注意两边都加一个空格)，单击“插入页数”按钮，单击“确定”按钮。" +
                        "步骤4:保存文档并关闭。");
                        sp7_1.setTotalScore(0.5);
                        sp7_1.setWrongInfoTemplet("当前“客户资料”工作表的页眉格式设置不正确。");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_1.getResult()); totalScore += sp7_1.getUserScore();
                        foreach (var wi in sp7_1.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")"); }
                    try
                    {
                        // The footer of the same sheet is checked with CheckFooter, and the same
                        // pattern is used for the second sheet in 7.3 and 7.4.
                        ScorePoint sp7_2 = new ScorePoint("7.2", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "客户资料", CheckPrs.CheckMode.Equal));
                        sp7_2.setDescription("“客户资料”工作表中，在页脚正中显示页码和页数，格式为“页码 of 总页数”");
                        sp7_2.setSolution("同上。");
                        sp7_2.setTotalScore(0.5);
                        sp7_2.setWrongInfoTemplet("当前“客户资料”工作表的页脚格式设置不正确");
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_2.getResult()); totalScore += sp7_2.getUserScore();
                        foreach (var wi in sp7_2.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp7_3 = new ScorePoint("7.3", CheckPrs.CheckHeader(ref user_doc, ref answer_doc, "按年龄和性别", CheckPrs.CheckMode.Equal));
                        sp7_3.setDescription("“按年龄和性别”工作表中，在页眉正中应显示工作表的名称");
                        sp7_3.setSolution("同上。");
                        sp7_3.setTotalScore(0.5);
                        sp7_3.setWrongInfoTemplet("当前“按年龄和性别”工作表的页眉格式设置不正确");
                        sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_3.getResult()); totalScore += sp7_3.getUserScore();
                        foreach (var wi in sp7_3.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp7_4 = new ScorePoint("7.4", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "按年龄和性别", CheckPrs.CheckMode.Equal));
                        sp7_4.setDescription("“按年龄和性别”工作表中，在页脚正中显示页码和页数，格式为“页码 of 总页数”");
                        sp7_4.setSolution("同上");
                        sp7_4.setTotalScore(0.5);
                        sp7_4.setWrongInfoTemplet("当前“按年龄和性别”工作表的页脚格式设置不正确");
                        sp7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_4.getResult()); totalScore += sp7_4.getUserScore();
                        foreach (var wi in sp7_4.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp7_5 = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            // Reaches the chart sheet by the same path as 4.1, but reads the
                            // header from the part's chartsheet element rather than from the
                            // chart.
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                            if (sheet == null) { return; }
                            var id = sheet.Id.ToString();
                            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                var chartsheetPart = (ChartsheetPart)sheetPart;
                                if (chartsheetPart.Chartsheet != null)
                                {
                                    var chartsheet = chartsheetPart.Chartsheet;
                                    if (chartsheet.HeaderFooter != null)
                                    {
                                        var headerFooter = chartsheet.HeaderFooter;
                                        if (headerFooter.OddHeader != null)
                                        {
                                            // The odd-page header text is recorded raw, format
                                            // codes included, for example &C&A for the sheet name
                                            // in the centre section.
                                            json.Add("OddHeader", headerFooter.OddHeader.Text);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp7_5.setDescription("“各年龄段人数”工作表中，在页眉正中应显示工作表的名称");
                        sp7_5.setSolution("同上。");
                        sp7_5.setTotalScore(0.5);
                        sp7_5.setWrongInfoTemplet("当前“各年龄段人数”工作表的页眉格式设置不正确");
                        sp7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_5.getResult()); totalScore += sp7_5.getUserScore();
                        foreach (var wi in sp7_5.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")"); }
                    try
                    {
                        ScorePoint sp7_6 = new ScorePoint("7.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject json) =>
                        {
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(s => s.Name.ToString() == "各年龄段人数");
                            if (sheet == null) { return; }
                            var id = sheet.Id.ToString();
                            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(id);
                            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                var chartsheetPart = (ChartsheetPart)sheetPart;
                                if (chartsheetPart.Chartsheet != null)
                                {
                                    var chartsheet = chartsheetPart.Chartsheet;
                                    if (chartsheet.HeaderFooter != null)
                                    {
                                        var headerFooter = chartsheet.HeaderFooter;
                                        if (headerFooter.OddFooter != null)
                                        {
                                            // The footer text is trimmed and every space removed
                                            // before it is recorded. Example: &C&P of &N becomes
                                            // &C&Pof&N, so one, two or no spaces around of give
                                            // the same value.
                                            json.Add("OddFooter", headerFooter.OddFooter.Text.Trim().Replace(" ", ""));
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp7_6.setDescription("“各年龄段人数”工作表中，在页脚正中显示页码和页数，格式为“页码 of 总页数”");
                        sp7_6.setSolution("同上");
                        sp7_6.setTotalScore(0.5);
                        sp7_6.setWrongInfoTemplet("当前“各年龄段人数”工作表的页脚格式设置不正确");
                        sp7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_6.getResult()); totalScore += sp7_6.getUserScore();
                        foreach (var wi in sp7_6.getWrongInfo())
                            wrongInfo.Add(wi);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")"); }
                    // The answer document is closed inside the block where it was opened, before
                    // the user document, and the field is set to null so the closed document is
                    // not reused.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whether or not the answer document opened, so an opened user document is
                // closed on both paths through the grading block.
                user_doc.Close();
                user_doc = null;
            }

            // data is added only when at least one point finished. With nothing graded, the key is
            // absent rather than an empty array.
            if (result.HasValues)
                results.Add("data", result);

            // OpenDocErrors appears whenever either open returned messages, even if both documents
            // then opened and grading ran.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);

            // WrongInfo gathers both ScorePoint wrong-info lines and exception messages, and
            // appears only when at least one was produced.
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            // Count equals the number of points that finished, at most 44, because points that
            // threw were never added to result.
            if (result.Count() > 0)
                results.Add("Count", result.Count());

            // Score is always present. It is 0 when the user or answer document failed to open, or
            // when every point threw.
            results.Add("Score", totalScore);

            // Style is a fixed tag for this question; the trailing comment lists the other tag
            // values.
            results.Add("Style", "Table");// Font,Formula,Table,ProtectFile,Column,Block,Picture,Chart,Mix"

            // Returns the object built from the shared fields. Because those fields are not reset,
            // the returned object reflects only the first Check call on this instance.
            return results;
        }
    }
}
