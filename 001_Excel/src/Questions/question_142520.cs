/*
 * Grades one spreadsheet exercise by opening the submitted workbook (plus its material workbook)
 * and the reference answer workbook, then running a fixed series of score points against them.
 * Check opens the documents and records score point 1.1 (file present). It runs the remaining
 * checks only when the answer workbook also opened, then closes everything and packs the results
 * into one JObject. Every score point follows the same pattern: build a ScorePoint from a CheckPrs
 * comparison, attach texts and a maximum score, then merge its result, user score and wrong-info
 * lines into the shared fields.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Exposes Availability and Check. The fields below are filled by Check and nothing in the
    /// class clears them, so a second Check on the same instance would start from the previous
    /// totals, lists and result object.
    /// </summary>
    class question_142520
    {
        /// <summary>
        /// Running sum of ScorePoint.getUserScore() over every score point that completed without
        /// an exception; written to the output as "Score".
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// results is the object Check returns. result collects one entry per completed score point
        /// and is attached under "data".
        /// </summary>
        JObject results = new JObject();//返回结果
        JArray result = new JArray();
        /// <summary>
        /// File names joined with the path arguments of Check: the submitted workbook, its material
        /// workbook, an optional source workbook and the reference answer workbook.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string user_file_source = "Excel_素材.xlsx";
        const string source_file = "";
        const string answer_file = "Excel.xlsx";

        /// <summary>
        /// openDocError gathers the messages Common.OpenDoc yields for the user, source and answer
        /// documents. wrongInfo gathers each score point's wrong-info lines plus one line per score
        /// point that threw.
        /// </summary>
        JArray openDocError = new JArray();
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Opened by Check and closed and reset to null before it returns, whichever branch it
        /// takes.
        /// </summary>
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument user_doc_source = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// Constant status string; it does not depend on any file or state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Returns a JObject with "Score" and "Style" always present. "data", "Count",
        /// "OpenDocErrors" and "WrongInfo" are added only when they have content, as the branches
        /// below decide.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            foreach (var OpenFileError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocError.Add(OpenFileError);
            }
            // Errors from opening the material workbook are not added to openDocError, so a
            // missing material file neither marks 1.1 false nor shows up under "OpenDocErrors".
            Common.OpenDoc(user_file_path, user_file_source, ref user_doc_source);

            // The source workbook is opened only when source_file names a file; otherwise
            // source_doc stays null.
            if (source_file.Length > 0)
            {
                foreach (var OpenFileError in Common.OpenDoc(source_file_path, source_file, ref source_doc))
                {
                    openDocError.Add(OpenFileError);
                }
            }

            foreach (var OpenFileError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
            {
                openDocError.Add(OpenFileError);
            }

            // Every score point needs the submitted workbook. If it failed to open, no point is
            // scored and the output carries only the open errors and a score of 0.
            if (user_doc != null)
            {
                //评分点1.1：判断用户文件是否存在 Excel.xlsx
                //判断文件是否存在
                ScorePoint sp = new ScorePoint((JObject)null);
                // Each score point has its own try/catch. An exception adds one "异常" line with the
                // message to wrongInfo and skips that point's result and score, and grading moves
                // on to the next point.
                try
                {
                    // The delegate ignores its doc argument and writes a single "File" flag, so
                    // the value depends only on whether any open error was recorded.
                    // CheckCustomProperties compares it against answer_doc in Equal mode.
                    sp = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject item)
                    {
                        // openDocError also holds errors from the answer document, so a failed
                        // answer file sets "File" to false too, not only a missing Excel.xlsx.
                        if (openDocError.Any())//文件打开错误
                        {
                            item.Add("File", false);
                        }
                        else
                        {
                            item.Add("File", true);
                        }
                    }, CheckPrs.CheckMode.Equal));
                    sp.setDescription("应存在“Excel.xlsx”文件");
                    sp.setSolution("");
                    // Maximum scores across all thirteen points are 12 × 2.3 plus 2.4 for point
                    // 3.1, which totals 30.
                    sp.setTotalScore(2.3);
                    sp.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // Points are appended in the order they run, so "data" lists them from 1.1
                    // through 7.1, minus any that threw.
                    result.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var item in sp.getWrongInfo())
                    {
                        wrongInfo.Add(item);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                }

                //关闭素材文档
                if (user_doc_source != null)
                {
                    // The material workbook is not used by any later point, so it is released
                    // here, before the answer-dependent checks.
                    user_doc_source.Close();
                    user_doc_source = null;
                }

                // Points 2.1 to 7.1 all compare against the reference workbook, so they run only
                // when it opened. Without it, only 1.1 can appear, and "data" is never added.
                if (answer_doc != null)
                {
                    //评分点2.1：Excel.xlsx中,“订单明细”工作表应删除订单编号重复的记录
                    try
                    {
                        // Compares the text of A3:A636, which is 634 cells (rows 3 to 636
                        // inclusive), with the answer in Equal mode. Removing the duplicates
                        // correctly is therefore judged by the remaining order numbers matching
                        // row for row.
                        sp = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "A3:A636", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("Excel.xlsx中，“订单明细”工作表应删除订单编号重复的记录");
                        sp.setSolution("步骤1：在“订单明细”工作表中按Ctrl+A组合键选择所有表格，切换至【数据】选项卡，单击【数据工具】选项组中的“删除重复项”按钮，在弹出对话框中选择“全选”，单击“确定”按钮。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前“订单明细”表中，未删除所有重复项或者误删了某些项");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    //评分点3.1：Excel.xlsx中,“订单明细”工作表中，E3:E636区域应使用VLOOKUP函数且单元格值与参考答案一致
                    try
                    {
                        // The delegate collects two properties from a document: a "Formula" flag
                        // for E3:E636 and the cell values of that range under "text". Both must
                        // come out equal to what the answer workbook yields.
                        sp = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject result1 = GetPrs.GetCellFormula(ref doc, "订单明细", "E3:E636");
                            JObject result2 = GetPrs.GetCellValue(ref doc, "订单明细", "E3:E636", true);
                            foreach (var item in result1)
                            {
                                // The test is a case-sensitive substring match on each formula
                                // string. For example, "VLOOKUP(D3,$A$3:$B$19,2,0)" passes, and
                                // the first cell whose formula lacks it sets the flag false and
                                // stops the loop.
                                if (!item.Value.ToString().Contains("VLOOKUP"))
                                {
                                    values["Formula"] = false;
                                    break;
                                }
                                // Rewritten after each passing cell, so the flag ends true only if
                                // every formula contained VLOOKUP. If result1 is empty, no
                                // "Formula" key is written at all.
                                values["Formula"] = true;
                            }
                            values.Add("text", result2);
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“订单明细”工作表中，E3:E636区域应使用VLOOKUP函数且单元格值与参考答案一致");
                        sp.setSolution("步骤1：选中E3单元格，切换到【公式】选项卡的“查找与引用”，找到VLOOKUP函数，弹出参数对话框。步骤2：第一个参数：订单明细工作表中的D3单元格；第二个参数：图书定价工作表中的A3：B19单元格区域；第三个参数：2，返回值在图书定价中的列数为2；第四个参数：精确查找False或者0，单击“确定”按钮。步骤3：也可直接在“订单明细”工作表E3单元格输入“=VLOOKUP(D3, $A$3：$B$19,2,0)”，按Enter键计算结果，并拖动填充柄向下自动填充单元格。");
                        sp.setTotalScore(2.4);
                        sp.setWrongInfoTemplet("当前“订单明细表”的“单价”列单元格数据填入错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    //评分点4.1：Excel.xlsx中,“订单明细”工作表中，I3:I636区域单元格值应与参考答案一致
                    try
                    {
                        // Compares the text of the sales subtotal column I3:I636 with the answer.
                        // The displayed rounding is scored separately in 4.2.
                        sp = new ScorePoint("4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "I3:I636", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“订单明细”工作表中，I3:I636区域单元格值应与参考答案一致");
                        sp.setSolution("步骤1：在“订单明细”工作表I3单元格中按照公式的输入方法，输入“=IF([@销量（本）]>=40,[@单价]*[@销量（本）]*0.93,[@单价]*[@销量（本）])”，按Enter键计算结果，并拖动填充柄向下自动填充单元格。步骤2：选中I3：I636单元格，单击右键鼠标，设置单元格格式为保留2位小数。步骤3：选中I3:I636单元格，单击【文件】选项卡下的“选项”按钮，弹出“Excel选项”对话框。步骤4：在【高级】选项卡中找到“计算此工作薄时”，勾选“将精度设为所示的精度”，弹出对话框，单击“确定”。最后再单击“确定”，关闭对话框。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前“订单明细”表的“销售额小计”列单元格数值错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    //评分点4.2：Excel.xlsx中,“订单明细”工作表中，应为工作表设置“将精度设为所显示的精度”
                    try
                    {
                        sp = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // "Precision as displayed" is stored in the workbook's calcPr element,
                            // where FullPrecision false means values are rounded to their
                            // displayed format. The setting is therefore read from the workbook,
                            // not from the 订单明细 sheet.
                            DocumentFormat.OpenXml.Spreadsheet.Workbook workbook = doc.WorkbookPart.Workbook;
                            // When calcPr or its fullPrecision attribute is absent, no "precision"
                            // key is written. A document without the attribute then matches only
                            // another document that also lacks it.
                            if (workbook.CalculationProperties != null && workbook.CalculationProperties.FullPrecision != null)
                            {
                                values.Add("precision", workbook.CalculationProperties.FullPrecision.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“订单明细”工作表中，应为工作表设置“将精度设为所显示的精度”");
                        sp.setSolution("步骤1：选中I3：I636单元格，单击右键鼠标，设置单元格格式为保留2位小数。步骤2：选中I3:I636单元格，单击【文件】选项卡下的“选项”按钮，弹出“Excel选项”对话框。步骤3：在【高级】选项卡中找到“计算此工作薄时”，勾选“将精度设为所示的精度”，弹出对话框，单击“确定”。最后再单击“确定”，关闭对话框。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前“订单明细”表未设置“将精度设为所显示的精度”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //评分点5.1：Excel.xlsx中,“订单明细”工作表中，H3:H636区域单元格值应与参考答案一致
                    try
                    {
                        // Compares the region column H3:H636 with the answer as text, over the
                        // same 634 rows as the other 订单明细 checks.
                        sp = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "H3:H636", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“订单明细”工作表中，H3:H636区域单元格值应与参考答案一致");
                        sp.setSolution("步骤1：选中H3单元格，切换到【公式】选项卡的“查找与引用”，找到VLOOKUP函数，弹出参数对话框。步骤2：第一个参数：G3单元格，由于发货地址和城市对照表中的省份不是对应的，这里我们用MID函数，把省份先求出来。所以第一个参数内容最终是MID([@发货地址],1,3)。第二个参数：城市对照表中的A2：B25单元格；第三个参数：返回值对应的列数为2；第四个参数：精确查找False或者0，单击“确定”按钮。步骤3：也可直接在“订单明细”工作表的H3单元格中，输入“=VLOOKUP(MID([@发货地址],1,3),表3,2,0)”，按Enter键计算结果。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前订单明细表的“所属区域”列数据错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    //评分点6.1：Excel.xlsx中,应存在“北区，南区，西区，东区”四张工作表
                    try
                    {
                        // Records one existence result per region sheet. The key names are fixed
                        // labels, so they must stay the same for both documents to compare equal.
                        sp = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject result1 = GetPrs.GetSheetExist(ref doc, "北区");
                            JObject result2 = GetPrs.GetSheetExist(ref doc, "南区");
                            JObject result3 = GetPrs.GetSheetExist(ref doc, "东区");
                            JObject result4 = GetPrs.GetSheetExist(ref doc, "西区");
                            values.Add("Nouth", result1);
                            values.Add("South", result2);
                            values.Add("East", result3);
                            values.Add("West", result4);
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，应存在“北区，南区，西区，东区”四张工作表");
                        sp.setSolution("");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前不存在题目要求的四张工作表");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    //评分点6.2：Excel.xlsx中,“北区”工作表中应存在一个数据透视表，行区域为“图书名称”，值区域为“销售额小计”，筛选器为“所属区域”，且B1单元格应选择北区
                    try
                    {
                        // Only the value in cell B20 of the 北区 sheet is compared with the answer.
                        // The pivot table layout and the filter choice in the description are
                        // judged through that one cell.
                        sp = new ScorePoint("6.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "北区", "B20", CheckPrs.CheckMode.Equal));
                        sp.setDescription("北区工作表中应存在一个数据透视表，行区域为“图书名称”，值区域为“销售额小计”，筛选器为“所属区域”，且B1单元格应选择北区");
                        sp.setSolution("步骤1：单击“插入工作表”按钮，分别创建4个新的工作表。移动工作表到“统计样例”工作表前，分别重命名为“北区”、“南区”、“西区”和“东区”。步骤2：在“北区”工作表中，切换至【插入】选项卡，单击【表格】选项组中的“数据透视表”下拉按钮，在弹出的【创建数据透视表】对话框中，勾选【选择一个表或区域】单选按钮，在“表/区域”中输入“表1”，位置为“现有工作表”，单击“确定”按钮。步骤3：将“所属区域”拖动到“报表筛选”里面，点击“所属区域”后面会出现一个下拉按钮，点击下拉按钮，在下拉列表选项中选择“北区”，单击“确定”按钮。将“图书名称”拖拽至“行标签”，将“销售额小计”拖拽至“数值”。步骤4：选中数据区域B列，切换到【开始】选项卡，单击【数字】选项组的对话框启动器按钮，在弹出的“设置单元格格式”对话框中选择“分类”组中的“数值”，勾选“使用千分位分隔符”，“小数位数”设为“2”，单击“确定”按钮。步骤5：按以上方法分别完成“南区”、“西区”和“东区”工作表的设置。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前“北区”工作表:数据透视表的数据有误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }

                    //评分点6.3：Excel.xlsx中,“南区”工作表中应存在一个数据透视表，行区域为“图书名称”，值区域为“销售额小计”，筛选器为“所属区域”，且B1单元格应选择南区
                    try
                    {
                        // Same single-cell B20 comparison as 6.2, applied to the 南区 sheet.
                        sp = new ScorePoint("6.3", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "南区", "B20", CheckPrs.CheckMode.Equal));
                        sp.setDescription("南区工作表中应存在一个数据透视表，行区域为“图书名称”，值区域为“销售额小计”，筛选器为“所属区域”，且B1单元格应选择南区");
                        sp.setSolution("步骤1：单击“插入工作表”按钮，分别创建4个新的工作表。移动工作表到“统计样例”工作表前，分别重命名为“北区”、“南区”、“西区”和“东区”。步骤2：在“北区”工作表中，切换至【插入】选项卡，单击【表格】选项组中的“数据透视表”下拉按钮，在弹出的【创建数据透视表】对话框中，勾选【选择一个表或区域】单选按钮，在“表/区域”中输入“表1”，位置为“现有工作表”，单击“确定”按钮。步骤3：将“所属区域”拖动到“报表筛选”里面，点击“所属区域”后面会出现一个下拉按钮，点击下拉按钮，在下拉列表选项中选择“北区”，单击“确定”按钮。将“图书名称”拖拽至“行标签”，将“销售额小计”拖拽至“数值”。步骤4：选中数据区域B列，切换到【开始】选项卡，单击【数字】选项组的对话框启动器按钮，在弹出的“设置单元格格式”对话框中选择“分类”组中的“数值”，勾选“使用千分位分隔符”，“小数位数”设为“2”，单击“确定”按钮。步骤5：按以上方法分别完成“南区”、“西区”和“东区”工作表的设置。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前“南区”工作表：数据透视表的数据有误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                    }

                    //评分点6.4：Excel.xlsx中,“西区”工作表中应存在一个数据透视表，行区域为“图书名称”，值区域为“销售额小计”，筛选器为“所属区域”，且B1单元格应选择西区
                    try
                    {
                        // Same single-cell B20 comparison, applied to the 西区 sheet.
                        sp = new ScorePoint("6.4", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "西区", "B20", CheckPrs.CheckMode.Equal));
                        sp.setDescription("西区工作表中应存在一个数据透视表，行区域为“图书名称”，值区域为“销售额小计”，筛选器为“所属区域”，且B1单元格应选择西区");
                        sp.setSolution("步骤1：单击“插入工作表”按钮，分别创建4个新的工作表。移动工作表到“统计样例”工作表前，分别重命名为“北区”、“南区”、“西区”和“东区”。步骤2：在“北区”工作表中，切换至【插入】选项卡，单击【表格】选项组中的“数据透视表”下拉按钮，在弹出的【创建数据透视表】对话框中，勾选【选择一个表或区域】单选按钮，在“表/区域”中输入“表1”，位置为“现有工作表”，单击“确定”按钮。步骤3：将“所属区域”拖动到“报表筛选”里面，点击“所属区域”后面会出现一个下拉按钮，点击下拉按钮，在下拉列表选项中选择“北区”，单击“确定”按钮。将“图书名称”拖拽至“行标签”，将“销售额小计”拖拽至“数值”。步骤4：选中数据区域B列，切换到【开始】选项卡，单击【数字】选项组的对话框启动器按钮，在弹出的“设置单元格格式”对话框中选择“分类”组中的“数值”，勾选“使用千分位分隔符”，“小数位数”设为“2”，单击“确定”按钮。步骤5：按以上方法分别完成“南区”、“西区”和“东区”工作表的设置。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前“西区”工作表：数据透视表数据错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常(" + e.Message + ")");
                    }

                    //评分点6.5：Excel.xlsx中,“东区”工作表中应存在一个数据透视表，行区域为“图书名称”，值区域为“销售额小计”，筛选器为“所属区域”，且B1单元格应选择东区
                    try
                    {
                        // Same single-cell B20 comparison, applied to the 东区 sheet.
                        sp = new ScorePoint("6.5", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "东区", "B20", CheckPrs.CheckMode.Equal));
                        sp.setDescription("东区工作表中应存在一个数据透视表，行区域为“图书名称”，值区域为“销售额小计”，筛选器为“所属区域”，且B1单元格应选择东区");
                        sp.setSolution("步骤1：单击“插入工作表”按钮，分别创建4个新的工作表。移动工作表到“统计样例”工作表前，分别重命名为“北区”、“南区”、“西区”和“东区”。步骤2：在“北区”工作表中，切换至【插入】选项卡，单击【表格】选项组中的“数据透视表”下拉按钮，在弹出的【创建数据透视表】对话框中，勾选【选择一个表或区域】单选按钮，在“表/区域”中输入“表1”，位置为“现有工作表”，单击“确定”按钮。步骤3：将“所属区域”拖动到“报表筛选”里面，点击“所属区域”后面会出现一个下拉按钮，点击下拉按钮，在下拉列表选项中选择“北区”，单击“确定”按钮。将“图书名称”拖拽至“行标签”，将“销售额小计”拖拽至“数值”。步骤4：选中数据区域B列，切换到【开始】选项卡，单击【数字】选项组的对话框启动器按钮，在弹出的“设置单元格格式”对话框中选择“分类”组中的“数值”，勾选“使用千分位分隔符”，“小数位数”设为“2”，单击“确定”按钮。步骤5：按以上方法分别完成“南区”、“西区”和“东区”工作表的设置。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前“东区”工作表:数据透视表数据存在错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常(" + e.Message + ")");
                    }

                    //评分点6.6：Excel.xlsx中,北区、南区、东区、西区四张工作表中B列的单元格格式应设置为“数值”，小数位数为“2”，且使用千位分隔符
                    try
                    {
                        sp = new ScorePoint("6.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Each region sheet gets its own nested object keyed by sheet name,
                            // holding one true/false entry per cell of B4:B21.
                            string[] sheetName = { "北区", "南区", "东区", "西区" };
                            foreach (string sheet in sheetName)
                            {
                                JObject B4_B21 = GetPrs.GetCellsNumberingFormatCode(ref doc, sheet, new string[] { "B4:B21" });
                                JObject result1 = new JObject();
                                foreach (var item in B4_B21)
                                {
                                    // A format passes when it has two decimals and a thousands
                                    // separator. "#,##0.00" passes. "#,##0.000" fails because it
                                    // contains "0.000". "0.00" fails because it lacks "#,##0".
                                    // "#,##0" fails because it lacks "0.00".
                                    if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000") && item.Value.ToString().Contains("#,##0"))
                                    {
                                        result1.Add(item.Key, true);
                                    }
                                    else
                                    {
                                        result1.Add(item.Key, false);
                                    }

                                }
                                values.Add(sheet, result1);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("北区、南区、东区、西区四张工作表中B列的单元格格式应设置为“数值”，小数位数为“2”，且使用千位分隔符");
                        sp.setSolution("");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前北区或南区或东区或西区四张工作表中B列单元格格式设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常(" + e.Message + ")");
                    }

                    //评分点7.1：Excel.xlsx中,“统计报告”工作表中，B3:B7单元格值应与参考答案一致
                    try
                    {
                        // Compares the text of the five statistics cells B3:B7 on 统计报告 with the
                        // answer workbook.
                        sp = new ScorePoint("7.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计报告", "B3:B7", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("统计报告工作表中，B3:B7单元格值应与参考答案一致");
                        sp.setSolution("步骤1：在“统计报告”工作表B4单元格输入“=SUMIFS(表1[销售额小计],表1[图书名称],订单明细!D7,表1[日期],\" >= 2012 - 1 - 1\",表1[日期],\" <= 2012 - 12 - 31\")”。");
                        sp.setTotalScore(2.3);
                        sp.setWrongInfoTemplet("当前“统计报告”工作表：B3:B7单元格的统计数据不正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }

                    // Added only on this path, after every answer-dependent point has run. "Count"
                    // below, by contrast, is added whenever result is non-empty, so it can appear
                    // with only 1.1 recorded.
                    results.Add("data", result);

                    //关闭答案文档
                    answer_doc.Close();
                    // Set to null so the cleanup after the user-document block does not close the
                    // answer workbook a second time.
                    answer_doc = null;
                }

                //关闭用户文档
                user_doc.Close();
                // Set to null after closing, so the field does not keep a reference to a disposed
                // document.
                user_doc = null;
            }
            //关闭文档
            if (answer_doc != null)
            {
                // Reached when the answer workbook opened but the submitted workbook did not, so
                // the block above never closed it.
                answer_doc.Close();
                answer_doc = null;
            }
            // Reached when the submitted workbook failed to open, because the earlier close of the
            // material workbook sits inside the user-document branch.
            if (user_doc_source != null)
            {
                user_doc_source.Close();
                user_doc_source = null;
            }

            // Error and wrong-info lists are attached only when non-empty, so readers of the
            // result must treat a missing key as no entries.
            if (openDocError.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocError);
            }
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if (result.Count() > 0)
            {
                // The number of score points that completed, which is at most thirteen.
                results.Add("Count", result.Count());
            }
            // Always present, as is "Style"; 0 when nothing could be scored.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
