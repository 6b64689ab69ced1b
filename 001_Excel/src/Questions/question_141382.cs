/*
 * Grades one spreadsheet exercise. It opens the candidate's workbook and a reference workbook
 * through Common.OpenDoc, runs a fixed sequence of 44 scoring points against the pair, and packs
 * the outcome into a JObject. Each point calls a CheckPrs routine with both documents, a sheet
 * name and point-specific arguments. It wraps that outcome in a ScorePoint with task text, a
 * solution, a maximum score, a marking mode and a wrong-info template, then folds the point's
 * result, user score and wrong-info lines into shared instance fields. Every point has its own
 * try/catch, so a failing check costs only that point, and both documents are closed after the
 * last point.
 */
using System;
using System.Linq;

using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using Da = DocumentFormat.OpenXml.Drawing;
namespace Excel.Questions
{
    /// <summary>
    /// Holds all grading state in instance fields that Check fills in place. The collections and
    /// the score start empty once per instance, and Check appends to them without clearing, so the
    /// returned object reflects every Check call made on the same instance.
    /// </summary>
    class question_141382
    {
        /// <summary>
        /// Top-level reply object. Check adds data, OpenDocErrors, WrongInfo and Count only when
        /// their source has content, adds Score on every run that reaches the end, and then returns
        /// this same object.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Receives one entry per scoring point whose block reached result.Add, in the order the
        /// blocks run. That order is not strictly numeric: points 10.15 and 2.4 run after 12.4, so
        /// they are the last two entries. Its length becomes the Count key.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Error strings from Common.OpenDoc for either document. They are emitted under their own
        /// OpenDocErrors key, separate from grading feedback.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects two kinds of text in one flat array: the lines each ScorePoint reports through
        /// getWrongInfo, and one message of the form 评分点&lt;id&gt;异常(&lt;exception message&gt;) for
        /// each point whose block threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points whose block reached the addition. The
        /// maximum scores set across all 44 points add up to 30.
        /// </summary>
        private double totalScore = 0.0;
        //题目所需要的文档文件名及类型定义
        private String user_file = "Excel.xlsx";
        private String source_file = "Excel素材.xlsx";
        /// <summary>
        /// Same file name as user_file, so the two opens in Check differ only in the path argument
        /// passed next to the name.
        /// </summary>
        private String answer_file = "Excel.xlsx";
        /// <summary>
        /// Assigned through the ref parameter of Common.OpenDoc. A null value after that call is
        /// what stops all grading, and Check closes and clears it before building the reply.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        /// <summary>
        /// Reference workbook, filled the same way. Every CheckPrs call receives it by ref next to
        /// user_doc, and it is closed and set to null before user_doc is.
        /// </summary>
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string without touching any file or field, so it says nothing
        /// about whether a particular pair of workbooks can be opened.
        /// </summary>
        public String Availability()
        {

            return "available";
        }

        //C#代码，仅作为服务器端调用code
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            // Opens the candidate file into user_doc through ref and gets back a sequence of error
            // strings. Each string is copied into openDocErrors, so a failed open is still
            // reported even though no point will run.
            foreach (String address in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(address);//程序运行异常时，将错误追加到OpenDocErrors最后一个位置中

            }

