/*
 * Grades one spreadsheet exercise by opening the candidate's workbook and a reference answer
 * workbook, running thirty scoring points against them and returning a JSON summary. Check drives
 * the whole run. It opens the user document first and opens the answer document only when that
 * worked. It then scores each point in its own try block, so one failing check cannot stop the
 * rest, and closes both documents at the end. Each point wraps a CheckPrs result in a ScorePoint,
 * and that ScorePoint's result, score and wrong-info strings are folded into the shared data,
 * totalScore and wrongInfo fields. Several points pass one of the private (ref
 * SpreadsheetDocument, ref JObject) methods below to CheckPrs.CheckCustomProperties as a
 * GetPrs.Func, so those methods run while Check holds the documents open.
 */
using Excel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
/*
 * 判分点编号格式规定：
 * 一级判分点名称以小题号表示，即形如“1.”、“2.”等形式的字符串；
 * 二级判分点名称格式为“[一级判分点编号].[序号]”，如1.1，序号从1开始编号，共两位；
 * 三级判分点名称格式为“[二级判分点编号].[序号]”，如1.1.1，序号从1开始编号，共三位；
 * 四级判分点名称格式为“[三级判分点编号].[序号]”，如1.1.1.1，序号从1开始编号，共四位；
 * 五级判分点名称格式为“[四级判分点编号].[序号]”，如1.1.1.1.1，序号从1开始编号，共五位；
 */
