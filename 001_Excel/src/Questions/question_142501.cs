/*
 * Grades one spreadsheet exercise by opening a submitted workbook and an answer workbook and
 * running thirty-three scoring points against both, one after another, inside Check. Each point
 * passes the two open documents to a CheckPrs routine, several of them together with one of the
 * private A_ callbacks that read cells, data validation, conditional formats, number formats or
 * layout into a JObject, and then wraps the outcome in a ScorePoint. Every point appends its
 * result, score and messages to the same instance fields, so an instance holds the outcome of a
 * single Check call. Both documents are closed before the JSON summary is assembled and returned.
 */
using System;
using System.Collections;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using X = DocumentFormat.OpenXml.Spreadsheet;


namespace Excel.Questions
{
    /// <summary>
    /// Holds the documents a Check call opens and the JSON collections its points fill. Members
    /// without an access modifier, including the A_ callbacks and the document fields, are private
    /// under C# defaults, so only Availability and Check are reachable from outside.
    /// </summary>
    class question_142501
    {
        /// <summary>
        /// Running total of getUserScore from every point that got past result.Add; it starts at
        /// 0.0, only grows inside Check, and is written to the summary as Score.
        /// </summary>
        double totalScore = 0.0;//总得分

        /// <summary>
        /// The name handed to Common.OpenDoc together with the caller's path for the submitted
        /// workbook; user_file and answer_file hold the same text, so the two open calls differ
        /// only in their path argument.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材1.xlsx";
        const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Filled through the ref argument of Common.OpenDoc; a null value after that call means
        /// the workbook did not open, and Check then skips every point. Check closes it and sets it
        /// back to null at the end.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after user_doc opened; when it stays null no point runs, yet user_doc is
        /// still closed.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns the same constant text on every call; it reads no field and opens nothing, so it
        /// does not depend on Check having run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns a JObject whose data, OpenDocErrors, WrongInfo and Count keys appear only when
        /// their collections are non-empty, while Score and Style are always written. The answer
        /// workbook is opened only after the user workbook opened, and the points run only when
        /// both are open. Example: if the user file cannot be opened, the result holds at most
        /// OpenDocErrors, plus Score 0 and Style "Table".
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc hands back its messages as the loop's sequence and the document through ref;
            // each message is copied into openDocErrors even when the document itself opened, and
            // A_1_1 later reads this same list.
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(err);
            }
            if (user_doc != null)
            {
                // Messages from the answer open go into the same openDocErrors list as the user's,
                // so the summary does not tell the two sources apart.
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }
                // From here on both documents are open. Each point sits in its own try, so an
                // exception in one check only adds a line to wrongInfo and the points after it
                // still run.
                if (answer_doc != null)
                {
                    
                    //1.1检查是否另存为Excel.xlsx
                    try
                    {
                        // Point 1.1 hands A_1_1 to CheckCustomProperties with CheckMode.Equal;
                        // A_1_1 looks only at openDocErrors, so this point turns on whether either
                        // open reported a message, not on anything inside the workbooks.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, A_1_1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“Excel素材1.xlsx”应另存为“Excel.xlsx”");
                        sp.setSolution(@"");
                        // The setTotalScore values of all thirty-three points add up to 30: 0.5
                        // here, 0.8 for 2.4, 1.6 each for 5.2 and 6.2, 2.0 for 10.1, 1.0 for each
                        // of the eight 9.x points, and 0.5, 1.0 or 1.5 for the rest.
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                        // Every point in this method uses this same marking mode; the blocks
                        // differ only in the check call, the texts and the weight.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is added before the score and the messages, so a point whose
                        // getUserScore throws is still counted in data and Count without adding to
                        // Score, and one whose getWrongInfo throws keeps both its entry and its
                        // score.
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception thrown before result.Add lands here: the point adds nothing
                        // to data, Count or Score, and only its message, prefixed by the label
                        // written in this string, reaches WrongInfo.
                        wrongInfo.Add(@"评分点1.1异常!(" + e.Message + ")");
                    }

                    //2.1新建工作表“全部统计结果”
                    try
                    {
                        // Point 2.1 only asks CheckSheetExist about the sheet name; what the sheet
                        // contains is scored by 2.2 and 2.3.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "全部统计结果"));
                        sp.setDescription("“Excel.xlsx”中，应存在一个名为“全部统计结果”的工作表");
                        sp.setSolution(@"步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表不存在");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.1异常(" + e.Message + ")");
                    }

                    //2.2将“高小丹”、“刘君赢”、“王铬争”、“石明砚”、 “杨晓柯”五个工作表中的内容复制到新建的工作表里（仅数据）
                    try
                    {
                        // Point 2.2 compares the sorted, non-empty values that A_2_2 collects from
                        // B3:B94, so workbooks holding the same values in a different row order
                        // score alike, while a missing or extra value changes the list.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, A_2_2, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“全部统计结果”的工作表中，应包含“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表中的内容");
                        sp.setSolution(@"步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                        sp.setTotalScore(3.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”的工作表中，未全部包含“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表中的内容");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2异常(" + e.Message + ")");
                    }

                    //2.3新建工作表样式一致
                    try
                    {
                        // A_2_3 drops the header of the inserted column before sorting, so this
                        // point passes or fails the same way whether or not the column scored in
                        // 3.1 has been added.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, A_2_3, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“全部统计结果”的工作表中，A2～G2单元格中的列标题应依次为报告文号、客户简称、报告收费（元）、报告修改次数、是否填报、是否审核、是否通知客户");
                        sp.setSolution(@"步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”的工作表中，A2～G2单元格的列标题设置输入错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.3异常(" + e.Message + ")");
                    }

                    //2.4隐藏源工作表
                    try
                    {
                        // A_2_4 stores one GetSheetState result per source sheet, keyed by sheet
                        // name, so each of the five sheets is compared through its own entry.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, A_2_4, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“Excel.xlsx”中，“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表应隐藏");
                        sp.setSolution(@"");
                        sp.setTotalScore(4.0 / 5.0);
                        sp.setWrongInfoTemplet("当前“高小丹”或“刘君赢”或“王铬争”或“石明砚”或“杨晓柯”工作表未隐藏");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.4异常(" + e.Message + ")");
                    }

                    //3.1插入责任人列
                    try
                    {
                        // Checking B2:D2 instead of C2 alone ties the new header to its
                        // neighbours: C2 holding the right text is not enough unless B2 and D2
                        // also match the answer workbook.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "B2:D2", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“全部统计结果”的工作表中，“客户简称”和“报告收费（元）”两列之间应插入一个新列、列标题为“责任人”");
                        sp.setSolution(@"步骤1：选中“全部统计结果”工作表的C列，单击鼠标右键，在弹出的快捷菜单中选择“插入”命令插入一个新列，在C2单元格中输入列标题“责任人”。步骤2：选中C3单元格，单击“数据”选项卡-“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中选择“数据有效性”，弹出“数据有效性”对话框，在“设置”选项卡中，在“允许”下方的列表框中选择“序列”，在“来源”行中输入文本“高小丹,刘君赢,王铬争,石明砚,杨晓柯”，设置完成后单击“确定”按钮。步骤3：选中C3单元格，拖动该单元格右下角的填充柄填充到C94单元格。步骤4：单击C3单元格右侧的下拉箭头，选择“高小丹”;，然后使用填充柄填充到C20单元格；单击C21单元右侧的下拉箭头，选择“刘君赢”，然后使用填充柄填充到C39单元格；单击C40单元格右侧的下拉箭头，选择“王铬争”，然后使用填充柄填充到C57单元格；单击C58单元格右侧的下拉箭头，选择“石明砚”，然后使用填充柄填充到C74单元格；单击C75单元格右侧的下拉箭头，选择“杨晓柯”，然后使用填充柄填充到C94单元格");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表未插入“责任人”列或该列插入的位置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.1异常(" + e.Message + ")");
                    }

                    //3.2“责任人”列的内容应为高小丹、刘君赢、王铬争、石明砚、杨晓柯
                    try
                    {
                        // A_3_2 reduces the C3:C94 validation to its type and a true/false verdict
                        // on the list text, so the order of the names inside the list is not
                        // compared.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, A_3_2, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“全部统计结果”的工作表中，“责任人”列中的内容只能是员工姓名高小丹、刘君赢、王铬争、石明砚、杨晓柯中的一个");
                        sp.setSolution(@"步骤1：选中“全部统计结果”工作表的C列，单击鼠标右键，在弹出的快捷菜单中选择“插入”命令插入一个新列，在C2单元格中输入列标题“责任人”。步骤2：选中C3单元格，单击“数据”选项卡-“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中选择“数据有效性”，弹出“数据有效性”对话框，在“设置”选项卡中，在“允许”下方的列表框中选择“序列”，在“来源”行中输入文本“高小丹,刘君赢,王铬争,石明砚,杨晓柯”，设置完成后单击“确定”按钮。步骤3：选中C3单元格，拖动该单元格右下角的填充柄填充到C94单元格。步骤4：单击C3单元格右侧的下拉箭头，选择“高小丹”;，然后使用填充柄填充到C20单元格；单击C21单元右侧的下拉箭头，选择“刘君赢”，然后使用填充柄填充到C39单元格；单击C40单元格右侧的下拉箭头，选择“王铬争”，然后使用填充柄填充到C57单元格；单击C58单元格右侧的下拉箭头，选择“石明砚”，然后使用填充柄填充到C74单元格；单击C75单元格右侧的下拉箭头，选择“杨晓柯”，然后使用填充柄填充到C94单元格");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表“责任人”列数据错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.2异常(" + e.Message + ")");
                    }

                    //3.3将相应的员工姓名填入责任人列
                    try
                    {
                        // A_3_3 sorts the column C values, so this point compares how often each
                        // name appears in C3:C94, not which rows hold it.
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, A_3_3, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“全部统计结果”的工作表中，应根据原始工作表名依次输入每个报告所对应的员工责任人姓名");
                        sp.setSolution(@"步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”的工作表中，每个报告所对应的员工责任人姓名输入错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2异常(" + e.Message + ")");
                    }

                    //4.1重复的报告文号使用浅红色填充
                    try
                    {
                        // The conditional formatting on A3:A94 is read by its own CheckPrs
                        // routine; the null and the four flags are passed to it as they stand.
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "全部统计结果", "A3:A94", CheckPrs.CheckMode.Equal, null, false, false, false, true));
                        sp.setDescription("“全部统计结果”的工作表中，重复的报告文号应使用“浅红色填充”标记");
                        sp.setSolution(@"步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表未用条件格式“浅红色填充”标记重复的报告文号");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.1异常(" + e.Message + ")");
                    }
                    //4.2将“报告文号”升序，同一“报告文号”下“客户简称”降序
                    try
                    {
                        // Unlike 2.2, this compares A3:B46 cell by cell without sorting, so the
                        // order inside that block must match the answer workbook row for row;
                        // cells below row 46 are outside this point.
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "A3:B46", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“全部统计结果”的工作表中，应按“报告文号”升序、“客户简称”笔划降序排列数据区域");
                        sp.setSolution(@"步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表A列未按“报告文号”升序、“客户简称”笔划降序排列数据区域");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.1异常(" + e.Message + ")");
                    }

                    //4.3“报告文号”列排序后，报告文号重复的记录区分序号
                    try
                    {
                        // Only A44 and A45 are compared, so this point also relies on the sort
                        // checked in 4.2 putting the same records in those two rows as in the
                        // answer workbook.
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "A44:A45", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“全部统计结果”的工作表中，重复的报告文号后应依次增加(1)、(2)格式的序号进行区分（使用西文括号，如13(1)）");
                        sp.setSolution(@"步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表未将重复的报告文号的序号进行(1)、(2)格式的区分");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.2异常(" + e.Message + ")");
                    }

                    //5.1I2单元格应为“完成情况”
                    try
                    {
                        // A single cell text comparison for the header; 5.2 and 5.3 score the
                        // column beneath it.
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "I2", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“全部统计结果”的工作表中，I2单元格应为“完成情况”");
                        sp.setSolution(@"步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表I2单元格不为“完成情况”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.1异常(" + e.Message + ")");
                    }

                    //5.2I3:I94单元格的数值与参考答案一致
                    try
                    {
                        // A_5_2 keeps only cells that carry a formula, so a value typed in without
                        // one is missing from the user's set, and the sets differ wherever the
                        // answer has a formula.
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,A_5_2, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“全部统计结果”的工作表中，I3:I94应使用函数和公式，且单元格的数值与参考答案一致");
                        sp.setSolution(@"步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                        sp.setTotalScore(1.6);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表“完成情况”列未使用公式或单元格数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.2异常(" + e.Message + ")");
                    }

                    //5.3“未完成”用红色标出
                    try
                    {
                        // A_5_3 collapses either of two accepted conditional formatting rules, or
                        // the font color found on twelve fixed cells, into one key, so differently
                        // built solutions that are accepted yield the same values.
                        ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, A_5_3, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“全部统计结果”的工作表中，I3:I94区域所有“未完成”的单元格应以标准红色文本突出显示");
                        sp.setSolution(@"步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表“完成情况”列“未完成”的字体颜色未设置为“标准色”-“红色”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.3异常(" + e.Message + ")");
                    }


                    //6.1J2单元格应为“报告奖金”
                    try
                    {
                        // Header text check in the same form as 5.1; 6.2 scores the values below
                        // it.
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "J2", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“全部统计结果”的工作表中，J2单元格应为“报告奖金”");
                        sp.setSolution(@"步骤1：在“全部统计结果”工作表的J2单元格中输入列标题“报告奖金”，在J3单元格中输入公式“;=IF(I3=‘完成’,IF(D3;=1000,100,IF(D3;=2800,D3*0.08,D3*0.1))+30,IF(D3=1000,100,IF(D3=2800,D3*0.08,D3*0.1)))”，输入完成后单击Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到J94单元格。");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表J2单元格不为“报告奖金”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.1异常(" + e.Message + ")");
                    }

                    //6.2J3:J94单元格的数值与参考答案一致
                    try
                    {
                        // Here the J3:J94 texts are compared directly with no formula filter, so
                        // unlike 5.2, matching values pass even without a formula.
                        ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "J3:J94", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“全部统计结果”的工作表中，J3:J94单元格的数值应与参考答案一致");
                        sp.setSolution(@"步骤1：在“全部统计结果”工作表的J2单元格中输入列标题“报告奖金”，在J3单元格中输入公式“;=IF(I3=‘完成’,IF(D3;=1000,100,IF(D3;=2800,D3*0.08,D3*0.1))+30,IF(D3=1000,100,IF(D3=2800,D3*0.08,D3*0.1)))”，输入完成后单击Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到J94单元格。");
                        sp.setTotalScore(1.6);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表J3:J94单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.2异常(" + e.Message + ")");
                    }

                    //7.1“报告收费”和“报告奖金”列设置数字格式
                    try
                    {
                        // Point 7.1 runs A_7_4, which reduces the D and J number formats to one
                        // flag; any format other than the text "常规" in either range gives the same
                        // outcome.
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, A_7_4, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“全部统计结果”的工作表中，应适当调整数据区域的数字格式");
                        sp.setSolution(@"步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("“全部统计结果”工作表“报告收费（元）”列未设置合适的数据格式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.4异常(" + e.Message + ")");
                    }

                    //7.2对齐方式、行高、列宽合适
                    try
                    {
                        // Point 7.2 runs A_7_5, which writes up to three flags, Alignment, Row and
                        // Col, each only when some value departs from its fixed baseline.
                        ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,A_7_5, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“全部统计结果”的工作表中，应适当调整数据区域的对齐方式以及行高和列宽等格式");
                        sp.setSolution(@"步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表未适当调整数据区域的对齐方式以及行高和列宽等格式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.1异常(" + e.Message + ")");
                    }

                    //7.3设置了表格样式
                    try
                    {
                        // CheckTableStyleName is given cell J94 and CheckMode.Has, the only point
                        // in this method that passes that mode.
                        ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "全部统计结果", "J94", CheckPrs.CheckMode.Has));
                        sp.setDescription("“全部统计结果”的工作表中，应为数据区域套用一个恰当的表格样式");
                        sp.setSolution(@"步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表未为数据区域套用一个恰当的表格样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.6异常(" + e.Message + ")");
                    }

                    //7.4I：J两列数据受保护（设置了只读）
                    try
                    {
                        // CheckSheetProtection takes no mode argument; it is given only the sheet
                        // name and cell J94.
                        ScorePoint sp = new ScorePoint("7.4", CheckPrs.CheckSheetProtection(ref user_doc, ref answer_doc, "全部统计结果", "J94"));
                        sp.setDescription("“全部统计结果”的工作表中，“完成情况”和“报告奖金”两列数据应设置为不能被修改，密码为空");
                        sp.setSolution(@"步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“全部统计结果”工作表未设置仅“完成情况”和“报告奖金”两列数据不能被修改，密码为空。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.7异常(" + e.Message + ")");
                    }

                    //8.1“员工个人情况统计”应位于工作簿的最右侧
                    try
                    {
                        ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "员工个人情况统计", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“Excel.xlsx”的最右侧应存在“员工个人情况统计”");
                        sp.setSolution(@"步骤1：打开考生文件夹中“Excel素材2.xlsx”，在工作表名“sheet1”中单击鼠标右键，在弹出的快捷菜单中选择“移动或复制”命令，弹出“移动或复制工作表”对话框，在“工作簿”中选择为“Excel.xlsx”；在“下列选定工作表之前”列表框中选择“（移至最后）”，勾选下方的“建立副本”复选框。单击“确定”按钮。步骤2：关闭“Excel素材2.”工作簿文本。在“Excel.xlsx”工作簿中，双击“sheet1”工作表名称，输入新的工作表名称“员工个人情况统计”；选中该工作表名称，单击鼠标右键，在弹出的快捷菜单中选择“工作表标签颜色”，将工作表标签颜色设置为“标准色”-“紫色”。");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表未位于工作簿“Excel.xlsx”的最右侧");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.2异常(" + e.Message + ")");
                    }

                    //8.2“员工个人情况统计”标签颜色为标准紫色
                    try
                    {
                        // The index 1 and CheckMode.Equal are passed to CheckTabColor as they
                        // stand.
                        ScorePoint sp = new ScorePoint("8.2", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "员工个人情况统计", 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“员工个人情况统计”工作表的标签颜色应设置为标准紫色");
                        sp.setSolution(@"步骤1：打开考生文件夹中“Excel素材2.xlsx”，在工作表名“sheet1”中单击鼠标右键，在弹出的快捷菜单中选择“移动或复制”命令，弹出“移动或复制工作表”对话框，在“工作簿”中选择为“Excel.xlsx”；在“下列选定工作表之前”列表框中选择“（移至最后）”，勾选下方的“建立副本”复选框。单击“确定”按钮。步骤2：关闭“Excel素材2.”工作簿文本。在“Excel.xlsx”工作簿中，双击“sheet1”工作表名称，输入新的工作表名称“员工个人情况统计”；选中该工作表名称，单击鼠标右键，在弹出的快捷菜单中选择“工作表标签颜色”，将工作表标签颜色设置为“标准色”-“紫色”。");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表标签颜色未设置为“标准色”-“紫色”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.2异常(" + e.Message + ")");
                    }

                    //9.1B3:B7
                    try
                    {
                        // Points 9.1 to 9.7 each compare one column, B through H, over rows 3 to 7
                        // of the 员工个人情况统计 sheet, and 9.8 compares row 8 across B to H; splitting
                        // the block this way lets each part earn its 1.0 on its own.
                        ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "B3:B7", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“员工个人情况统计”工作表中，B3:B7单元格的数值应与参考答案一致");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中B3:B7单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.1异常(" + e.Message + ")");
                    }

                    //9.2C3:C7
                    try
                    {
                        ScorePoint sp = new ScorePoint("9.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "C3:C7", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“员工个人情况统计”工作表中，C3:C7单元格的数值应与参考答案一致");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中C3:C7单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.2异常(" + e.Message + ")");
                    }

                    //9.3D3:D7
                    try
                    {
                        ScorePoint sp = new ScorePoint("9.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "D3:D7", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“员工个人情况统计”工作表中，D3:D7单元格的数值应与参考答案一致");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中D3:D7单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.3异常(" + e.Message + ")");
                    }

                    //9.4E3:E7
                    try
                    {
                        ScorePoint sp = new ScorePoint("9.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "E3:E7", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“员工个人情况统计”工作表中，E3:E7单元格的数值应与参考答案一致");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中E3:E7单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.1异常(" + e.Message + ")");
                    }
                    //9.5F3:F7
                    try
                    {
                        ScorePoint sp = new ScorePoint("9.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "F3:F7", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“员工个人情况统计”工作表中，F3:F7单元格的数值应与参考答案一致");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中F3:F7单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.1异常(" + e.Message + ")");
                    }

                    //9.6G3:G7
                    try
                    {
                        ScorePoint sp = new ScorePoint("9.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "G3:G7", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“员工个人情况统计”工作表中，G3:G7单元格的数值应与参考答案一致");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中G3:G7单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.1异常(" + e.Message + ")");
                    }

                    //9.7H3:H7
                    try
                    {
                        ScorePoint sp = new ScorePoint("9.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "H3:H7", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“员工个人情况统计”工作表中，H3:H7单元格的数值应与参考答案一致");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中H3:H7单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.1异常(" + e.Message + ")");
                    }

                    //9.8B8:H8
                    try
                    {
                        // Row 8 is checked as a whole across B8:H8, the same columns that 9.1 to
                        // 9.7 check one at a time in rows 3 to 7.
                        ScorePoint sp = new ScorePoint("9.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "B8:H8", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“员工个人情况统计”工作表中，B8:H8单元格的数值应与参考答案一致");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中B8:H8单元格的数值与参考答案不一致");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.8异常(" + e.Message + ")");
                    }

                    //10.1图表类型正确
                    try
                    {
                        // The chart is picked by the index 1 on the sheet; at 2.0 this point
                        // carries the largest weight in the method.
                        ScorePoint sp = new ScorePoint("10.1", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "员工个人情况统计", 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“员工个人情况统计”工作表中，应存在一个三维饼图");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(2.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中未插入三维饼状图");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点10.1异常(" + e.Message + ")");
                    }

                    //10.2图表显示数据值
                    try
                    {
                        // CheckPie3DChartDataLabels takes only the sheet name, with no mode or
                        // chart index, unlike 10.1 and 10.3.
                        ScorePoint sp = new ScorePoint("10.2", CheckPrs.CheckPie3DChartDataLabels(ref user_doc, ref answer_doc, "员工个人情况统计"));
                        sp.setDescription("“员工个人情况统计”工作表中，三维饼图应显示不同修改次数（0、1、2、3、4次）的报告数所占的比例，并在图表中标示保留两位小数的比例值");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0);
                        sp.setWrongInfoTemplet("“员工个人情况统计”工作表中图表中标示的比例值未保留两位小数");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点10.2异常(" + e.Message + ")");
                    }

                    //10.3图表位置放置在数据源的下方
                    try
                    {
                        // CheckMode.Between is passed with the bounds 0 and 8, then 0 and 99, for
                        // chart 1 on the sheet.
                        ScorePoint sp = new ScorePoint("10.3", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "员工个人情况统计", 1, CheckPrs.CheckMode.Between, 0, 8, 0, 99));
                        sp.setDescription("“员工个人情况统计”工作表中，三维饼图应放置在数据源的下方");
                        sp.setSolution(@"见解析。");
                        sp.setTotalScore(1.0 / 2.0);
                        sp.setWrongInfoTemplet("当前“员工个人情况统计”工作表中三维饼图未放置在数据源的下方");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点10.3异常(" + e.Message + ")");
                    }
                    
                    // Closed inside the answer_doc branch after the last point, and set to null so
                    // the field no longer refers to a closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // user_doc is closed whether or not the answer workbook opened, since this sits
                // outside the answer_doc branch.
                user_doc.Close();
                user_doc = null;
            }

            // data is written only when at least one point reached result.Add; HasValues is false
            // for an empty JArray.
            if (result.HasValues)
            {
                results.Add("data", result);
            }

            // OpenDocErrors can appear alongside data, because open messages are collected even
            // when both documents opened.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            // WrongInfo mixes the points' own messages with the exception lines written by the
            // catch blocks.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of points that reached result.Add; for example, if two of the
            // thirty-three points throw before that call, Count is 31.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score and Style are written unconditionally, so they exist even when no document
            // opened; Score is then 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            // results and its arrays are instance fields that are never cleared, and JObject.Add
            // throws on a name already present, so each instance supports one Check: a second call
            // reaches a name written by the first and throws.
            return results;
        }

        /// <summary>
        /// results is the object Check returns; result holds one entry per point, openDocErrors the
        /// open messages, and wrongInfo the points' messages. All four are created with the
        /// instance.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
        private Newtonsoft.Json.Linq.JArray result = new Newtonsoft.Json.Linq.JArray();
        private Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        private Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();

        /// <summary>
        /// 回调函数：打开文档是否成功
        /// </summary>
        void A_1_1(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // The doc parameter is never read; the File flag depends only on whether openDocErrors
            // holds any message, so it comes out the same whichever document is passed. By the
            // time point 1.1 runs, both OpenDoc calls have finished, so the flag reflects messages
            // from either open.
            if (openDocErrors.Any())
            {
                values.Add("File", false);
            }
            else
            {
                values.Add("File", true);
            }
        }

        /// <summary>
        /// 回调函数：数据内容、排序
        /// </summary>
        void A_2_2(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // Gathers the column B texts of rows 3 to 94, skipping empty ones, then sorts and
            // numbers them from "0", so the result no longer depends on which row held each value.
            // Example: B3 "y", B4 "", B5 "x" gives {"0":"x","1":"y"}. Duplicates are kept, so a
            // value pasted twice yields two entries.
            ArrayList al = new ArrayList();
            foreach (var v in GetPrs.GetCellValue(ref doc, "全部统计结果", "B3:B94", true))
            {
                if (v.Value.ToString() != "")
                {
                    string v1 = v.Value.ToString();
                    al.Add(v1);
                }
            }
            // ArrayList.Sort uses the default comparer, so every list this callback builds is
            // ordered by the same rule before its keys are assigned.
            al.Sort();
            int k = 0;
            foreach (var v in al)
            {
                // Keys are positions after sorting, so one value missing from a list shifts every
                // later key onto a different value.
                values.Add((k++).ToString(), v.ToString());
            }
        }
        /// <summary>
        /// 回调函数：标题内容、排序
        /// </summary>
        void A_2_3(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            ArrayList al = new ArrayList();
            // Collects the header row A2:H2, dropping empty cells and the "责任人" header, then sorts
            // and numbers the rest. Example: with the new column inserted, A2:H2 holds the
            // original headers plus "责任人", which is dropped; without it, the original headers sit
            // in A2:G2 and H2 is empty. Both cases give the same list, since reaching to H covers
            // the one-column shift the insertion causes.
            foreach (var v in GetPrs.GetCellValue(ref doc, "全部统计结果", "A2:H2", true))
            {
                if (v.Value.ToString() != "责任人" && v.Value.ToString() != "")
                {
                    string v1 = v.Value.ToString();
                    al.Add(v1);
                }
            }
            al.Sort();
            int k = 0;
            foreach (var v in al)
            {
                values.Add((k++).ToString(), v.ToString());
            }
        }
        /// <summary>
        /// 回调函数：源表格是否隐藏
        /// </summary>
        void A_2_4(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // Each of the five sheet names becomes a key whose value is the whole JObject
            // GetSheetState returns for it; the names are distinct, so no Add collides.
            string[] a = new string[] { "高小丹", "刘君赢", "王铬争", "石明砚", "杨晓柯" };
            foreach (var v in a)
            {
                JObject jo = GetPrs.GetSheetState(ref doc, v);
                values.Add(v, jo);
            }
        }

        /// <summary>
        /// 回调函数：数据有效性检查
        /// </summary>
        void A_3_2(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // Reads the data validation GetPrs finds for C3:C94, keeps its type as is, and turns
            // formula1 into a true/false verdict, so the validation's exact list text is never
            // compared.
            JObject jObject = GetPrs.GetSheetDataValidation(ref doc, "全部统计结果", "C3:C94");
            Console.WriteLine(jObject);
            // type is written only when present; without it the key is absent rather than null.
            if (jObject["type"] != null)
            {
                values.Add("type", jObject["type"]);
            }
            // formula1 counts only when present and free of the full-width comma "，"; a list typed
            // with those commas, or no formula at all, gets false.
            if (jObject["formula1"] != null && !jObject["formula1"].ToString().Contains("，"))
            {
                // All five names must appear somewhere in formula1; extra text or a different
                // order still gives true, while a list holding four of the names gives false.
                if (jObject["formula1"].ToString().Contains("高小丹") && jObject["formula1"].ToString().Contains("刘君赢") && jObject["formula1"].ToString().Contains("王铬争") && jObject["formula1"].ToString().Contains("石明砚") && jObject["formula1"].ToString().Contains("杨晓柯"))
                {
                    values.Add("formula1", true);
                }
                else
                {
                    values.Add("formula1", false);
                }
            }
            else
            {
                values.Add("formula1", false);
            }
        }
        /// <summary>
        /// 回调函数：责任人单元格
        /// </summary>
        void A_3_3(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // Same reduction as A_2_2, applied to C3:C94: non-empty texts, sorted, numbered from
            // "0". Example: two rows holding one name and one row holding another give three
            // entries, the repeated name twice, wherever those rows sit.
            ArrayList al = new ArrayList();
            foreach (var v in GetPrs.GetCellValue(ref doc, "全部统计结果", "C3:C94", true))
            {
                if (v.Value.ToString() != "")
                {
                    al.Add(v.Value.ToString());
                }
            }
            al.Sort();
            int k = 0;
            foreach (var v in al)
            {
                values.Add((k++).ToString(), v.ToString());
            }
        }


        /// <summary>
        /// 回调函数：“完成情况”列中使用公式的单元格值
        /// </summary>
        void A_5_2(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // Takes the formulas of I3:I94 first and then walks the cell values, keeping a value
            // only when the same cell key exists in the formula object. Example: I3 with a formula
            // and value "a" is kept as I3:"a"; I4 with the same value typed in by hand is dropped.
            JObject sheet = GetPrs.GetCellFormula(ref doc, "全部统计结果", "I3:I94");
            foreach (var v in GetPrs.GetCellValue(ref doc, "全部统计结果", "I3:I94", true))
            {
                // A cell counts as having a formula whenever GetCellFormula returned a non-null
                // entry for its key; the formula text itself is not compared.
                if (sheet[v.Key] != null)
                {
                    values.Add(v.Key, v.Value);
                }
            }
        }

        /// <summary>
        /// 回调函数：条件格式、字体颜色
        /// </summary>
        void A_5_3(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // Looks for a conditional formatting rule on I3:I94 and, if it matches one of two
            // accepted shapes, replaces everything with the single key "I3:I94": true. If nothing
            // at all was recorded, it checks the font color of twelve fixed cells instead. When a
            // rule exists but does not match, its raw type, operator, formula and color keys stay
            // in values and the cell check is not tried.
            X.Worksheet ws = Common.GetWorksheet(ref doc, "全部统计结果");

            if (ws != null)
            {
                // Takes the first ConditionalFormatting block for which Common.isInRange accepts
                // its references against I3:I94; later blocks on the sheet are not examined.
                var data_validations = ws.Elements<X.ConditionalFormatting>().Where(c => Common.isInRange(c.SequenceOfReferences.ToString(), "I3:I94")).FirstOrDefault();

                if (data_validations != null)
                {
                    var datavalidation = data_validations.Elements<X.ConditionalFormattingRule>();
                    if (datavalidation.Any())
                    {
                        // Picks the smallest Priority number; example: rules with priorities 3, 1
                        // and 2 give 1. Priority is read through ToString and int.Parse, so a rule
                        // without Priority throws here.
                        int priotity = int.Parse(datavalidation.First().Priority.ToString());
                        foreach (var c in datavalidation)
                        {
                            if (int.Parse(c.Priority.ToString()) < priotity)
                            {
                                priotity = int.Parse(c.Priority.ToString());
                            }
                        }
                        // cr cannot be null, because priotity was taken from one of these same
                        // rules; if two rules share that number, the first in document order is
                        // used.
                        var cr = datavalidation.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                        if (cr.Type != null)
                        {
                            var b = cr.Type.ToString();
                            values.Add("type", b);
                        }
                        if (cr.Operator != null)
                        {
                            var b = cr.Operator.ToString();
                            values.Add("operator", b);
                        }

                        // Each formula child becomes formula0, formula1 and so on in document
                        // order; only formula0 is tested below.
                        if (cr.Elements<X.Formula>().Any())
                        {
                            for (int i = 0; i < cr.Elements<X.Formula>().Count(); i++)
                            {
                                var b = cr.Elements<X.Formula>().ElementAt(i).Text;
                                values.Add("formula" + i, b);
                            }
                        }
                        if (cr.FormatId != null)
                        {
                            // FormatId indexes the workbook's DifferentialFormats list; the first
                            // Color descendant of that entry is stored as fontColor, whatever
                            // element holds it.
                            var dxfid = int.Parse(cr.FormatId.ToString());
                            X.Stylesheet s = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (s.DifferentialFormats != null)
                            {
                                var d = s.DifferentialFormats.Elements<X.DifferentialFormat>().ElementAt(dxfid);
                                if (d.Descendants<X.Color>().Any())
                                {
                                    var color = d.Descendants<X.Color>().First();
                                    // Only an RGB color is recorded; a theme or indexed color
                                    // leaves fontColor absent, and the rule then cannot match
                                    // either accepted shape.
                                    if (color.Rgb != null)
                                    {
                                        values.Add("fontColor", color.Rgb.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Both accepted shapes require all four keys; if any is missing, values keeps whatever
            // was found.
            if (values["type"] != null && values["operator"] != null && values["formula0"] != null && values["fontColor"] != null)
            {
                // First accepted shape: a containsText rule whose formula0 is exactly the SEARCH
                // expression anchored on I3, with color FFFF0000. The formula must match character
                // for character, so a rule anchored on another cell does not count.
                if (values["type"].ToString() == "containsText" && values["operator"].ToString() == "containsText" && values["formula0"].ToString() == "NOT(ISERROR(SEARCH(\"未完成\",I3)))" && values["fontColor"].ToString() == "FFFF0000")
                {

                    // RemoveAll clears the raw keys so that both accepted shapes leave the same
                    // single entry.
                    values.RemoveAll();
                    values.Add("I3:I94", true);
                }
                else if (values["type"].ToString() == "cellIs" && values["operator"].ToString() == "equal" && values["formula0"].ToString() == "\"未完成\"" && values["fontColor"].ToString() == "FFFF0000")
                {
                    // Second accepted shape: a cellIs rule with operator equal, formula0 holding
                    // the quoted text, and the same color.
                    values.RemoveAll();
                    values.Add("I3:I94", true);
                }
            }
            // This runs only when nothing was recorded above: no worksheet, no matching formatting
            // block, no rules, or a rule with none of the parts read.
            if (!values.HasValues)
            {
                JObject jo = GetPrs.GetCellFontColor(ref doc, "全部统计结果", "I3:I94");
                // Direct cell formatting is accepted only when all twelve listed cells report
                // "#FFFF0000"; this format carries a leading "#", unlike the rule color above. If
                // any of them is missing or differs, values stays empty.
                if (jo != null && jo["I8"] != null && jo["I28"] != null && jo["I35"] != null && jo["I49"] != null && jo["I53"] != null && jo["I57"] != null && jo["I58"] != null && jo["I62"] != null && jo["I66"] != null && jo["I72"] != null && jo["I87"] != null && jo["I91"] != null && jo["I8"].ToString() == "#FFFF0000" && jo["I28"].ToString() == "#FFFF0000" && jo["I35"].ToString() == "#FFFF0000" && jo["I49"].ToString() == "#FFFF0000" && jo["I53"].ToString() == "#FFFF0000" && jo["I57"].ToString() == "#FFFF0000" && jo["I58"].ToString() == "#FFFF0000" && jo["I62"].ToString() == "#FFFF0000" && jo["I66"].ToString() == "#FFFF0000" && jo["I72"].ToString() == "#FFFF0000" && jo["I87"].ToString() == "#FFFF0000" && jo["I91"].ToString() == "#FFFF0000")
                {
                    values.Add("I3:I94", true);
                }
            }
        }

        /// <summary>
        /// 回调函数：数据格式、货币符号
        /// </summary>
        void A_7_4(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // Reads number format codes for D3:D94 and J3:J94 and writes num: true when any D cell
            // has a format other than "常规", or, failing that, any J cell. Example: D all "常规" and
            // one J cell with another format gives num: true; both ranges all "常规" leave values
            // empty.
            JObject jo = GetPrs.GetCellsNumberingFormatCode(ref doc, "全部统计结果", new string[] { "D3:D94" });
            JObject jo1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "全部统计结果", new string[] { "J3:J94" });
            foreach (var v in jo)
            {
                if (v.Value.ToString() != "常规")
                {
                    values.Add("num", true);
                    // break stops after the first hit; a second Add of "num" would throw, because
                    // JObject.Add rejects a name already present.
                    break;
                }
            }
            // J is read up front but only examined when D gave no hit.
            if (!values.HasValues)
            {
                foreach (var v in jo1)
                {
                    if (v.Value.ToString() != "常规")
                    {
                        values.Add("num", true);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 回调函数：设置格式
        /// </summary>
        void A_7_5(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // Sets up to three flags, each only when some value departs from a fixed baseline:
            // Alignment when a cell's alignment text is not "none|none", Row when a height among
            // rows 2 to 94 is not 13.5, and Col when a width among columns 1 to 10 is not 8.375.
            // Example: every row at 13.5 and one column at 12 gives Col, plus Alignment if any
            // cell is aligned.
            JObject jo = GetPrs.GetCellAlignment(ref doc, "全部统计结果", "A3:D94", true, true);
            JObject jo1 = GetPrs.GetRowHeight(ref doc, "全部统计结果", 2, 94);
            // GetColumnWidth is passed 8.375 as its last argument, the same figure the widths are
            // compared with below.
            JObject jo2 = GetPrs.GetColumnWidth(ref doc, "全部统计结果", 1, 10, 8.375);
            foreach (var v in jo)
            {
                if (v.Value.ToString() != "none|none")
                {
                    values.Add("Alignment", true);
                    break;
                }
            }
            foreach (var v in jo1)
            {
                // double.Parse works on the value text, so a non-numeric entry throws and ends the
                // callback. Each loop breaks after its first hit, because adding the same name
                // twice would throw.
                if (double.Parse(v.Value.ToString()) != 13.5)
                {
                    values.Add("Row", true);
                    break;
                }
            }
            foreach (var v in jo2)
            {
                if (double.Parse(v.Value.ToString()) != 8.375)
                {
                    values.Add("Col", true);
                    break;
                }
            }
            // Only when A3:D94 showed no alignment is the wider D2:J94 block read; a hit in either
            // range gives the same single flag.
            if (values["Alignment"] == null)
            {
                foreach (var v in GetPrs.GetCellAlignment(ref doc, "全部统计结果", "D2:J94", true, true))
                {
                    if (v.Value.ToString() != "none|none")
                    {
                        values.Add("Alignment", true);
                        break;
                    }
                }
            }
            // Column 10 is read again here, and its width is compared with 8.375.
            if (values["Col"] == null)
            {
                foreach (var v in GetPrs.GetColumnWidth(ref doc, "全部统计结果", 10, 10, 8.375))
                {
                    if (double.Parse(v.Value.ToString()) != 8.375)
                    {
                        values.Add("Col", true);
                        break;
                    }
                }
            }
        }
    }
}