            // Without a candidate document nothing else happens: the reference file is never
            // opened, no points run, and the reply holds only OpenDocErrors, if any, plus Score 0.
            // For example, an open that leaves user_doc null gives {OpenDocErrors:[...], Score:0}.
            if(user_doc != null)
            {
                //根据考生文件路径名和解答文档答案路径名打开文件
                foreach (String address in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(address);//程序运行异常时，将错误追加到OpenDocErrors最后一个位置中
                }

                // If the reference workbook did not open, no points run. user_doc is still closed
                // further down because that close sits outside this branch, and the reply then
                // carries the open errors and Score 0.
                if (answer_doc != null)
                {
                    //2.1
                    try
                    {
                        // Sheet-level check on the sheet 成绩单 with index 1 and Equal mode. The
                        // CheckPrs result is consumed only by the ScorePoint constructor; this
                        // class never inspects it directly.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "成绩单", 1, CheckPrs.CheckMode.Equal));
                        // Task text is attached per point. Points 2.1, 2.2 and 2.4 carry the same
                        // text for tasks (1) and (2), so a change to that wording has to be copied
                        // into each of them.
                        sp2_1.setDescription("晓雨任职人力资源部门，她需要对企业员工Office应用能力考核报告进行完善和分析。按照如下要求帮助晓雨完成数据处理工作。（1）在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”（“.xlsx”为扩展名），后续操作均基于此文件，否则不得分。（2）在“成绩单”工作表中，设置工作表标签颜色为标准红色；对数据区域套用“表样式浅色16”表格格式，取消镶边行后将其转换为区域。");
                        // The full solution steps for task (2) live only here. Points 2.2 and 2.4
                        // pass the back-reference string 同上。 instead.
                        sp2_1.setSolution("步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，弹出“另存为”对话框，在该对话框中将文件名改为“Excel.xlsx”并保存到考生文件夹下。步骤1：选中“成绩单”工作表标签，单击鼠标右键，在快捷菜单中选择“工作表标签颜色”中的标准色“红色”。步骤2：单击“成绩单”工作表中任意单元格，同时按住“Ctrl + A”键将数据区域全部选中。切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择“表样式浅色 16”，在弹出的对话框中，点击“确定”按钮。步骤3：选择“成绩单”工作表中的所有数据区域，切换到“表格工具 | 设计”选项卡，取消勾选“表格样式选项”组中的“镶边行”复选框。然后单击“工具”组中的“转换为区域”按钮，在弹出的对话框中，点击“确定”按钮。");
                        // Maximum for this point. The per-point maxima are the only weights in the
                        // file, and their total across all 44 points is 30.
                        sp2_1.setTotalScore(0.5);
                        // Every block sets this same marking mode, so changing how points are
                        // marked means editing each block separately.
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Template text for feedback on this point. Whatever getWrongInfo returns
                        // below is what reaches the WrongInfo key.
                        sp2_1.setWrongInfoTemplet("“成绩单”工作表的标签未设置为“标准红色”。");
                        // The order of the three steps matters. The entry goes into result before
                        // the score is read, so if getUserScore or getWrongInfo threw, the point
                        // would appear in data with nothing added to totalScore and only the
                        // exception line in WrongInfo.
                        result.Add(sp2_1.getResult());
                        // Adds the amount earned on this point. A block that throws before this
                        // line contributes nothing to the total.
                        totalScore += sp2_1.getUserScore();
                        // Copies the lines one by one so WrongInfo stays a flat array of strings
                        // across all points rather than an array of arrays.
                        foreach (string info in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception's Message is kept, prefixed by a hand-written label.
                        // For example, an exception with message X here yields 评分点2.1异常(X). The
                        // label is a literal separate from the ScorePoint id, so renaming a point
                        // means changing both.
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }


                    //2.2
                    try
                    {
                        // Fill check limited to the single cell C3 of the 成绩单 sheet, in Equal
                        // mode. It is worth 0.5, like 2.1.
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckCellHasFill(ref user_doc, ref answer_doc, "成绩单", "C3", CheckPrs.CheckMode.Equal));
                        sp2_2.setDescription("晓雨任职人力资源部门，她需要对企业员工Office应用能力考核报告进行完善和分析。按照如下要求帮助晓雨完成数据处理工作。（1）在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”（“.xlsx”为扩展名），后续操作均基于此文件，否则不得分。（2）在“成绩单”工作表中，设置工作表标签颜色为标准红色；对数据区域套用“表样式浅色16”表格格式，取消镶边行后将其转换为区域。");
                        // Back-reference solution text. The full steps for task (2) appear only in
                        // the solution of point 2.1.
                        sp2_2.setSolution("同上。");
                        sp2_2.setTotalScore(0.5);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("“成绩单”工作表的数据区域“B2:M336”，未取消镶边行或转换未区域");
                        // Appended before the score is read, as in every block, so the positions
                        // in data follow this block order.
                        result.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string info in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Each catch records the failure and lets the method continue to the next
                        // point, so one point's exception never skips the points after it.
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }


                    //3.1
                    try
                    {
                        // Text check over C3:C336 using the WithoutSpace variant of the routine
                        // with one expected value in Equal mode. The range covers the 334 rows
                        // from 3 to 336, below the header in row 2.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckTextInCellsWithoutSpace(ref user_doc, ref answer_doc, "成绩单", "马路遥", "C3:C336", CheckPrs.CheckMode.Equal));
                        sp3_1.setDescription("（3）删除“姓名”列中所有汉语拼音字母，只保留汉字。");
                        sp3_1.setSolution("步骤1：选中“成绩单”工作表中的N3:N336数据区域，将所有的数据复制下来。 在考生文件夹下新建一个Word文档，然后双击打开该文档。将复制的数据粘贴至该文档中。步骤2：在Word文档的“开始”选项卡下，单击“编辑”组中的“替换”按钮。在弹出“查找和替换”对话框中，将光标定位置“查找内容”后的文本框内，点击“更多”按钮，然后单击“特殊格式”下拉列表中的“任意字母”。最后单击“全部替换”即可。步骤3：选中文本后出现的任一空格，将其复制到“查找和替换”对话框中“查找内容”后的文本框内，再次单击“全部替换”。然后将Word文档中的所有内容复制，切换回“成绩单”工作表，鼠标右键单击N3单元格，在下拉菜单中选择“匹配目标格式”粘贴。");
                        // Worth 1 point, twice the 0.5 given to most sheet-level settings.
                        sp3_1.setTotalScore(1);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_1.setWrongInfoTemplet("“成绩单”工作表的数据区域C列未删除所有字母。");
                        result.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string info in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch covers exceptions from the ScorePoint constructor and setters
                        // as well as from the CheckPrs call, because all of them sit in the same
                        // try.
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }


                    //4.1
                    try
                    {
                        // Looks for the text 056 in column B3:B336 in Equal mode. According to the
                        // task text, the column should read 001 to 334, and 056 is one value in
                        // that sequence.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckTextInCells(ref user_doc, ref answer_doc, "成绩单", "056", "B3:B336", CheckPrs.CheckMode.Equal));
                        sp4_1.setDescription("（4）设置“员工编号”列的数据格式为“001,002,…334”；在G3:K336单元格区域中的所有空单元格中输入数值0。");
                        sp4_1.setSolution("步骤1：选中“成绩单”工作表中的B3:B336数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，点击“自定义”，选择“类型”里面的“0”，将其修改为“000”，点击“确定”。步骤2：选中“成绩单”工作表中G3: K336区域，切换到“开始”选项卡，单击“编辑”组中的“查找和选择”下拉按钮。在下拉列表中，点击“替换”选项。在弹出的对话框中，设置“查找内容”为空，在“替换为”文本框中输入“0”，点击“全部替换”，点击“确定”按钮，再点击“关闭”按钮。");
                        // Worth 1 point. Task (4) is split into this format point and the
                        // zero-fill point 4.2, each worth 1.
                        sp4_1.setTotalScore(1);
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1.setWrongInfoTemplet("“成绩单”工作表的数据区域B列“员工编号”列的数据格式未设置为“001，002…334”。");
                        result.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string info in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The catch takes the base Exception type, so any failure inside the block
                        // lands here rather than ending Check.
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }


                    //4.2
                    try
                    {
                        // Counting routine over G3:K336 with the text 0, the value task (4) asks
                        // for in every blank cell. The range spans 5 columns by 334 rows, which is
                        // 1670 cells.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckCellCountWithText(ref user_doc, ref answer_doc, "成绩单", "G3:K336", "0", CheckPrs.CheckMode.Equal));
                        sp4_2.setDescription("（4）设置“员工编号”列的数据格式为“001,002,…334”；在G3:K336单元格区域中的所有空单元格中输入数值0。");
                        // Back-reference solution. The steps for both halves of task (4) sit in
                        // the solution of point 4.1.
                        sp4_2.setSolution("同上。");
                        sp4_2.setTotalScore(1);
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_2.setWrongInfoTemplet("“成绩单”工作表的数据区域G3:K336单元格区域中的所有空单元格未输入数值0。");
                        result.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string info in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On this path nothing is added to totalScore and no entry goes into
                        // result, so the point is simply absent from data.
                        wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }


                    //5.1
                    try
                    {
                        // Reuses the counting routine from 4.2, this time with range L3:L336 and
                        // the text 92, in Equal mode.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckCellCountWithText(ref user_doc, ref answer_doc, "成绩单", "L3:L336", "92", CheckPrs.CheckMode.Equal));
                        sp5_1.setDescription("（5）计算每个员工5个考核科目（Word、Excel、PowerPoint、Outlook和Visio）的平均成绩，并填写在“平均成绩”列。");
                        sp5_1.setSolution("步骤1：选中“成绩单”工作表中的L3单元格，输入公式“=AVERAGE(G3:K3)”。选中L3单元格，将光标移至单元格右下角，双击填充柄进行填充。");
                        // At 1.5 points this is one of the heavier single points, equal to 8.1.
                        sp5_1.setTotalScore(1.5);
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_1.setWrongInfoTemplet("“成绩单”工作表中，数据区域L列“平均成绩”计算错误。");
                        result.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string info in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The point's label in the message is hard-coded as 5.1 and must track the
                        // id passed to the ScorePoint above.
                        wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                    }


                    //6.1
                    try
                    {
                        // Same counting routine, over the grade column M3:M336 with the text 优. At
                        // 2.5 points this is the largest single weight in the file.
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckCellCountWithText(ref user_doc, ref answer_doc, "成绩单", "M3:M336", "优", CheckPrs.CheckMode.Equal));
                        sp6_1.setDescription("（6）在“等级”列中计算并填写每位员工的考核成绩等级，等级的计算规则如下：详情请见表格。");
                        // The solution formula grades in order. If any of G3:K3 is below 60 the
                        // result is 不合格; otherwise an L3 below 75 gives 及格, below 85 gives 良, and
                        // anything higher gives 优. For example, scores 70, 80, 90, 85, 75 average
                        // 400/5 = 80, which gives 良.
                        sp6_1.setSolution("步骤1：选中“成绩单”工作表中的M3单元格，输入公式“=IF(OR(G3<60,H3<60,I3<60,J3<60,K3<60),\"不合格\",IF(L3<75,\"及格\",IF(L3<85,\"良\",\"优\")))”，选中M3单元格，将光标移至单元格右下角，双击填充柄进行填充。");
                        sp6_1.setTotalScore(2.5);
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_1.setWrongInfoTemplet("“成绩单”工作表中，数据区域M列“等级”填入结果有误。");
                        result.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (string info in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // As in every block, a failure here leaves earlier and later points
                        // untouched, because each result and score is added inside its own try.
                        wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                    }


                    //7.1
                    try
                    {
                        //完成F125:H126的居中对齐且完成列宽的适当调整
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "成绩单", "F125:H126", CheckPrs.CheckMode.Equal, true,true));
                        // The alignment check just above receives range F125:H126 and two boolean
                        // flags, both true, after the mode.
                        sp7_1.setDescription("（7）适当调整“成绩单”工作表B2:M336单元格区域内各列列宽，并将该区域内数据设置为水平、垂直方向均居中对齐。");
                        sp7_1.setSolution("步骤1：选中“成绩单”工作表中B2:M336区域，切换到“开始”选项卡，单击“单元格”组中的“格式”下拉按钮，在下拉列表中，点击“自动调整列宽”选项。步骤2：选中“成绩单”工作表中B2: M336区域，切换到“开始”选项卡，单击“对齐方式”组中的对话框启动器。在弹出的对话框中，在“水平对齐”下拉列表中选择“居中”，在“垂直对齐”下拉列表中选择“居中”，点击“确定”按钮。");
                        // Worth 0.5. Task (7) is represented by this single point.
                        sp7_1.setTotalScore(0.5);
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp7_1.setWrongInfoTemplet("“成绩单”工作表中，数据区域“B2:M336”未设置水平、垂直方向均居中。");
                        result.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string info in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
                    }


