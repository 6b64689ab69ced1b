/*
 * Grades one spreadsheet exercise by comparing a candidate's workbook with an answer workbook and
 * returning a JSON report. Check opens the candidate file first, and opens the answer file only
 * when user_doc is non-null after that call. It then runs thirty-six score points in a fixed
 * order, each in its own try block, so one failing check costs only that point. Every point feeds
 * three shared fields: its result object goes into result, its earned score into totalScore and
 * its messages into wrongInfo. After both documents are closed, those fields are folded into
 * results, and which keys appear depends on what was collected.
 */
namespace Excel.Questions {
    using System;
    using System.Linq;

    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Check fills the instance fields below and never resets them, so one instance serves one
    /// Check call. A second call would append to the same arrays and add keys such as Score to
    /// results again, and JObject.Add throws when a property name already exists.
    /// </summary>
    class question_141391 {
        /// <summary>
        /// The response object, filled only at the end of Check. The other collections are attached
        /// to it under fixed keys, and it is returned as is.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one result object per score point that got through its setters without throwing,
        /// in call order. A point whose check or constructor throws leaves no entry, so the final
        /// count can be below thirty-six.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Collects every message yielded by Common.OpenDoc for either workbook. These are reported
        /// under OpenDocErrors whether or not grading went ahead.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the feedback strings of all score points, plus one line for each point that threw,
        /// in the form 评分点&lt;id&gt;异常(&lt;message&gt;). An exception inside a check therefore
        /// shows up here instead of aborting the run.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that finished. It is a double because many points
        /// are worth 0.5. The setTotalScore values below add up to 30: 6 for tasks 2 to 4, 5.5 for
        /// task 5, 2, 1.5, 1.5, 0.5, 2, 4 and 2 for tasks 6 to 12, and 5 for task 13.
        /// </summary>
        private double totalScore = 0;

        #region 文件名、表名等常量定义 const define
        // 试题描述中，改动文档（考生文件夹下）文件名称
        private const string user_file = "Excel.xlsx";
        // 试题描述中，素材（原始文件）文件名称
        private const string source_file = "Excel_素材.xlsx";
        // 试题描述中，答案文件（下发客户端的评分点辅助文件）文件名称
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Filled through ref by Common.OpenDoc. Check treats null after that call as "not opened"
        /// and then skips all grading. The field is set back to null once the document is closed.
        /// </summary>
        private SpreadsheetDocument user_doc = null; // 考生文档对象
        private SpreadsheetDocument source_doc = null; // 原始文档对象
        /// <summary>
        /// Opened only after user_doc opened, and closed before user_doc. Each checker call below
        /// receives both documents by ref.
        /// </summary>
        private SpreadsheetDocument answer_doc = null; // 答案文档对象
        #endregion


        // 【可选】结果检查函数可用性，返回"available"或"unavailable"
        public string Availability() {
            // Returns a constant, so the checker reports itself usable no matter the input or
            // environment.
            return "available";
        }


