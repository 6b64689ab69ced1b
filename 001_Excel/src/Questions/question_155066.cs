/*
 * Grades a spreadsheet exercise by comparing a user's workbook against an answer workbook across
 * 21 scoring points, and returns the outcome as a JSON object. Check opens both documents and then
 * runs each point in its own try block. In each block a CheckPrs comparison feeds a ScorePoint;
 * its result goes into data, its user score is added to totalScore and its messages go into
 * wrongInfo. Several points pass one of the private extractor methods below as a delegate. Each
 * extractor reads a single workbook and fills the JObject it is given with keyed values for
 * comparison. The documents are closed only after every point has run, and the collected arrays
 * and totals are then assembled into results.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using lib = DocumentFormat.OpenXml.ExtendedProperties;
using variant = DocumentFormat.OpenXml.VariantTypes;

namespace Excel.Questions
{
    /// <summary>
    /// Instances keep per-run state in their fields, so Check accumulates into the same arrays and
    /// total that it later returns.
    /// </summary>
    class question_155066 
    {
        /// <summary>
        /// Sum of getUserScore over every point whose block reached that call. It is written as
        /// Score even when no document opened, in which case it stays 0.
        /// </summary>
        private double totalScore = 0;//总得分
        /// <summary>
        /// Assembled only at the end of Check. The keys data, OpenDocErrors and WrongInfo appear
        /// only when their arrays are non-empty, while Score, Count and Style are always added.
        /// </summary>
        private JObject results = new JObject();       //返回结果
        private JArray data = new JArray();                 //结果数据
        /// <summary>
        /// Passed by ref to both Common.Open calls, so whatever those calls record ends up under
        /// OpenDocErrors.
        /// </summary>
        private JArray openDocErrors = new JArray();   //文件打开失败错误信息
        /// <summary>
        /// Collects the ScorePoint messages plus one line for each scoring point whose block threw,
        /// built from the point id and the exception message.
        /// </summary>
        private JArray wrongInfo = new JArray();           //用于保存解析过程中遇到的错误信息
        /// <summary>
        /// All three constants hold the same string; user_file and answer_file are passed to
        /// Common.Open as its second argument.
        /// </summary>
        private const string user_file = "Excel.xlsx"; //用户操作Excel源文件
        private const string source_file = "Excel.xlsx"; //素材Excel源文件
        private const string answer_file = "Excel.xlsx"; //解析前的原始文件

        /// <summary>
        /// Stays open for the whole scoring run and is passed by ref into every comparison; it is
        /// closed and reset to null once scoring ends.
        /// </summary>
        private SpreadsheetDocument user_doc = null;    //学生文件
        private SpreadsheetDocument source_doc = null;   //素材文件
        /// <summary>
        /// Opened only after the user document succeeds, and closed before the user document.
        /// </summary>
        private SpreadsheetDocument answer_doc = null;  //解析正确的文件

        /// <summary>
        /// 必须 <br />
        /// 判断是否有标准答案
        /// </summary>
        /// <returns>目前只会取值available</returns>
        public string Availability()
        {
            // Returns a constant without inspecting any file.
            return "available";
        }

        /// <summary>
        /// 主解析程序
        /// </summary>
        /// <param name="user_file_path">用户文件路径完整路径名</param>
        /// <param name="source_file_path">素材文件完整路径名</param>
        /// <param name="answer_file_path">标准答案文件完整路径名</param>
        /// <returns>JObject对象，键"Count"为评分点数量，"Score"为总分，键"data"存放各评分点的情况，形式为
        /// {
        ///         result:@"",//结果类型,取值为True和False，表示该项解析结果的结论
        ///         score:1.0,//该评分点所占分数
        ///         possible:10,//该评分点实现的可能性，只有结果类型为False时有用
        ///         tips:@"",//备注信息
        /// }
        /// </returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document must open before anything is scored. If it fails, no point runs,
            // and results holds only the open errors, Score 0, Count 0 and Style.
            if (Common.Open(user_file_path, user_file, ref user_doc,ref openDocErrors))
            {                
                // If the answer fails to open, no point is scored, but the user document below is
                // still closed, and Count comes out as 0.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {//标准答案
                    #region 1.1
                    // Each scoring point follows the same steps: build a ScorePoint from a
                    // CheckPrs comparison, set its text, weight and marking mode, then record its
                    // result, score and messages. An exception in one point is logged to wrongInfo
                    // and the next point still runs. data.Add comes before getUserScore, so a
                    // failure in getUserScore leaves the result in data but adds nothing to the
                    // total.
                    try
                    {
                        // GetSheetName is the extractor here, so this point compares true/false
                        // flags for the sheet names 工资统计表 and Sheet1 rather than any cell content.
                        ScorePoint sp1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetSheetName, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("“Sheet1”工作表应重命名为“工资统计表”");
                        sp1.setSolution(" ");
                        sp1.setTotalScore(0.5);
                        sp1.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“工资统计表”");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex1)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex1.Message + ")");
                    }
                    #endregion
                    #region 1.2
                    try
                    {
                        // Compares the merging of A1:E1, with the sheet looked up by its new name
                        // 工资统计表.
                        ScorePoint sp2 = new ScorePoint("1.2", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "工资统计表", "A1:E1", CheckPrs.CheckMode.Equal));
                        sp2.setDescription("工资统计表中，A1:E1应合并为一个单元格");
                        sp2.setSolution("同上。");
                        sp2.setTotalScore(0.6);
                        sp2.setWrongInfoTemplet("当前“工资统计表”A1:E1未合并为1个单元格");
                        sp2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2.getResult());
                        totalScore += sp2.getUserScore();
                        foreach (string wi in sp2.getWrongInfo())
                        {
                            wrongInfo.Add(wi); ;
                        }
                    }
                    catch (Exception ex2)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex2.Message + ")");
                    }
                    #endregion
                    #region 1.3
                    try
                    {
                        // Alignment is compared over A1:E1; the two trailing booleans are passed
                        // through to CheckCellAlignment unchanged.
                        ScorePoint sp3 = new ScorePoint("1.3", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "工资统计表", "A1:E1", CheckPrs.CheckMode.Equal, true, false));
                        sp3.setDescription("工资统计表中，A1:E1内容应居中对齐");
                        sp3.setTotalScore(0.6);
                        sp3.setWrongInfoTemplet("当前“工资统计表”工作表中A1:E1内容未居中");
                        sp3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3.getResult());
                        totalScore += sp3.getUserScore();
                        foreach (string wi in sp3.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex3)
                    {
                        wrongInfo.Add("评分点1.3异常(" + ex3.Message + ")");
                    }
                    #endregion 
                    #region 1.4
                    try
                    {
                        // GetCellE3_E23Formula keeps only cells whose formula mentions SUM and not
                        // SUMIF. A cell holding a typed-in number therefore contributes no key at
                        // all.
                        ScorePoint sp4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetCellE3_E23Formula, CheckPrs.CheckMode.Equal));
                        sp4.setDescription("工资统计表中，E3:E24应使用SUM函数且结果正确");
                        sp4.setTotalScore(1.0);
                        sp4.setWrongInfoTemplet("当前“工资统计表”工作表中类别列未使用SUM函数或结果错误");
                        sp4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4.getResult());
                        totalScore += sp4.getUserScore();
                        foreach (string wi in sp4.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception ex4)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex4.Message + ")");
                    }
                    #endregion
                    #region 1.5
                    try
                    {
                        // Routed through GetCellNumberFormat, which reduces each cell's format
                        // code to a true or false flag before comparison.
                        ScorePoint sp4 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetCellNumberFormat, CheckPrs.CheckMode.Equal));
                        sp4.setDescription("工资统计表中，E3:E24数据应为数值型，保留小数点后0位");
                        sp4.setTotalScore(0.5);
                        sp4.setWrongInfoTemplet("当前“工资统计表”工作表中E3:E24数据格式未设置正确");
                        sp4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4.getResult());
                        totalScore += sp4.getUserScore();
                        foreach (string wi in sp4.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex4)
                    {
                        wrongInfo.Add("评分点1.5异常(" + ex4.Message + ")");
                    }
                    #endregion
                    #region 1.6
                    try
                    {
                        // GetCellH3_H5Formula keeps the values of COUNTIF cells only, so a correct
                        // number typed by hand does not count as a match.
                        ScorePoint sp4 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetCellH3_H5Formula, CheckPrs.CheckMode.Equal));
                        sp4.setDescription("工资统计表中，H3:H5应使用COUNTIF函数且结果正确");
                        sp4.setTotalScore(1.5);
                        sp4.setWrongInfoTemplet("当前“工资统计表”工作表中,H3:H5未使用COUNTIF函数或结果错误");
                        sp4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4.getResult());
                        totalScore += sp4.getUserScore();
                        foreach (string wi in sp4.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex4)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex4.Message + ")");
                    }
                    #endregion
                    #region 1.7
                    try
                    {
                        // Compares the stored value of the single cell H6; how that value was
                        // produced is not examined.
                        ScorePoint sp5 = new ScorePoint("1.7", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "工资统计表", "H6", CheckPrs.CheckMode.Equal));
                        sp5.setDescription("工资统计表中，H6单元格结果应为22");
                        sp5.setTotalScore(1.0);
                        sp5.setWrongInfoTemplet("当前H6单元格结果错误");
                        sp5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5.getResult());
                        totalScore += sp5.getUserScore();
                        foreach (string wi in sp5.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex5)
                    {
                        wrongInfo.Add("评分点1.7异常(" + ex5.Message + ")");
                    }
                    #endregion
                    #region 1.8
                    try
                    {
                        // Same approach as 1.6, applied to H9:H12 through GetCellH9_H12Formula.
                        ScorePoint sp4 = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetCellH9_H12Formula, CheckPrs.CheckMode.Equal));
                        sp4.setDescription("工资统计表中，H9:H12应使用COUNTIF函数且结果正确");
                        sp4.setTotalScore(1.5);
                        sp4.setWrongInfoTemplet("当前“工资统计表”工作表中,H9:H12未使用COUNTIF函数或结果错误");
                        sp4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4.getResult());
                        totalScore += sp4.getUserScore();
                        foreach (string wi in sp4.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex4)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + ex4.Message + ")");
                    }
                    #endregion
                    #region 1.9
                    try
                    {
                        // Value comparison over I9:I12. Unlike the other templates, this
                        // wrong-info template carries a {key} placeholder.
                        ScorePoint sp5 = new ScorePoint("1.9", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "工资统计表", "I9:I12", CheckPrs.CheckMode.Equal));
                        sp5.setDescription("工资统计表中，I9:I12结果应正确");
                        sp5.setTotalScore(1.5);
                        sp5.setWrongInfoTemplet("当前{key}单元格结果错误");
                        sp5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5.getResult());
                        totalScore += sp5.getUserScore();
                        foreach (string wi in sp5.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex5)
                    {
                        wrongInfo.Add("评分点1.9异常(" + ex5.Message + ")");
                    }
                    #endregion
                    #region 1.10
                    try
                    {
                        // Compares the format codes of I9:I12 directly through CheckPrs, whereas
                        // 1.5 goes through an extractor.
                        ScorePoint sp = new ScorePoint("1.10", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "工资统计表", "I9:I12", CheckPrs.CheckMode.Equal));
                        sp.setDescription("工资统计表中，I9:I12数据应为百分比型，保留小数点后2位");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“工资统计表”工作表中I9:I12数据格式未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.10异常(" + ex.Message + ")");
                    }
                    #endregion 
                    #region 1.11
                    try
                    {
                        // Get1_11 supplies the RGB fill and font colours of the above-average
                        // rule, so the comparison is on the colours actually applied.
                        ScorePoint sp9 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get1_11, CheckPrs.CheckMode.Equal));
                        sp9.setDescription("工资统计表中，E3:E24高于平均值的单元格应设置为“绿填充色深绿色文本”");
                        sp9.setSolution("");
                        sp9.setTotalScore(1.0);
                        sp9.setWrongInfoTemplet("当前“工资统计表”工作表E3:E24区域的条件格式未设置正确");
                        sp9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp9.getResult());
                        totalScore += sp9.getUserScore();
                        foreach (string wi in sp9.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception ex9)
                    {
                        wrongInfo.Add("评分点1.11异常(" + ex9.Message + ")");
                    }
                    #endregion
                    #region 1.12
                    try
                    {
                        // Get1_12 does the same for the rule that carries aboveAverage 0.
                        ScorePoint sp10 = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get1_12, CheckPrs.CheckMode.Equal));
                        sp10.setDescription("工资统计表中，E3:E24低于平均值的单元格应设置为“浅红色填充”");
                        sp10.setSolution("");
                        sp10.setTotalScore(1.0);
                        sp10.setWrongInfoTemplet("当前“工资统计表”工作表E3:E24区域的条件格式未设置正确");
                        sp10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp10.getResult());
                        totalScore += sp10.getUserScore();
                        foreach (string wi in sp10.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex10)
                    {
                        wrongInfo.Add("评分点1.12异常(" + ex10.Message + ")");
                    }
                    #endregion
                    #region 2.1
                    try
                    {
                        // Only the bar direction and grouping values of a 3D bar chart are
                        // compared. The property names are element paths joined with underscores.
                        ScorePoint sp11 = new ScorePoint("2.1", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "工资统计表", new List<string>() {  "plotArea_bar3DChart_barDir_val", "plotArea_bar3DChart_grouping_val" }, CheckPrs.CheckMode.Equal));
                        sp11.setDescription("工资统计表中，应建立“三维簇状柱形图”");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(1.0);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“工资统计表”工作表中图表类型错误");
                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string wi in sp11.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex11)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex11.Message + ")");
                    }
                    #endregion 
                    #region 2.2
                    try
                    {
                        // GetChartRange returns the chart type properties plus one key per cached
                        // numeric point, so the data source is judged by the numbers plotted.
                        ScorePoint sp11 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetChartRange, CheckPrs.CheckMode.Equal));
                        sp11.setDescription("工资统计表中，三维簇状柱形图的数据来源应为G8:G12和I8:I12");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(1.0);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“工资统计表”工作表中三维簇状柱形图数据来源错误");
                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string wi in sp11.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex11)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex11.Message + ")");
                    }
                    #endregion 
                    #region 2.3
                    try
                    {
                        // The 1 passed here, and to the legend and position checks, is forwarded
                        // unchanged to CheckPrs.
                        ScorePoint sp12 = new ScorePoint("2.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "工资统计表", 1, CheckPrs.CheckMode.Equal));
                        sp12.setDescription("工资统计表中，图表标题应为“工资统计图”");
                        sp12.setSolution("同上");
                        sp12.setTotalScore(0.6);
                        sp12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp12.setWrongInfoTemplet("当前“工资统计表”工作表中图表标题设置错误");
                        data.Add(sp12.getResult());
                        totalScore += sp12.getUserScore();
                        foreach (string wi in sp12.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex13)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex13.Message + ")");
                    }
                    #endregion
                    #region 2.4
                    try
                    {
                        ScorePoint sp14 = new ScorePoint("2.4", CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "工资统计表", 1, CheckPrs.CheckMode.Equal));
                        sp14.setDescription("工资统计表中，应删除图例");
                        sp14.setSolution("同上。");
                        sp14.setTotalScore(0.6);
                        sp14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp14.setWrongInfoTemplet("当前未删除图例");
                        data.Add(sp14.getResult());
                        totalScore += sp14.getUserScore();
                        foreach (string wi in sp14.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex14)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex14.Message + ")");
                    }
                    #endregion
                    #region 2.5
                    try
                    {
                        // The four data-table flags are compared together: horizontal border,
                        // vertical border, outline and legend keys.
                        ScorePoint sp15 = new ScorePoint("2.5", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "工资统计表", new List<string>() { "dTable_showHorzBorder_val", 
                            "dTable_showVertBorder_val", "dTable_showOutline_val", "dTable_showKeys_val" }, CheckPrs.CheckMode.Equal));
                        sp15.setDescription("工资统计表中，图表应添加“数据表/无图例项标示”");
                        sp15.setSolution("同上。");
                        sp15.setTotalScore(0.6);
                        sp15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp15.setWrongInfoTemplet("当前未添加“数据表/无图例项标示”");
                        data.Add(sp15.getResult());
                        totalScore += sp15.getUserScore();
                        foreach (string wi in sp15.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex15)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex15.Message + ")");
                    }
                    #endregion 
                    #region 2.6
                    try
                    {
                        // Six keys cover the scheme colour and its lumMod and lumOff modifiers on
                        // the side wall and the back wall; the floor is not among them.
                        ScorePoint sp6 = new ScorePoint("2.6", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "工资统计表", new List<string>() { "sideWall_spPr_solidFill_schemeClr_val", "sideWall_spPr_solidFill_schemeClr_lumMod_val", 
                            "sideWall_spPr_solidFill_schemeClr_lumOff_val", "backWall_spPr_solidFill_schemeClr_val", "backWall_spPr_solidFill_schemeClr_lumMod_val", "backWall_spPr_solidFill_schemeClr_lumOff_val" }, CheckPrs.CheckMode.Equal));
                        sp6.setDescription("工资统计表中，图表背景应为纯色填充“灰色-50%，个性色3，淡色80%”");
                        sp6.setSolution("同上。");
                        sp6.setTotalScore(1.0);
                        sp6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6.setWrongInfoTemplet("当前图表背景填充设置错误");
                        data.Add(sp6.getResult());
                        totalScore += sp6.getUserScore();
                        foreach (string wi in sp6.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex6)
                    {
                        wrongInfo.Add("评分点2.6异常(" + ex6.Message + ")");
                    }
                    #endregion 
                    #region 2.7
                    try
                    {
                        // The four numbers 0, 99, 0, 99 are forwarded to CheckChartPosition
                        // without being interpreted here.
                        ScorePoint sp17 = new ScorePoint("2.7", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "工资统计表", 1, CheckPrs.CheckMode.Equal,0,99,0,99));
                        sp17.setDescription("工资统计表中，图表应置于G15:M30");
                        sp17.setSolution(" ");
                        sp17.setTotalScore(1.0);
                        sp17.setWrongInfoTemplet("当前“工资统计表”工作表中图表插入的位置不是“G15:M30”");
                        sp17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp17.getResult());
                        totalScore += sp17.getUserScore();
                        foreach (string wi in sp17.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex17)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ex17.Message + ")");
                    }
                    #endregion
                    #region 3.1
                    try
                    {
                        // The only point scored on the second sheet by sort state; the sort keys
                        // themselves are matched inside CheckSheetSortState.
                        ScorePoint sp17 = new ScorePoint("3.1", CheckPrs.CheckSheetSortState(ref user_doc, ref answer_doc, "图书销售统计表", CheckPrs.CheckMode.Equal));
                        sp17.setDescription("图书销售统计表中，应按主要关键字“经销部门”的升序和次要关键字“图书类别”的降序排序");
                        sp17.setSolution("见解析。");
                        sp17.setTotalScore(1.5);
                        sp17.setWrongInfoTemplet("当前“图书销售统计表”工作表中排序设置错误");
                        sp17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp17.getResult());
                        totalScore += sp17.getUserScore();
                        foreach (string wi in sp17.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex17)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex17.Message + ")");
                    }
                    #endregion
                    #region 3.2
                    try
                    {
                        // GetSheetFilter reduces the sheet's AutoFilter to the flags val1, val2
                        // and val3, so only those flags are compared.
                        ScorePoint sp18 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetSheetFilter, CheckPrs.CheckMode.Equal));
                        sp18.setDescription("图书销售统计表中，筛选结果应正确");
                        sp18.setSolution(" ");
                        sp18.setTotalScore(1.5);
                        sp18.setWrongInfoTemplet("当前筛选结果错误");
                        sp18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp18.getResult());
                        totalScore += sp18.getUserScore();
                        foreach (string wi in sp18.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception ex18)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex18.Message + ")");
                    }
                   
                    #endregion                  


                    // Closed only after the last point, because every block above reads
                    // answer_doc.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Runs whether or not the answer document opened, so the user file is always
                // closed once it has been opened.
                user_doc.Close();
                user_doc = null;
            }
            // HasValues is false when no point result was recorded, and the data key is then left
            // out entirely.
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
            // Count is data.Count, the number of results recorded, not the number of points
            // attempted. It is 21 when every block records a result, and the totals set above add
            // up to 20.0.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }

        #region Parse Method
        /// <summary>
        /// Records, for the two names 工资统计表 and Sheet1 only, whether a sheet with exactly that name
        /// exists; other sheets are ignored. Example: sheets 工资统计表 and 图书销售统计表 give {工资统计表: true,
        /// Sheet1: false}, while an untouched workbook with Sheet1 gives the reverse.
        /// </summary>
        private void GetSheetName(ref SpreadsheetDocument doc, ref JObject values)
        {
            Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
            {
                // Without a Sheets element nothing is written, so values stays empty rather than
                // holding two false flags.
                if (sheets != null)
                {
                    foreach (DocumentFormat.OpenXml.Spreadsheet.Sheet sheet in sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>())
                    {
                        if (sheet.Name.ToString().Equals("工资统计表"))
                        {
                            values.Add("工资统计表", true);
                        }
                        else if (sheet.Name.ToString().Equals("Sheet1"))
                        {
                            values.Add("Sheet1", true);
                        }
                    }
                    // The JObject indexer yields null for a missing key. This step therefore adds
                    // false only for a name the loop did not see, and both keys end up present
                    // whenever Sheets exists.
                    if (values["工资统计表"] == null)
                    {
                        values.Add("工资统计表", false);
                    }
                    if (values["Sheet1"] == null)
                    {
                        values.Add("Sheet1", false);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a map from cell reference to computed value for E3:E23, keeping only the cells
        /// whose formula text passes a SUM test.
        /// </summary>
        private void GetCellE3_E23Formula(ref SpreadsheetDocument doc, ref JObject values)
        {
            //首先获取工作表中E3：E23的单元格公式
            JObject cellformula = GetPrs.GetCellFormula(ref doc, "工资统计表", "E3:E23");
            //获取E3:E23的单元格值，即统计结果
            JObject cellvalue = GetPrs.GetCellValue(ref doc, "工资统计表", "E3:E23", true);
            // Iterates over the value map, so a cell that has a formula but no value yields
            // nothing. A value with no formula is dropped by the null check below.
            foreach (KeyValuePair<string, JToken> item in cellvalue)
            {
                if (cellformula[item.Key] != null)
                {                    
                    // SUM(B3:D3) passes. SUMIF(...) fails, and so does SUMIFS(...), because it
                    // contains SUMIF. SUMPRODUCT passes, since only the substring SUM is tested.
                    // The match is ordinal and case sensitive.
                    if (cellformula[item.Key].ToString().Contains("SUM") && !cellformula[item.Key].ToString().Contains("SUMIF"))
                    {
                        // The computed value is stored, not the formula, so the comparison is
                        // between the results of the qualifying cells.
                        values.Add(item.Key, item.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Maps each cell of E3:E23 to true or false according to substrings of its format code.
        /// The 0 and 13 are forwarded to GetCellNumberingFormatCode unchanged.
        /// </summary>
        private void GetCellNumberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取数据格式，format_code
            JObject datavalue = GetPrs.GetCellNumberingFormatCode(ref doc, "工资统计表", "E3:E23",0,13);
            foreach (KeyValuePair<string, JToken> item in datavalue)
            {
                // A code such as 0 or #,##0 sets true here. A code with no 0, such as General,
                // matches neither test, and that cell gets no key.
                if (item.Value.ToString().Contains("0"))
                {
                    values[item.Key] = true;
                }
                // Runs after the first test and overrides it: 0.00 contains 0 as well, but ends as
                // false. Assigning through the indexer means a key is never added twice.
                if (item.Value.ToString().Contains("0.0"))
                {
                    values[item.Key] = false;
                }
            }
        }

        /// <summary>
        /// Same filtering as the SUM extractor, but COUNTIF is kept and COUNTIFS excluded. For
        /// example, COUNTIF(D3:D24,"A") is kept and COUNTIFS(...) is dropped, because the second
        /// substring test catches it.
        /// </summary>
        private void GetCellH3_H5Formula(ref SpreadsheetDocument doc, ref JObject values)
        {
            //首先获取工作表中H3:H5的单元格公式
            JObject cellformula = GetPrs.GetCellFormula(ref doc, "工资统计表", "H3:H5");
            //获取公式运行后的结果值
            JObject cellvalue = GetPrs.GetCellValue(ref doc, "工资统计表", "H3:H5", true);
            //逐一检查H3:H5的单元格公式
            foreach (KeyValuePair<string, JToken> item in cellvalue)
            {
                if (cellformula[item.Key] != null)
                {
                    // A cell without a formula, or with any other function, leaves no key. The
                    // comparison then sees that reference as missing rather than as a wrong value.
                    if (cellformula[item.Key].ToString().Contains("COUNTIF") && !cellformula[item.Key].ToString().Contains("COUNTIFS"))
                    {
                        values.Add(item.Key, item.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Identical logic to GetCellH3_H5Formula, applied to H9:H12.
        /// </summary>
        private void GetCellH9_H12Formula(ref SpreadsheetDocument doc, ref JObject values)
        {
            //首先获取工作表中的H9:H12的单元格公式
            JObject cellformula = GetPrs.GetCellFormula(ref doc, "工资统计表", "H9:H12");
            //获取公式运行后的结果值
            JObject cellvalue = GetPrs.GetCellValue(ref doc, "工资统计表", "H9:H12", true);
            //逐一检查H9:H12的单元格公式
            foreach (KeyValuePair<string, JToken> item in cellvalue)
            {
                if (cellformula[item.Key] != null)
                {
                    if (cellformula[item.Key].ToString().Contains("COUNTIF") && !cellformula[item.Key].ToString().Contains("COUNTIFS"))
                    {
                        values.Add(item.Key, item.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Extracts the explicit RGB fill and font colours that the above-average rule on E3:E24
        /// applies. The result is keyed backgroundColor and fontColor, each present only when
        /// found.
        /// </summary>
        private void Get1_11(ref SpreadsheetDocument doc, ref JObject values)
        {
            //首先查询该Excel文件用了哪个colorTable，指向哪个dfx
            string formatid = "";
            // A missing sheet leaves values empty, and the comparison then sees no colours.
            Worksheet sheet = Common.GetWorksheet(ref doc, "工资统计表");
            if (sheet == null)            {
                return ;
            }

            // The sqref must be exactly E3:E24. A block listing that range together with another
            // one, or covering a different range, is not found, and values stays empty.
            var ConFormat = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString() == "E3:E24").FirstOrDefault();
            if (ConFormat != null)
            {
                // In SpreadsheetML an absent aboveAverage attribute means above average, so
                // requiring null picks the above rule. The below rule, which carries aboveAverage
                // 0, is left to Get1_12.
                var rule = ConFormat.Elements<ConditionalFormattingRule>().Where(r => r.Type?.InnerText == "aboveAverage" && r.AboveAverage == null).FirstOrDefault();
                if (rule != null)
                {
                    // FormatId is the rule's dxfId. A rule without one leaves formatid null, which
                    // the next test treats like an empty string.
                    formatid = rule.FormatId?.ToString();
                }
            }

            if (formatid != null && formatid != "")
            {
                // dxfId is a zero-based index into the differential formats, so dxfId 2 selects
                // the third dxf element.
                int dxfid = int.Parse(formatid);
                var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                // With no dxfs block there is nothing to index, so no colours are recorded.
                if (stylesheet.DifferentialFormats == null) { return; };
                var dxf = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(dxfid);
                //已知答案具有bgColor 
                if (dxf.Descendants<BackgroundColor>().Any())
                {
                    // Only an explicit RGB is recorded; a colour given by theme or by index leaves
                    // backgroundColor absent.
                    var bgcolor = dxf.Descendants<BackgroundColor>().First();
                    if (bgcolor.Rgb != null)
                        values.Add("backgroundColor", bgcolor.Rgb.ToString());
                }
                //已知答案具有fontcolor               
                if (dxf.Descendants<Color>().Any())
                {
                    // Color is a separate element type from the fill's fgColor and bgColor. A font
                    // colour is found first when present, because font precedes fill and border in
                    // a dxf.
                    var fontcolor = dxf.Descendants<Color>().First();
                    if (fontcolor.Rgb != null)
                        values.Add("fontColor", fontcolor.Rgb.ToString());
                }
            }

        }

        /// <summary>
        /// Mirrors Get1_11 for the below-average rule on the same range; the two differ only in the
        /// rule filter.
        /// </summary>
        private void Get1_12(ref SpreadsheetDocument doc, ref JObject values)
        {
            //首先查询该Excel文件用了哪个colorTable，指向哪个dfx
            string formatid = "";
            Worksheet sheet = Common.GetWorksheet(ref doc, "工资统计表");
            if (sheet == null) {
                return ;
            }          

            var ConFormat = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString() == "E3:E24").FirstOrDefault();
            if (ConFormat != null)
            {
                // aboveAverage must be present, and it is matched on its literal text 0.
                var rule = ConFormat.Elements<ConditionalFormattingRule>().Where(r => r.Type?.InnerText == "aboveAverage" && r.AboveAverage?.InnerText == "0").FirstOrDefault();
                if (rule != null)
                {
                    formatid = rule.FormatId?.ToString();
                }
            }

            if (formatid != null && formatid != "")
            {
                // The same zero-based dxf lookup as in Get1_11; an unparsable or absent id never
                // reaches this point.
                int dxfid = int.Parse(formatid);
                var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                if (stylesheet.DifferentialFormats == null){    return; };
                var dxf = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(dxfid);
                //已知答案具有bgColor 
                if (dxf.Descendants<BackgroundColor>().Any())
                {
                    var bgcolor = dxf.Descendants<BackgroundColor>().First();
                    if (bgcolor.Rgb != null)
                        values.Add("backgroundColor", bgcolor.Rgb.ToString());
                }
                //已知答案具有fontcolor               
                if (dxf.Descendants<Color>().Any())
                {
                    var fontcolor = dxf.Descendants<Color>().First();
                    if (fontcolor.Rgb != null)
                        values.Add("fontColor", fontcolor.Rgb.ToString());
                }
            }
        }

        /// <summary>
        /// Turns the AutoFilter on 图书销售统计表 into up to three flags. val1 and val2 come from the
        /// properties read with {0}, and val3 from the properties read with {6}, which is the
        /// numeric condition of less than 20.
        /// </summary>
        private void GetSheetFilter(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Holds the operator and limit in the single-condition branch, so that the two can be
            // checked together after the loop.
            JObject temp = new JObject();
            //复杂筛选  [第1分部,第3分部]
            JObject filter1 = GetPrs.GetSheetFilters(ref doc, "图书销售统计表", true, new List<int> { 0 });
            //筛选属性包括：filter/colID/filter_type/Operator/val1/val2/children
            foreach (KeyValuePair<string, JToken> item in filter1)
            {
                // Substring test on each property's text: any entry that mentions 第1分部 sets val1.
                // The flags are only ever set to true here, so a branch name that is missing
                // leaves its key absent rather than false.
                if (item.Value.ToString().Contains("第1分部"))
                {
                    values["val1"] = true;
                }
                if (item.Value.ToString().Contains("第3分部"))
                {
                    values["val2"] = true;
                }
            }

            //数值筛选 <20
            JObject filter2 = GetPrs.GetSheetFilters(ref doc, "图书销售统计表", true, new List<int> { 6 });
            //第3种类型的筛选：复杂筛选 filter_type就是 num_filters，数值筛选 filter_type又细分 filters and num_filters，首次筛选属性与其他相比会有不同
            if (filter2.Count > 2)
            {
                // With more than two properties, every value must parse as an integer below 20.
                // For example, values 5, 12 and 19 give val3 true, while 25 or any non-numeric
                // text sets it false.
                int temp_num = 0;
                foreach (KeyValuePair<string, JToken> item in filter2)
                {
                    if (int.TryParse(item.Value.ToString(), out temp_num) && temp_num < 20)
                    {
                        values["val3"] = true;
                    }
                    else
                    {
                        values["val3"] = false;
                        // Returning stops the loop at the first failing value, so later values
                        // cannot turn val3 back to true.
                        return;
                    }
                }
            }
            else
            {
                // With two or fewer properties, the pair is read by key substring. A key
                // containing Operator supplies the operator, and any key containing val supplies
                // the limit, the last such key winning.
                foreach (KeyValuePair<string, JToken> item in filter2)
                {
                    if (item.Key.Contains("Operator"))
                    {
                        temp["Operator"] = item.Value.ToString();
                    }
                    if (item.Key.Contains("val"))
                    {
                        temp["val3"] = item.Value.ToString();
                    }
                }
                // Both parts must match exactly: lessThan with 20 gives val3 true, while
                // lessThanOrEqual or 20.0 leaves val3 unset.
                if (temp["Operator"] != null && temp["Operator"].ToString() == "lessThan" && temp["val3"] != null && temp["val3"].ToString() == "20")
                {
                    values["val3"] = true;
                }
            }

        }

        /// <summary>
        /// Returns the 3D bar chart's direction and grouping, plus one true entry for each cached
        /// numeric point of the first Bar3DChart.
        /// </summary>
        private void GetChartRange(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Because values is passed by ref, this assignment replaces whatever object the caller
            // passed in, and all later additions go to the new object.
            values = GetPrs.GetChartProperties(ref doc, "工资统计表", new List<string>() { "plotArea_bar3DChart_barDir_val", "plotArea_bar3DChart_grouping_val" });

            Worksheet sheet = Common.GetWorksheet(ref doc, "工资统计表"); //工作表“工资统计表”
            if (sheet != null)
            {
                // Only the first chart part under the sheet's drawing is read. A sheet without
                // drawings or charts keeps just the two chart properties.
                if (sheet.WorksheetPart.DrawingsPart != null && sheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                {
                    var chartSpace = sheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace; //该工作表对应的图表报告空间                        
                    if (chartSpace != null && chartSpace.Elements<Chart>().Any())
                    {
                        //条型图：Bar3DChart，直方图：BarChart
                        Bar3DChart barchart = chartSpace.Descendants<Bar3DChart>().FirstOrDefault();
                        // When the chart is not a 3D bar chart, only the two type properties are
                        // returned, and the comparison has no point keys.
                        if (barchart == null) { return; }
                        // NumericPoint elements carry cached numbers, so the keys are the values
                        // the chart shows, not the G8:G12 or I8:I12 references. For example,
                        // cached 12 and 7.5 add keys 12 and 7.5, and text categories add nothing.
                        foreach (NumericPoint nodeItem in barchart.Descendants<NumericPoint>())
                        {
                            //返回数值型的字符串内容，可直接用于Equals比较
                            values.Add(nodeItem.InnerText, true);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