                    //8.1
                    try
                    {
                        // Sort-state check on the 成绩单 sheet. It takes no column or order
                        // arguments, so whatever sort it compares comes from the two documents
                        // themselves.
                        ScorePoint sp8_1 = new ScorePoint("8.1", CheckPrs.CheckSheetSortState(ref user_doc, ref answer_doc, "成绩单", CheckPrs.CheckMode.Equal));
                        sp8_1.setDescription("（8）依据自定义序列“研发部→物流部→采购部→行政部→生产部→市场部”的顺序进行排序；如果部门名称相同，则按照平均成绩由高到低的顺序排序。");
                        sp8_1.setSolution("步骤1：选中“成绩单”工作表中B2:M336区域，切换到“数据”选项卡，单击“排序和筛选”组中的“排序”按钮，在弹出的“排序”对话框中，设置“列|主要关键字”为“部门”，“排序依据”为“数值”，“次序”选择“自定义序列”，在新弹出的对话框中，左侧选择“新序列”，在右侧输入“研发部,物流部,采购部,行政部,生产部,市场部”，点击“添加”按钮，再点击“确定”按钮。步骤2：在“排序”对话框中，点击“添加条件”按钮，设置“列 | 次要关键字”为“平均成绩”，“排序依据”为“数值”，“次序”为“降序”，点击“确定”按钮。");
                        // Worth 1.5. Task (8) is represented by this single point.
                        sp8_1.setTotalScore(1.5);
                        sp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp8_1.setWrongInfoTemplet("“成绩单”工作表中，数据区域“B2:M336”未按照题目要求进行排序。");
                        result.Add(sp8_1.getResult());
                        totalScore += sp8_1.getUserScore();
                        foreach (string info in sp8_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常(" + ex.Message + ")");
                    }

                    //9.1
                    try
                    {
                        // Reuses the tab-colour routine from 2.1, now on the sheet 分数段统计. In both
                        // calls the index argument is 1, and no colour value is passed, only the
                        // sheet name and the two documents.
                        ScorePoint sp9_1 = new ScorePoint("9.1", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "分数段统计", 1, CheckPrs.CheckMode.Equal));
                        // The task (9) text is repeated word for word in all 16 points from 9.1 to
                        // 9.16.
                        sp9_1.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        // The full steps for task (9) are kept only here. Points 9.2 to 9.16 use
                        // the back-reference string.
                        sp9_1.setSolution("步骤1：选中“分数段统计”工作表标签，单击鼠标右键，在弹出的快捷菜单中，选择“工作表标签颜色”中的标准色“蓝色”。打开考生文件夹下的示例图片“成绩分布及比例.png”，参考示例图片，按照题目要求进行相应的设置。步骤2：切换到“成绩单”工作表，选中工作表中的所有数据区域，切换到“插入”选项卡，单击“表格”组中的“数据透视表”下拉按钮，在下拉列表中，点击“数据透视表”选项。弹出“创建数据透视表”对话框，选择“现有工作表”，将其放在“分数段统计”工作表中从B2开始的区域，点击“确定”按钮。步骤3：切换到“分数段统计”工作表，在“数据透视表字段列表”任务窗格中，将“平均成绩”拖到“行标签”，“员工编号”拖到“数值”，然后选中“员工编号”列中的任意单元格，单击鼠标右键，在下拉列表中选择“值汇总依据 | 计数”选项。再次将“员工编号”拖到“数值”，单击鼠标右键，在弹出的快捷菜单中选择“值汇总依据 | 计数”选项。步骤3：选中“数据透视表”中B3单元格，单击鼠标右键，在弹出的快捷菜单中选择“创建组”，在弹出的对话框中，设置“起始于”为“60”，“终止于”为“100”，“步长”为“10”，点击“确定”按钮。步骤4：选中“数据透视表”中的D3: D8区域，单击鼠标右键，在弹出的快捷菜单中单击“值显示方式”中的“总计的百分比”选项。步骤5：选中“数据透视表”中的D3: D8区域，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”选项。在弹出的对话框中，切换到“数字”选项卡，点击“百分比”，设置小数位数为1，点击“确定”按钮。步骤6：选中“数据透视表”中的C2单元格，在编辑栏中输入“人数”。用相同的方式，参考“成绩分布及比例.png”示例图，修改标签名。并选中整个“数据透视表”，切换到“开始”选项卡，单击“对齐方式”组中的“居中”按钮。步骤7：选中“数据透视表”中的B2: D7区域，切换到“数据透视表工具 | 分析”选项卡，单击“工具”组中的“数据透视图”按钮。在弹出的对话框中，选择“柱形图”里面的“簇状柱形图”，点击“确定”按钮。步骤8：选中“数据透视图”，切换到“数据透视图工具 | 布局”选项卡，单击“标签”组中的“图例”下拉按钮，在下拉列表中，点击“在底部显示图例”选项。步骤9：选中“数据透视图”，切换到“数据透视图工具 | 布局”选项卡，点击“当前所选内容”组中的下拉按钮，在下拉列表中，选择“系列‘所占比例’”选项。点击“当前所选内容”组中的“设置所选内容格式”按钮，在弹出的对话框中，选择“系列选项”下的系列绘制在“次坐标轴”选项，点击“关闭”按钮。步骤10：切换到“数据透视图工具|设计”选项卡，点击“类型”组中的“更改图表类型”按钮，在弹出的对话框中，将“所占比例”的图表类型修改为“带数据标记的折线图”，并勾选其后方的“次坐标轴”复选框，点击“确定”按钮。步骤11：选中“数据透视图”中的次坐标轴，单击鼠标右键，在弹出的快捷菜单中，点击“设置坐标轴格式”选项。在弹出的对话框中，点击“数字”选项，设置类型为“百分比”，小数位数设置为“0”，点击“关闭”按钮。步骤12：适当调整“数据透视图”大小，使其位于工作表中的E2:L17区域内。");
                        sp9_1.setTotalScore(0.5);
                        sp9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_1.setWrongInfoTemplet("“分数段统计”工作表的标签颜色未设置为“蓝色”。");
                        result.Add(sp9_1.getResult());
                        totalScore += sp9_1.getUserScore();
                        foreach (string info in sp9_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常(" + ex.Message + ")");
                    }


                    //9.2
                    try
                    {
                        // Pivot location check anchored at B2, with two false flags before the
                        // mode. The template gives B2:D8 as the expected extent of the table.
                        ScorePoint sp9_2 = new ScorePoint("9.2", CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "分数段统计", "B2", false, false, CheckPrs.CheckMode.Equal));
                        sp9_2.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_2.setSolution("同上。");
                        sp9_2.setTotalScore(0.5);
                        sp9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_2.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表未位于“B2:D8”。");
                        result.Add(sp9_2.getResult());
                        totalScore += sp9_2.getUserScore();
                        foreach (string info in sp9_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常(" + ex.Message + ")");
                    }

                    //9.3
                    try
                    {
                        // Row-field check with indices 1 and 1. Points 9.4 to 9.11 pass a second
                        // index of 1 or 2, and their templates tie 1 to the first value-field item
                        // and 2 to the second.
                        ScorePoint sp9_3 = new ScorePoint("9.3", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "分数段统计", 1, 1, CheckPrs.CheckMode.Equal));
                        sp9_3.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_3.setSolution("同上。");
                        sp9_3.setTotalScore(0.5);
                        sp9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_3.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表的行标签未添加“平均成绩”。");
                        result.Add(sp9_3.getResult());
                        totalScore += sp9_3.getUserScore();
                        foreach (string info in sp9_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常(" + ex.Message + ")");
                    }


                    //9.4
                    try
                    {
                        // Comma-separated list of accepted names, used with CheckMode.Has instead
                        // of Equal. Index 1 selects the first value-field item.
                        String words = "姓名,员工编号";
                        ScorePoint sp9_4 = new ScorePoint("9.4", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "分数段统计", 1, 1, CheckPrs.CheckMode.Has, words));
                        sp9_4.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_4.setSolution("同上。");
                        sp9_4.setTotalScore(0.5);
                        sp9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_4.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表的数值区域的第一项不是“员工编号”。");
                        result.Add(sp9_4.getResult());
                        totalScore += sp9_4.getUserScore();
                        foreach (string info in sp9_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.4异常(" + ex.Message + ")");
                    }


                    //9.5
                    try
                    {
                        String words = "姓名,员工编号";
                        // Same routine and word list as 9.4 but with index 2, the second
                        // value-field item according to the template. The local words is declared
                        // again because each try block has its own scope.
                        ScorePoint sp9_5 = new ScorePoint("9.5", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "分数段统计", 1, 2, CheckPrs.CheckMode.Has, words));
                        sp9_5.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_5.setSolution("同上。");
                        sp9_5.setTotalScore(0.5);
                        sp9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_5.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表的数值区域的第二项不是“员工编号”。");
                        result.Add(sp9_5.getResult());
                        totalScore += sp9_5.getUserScore();
                        foreach (string info in sp9_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.5异常(" + ex.Message + ")");
                    }


                    //9.6
                    try
                    {
                        // Group check on the cache field 平均成绩 with index 1. The solution builds
                        // the groups starting at 60 and ending at 100 with a step of 10, which is
                        // four steps.
                        ScorePoint sp9_6 = new ScorePoint("9.6", CheckPrs.CheckPivotTableFieldGroupInCacheField(ref user_doc, ref answer_doc, "分数段统计", "平均成绩", 1, CheckPrs.CheckMode.Equal));
                        sp9_6.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_6.setSolution("同上。");
                        // Worth 1, one of the two 1-point items in task (9), together with 9.14.
                        sp9_6.setTotalScore(1);
                        sp9_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_6.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表的行标签创建分组错误。");
                        result.Add(sp9_6.getResult());
                        totalScore += sp9_6.getUserScore();
                        foreach (string info in sp9_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.6异常(" + ex.Message + ")");
                    }

                    //9.7
                    try
                    {
                        // Show-as check on the second value field, index 2, which is the share
                        // column that the solution sets to percent of total.
                        ScorePoint sp9_7 = new ScorePoint("9.7", CheckPrs.CheckPivotTableDataFieldShowAs(ref user_doc, ref answer_doc, "分数段统计", 1, 2, CheckPrs.CheckMode.Equal));
                        sp9_7.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_7.setSolution("同上。");
                        sp9_7.setTotalScore(0.5);
                        sp9_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_7.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表数值区域的第二项（所占比例）未设置以“百分比”显示。");
                        result.Add(sp9_7.getResult());
                        totalScore += sp9_7.getUserScore();
                        foreach (string info in sp9_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.7异常(" + ex.Message + ")");
                    }

                    //9.8
                    try
                    {
                        // Subtotal check on the first value field. Point 9.9 calls the same
                        // routine and differs only in its last index, 2.
                        ScorePoint sp9_8 = new ScorePoint("9.8", CheckPrs.CheckPivotTableDataFieldSubTotal(ref user_doc, ref answer_doc, "分数段统计", 1, 1, CheckPrs.CheckMode.Equal));
                        sp9_8.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_8.setSolution("同上。");
                        sp9_8.setTotalScore(0.5);
                        sp9_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_8.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表数值区域的第一项（人数）值汇总依据未设置为“计数”。");
                        result.Add(sp9_8.getResult());
                        totalScore += sp9_8.getUserScore();
                        foreach (string info in sp9_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.8异常(" + ex.Message + ")");
                    }


                    //9.9
                    try
                    {
                        // Index 2 applies the subtotal check to the second value field. Together
                        // with 9.8, both value fields are covered.
                        ScorePoint sp9_9 = new ScorePoint("9.9", CheckPrs.CheckPivotTableDataFieldSubTotal(ref user_doc, ref answer_doc, "分数段统计", 1, 2, CheckPrs.CheckMode.Equal));
                        sp9_9.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_9.setSolution("同上。");
                        sp9_9.setTotalScore(0.5);
                        sp9_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_9.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表数值区域的第二项（所占比例）值汇总依据未设置为“计数”。");
                        result.Add(sp9_9.getResult());
                        totalScore += sp9_9.getUserScore();
                        foreach (string info in sp9_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.9异常(" + ex.Message + ")");
                    }


                    //9.10
                    try
                    {
                        // Name check on the first value field. The template expects the caption
                        // 人数, which step 6 of the solution types into C2.
                        ScorePoint sp9_10 = new ScorePoint("9.10", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "分数段统计", 1, 1, CheckPrs.CheckMode.Equal));
                        sp9_10.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_10.setSolution("同上。");
                        sp9_10.setTotalScore(0.5);
                        sp9_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_10.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表数值区域的第一项的名称未修改为“人数”。");
                        result.Add(sp9_10.getResult());
                        totalScore += sp9_10.getUserScore();
                        foreach (string info in sp9_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.10异常(" + ex.Message + ")");
                    }


                    //9.11
                    try
                    {
                        // Same name check for the second value field, whose expected caption per
                        // the template is 所占比例.
                        ScorePoint sp9_11 = new ScorePoint("9.11", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "分数段统计", 1, 2, CheckPrs.CheckMode.Equal));
                        sp9_11.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_11.setSolution("同上。");
                        sp9_11.setTotalScore(0.5);
                        sp9_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_11.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视表，或者数据透视表数值区域的第二项的名称未修改为“所占比例”。");
                        result.Add(sp9_11.getResult());
                        totalScore += sp9_11.getUserScore();
                        foreach (string info in sp9_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.11异常(" + ex.Message + ")");
                    }

                    //9.12
                    try
                    {
                        // Category-axis check on the bar part of the pivot chart, with three index
                        // arguments all set to 1 and Equal mode.
                        ScorePoint sp9_12 = new ScorePoint("9.12", CheckPrs.CheckCategoryAxisDataOfBarChartInPivotChart(ref user_doc, ref answer_doc, "分数段统计", 1, 1, 1, CheckPrs.CheckMode.Equal));
                        sp9_12.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_12.setSolution("同上。");
                        sp9_12.setTotalScore(0.5);
                        sp9_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_12.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视图，或者数据透视图中柱形图的横坐标设置不正确。");
                        result.Add(sp9_12.getResult());
                        totalScore += sp9_12.getUserScore();
                        foreach (string info in sp9_12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.12异常(" + ex.Message + ")");
                    }

                    //9.13
                    try
                    {
                        // Line-chart type check with a trailing true flag after the mode. The
                        // template names the marker-line type chosen in step 10 of the solution.
                        ScorePoint sp9_13 = new ScorePoint("9.13", CheckPrs.CheckLineChartTypeInPivotChart(ref user_doc, ref answer_doc, "分数段统计", 1, 1, CheckPrs.CheckMode.Equal, true));
                        sp9_13.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_13.setSolution("同上。");
                        sp9_13.setTotalScore(0.5);
                        sp9_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_13.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视图，或者数据透视图中的折线图类型不是“带数据标记的折线图”。");
                        result.Add(sp9_13.getResult());
                        totalScore += sp9_13.getUserScore();
                        foreach (string info in sp9_13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.13异常(" + ex.Message + ")");
                    }

                    //9.14
                    try
                    {
                        // Axis-placement check for the line series. It is worth 1, the heaviest of
                        // the pivot-chart points.
                        ScorePoint sp9_14 = new ScorePoint("9.14", CheckPrs.CheckAxisPositionOfLineChartInPivotChart(ref user_doc, ref answer_doc, "分数段统计", 1, 1, CheckPrs.CheckMode.Equal));
                        sp9_14.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_14.setSolution("同上。");
                        sp9_14.setTotalScore(1);
                        sp9_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_14.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视图，或者数据透视图中的折线图未绘制在次坐标轴上。");
                        result.Add(sp9_14.getResult());
                        totalScore += sp9_14.getUserScore();
                        foreach (string info in sp9_14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.14异常(" + ex.Message + ")");
                    }


                    //9.15
                    try
                    {
                        // Legend-position check on chart index 1. Step 8 of the solution puts the
                        // legend at the bottom.
                        ScorePoint sp9_15 = new ScorePoint("9.15", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "分数段统计", 1, CheckPrs.CheckMode.Equal));
                        sp9_15.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_15.setSolution("同上。");
                        sp9_15.setTotalScore(0.5);
                        sp9_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_15.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视图，或者数据透视图的图例未设置“在底部显示图例”。");
                        result.Add(sp9_15.getResult());
                        totalScore += sp9_15.getUserScore();
                        foreach (string info in sp9_15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.15异常(" + ex.Message + ")");
                    }

                    //9.16
                    try
                    {
                        // Position check on chart index 1 with four numeric bounds, 0, 99, 0 and
                        // 99, passed after the mode. The task asks for the chart to lie inside
                        // E2:L17.
                        ScorePoint sp9_16 = new ScorePoint("9.16", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "分数段统计", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        sp9_16.setDescription("（9）设置“分数段统计”工作表标签颜色为蓝色；参考考生文件夹中的“成绩分布及比例.png”示例，以该工作表B2单元格为起始位置创建数据透视表，计算“成绩单”工作表中平均成绩在各分数段的人数以及所占比例（数据透视表中的数据格式设置以参考示例为准，其中平均成绩各分数段下限包含临界值）；根据数据透视表在单元格区域E2:L17内创建数据透视图（数据透视图图表类型、数据系列、坐标轴、图例等设置以参考示例为准）。");
                        sp9_16.setSolution("同上。");
                        sp9_16.setTotalScore(0.5);
                        sp9_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp9_16.setWrongInfoTemplet("“分数段统计”工作表中未创建数据透视图，或者数据透视图大小未调整，并使其位于单元格区域E2:L17。");
                        result.Add(sp9_16.getResult());
                        totalScore += sp9_16.getUserScore();
                        foreach (string info in sp9_16.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.16异常(" + ex.Message + ")");
                    }



                    //10.1
                    try
                    {
                        // The chart sheet 成绩与年龄 is handled by routines separate from the worksheet
                        // ones used for the other two sheets. This one takes only the sheet name
                        // and the mode.
                        ScorePoint sp10_1 = new ScorePoint("10.1", CheckPrs.CheckTabColorOfChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", CheckPrs.CheckMode.Equal));
                        // The task (10) text is repeated in all 11 points from 10.1 to 10.11.
                        sp10_1.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        // The full steps for task (10) sit only here. Points 10.2 to 10.11 refer
                        // back with 同上。.
                        sp10_1.setSolution("步骤1：打开考生文件夹下的示例图片“成绩与年龄.png”,参考示例图片，按照题目要求进行相应的设置。选中“成绩单”工作表中的E2:E336单元格区域和L2:L336单元格区域，切换到“插入”选项卡，单击“图表”组下的“散点图”下拉按钮，在下拉列表中，选择散点图类型为“仅带数据标记的散点图”。步骤2：选中“散点图”，点击鼠标右键，在弹出的快捷菜单中，选择“移动图表”。在弹出的对话框中，选择“新工作表”，并将新工作表的名称修改为“成绩与年龄”，点击“确定”按钮。右键单击“成绩与年龄”工作表标签，在弹出的快捷菜单中，选择“工作表标签颜色 | 绿色”。步骤3：将“散点图”的标题修改为“我单位中青年职工Office应用水平更高”，并将字体设置为“黑体”。步骤4：选中“散点图”中的图例，单击鼠标右键，在弹出的快捷菜单中，点击“删除”选项。使用同样的方法，删除网格线。步骤5：切换到“图表工具 | 布局”选项卡，点击“标签”组中的“坐标轴标题”下拉按钮，在下拉列表中，选择“主要横坐标轴标题”下的“坐标轴下方标题”选项，并修改名称为“年龄”。再点击“标签”组中的“坐标轴标题”下拉按钮，在下拉列表中，选择“主要纵坐标轴标题”下的“竖排标题”选项，并修改名称为“平均成绩”。步骤6：选中纵坐标轴，点击鼠标右键，在弹出的快捷中，单击“设置坐标轴格式”。在弹出的对话框中，设置最小值固定40，最大值固定100，主要刻度单位固定10，点击“关闭”按钮。用同样的方法，参照“成绩与年龄.png”图片，对“散点图”横坐标进行相应的设置。步骤7：选中“散点图”中的数据项，鼠标右键单击，在快捷菜单中选择“设置数据系列格式”。在右侧弹出的窗格中，切换至“填充与线条”，在“标记 | 数据标记选项”中选择数据标记类型为“内置 | 圆形”，适当调整圆形的大小，点击“关闭”按钮。步骤8：在“图表工具 | 设计”选项卡中，点击“图表布局”组中的“趋添加图表元素”下拉按钮，在下拉列表中选择“趋势线 | 其他趋势选项”。在右侧弹出的窗格中，根据示例图设置趋势线的类型与颜色，并勾选“显示公式”和“显示R平方”，点击“关闭”按钮。参照“成绩与年龄.png”图片，手动调整公式位置。");
                        sp10_1.setTotalScore(0.5);
                        sp10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_1.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表标签的颜色未设置为“绿色”。");
                        result.Add(sp10_1.getResult());
                        totalScore += sp10_1.getUserScore();
                        foreach (string info in sp10_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常(" + ex.Message + ")");
                    }

                    //10.2
                    try
                    {
                        // Position check for the chart sheet. The task and the template expect it
                        // to be the rightmost of all sheets.
                        ScorePoint sp10_2 = new ScorePoint("10.2", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "成绩与年龄", CheckPrs.CheckMode.Equal));
                        sp10_2.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_2.setSolution("同上。");
                        sp10_2.setTotalScore(0.5);
                        sp10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_2.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表未放置在全部工作表的最右侧。");
                        result.Add(sp10_2.getResult());
                        totalScore += sp10_2.getUserScore();
                        foreach (string info in sp10_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常(" + ex.Message + ")");
                    }

                    //10.3
                    try
                    {
                        // Chart-type check on chart index 1 in the chart sheet. The template names
                        // the marker-only scatter type from the solution.
                        ScorePoint sp10_3 = new ScorePoint("10.3", CheckPrs.CheckChartTypeInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", 1, CheckPrs.CheckMode.Equal));
                        sp10_3.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_3.setSolution("同上。");
                        sp10_3.setTotalScore(0.5);
                        sp10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_3.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表类型不是“仅带数据标记的散点图”。");
                        result.Add(sp10_3.getResult());
                        totalScore += sp10_3.getUserScore();
                        foreach (string info in sp10_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3异常(" + ex.Message + ")");
                    }

                    //10.4
                    try
                    {
                        // Title check on chart index 1, worth 1. The expected title text is not
                        // passed in, so it can only come from the reference document.
                        ScorePoint sp10_4 = new ScorePoint("10.4", CheckPrs.CheckChartTitleInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", 1, CheckPrs.CheckMode.Equal));
                        sp10_4.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_4.setSolution("同上。");
                        sp10_4.setTotalScore(1);
                        sp10_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_4.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表的标题内容设置错误。");
                        result.Add(sp10_4.getResult());
                        totalScore += sp10_4.getUserScore();
                        foreach (string info in sp10_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4异常(" + ex.Message + ")");
                    }

                    //10.5
                    try
                    {
                        // Legend check on the chart sheet. According to the template, the legend
                        // is expected to be removed.
                        ScorePoint sp10_5 = new ScorePoint("10.5", CheckPrs.CheckChartLegendInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", CheckPrs.CheckMode.Equal));
                        sp10_5.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_5.setSolution("同上。");
                        sp10_5.setTotalScore(0.5);
                        sp10_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_5.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表的图例未删除。");
                        result.Add(sp10_5.getResult());
                        totalScore += sp10_5.getUserScore();
                        foreach (string info in sp10_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.5异常(" + ex.Message + ")");
                    }

                    //10.6
                    try
                    {
                        // The axis selector picks which axis title is checked. According to the
                        // templates, "b" (here) is the horizontal axis titled 年龄, and "l" (10.7)
                        // is the vertical axis titled 平均成绩.
                        ScorePoint sp10_6 = new ScorePoint("10.6", CheckPrs.CheckTitleOfValueAxisInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", 1, "b", CheckPrs.CheckMode.Equal));
                        sp10_6.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_6.setSolution("同上。");
                        sp10_6.setTotalScore(0.5);
                        sp10_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_6.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表的主要横坐标轴的标题未设置为“年龄”。");
                        result.Add(sp10_6.getResult());
                        totalScore += sp10_6.getUserScore();
                        foreach (string info in sp10_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.6异常(" + ex.Message + ")");
                    }

                    //10.7
                    try
                    {
                        // Same title routine as 10.6 with selector "l", the vertical axis.
                        ScorePoint sp10_7 = new ScorePoint("10.7", CheckPrs.CheckTitleOfValueAxisInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", 1, "l", CheckPrs.CheckMode.Equal));
                        sp10_7.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_7.setSolution("同上。");
                        sp10_7.setTotalScore(0.5);
                        sp10_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_7.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表的主要纵坐标轴的标题未设置为“平均成绩”。");
                        result.Add(sp10_7.getResult());
                        totalScore += sp10_7.getUserScore();
                        foreach (string info in sp10_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.7异常(" + ex.Message + ")");
                    }

                    //10.8
                    try
                    {
                        // Orientation check for the title on axis "l". Step 5 of the solution sets
                        // it to a vertical title.
                        ScorePoint sp10_8 = new ScorePoint("10.8", CheckPrs.CheckTitleOrientationOfValueAxisInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", 1, "l", CheckPrs.CheckMode.Equal));
                        sp10_8.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_8.setSolution("同上。");
                        sp10_8.setTotalScore(0.5);
                        sp10_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_8.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表的主要纵坐标轴的标题未设置为“竖排标题”。");
                        result.Add(sp10_8.getResult());
                        totalScore += sp10_8.getUserScore();
                        foreach (string info in sp10_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.8异常(" + ex.Message + ")");
                    }

                    //10.9
                    try
                    {
                        // Scaling check on axis "l". The template expects a minimum of 40, a
                        // maximum of 100 and a major unit of 10, which is (100 - 40) / 10 = 6
                        // intervals. Worth 1 point.
                        ScorePoint sp10_9 = new ScorePoint("10.9", CheckPrs.CheckScalingOfValueAxisInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", 1, "l", CheckPrs.CheckMode.Equal));
                        sp10_9.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_9.setSolution("同上。");
                        sp10_9.setTotalScore(1);
                        sp10_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_9.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表的主要纵坐标轴的刻度最小值未设置为40，最大值未设置为100，主要刻度单位未设置为10。");
                        result.Add(sp10_9.getResult());
                        totalScore += sp10_9.getUserScore();
                        foreach (string info in sp10_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.9异常(" + ex.Message + ")");
                    }

                    //10.10
                    try
                    {
                        // Scaling check on axis "b". The template expects a minimum of 20, a
                        // maximum of 55 and a major unit of 5, which is (55 - 20) / 5 = 7
                        // intervals.
                        ScorePoint sp10_10 = new ScorePoint("10.10", CheckPrs.CheckScalingOfValueAxisInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", 1, "b", CheckPrs.CheckMode.Equal));
                        sp10_10.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_10.setSolution("同上。");
                        sp10_10.setTotalScore(0.5);
                        sp10_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_10.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表的主要横坐标轴的刻度最小值未设置为20，最大值未设置为55，主要刻度单位未设置为5。");
                        result.Add(sp10_10.getResult());
                        totalScore += sp10_10.getUserScore();
                        foreach (string info in sp10_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.10异常(" + ex.Message + ")");
                    }

                    //10.11
                    try
                    {
                        // Trendline check on chart index 1. The template lists the linear type and
                        // both display options (equation and R²) together in a single 0.5 point.
                        ScorePoint sp10_11 = new ScorePoint("10.11", CheckPrs.CheckTrendlineInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", 1, CheckPrs.CheckMode.Equal));
                        sp10_11.setDescription("（10）根据“成绩单”工作表中的“年龄”和“平均成绩”两列数据，创建名为“成绩与年龄”的图表工作表（参考考生文件夹中的“成绩与年龄.png”示例，图表类型、样式、图表元素均以此示例为准）。设置图表工作表标签颜色为绿色，并将其放置在全部工作表的最右侧。");
                        sp10_11.setSolution("同上。");
                        sp10_11.setTotalScore(0.5);
                        sp10_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_11.setWrongInfoTemplet("未创建“成绩与年龄”图表工作表，或者该表中的图表未添加趋势线，或者趋势线的类型不是“线性”、或者未勾选“显示公式”、“显示R平方值”复选框。");
                        result.Add(sp10_11.getResult());
                        totalScore += sp10_11.getUserScore();
                        foreach (string info in sp10_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.11异常(" + ex.Message + ")");
                    }


                    //11.1
                    try
                    {
                        // Printer-settings check on the 成绩单 sheet. The solution sets the print
                        // area to B2:M336 and the repeated title row to $2:$2.
                        ScorePoint sp11_1 = new ScorePoint("11.1", CheckPrs.CheckPrinterSettingsOfSheet(ref user_doc, ref answer_doc, "成绩单", CheckPrs.CheckMode.Equal));
                        sp11_1.setDescription("（11）将“成绩单”工作表中的数据区域设置为打印区域，并设置标题行在打印时可以重复出现在每页顶端。");
                        sp11_1.setSolution("步骤1：选中“成绩单”工作表中的所有数据区域，切换到“页面布局”选项卡，点击“页面设置”组中的“打印区域”下拉按钮，在下拉列表中，点击“设置打印区域”。然后点击“页面设置”组中的“打印标题”按钮，在弹出的对话框中，在打印区域文本框中输入“B2:M336”，在顶端标题行文本框中输入“$2:$2”，点击“确定”按钮。");
                        sp11_1.setTotalScore(0.5);
                        sp11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11_1.setWrongInfoTemplet("“成绩单”工作表中，打印区域未设置。");
                        result.Add(sp11_1.getResult());
                        totalScore += sp11_1.getUserScore();
                        foreach (string info in sp11_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常(" + ex.Message + ")");
                    }


                    //11.2
                    try
                    {
                        // Orientation check on the 成绩单 sheet. Unlike most calls in this file, it
                        // passes no CheckMode argument.
                        ScorePoint sp11_2 = new ScorePoint("11.2", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "成绩单"));
                        // Point 11.2 carries the text of task (12) and the full solution steps for
                        // (12); points 12.1 to 12.4 refer back to it.
                        sp11_2.setDescription("（12）将所有工作表的纸张方向都设置为横向，并为所有工作表添加页眉和页脚，页眉中间位置显示“成绩报告”文本，页脚样式为“第1页，共？页”。");
                        sp11_2.setSolution("步骤1：同时选中“成绩单”、“成绩与年龄”和“分数段统计”工作表。切换到“页面布局”选项卡，单击“页面设置”组中的“对话框启动器按钮。在弹出的对话框中，选择“页面”选项卡下的“横向”单选按钮，然后切换“页眉/页脚”选项卡，单击“自定义页眉”按钮，在弹出的“页眉”对话框中，在“中”下的文本框中输入“成绩报告”，点击“确定”按钮。步骤2：在“页面设置”对话框中，点击“自定义页脚”，在 “页脚”对话框 “中”下方的文本框内，先输入文本 “第页”，将光标定位于两字之间，然后单击“插入页码”按钮。再在文本“第 &[页码]页”之后输入“，共页”，将光标定位在“共”和“页”字之间，然后单击“插入页数”按钮。连续两次点击“确定”按钮。步骤4：完成所有操作后，保存并关闭。");
                        sp11_2.setTotalScore(0.5);
                        sp11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11_2.setWrongInfoTemplet("“成绩单”工作表的纸张方向未设置为“横向”。");
                        result.Add(sp11_2.getResult());
                        totalScore += sp11_2.getUserScore();
                        foreach (string info in sp11_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常(" + ex.Message + ")");
                    }


                    //12.1
                    try
                    {
                        // Same orientation routine applied to the sheet 分数段统计, again without a
                        // mode.
                        ScorePoint sp12_1 = new ScorePoint("12.1", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "分数段统计"));
                        sp12_1.setDescription("（12）将所有工作表的纸张方向都设置为横向，并为所有工作表添加页眉和页脚，页眉中间位置显示“成绩报告”文本，页脚样式为“第1页，共？页”。");
                        sp12_1.setSolution("同上。");
                        sp12_1.setTotalScore(0.5);
                        sp12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp12_1.setWrongInfoTemplet("“分数段统计”工作表的纸张方向未设置为“横向”。");
                        result.Add(sp12_1.getResult());
                        totalScore += sp12_1.getUserScore();
                        foreach (string info in sp12_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.1异常(" + ex.Message + ")");
                    }


                    //12.2
                    try
                    {
                        // The chart-sheet variant of the orientation check is used for 成绩与年龄,
                        // likewise without a mode.
                        ScorePoint sp12_2 = new ScorePoint("12.2", CheckPrs.CheckChartSheetDirection(ref user_doc, ref answer_doc, "成绩与年龄"));
                        sp12_2.setDescription("（12）将所有工作表的纸张方向都设置为横向，并为所有工作表添加页眉和页脚，页眉中间位置显示“成绩报告”文本，页脚样式为“第1页，共？页”。");
                        sp12_2.setSolution("同上。");
                        sp12_2.setTotalScore(0.5);
                        sp12_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp12_2.setWrongInfoTemplet("“成绩与年龄”图表工作表的纸张方向未设置为“横向”。");
                        result.Add(sp12_2.getResult());
                        totalScore += sp12_2.getUserScore();
                        foreach (string info in sp12_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.2异常(" + ex.Message + ")");
                    }


                    //12.3
                    try
                    {
                        // The header check, and the footer check in 12.4, are given only the 成绩单
                        // sheet.
                        ScorePoint sp12_3 = new ScorePoint("12.3", CheckPrs.CheckHeader(ref user_doc,ref answer_doc,"成绩单", CheckPrs.CheckMode.Equal));
                        sp12_3.setDescription("（12）将所有工作表的纸张方向都设置为横向，并为所有工作表添加页眉和页脚，页眉中间位置显示“成绩报告”文本，页脚样式为“第1页，共？页”。");
                        sp12_3.setSolution("同上。");
                        sp12_3.setTotalScore(0.5);
                        sp12_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp12_3.setWrongInfoTemplet("“成绩单”工作表的页眉内容未设置为“成绩报告”。");
                        result.Add(sp12_3.getResult());
                        totalScore += sp12_3.getUserScore();
                        foreach (string info in sp12_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.3异常(" + ex.Message + ")");
                    }


                    //12.4
                    try
                    {
                        // Footer check on 成绩单. The template describes the format of 第1页，共？页 (page
                        // N of M).
                        ScorePoint sp12_4 = new ScorePoint("12.4", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "成绩单", CheckPrs.CheckMode.Equal));
                        sp12_4.setDescription("（12）将所有工作表的纸张方向都设置为横向，并为所有工作表添加页眉和页脚，页眉中间位置显示“成绩报告”文本，页脚样式为“第1页，共？页”。");
                        sp12_4.setSolution("同上。");
                        sp12_4.setTotalScore(0.5);
                        sp12_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp12_4.setWrongInfoTemplet("“成绩单”工作表的页脚内容未设置为“第1页，共？页”的格式。");
                        result.Add(sp12_4.getResult());
                        totalScore += sp12_4.getUserScore();
                        foreach (string info in sp12_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.4异常(" + ex.Message + ")");
                    }


                    //10.15
                    try
                    {
                        // Gridline check on the chart sheet. According to the template, the
                        // sample's horizontal gridlines are set to none. Its description is the
                        // back-reference string 同上.
                        ScorePoint sp10_15 = new ScorePoint("10.15", CheckPrs.CheckMajorGridLinesOfValueAxisInChartSheet(ref user_doc, ref answer_doc, "成绩与年龄", CheckPrs.CheckMode.Equal));
                        sp10_15.setDescription("同上");
                        sp10_15.setSolution("同上。");
                        sp10_15.setTotalScore(0.5);
                        sp10_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp10_15.setWrongInfoTemplet("“成绩与年龄”工作表的横网格线不与示例图相符，示例图横网格线设置为“无”");
                        result.Add(sp10_15.getResult());
                        totalScore += sp10_15.getUserScore();
                        foreach (string info in sp10_15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.15异常(" + ex.Message + ")");
                    }
                    //2.4
                    try
                    {
                        // Border-style check on cell D3 with a false flag after the mode. Its id,
                        // 2.4, groups it with task (2), but it runs last and so is the final entry
                        // in data. Worth 1.
                        ScorePoint sp2_4 = new ScorePoint("2.4", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "成绩单", "D3", CheckPrs.CheckMode.Equal,false));
                        sp2_4.setDescription("晓雨任职人力资源部门，她需要对企业员工Office应用能力考核报告进行完善和分析。按照如下要求帮助晓雨完成数据处理工作。（1）在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”（“.xlsx”为扩展名），后续操作均基于此文件，否则不得分。（2）在“成绩单”工作表中，设置工作表标签颜色为标准红色；对数据区域套用“表样式浅色16”表格格式，取消镶边行后将其转换为区域。");
                        sp2_4.setSolution("同上。");
                        sp2_4.setTotalScore(1);
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_4.setWrongInfoTemplet("“成绩单”工作表的数据区域“B2:M336”，未套用“表样式浅色16”表格格式");
                        result.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();
                        foreach (string info in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }



                    // The reference document is closed first, once the last point has run, since
                    // every check above needs it open.
                    answer_doc.Close();
                    // Cleared after closing so the field does not keep holding a closed document.
                    answer_doc = null;
                }
                //学生文档，有错误都不会直接终止
                user_doc.Close();
                // The candidate document is closed whether or not the reference opened, because
                // this close sits after the answer_doc branch.
                user_doc = null;
            }


            //+4 json结果标准化规范返回
            if (result.HasValues)
                results.Add("data", result);

            // Any() on the JArray goes through LINQ over its tokens and is true when at least one
            // open error was recorded.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);

            // WrongInfo appears when any point failed a property or threw. It can be present even
            // when Score equals the full total of the points that ran.
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            // Both result.HasValues and result.Count() > 0 are true exactly when at least one
            // point reached result.Add, so data and Count appear together or not at all.
            if (result.Count() > 0)
                results.Add("Count", result.Count());

            // Score is added on every path that reaches this line, including 0 when nothing ran.
            // For example, if only 2.1 and 2.2 earned their 0.5 each, Score is 1.0.
            results.Add("Score", totalScore);

            // Returns the instance field itself rather than a copy, so later changes to this
            // instance would show through the returned object.
            return results;
        }
    }
}
