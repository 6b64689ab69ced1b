/*
 * Grades one spreadsheet exercise by opening the user's workbook and an answer workbook, then
 * running forty scoring points against them. Each point hands both documents to one CheckPrs
 * method and wraps the outcome in a ScorePoint. Each ScorePoint's result is stored under its point
 * label, its user score is added to a running total, and its messages go into a shared list. An
 * exception in one point becomes a message and the next point still runs. Points run only when
 * both documents opened. Afterwards both are closed, and the collected data, open errors, messages
 * and score are returned as a single JObject.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Excel.Questions
{
    /// <summary>
    /// One instance serves one Check call. Every field below is filled during that call and never
    /// cleared, so reusing an instance would add onto the previous total. It would also re-add
    /// point keys that the previous call already stored in result.
    /// </summary>
    class question_139737
    {
        /// <summary>
        /// This is the sum of getUserScore over every point that reached its += line. The weights
        /// given to setTotalScore are twenty points at 1 and twenty at 0.5, which add up to 30.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// user_file and answer_file hold the same literal. They are passed to Common.OpenDoc
        /// beside the path arguments when the user and answer documents are opened.
        /// </summary>
        const string user_file = @"Excel.xlsx";
        const string source_file = @"Excel素材.xlsx";
        const string answer_file = @"Excel.xlsx";
        /// <summary>
        /// These are set through the ref argument of Common.OpenDoc in Check. A null value after
        /// that call is what stops grading. They are also passed by ref into every check method,
        /// which may therefore replace them.
        /// </summary>
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;
        /// <summary>
        /// These are error strings returned by Common.OpenDoc for either document, copied here one
        /// by one. They surface under OpenDocErrors only when at least one exists.
        /// </summary>
        JArray openDocErrors = new JArray();

        /// <summary>
        /// This is the outer object Check returns. Keys are added in the order data, OpenDocErrors,
        /// WrongInfo, Score, and each of the first three is added only when it has content.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// This maps each point label ("1", "2", … as in the //评分点 markers) to that point's
        /// getResult output. Because the labels are not a running count, a consumer should read
        /// keys by name, not assume they are consecutive.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// This gathers getWrongInfo strings from every point plus one message per point that
        /// threw. It is shadowed by the loop variables of the same name inside Check, which is why
        /// those loops write through this.wrongInfo.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// This returns a fixed string with no checks. It does not open or inspect any file.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Control runs in three stages: open the user document, then the answer document, then the
        /// point blocks in order. Each stage depends on the one before it having produced a
        /// non-null document. The user path goes to Common.OpenDoc with user_file, and the answer
        /// path with answer_file. source_file_path is not read by any statement in this method. The
        /// returned JObject always carries Score, even when nothing could be opened.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            //打开用户文件
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref this.user_doc))
            {
                // All returned error strings are kept, whether or not the document came back
                // non-null. A partly successful open can therefore still report errors alongside
                // graded data.
                this.openDocErrors.Add(error);
            }
            // If the user document did not open, the answer document is never attempted. The
            // result then holds only OpenDocErrors (if any) and Score 0, with no data or WrongInfo
            // keys.
            if (this.user_doc != null)
            {
                //打开答案文件
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref this.answer_doc))
                {
                    // Answer-document open errors go into the same list as the user-document
                    // errors. The list does not record which file each came from.
                    this.openDocErrors.Add(error);
                }
                // Every scoring point needs both documents, so the whole block of forty points is
                // skipped when the answer document is null. The user document is still closed
                // further down.
                if (this.answer_doc != null)
                {
                    //评分点1
                    try
                    {
                        // Point 1 passes the worksheet name, the literal AC003, the range A2:A151
                        // and CheckMode.Equal to CheckPrs.CheckTextInCells. Both documents are
                        // passed by ref, so the check may reassign either field, and the later
                        // Close calls act on whatever the fields then hold.
                        ScorePoint scorePoint_1 = new ScorePoint(CheckPrs.CheckTextInCells(ref user_doc, ref answer_doc, "品名", "AC003", "A2:A151", CheckPrs.CheckMode.Equal));
                        // The description and solution strings are display text handed to
                        // ScorePoint. They feed into getResult and are not used by any grading
                        // statement here. Several later points repeat the same text verbatim, so a
                        // wording change must be made in each copy.
                        scorePoint_1.setDescription("运营部经理老钱需要对公司本年度的购销数据进行统计,按照下列要求帮助老钱完成相关数据的整理、计算和分析工作：1.将考生文件夹下的工作簿文档“Excel素材.xlsx”另存为“Excel.xlsx”(“.xlsx”为文件扩展名)，之后所有的操作均基于此文件，否则不得分。操作过程中，除题目要求外不可以随意改变原工作表中素材数据的顺序。2.在工作表“年度销售汇总”右侧插入一个名为“品名”的工作表，按照下列要求对其进行整理完善：①将以逗号“，”分隔的文本文件“品名表.txt”中的数据自A1单元格开始导入到工作表“品名”中。");
                        scorePoint_1.setSolution("步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。（2）步骤1：点击“年度销售汇总”右侧的“插入工作表”按钮，双击新插入工作表的表标签，将标签名修改为“品名”。步骤2：切换到“数据”选项卡，单击“获取外部数据”组中的“自文本”按钮，选中考生文件夹下的“品名表.txt”，点击“导入”。在弹出的对话框中，选择文件类型为“分隔符号”，导入起始行为1，文件原始格式为“Windows(ANSI)”，点击“下一步”。勾选分隔符号为“逗号”，点击“下一步”，点击“完成”。在新弹出的对话框中，点击“确定”。");
                        // This point's weight is 1. Among the forty points, weights are either 1
                        // or 0.5.
                        scorePoint_1.setTotalScore(1);
                        // Every point in this method uses this marking mode. Changing it for one
                        // point makes that point behave differently from all the others.
                        scorePoint_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This template is the message ScorePoint can report when the point fails.
                        // It describes the failure in the task's terms, not the internal check
                        // that ran.
                        scorePoint_1.setWrongInfoTemplet("未找到“品名”表，或者导入“品名”表中的数据不正确。");
                        // result.Add happens after every setter has run, and the score and
                        // messages are read only after that. Keep the setters above the getters
                        // when adding a point. If Add throws, for example on a label already
                        // present, the catch below records it and this point adds no score.
                        this.result.Add("1", scorePoint_1.getResult());
                        // The score is added before the messages are copied. If copying the
                        // messages throws, the point's score is kept, yet the catch still adds an
                        // exception message.
                        this.totalScore += scorePoint_1.getUserScore();
                        // The loop variable hides the field of the same name inside this block.
                        // this.wrongInfo is what reaches the shared JArray. Each string is
                        // appended separately, so messages from all points end up in one flat
                        // array.
                        foreach (string wrongInfo in scorePoint_1.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1异常(" + e.Message + ")"); }
                    //评分点2
                    try
                    {
                        // Point 2 runs the same kind of check as point 1, with the literal
                        // KFRd-25GW/FC23 and the range C2:C151 on the same worksheet. Points 2 to
                        // 4 share one description and one solution string, and differ only in the
                        // check call, weight and template.
                        ScorePoint scorePoint_2 = new ScorePoint(CheckPrs.CheckTextInCells(ref user_doc, ref answer_doc, "品名", "KFRd-25GW/FC23", "C2:C151", CheckPrs.CheckMode.Equal));
                        scorePoint_2.setDescription("2.在工作表“年度销售汇总”右侧插入一个名为“品名”的工作表，按照下列要求对其进行整理完善：……②参照下图示例将“商品名称”分为两列显示，下划线左边为“品牌”、右边为具体的“商品名称”。图示见题目。");
                        scorePoint_2.setSolution("步骤1：选中“品名”工作表中的B列，切换到“数据”选项卡，单击“数据工具”组中的“分列”按钮。在弹出的对话框中，选择文件类型为“分隔符号”，点击“下一步”；在“其他”选项的文本框里输入“_”，点击“下一步”，点击“完成”。将B1中“商品名称”修改为“品牌”，在C1中输入“商品名称”。适当调整列的宽度。");
                        scorePoint_2.setTotalScore(1);
                        scorePoint_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2.setWrongInfoTemplet("“品名”表中“B列”数据未分为两列，或者分为两列后的数据不正确。");
                        this.result.Add("2", scorePoint_2.getResult());
                        this.totalScore += scorePoint_2.getUserScore();
                        foreach (string wrongInfo in scorePoint_2.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2异常(" + e.Message + ")"); }
                    //评分点3
                    try
                    {
                        // Point 3 compares header cell B1 as cell text with the answer, matching
                        // the message for this point.
                        ScorePoint scorePoint_3 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品名", "B1", CheckPrs.CheckMode.Equal, true));
                        // This description repeats point 2's text word for word, as does the
                        // solution below. Points 3 and 4 grade parts of the same task item.
                        scorePoint_3.setDescription("2.在工作表“年度销售汇总”右侧插入一个名为“品名”的工作表，按照下列要求对其进行整理完善：……②参照下图示例将“商品名称”分为两列显示，下划线左边为“品牌”、右边为具体的“商品名称”。图示见题目。");
                        scorePoint_3.setSolution("步骤1：选中“品名”工作表中的B列，切换到“数据”选项卡，单击“数据工具”组中的“分列”按钮。在弹出的对话框中，选择文件类型为“分隔符号”，点击“下一步”；在“其他”选项的文本框里输入“_”，点击“下一步”，点击“完成”。将B1中“商品名称”修改为“品牌”，在C1中输入“商品名称”。适当调整列的宽度。");
                        // Points 3 and 4 carry 0.5 each, so together they weigh the same as point
                        // 2.
                        scorePoint_3.setTotalScore(0.5);
                        scorePoint_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3.setWrongInfoTemplet("“品名”表中“B1”单元格内容未修改为“品牌”。");
                        this.result.Add("3", scorePoint_3.getResult());
                        this.totalScore += scorePoint_3.getUserScore();
                        foreach (string wrongInfo in scorePoint_3.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点3异常(" + e.Message + ")"); }
                    //评分点4
                    try
                    {
                        // This is the same CheckCellText call as point 3, moved to C1. The
                        // trailing true and CheckMode.Equal stay unchanged, so the two header
                        // cells are judged the same way.
                        ScorePoint scorePoint_4 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品名", "C1", CheckPrs.CheckMode.Equal, true));
                        scorePoint_4.setDescription("2.在工作表“年度销售汇总”右侧插入一个名为“品名”的工作表，按照下列要求对其进行整理完善：……②参照下图示例将“商品名称”分为两列显示，下划线左边为“品牌”、右边为具体的“商品名称”。图示见题目。");
                        scorePoint_4.setSolution("步骤1：选中“品名”工作表中的B列，切换到“数据”选项卡，单击“数据工具”组中的“分列”按钮。在弹出的对话框中，选择文件类型为“分隔符号”，点击“下一步”；在“其他”选项的文本框里输入“_”，点击“下一步”，点击“完成”。将B1中“商品名称”修改为“品牌”，在C1中输入“商品名称”。适当调整列的宽度。");
                        scorePoint_4.setTotalScore(0.5);
                        scorePoint_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_4.setWrongInfoTemplet("“品名”表中“C1”单元格内容未设置为“商品名称”。");
                        this.result.Add("4", scorePoint_4.getResult());
                        this.totalScore += scorePoint_4.getUserScore();
                        foreach (string wrongInfo in scorePoint_4.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点4异常(" + e.Message + ")"); }
                    //评分点5
                    try
                    {
                        // Point 5 calls CheckCellConditionalFormattingRuleExtra over C1:C151 with
                        // a null argument and three false flags after the mode. It is the only
                        // point using this method. Its range starts one row above point 2's
                        // C2:C151.
                        ScorePoint scorePoint_5 = new ScorePoint(CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "品名", "C1:C151", CheckPrs.CheckMode.Equal, null, false, false, false));
                        scorePoint_5.setDescription("2.在工作表“年度销售汇总”右侧插入一个名为“品名”的工作表，按照下列要求对其进行整理完善：……③通过设置“条件格式”查找并删除工作表中“商品名称”重复的记录，对于重复信息只保留最前面的一个。");
                        scorePoint_5.setSolution("步骤1：选中“品名”工作表中的C列，切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“突出显示单元格规则”中的“重复值”选项。在弹出的对话框中，点击“确定”。步骤3：选中“品名”工作表中的C列，切换到“数据”选项卡，单击“数据工具”组中的“删除重复项”按钮。在弹出的对话框中，选择“扩展选定区域”，点击“删除重复项”。勾选A、B、C三列，点击“确定”。然后检查一遍，若发现还有重复项，可手动删除。步骤4：选中“品名”工作表区域A1:C1，切换到“数据”选项卡，单击“排序和筛选”组中的“筛选”按钮，然后点击A1表格中的下拉按钮，在下拉列表中，点击“升序”选项。步骤5：点击“品名”工作表中任何一个单元格，切换到“数据”选项卡，单击“连接”组中的“连接”按钮，在弹出的对话框中，选中“品名表”，点击“删除”，点击“确定”，再点击“关闭”。");
                        scorePoint_5.setTotalScore(1);
                        scorePoint_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5.setWrongInfoTemplet("“品名”表“C列”未设置“条件格式”来查找并删除重复值。");
                        this.result.Add("5", scorePoint_5.getResult());
                        this.totalScore += scorePoint_5.getUserScore();
                        foreach (string wrongInfo in scorePoint_5.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点5异常(" + e.Message + ")"); }
                    //评分点7
                    try
                    {
                        // Point 7 reuses CheckCellText on the short range A2:A11 with the same
                        // flag as points 3 and 4, while the template reports a sorting fault. Its
                        // JSON key is "7", directly after "5", because keys follow the block
                        // labels.
                        ScorePoint scorePoint_7 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品名", "A2:A11", CheckPrs.CheckMode.Equal, true));
                        scorePoint_7.setDescription("2.在工作表“年度销售汇总”右侧插入一个名为“品名”的工作表，按照下列要求对其进行整理完善：……④按“商品代码”升序对商品信息进行排列。");
                        scorePoint_7.setSolution("步骤1：选中“品名”工作表区域A1:C1，切换到“数据”选项卡，单击“排序和筛选”组中的“筛选”按钮，然后点击A1表格中的下拉按钮，在下拉列表中，点击“升序”选项。");
                        scorePoint_7.setTotalScore(1);
                        scorePoint_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_7.setWrongInfoTemplet("“品名”表中的数据未按“商品代码”升序排序。");
                        this.result.Add("7", scorePoint_7.getResult());
                        this.totalScore += scorePoint_7.getUserScore();
                        foreach (string wrongInfo in scorePoint_7.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点7异常(" + e.Message + ")"); }
                    //评分点8
                    try
                    {
                        // Point 8 passes only a name and the mode to CheckPrs.CheckConnection.
                        // There is no sheet or range, so the check works from the name alone. The
                        // name differs from the worksheet name used by points 1 to 7.
                        ScorePoint scorePoint_8 = new ScorePoint(CheckPrs.CheckConnection(ref user_doc, ref answer_doc, "品名表", CheckPrs.CheckMode.Equal));
                        scorePoint_8.setDescription("2.在工作表“年度销售汇总”右侧插入一个名为“品名”的工作表，按照下列要求对其进行整理完善：……⑤删除与源数据“品名表.txt”的链接。");
                        scorePoint_8.setSolution("步骤1：点击“品名”工作表中任何一个单元格，切换到“数据”选项卡，单击“连接”组中的“连接”按钮，在弹出的对话框中，选中“品名表”，点击“删除”，点击“确定”，再点击“关闭”。");
                        scorePoint_8.setTotalScore(0.5);
                        scorePoint_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_8.setWrongInfoTemplet("“品名”表未删除与“品名表.txt”的链接。");
                        this.result.Add("8", scorePoint_8.getResult());
                        this.totalScore += scorePoint_8.getUserScore();
                        foreach (string wrongInfo in scorePoint_8.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点8异常(" + e.Message + ")"); }
                    //评分点9
                    try
                    {
                        // Point 9 calls CheckCellAlignment on the title row A1:L1 of the second
                        // worksheet with two true flags. This is the first point that reads that
                        // sheet, and points 9 to 22 all target it.
                        ScorePoint scorePoint_9 = new ScorePoint(CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "年度销售汇总", "A1:L1", CheckPrs.CheckMode.Equal, true, true));
                        scorePoint_9.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：①将A1单元格中的标题内容在表格数据上方“跨列居中”，并应用“标题1”单元格样式。");
                        scorePoint_9.setSolution("步骤1：选中“年度销售汇总”工作表区域A1:L1，切换到“开始”选项卡，单击“对齐方式”组中的对话框启动器，在弹出的对话框中，设置对齐方式为“跨列居中”，点击“确定”。再单击“样式”组中的“单元格样式”下拉按钮，在下拉列表中，选择“标题1”样式。");
                        scorePoint_9.setTotalScore(0.5);
                        scorePoint_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_9.setWrongInfoTemplet("“年度销售汇总”表中，A1单元格中的标题内容未“跨列居中”。");
                        this.result.Add("9", scorePoint_9.getResult());
                        this.totalScore += scorePoint_9.getUserScore();
                        foreach (string wrongInfo in scorePoint_9.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点9异常(" + e.Message + ")"); }
                    //评分点10
                    try
                    {
                        // Point 10 checks the same A1:L1 range as point 9, but with
                        // CheckCellStyleName. Both points use one description and one solution and
                        // carry 0.5 each, so the title item is worth 1 in total.
                        ScorePoint scorePoint_10 = new ScorePoint(CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "年度销售汇总", "A1:L1", CheckPrs.CheckMode.Equal));
                        scorePoint_10.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：①将A1单元格中的标题内容在表格数据上方“跨列居中”，并应用“标题1”单元格样式。");
                        scorePoint_10.setSolution("步骤1：选中“年度销售汇总”工作表区域A1:L1，切换到“开始”选项卡，单击“对齐方式”组中的对话框启动器，在弹出的对话框中，设置对齐方式为“跨列居中”，点击“确定”。再单击“样式”组中的“单元格样式”下拉按钮，在下拉列表中，选择“标题1”样式。");
                        scorePoint_10.setTotalScore(0.5);
                        scorePoint_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_10.setWrongInfoTemplet("“年度销售汇总”表中，标题行的样式未设置为“标题1”。");
                        this.result.Add("10", scorePoint_10.getResult());
                        this.totalScore += scorePoint_10.getUserScore();
                        foreach (string wrongInfo in scorePoint_10.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点10异常(" + e.Message + ")"); }
                    //评分点11
                    try
                    {
                        // CheckCellNumberingFormatCode is called with two null arguments. The
                        // casts to List<string> and string pin the call to the overload whose
                        // parameters have those types, which a bare null could not select when
                        // several overloads accept references. Keep the casts if those overloads
                        // stay.
                        ScorePoint scorePoint_11 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "年度销售汇总", "A4:A10", CheckPrs.CheckMode.Equal, (List<string>)null, (string)null));
                        scorePoint_11.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……②令“序号”列中的序号以“0001”式的格式显示，但仍需保持可参与计算的数值格式。");
                        scorePoint_11.setSolution("步骤2：选中“年度销售汇总”工作表A列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，点击“自定义”，选中“类型”中的“0”，将其修改为“0000”，点击“确定”。");
                        scorePoint_11.setTotalScore(1);
                        scorePoint_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_11.setWrongInfoTemplet("“年度销售汇总”表中，A列单元格的单元格格式设置错误。");
                        this.result.Add("11", scorePoint_11.getResult());
                        this.totalScore += scorePoint_11.getUserScore();
                        foreach (string wrongInfo in scorePoint_11.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点11异常(" + e.Message + ")"); }
                    //评分点12
                    try
                    {
                        // Points 12 to 17 use the same CheckCellText call with the true flag,
                        // changing only the column: C, D, E, J, K, L. Each covers rows 2 to 10 and
                        // weighs 1, so together these six give 6 of the 30 total weight.
                        ScorePoint scorePoint_12 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "C2:C10", CheckPrs.CheckMode.Equal, true));
                        scorePoint_12.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……③自工作表“品名”中获取与商品代码相对应的“品牌”及“商品名称”依次填入C列和D列。");
                        scorePoint_12.setSolution("步骤1：选中“年度销售汇总”工作表C4单元格，输入公式“=VLOOKUP(B4,品名!A$2:C$151,2,0)”。选中C4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中“年度销售汇总”工作表D4单元格，输入公式“=VLOOKUP(B4,品名!A$2:C$151,3,0)”，选中D4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorePoint_12.setTotalScore(1);
                        scorePoint_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_12.setWrongInfoTemplet("“年度销售汇总”表中，C列单元格中的内容设置错误。");
                        this.result.Add("12", scorePoint_12.getResult());
                        this.totalScore += scorePoint_12.getUserScore();
                        foreach (string wrongInfo in scorePoint_12.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点12异常(" + e.Message + ")"); }
                    //评分点13
                    try
                    {
                        // This is the column D counterpart of point 12, with the same description
                        // and solution. The two points grade the two lookup columns of one task
                        // item.
                        ScorePoint scorePoint_13 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "D2:D10", CheckPrs.CheckMode.Equal, true));
                        scorePoint_13.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……③自工作表“品名”中获取与商品代码相对应的“品牌”及“商品名称”依次填入C列和D列。");
                        scorePoint_13.setSolution("步骤1：选中“年度销售汇总”工作表C4单元格，输入公式“=VLOOKUP(B4,品名!A$2:C$151,2,0)”。选中C4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中“年度销售汇总”工作表D4单元格，输入公式“=VLOOKUP(B4,品名!A$2:C$151,3,0)”，选中D4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorePoint_13.setTotalScore(1);
                        scorePoint_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_13.setWrongInfoTemplet("“年度销售汇总”表中，D列单元格中的内容设置错误。");
                        this.result.Add("13", scorePoint_13.getResult());
                        this.totalScore += scorePoint_13.getUserScore();
                        foreach (string wrongInfo in scorePoint_13.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点13异常(" + e.Message + ")"); }
                    //评分点14
                    try
                    {
                        // Column E gets its own point. The formula in the solution text is only
                        // shown to the user and is never evaluated by this method.
                        ScorePoint scorePoint_14 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "E2:E10", CheckPrs.CheckMode.Equal, true));
                        scorePoint_14.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……④商品代码的前两位字母代表了商品的类别。按照下列对应关系,在E列中填入与商品代码相适应的商品类别。关系表见题目。");
                        scorePoint_14.setSolution("步骤1：选中“年度销售汇总”工作表E4单元格，输入公式“=IF(MID(B4,1,2)=\"WM\",\"洗衣机\",IF(MID(B4,1,2)=\"WH\",\"热水器\",IF(MID(B4,1,2)=\"RF\",\"冰箱\",IF(MID(B4,1,2)=\"AC\",\"空调\",IF(MID(B4,1,2)=\"TV\",\"电视\",\"计算机\")))))”，选中E4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorePoint_14.setTotalScore(1);
                        scorePoint_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_14.setWrongInfoTemplet("“年度销售汇总”表中，E列单元格中的内容设置错误。");
                        this.result.Add("14", scorePoint_14.getResult());
                        this.totalScore += scorePoint_14.getUserScore();
                        foreach (string wrongInfo in scorePoint_14.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点14异常(" + e.Message + ")"); }
                    //评分点15
                    try
                    {
                        // Column J is checked by text here, and by number format in point 18
                        // further down. The column therefore contributes to two separate points.
                        ScorePoint scorePoint_15 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "J2:J10", CheckPrs.CheckMode.Equal, true));
                        scorePoint_15.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……⑤在J例中填入销售单价，每种商品的销售单价可从工作簿“价格表.xlsx”中的“单价”表中获取。");
                        scorePoint_15.setSolution("步骤1：选中“年度销售汇总”工作表J4单元格，切换到“公式”选项卡，单击“插入函数”按钮，在弹出的对话框中找到VLOOKUP函数，点击“确定”。在弹出的“函数参数”对话框中，“Lookup_value”输入“B4”，“Table_array”输入“[价格表.xlsx]单价!$A$2:$B$152”，“Col_index_num”输入“2”，“Range_lookup”输入“0”，点击“确定”。选中J4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorePoint_15.setTotalScore(1);
                        scorePoint_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_15.setWrongInfoTemplet("“年度销售汇总”表中，J列单元格中的内容设置错误。");
                        this.result.Add("15", scorePoint_15.getResult());
                        this.totalScore += scorePoint_15.getUserScore();
                        foreach (string wrongInfo in scorePoint_15.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点15异常(" + e.Message + ")"); }
                    //评分点16
                    try
                    {
                        // Column K is checked the same way. Its text check here and its
                        // number-format check in point 19 are independent, so one can pass while
                        // the other fails.
                        ScorePoint scorePoint_16 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "K2:K10", CheckPrs.CheckMode.Equal, true));
                        scorePoint_16.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……⑥根据公式“销售额=销量*销售单价”计算出每种商品的销售额并填入K列中。");
                        scorePoint_16.setSolution("步骤1：选中“年度销售汇总”工作表K4单元格，输入公式“=I4*J4”。并选中K4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorePoint_16.setTotalScore(1);
                        scorePoint_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_16.setWrongInfoTemplet("“年度销售汇总”表中，K列单元格中的内容设置错误。");
                        this.result.Add("16", scorePoint_16.getResult());
                        this.totalScore += scorePoint_16.getUserScore();
                        foreach (string wrongInfo in scorePoint_16.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点16异常(" + e.Message + ")"); }
                    //评分点17
                    try
                    {
                        // Column L closes the group of six text checks. Point 20 covers its number
                        // format.
                        ScorePoint scorePoint_17 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "L2:L10", CheckPrs.CheckMode.Equal, true));
                        scorePoint_17.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……⑦根据公式“进货成本=销量*进价”计算出每种商品的进货成本填入L列中。其中进价可从工作簿“价格表.xlsx”中的“进价”表中获取。");
                        scorePoint_17.setSolution("步骤1：选中“年度销售汇总”工作表L4单元格，切换到“公式”选项卡，单击“插入函数”按钮，在弹出的对话框中找到VLOOKUP函数，点击“确定”。在弹出的“函数参数”对话框中，“Lookup_value”输入“B4”，“Table_array”输入“[价格表.xlsx]进价!$A$2:$B$151”，“Col_index_num”输入“2”，“Range_lookup”输入“0”，点击“确定”后，即可得到商品进价。选中L4单元格，再在已有的公式后添加“*I4”，按回车键确认输入。选中L4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorePoint_17.setTotalScore(1);
                        scorePoint_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_17.setWrongInfoTemplet("“年度销售汇总”表中，L列单元格中的内容设置错误。");
                        this.result.Add("17", scorePoint_17.getResult());
                        this.totalScore += scorePoint_17.getUserScore();
                        foreach (string wrongInfo in scorePoint_17.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点17异常(" + e.Message + ")"); }
                    //评分点18
                    try
                    {
                        // Points 18 to 20 use the same cast-null overload as point 11, over rows 4
                        // to 10 of columns J, K and L. They share one description and one solution
                        // text, and weigh 1 each.
                        ScorePoint scorePoint_18 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "年度销售汇总", "J4:J10", CheckPrs.CheckMode.Equal, (List<string>)null, (string)null));
                        scorePoint_18.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……⑧将单价、销售额和进货成本3列数据设为保留两位小数、使用千位分隔的数值格式；为整个数据区域套用一个表格格式，并适当加大行高、调整各列列宽以使数据显示完整。");
                        scorePoint_18.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。");
                        scorePoint_18.setTotalScore(1);
                        scorePoint_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_18.setWrongInfoTemplet("“年度销售汇总”表中，J列单元格未保留两位小数、或使用千位分隔。");
                        this.result.Add("18", scorePoint_18.getResult());
                        this.totalScore += scorePoint_18.getUserScore();
                        foreach (string wrongInfo in scorePoint_18.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点18异常(" + e.Message + ")"); }
                    //评分点19
                    try
                    {
                        // This is the column K copy of point 18, with a different range and
                        // template. The arguments after the mode are identical.
                        ScorePoint scorePoint_19 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "年度销售汇总", "K4:K10", CheckPrs.CheckMode.Equal, (List<string>)null, (string)null));
                        scorePoint_19.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……⑧将单价、销售额和进货成本3列数据设为保留两位小数、使用千位分隔的数值格式；为整个数据区域套用一个表格格式，并适当加大行高、调整各列列宽以使数据显示完整。");
                        scorePoint_19.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。");
                        scorePoint_19.setTotalScore(1);
                        scorePoint_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_19.setWrongInfoTemplet("“年度销售汇总”表中，K列单元格未保留两位小数、或使用千位分隔。");
                        this.result.Add("19", scorePoint_19.getResult());
                        this.totalScore += scorePoint_19.getUserScore();
                        foreach (string wrongInfo in scorePoint_19.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点19异常(" + e.Message + ")"); }
                    //评分点20
                    try
                    {
                        // This is the column L copy of point 18. Any change to the format check
                        // should be applied to all three points to keep them consistent.
                        ScorePoint scorePoint_20 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "年度销售汇总", "L4:L10", CheckPrs.CheckMode.Equal, (List<string>)null, (string)null));
                        scorePoint_20.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……⑧将单价、销售额和进货成本3列数据设为保留两位小数、使用千位分隔的数值格式；为整个数据区域套用一个表格格式，并适当加大行高、调整各列列宽以使数据显示完整。");
                        scorePoint_20.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。");
                        scorePoint_20.setTotalScore(1);
                        scorePoint_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_20.setWrongInfoTemplet("“年度销售汇总”表中，L列单元格未保留两位小数、或使用千位分隔。");
                        this.result.Add("20", scorePoint_20.getResult());
                        this.totalScore += scorePoint_20.getUserScore();
                        foreach (string wrongInfo in scorePoint_20.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点20异常(" + e.Message + ")"); }
                    //评分点21
                    try
                    {
                        // This is the only point that uses CheckMode.Has; every other point passes
                        // CheckMode.Equal. Its range A3:L374 is far larger than the A1:L1 and row
                        // 4 to 10 ranges used elsewhere on this sheet.
                        ScorePoint scorePoint_21 = new ScorePoint(CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "年度销售汇总", "A3:L374", CheckPrs.CheckMode.Has));
                        scorePoint_21.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……⑧将单价、销售额和进货成本3列数据设为保留两位小数、使用千位分隔的数值格式；为整个数据区域套用一个表格格式，并适当加大行高、调整各列列宽以使数据显示完整。");
                        scorePoint_21.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。步骤3：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“单元格”组中的“格式”下拉按钮，在下拉列表中，点击“行高”选项，在弹出的对话框中，输入适当的行高数，点击“确定”。再单击“单元格”组中的“格式”下拉按钮，在下拉列表中，点击“自动调整列宽”选项。");
                        scorePoint_21.setTotalScore(0.5);
                        scorePoint_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_21.setWrongInfoTemplet("“年度销售汇总”表未套用一种表格样式。");
                        this.result.Add("21", scorePoint_21.getResult());
                        this.totalScore += scorePoint_21.getUserScore();
                        foreach (string wrongInfo in scorePoint_21.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点21异常(" + e.Message + ")"); }
                    //评分点22
                    try
                    {
                        // CheckPaneFrozen receives only the worksheet and the mode. No cell
                        // address is passed here, so the freeze position described in the task
                        // text (rows 1–3, columns A–D, split at E4) is not stated in this call.
                        ScorePoint scorePoint_22 = new ScorePoint(CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "年度销售汇总", CheckPrs.CheckMode.Equal));
                        scorePoint_22.setDescription("3.按照下列要求对工作表“年度销售汇总”中的数据进行修饰、完善：……⑨锁定工作表的1-3行和A-D列，使之始终可见。");
                        scorePoint_22.setSolution("步骤1：选中“年度销售汇总”工作表E4单元格，切换到“视图”选项卡，单击“窗口”组中的“冻结窗格”下拉按钮，在下拉列表中，点击“冻结拆分窗格”选项。");
                        scorePoint_22.setTotalScore(1);
                        scorePoint_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_22.setWrongInfoTemplet("“年度销售汇总”表中，未锁定1-3行和A-D列。");
                        this.result.Add("22", scorePoint_22.getResult());
                        this.totalScore += scorePoint_22.getUserScore();
                        foreach (string wrongInfo in scorePoint_22.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点22异常(" + e.Message + ")"); }
                    //评分点23
                    try
                    {
                        // Point 23 begins the block for the third worksheet, which runs through
                        // point 41. It calls CheckPivotTableLocation with an empty string and two
                        // false flags. Its solution text is the only full one in that block;
                        // points 24 to 41 set a short string that refers back to it.
                        ScorePoint scorePoint_23 = new ScorePoint(CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "透视分析", "", false, false, CheckPrs.CheckMode.Equal));
                        scorePoint_23.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_23.setSolution("步骤1：打开考生文件夹下的“数据透视示例.jpg”示例图片，根据示例图片完成题目要求。在“年度销售汇总”工作表中，切换到“插入”选项卡，单击“表格”组中的“数据透视表”下拉按钮，在下拉列表中，点击“数据透视表”选项。在弹出的对话框中，点击“确定”。步骤2：将光标放到新建的数据透视表的表标签上，单击鼠标右键，在弹出的下拉列表中，点击“重命名”，将表标签名修改为“透视分析”。步骤3：在数据透视表区域中，单击鼠标右键，在下拉列表中，选择“数据透视表选项”，在弹出的对话框中，勾选“显示”中的“经典数据透视表布局”，点击“确定”。步骤4：将“数据透视表字段列表”中的“商品类别”拖动到报表筛选字段处，将“销售渠道”和“分部”拖到行标签字段处，将“销售日期”拖动到列标签字段处。步骤5：选中数据透视表中任一日期，单击鼠标右键，在下拉列表中，点击“创建组”选项，在弹出的对话框中，设置步长为“月”，点击“确定”。单击“销售日期”中的筛选按钮，在下拉列表中，勾选“1月”、“2月”、“3月”三个月，点击“确定”，并将“销售额”和“进货成本”拖到数值字段中。步骤6：选中数据透视表中任一单元格，切换到“数据透视表工具|选项”选项卡，单击“计算”组中的“域、项目和集”下拉按钮，在下拉列表中，点击“计算字段”选项。在弹出的对话框中，设置名称为“毛利”，通过插入字段，在公式文本框中插入公式为“=销售额-进货成本”，点击“确定”。步骤7：参考示例图片，选中任一单元格，单击鼠标右键，在下拉列表中，点击“数据透视表选项”。在弹出的对话框中，勾选“布局和格式”下的“合并且居中排列带标签的单元格”选项，点击“确定”。步骤8：选中数据透视表中的D3单元格，在编辑栏中输入“销售情况”。步骤9：选中数据透视表中的C5单元格，在编辑栏中输入“销售额”，再同时按住Alt+Enter键，实现强制换行，然后输入“(千元)”。用同样的方式，参照样例，逐一修改其他需要修改的地方。步骤10：选中数据透视表中C到N列，切换到“开始”选项卡，单击“数字”组中对话框启动器，在弹出的对话框中，点击“数值”选项，勾选“千位分隔符”选项。再点击“自定义”，找到“#,##0.00;[红色]-#,##0.00”，将其更改为“#,##0.00,;#,##0.00”，点击“确定”。步骤11：切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，为表格套用与参考样例相同的表格样式。步骤12：切换到“年度销售汇总”工作表，切换到“数据”选项卡，单击“排序和筛选”组中的“排序”按钮，在弹出的对话框中，在“次序”下拉列表中选择“自定义序列”。在新弹出的对话框中，输入“北京总公司,长沙分公司,重庆分公司,广州分公司,南宁分公司,上海分公司,郑州分公司”，点击“添加”，再点击“确定”，最后点击“取消”。步骤13：切换到“透视分析”工作表，双击“分部”，在弹出的对话框中，勾选“在手动筛选中包含新项目”，点击“确定”。步骤14：点击数据透视表B列中“分部”筛选按钮，选择“升序”选项。然后点击数据透视表B列中“分部”筛选按钮，在下拉列表中，点击“其他排序选项”。在弹出的对话框中，单击“其他选项”，取消勾选“每次更新报表时自动排序”在“主关键字排序次序”下拉列表中选择“北京总公司,长沙分公司,重庆分公司,广州分公司,南宁分公司,上海分公司,郑州分公司”，选择“方法”中的“字母排序”，点击“确定”。步骤15：选中A1单元格，切换到“开始”选项卡，在“字体”组中，为其应用“加粗”的效果。参考示例图，为数据透视表应用框线。步骤16：完成所有操作后，保存“Excel.xlsx”并关闭。");
                        scorePoint_23.setTotalScore(1);
                        scorePoint_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_23.setWrongInfoTemplet("“透视分析”表中的数据透视表的行列数不正确。");
                        this.result.Add("23", scorePoint_23.getResult());
                        this.totalScore += scorePoint_23.getUserScore();
                        foreach (string wrongInfo in scorePoint_23.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点23异常(" + e.Message + ")"); }
                    //评分点24
                    try
                    {
                        // The two integers here are 1 and 1. In points 24 and 25 the second
                        // integer moves from 1 to 2 while the first stays 1, matching the
                        // templates that name the first and second row label.
                        ScorePoint scorePoint_24 = new ScorePoint(CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        scorePoint_24.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        // This short solution string is shown in place of a repeat of point 23's
                        // long solution. Every point from 24 to 41 sets the same string.
                        scorePoint_24.setSolution("同上。");
                        scorePoint_24.setTotalScore(1);
                        scorePoint_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_24.setWrongInfoTemplet("“透视分析”表中，透视分析表的第一个行标签不是“销售渠道”。");
                        this.result.Add("24", scorePoint_24.getResult());
                        this.totalScore += scorePoint_24.getUserScore();
                        foreach (string wrongInfo in scorePoint_24.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点24异常(" + e.Message + ")"); }
                    //评分点25
                    try
                    {
                        // This matches point 24 except that the second integer is 2. That means
                        // the position within the row fields, not the pivot table argument, is
                        // what changes.
                        ScorePoint scorePoint_25 = new ScorePoint(CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "透视分析", 1, 2, CheckPrs.CheckMode.Equal));
                        scorePoint_25.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_25.setSolution("同上。");
                        scorePoint_25.setTotalScore(1);
                        scorePoint_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_25.setWrongInfoTemplet("“透视分析”表中，透视分析表的第二个行标签不是“分部”。");
                        this.result.Add("25", scorePoint_25.getResult());
                        this.totalScore += scorePoint_25.getUserScore();
                        foreach (string wrongInfo in scorePoint_25.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点25异常(" + e.Message + ")"); }
                    //评分点26
                    try
                    {
                        // The column-field check uses the same (1, 1) integer pair as point 24 and
                        // weighs 0.5.
                        ScorePoint scorePoint_26 = new ScorePoint(CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        scorePoint_26.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_26.setSolution("同上。");
                        scorePoint_26.setTotalScore(0.5);
                        scorePoint_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_26.setWrongInfoTemplet("“透视分析”表中，透视分析表的“列标签”区域内的字段不是“销售日期”。");
                        this.result.Add("26", scorePoint_26.getResult());
                        this.totalScore += scorePoint_26.getUserScore();
                        foreach (string wrongInfo in scorePoint_26.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点26异常(" + e.Message + ")"); }
                    //评分点27
                    try
                    {
                        // The page-field check uses the same (1, 1) pair. Points 26 and 27 each
                        // weigh 0.5, half of each row-field point.
                        ScorePoint scorePoint_27 = new ScorePoint(CheckPrs.CheckPivotTablePageField(ref user_doc, ref answer_doc, "透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        scorePoint_27.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_27.setSolution("同上。");
                        scorePoint_27.setTotalScore(0.5);
                        scorePoint_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_27.setWrongInfoTemplet("“透视分析”表中，透视分析表的“报表筛选”区域内的字段不是“商品类别”。");
                        this.result.Add("27", scorePoint_27.getResult());
                        this.totalScore += scorePoint_27.getUserScore();
                        foreach (string wrongInfo in scorePoint_27.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点27异常(" + e.Message + ")"); }
                    //评分点28
                    try
                    {
                        // Points 28 to 30 call CheckPivotTableDataField with a trailing null and a
                        // second integer of 1, 2 and 3 in turn. Each of the three data fields is
                        // scored separately at 0.5.
                        ScorePoint scorePoint_28 = new ScorePoint(CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "透视分析", 1, 1, CheckPrs.CheckMode.Equal, null));
                        scorePoint_28.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_28.setSolution("同上。");
                        scorePoint_28.setTotalScore(0.5);
                        scorePoint_28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_28.setWrongInfoTemplet("“透视分析”表中，透视分析表中数值域内的第一个字段是否为“销售额”。");
                        this.result.Add("28", scorePoint_28.getResult());
                        this.totalScore += scorePoint_28.getUserScore();
                        foreach (string wrongInfo in scorePoint_28.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点28异常(" + e.Message + ")"); }
                    //评分点29
                    try
                    {
                        // The second integer is 2 here, paired with the template that names the
                        // second value field.
                        ScorePoint scorePoint_29 = new ScorePoint(CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "透视分析", 1, 2, CheckPrs.CheckMode.Equal, null));
                        scorePoint_29.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_29.setSolution("同上。");
                        scorePoint_29.setTotalScore(0.5);
                        scorePoint_29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_29.setWrongInfoTemplet("“透视分析”表中，透视分析表中数值域内的第二个字段不是“进货成本”。");
                        this.result.Add("29", scorePoint_29.getResult());
                        this.totalScore += scorePoint_29.getUserScore();
                        foreach (string wrongInfo in scorePoint_29.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点29异常(" + e.Message + ")"); }
                    //评分点30
                    try
                    {
                        // The second integer is 3, for the third value field. The template for
                        // this point names a custom field, yet the call is shaped the same as
                        // points 28 and 29.
                        ScorePoint scorePoint_30 = new ScorePoint(CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "透视分析", 1, 3, CheckPrs.CheckMode.Equal, null));
                        scorePoint_30.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_30.setSolution("同上。");
                        scorePoint_30.setTotalScore(0.5);
                        scorePoint_30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_30.setWrongInfoTemplet("“透视分析”表中，透视分析表中数值域内的第三个字段未自定义为“毛利”。");
                        this.result.Add("30", scorePoint_30.getResult());
                        this.totalScore += scorePoint_30.getUserScore();
                        foreach (string wrongInfo in scorePoint_30.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点30异常(" + e.Message + ")"); }
                    //评分点31
                    try
                    {
                        // The group check receives a field name and the number 1 rather than a
                        // cell range. It is the only point that identifies its target by field
                        // name.
                        ScorePoint scorePoint_31 = new ScorePoint(CheckPrs.CheckPivotTableFieldGroupInCacheField(ref user_doc, ref answer_doc, "透视分析", "销售日期", 1, CheckPrs.CheckMode.Equal));
                        scorePoint_31.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_31.setSolution("同上。");
                        scorePoint_31.setTotalScore(0.5);
                        scorePoint_31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_31.setWrongInfoTemplet("“透视分析”表中，透视分析表中列标签“销售日期”未设置“按月”分组。");
                        this.result.Add("31", scorePoint_31.getResult());
                        this.totalScore += scorePoint_31.getUserScore();
                        foreach (string wrongInfo in scorePoint_31.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点31异常(" + e.Message + ")"); }
                    //评分点32
                    try
                    {
                        // Point 32 checks merging over A6:A12 and weighs 1. Its template refers to
                        // a pivot option, not to the cell range.
                        ScorePoint scorePoint_32 = new ScorePoint(CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "透视分析", "A6:A12", CheckPrs.CheckMode.Equal));
                        scorePoint_32.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_32.setSolution("同上。");
                        scorePoint_32.setTotalScore(1);
                        scorePoint_32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_32.setWrongInfoTemplet("“透视分析”表中，未在“数据透视表选项”内勾选“合并且居中排列带标签的单元格”选项。");
                        this.result.Add("32", scorePoint_32.getResult());
                        this.totalScore += scorePoint_32.getUserScore();
                        foreach (string wrongInfo in scorePoint_32.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点32异常(" + e.Message + ")"); }
                    //评分点33
                    try
                    {
                        // Points 33 to 37 each call CheckCellText on one cell (D3, C5, D5, E5, C6)
                        // with the true flag and weigh 0.5 each. Together they make up 2.5 of the
                        // total.
                        ScorePoint scorePoint_33 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "D3", CheckPrs.CheckMode.Equal, true));
                        scorePoint_33.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_33.setSolution("同上。");
                        scorePoint_33.setTotalScore(0.5);
                        scorePoint_33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_33.setWrongInfoTemplet("“透视分析”表中，透视分析表中“D3”单元格的内容未修改为“销售情况”。");
                        this.result.Add("33", scorePoint_33.getResult());
                        this.totalScore += scorePoint_33.getUserScore();
                        foreach (string wrongInfo in scorePoint_33.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点33异常(" + e.Message + ")"); }
                    //评分点34
                    try
                    {
                        // C5 is one of the three header cells in row 5 that are checked one by
                        // one, together with D5 and E5 below.
                        ScorePoint scorePoint_34 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "C5", CheckPrs.CheckMode.Equal, true));
                        scorePoint_34.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_34.setSolution("同上。");
                        scorePoint_34.setTotalScore(0.5);
                        scorePoint_34.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_34.setWrongInfoTemplet("“透视分析”表中，透视分析表中C5单元格的内容未修改为“销售额（千元）”。");
                        this.result.Add("34", scorePoint_34.getResult());
                        this.totalScore += scorePoint_34.getUserScore();
                        foreach (string wrongInfo in scorePoint_34.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点34异常(" + e.Message + ")"); }
                    //评分点35
                    try
                    {
                        // D5 is checked independently, so a user can earn this point without
                        // earning point 34 for C5.
                        ScorePoint scorePoint_35 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "D5", CheckPrs.CheckMode.Equal, true));
                        scorePoint_35.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_35.setSolution("同上。");
                        scorePoint_35.setTotalScore(0.5);
                        scorePoint_35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_35.setWrongInfoTemplet("“透视分析”表中，透视分析表中D5单元格的内容未修改为“进货成本（千元）”。");
                        this.result.Add("35", scorePoint_35.getResult());
                        this.totalScore += scorePoint_35.getUserScore();
                        foreach (string wrongInfo in scorePoint_35.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点35异常(" + e.Message + ")"); }
                    //评分点36
                    try
                    {
                        // E5 completes the three row-5 header checks. Its template text includes a
                        // stray comma, but that string is message text only.
                        ScorePoint scorePoint_36 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "E5", CheckPrs.CheckMode.Equal, true));
                        scorePoint_36.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_36.setSolution("同上。");
                        scorePoint_36.setTotalScore(0.5);
                        scorePoint_36.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_36.setWrongInfoTemplet("“透视分析”表中，透视分析表中,E5单元格的内容未修改为“毛利（千元）”。");
                        this.result.Add("36", scorePoint_36.getResult());
                        this.totalScore += scorePoint_36.getUserScore();
                        foreach (string wrongInfo in scorePoint_36.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点36异常(" + e.Message + ")"); }
                    //评分点37
                    try
                    {
                        // Point 37 checks only the text of C6. Its template speaks of a number
                        // format across a larger area.
                        ScorePoint scorePoint_37 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "C6", CheckPrs.CheckMode.Equal, true));
                        scorePoint_37.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_37.setSolution("同上。");
                        scorePoint_37.setTotalScore(0.5);
                        scorePoint_37.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_37.setWrongInfoTemplet("“透视分析”表中，透视分析表中,C6:N22单元格区域数字格式显示错误。");
                        this.result.Add("37", scorePoint_37.getResult());
                        this.totalScore += scorePoint_37.getUserScore();
                        foreach (string wrongInfo in scorePoint_37.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点37异常(" + e.Message + ")"); }
                    //评分点38
                    try
                    {
                        // CheckPivotTableStyle receives pivot table argument 1 and the flags true,
                        // false, false. The description only asks for a changed style, and the
                        // template speaks of matching the sample.
                        ScorePoint scorePoint_38 = new ScorePoint(CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "透视分析", 1, CheckPrs.CheckMode.Equal, true, false, false));
                        scorePoint_38.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_38.setSolution("同上。");
                        scorePoint_38.setTotalScore(0.5);
                        scorePoint_38.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_38.setWrongInfoTemplet("“透视分析”表中，透视分析表未应用与示例相同的样式。");
                        this.result.Add("38", scorePoint_38.getResult());
                        this.totalScore += scorePoint_38.getUserScore();
                        foreach (string wrongInfo in scorePoint_38.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点38异常(" + e.Message + ")"); }
                    //评分点39
                    try
                    {
                        // B6:B12 is the same row span as the merge check of point 32, here in
                        // column B. The check is on cell text and weighs 1.
                        ScorePoint scorePoint_39 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "B6:B12", CheckPrs.CheckMode.Equal, true));
                        scorePoint_39.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_39.setSolution("同上。");
                        scorePoint_39.setTotalScore(1);
                        scorePoint_39.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_39.setWrongInfoTemplet("“透视分析”表中，透视分析表布局错误，或者B列的分部名称未按汉字的字母顺序升序排列。");
                        this.result.Add("39", scorePoint_39.getResult());
                        this.totalScore += scorePoint_39.getUserScore();
                        foreach (string wrongInfo in scorePoint_39.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点39异常(" + e.Message + ")"); }
                    //评分点40
                    try
                    {
                        // Point 40 calls CheckCellFontBold on A1 of the pivot sheet. It is the
                        // only bold check in this method.
                        ScorePoint scorePoint_40 = new ScorePoint(CheckPrs.CheckCellFontBold(ref user_doc, ref answer_doc, "透视分析", "A1", CheckPrs.CheckMode.Equal));
                        scorePoint_40.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_40.setSolution("同上。");
                        scorePoint_40.setTotalScore(0.5);
                        scorePoint_40.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_40.setWrongInfoTemplet("“透视分析”表中，A1单元格文本未加粗。");
                        this.result.Add("40", scorePoint_40.getResult());
                        this.totalScore += scorePoint_40.getUserScore();
                        foreach (string wrongInfo in scorePoint_40.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点40异常(" + e.Message + ")"); }
                    //评分点41
                    try
                    {
                        // The last point calls CheckCellHasBorder on C3:N3 and weighs 0.5. After
                        // its catch, control reaches the Close calls whether each point succeeded
                        // or threw.
                        ScorePoint scorePoint_41 = new ScorePoint(CheckPrs.CheckCellHasBorder(ref user_doc, ref answer_doc, "透视分析", "C3:N3", CheckPrs.CheckMode.Equal));
                        scorePoint_41.setDescription("4.参照考生文件夹下的“数据透视示例.jpg”,以“年度销售汇总”为数据源，自新工作表“透视分析”的A3单元格开始创建数据透视表，要求如下：①透视表结构、以及各行数据的列标题应与示例完全相同，不得多列或少列。②透视结果应该可以方便地筛选不同的商品类别的销售情况。③B列的分部名称按汉字的字母顺序升序排列。④通过设置各列数据的数字格式，使得结果以千元为单位显示，且保留两位小数，但不得改变各数据的原始值。⑤适当改变透视表样式。");
                        scorePoint_41.setSolution("同上。");
                        scorePoint_41.setTotalScore(0.5);
                        scorePoint_41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_41.setWrongInfoTemplet("“透视分析”表中，C3:N5单元格未设置边框，或者边框设置错误。");
                        this.result.Add("41", scorePoint_41.getResult());
                        this.totalScore += scorePoint_41.getUserScore();
                        foreach (string wrongInfo in scorePoint_41.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrongInfo);
                        }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点41异常(" + e.Message + ")"); }

                    //关闭文档
                    this.answer_doc.Close();
                    // Setting the field to null after Close stops any later code on this instance
                    // from using the closed document.
                    this.answer_doc = null;
                }

                //关闭文档
                this.user_doc.Close();
                // The user document is closed whether or not the answer document opened. It is
                // closed last because it was opened first and every point needed it.
                this.user_doc = null;
            }


            //Output Result
            if (result.HasValues)
            {
                // data appears only if at least one point stored a result. If every point threw,
                // there is no data, but WrongInfo holds one exception message per point.
                results.Add("data", result);
            }

            // Open errors are reported even when grading went ahead, so a caller may see both data
            // and OpenDocErrors in one result.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            // This array mixes ScorePoint messages with the exception messages from the catch
            // blocks, in the order the points ran.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Score is always present. It is 0 when nothing was opened or graded, and otherwise it
            // is the running sum. For example, if every point added its full weight, the sum would
            // be 30. A point that threw before its += adds nothing.
            results.Add("Score", totalScore);

            // The same JObject is returned, not a copy. Its nested data and WrongInfo members are
            // the instance fields themselves.
            return results;
        }
    }
}