namespace Excel.Questions
{
    /// <summary>
    /// Keeps per-run state in instance fields that are never reset, so an instance serves a single
    /// Check call. A second call would append to the same arrays and then call JObject.Add on
    /// results with keys it already holds, which throws.
    /// </summary>
    class question_141416
    {
        /// <summary>
        /// Both OpenDoc loops in Check fill this array. CheckFileExists also reads it, so any
        /// message here turns point 1.1's File value to false.
        /// </summary>
        JArray openDocErrors = new JArray();                             //解析文件过程产生的错误信息
        /// <summary>
        /// Built only at the end of Check. The data, OpenDocErrors and WrongInfo keys appear only
        /// when they are non-empty, while Score, Count and Style are always present.
        /// </summary>
        JObject results = new JObject();                                 //评分结果
        /// <summary>
        /// Gets one entry per scoring point that finished without an exception, and its length
        /// becomes Count in the result.
        /// </summary>
        JArray data = new JArray();                                      //评分点信息的数组
        /// <summary>
        /// Receives both the strings from each ScorePoint's getWrongInfo and the "评分点…异常" messages
        /// built in the catch blocks.
        /// </summary>
        JArray wrongInfo = new JArray();                                 //错误信息
        /// <summary>
        /// Sum of getUserScore over the points that completed. The configured point totals add up
        /// to 30: 0.5 for 1.1, 5.5 for section 2, 15 for section 3 and 9 for section 4.
        /// </summary>
        double totalScore=0;                                             //总分
        /// <summary>
        /// These names are passed to Common.OpenDoc together with a folder path. The user and
        /// answer workbooks share the same file name and differ only in the folder they are read
        /// from.
        /// </summary>
        const String user_file = "Excel.xlsx";
        const String source_file = "Excel素材.xlsx";
        const String answer_file = "Excel.xlsx";
        /// <summary>
        /// Set through the ref argument of Common.OpenDoc, and a null value here makes Check skip
        /// all scoring. Check closes the document and sets the field back to null once scoring is
        /// done.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened from answer_file_path, and only after user_doc has opened. Every point that
        /// compares against a reference reads this document.
        /// </summary>
        SpreadsheetDocument answer_doc;
        /// <summary>
        /// Does nothing, because every field gets its value from its initializer.
        /// </summary>
        public question_141416()
        {

        }
        /*
         * 评分函数，三个参数分别为：考生文件夹路径、题目素材文件（即包括文件但起始文件可为空，表示没有题目素材）路径、标准答案文件路径
         * 
         * OpenDoc把文件打开，返回IEnumerable<string>存储错误信息，并把文档的引用传入SpreadsheetDocument，如果不空说明出现错误，根据情况填写评分点
         * CheckPrs.GetPrs中存储检测点，Check方法对检测点的检测，传入的参数修改了相应变量的引用值，返回json格式的检测结果，包括bool型变量result和对应的string型变量wrong_info
         * GetPrs中的方法，传入检测点的坐标（有工作表名为工作表，有填写区域为sheet_area,sheet_position等变量），返回坐标对应的文本内容
         * CheckCellText方法传入两个检测点，并选择检测模式CheckMode.Equal为相等，CheckMode.Has为包含
         * 记得调用后面要关闭文件
         */
        public String Availability()
        {
            // Returns a fixed string without touching any file or field, so it can be called
            // before Check or without it.
            return "available";
        }
        /// <summary>
        /// The order inside is open, score, close, because every point reads user_doc and most also
        /// read answer_doc. If the candidate file fails to open, no point is scored and the result
        /// holds only OpenDocErrors, a Score of 0, a Count of 0 and Style.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            //打开考生文件与标准答案文件
            foreach (string s in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Every message from opening the candidate file is kept, and later makes point 1.1
                // report File as false.
                openDocErrors.Add(s);
            }
            // The answer document is opened and points are scored only when the candidate workbook
            // opened. Otherwise control goes straight to building the result.
            if (user_doc != null)                                       
            {
                foreach (string s in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    // Errors from opening the answer file go into the same array as the
                    // candidate's, so they too affect what CheckFileExists reports.
                    openDocErrors.Add(s);
                }
                // All thirty points sit inside this branch. When the answer fails to open,
                // user_doc is still closed below and data stays empty, so Count is 0.
                if (answer_doc != null)
                {
                    //1.1
                    try
                    {
                        // CheckFileExists ignores the document it is handed and reports only
                        // whether openDocErrors is empty. By this point that array holds the
                        // messages from opening both files.
                        ScorePoint scorepoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(CheckFileExists), CheckPrs.CheckMode.Equal));
                        scorepoint_1_1.setDescription("文档“Excel素材.xlsx”应另存为“Excel.xlsx”");
                        scorepoint_1_1.setSolution("");
                        scorepoint_1_1.setTotalScore(0.5);
                        scorepoint_1_1.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                        scorepoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Every point repeats this sequence: its result goes into data, its user
                        // score into totalScore and each wrong-info string into wrongInfo. If
                        // anything earlier in the try block throws, none of the three happens for
                        // that point.
                        data.Add(scorepoint_1_1.getResult());
                        totalScore += scorepoint_1_1.getUserScore();
                        foreach (string wrong in scorepoint_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception message is recorded and scoring moves on to the next
                        // point. This point then has no data entry and adds nothing to totalScore.
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }
                    //2.1.1
                    try
                    {
                        // Only the candidate document is consulted here. The two sheet names are
                        // passed in this order with CheckMode.Smaller, and no answer document is
                        // involved.
                        ScorePoint scorepoint_2_1_1 = new ScorePoint("2.1.1", CheckPrs.CheckSheetComparePosition(ref user_doc, "年度销售汇总", "品名", CheckPrs.CheckMode.Smaller));
                        scorepoint_2_1_1.setDescription("在“年度销售汇总”工作表右侧，应存在“品名”工作表");
                        scorepoint_2_1_1.setSolution("步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。（2）步骤1：点击“年度销售汇总”右侧的“插入工作表”按钮，双击新插入工作表的表标签，将标签名修改为“品名”。步骤2：切换到“数据”选项卡，单击“获取外部数据”组中的“自文本”按钮，选中考生文件夹下的“品名表.txt”，点击“导入”。在弹出的对话框中，选择文件类型为“分隔符号”，导入起始行为1，文件原始格式为“Windows(ANSI)”，点击“下一步”。勾选分隔符号为“逗号”，点击“下一步”，点击“完成”。在新弹出的对话框中，点击“确定”。");
                        scorepoint_2_1_1.setTotalScore(0.5);
                        scorepoint_2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_2_1_1.setWrongInfoTemplet("当前未找到“品名”表，或者“品名”表不在“年度销售汇总”工作表右侧");
                        data.Add(scorepoint_2_1_1.getResult());
                        totalScore += scorepoint_2_1_1.getUserScore();
                        foreach (string wrong in scorepoint_2_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    //2.1.2
                    try
                    {
                        // Compares the A1 cell of the 品名 sheet in the candidate and answer
                        // documents in Equal mode. A missing sheet surfaces either as a failed
                        // point or as an exception caught below.
                        ScorePoint scorepoint_2_1_2 = new ScorePoint("2.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品名", "A1", CheckPrs.CheckMode.Equal, true));
                        scorepoint_2_1_2.setDescription("“品名”工作表中，自A1单元格开始导入“品名表.txt”中的数据");
                        scorepoint_2_1_2.setSolution("步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。（2）步骤1：点击“年度销售汇总”右侧的“插入工作表”按钮，双击新插入工作表的表标签，将标签名修改为“品名”。步骤2：切换到“数据”选项卡，单击“获取外部数据”组中的“自文本”按钮，选中考生文件夹下的“品名表.txt”，点击“导入”。在弹出的对话框中，选择文件类型为“分隔符号”，导入起始行为1，文件原始格式为“Windows(ANSI)”，点击“下一步”。勾选分隔符号为“逗号”，点击“下一步”，点击“完成”。在新弹出的对话框中，点击“确定”。");
                        scorepoint_2_1_2.setTotalScore(1.0);
                        scorepoint_2_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_2_1_2.setWrongInfoTemplet("当前未找到“品名”表，或者未自A1单元格开始导入“品名表.txt”中的数据");
                        data.Add(scorepoint_2_1_2.getResult());
                        totalScore += scorepoint_2_1_2.getUserScore();
                        foreach (string wrong in scorepoint_2_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    //2.2.1
                    try
                    {
                        // The range B1:C1 covers both header cells of the split column, so each of
                        // them has to match the answer.
                        ScorePoint scorepoint_2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品名", "B1:C1", CheckPrs.CheckMode.Equal, true));
                        scorepoint_2_2_1.setDescription("“品名”工作表中，应将“商品名称”分为两列显示，B1为“品牌”，C1为“商品名称”");
                        scorepoint_2_2_1.setTotalScore(1.0);
                        scorepoint_2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_2_2_1.setWrongInfoTemplet("当前“品名”表中“B列”数据未分为两列，或者B1:C1单元格内容错误");
                        data.Add(scorepoint_2_2_1.getResult());
                        totalScore += scorepoint_2_2_1.getUserScore();
                        foreach (string wrong in scorepoint_2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }
                    //2.3.1
                    try
                    {
                        // The values GetSortedProductNames builds depend only on which names
                        // appear in C2:C151 and how often, not on their row order. Duplicates left
                        // in the sheet therefore still show up as extra entries.
                        ScorePoint scorepoint_2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetSortedProductNames), CheckPrs.CheckMode.Equal));
                        scorepoint_2_3_1.setDescription("“品名”工作表中，应删除“商品名称”重复的记录，且重复信息只保留最前面的一个");
                        scorepoint_2_3_1.setSolution("步骤1：选中“品名”工作表中的B列，切换到“数据”选项卡，单击“数据工具”组中的“分列”按钮。在弹出的对话框中，选择文件类型为“分隔符号”，点击“下一步”；在“其他”选项的文本框里输入“_”，点击“下一步”，点击“完成”。将B1中“商品名称”修改为“品牌”，在C1中输入“商品名称”。适当调整列的宽度。");
                        scorepoint_2_3_1.setTotalScore(1.0);
                        scorepoint_2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_2_3_1.setWrongInfoTemplet("当前“品名”工作表中，未删除“商品名称”重复的记录");
                        data.Add(scorepoint_2_3_1.getResult());
                        totalScore += scorepoint_2_3_1.getUserScore();
                        foreach (string wrong in scorepoint_2_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }
                    //2.4.1
                    try
                    {
                        // Sort order is judged by comparing the code column A2:A75 with the answer
                        // in Equal mode, so a row out of place changes the compared text.
                        ScorePoint scorepoint_2_4_1 = new ScorePoint("2.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品名", "A2:A75", CheckPrs.CheckMode.Equal, true));
                        scorepoint_2_4_1.setDescription("“品名”工作表中，应按“商品代码”升序排列");
                        scorepoint_2_4_1.setSolution("步骤1：选中“品名”工作表中的B列，切换到“数据”选项卡，单击“数据工具”组中的“分列”按钮。在弹出的对话框中，选择文件类型为“分隔符号”，点击“下一步”；在“其他”选项的文本框里输入“_”，点击“下一步”，点击“完成”。将B1中“商品名称”修改为“品牌”，在C1中输入“商品名称”。适当调整列的宽度。");
                        scorepoint_2_4_1.setTotalScore(1.0);
                        scorepoint_2_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_2_4_1.setWrongInfoTemplet("当前“品名”表中未按“商品代码”升序排列");
                        data.Add(scorepoint_2_4_1.getResult());
                        totalScore += scorepoint_2_4_1.getUserScore();
                        foreach (string wrong in scorepoint_2_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }
                    //2.5.1
                    try
                    {
                        // GetTextConnection records something only when it finds a text connection
                        // whose source file name contains 品名表.txt. Its values therefore depend on
                        // whether that connection is present and on whether it carries a deleted
                        // attribute.
                        ScorePoint scorepoint_2_5_1 = new ScorePoint("2.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetTextConnection), CheckPrs.CheckMode.Equal));
                        scorepoint_2_5_1.setDescription("“品名”工作表中，删除与源数据“品名表.txt”的链接");
                        scorepoint_2_5_1.setSolution("步骤1：点击“品名”工作表中任何一个单元格，切换到“数据”选项卡，单击“连接”组中的“连接”按钮，在弹出的对话框中，选中“品名表”，点击“删除”，点击“确定”，再点击“关闭”。");
                        scorepoint_2_5_1.setTotalScore(1.0);
                        scorepoint_2_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_2_5_1.setWrongInfoTemplet("当前“品名”表未删除与“品名表.txt”的链接");
                        data.Add(scorepoint_2_5_1.getResult());
                        totalScore += scorepoint_2_5_1.getUserScore();
                        foreach (string wrong in scorepoint_2_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }
                    //3.1.1
                    try
                    {
                        // Compares the alignment of A1:L1 in the candidate and answer documents,
                        // passing Equal mode and two true flags to CheckCellAlignment.
                        ScorePoint scorepoint_3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "年度销售汇总", "A1:L1", CheckPrs.CheckMode.Equal, true, true));
                        scorepoint_3_1_1.setDescription("“年度销售汇总”工作表中，A1中的标题内容应在表格数据上方“跨列居中”");
                        scorepoint_3_1_1.setSolution("步骤1：选中“年度销售汇总”工作表区域A1:L1，切换到“开始”选项卡，单击“对齐方式”组中的对话框启动器，在弹出的对话框中，设置对齐方式为“跨列居中”，点击“确定”。再单击“样式”组中的“单元格样式”下拉按钮，在下拉列表中，选择“标题1”样式。");
                        scorepoint_3_1_1.setTotalScore(1.0);
                        scorepoint_3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_1_1.setWrongInfoTemplet("当前“年度销售汇总”表中，A1单元格中的标题内容未“跨列居中”");
                        data.Add(scorepoint_3_1_1.getResult());
                        totalScore += scorepoint_3_1_1.getUserScore();
                        foreach (string wrong in scorepoint_3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }
                    //3.1.2
                    try
                    {
                        // Compares the cell style name across A1:L1 with the answer, so every cell
                        // of the title row takes part, not only A1.
                        ScorePoint scorepoint_3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "年度销售汇总", "A1:L1", CheckPrs.CheckMode.Equal));
                        scorepoint_3_1_2.setDescription("“年度销售汇总”工作表中，标题内容应用“标题1”单元格样式");
                        scorepoint_3_1_2.setSolution("步骤1：选中“年度销售汇总”工作表区域A1:L1，切换到“开始”选项卡，单击“对齐方式”组中的对话框启动器，在弹出的对话框中，设置对齐方式为“跨列居中”，点击“确定”。再单击“样式”组中的“单元格样式”下拉按钮，在下拉列表中，选择“标题1”样式。");
                        scorepoint_3_1_2.setTotalScore(1.0);
                        scorepoint_3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_1_2.setWrongInfoTemplet("当前“年度销售汇总”表中，标题行的样式未设置为“标题1”");
                        data.Add(scorepoint_3_1_2.getResult());
                        totalScore += scorepoint_3_1_2.getUserScore();
                        foreach (string wrong in scorepoint_3_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }
                    //3.2.1
                    try
                    {
                        // Compares the number format codes of A4:A20 with those in the answer, so
                        // a format applied to only some of the serial-number cells shows up in the
                        // comparison.
                        ScorePoint scorepoint_3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "年度销售汇总", "A4:A20", CheckPrs.CheckMode.Equal));
                        scorepoint_3_2_1.setDescription("“年度销售汇总”工作表中，“序号”列中的序号应以“0001”式的格式显示");
                        scorepoint_3_2_1.setSolution("步骤2：选中“年度销售汇总”工作表A列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，点击“自定义”，选中“类型”中的“0”，将其修改为“0000”，点击“确定”。");
                        scorepoint_3_2_1.setTotalScore(1.0);
                        scorepoint_3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_2_1.setWrongInfoTemplet("“年度销售汇总”表中，A列单元格的单元格格式设置错误。");
                        data.Add(scorepoint_3_2_1.getResult());
                        totalScore += scorepoint_3_2_1.getUserScore();
                        foreach (string wrong in scorepoint_3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }
                    //3.3.1
                    try
                    {
                        // This check and the ones for columns D, E, J, K and L each compare rows 2
                        // to 20 of a single column with the answer in Equal mode. Rows beyond 20
                        // are not read by them.
                        ScorePoint scorepoint_3_3_1 = new ScorePoint("3.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "C2:C20", CheckPrs.CheckMode.Equal, true));
                        scorepoint_3_3_1.setDescription("“年度销售汇总”工作表中，应将“品牌”填入C列");
                        scorepoint_3_3_1.setSolution("步骤1：选中“年度销售汇总”工作表C4单元格，输入公式“=VLOOKUP(B4,品名!A$2:C$151,2,0)”。选中C4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中“年度销售汇总”工作表D4单元格，输入公式“=VLOOKUP(B4,品名!A$2:C$151,3,0)”，选中D4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorepoint_3_3_1.setTotalScore(1.0);
                        scorepoint_3_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_3_1.setWrongInfoTemplet("当前“年度销售汇总”表中，C列单元格中的内容设置错误");
                        data.Add(scorepoint_3_3_1.getResult());
                        totalScore += scorepoint_3_3_1.getUserScore();
                        foreach (string wrong in scorepoint_3_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }
                    //3.3.2
                    try
                    {
                        // Same comparison as the check on column C, this time applied to column D.
                        ScorePoint scorepoint_3_3_2 = new ScorePoint("3.3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "D2:D20", CheckPrs.CheckMode.Equal, true));
                        scorepoint_3_3_2.setDescription("“年度销售汇总”工作表中，应将“商品名称”填入D列");
                        scorepoint_3_3_2.setSolution("步骤1：选中“年度销售汇总”工作表C4单元格，输入公式“=VLOOKUP(B4,品名!A$2:C$151,2,0)”。选中C4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中“年度销售汇总”工作表D4单元格，输入公式“=VLOOKUP(B4,品名!A$2:C$151,3,0)”，选中D4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorepoint_3_3_2.setTotalScore(1.0);
                        scorepoint_3_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_3_2.setWrongInfoTemplet("当前“年度销售汇总”表中，D列单元格中的内容设置错误");
                        data.Add(scorepoint_3_3_2.getResult());
                        totalScore += scorepoint_3_3_2.getUserScore();
                        foreach (string wrong in scorepoint_3_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常(" + e.Message + ")");
                    }
                    //3.4.1
                    try
                    {
                        // Column E holds the category derived from each product code. Only the
                        // resulting text is compared here.
                        ScorePoint scorepoint_3_4_1 = new ScorePoint("3.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "E2:E20", CheckPrs.CheckMode.Equal, true));
                        scorepoint_3_4_1.setDescription("“年度销售汇总”工作表中，应将商品代码对应的商品类别填入E列");
                        scorepoint_3_4_1.setSolution("步骤1：选中“年度销售汇总”工作表E4单元格，输入公式“=IF(MID(B4,1,2)=\"WM\",\"洗衣机\",IF(MID(B4,1,2)=\"WH\",\"热水器\",IF(MID(B4,1,2)=\"RF\",\"冰箱\",IF(MID(B4,1,2)=\"AC\",\"空调\",IF(MID(B4,1,2)=\"TV\",\"电视\",\"计算机\")))))”，选中E4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorepoint_3_4_1.setTotalScore(1.0);
                        scorepoint_3_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_4_1.setWrongInfoTemplet("当前“年度销售汇总”表中，E列单元格中的内容设置错误");
                        data.Add(scorepoint_3_4_1.getResult());
                        totalScore += scorepoint_3_4_1.getUserScore();
                        foreach (string wrong in scorepoint_3_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常(" + e.Message + ")");
                    }
                    //3.5.1
                    try
                    {
                        // Column J is compared by its text, so any way of filling it that produces
                        // the same values as the answer passes.
                        ScorePoint scorepoint_3_5_1 = new ScorePoint("3.5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "J2:J20", CheckPrs.CheckMode.Equal, true));
                        scorepoint_3_5_1.setDescription("“年度销售汇总”工作表中，应将销售单价填入J列");
                        scorepoint_3_5_1.setSolution("步骤1：选中“年度销售汇总”工作表J4单元格，切换到“公式”选项卡，单击“插入函数”按钮，在弹出的对话框中找到VLOOKUP函数，点击“确定”。在弹出的“函数参数”对话框中，“Lookup_value”输入“B4”，“Table_array”输入“[价格表.xlsx]单价!$A$2:$B$152”，“Col_index_num”输入“2”，“Range_lookup”输入“0”，点击“确定”。选中J4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorepoint_3_5_1.setTotalScore(1.0);
                        scorepoint_3_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_5_1.setWrongInfoTemplet("当前“年度销售汇总”表中，J列单元格中的内容设置错误");
                        data.Add(scorepoint_3_5_1.getResult());
                        totalScore += scorepoint_3_5_1.getUserScore();
                        foreach (string wrong in scorepoint_3_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常(" + e.Message + ")");
                    }
                    //3.6.1
                    try
                    {
                        // The sales amounts in K2:K20 are compared as text against the answer
                        // workbook.
                        ScorePoint scorepoint_3_6_1 = new ScorePoint("3.6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "K2:K20", CheckPrs.CheckMode.Equal, true));
                        scorepoint_3_6_1.setDescription("“年度销售汇总”工作表中，计算每种商品的销售额填入K列");
                        scorepoint_3_6_1.setSolution("步骤1：选中“年度销售汇总”工作表K4单元格，输入公式“=I4*J4”。并选中K4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorepoint_3_6_1.setTotalScore(1.0);
                        scorepoint_3_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_6_1.setWrongInfoTemplet("当前“年度销售汇总”表中，K列单元格中的内容设置错误。");
                        data.Add(scorepoint_3_6_1.getResult());
                        totalScore += scorepoint_3_6_1.getUserScore();
                        foreach (string wrong in scorepoint_3_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常(" + e.Message + ")");
                    }
                    //3.7.1
                    try
                    {
                        // The cost values in L2:L20 are compared as text against the answer
                        // workbook.
                        ScorePoint scorepoint_3_7_1 = new ScorePoint("3.7.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年度销售汇总", "L2:L20", CheckPrs.CheckMode.Equal, true));
                        scorepoint_3_7_1.setDescription("“年度销售汇总”工作表中，计算每种商品的进货成本填入L列");
                        scorepoint_3_7_1.setSolution("步骤1：选中“年度销售汇总”工作表L4单元格，切换到“公式”选项卡，单击“插入函数”按钮，在弹出的对话框中找到VLOOKUP函数，点击“确定”。在弹出的“函数参数”对话框中，“Lookup_value”输入“B4”，“Table_array”输入“[价格表.xlsx]进价!$A$2:$B$151”，“Col_index_num”输入“2”，“Range_lookup”输入“0”，点击“确定”后，即可得到商品进价。选中L4单元格，再在已有的公式后添加“*I4”，按回车键确认输入。选中L4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        scorepoint_3_7_1.setTotalScore(1.0);
                        scorepoint_3_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_7_1.setWrongInfoTemplet("当前“年度销售汇总”表中，L列单元格中的内容设置错误");
                        data.Add(scorepoint_3_7_1.getResult());
                        totalScore += scorepoint_3_7_1.getUserScore();
                        foreach (string wrong in scorepoint_3_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常(" + e.Message + ")");
                    }
                    //3.8.1
                    try
                    {
                        // GetPriceNumberFormat maps format codes such as "#,##0.00_ " onto plain
                        // "#,##0.00" before they are compared. Small trailing differences in the
                        // code therefore do not matter.
                        ScorePoint scorepoint_3_8_1 = new ScorePoint("3.8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetPriceNumberFormat), CheckPrs.CheckMode.Equal));
                        scorepoint_3_8_1.setDescription("“年度销售汇总”工作表中，单价列数据应保留两位小数、使用千位分隔的数值格式");
                        scorepoint_3_8_1.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。");
                        scorepoint_3_8_1.setTotalScore(1.0);
                        scorepoint_3_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_8_1.setWrongInfoTemplet("当前“年度销售汇总”表中，J列单元格未保留两位小数、或未使用千位分隔");
                        data.Add(scorepoint_3_8_1.getResult());
                        totalScore += scorepoint_3_8_1.getUserScore();
                        foreach (string wrong in scorepoint_3_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常(" + e.Message + ")");
                    }
                    //3.8.2
                    try
                    {
                        // Same normalised comparison as the price check, applied to K5:K11 through
                        // GetSalesNumberFormat.
                        ScorePoint scorepoint_3_8_2 = new ScorePoint("3.8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetSalesNumberFormat), CheckPrs.CheckMode.Equal));
                        scorepoint_3_8_2.setDescription("“年度销售汇总”工作表中，销售额列数据应保留两位小数、使用千位分隔的数值格式");
                        scorepoint_3_8_2.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。");
                        scorepoint_3_8_2.setTotalScore(1.0);
                        scorepoint_3_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_8_2.setWrongInfoTemplet("当前“年度销售汇总”表中，K列单元格未保留两位小数、或未使用千位分隔");
                        data.Add(scorepoint_3_8_2.getResult());
                        totalScore += scorepoint_3_8_2.getUserScore();
                        foreach (string wrong in scorepoint_3_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.11异常(" + e.Message + ")");
                    }
                    //3.8.3
                    try
                    {
                        // Same normalised comparison as the price check, applied to L5:L11 through
                        // GetCostNumberFormat.
                        ScorePoint scorepoint_3_8_3 = new ScorePoint("3.8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetCostNumberFormat), CheckPrs.CheckMode.Equal));
                        scorepoint_3_8_3.setDescription("“年度销售汇总”工作表中，进货成本列数据应保留两位小数、使用千位分隔的数值格式");
                        scorepoint_3_8_3.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。");
                        scorepoint_3_8_3.setTotalScore(1.0);
                        scorepoint_3_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_8_3.setWrongInfoTemplet("当前 “年度销售汇总”表中，L列单元格未保留两位小数、或未使用千位分隔");
                        data.Add(scorepoint_3_8_3.getResult());
                        totalScore += scorepoint_3_8_3.getUserScore();
                        foreach (string wrong in scorepoint_3_8_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.12异常(" + e.Message + ")");
                    }
                    //3.8.4
                    try
                    {
                        // The only point that uses CheckMode.Has. It passes the whole block
                        // A3:L374 to CheckTableStyleName.
                        ScorePoint scorepoint_3_8_4 = new ScorePoint("3.8.4", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "年度销售汇总", "A3:L374", CheckPrs.CheckMode.Has));
                        scorepoint_3_8_4.setDescription("“年度销售汇总”工作表中，应为整个数据区域套用一个表格格式");
                        scorepoint_3_8_4.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。步骤3：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“单元格”组中的“格式”下拉按钮，在下拉列表中，点击“行高”选项，在弹出的对话框中，输入适当的行高数，点击“确定”。再单击“单元格”组中的“格式”下拉按钮，在下拉列表中，点击“自动调整列宽”选项。");
                        scorepoint_3_8_4.setTotalScore(1.0);
                        scorepoint_3_8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_8_4.setWrongInfoTemplet("当前“年度销售汇总”表未套用一种表格样式");
                        data.Add(scorepoint_3_8_4.getResult());
                        totalScore += scorepoint_3_8_4.getUserScore();
                        foreach (string wrong in scorepoint_3_8_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.13异常(" + e.Message + ")");
                    }
                    //3.8.5
                    try
                    {
                        // GetRowHeights yields an AddRow entry only when some row from 3 to 12 is
                        // taller than its threshold, so its values differ between a workbook with
                        // taller rows and one without.
                        ScorePoint scorepoint_3_8_5 = new ScorePoint("3.8.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetRowHeights), CheckPrs.CheckMode.Equal));
                        scorepoint_3_8_5.setDescription("“年度销售汇总”工作表中，应适当加大行高");
                        scorepoint_3_8_5.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。");
                        scorepoint_3_8_5.setTotalScore(0.5);
                        scorepoint_3_8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_8_5.setWrongInfoTemplet("当前 “年度销售汇总”表中，未适当加大行高");
                        data.Add(scorepoint_3_8_5.getResult());
                        totalScore += scorepoint_3_8_5.getUserScore();
                        foreach (string wrong in scorepoint_3_8_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.12异常(" + e.Message + ")");
                    }
                    //3.8.6
                    try
                    {
                        // GetColumnWidths yields an AdjustCol entry only when a width it reads
                        // exceeds 47. Each of this point and the previous one carries 0.5.
                        ScorePoint scorepoint_3_8_6 = new ScorePoint("3.8.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetColumnWidths), CheckPrs.CheckMode.Equal));
                        scorepoint_3_8_6.setDescription("“年度销售汇总”工作表中，应调整各列列宽以使数据显示完整");
                        scorepoint_3_8_6.setSolution("步骤1：选中“年度销售汇总”工作表中的J、K、L三列，切换到“开始”选项卡，单击“数字”组中的对话框启动器，在弹出的对话框中，设置“数值”中的小数位数为2，勾选千位分隔符，点击“确定”。步骤2：选中“年度销售汇总”工作表所有数据区域，切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，选择适当的表格样式，点击“确定”。");
                        scorepoint_3_8_6.setTotalScore(0.5);
                        scorepoint_3_8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_8_6.setWrongInfoTemplet("当前 “年度销售汇总”表中，未调整各列列宽");
                        data.Add(scorepoint_3_8_6.getResult());
                        totalScore += scorepoint_3_8_6.getUserScore();
                        foreach (string wrong in scorepoint_3_8_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.12异常(" + e.Message + ")");
                    }
                    //3.9.1
                    try
                    {
                        // CheckPaneFrozen receives only the sheet name, with no cell reference,
                        // and compares the sheet's frozen-pane setting with the answer.
                        ScorePoint scorepoint_3_9_1 = new ScorePoint("3.9.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "年度销售汇总", CheckPrs.CheckMode.Equal));
                        scorepoint_3_9_1.setDescription("“年度销售汇总”工作表中，应锁定工作表的1-3行和A-D列");
                        scorepoint_3_9_1.setSolution("步骤1：选中“年度销售汇总”工作表E4单元格，切换到“视图”选项卡，单击“窗口”组中的“冻结窗格”下拉按钮，在下拉列表中，点击“冻结拆分窗格”选项。");
                        scorepoint_3_9_1.setTotalScore(1.0);
                        scorepoint_3_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_3_9_1.setWrongInfoTemplet("当前“年度销售汇总”表中，未锁定1-3行和A-D列。");
                        data.Add(scorepoint_3_9_1.getResult());
                        totalScore += scorepoint_3_9_1.getUserScore();
                        foreach (string wrong in scorepoint_3_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.14异常(" + e.Message + ")");
                    }
                    //4.1.1
                    try
                    {
                        // GetPivotLocation reduces the pivot table's location to its first cell,
                        // so only the top-left corner of the table is compared.
                        ScorePoint scorepoint_4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetPivotLocation), CheckPrs.CheckMode.Equal));
                        scorepoint_4_1_1.setDescription("应存在新工作表“透视分析”，从A3单元格开始创建数据透视表");
                        scorepoint_4_1_1.setSolution("步骤1：打开考生文件夹下的“数据透视示例.jpg”示例图片，根据示例图片完成题目要求。在“年度销售汇总”工作表中，切换到“插入”选项卡，单击“表格”组中的“数据透视表”下拉按钮，在下拉列表中，点击“数据透视表”选项。在弹出的对话框中，点击“确定”。步骤2：将光标放到新建的数据透视表的表标签上，单击鼠标右键，在弹出的下拉列表中，点击“重命名”，将表标签名修改为“透视分析”。步骤3：在数据透视表区域中，单击鼠标右键，在下拉列表中，选择“数据透视表选项”，在弹出的对话框中，勾选“显示”中的“经典数据透视表布局”，点击“确定”。步骤4：将“数据透视表字段列表”中的“商品类别”拖动到报表筛选字段处，将“销售渠道”和“分部”拖到行标签字段处，将“销售日期”拖动到列标签字段处。步骤5：选中数据透视表中任一日期，单击鼠标右键，在下拉列表中，点击“创建组”选项，在弹出的对话框中，设置步长为“月”，点击“确定”。单击“销售日期”中的筛选按钮，在下拉列表中，勾选“1月”、“2月”、“3月”三个月，点击“确定”，并将“销售额”和“进货成本”拖到数值字段中。步骤6：选中数据透视表中任一单元格，切换到“数据透视表工具|选项”选项卡，单击“计算”组中的“域、项目和集”下拉按钮，在下拉列表中，点击“计算字段”选项。在弹出的对话框中，设置名称为“毛利”，通过插入字段，在公式文本框中插入公式为“=销售额-进货成本”，点击“确定”。步骤7：参考示例图片，选中任一单元格，单击鼠标右键，在下拉列表中，点击“数据透视表选项”。在弹出的对话框中，勾选“布局和格式”下的“合并且居中排列带标签的单元格”选项，点击“确定”。步骤8：选中数据透视表中的D3单元格，在编辑栏中输入“销售情况”。步骤9：选中数据透视表中的C5单元格，在编辑栏中输入“销售额”，再同时按住Alt+Enter键，实现强制换行，然后输入“(千元)”。用同样的方式，参照样例，逐一修改其他需要修改的地方。步骤10：选中数据透视表中C到N列，切换到“开始”选项卡，单击“数字”组中对话框启动器，在弹出的对话框中，点击“数值”选项，勾选“千位分隔符”选项。再点击“自定义”，找到“#,##0.00;[红色]-#,##0.00”，将其更改为“#,##0.00,;#,##0.00”，点击“确定”。步骤11：切换到“开始”选项卡，单击“样式”组中的“套用表格样式”下拉按钮，在下拉列表中，为表格套用与参考样例相同的表格样式。步骤12：切换到“年度销售汇总”工作表，切换到“数据”选项卡，单击“排序和筛选”组中的“排序”按钮，在弹出的对话框中，在“次序”下拉列表中选择“自定义序列”。在新弹出的对话框中，输入“北京总公司,长沙分公司,重庆分公司,广州分公司,南宁分公司,上海分公司,郑州分公司”，点击“添加”，再点击“确定”，最后点击“取消”。步骤13：切换到“透视分析”工作表，双击“分部”，在弹出的对话框中，勾选“在手动筛选中包含新项目”，点击“确定”。步骤14：点击数据透视表B列中“分部”筛选按钮，选择“升序”选项。然后点击数据透视表B列中“分部”筛选按钮，在下拉列表中，点击“其他排序选项”。在弹出的对话框中，单击“其他选项”，取消勾选“每次更新报表时自动排序”在“主关键字排序次序”下拉列表中选择“北京总公司,长沙分公司,重庆分公司,广州分公司,南宁分公司,上海分公司,郑州分公司”，选择“方法”中的“字母排序”，点击“确定”。步骤15：选中A1单元格，切换到“开始”选项卡，在“字体”组中，为其应用“加粗”的效果。参考示例图，为数据透视表应用框线。步骤16：完成所有操作后，保存“Excel.xlsx”并关闭。");
                        scorepoint_4_1_1.setTotalScore(1.0);
                        scorepoint_4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_4_1_1.setWrongInfoTemplet("当前“透视分析”表中的数据透视表未从A3单元格开始");
                        data.Add(scorepoint_4_1_1.getResult());
                        totalScore += scorepoint_4_1_1.getUserScore();
                        foreach (string wrong in scorepoint_4_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }
                    //4.1.2
                    try
                    {
                        // The highest-weighted point at 3.0. GetPivotColumnCount turns the pivot
                        // table's location into the difference between its last and first column,
                        // so a table with one column too many or too few fails.
                        ScorePoint scorepoint_4_1_2 = new ScorePoint("4.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetPivotColumnCount), CheckPrs.CheckMode.Equal));
                        scorepoint_4_1_2.setDescription("“透视分析”工作表中，透视表结构应与示例完全相同，不得多列或少列");
                        scorepoint_4_1_2.setSolution("同上。");
                        scorepoint_4_1_2.setTotalScore(3.0);
                        scorepoint_4_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_4_1_2.setWrongInfoTemplet("当前“透视分析”表中，透视分析表的结构与示例图不同");
                        data.Add(scorepoint_4_1_2.getResult());
                        totalScore += scorepoint_4_1_2.getUserScore();
                        foreach (string wrong in scorepoint_4_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    //4.1.3
                    try
                    {
                        // C3:N4 holds the two header rows of the pivot table, and each of those
                        // cells is compared with the answer as text.
                        ScorePoint scorepoint_4_1_3 = new ScorePoint("4.1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "C3:N4", CheckPrs.CheckMode.Equal, true));
                        scorepoint_4_1_3.setDescription("“透视分析”工作表中，各行数据的列标题应与示例完全相同");
                        scorepoint_4_1_3.setSolution("同上。");
                        scorepoint_4_1_3.setTotalScore(1.0);
                        scorepoint_4_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_4_1_3.setWrongInfoTemplet("当前“透视分析”表中，透视分析表的列标题与示例不相同");
                        data.Add(scorepoint_4_1_3.getResult());
                        totalScore += scorepoint_4_1_3.getUserScore();
                        foreach (string wrong in scorepoint_4_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    //4.2.1
                    try
                    {
                        // Passes the sheet name and the two integers 1 and 1 to
                        // CheckPivotTablePageField, and compares in Equal mode.
                        ScorePoint scorepoint_4_2_1 = new ScorePoint("4.2.1", CheckPrs.CheckPivotTablePageField(ref user_doc, ref answer_doc, "透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        scorepoint_4_2_1.setDescription("“透视分析”工作表中，应可以筛选不同商品类别的销售情况");
                        scorepoint_4_2_1.setSolution("同上。");
                        scorepoint_4_2_1.setTotalScore(1.0);
                        scorepoint_4_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_4_2_1.setWrongInfoTemplet("当前“透视分析”表中，透视分析表的“报表筛选”区域内的字段不是“商品类别”");
                        data.Add(scorepoint_4_2_1.getResult());
                        totalScore += scorepoint_4_2_1.getUserScore();
                        foreach (string wrong in scorepoint_4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常(" + e.Message + ")");
                    }
                    //4.3.1
                    try
                    {
                        // The branch order in B6:B20 is compared cell by cell with the answer's
                        // text, so a different sort order gives different text in these cells.
                        ScorePoint scorepoint_4_3_1 = new ScorePoint("4.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "B6:B20", CheckPrs.CheckMode.Equal, true));
                        scorepoint_4_3_1.setDescription("“透视分析”工作表中，B列的分部名称应按汉字的字母顺序升序排列");
                        scorepoint_4_3_1.setSolution("同上。");
                        scorepoint_4_3_1.setTotalScore(1.0);
                        scorepoint_4_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_4_3_1.setWrongInfoTemplet("当前“透视分析”表中，B列的分部名称未按汉字的字母顺序升序排列");
                        data.Add(scorepoint_4_3_1.getResult());
                        totalScore += scorepoint_4_3_1.getUserScore();
                        foreach (string wrong in scorepoint_4_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常(" + e.Message + ")");
                    }
                    //4.4.1
                    try
                    {
                        // GetPivotNumberFormat collapses the formats of C6:N22 into a single
                        // NumberFormat boolean before the comparison.
                        ScorePoint scorepoint_4_4_1 = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetPivotNumberFormat), CheckPrs.CheckMode.Equal));
                        scorepoint_4_4_1.setDescription("“透视分析”工作表中，数据应以千元为单位显示，且保留两位小数");
                        scorepoint_4_4_1.setSolution("同上。");
                        scorepoint_4_4_1.setTotalScore(1.0);
                        scorepoint_4_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_4_4_1.setWrongInfoTemplet("当前“透视分析”表中，数据未以千元为单位显示，或未保留两位小数");
                        data.Add(scorepoint_4_4_1.getResult());
                        totalScore += scorepoint_4_4_1.getUserScore();
                        foreach (string wrong in scorepoint_4_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    //4.5.1
                    try
                    {
                        // GetPivotStyle replaces any style name other than PivotStyleLight16 with
                        // true. Two workbooks that use different styles, neither of them
                        // PivotStyleLight16, therefore compare as equal.
                        ScorePoint scorepoint_4_5_1 = new ScorePoint("4.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(GetPivotStyle), CheckPrs.CheckMode.Equal));
                        scorepoint_4_5_1.setDescription("“透视分析”工作表中，应适当改变透视表样式");
                        scorepoint_4_5_1.setSolution("同上。");
                        scorepoint_4_5_1.setTotalScore(1.0);
                        scorepoint_4_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint_4_5_1.setWrongInfoTemplet("当前“透视分析”表中，透视分析表未适当改变透视表样式");
                        data.Add(scorepoint_4_5_1.getResult());
                        totalScore += scorepoint_4_5_1.getUserScore();
                        foreach (string wrong in scorepoint_4_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.16异常(" + e.Message + ")");
                    }
                 
                    // The answer document is closed inside the branch that opened it, right after
                    // the last point. Nulling the field marks it as released.
                    answer_doc.Close();                                 
                    answer_doc = null;
                }
                
                // The candidate document is closed on every path where it opened, whether or not
                // the answer file opened.
                user_doc.Close();                                           
                user_doc = null;
            }
            // data is attached only when at least one point completed. Every key is added exactly
            // once, which JObject.Add requires because it throws on a duplicate name.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);           
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);                     
            }
            // Score, Count and Style are always written. For example, when two of the thirty
            // points throw, Count is 28 and Score sums the remaining points.
            results.Add("Score", totalScore);
            results.Add("Count",data.Count);                  
            results.Add("Style", "Table");

            return results;
        }
        /// <summary>
        /// Adds a single File entry. It is false when any message was collected while opening
        /// either workbook and true otherwise; the doc argument is not read.
        /// </summary>
        void CheckFileExists(ref SpreadsheetDocument doc, ref JObject values)
        {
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
        /// Collects the text of C2:C151 on the 品名 sheet, sorts it and stores it under the keys "0",
        /// "1", and so on. For example, cells holding b, a, b become {"0":"a","1":"b","2":"b"}, so
        /// the result keeps every duplicate but loses the row order.
        /// </summary>
        void GetSortedProductNames(ref SpreadsheetDocument doc, ref JObject values)
        {
            ArrayList temp = new ArrayList();                       
            int i = 0;
            // The true flag is passed on to GetPrs.GetCellValue as given. Each returned value is
            // turned into its string form before sorting.
            foreach (KeyValuePair<String, JToken> pair in GetPrs.GetCellValue(ref doc, "品名", "C2:C151", true))
            {            
                temp.Add(pair.Value.ToString());
            }
            // ArrayList.Sort without a comparer uses the default comparer, which orders strings by
            // the current culture's rules.
            temp.Sort();            
            foreach (string str in temp)
            {
                // The running counter makes each key unique, so JObject.Add never meets a
                // duplicate name even when names repeat.
                values.Add(i++ + "", str);
            }
        }
        /// <summary>
        /// Looks for the first connection whose text source file contains 品名表.txt. For that
        /// connection it records connectionName as true and, when a deleted attribute is present,
        /// also records that attribute's text. With no ConnectionsPart, no connections element or
        /// no match, values stays empty.
        /// </summary>
        void GetTextConnection(ref SpreadsheetDocument doc, ref JObject values)
        {
            ConnectionsPart conn = doc.WorkbookPart.ConnectionsPart;
            if (conn != null)
            {
                DocumentFormat.OpenXml.Spreadsheet.Connections conns = conn.Connections;
                if (conns != null)
                {
                    // Each child of the connections element is cast to Connection, and a child of
                    // any other type would throw InvalidCastException here.
                    foreach (var element in conns)
                    {
                        DocumentFormat.OpenXml.Spreadsheet.Connection connection = (DocumentFormat.OpenXml.Spreadsheet.Connection)element;
                        // Connections without TextProperties are skipped, so the source file name
                        // is read only for text connections.
                        if (connection.TextProperties != null && connection.TextProperties.SourceFile.Value.Contains("品名表.txt"))
                        {
                            values.Add("connectionName", true);
                            if (connection.Deleted != null)
                            {
                                values.Add("deleted", connection.Deleted.ToString());
                            }
                            // Stops at the first match, so only one connection ever contributes to
                            // values.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the format codes of J5:J11 and stores them per cell key, with codes normalised by
        /// a regex. "#,##0.00" followed by any non-digit, such as "#,##0.00_ " or
        /// "#,##0.00;[Red]-#,##0.00", is stored as "#,##0.00". "#,##0.000" does not match because a
        /// digit follows, and is stored unchanged.
        /// </summary>
        void GetPriceNumberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cells = GetPrs.GetCellsNumberingFormatCode(ref doc, "年度销售汇总", new string[] { "J5:J11" });
            // The pattern needs one more non-digit character after "0.00", so a bare "#,##0.00"
            // does not match. It is still stored as "#,##0.00", unchanged, by the else branch.
            var rex = new Regex(@"\#,\#\#0\.00\D");
            foreach (KeyValuePair<String, JToken> pair in cells)
            {
                // IsMatch searches the whole string, so a match anywhere, for example after a
                // currency prefix, is enough to normalise the code.
                if (rex.IsMatch(pair.Value.ToString()))
                {
                    values.Add(pair.Key.ToString(), "#,##0.00");
                }
                else
                {
                    values.Add(pair.Key.ToString(), pair.Value);
                }
            }
        }
        /// <summary>
        /// Same normalisation as GetPriceNumberFormat, applied to the cells K5:K11.
        /// </summary>
        void GetSalesNumberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cells = GetPrs.GetCellsNumberingFormatCode(ref doc, "年度销售汇总", new string[] { "K5:K11" });
            var rex = new Regex(@"\#,\#\#0\.00\D");
            foreach (KeyValuePair<String, JToken> pair in cells)
            {
                if (rex.IsMatch(pair.Value.ToString()))
                {
                    values.Add(pair.Key.ToString(), "#,##0.00");
                }
                else
                {
                    values.Add(pair.Key.ToString(), pair.Value);
                }
            }
        }
        /// <summary>
        /// Same normalisation as GetPriceNumberFormat, applied to the cells L5:L11.
        /// </summary>
        void GetCostNumberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cells = GetPrs.GetCellsNumberingFormatCode(ref doc, "年度销售汇总", new string[] { "L5:L11" });
            var rex = new Regex(@"\#,\#\#0\.00\D");
            foreach (KeyValuePair<String, JToken> pair in cells)
            {
                if (rex.IsMatch(pair.Value.ToString()))
                {
                    values.Add(pair.Key.ToString(), "#,##0.00");
                }
                else
                {
                    values.Add(pair.Key.ToString(), pair.Value);
                }
            }
        }
        /// <summary>
        /// Adds AddRow as true when the entry keyed "3" is above 16.5 or any other entry is above
        /// 11.3, and stops at the first such entry. For example, with heights 15 for "3" and 14.25
        /// for "4", the second entry trips the lower threshold. When nothing exceeds its threshold,
        /// values stays empty.
        /// </summary>
        void GetRowHeights(ref SpreadsheetDocument doc, ref JObject values)
        {
            // The arguments 3 and 12 are passed to GetPrs.GetRowHeight together with the sheet
            // name, and each value it returns is parsed as a double below.
            var Jarr = GetPrs.GetRowHeight(ref doc, "年度销售汇总", 3, 12);
            foreach (KeyValuePair<String, JToken> pair in Jarr)
            {
                if (pair.Key.ToString() == "3")
                {
                    // double.Parse uses the current culture and throws on text that is not a
                    // number. That exception is caught in Check and recorded as an exception for
                    // point 3.8.5.
                    if (double.Parse(pair.Value.ToString()) > 16.5)
                    {
                        values.Add("AddRow", true);
                        break;
                    }
                }
                else
                {
                    // Every key other than "3" is held to the lower threshold.
                    if (double.Parse(pair.Value.ToString()) > 11.3)
                    {
                        values.Add("AddRow", true);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Adds AdjustCol as true as soon as one width returned by GetPrs.GetColumnWidth is greater
        /// than 47, for example 52.5. Otherwise values stays empty.
        /// </summary>
        void GetColumnWidths(ref SpreadsheetDocument doc, ref JObject values)
        {
            // The numbers 4, 4 and 8.375 are passed to GetPrs.GetColumnWidth as given.
            var Jarr = GetPrs.GetColumnWidth(ref doc, "年度销售汇总", 4, 4, 8.375);
            foreach (KeyValuePair<String, JToken> pair in Jarr)
            {

                if (double.Parse(pair.Value.ToString()) > 47)
                {
                    values.Add("AdjustCol", true);
                    break;
                }
            }
        }
        /// <summary>
        /// Takes the location returned for the 透视分析 sheet and keeps the part before the first
        /// colon. For example, "A3:N22" becomes "A3", and a location without a colon is kept whole.
        /// When there is no location key, nothing is added.
        /// </summary>
        void GetPivotLocation(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject sheet_names = GetPrs.GetPivotTableLocation(ref doc, "透视分析", "", false, false);
            // Writes the returned object to standard output as a side effect of grading.
            Console.WriteLine(sheet_names);
            if (sheet_names["location"] != null)
            {
                string pivot_location = sheet_names["location"].ToString().Split(':').First();
                values.Add("pivotlocation", pivot_location);
            }
        }
        /// <summary>
        /// Records as col the difference between the column numbers of the last and first cell of
        /// the pivot location. Both numbers come from Common.FromStringToInt applied to the letters
        /// at the start of each cell reference. When there is no location key, nothing is added.
        /// </summary>
        void GetPivotColumnCount(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject sheet_names = GetPrs.GetPivotTableLocation(ref doc, "透视分析", "", false, false);
            Console.WriteLine(sheet_names);
            // The first pattern picks the leading letter run of a cell reference, for example "AB"
            // from "AB12". The second picks a digit run.
            Regex rex = new Regex(@"[A-Za-z]+");
            Regex rex2 = new Regex(@"[0-9]+");
            if (sheet_names["location"] != null)
            {
                string star = sheet_names["location"].ToString().Split(':').First();
                // With a single-cell location and no colon, First and Last both return the same
                // string, so col becomes 0.
                string end = sheet_names["location"].ToString().Split(':').Last();
                int star_l = Common.FromStringToInt(rex.Match(star).Value);
                int end_l = Common.FromStringToInt(rex.Match(end).Value);
                // The digit search starts at index 1, which is past the first character of a
                // reference that always starts with a letter. For example, "A3" yields "3" and
                // "AA10" yields "10"; a reference with no digits makes int.Parse throw.
                int star_n = int.Parse(rex2.Match(star, 1).Value);
                int end_n = int.Parse(rex2.Match(end, 1).Value);
                values.Add("col", end_l - star_l);
            }
        }
        /// <summary>
        /// Reads the format codes of C6:N22 on the pivot sheet and reduces them to one NumberFormat
        /// flag. It is false when any code contains "0.00,", such as "#,##0.00,;#,##0.00", and true
        /// when none does, such as "#,##0.00". With no codes at all, nothing is added.
        /// </summary>
        void GetPivotNumberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject pivot_locations = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "C6:N22"});
            if (pivot_locations.HasValues)
            {
                foreach (KeyValuePair<String, JToken> pair in pivot_locations)
                {
                    // The first code that contains the substring decides the flag, and the loop
                    // stops there.
                    if (pair.Value.ToString().Contains("0.00,"))
                    {
                        values.Add("NumberFormat", false);
                        break;
                    }
                }
                // This relies on values holding only what this method added. An empty values at
                // this point therefore means no code matched, and the true flag is added.
                if (!values.HasValues)
                {
                    values.Add("NumberFormat", true);
                }
            }
        }
        /// <summary>
        /// Copies every property returned by GetPrs.GetPivotTableStyle into values, after replacing
        /// a styleName other than PivotStyleLight16 with true. For example, "PivotStyleMedium9"
        /// becomes true, while "PivotStyleLight16" stays as that string.
        /// </summary>
        void GetPivotStyle(ref SpreadsheetDocument doc, ref JObject values)
        {
            // The arguments 1, true, false and false are passed through to
            // GetPrs.GetPivotTableStyle as given.
            JObject pivot_styles =GetPrs.GetPivotTableStyle(ref doc, "透视分析", 1, true, false, false);
            if (pivot_styles["styleName"]!=null)
            {
                if (pivot_styles["styleName"].ToString() != "PivotStyleLight16")
                {
                    pivot_styles["styleName"] = true;
                }
            }
            // The values are copied with JObject.Add, which relies on values having none of these
            // property names already.
            foreach (KeyValuePair<String, JToken> pair in pivot_styles)
            {
                values.Add(pair.Key, pair.Value);
            }
        }
    }
}