        // 【必选】结果检查主函数
        // 参数1：考生文件路径。路径字符串，结尾不带"\"
        // 参数2：原始文件路径。路径字符串，结尾不带"\"
        // 参数3：答案文件路径。路径字符串，结尾不带"\"
        // 返回值：检查结果以及各种辅助信息
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path) {
            // 尝试打开doc检查是否有异常
            foreach (string it in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(it);
            // Grading needs the candidate workbook. If OpenDoc left user_doc null, control skips
            // straight to building the response, which then holds Score 0 and, if OpenDoc yielded
            // messages, OpenDocErrors, but no data or Count.
            if (user_doc != null) {
                // 尝试打开doc检查是否有异常
                foreach (string it in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(it);
                // The answer workbook is opened only at this point, so a candidate file that
                // failed to open never produces answer-file errors as well. If this open fails, no
                // point runs, user_doc is still closed below and Score stays 0.
                if (answer_doc != null) {

                    // 评分点开始
                    try {
                    	// 2
                    	ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "成本分析", "F3:F15", CheckPrs.CheckMode.Equal));
                    	// Every block from here on follows the same steps. It builds a ScorePoint
                    	// from an id and a CheckPrs result that compares user_doc with answer_doc,
                    	// attaches the task text, solution text, maximum score, marking mode and
                    	// feedback template, and only then calls the getters. It copies the
                    	// result, the earned score and the messages into the shared fields. The
                    	// getters come after every setter in each block, so keep that order when
                    	// adding a point.
                    	scorePoint2_1.setDescription("在“成本分析”工作表的单元格区域F3:F15，使用公式计算不同订货量下的年订货成本，公式为“年订货成本=（年需求量/订货量）”单次订货成本，计算结果应用货币格式并保留整数。");
                    	// The solution text is stored on the point and is not read anywhere in
                    	// this class. Several points carry identical solution and description
                    	// strings, so a wording change must be repeated in every copy.
                    	scorePoint2_1.setSolution("步骤1：单击选中“成本分析”工作表中的F3单元格，输入公式“=$C$2/E3*$C$3”，按Enter键确认输入，并使用填充柄填充到F15单元格。步骤2：选中F3：F15单元格区域，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，在“数字”选项卡 -”分类“列表框中，选择“货币”，将小数位数设置为“0”，单击“确定”按钮。");
                    	// Worth 1 of the 30 total. Maxima in this file are 0.5, 1 or 2, and
                    	// changing any of them changes the grand total that the Score key can
                    	// reach.
                    	scorePoint2_1.setTotalScore(1);
						// All thirty-six points pass this same mode value, so any change to how
						// ScorePoint handles it affects every point at once.
						scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	// Fixed feedback text addressed to the candidate. It names the sheet and
                    	// range being checked, while the description above repeats the full task
                    	// wording.
                    	scorePoint2_1.setWrongInfoTemplet("“成本分析”工作表单元格F3:F15区域输入的数据错误");
						// The result entry is added before the score and messages. If getUserScore
						// or getWrongInfo threw, the entry would stay in result while the score
						// and messages for this point were dropped and the catch line was added
						// instead.
						result.Add(scorePoint2_1.getResult());
						// Adds getUserScore, the amount earned, while setTotalScore above only set
						// the maximum.
						totalScore += scorePoint2_1.getUserScore();
						// Messages are copied one at a time so that wrongInfo stays a flat array
						// of strings across all points.
						foreach (string info in scorePoint2_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	// Catching here lets the remaining points still run. A point that throws
                    	// before result.Add contributes nothing to result or totalScore, only this
                    	// line with its id and the exception text.
                    	wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    

                    // Point 2.2 covers the same F3:F15 range as 2.1 but calls
                    // CheckCellNumberingFormatCode instead of CheckCellValue. The two points are
                    // scored independently, so a correct value with a wrong format still earns
                    // 2.1.
                    try {
                    	// 2
                    	ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "成本分析", "F3:F15", CheckPrs.CheckMode.Equal));
                    	// 2.1 and 2.2 share this task text word for word. Together they split one
                    	// task into a value point and a format point worth 1 each.
                    	scorePoint2_2.setDescription("在“成本分析”工作表的单元格区域F3:F15，使用公式计算不同订货量下的年订货成本，公式为“年订货成本=（年需求量/订货量）”单次订货成本，计算结果应用货币格式并保留整数。");
                    	scorePoint2_2.setSolution("步骤1：单击选中“成本分析”工作表中的F3单元格，输入公式“=$C$2/E3*$C$3”，按Enter键确认输入，并使用填充柄填充到F15单元格。步骤2：选中F3：F15单元格区域，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，在“数字”选项卡 -”分类“列表框中，选择“货币”，将小数位数设置为“0”，单击“确定”按钮。");
                    	scorePoint2_2.setTotalScore(1);
						scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint2_2.setWrongInfoTemplet("“成本分析”工作表单元格F3:F15区域单元格格式设置错误");
						result.Add(scorePoint2_2.getResult());
						totalScore += scorePoint2_2.getUserScore();
						foreach (string info in scorePoint2_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                    

                    // Columns F, G and H of 成本分析 are each checked twice over rows 3 to 15: once
                    // with CheckCellValue and once with CheckCellNumberingFormatCode. That gives
                    // six points of 1 each, 6 in total.
                    try {
                    	// 3
                    	ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "成本分析", "G3:G15", CheckPrs.CheckMode.Equal));
                    	scorePoint3_1.setDescription("在“成本分析”工作表的单元格区域G3:G15，使用公式计算不同订货量下的年存储成本，公式为“年存储成本=单位年存储成本X订货量X0.5”，计算结果应用货币格式并保留整数");
                    	scorePoint3_1.setSolution("步骤1：单击选中“成本分析”工作表中的G3单元格，输入公式“=$C$4*E3*0.5”，按Enter键确认输入，使用填充柄填充到G15单元格。");
                    	scorePoint3_1.setTotalScore(1);
						scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint3_1.setWrongInfoTemplet("“成本分析”工作表单元格G3:G15区域输入的数据错误");
						result.Add(scorePoint3_1.getResult());
						totalScore += scorePoint3_1.getUserScore();
						foreach (string info in scorePoint3_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    

                    // Point 3.2 is the format half for column G. It mirrors 2.2 except for the
                    // range and the solution text.
                    try {
                    	// 3
                    	ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "成本分析", "G3:G15", CheckPrs.CheckMode.Equal));
                    	scorePoint3_2.setDescription("在“成本分析”工作表的单元格区域G3:G15，使用公式计算不同订货量下的年存储成本，公式为“年存储成本=单位年存储成本X订货量X0.5”，计算结果应用货币格式并保留整数");
                    	scorePoint3_2.setSolution("步骤2：选中G3：G15单元格区域，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，在“数字”选项卡-“分类”列表框中，选择“货币”，将小数位数设置为“0”，单击“确定”按钮。");
                    	scorePoint3_2.setTotalScore(1);
						scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint3_2.setWrongInfoTemplet("“成本分析”工作表单元格G3:G15区域单元格格式设置错误");
						result.Add(scorePoint3_2.getResult());
						totalScore += scorePoint3_2.getUserScore();
						foreach (string info in scorePoint3_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                    }
                    

                    // Point 4.1 is the value check for column H. Its solution text says H adds F
                    // and G, so a wrong F or G value can also surface here.
                    try {
                    	// 4
                    	ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "成本分析", "H3:H15", CheckPrs.CheckMode.Equal));
                    	scorePoint4_1.setDescription("在“成本分析”工作表的单元格区域H3:H15，使用公式计算不同订货量下的年总成本，公式为“年总成本=年订货成本+年储存成本”，计算结果应用货币格式并保留整数。");
                    	scorePoint4_1.setSolution("步骤1：单击选中“成本分析”工作表中的H3单元格，输入公式“=F3+G3”，按Enter键确认输入，使用填充柄填充到H15单元格。");
                    	scorePoint4_1.setTotalScore(1);
						scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint4_1.setWrongInfoTemplet("“成本分析”工作表单元格H3:H15区域输入的数据错误");
						result.Add(scorePoint4_1.getResult());
						totalScore += scorePoint4_1.getUserScore();
						foreach (string info in scorePoint4_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }
                    

                    // Point 4.2 closes the F-to-H pattern with the format check on H3:H15.
                    try {
                    	// 4
                    	ScorePoint scorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "成本分析", "H3:H15", CheckPrs.CheckMode.Equal));
                    	scorePoint4_2.setDescription("在“成本分析”工作表的单元格区域H3:H15，使用公式计算不同订货量下的年总成本，公式为“年总成本=年订货成本+年储存成本”，计算结果应用货币格式并保留整数。");
                    	scorePoint4_2.setSolution("步骤2：选中H3：H15单元格区域，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，在“数字”选项卡-“分类”列表框中，选择“货币”，将小数位数设置为“0”，单击“确定”按钮。");
                    	scorePoint4_2.setTotalScore(1);
						scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint4_2.setWrongInfoTemplet("“成本分析”工作表单元格H3:H15区域单元格格式设置错误");
						result.Add(scorePoint4_2.getResult());
						totalScore += scorePoint4_2.getUserScore();
						foreach (string info in scorePoint4_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }
                    

                    // 5.1 is the only point that passes CheckMode.Has. Every other point that
                    // passes a mode passes Equal, and 13.2 passes none. Its range E2:H15 is the
                    // same range that 5.2 checks by table name.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "成本分析", "E2:H15", CheckPrs.CheckMode.Has));
                    	scorePoint5_1.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_1.setSolution("步骤1：选中“成本分析”工作表的单元格区域E2:H15，单击“开始”选项卡-“样式”组中的“套用表格格式”按钮，在下拉列表中选择一种表格样式，弹出“套用表格式”对话框，采用默认设置，单击“确定”按钮。");
                    	// Points 5.1 to 5.10 share one task description. Each is worth 0.5 except
                    	// 5.9, which is worth 1, so task 5 totals 5.5.
                    	scorePoint5_1.setTotalScore(0.5);
						scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_1.setWrongInfoTemplet("“成本分析”工作表单元格E2:H15区域未套用表格样式");
						result.Add(scorePoint5_1.getResult());
						totalScore += scorePoint5_1.getUserScore();
						foreach (string info in scorePoint5_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                    }
                    

                    // Point 5.2 checks the same range through CheckTableName. The sheet argument
                    // 成本分析 is also the table name that the task text requires, so read the call
                    // and the description together when changing either.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckTableName(ref user_doc, ref answer_doc, "成本分析", "E2:H15", CheckPrs.CheckMode.Equal));
                    	scorePoint5_2.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_2.setSolution("步骤2：在“表格工具/设计”选项卡-“属性”组中，将表名称修改为“成本分析”。");
                    	scorePoint5_2.setTotalScore(0.5);
						scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_2.setWrongInfoTemplet("“成本分析”工作表单元格E2:H15区域未为设置表名为“成本分析”");
						result.Add(scorePoint5_2.getResult());
						totalScore += scorePoint5_2.getUserScore();
						foreach (string info in scorePoint5_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.2异常(" + ex.Message + ")");
                    }
                    

                    // CheckChartSeriesReference takes only the documents, the sheet and the mode.
                    // The chart checks that follow also pass an integer after the sheet name: 1
                    // for 5.4 to 5.9 and 3 for 5.10.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckChartSeriesReference(ref user_doc, ref answer_doc, "成本分析", CheckPrs.CheckMode.Equal));
                    	scorePoint5_3.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_3.setSolution("步骤3：参考考生文件夹下的“图表参考效果.png”，选中数据区域E2:H15，单击“插入”选项卡-“图表”组中的“散点图”按钮，在下拉列表中选择“带平滑线的散点图”。将图表对象移动到J2:Q18区域，适当调整图表对象的大小。");
                    	scorePoint5_3.setTotalScore(0.5);
						scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_3.setWrongInfoTemplet("“成本分析”工作表中图表的数据来源不是表格“成本分析”");
						result.Add(scorePoint5_3.getResult());
						totalScore += scorePoint5_3.getUserScore();
						foreach (string info in scorePoint5_3.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.3异常(" + ex.Message + ")");
                    }
                    

                    // Point 5.4 checks the chart type on the same sheet. It is scored
                    // independently of 5.3, so a chart with the right data but the wrong type
                    // still earns 5.3.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal));
                    	scorePoint5_4.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_4.setSolution("步骤3：参考考生文件夹下的“图表参考效果.png”，选中数据区域E2:H15，单击“插入”选项卡-“图表”组中的“散点图”按钮，在下拉列表中选择“带平滑线的散点图”。将图表对象移动到J2:Q18区域，适当调整图表对象的大小。");
                    	scorePoint5_4.setTotalScore(0.5);
						scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_4.setWrongInfoTemplet("“成本分析”工作表中图表的类型不是“带平滑线的散点图”");
						result.Add(scorePoint5_4.getResult());
						totalScore += scorePoint5_4.getUserScore();
						foreach (string info in scorePoint5_4.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.4异常(" + ex.Message + ")");
                    }
                    

                    // The four trailing numbers 0, 99, 0 and 99 are passed unchanged to
                    // CheckChartPosition. This class attaches no further meaning to them.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_5 = new ScorePoint("5.5", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                    	scorePoint5_5.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_5.setSolution("步骤3：参考考生文件夹下的“图表参考效果.png”，选中数据区域E2:H15，单击“插入”选项卡-“图表”组中的“散点图”按钮，在下拉列表中选择“带平滑线的散点图”。将图表对象移动到J2:Q18区域，适当调整图表对象的大小。");
                    	scorePoint5_5.setTotalScore(0.5);
						scorePoint5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_5.setWrongInfoTemplet("“成本分析”工作表中图表的位置不是J2:Q18区域");
						result.Add(scorePoint5_5.getResult());
						totalScore += scorePoint5_5.getUserScore();
						foreach (string info in scorePoint5_5.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.5异常(" + ex.Message + ")");
                    }
                    

                    // The expected title is not an argument here. The call carries only the two
                    // documents, the sheet name, the integer 1, the mode and the trailing false
                    // flag.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_6 = new ScorePoint("5.6", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal,false));
                    	scorePoint5_6.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_6.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                    	scorePoint5_6.setTotalScore(0.5);
						scorePoint5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_6.setWrongInfoTemplet("“成本分析”工作表中图表标题内容设置错误，应设置标题内容为“采购成本分析”");
						result.Add(scorePoint5_6.getResult());
						totalScore += scorePoint5_6.getUserScore();
						foreach (string info in scorePoint5_6.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.6异常(" + ex.Message + ")");
                    }
                    

                    // Points 5.6 and 5.7 split the title step into content and position. Each is
                    // worth 0.5, and both share the same solution text.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_7 = new ScorePoint("5.7", CheckPrs.CheckChartTitlePosition(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal));
                    	scorePoint5_7.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_7.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                    	scorePoint5_7.setTotalScore(0.5);
						scorePoint5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_7.setWrongInfoTemplet("“成本分析”工作表中图表标题位置设置错误，应设置标题位置为“图表上方”");
						result.Add(scorePoint5_7.getResult());
						totalScore += scorePoint5_7.getUserScore();
						foreach (string info in scorePoint5_7.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.7异常(" + ex.Message + ")");
                    }
                    

                    // Point 5.8 checks the legend position. Like the other chart points, it
                    // reaches the chart through the sheet name and the integer 1 and gives no
                    // range.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_8 = new ScorePoint("5.8", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal));
                    	scorePoint5_8.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_8.setSolution("步骤5：单击“标签”组中的“图例”按钮，在下拉列表中选择“在底部显示图例”。");
                    	scorePoint5_8.setTotalScore(0.5);
						scorePoint5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_8.setWrongInfoTemplet("“成本分析”工作表中图例位置设置错误，应设置图列位置为“在底部显示图例”");
						result.Add(scorePoint5_8.getResult());
						totalScore += scorePoint5_8.getUserScore();
						foreach (string info in scorePoint5_8.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.8异常(" + ex.Message + ")");
                    }
                    

                    // 5.9 and 5.10 call CheckChartValueAxisProperty with identical arguments
                    // except for the integer, 1 here and 3 there. The solution texts tie 5.9 to
                    // the vertical axis and 5.10 to the horizontal one.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_9 = new ScorePoint("5.9", CheckPrs.CheckChartValueAxisProperty(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal));
                    	scorePoint5_9.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_9.setSolution("步骤7：选中左侧的“垂直坐标轴”，单击鼠标右键，在弹出的快捷菜单中选择“设置坐标轴格式”，弹出“设置坐标轴格式”对话框，在“坐标轴选项”中将主要刻度单位修改为“固定，9000”，将下方的“主要刻度线类型”设置为“无”，其他采用默认设置，单击“关闭”按钮。");
                    	// 5.9 is the only chart point worth 1. Its feedback covers several axis
                    	// properties at once, so one point answers for all of them.
                    	scorePoint5_9.setTotalScore(1);
						scorePoint5_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_9.setWrongInfoTemplet("“成本分析”工作表中纵坐标轴刻度设置有误或其主要刻度线类型未设置为“无”或该横网格线未设置为“短划线”类型");
						result.Add(scorePoint5_9.getResult());
						totalScore += scorePoint5_9.getUserScore();
						foreach (string info in scorePoint5_9.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.9异常(" + ex.Message + ")");
                    }
                    

                    // 5.10 is worth 0.5, half of 5.9, although it calls the same checker.
                    try {
                    	// 5
                    	ScorePoint scorePoint5_10 = new ScorePoint("5.10", CheckPrs.CheckChartValueAxisProperty(ref user_doc, ref answer_doc, "成本分析", 3, CheckPrs.CheckMode.Equal));
                    	scorePoint5_10.setDescription("为“成本分析”工作表的单元格区域E2:H15套用一种表格格式，并将表名称修改为“成本分析”；根据表“成本分析”中的数据，在单元格区域J2:Q18中创建图表，图表类型为“带平滑线的散点图”，并根据“图表参考效果.png”中的效果设置图表的标题内容、图例位置、网格线样式、垂直轴和水平轴的最大最小值及刻度单位和刻度线。");
                    	scorePoint5_10.setSolution("步骤8：选中底部的“水平坐标轴”，单击鼠标右键，在弹出的快捷菜单中选择“设置坐标轴格式”，弹出“设置坐标轴格式”对话框，在“坐标轴选项”中将最小值修改为“固定，200”，将最大值修改为“固定，1400”，将主要刻度单位修改为“固定，300”，将下方的“主要刻度线类型”设置为“无”，其他采用默认设置，单击“关闭”按钮。");
                    	scorePoint5_10.setTotalScore(0.5);
						scorePoint5_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint5_10.setWrongInfoTemplet("“成本分析”工作表中横坐标轴刻度设置有误或其主要刻度线类型未设置为“无”");
						result.Add(scorePoint5_10.getResult());
						totalScore += scorePoint5_10.getUserScore();
						foreach (string info in scorePoint5_10.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点5.10异常(" + ex.Message + ")");
                    }
                    

                    // Task 6 moves to the second sheet, 经济订货批量分析. 6.1 checks cell content on B2:B5
                    // and 6.2 checks alignment on the same cells, each worth 1.
                    try {
                    	// 6
                    	ScorePoint scorePoint6_1 = new ScorePoint("6.1", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "经济订货批量分析", "B2:B5", CheckPrs.CheckMode.Equal));
                    	scorePoint6_1.setDescription("将工作表“经济订货批量分析”的B2:B5单元格区域的内容分为两行显示并居中对齐(保持字号不变)，如文档“换行样式.png”所示，括号中的内容（含括号）显示于第2行，然后适当调整B列的列宽。");
                    	scorePoint6_1.setSolution("步骤1：参考“换行样式.png”，选中“经济订货批量分析”工作表中的B2单元格，将光标置于“（单位：个）”之前，使用键盘上的Alt+Enter组合键（手动换行）进行换行；按照同样的方法对B3，B4，B5单元格进行换行操作。");
                    	scorePoint6_1.setTotalScore(1);
						scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint6_1.setWrongInfoTemplet("“经济订货批量分析”工作表中B2:B5单元格区域的内容未分为两行");
						result.Add(scorePoint6_1.getResult());
						totalScore += scorePoint6_1.getUserScore();
						foreach (string info in scorePoint6_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                    }
                    

                    // The two true flags are passed to CheckCellAlignment as they are. Only the
                    // sheet, the range and the mode can be read from this call.
                    try {
                    	// 6
                    	ScorePoint scorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "经济订货批量分析", "B2:B5", CheckPrs.CheckMode.Equal,true,true));
                    	scorePoint6_2.setDescription("将工作表“经济订货批量分析”的B2:B5单元格区域的内容分为两行显示并居中对齐(保持字号不变)，如文档“换行样式.png”所示，括号中的内容（含括号）显示于第2行，然后适当调整B列的列宽。");
                    	scorePoint6_2.setSolution("步骤2：选中B2：B5数据区域，单击“开始”选项卡-“对齐方式”组中的“居中”按钮，选中B列，单击“开始”选项卡-“单元格”组中的“格式”按钮，在下拉列表中选择“自动调整列宽”。");
                    	scorePoint6_2.setTotalScore(1);
						scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint6_2.setWrongInfoTemplet("“经济订货批量分析”工作表中B2:B5单元格区域的内容未居中");
						result.Add(scorePoint6_2.getResult());
						totalScore += scorePoint6_2.getUserScore();
						foreach (string info in scorePoint6_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
                    }
                    

                    // 7.1 and 7.2 pair a value check with a format check on the single cell C5.
                    // They are worth 1 and 0.5, so 1.5 in total.
                    try {
                    	// 7
                    	ScorePoint scorePoint7_1 = new ScorePoint("7.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "经济订货批量分析", "C5", CheckPrs.CheckMode.Equal));
                    	scorePoint7_1.setDescription("在工作表“经济订货批量分析”的C5单元格计算经济订货批量的值，公式为：< img src = exam/MSOffice/17/images/17-22-1.png>，计算结果保留整数。");
                    	scorePoint7_1.setSolution("步骤：选中C5单元格，输入公式“=SQRT(2*C2*C3/C4)”，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，选择“数值”，保留“0”位小数，单击“确定”按钮。");
                    	scorePoint7_1.setTotalScore(1);
						scorePoint7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint7_1.setWrongInfoTemplet("“经济订货批量分析”工作表C5单元格输入的值不正确");
						result.Add(scorePoint7_1.getResult());
						totalScore += scorePoint7_1.getUserScore();
						foreach (string info in scorePoint7_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
                    }
                    

                    // Point 7.2 uses the same solution text as 7.1, because one step both enters
                    // the formula and sets the number format.
                    try {
                    	// 7
                    	ScorePoint scorePoint7_2 = new ScorePoint("7.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "经济订货批量分析", "C5", CheckPrs.CheckMode.Equal));
                    	scorePoint7_2.setDescription("在工作表“经济订货批量分析”的C5单元格计算经济订货批量的值，公式为：< img src = exam/MSOffice/17/images/17-22-1.png>，计算结果保留整数。");
                    	scorePoint7_2.setSolution("步骤：选中C5单元格，输入公式“=SQRT(2*C2*C3/C4)”，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，选择“数值”，保留“0”位小数，单击“确定”按钮。");
                    	scorePoint7_2.setTotalScore(0.5);
						scorePoint7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint7_2.setWrongInfoTemplet("“经济订货批量分析”工作表C5单元格单元格格式不正确");
						result.Add(scorePoint7_2.getResult());
						totalScore += scorePoint7_2.getUserScore();
						foreach (string info in scorePoint7_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点7.2异常(" + ex.Message + ")");
                    }
                    

                    // Compares values over C8:M27, which is 11 columns (C to M) by 20 rows (8 to
                    // 27), so 220 cells. Row 7 and column B, which hold the varied inputs, are
                    // outside this range.
                    try {
                    	// 8
                    	ScorePoint scorePoint8_1 = new ScorePoint("8.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "经济订货批量分析", "C8:M27", CheckPrs.CheckMode.Equal));
                    	scorePoint8_1.setDescription("在工作表“经济订货批量分析”的单元格区域B7:M27创建模拟运算表，模拟不同的年需求量和单位年储存成本所对应的不同经济订货批量；其中C7:M7为年需求量可能的变化值，B8:B27为单位年储存成本可能的变化值，模拟运算的结果保留整数。");
                    	scorePoint8_1.setSolution("步骤1：在“经济订货批量分析”工作表中，单击选中B7单元格，输入公式“=SQRT(2*C2*C3/C4)”，将单元格格式设置为数值，保留0位小数。步骤2：选中数据区域B7:M27，单击“数据”选项卡-“数据工具”组中的“模拟分析”按钮，在下拉列表中选择“模拟运算表”，弹出“模拟运算表”对话框，进行设置，单击“确定”按钮。");
                    	scorePoint8_1.setTotalScore(1);
						scorePoint8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	// A verbatim string with {key} and {userValue} placeholders. Every other
                    	// template in this file is fixed text.
                    	scorePoint8_1.setWrongInfoTemplet(@"“经济订货批量分析”工作表模拟运算结果不正确，单元格{key}当前值为{userValue}");
						result.Add(scorePoint8_1.getResult());
						totalScore += scorePoint8_1.getUserScore();
						foreach (string info in scorePoint8_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点8.1异常(" + ex.Message + ")");
                    }
                    

                    // Point 8.2 checks the number format over the same 220 cells as 8.1 and is
                    // worth 0.5.
                    try {
                    	// 8
                    	ScorePoint scorePoint8_2 = new ScorePoint("8.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "经济订货批量分析", "C8:M27", CheckPrs.CheckMode.Equal));
                    	scorePoint8_2.setDescription("在工作表“经济订货批量分析”的单元格区域B7:M27创建模拟运算表，模拟不同的年需求量和单位年储存成本所对应的不同经济订货批量；其中C7:M7为年需求量可能的变化值，B8:B27为单位年储存成本可能的变化值，模拟运算的结果保留整数。");
                    	scorePoint8_2.setSolution("步骤3：选中C8:M27数据区域，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，将单元格格式设置为数值，保留0位小数，单击“确定”按钮。");
                    	scorePoint8_2.setTotalScore(0.5);
						scorePoint8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint8_2.setWrongInfoTemplet("“经济订货批量分析”工作表模拟运单元格格式设置错误,题目要求保留0位小数");
						result.Add(scorePoint8_2.getResult());
						totalScore += scorePoint8_2.getUserScore();
						foreach (string info in scorePoint8_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点8.2异常(" + ex.Message + ")");
                    }
                    

                    // The null and the three false arguments go to
                    // CheckCellConditionalFormattingRuleExtra unchanged. This point covers the
                    // same C8:M27 range as 8.1 and 8.2 and is worth 0.5.
                    try {
                    	// 9
                    	ScorePoint scorePoint9_1 = new ScorePoint("9.1", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "经济订货批量分析", "C8:M27", CheckPrs.CheckMode.Equal,null,false,false,false));
                    	scorePoint9_1.setDescription("在工作表“经济订货批量分析”的单元格区域B7:M27创建模拟运算表，模拟不同的年需求量和单位年储存成本所对应的不同经济订货批量；其中C7:M7为年需求量可能的变化值，B8:B27为单位年储存成本可能的变化值，模拟运算的结果保留整数。");
                    	scorePoint9_1.setSolution("步骤3：选中C8:M27数据区域，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，将单元格格式设置为数值，保留0位小数，单击“确定”按钮。");
                    	scorePoint9_1.setTotalScore(0.5);
						scorePoint9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint9_1.setWrongInfoTemplet("“经济订货批量分析”工作表中单元格区域C8:M27应用的条件格式设置错误");
						result.Add(scorePoint9_1.getResult());
						totalScore += scorePoint9_1.getUserScore();
						foreach (string info in scorePoint9_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点9.1异常(" + ex.Message + ")");
                    }
                    

                    // CheckSheeetScenarios receives null where the range-based checks pass a
                    // range. This is the only point worth 2.
                    try {
                    	// 10
                    	ScorePoint scorePoint10_1 = new ScorePoint("10.1", CheckPrs.CheckSheeetScenarios(ref user_doc, ref answer_doc, "经济订货批量分析", null, CheckPrs.CheckMode.Equal));
                    	scorePoint10_1.setDescription("在工作表&ldquo;经济订货批量分析&rdquo;中，将单元格区域C2:C4作为可变单元格，按照下表要求创建方案（最终显示的方案为&ldquo;需求持平&rdquo;）");
                    	scorePoint10_1.setSolution("步骤3：选中C8:M27数据区域，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，将单元格格式设置为数值，保留0位小数，单击“确定”按钮。");
                    	scorePoint10_1.setTotalScore(2);
						scorePoint10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint10_1.setWrongInfoTemplet("“经济订货批量分析”工作表中可变单元格方案设置不正确");
						result.Add(scorePoint10_1.getResult());
						totalScore += scorePoint10_1.getUserScore();
						foreach (string info in scorePoint10_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点10.1异常(" + ex.Message + ")");
                    }
                    

                    // CheckDefinedName takes a name and no sheet. Points 11.1 to 11.4 look up four
                    // names, worth 1 each, 4 in total, and each is scored independently.
                    try {
                    	// 11
                    	ScorePoint scorePoint11_1 = new ScorePoint("11.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc,  "年需求量", CheckPrs.CheckMode.Equal));
                    	scorePoint11_1.setDescription("在工作表“经济订货批量分析”中，为单元格C2:C5按照下表要求定义名称： <img src=exam / MSOffice / 17 / images / 17 - 22 - 3.png");
                    	scorePoint11_1.setSolution("步骤1：在“经济订货批量分析”工作表中，选中C2单元格，在“名称框”中输入“年需求量”，按Enter键确认输入");
                    	scorePoint11_1.setTotalScore(1);
						scorePoint11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint11_1.setWrongInfoTemplet("“经济订货批量分析”工作表中C2单元格定义名称错误");
						result.Add(scorePoint11_1.getResult());
						totalScore += scorePoint11_1.getUserScore();
						foreach (string info in scorePoint11_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点11.1异常(" + ex.Message + ")");
                    }
                    

                    // Point 11.2 repeats the 11.1 call with the second name. Only the name string,
                    // the solution step and the feedback cell differ.
                    try {
                    	// 11
                    	ScorePoint scorePoint11_2 = new ScorePoint("11.2", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc,  "单次订货成本", CheckPrs.CheckMode.Equal));
                    	scorePoint11_2.setDescription("在工作表“经济订货批量分析”中，为单元格C2:C5按照下表要求定义名称： <img src=exam / MSOffice / 17 / images / 17 - 22 - 3.png");
                    	scorePoint11_2.setSolution("步骤2：选中C3单元格，在“名称框”中输入“单次订货成本”，按Enter键确认输入。");
                    	scorePoint11_2.setTotalScore(1);
						scorePoint11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint11_2.setWrongInfoTemplet("“经济订货批量分析”工作表中C3单元格定义名称错误");
						result.Add(scorePoint11_2.getResult());
						totalScore += scorePoint11_2.getUserScore();
						foreach (string info in scorePoint11_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点11.2异常(" + ex.Message + ")");
                    }
                    

                    // Point 11.3 checks the third name. Its feedback names cell C4, while the call
                    // itself passes no cell address.
                    try {
                    	// 11
                    	ScorePoint scorePoint11_3 = new ScorePoint("11.3", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc,  "单位年储存成本", CheckPrs.CheckMode.Equal));
                    	scorePoint11_3.setDescription("在工作表“经济订货批量分析”中，为单元格C2:C5按照下表要求定义名称： <img src=exam / MSOffice / 17 / images / 17 - 22 - 3.png");
                    	scorePoint11_3.setSolution("步骤3：选中C4单元格，在“名称框”中输入“单位年储存成本”，按Enter键确认输入。");
                    	scorePoint11_3.setTotalScore(1);
						scorePoint11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint11_3.setWrongInfoTemplet("“经济订货批量分析”工作表中C4单元格定义名称错误");
						result.Add(scorePoint11_3.getResult());
						totalScore += scorePoint11_3.getUserScore();
						foreach (string info in scorePoint11_3.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点11.3异常(" + ex.Message + ")");
                    }
                    

                    // Point 11.4 checks the fourth name, tied by its feedback to C5, the same cell
                    // that 7.1 and 7.2 check.
                    try {
                    	// 11
                    	ScorePoint scorePoint11_4 = new ScorePoint("11.4", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc,  "经济订货批量", CheckPrs.CheckMode.Equal));
                    	scorePoint11_4.setDescription("在工作表“经济订货批量分析”中，为单元格C2:C5按照下表要求定义名称： <img src=exam / MSOffice / 17 / images / 17 - 22 - 3.png");
                    	scorePoint11_4.setSolution("步骤4：选中C5单元格，在“名称框”中输入“经济订货批量”，按Enter键确认输入。");
                    	scorePoint11_4.setTotalScore(1);
						scorePoint11_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint11_4.setWrongInfoTemplet("“经济订货批量分析”工作表中C5单元格定义名称错误");
						result.Add(scorePoint11_4.getResult());
						totalScore += scorePoint11_4.getUserScore();
						foreach (string info in scorePoint11_4.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点11.4异常(" + ex.Message + ")");
                    }
                    

                    // Task 12 targets the sheet 方案摘要, which the candidate has to create. If that
                    // sheet is missing, the outcome depends on CheckCellText and
                    // CheckSheetPosition, and any exception lands in the catch and costs only that
                    // point. The trailing true is passed to CheckCellText as is.
                    try {
                    	// 12
                    	ScorePoint scorePoint12_1 = new ScorePoint("12.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "方案摘要", "B5:G10", CheckPrs.CheckMode.Equal, true));
                    	scorePoint12_1.setDescription("在工作表“经济订货批量分析”中，以C5单元格为结果单元格创建方案摘要，并将新生成的“方案摘要”工作表置于工作表“经济订货批量分析”右侧");
                    	scorePoint12_1.setSolution("步骤1：在“经济订货批量分析”工作表中，选中C5单元格，单击“数据”选项卡-“数据工具”组中的“模拟分析”按钮，在下拉列表中选择“方案管理器”命令，弹出“方案管理器”对话框，单击“摘要”按钮，弹出“方案摘要”对话框，采用默认设置。单击“确定”按钮。");
                    	scorePoint12_1.setTotalScore(1);
						scorePoint12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint12_1.setWrongInfoTemplet("“方案摘要”工作表创建错误或其内容与答案文件不符");
						result.Add(scorePoint12_1.getResult());
						totalScore += scorePoint12_1.getUserScore();
						foreach (string info in scorePoint12_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点12.1异常(" + ex.Message + ")");
                    }
                    

                    // CheckSheetPosition gets only the sheet name and the mode, so the expected
                    // position is not visible in this call.
                    try {
                    	// 12
                    	ScorePoint scorePoint12_2 = new ScorePoint("12.2", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "方案摘要", CheckPrs.CheckMode.Equal));
                    	scorePoint12_2.setDescription("在工作表“经济订货批量分析”中，以C5单元格为结果单元格创建方案摘要，并将新生成的“方案摘要”工作表置于工作表“经济订货批量分析”右侧");
                    	scorePoint12_2.setSolution("步骤1：在“经济订货批量分析”工作表中，选中C5单元格，单击“数据”选项卡-“数据工具”组中的“模拟分析”按钮，在下拉列表中选择“方案管理器”命令，弹出“方案管理器”对话框，单击“摘要”按钮，弹出“方案摘要”对话框，采用默认设置。单击“确定”按钮。");
                    	scorePoint12_2.setTotalScore(1);
						scorePoint12_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint12_2.setWrongInfoTemplet("“方案摘要”工作表位置设置错误");
						result.Add(scorePoint12_2.getResult());
						totalScore += scorePoint12_2.getUserScore();
						foreach (string info in scorePoint12_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点12.2异常(" + ex.Message + ")");
                    }
                    

                    // Points 13.1 to 13.6 all inspect page setup on 方案摘要. They are worth 1, 1,
                    // 0.5, 1, 1 and 0.5, so 5 together.
                    try {
                    	// 13
                    	ScorePoint scorePoint13_1 = new ScorePoint("13.1", CheckPrs.CheckPrinterSettingsOfSheet(ref user_doc, ref answer_doc, "方案摘要", CheckPrs.CheckMode.Equal));
                    	scorePoint13_1.setDescription("在&ldquo;方案摘要&rdquo;工作表中，将单元格区域B2:G10设置为打印区域，纸张方向设置为横向，缩放比例设置为正常尺寸的200%，打印内容在页面中水平和垂直方向都居中对齐，在页眉正中央添加文字“不同方案比较分析”，并将页眉到上边距的距离值设置为3。");
                    	scorePoint13_1.setSolution("步骤1：在“方案摘要”工作表中，选中数据区域“B2：G10”，单击“页面布局”选项卡-“页面设置”组中的“打印区域”，在下拉列表中选择“设置打印区域”");
                    	scorePoint13_1.setTotalScore(1);
						scorePoint13_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint13_1.setWrongInfoTemplet("“方案摘要”工作表打印区域设置错误");
						result.Add(scorePoint13_1.getResult());
						totalScore += scorePoint13_1.getUserScore();
						foreach (string info in scorePoint13_1.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点13.1异常(" + ex.Message + ")");
                    }
                    

                    // CheckSheetDirection is the only call in the file with no CheckMode argument.
                    try {
                    	// 13
                    	ScorePoint scorePoint13_2 = new ScorePoint("13.2", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "方案摘要"));
                    	scorePoint13_2.setDescription("在&ldquo;方案摘要&rdquo;工作表中，将单元格区域B2:G10设置为打印区域，纸张方向设置为横向，缩放比例设置为正常尺寸的200%，打印内容在页面中水平和垂直方向都居中对齐，在页眉正中央添加文字“不同方案比较分析”，并将页眉到上边距的距离值设置为3。");
                    	scorePoint13_2.setSolution("步骤2：单击“页面设置”组中的“纸张方向”按钮，在下拉列表中选择“横向”。");
                    	scorePoint13_2.setTotalScore(1);
						scorePoint13_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint13_2.setWrongInfoTemplet("“方案摘要”工作表纸张方向未设置为“横向”");
						result.Add(scorePoint13_2.getResult());
						totalScore += scorePoint13_2.getUserScore();
						foreach (string info in scorePoint13_2.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点13.2异常(" + ex.Message + ")");
                    }
                    

                    // The true flag is passed to CheckSheetSizeAdjust before the mode, an argument
                    // order that differs from most other checks.
                    try {
                    	// 13
                    	ScorePoint scorePoint13_3 = new ScorePoint("13.3", CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "方案摘要",true, CheckPrs.CheckMode.Equal));
                    	scorePoint13_3.setDescription("在&ldquo;方案摘要&rdquo;工作表中，将单元格区域B2:G10设置为打印区域，纸张方向设置为横向，缩放比例设置为正常尺寸的200%，打印内容在页面中水平和垂直方向都居中对齐，在页眉正中央添加文字“不同方案比较分析”，并将页眉到上边距的距离值设置为3。");
                    	scorePoint13_3.setSolution("步骤3：将“调整为合适大小”组中的“缩放比例”调整为“200%”");
                    	scorePoint13_3.setTotalScore(0.5);
						scorePoint13_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint13_3.setWrongInfoTemplet("“方案摘要”工作表纸张“缩放比例”未设置为“200%”");
						result.Add(scorePoint13_3.getResult());
						totalScore += scorePoint13_3.getUserScore();
						foreach (string info in scorePoint13_3.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点13.3异常(" + ex.Message + ")");
                    }
                    

                    // Two true flags precede the mode here as well. The solution text ties them to
                    // horizontal and vertical centring.
                    try {
                    	// 13
                    	ScorePoint scorePoint13_4 = new ScorePoint("13.4", CheckPrs.CheckSheetPrintOptions(ref user_doc, ref answer_doc, "方案摘要",true,true, CheckPrs.CheckMode.Equal));
                    	scorePoint13_4.setDescription("在&ldquo;方案摘要&rdquo;工作表中，将单元格区域B2:G10设置为打印区域，纸张方向设置为横向，缩放比例设置为正常尺寸的200%，打印内容在页面中水平和垂直方向都居中对齐，在页眉正中央添加文字“不同方案比较分析”，并将页眉到上边距的距离值设置为3。");
                    	scorePoint13_4.setSolution("步骤4：单击“页面设置”组右下角的对话框启动器按钮，弹出“页面设置”对话框，切换到“页边距”选项卡，勾选“居中方式”的“水平”和“垂直”复选框。");
                    	scorePoint13_4.setTotalScore(1);
						scorePoint13_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint13_4.setWrongInfoTemplet("“方案摘要”工作表页面设置中的“居中方式”设置错误");
						result.Add(scorePoint13_4.getResult());
						totalScore += scorePoint13_4.getUserScore();
						foreach (string info in scorePoint13_4.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点13.4异常(" + ex.Message + ")");
                    }
                    

                    // CheckHeader compares the header of 方案摘要 between the documents. The expected
                    // text appears only in the description and solution strings, not in the call.
                    try {
                    	// 13
                    	ScorePoint scorePoint13_5 = new ScorePoint("13.5", CheckPrs.CheckHeader(ref user_doc, ref answer_doc, "方案摘要", CheckPrs.CheckMode.Equal));
                    	scorePoint13_5.setDescription("在&ldquo;方案摘要&rdquo;工作表中，将单元格区域B2:G10设置为打印区域，纸张方向设置为横向，缩放比例设置为正常尺寸的200%，打印内容在页面中水平和垂直方向都居中对齐，在页眉正中央添加文字“不同方案比较分析”，并将页眉到上边距的距离值设置为3。");
                    	scorePoint13_5.setSolution("步骤5：切换到“页眉/页脚”选项卡，单击“自定义页眉”按钮，弹出“页眉”设置对话框，在中间文本框中输入“不同方案比较分析”。单击“确定”按钮，返回到“页眉/页脚”选项卡中。");
                    	scorePoint13_5.setTotalScore(1);
						scorePoint13_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint13_5.setWrongInfoTemplet("“方案摘要”工作表中页眉内容设置错误");
						result.Add(scorePoint13_5.getResult());
						totalScore += scorePoint13_5.getUserScore();
						foreach (string info in scorePoint13_5.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点13.5异常(" + ex.Message + ")");
                    }
                    

                    // Six booleans are passed, the fifth true and the rest false. The call does
                    // not show which margin each one selects, so check them against
                    // CheckPageMargin's parameters before changing any of them.
                    try {
                    	// 13
                    	ScorePoint scorePoint13_6 = new ScorePoint("13.6", CheckPrs.CheckPageMargin(ref user_doc, ref answer_doc, "方案摘要", false, false, false, false, true, false, CheckPrs.CheckMode.Equal));
                    	scorePoint13_6.setDescription("在&ldquo;方案摘要&rdquo;工作表中，将单元格区域B2:G10设置为打印区域，纸张方向设置为横向，缩放比例设置为正常尺寸的200%，打印内容在页面中水平和垂直方向都居中对齐，在页眉正中央添加文字“不同方案比较分析”，并将页眉到上边距的距离值设置为3。");
                    	scorePoint13_6.setSolution("步骤6：切换到“页边距”选项卡，在“页眉”文本框中输入“3”，单击“确定”按钮。");
                    	scorePoint13_6.setTotalScore(0.5);
						scorePoint13_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    	scorePoint13_6.setWrongInfoTemplet("“方案摘要”工作表中页眉到上边距的距离设置错误");
						result.Add(scorePoint13_6.getResult());
						totalScore += scorePoint13_6.getUserScore();
						foreach (string info in scorePoint13_6.getWrongInfo()) wrongInfo.Add(info);
                    } catch (Exception ex) {
                    	wrongInfo.Add("评分点13.6异常(" + ex.Message + ")");
                    }
                    
                    
                    // The answer workbook is closed inside the branch that opened it and before
                    // the candidate workbook. Nulling the field keeps the instance from holding a
                    // closed document.
                    answer_doc.Close();answer_doc = null;
                }

                // Runs whether or not the answer workbook opened, so the candidate file is
                // released on both paths that reach this point.
                user_doc.Close(); user_doc = null;

            }

            // 构建返回结果
            if (result.HasValues) {
                // data is added only when at least one point finished. If none did, the key is
                // absent rather than holding an empty array.
                results.Add("data", result);
            }
            // The open messages from either file are reported even when grading went ahead, so a
            // caller can see partial problems next to a score.
            if (openDocErrors.Any()) {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // Holds the per-point feedback and the exception lines together, in the order the
            // points ran.
            if (wrongInfo.Any()) {
                results.Add("WrongInfo", wrongInfo);
            }
            // For a JArray this is the same condition as HasValues above, so data and Count appear
            // together. Count is the number of finished points, at most 36.
            if (result.Count() > 0) {
                results.Add("Count", result.Count());
            }
            // Score is always present, even at 0 when nothing was graded. For example, if the
            // candidate file failed to open, the response has Score 0 and, if OpenDoc yielded
            // messages, OpenDocErrors.
            results.Add("Score", totalScore);
            // Returns the field itself, so the caller receives the same object this instance
            // built.
            return results;
       }
    }
}
