/*
 * Grades one spreadsheet exercise by comparing a submitted workbook with a reference workbook
 * through a fixed sequence of 34 scoring points. Check opens both documents through
 * Common.OpenDoc. For each point it builds a ScorePoint from a CheckPrs comparison, sets the
 * point's texts, maximum score and marking mode, and folds its result, user score and wrong-info
 * messages into shared instance fields. Many points pass CheckPrs.CheckCustomProperties a lambda
 * that reads a document through GetPrs or the Open XML SDK and fills a JObject with properties.
 * Both documents are closed after the last point, and the collected fields are packed into the
 * returned JObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using Ap = DocumentFormat.OpenXml.ExtendedProperties;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using D = DocumentFormat.OpenXml.Vml;
using P = DocumentFormat.OpenXml.Presentation;
using X = DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Spreadsheet;
namespace Excel.Questions
{
    /// <summary>
    /// Holds all grading state in instance fields that start empty and are never cleared, so one
    /// instance serves a single Check call. A second call would append to the same arrays and would
    /// try to add keys such as Score to results again, which JObject.Add rejects for a name that
    /// already exists.
    /// </summary>
    class question_143039
    {
        /// <summary>
        /// Output object, built only at the end of Check. Most keys are added there only under a
        /// condition; Score and Style are always present.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Gets one entry per scoring point that reaches getResult without throwing. Its length is
        /// reported as Count, which is 34 when every point succeeds.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Messages yielded by Common.OpenDoc for either workbook. Scoring point 1.1 reads this
        /// array inside its lambda, so the array must already be filled when that point runs; the
        /// order of steps in Check ensures this.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from every point's getWrongInfo, plus one line for each point
        /// whose code threw, prefixed with the point number.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over all points that completed. The maximum scores set in
        /// Check add up to 30: 3.4 for points 1 and 2, 2 for point 3, 3 for point 4, 3.1 for point
        /// 5, 2.1 for point 6, 3.5 for point 7, 0.9 for point 8, 8 for point 9 and 4 for point 10.
        /// </summary>
        private double totalScore = 0;
        //其他变量
        private const string user_file = @"WPS表格.xlsx";
        private const string source_file = @"WPS表格素材.xlsx";
        private const string answer_file = @"WPS表格.xlsx";
        /// <summary>
        /// Assigned through the ref parameter of Common.OpenDoc. Check treats a null value after
        /// that call as a failed open, and resets the field to null after Close.
        /// </summary>
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;
    	/// <summary>
    	/// Returns a fixed status string and touches no state.
    	/// </summary>
    	public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Takes the paths of the submitted and reference files. Returns a JObject that can hold
        /// data, OpenDocErrors, WrongInfo and Count entries, and always holds Score and Style.
        /// </summary>
        public  JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            
            // Copies every message yielded while opening the submitted file into openDocErrors.
            // Whether grading goes on depends only on user_doc being non-null afterwards, not on
            // how many messages came back.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // The reference workbook is opened only when the submitted one opened. If either
            // document is null, no point is scored, and the output holds only Score 0, Style and
            // any OpenDocErrors.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // All scoring points run inside this branch, where both documents are open.
                if (answer_doc != null)
                {
                    // Each point is wrapped in its own try/catch. An exception in one point loses
                    // only that point's result and score, and the points after it still run in the
                    // same order.
                    try
                    {
                        // Point 1.1 ignores the document its lambda is handed. It records File as
                        // true only when openDocErrors is empty, so its value reflects the opening
                        // step rather than the workbook contents.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // openDocErrors is the class field captured by the lambda. By this
                            // time it already holds the messages of both opening steps.
                            if (openDocErrors.Any())
                            {
                                values.Add("File", false);
                            }
                            else
                            {
                                values.Add("File", true);
                            }
                        }));
                        // The setters give the point its description, solution text, maximum score
                        // (0.3 here), wrong-info template and marking mode. Every point below
                        // repeats this sequence before its result is read.
                        sp_1_1.setDescription("“WPS表格素材1.xlsx”应另存为“WPS表格.xlsx”");
                        sp_1_1.setSolution("");
                        sp_1_1.setTotalScore(0.3);
                        sp_1_1.setWrongInfoTemplet("当前不存在“WPS表格.xlsx”文件");
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result, the user score and the wrong-info messages are read in this
                        // order. If a later call throws, entries added by earlier calls stay in
                        // place, and the catch adds its own line as well.
                        result.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (string info in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_1_1)
                    {
                        // Only the exception message is kept, prefixed with the point number, so
                        // the exception type and stack do not reach the output.
                        wrongInfo.Add("评分点1.1异常(" + ex_1_1.Message + ")");
                    }
                    try
                    {
                        // Point 2.1 passes the sheet name straight to CheckPrs.CheckSheetExist,
                        // together with both workbooks.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "全部统计结果"));
                        sp_2_1.setDescription("“WPS表格.xlsx”中，应存在一个名为“全部统计结果”的工作表");
                        sp_2_1.setSolution("步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                        sp_2_1.setTotalScore(0.3);
                        sp_2_1.setWrongInfoTemplet("当前“全部统计结果”工作表不存在");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (string info in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_2_1)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex_2_1.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 2.2 reduces column B of rows 3 to 94 to a sorted list of its
                            // non-empty texts, keyed 0, 1, 2 and so on. Two workbooks therefore
                            // give the same list when they hold the same texts, in any row order.
                            ArrayList name_list = new ArrayList();
                            int i;
                            //将名称对应的报告文号顺序调成一致
                            foreach (KeyValuePair<string, JToken> pair in GetPrs.GetCellValue(ref doc, "全部统计结果", "B3:B94"))
                            {
                                // Empty cells are skipped, so blank rows inside B3:B94 shift no
                                // keys. For example, the texts c, (empty), a, b become a, b, c
                                // under keys 0, 1, 2.
                                if (pair.Value.ToString() != "")
                                {
                                    string value = pair.Value.ToString();
                                    name_list.Add(value);
                                }
                            }
                            // ArrayList.Sort uses the default comparer, which compares strings in
                            // a culture-sensitive way. The same ordering is applied to whichever
                            // document the lambda receives.
                            name_list.Sort();
                            i = 0;
                            foreach (string value in name_list)
                            {
                                // Keys come from a post-incremented counter that starts at 0, so
                                // they are unique and JObject.Add never meets a duplicate here.
                                values.Add((i++).ToString(), value);
                            }
                        }));
                        sp_2_2.setDescription("“全部统计结果”的工作表中，应包含“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表中的内容");
                        sp_2_2.setSolution("步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                        sp_2_2.setTotalScore(1.5);
                        sp_2_2.setWrongInfoTemplet("当前“全部统计结果”的工作表中，未全部包含“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表中的内容");
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        foreach (string info in sp_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    
                    }
                    catch (Exception ex_2_2)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex_2_2.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 2.3 gathers the header texts of A2:H2, leaving out empty cells
                            // and the inserted responsible-person header that 3.1 checks, then
                            // sorts them. As a result, only the set of header texts is compared,
                            // not their positions.
                            ArrayList name_list = new ArrayList();
                            int i;
                            //将名称对应的报告文号顺序调成一致
                            foreach (KeyValuePair<string, JToken> pair in GetPrs.GetCellValue(ref doc, "全部统计结果", "A2:H2"))
                            {
                                // A cell is dropped if it is empty or equals the excluded header.
                                // A header row that has the new column in any position therefore
                                // yields the same list.
                                if (pair.Value.ToString() != "责任人" && pair.Value.ToString() != "")
                                {
                                    string value = pair.Value.ToString();
                                    name_list.Add(value);
                                }
                            }
                            name_list.Sort();
                            i = 0;
                            foreach (string value in name_list)
                            {
                                values.Add((i++).ToString(), value);
                            }
                        }));
                        sp_2_3.setDescription("“全部统计结果”的工作表中，A2～G2单元格中的列标题应依次为报告文号、客户简称、报告收费（元）、报告修改次数、是否填报、是否审核、是否通知客户");
                        sp_2_3.setSolution("步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                        sp_2_3.setTotalScore(0.5);
                        sp_2_3.setWrongInfoTemplet("当前“全部统计结果”的工作表中，A2～G2单元格的列标题设置输入错误");
                        sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_3.getResult());
                        totalScore += sp_2_3.getUserScore();
                        foreach (string info in sp_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_2_3)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex_2_3.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 2.4 records the state object that GetPrs.GetSheetState returns
                            // for each of the five staff sheets, keyed by sheet name. Whether a
                            // sheet counts as hidden is decided by the returned objects and the
                            // marking mode, not here.
                            foreach (string sheet_name in new string[] { "高小丹", "刘君赢", "王铬争", "石明砚", "杨晓柯" })
                            {
                                // Each result object is stored nested under its sheet name, not
                                // flattened into values.
                                JObject cols = GetPrs.GetSheetState(ref doc, sheet_name);
                                values.Add(sheet_name, cols);
                            }
                        }));
                        sp_2_4.setDescription("“Excel.xlsx”中，“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表应隐藏");
                        sp_2_4.setSolution("");
                        sp_2_4.setTotalScore(0.8);
                        sp_2_4.setWrongInfoTemplet("当前“高小丹”或“刘君赢”或“王铬争”或“石明砚”或“杨晓柯”工作表未隐藏");
                        sp_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_4.getResult());
                        totalScore += sp_2_4.getUserScore();

                        foreach (string info in sp_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_2_4)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex_2_4.Message + ")");
                    }
                    try
                    {
                        // Point 3.1 compares the texts of B2:D2 with CheckMode.Equal, so the
                        // header in C2 and its neighbours in B2 and D2 must all match the
                        // reference.
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "B2:D2", CheckPrs.CheckMode.Equal));
                        sp_3_1.setDescription("“全部统计结果”的工作表中，“客户简称”和“报告收费（元）”两列之间应插入一个新列、列标题为“责任人”");
                        sp_3_1.setSolution("步骤1：选中“全部统计结果”工作表的C列，单击鼠标右键，在弹出的快捷菜单中选择“插入”命令插入一个新列，在C2单元格中输入列标题“责任人”。步骤2：选中C3单元格，单击“数据”选项卡-“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中选择“数据有效性”，弹出“数据有效性”对话框，在“设置”选项卡中，在“允许”下方的列表框中选择“序列”，在“来源”行中输入文本“高小丹,刘君赢,王铬争,石明砚,杨晓柯”，设置完成后单击“确定”按钮。步骤3：选中C3单元格，拖动该单元格右下角的填充柄填充到C94单元格。步骤4：单击C3单元格右侧的下拉箭头，选择“高小丹”;，然后使用填充柄填充到C20单元格；单击C21单元右侧的下拉箭头，选择“刘君赢”，然后使用填充柄填充到C39单元格；单击C40单元格右侧的下拉箭头，选择“王铬争”，然后使用填充柄填充到C57单元格；单击C58单元格右侧的下拉箭头，选择“石明砚”，然后使用填充柄填充到C74单元格；单击C75单元格右侧的下拉箭头，选择“杨晓柯”，然后使用填充柄填充到C94单元格");
                        sp_3_1.setTotalScore(0.5);
                        sp_3_1.setWrongInfoTemplet("当前“全部统计结果”工作表未插入“责任人”列或该列插入的位置错误");
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_1.getResult());
                        totalScore += sp_3_1.getUserScore();
                        foreach (string info in sp_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_3_1)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex_3_1.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 3.2 reads the data validation that GetPrs finds for C3:C94. It
                            // copies the validation type as it is, but reduces formula1 to a true
                            // or false flag.
                            JObject pair = GetPrs.GetSheetDataValidations(ref doc, "全部统计结果", "C3:C94");
                            // Prints the raw validation object to the console; this does not
                            // affect the score.
                            Console.WriteLine(pair);
                            // type is copied only when it is present, so a range whose validation
                            // has no type leaves the key out entirely.
                            if (pair["type"] != null)
                            {
                                values.Add("type", pair["type"]);
                            }
                            // A list source that contains a full-width comma fails at once, before
                            // the name test. With ordinary commas, the five names still have to be
                            // found.
                            if (pair["formula1"] != null && !pair["formula1"].ToString().Contains("，"))
                            {
                                // Each of the five names only has to appear as a substring
                                // somewhere in formula1. Order, spacing and extra entries are not
                                // checked.
                                if (pair["formula1"].ToString().Contains("高小丹") && pair["formula1"].ToString().Contains("刘君赢") && pair["formula1"].ToString().Contains("王铬争") && pair["formula1"].ToString().Contains("石明砚") && pair["formula1"].ToString().Contains("杨晓柯"))
                                {
                                    // All five names found and no full-width comma is the only way
                                    // formula1 becomes true.
                                    values.Add("formula1", true);
                                }
                                else
                                {
                                    values.Add("formula1", false);
                                }
                            }
                            else
                            {
                                // A null formula1 also ends here. formula1 is therefore always
                                // present in values, even when type is not.
                                values.Add("formula1", false);
                            }

                        }));
                        sp_3_2.setDescription("“全部统计结果”的工作表中，“责任人”列中的内容只能是员工姓名高小丹、刘君赢、王铬争、石明砚、杨晓柯中的一个");
                        sp_3_2.setSolution("步骤1：选中“全部统计结果”工作表的C列，单击鼠标右键，在弹出的快捷菜单中选择“插入”命令插入一个新列，在C2单元格中输入列标题“责任人”。步骤2：选中C3单元格，单击“数据”选项卡-“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中选择“数据有效性”，弹出“数据有效性”对话框，在“设置”选项卡中，在“允许”下方的列表框中选择“序列”，在“来源”行中输入文本“高小丹,刘君赢,王铬争,石明砚,杨晓柯”，设置完成后单击“确定”按钮。步骤3：选中C3单元格，拖动该单元格右下角的填充柄填充到C94单元格。步骤4：单击C3单元格右侧的下拉箭头，选择“高小丹”;，然后使用填充柄填充到C20单元格；单击C21单元右侧的下拉箭头，选择“刘君赢”，然后使用填充柄填充到C39单元格；单击C40单元格右侧的下拉箭头，选择“王铬争”，然后使用填充柄填充到C57单元格；单击C58单元格右侧的下拉箭头，选择“石明砚”，然后使用填充柄填充到C74单元格；单击C75单元格右侧的下拉箭头，选择“杨晓柯”，然后使用填充柄填充到C94单元格");
                        sp_3_2.setTotalScore(0.5);
                        sp_3_2.setWrongInfoTemplet("当前“全部统计结果”工作表“责任人”列数据错误");
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_2.getResult());
                        totalScore += sp_3_2.getUserScore();
                        foreach (string info in sp_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_3_2)
                    {
                        wrongInfo.Add("评分点3.2异常(" + ex_3_2.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 3.3 builds the same sorted, index-keyed list as 2.2, but over
                            // C3:C94. It therefore checks how many times each responsible name
                            // occurs, not which rows carry it.
                            ArrayList name_list = new ArrayList();
                            int i;
                            //将名称对应的报告文号顺序调成一致
                            foreach (KeyValuePair<string, JToken> pair in GetPrs.GetCellValue(ref doc, "全部统计结果", "C3:C94"))
                            {
                                if (pair.Value.ToString() != "")
                                {
                                    string value = pair.Value.ToString();
                                    name_list.Add(value);
                                }
                            }
                            name_list.Sort();
                            i = 0;
                            foreach (string value in name_list)
                            {
                                values.Add((i++).ToString(), value);
                            }
                        }));
                        sp_3_3.setDescription("“全部统计结果”的工作表中，应根据原始工作表名依次输入每个报告所对应的员工责任人姓名");
                        sp_3_3.setSolution("步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                        sp_3_3.setTotalScore(1);
                        sp_3_3.setWrongInfoTemplet("当前“全部统计结果”的工作表中，每个报告所对应的员工责任人姓名输入错误");
                        sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_3.getResult());
                        totalScore += sp_3_3.getUserScore();
                        foreach (string info in sp_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex_3_3)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex_3_3.Message + ")");
                    }
                    try
                    {


                        // Point 4.1 delegates the A3:A94 check to
                        // CheckCellConditionalFormattingRuleExtralv2 with CheckMode.Equal. The
                        // null argument and the four boolean arguments are passed through
                        // unchanged and select options inside that method.
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "全部统计结果", "A3:A94", CheckPrs.CheckMode.Equal, null, false, false, false, true));
                        sp_4_1.setDescription("“全部统计结果”的工作表中，重复的报告文号应使用“浅红色填充”标记");
                        sp_4_1.setSolution("步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");
                        sp_4_1.setTotalScore(1);
                        sp_4_1.setWrongInfoTemplet("当前“全部统计结果”工作表未用条件格式“浅红色填充”标记重复的报告文号");
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_1.getResult());
                        totalScore += sp_4_1.getUserScore();
                        foreach (string info in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_4_1)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex_4_1.Message + ")");
                    }
                    try
                    {
                        // Point 4.2 compares the texts of A3:B40 cell by cell, so the submitted
                        // row order must match the reference exactly within those rows. Rows 41 to
                        // 94 play no part in this point.
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "A3:B40", CheckPrs.CheckMode.Equal));
                        sp_4_2.setDescription("“全部统计结果”的工作表中，应按“报告文号”升序、“客户简称”笔划降序排列数据区域");
                        sp_4_2.setSolution("步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");

                        sp_4_2.setTotalScore(1);
                        sp_4_2.setWrongInfoTemplet("当前“全部统计结果”工作表A列未按“报告文号”升序、“客户简称”笔划降序排列数据区域");
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_2.getResult());
                        totalScore += sp_4_2.getUserScore();
                        foreach (string info in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_4_2)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex_4_2.Message + ")");
                    }
                    try
                    {
                        // Point 4.3 compares only cells A44 and A45 with the reference. The point
                        // passes only if the submitted rows put the same texts at exactly those
                        // two addresses.
                        ScorePoint sp_4_3 = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "A44:A45", CheckPrs.CheckMode.Equal));
                        sp_4_3.setDescription("“全部统计结果”的工作表中，重复的报告文号后应依次增加(1)、(2)格式的序号进行区分（使用西文括号，如13(1)）");
                        sp_4_3.setSolution("步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");
                        sp_4_3.setTotalScore(1);
                        sp_4_3.setWrongInfoTemplet("当前“全部统计结果”工作表未将重复的报告文号的序号进行(1)、(2)格式的区分");
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_3.getResult());
                        totalScore += sp_4_3.getUserScore();
                        foreach (string info in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_4_2)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex_4_2.Message + ")");
                    }
                    try
                    {
                        // Point 5.1 compares the single header cell I2.
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "I2", CheckPrs.CheckMode.Equal));
                        sp_5_1.setDescription("“全部统计结果”的工作表中，I2单元格应为“完成情况”");
                        sp_5_1.setSolution("步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                        sp_5_1.setTotalScore(0.5);
                        sp_5_1.setWrongInfoTemplet("当前“全部统计结果”工作表I2单元格不为“完成情况”");
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_1.getResult());
                        totalScore += sp_5_1.getUserScore();
                        foreach (string info in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex_5_1)
                    {
                        wrongInfo.Add("评分点5.1异常(" + ex_5_1.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //先提取公式值
                            JObject cells_formula = GetPrs.GetCellFormula(ref doc, "全部统计结果", "I3:I94");

                            // Point 5.2 keeps a cell's value only when GetCellFormula reported a
                            // formula at the same address, so a value typed in directly is left
                            // out. For example, a formula in I3 and a literal in I4 yield a key
                            // for I3 only.
                            foreach (KeyValuePair<string, JToken> pair in GetPrs.GetCellValue(ref doc, "全部统计结果", "I3:I94"))
                            {
                                // Indexing a JObject with a missing key returns null, which is how
                                // cells without a formula are detected.
                                if (cells_formula[pair.Key] != null)
                                {
                                    // The value is stored under the cell address, in the form
                                    // GetCellValue reports it.
                                    values.Add(pair.Key, pair.Value);
                                }
                            }

                        }));
                        sp_5_2.setDescription("“全部统计结果”的工作表中，I3:I94应使用函数和公式，且单元格的数值与参考答案一致");
                        sp_5_2.setSolution("步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                        sp_5_2.setTotalScore(1.6);
                        sp_5_2.setWrongInfoTemplet("当前“全部统计结果”工作表“完成情况”列未使用公式或单元格数值与参考答案不一致");
                        sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_2.getResult());
                        totalScore += sp_5_2.getUserScore();
                        foreach (string info in sp_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_5_2)
                    {
                        wrongInfo.Add("评分点5.2异常(" + ex_5_2.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_5_3 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
 {
     // Point 5.3 first tries to read the highlight from a conditional format on I3:I94. If none is
     // found, it falls back to the fonts set on individual cells.
     Worksheet work_sheet_node = Common.GetWorksheet(ref doc, "全部统计结果");
     if (work_sheet_node != null)
     {
         //提取条件格式
         X.ConditionalFormatting cf = work_sheet_node.Elements<X.ConditionalFormatting>().Where((X.ConditionalFormatting c) =>
         {
             // Only the first conditional-formatting block whose reference list Common.isInRange
             // accepts against I3:I94 is examined; later blocks are ignored.
             return Common.isInRange(c.SequenceOfReferences.ToString(), "I3:I94");
         }).FirstOrDefault();
         // With no matching block, values stays empty, and the direct-font fallback below decides
         // the point.
         if (cf != null)
         {
             //找到当前条件格式内部的规则
             IEnumerable<ConditionalFormattingRule> cfr = cf.Elements<ConditionalFormattingRule>();
             // A block with no rules also leaves values empty.
             if (cfr.Any())
             {
                 // Priorities are parsed as integers, and the smallest number wins. For rules with
                 // priorities 3, 1 and 2, priotity starts at 3 and ends at 1.
                 int priotity = int.Parse(cfr.First().Priority.ToString());
                 //先寻找优先级最高的条件规则
                 foreach (var item in cfr)
                 {
                     if (int.Parse(item.Priority.ToString()) < priotity)
                     {
                         priotity = int.Parse(item.Priority.ToString());
                     }
                 }

                 // The rule is then picked by comparing priority strings, so when several rules
                 // share the winning number, the first of them in document order is used.
                 X.ConditionalFormattingRule rule = cfr.Where((X.ConditionalFormattingRule c) =>
                 {
                     return c.Priority.ToString() == priotity.ToString();
                 }).FirstOrDefault();
                 //提取属性
                 if (rule.Type != null)
                 {
                     // The type and operator are stored as their attribute text, such as cellIs,
                     // containsText or equal, which is the form the comparisons below expect.
                     string type = rule.Type.ToString();
                     values.Add("type", type);
                 }
                 if (rule.Operator != null)
                 {
                     String o = rule.Operator.ToString();
                     values.Add("operator", o);
                 }
                 if (rule.Elements<DocumentFormat.OpenXml.Spreadsheet.Formula>().Any())
                 {
                     //按顺序依次提取公式
                     for (int j = 0; j < rule.Elements<X.Formula>().Count(); j++)
                     {
                         // Formulas are stored as formula0, formula1 and so on, in document order.
                         // Only formula0 is examined below.
                         String formula = rule.Elements<X.Formula>().ElementAt(j).Text;
                         values.Add("formula" + j, formula);
                     }

                 }
                 //先提取格式索引
                 if (rule.FormatId != null)
                 {
                     // FormatId is the rule's dxfId, a zero-based index into the stylesheet's list
                     // of differential formats.
                     int index = int.Parse(rule.FormatId.ToString());
                     // The stylesheet is reached through the workbook's styles part; any exception
                     // on the way is caught and reported for point 5.3.
                     Stylesheet styles = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                     // Without a differential-formats list, no fontColor is added, so the pattern
                     // tests below are skipped.
                     if (styles.DifferentialFormats != null)
                     {
                         // ElementAt throws if the index lies past the end of the list; the
                         // surrounding catch turns that into an error line for point 5.3.
                         DifferentialFormat dif = styles.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(index);
                         if (dif.Descendants<X.Color>().Any())
                         {
                             // The first Color element anywhere inside the differential format is
                             // taken as the font color. Only its Rgb attribute is read, so theme
                             // or indexed colors add nothing.
                             X.Color color = dif.Descendants<X.Color>().First();
                             if (color.Rgb != null)
                             {
                                 // Rgb holds the eight-digit ARGB text as stored, for example
                                 // FFFF0000, with no leading #.
                                 values.Add("fontColor", color.Rgb.ToString());
                             }
                         }
                     }
                 }
             }
         }
     }
     //再次检查
     Console.WriteLine(values);
     // The pattern tests run only when type, formula0 and fontColor were all extracted. operator
     // is checked only inside the branches that need it.
     if (values["type"] != null && values["formula0"] != null && values["fontColor"] != null)
     {
         // A containsText rule passes only if it also has the operator containsText, the SEARCH
         // formula anchored at I3 for the incomplete text, and the ARGB color red FFFF0000.
         if (values["type"].ToString() == "containsText" && values["operator"] != null && values["operator"].ToString() == "containsText" && values["formula0"].ToString() == "NOT(ISERROR(SEARCH(\"未完成\",I3)))" && values["fontColor"].ToString() == "FFFF0000")
         {
             // On a match, every extracted key is replaced by one I3:I94 flag, so later comparison
             // sees only the verdict, not how the rule was built.
             values.RemoveAll();
             values.Add("I3:I94", true);
         }
         else if (values["type"].ToString() == "cellIs" && values["operator"] != null && values["operator"].ToString() == "equal" && values["formula0"].ToString() == "\"未完成\"" && values["fontColor"].ToString() == "FFFF0000")
         {
             // Reached for a cellIs rule with the operator equal, whose formula is the quoted
             // incomplete text and whose color is red.
             values.RemoveAll();
             values.Add("I3:I94", true);
         }
         else if (values["type"].ToString() == "expression" && values["fontColor"].ToString() == "FFFF0000")
         {
             // An expression rule is accepted with any of four formulas: I3 compared with the
             // incomplete text, with or without the dollar sign, and in either operand order. Any
             // other expression keeps the extracted properties in values.
             if (values["formula0"].ToString() == "$I3=\"未完成\"" || values["formula0"].ToString() == "I3=\"未完成\"" || values["formula0"].ToString() == "\"未完成\"=$I3" || values["formula0"].ToString() == "\"未完成\"=I3")
             {
                 values.RemoveAll();
                 values.Add("I3:I94", true);
             }
         }
     }
     // The fallback runs only when nothing at all was extracted. If a rule was found but matched
     // no pattern, its raw properties stay in values and the direct-font check is skipped.
     if (!values.HasValues)
     {
         // GetCellFontColor reads the fonts applied directly to I3:I94. A null result leaves
         // values empty.
         JObject cell_colors = GetPrs.GetCellFontColor(ref doc, "全部统计结果", "I3:I94");
         if (cell_colors != null)
         {
             // Twelve fixed cells must all report a font color. If any of them is missing, the
             // flag is not added and values stays empty.
             if (cell_colors["I8"] != null && cell_colors["I28"] != null && cell_colors["I35"] != null && cell_colors["I49"] != null && cell_colors["I53"] != null && cell_colors["I57"] != null && cell_colors["I58"] != null && cell_colors["I62"] != null && cell_colors["I66"] != null && cell_colors["I72"] != null && cell_colors["I87"] != null && cell_colors["I91"] != null)
             {
                 // Colors from GetCellFontColor are compared with a leading # before the ARGB
                 // text, unlike the FFFF0000 read from the rule above.
                 if (cell_colors["I8"].ToString() == "#FFFF0000" && cell_colors["I28"].ToString() == "#FFFF0000" && cell_colors["I35"].ToString() == "#FFFF0000" && cell_colors["I49"].ToString() == "#FFFF0000" && cell_colors["I53"].ToString() == "#FFFF0000" && cell_colors["I57"].ToString() == "#FFFF0000" && cell_colors["I58"].ToString() == "#FFFF0000" && cell_colors["I62"].ToString() == "#FFFF0000" && cell_colors["I66"].ToString() == "#FFFF0000" && cell_colors["I72"].ToString() == "#FFFF0000" && cell_colors["I87"].ToString() == "#FFFF0000" && cell_colors["I91"].ToString() == "#FFFF0000")
                 {
                     // The flag uses the same I3:I94 key as the rule path, so both routes produce
                     // identical values.
                     values.Add("I3:I94", true);
                 }
             }
         }
     }
 }));
                        sp_5_3.setDescription("“全部统计结果”的工作表中，I3:I94区域所有“未完成”的单元格应以标准红色文本突出显示");
                        sp_5_3.setSolution("步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                        sp_5_3.setTotalScore(1);
                        sp_5_3.setWrongInfoTemplet("当前“全部统计结果”工作表“完成情况”列“未完成”的字体颜色未设置为“标准色”-“红色”");
                        sp_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_3.getResult());
                        totalScore += sp_5_3.getUserScore();
                        foreach (string info in sp_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_5_3)
                    {
                        wrongInfo.Add("评分点5.3异常(" + ex_5_3.Message + ")");
                    }

                    //6大点
                    try
                    {
                        // Point 6.1 compares the single header cell J2.
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "J2", CheckPrs.CheckMode.Equal));

                        sp_6_1.setDescription("“全部统计结果”的工作表中，J2单元格应为“报告奖金”");
                        sp_6_1.setSolution("步骤1：在“全部统计结果”工作表的J2单元格中输入列标题“报告奖金”，在J3单元格中输入公式“;=IF(I3=‘完成’,IF(D3;=1000,100,IF(D3;=2800,D3*0.08,D3*0.1))+30,IF(D3=1000,100,IF(D3=2800,D3*0.08,D3*0.1)))”，输入完成后单击Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到J94单元格。");
                        sp_6_1.setTotalScore(0.5);
                        sp_6_1.setWrongInfoTemplet("当前“全部统计结果”工作表J2单元格不为“报告奖金”");
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_1.getResult());
                        totalScore += sp_6_1.getUserScore();
                        foreach (string info in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex_6_1)
                    {
                        wrongInfo.Add("评分点6.1异常(" + ex_6_1.Message + ")");
                    }
                    try
                    {

                        // Point 6.2 compares J3:J94 through CheckCellText. Unlike 5.2, this point
                        // does not read formulas itself.
                        ScorePoint sp_6_2 = new ScorePoint("6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "J3:J94", CheckPrs.CheckMode.Equal));
                        sp_6_2.setDescription("“全部统计结果”的工作表中，J3:J94单元格的数值应与参考答案一致");
                        sp_6_2.setSolution("步骤1：在“全部统计结果”工作表的J2单元格中输入列标题“报告奖金”，在J3单元格中输入公式“;=IF(I3=‘完成’,IF(D3;=1000,100,IF(D3;=2800,D3*0.08,D3*0.1))+30,IF(D3=1000,100,IF(D3=2800,D3*0.08,D3*0.1)))”，输入完成后单击Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到J94单元格。");
                        sp_6_2.setTotalScore(1.6);
                        sp_6_2.setWrongInfoTemplet("当前“全部统计结果”工作表J3:J94单元格的数值与参考答案不一致");
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_2.getResult());
                        totalScore += sp_6_2.getUserScore();
                        foreach (string info in sp_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_6_2)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex_6_2.Message + ")");
                    }

                    try
                    {


                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 7.1 fetches the number-format codes of D3:D94 and J3:J94. Each
                            // call passes a one-element array of ranges.
                            JObject cells_num_dene = GetPrs.GetCellsNumberingFormatCode(ref doc, "全部统计结果", new string[] { "D3:D94" });

                            JObject cells_num_dene2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "全部统计结果", new string[] { "J3:J94" });

                            foreach (KeyValuePair<string, JToken> pair in cells_num_dene)
                            {
                                // A single code in D3:D94 other than the General name 常规 is enough
                                // to set num; the loop stops at the first one it finds.
                                if (pair.Value.ToString() != "常规")
                                {
                                    values.Add("num", true);
                                    break;
                                }

                            }
                            // J3:J94 is checked only when column D set nothing. For example, with
                            // every D cell General and J5 formatted otherwise, num still becomes
                            // true. If both ranges are entirely General, values stays empty.
                            if (!values.HasValues)
                            {
                                foreach (KeyValuePair<string, JToken> pair in cells_num_dene2)
                                {
                                    if (pair.Value.ToString() != "常规")
                                    {
                                        // return ends the lambda at once; it has the same effect
                                        // as the break above because nothing follows this loop.
                                        values.Add("num", true);
                                        return;
                                    }

                                }
                            }
                        }));

                        sp_7_1.setDescription("“全部统计结果”的工作表中，应适当调整数据区域的数字格式");
                        sp_7_1.setSolution("步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                        sp_7_1.setTotalScore(1);
                        sp_7_1.setWrongInfoTemplet("当前“全部统计结果”工作表未适当调整数据区域的数据格式");
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_1.getResult());
                        totalScore += sp_7_1.getUserScore();
                        foreach (string info in sp_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_7_4)
                    {
                        wrongInfo.Add("评分点7.1异常(" + ex_7_4.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //检测左右对齐
                            JObject cells_num_align = GetPrs.GetCellAlignment(ref doc, "全部统计结果", "A3:D94", true, true);
                            //检测行高
                            JObject rows_height = GetPrs.GetRowHeight(ref doc, "全部统计结果", 2, 94);
                            // Widths of columns 1 to 10 are read with 8.375 passed to
                            // GetColumnWidth, and each returned width is then compared with that
                            // same number.
                            JObject columns_width = GetPrs.GetColumnWidth(ref doc, "全部统计结果", 1, 10, 8.375);
                            // Point 7.2 sets each of Alignment, Row and Col at most once, on the
                            // first cell, row or column that differs from its plain value. The
                            // score depends on which of the three keys end up present.
                            foreach (KeyValuePair<string, JToken> pair in cells_num_align)
                            {
                                if (pair.Value.ToString() != "none|none")
                                {
                                    values.Add("Alignment", true);
                                    break;
                                }
                            }
                            // Row heights for rows 2 to 94 are parsed as doubles and compared
                            // exactly with 13.5, so a single row with any other height sets Row.
                            foreach (KeyValuePair<string, JToken> pair in rows_height)
                            {
                                if (double.Parse(pair.Value.ToString()) != 13.5)
                                {
                                    values.Add("Row", true);
                                    break;
                                }
                            }
                            // Any column from 1 to 10 whose width differs from 8.375 sets Col.
                            foreach (KeyValuePair<string, JToken> pair in columns_width)
                            {
                                if (double.Parse(pair.Value.ToString()) != 8.375)
                                {
                                    values.Add("Col", true);
                                    break;
                                }
                            }
                            //检测其他区域水平垂直对齐
                            if (values["Alignment"] == null)
                            {
                                // When A3:D94 had only none|none alignments, D2:J94 is scanned
                                // next. The two ranges overlap in D3:D94, which is read a second
                                // time.
                                foreach (KeyValuePair<string, JToken> pair in GetPrs.GetCellAlignment(ref doc, "全部统计结果", "D2:J94", true, true))
                                {
                                    if (pair.Value.ToString() != "none|none")
                                    {
                                        values.Add("Alignment", true);
                                        break;
                                    }
                                }
                            }
                            //检测剩余列宽
                            if (values["Col"] == null)
                            {
                                // This rescans column 10 against 8.375. It only runs
                                // when no column in the first pass differed from 8.375.
                                foreach (KeyValuePair<string, JToken> pair in GetPrs.GetColumnWidth(ref doc, "全部统计结果", 10, 10, 8.375))
                                {
                                    if (double.Parse(pair.Value.ToString()) != 8.375)
                                    {
                                        values.Add("Col", true);
                                        return;
                                    }
                                }
                            }
                        }));
                        sp_7_2.setDescription("“全部统计结果”的工作表中，应适当调整数据区域的对齐方式以及行高和列宽等格式");
                        sp_7_2.setSolution("步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                        sp_7_2.setTotalScore(0.5);
                        sp_7_2.setWrongInfoTemplet("当前“全部统计结果”工作表未适当调整数据区域的对齐方式以及行高和列宽等格式");
                        sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_2.getResult());
                        totalScore += sp_7_2.getUserScore();
                        foreach (string info in sp_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_7_1)
                    {
                        wrongInfo.Add("评分点7.2异常(" + ex_7_1.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp_7_3 = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 7.3 sets name only when the table covering A2:J94 reports a
                            // style name other than none; a missing name key also leaves it out.
                            JObject table_style_name = GetPrs.GetTableStyleName(ref doc, "全部统计结果", "A2:J94");
                            if (table_style_name["name"] != null && table_style_name["name"].ToString() != "none")
                            {
                                values.Add("name", true);
                            }

                            // The auto-filter object is stored whole, so its properties are
                            // compared in the form GetPrs.GetTableAutoFilter returns them.
                            JObject auto_filters = GetPrs.GetTableAutoFilter(ref doc, "全部统计结果", "A2:J94");
                            values.Add("autofilter", auto_filters);
                        }));
                        sp_7_3.setDescription("“全部统计结果”的工作表中，应为数据区域套用一个恰当的表格样式，且包含表标题和筛选按钮");
                        sp_7_3.setSolution("步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定”按钮");
                        sp_7_3.setTotalScore(1);
                        sp_7_3.setWrongInfoTemplet("当前“全部统计结果”工作表未为数据区域套用一个恰当的表格样式或未设置表包含标题或未包含筛选按钮");
                        sp_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_3.getResult());
                        totalScore += sp_7_3.getUserScore();
                        foreach (string info in sp_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_7_6)
                    {
                        wrongInfo.Add("评分点7.3异常(" + ex_7_6.Message + ")");
                    }

                    try
                    {


                        // Point 7.4 hands the sheet name and the cell J94 to CheckSheetProtection.
                        ScorePoint sp_7_4 = new ScorePoint("7.4", CheckPrs.CheckSheetProtection(ref user_doc, ref answer_doc, "全部统计结果", "J94"));
                        sp_7_4.setDescription("“全部统计结果”的工作表中，“完成情况”和“报告奖金”两列数据应设置为不能被修改，密码为空");
                        sp_7_4.setSolution("步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                        sp_7_4.setTotalScore(1);
                        sp_7_4.setWrongInfoTemplet("当前“全部统计结果”工作表未设置仅“完成情况”和“报告奖金”两列数据不能被修改，密码为空。");
                        sp_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_4.getResult());
                        totalScore += sp_7_4.getUserScore();
                        foreach (string info in sp_7_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }



                    }
                    catch (Exception ex_7_7)
                    {
                        wrongInfo.Add("评分点7.4异常(" + ex_7_7.Message + ")");
                    }

                    //8
                    try
                    {
                        // Point 8.1 checks the position of the per-employee sheet with
                        // CheckMode.Equal.
                        ScorePoint sp_8_1 = new ScorePoint("8.1", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "员工个人情况统计", CheckPrs.CheckMode.Equal));
                        sp_8_1.setDescription("“WPS表格.xlsx”的最右侧应存在“WPS表格素材2.xlsx”的“Sheet1”工作表，并重命名为“员工个人情况统计”");
                        sp_8_1.setSolution("步骤1：打开考生文件夹中“Excel素材2.xlsx”，在工作表名“sheet1”中单击鼠标右键，在弹出的快捷菜单中选择“移动或复制”命令，弹出“移动或复制工作表”对话框，在“工作簿”中选择为“Excel.xlsx”；在“下列选定工作表之前”列表框中选择“（移至最后）”，勾选下方的“建立副本”复选框。单击“确定”按钮。步骤2：关闭“Excel素材2.”工作簿文本。在“Excel.xlsx”工作簿中，双击“sheet1”工作表名称，输入新的工作表名称“员工个人情况统计”；选中该工作表名称，单击鼠标右键，在弹出的快捷菜单中选择“工作表标签颜色”，将工作表标签颜色设置为“标准色”-“紫色”。");
                        sp_8_1.setTotalScore(0.6);
                        sp_8_1.setWrongInfoTemplet("当前“员工个人情况统计”工作表不存在或未位于工作簿“WPS表格.xlsx”的最右侧");
                        sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_1.getResult());
                        totalScore += sp_8_1.getUserScore();
                        foreach (string info in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_8_2)
                    {
                        wrongInfo.Add("评分点8.1异常(" + ex_8_2.Message + ")");
                    }
                    try
                    {
                        // Point 8.2 compares that sheet's tab color; the argument 1 is passed
                        // through unchanged.
                        ScorePoint sp_8_2 = new ScorePoint("8.2", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "员工个人情况统计", 1, CheckPrs.CheckMode.Equal));
                        sp_8_2.setDescription("“员工个人情况统计”工作表的标签颜色应设置为标准紫色");
                        sp_8_2.setSolution("步骤1：打开考生文件夹中“Excel素材2.xlsx”，在工作表名“sheet1”中单击鼠标右键，在弹出的快捷菜单中选择“移动或复制”命令，弹出“移动或复制工作表”对话框，在“工作簿”中选择为“Excel.xlsx”；在“下列选定工作表之前”列表框中选择“（移至最后）”，勾选下方的“建立副本”复选框。单击“确定”按钮。步骤2：关闭“Excel素材2.”工作簿文本。在“Excel.xlsx”工作簿中，双击“sheet1”工作表名称，输入新的工作表名称“员工个人情况统计”；选中该工作表名称，单击鼠标右键，在弹出的快捷菜单中选择“工作表标签颜色”，将工作表标签颜色设置为“标准色”-“紫色”。");
                        sp_8_2.setTotalScore(0.3);
                        sp_8_2.setWrongInfoTemplet("当前“员工个人情况统计”工作表标签颜色未设置为“标准色”-“紫色”");
                        sp_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_2.getResult());
                        totalScore += sp_8_2.getUserScore();
                        foreach (string info in sp_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_8_2)
                    {
                        wrongInfo.Add("评分点8.2异常(" + ex_8_2.Message + ")");
                    }
                    //9
                    try
                    {

                        // Points 9.1 to 9.7 each compare one column, B through H, over rows 3 to 7
                        // of the per-employee sheet. Each is worth one point, so a wrong column
                        // loses only its own point.
                        ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "B3:B7", CheckPrs.CheckMode.Equal));
                        sp_9_1.setDescription("“员工个人情况统计”工作表中，B3:B7单元格的数值应与参考答案一致");
                        sp_9_1.setSolution("见解析。");
                        sp_9_1.setTotalScore(1);
                        sp_9_1.setWrongInfoTemplet("当前“员工个人情况统计”工作表中B3:B7单元格的数值与参考答案不一致");
                        sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_1.getResult());
                        totalScore += sp_9_1.getUserScore();
                        foreach (string info in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_9_1)
                    {
                        wrongInfo.Add("评分点9.1异常(" + ex_9_1.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_9_2 = new ScorePoint("9.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "C3:C7", CheckPrs.CheckMode.Equal));
                        sp_9_2.setDescription("“员工个人情况统计”工作表中，C3:C7单元格的数值应与参考答案一致");
                        sp_9_2.setSolution("见解析。");
                        sp_9_2.setTotalScore(1);
                        sp_9_2.setWrongInfoTemplet("当前“员工个人情况统计”工作表中C3:C7单元格的数值与参考答案不一致");
                        sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_2.getResult());
                        totalScore += sp_9_2.getUserScore();
                        foreach (string info in sp_9_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_9_2)
                    {
                        wrongInfo.Add("评分点9.2异常(" + ex_9_2.Message + ")");
                    }
                    try
                    {

                        ScorePoint sp_9_3 = new ScorePoint("9.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "D3:D7", CheckPrs.CheckMode.Equal));
                        sp_9_3.setDescription("“员工个人情况统计”工作表中，D3:D7单元格的数值应与参考答案一致");
                        sp_9_3.setSolution("见解析。");
                        sp_9_3.setTotalScore(1);
                        sp_9_3.setWrongInfoTemplet("当前“员工个人情况统计”工作表中D3:D7单元格的数值与参考答案不一致");
                        sp_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_3.getResult());
                        totalScore += sp_9_3.getUserScore();
                        foreach (string info in sp_9_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_9_3)
                    {
                        wrongInfo.Add("评分点9.3异常(" + ex_9_3.Message + ")");
                    }
                    try
                    {


                        ScorePoint sp_9_4 = new ScorePoint("9.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "E3:E7", CheckPrs.CheckMode.Equal));
                        sp_9_4.setDescription("“员工个人情况统计”工作表中，E3:E7单元格的数值应与参考答案一致");
                        sp_9_4.setSolution("见解析。");
                        sp_9_4.setTotalScore(1);
                        sp_9_4.setWrongInfoTemplet("当前“员工个人情况统计”工作表中E3:E7单元格的数值与参考答案不一致");
                        sp_9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_4.getResult());
                        totalScore += sp_9_4.getUserScore();
                        foreach (string info in sp_9_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_9_1)
                    {
                        wrongInfo.Add("评分点9.4异常(" + ex_9_1.Message + ")");
                    }
                    try
                    {

                        ScorePoint sp_9_5 = new ScorePoint("9.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "F3:F7", CheckPrs.CheckMode.Equal));
                        sp_9_5.setDescription("“员工个人情况统计”工作表中，F3:F7单元格的数值应与参考答案一致");
                        sp_9_5.setSolution("见解析。");
                        sp_9_5.setTotalScore(1);
                        sp_9_5.setWrongInfoTemplet("当前“员工个人情况统计”工作表中F3:F7单元格的数值与参考答案不一致");
                        sp_9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_5.getResult());
                        totalScore += sp_9_5.getUserScore();
                        foreach (string info in sp_9_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_9_1)
                    {
                        wrongInfo.Add("评分点9.5异常(" + ex_9_1.Message + ")");
                    }
                    try
                    {


                        ScorePoint sp_9_6 = new ScorePoint("9.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "G3:G7", CheckPrs.CheckMode.Equal));
                        sp_9_6.setDescription("“员工个人情况统计”工作表中，G3:G7单元格的数值应与参考答案一致");
                        sp_9_6.setSolution("见解析。");
                        sp_9_6.setTotalScore(1);
                        sp_9_6.setWrongInfoTemplet("当前“员工个人情况统计”工作表中G3:G7单元格的数值与参考答案不一致");
                        sp_9_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_6.getResult());
                        totalScore += sp_9_6.getUserScore();
                        foreach (string info in sp_9_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_9_1)
                    {
                        wrongInfo.Add("评分点9.6异常(" + ex_9_1.Message + ")");
                    }
                    try
                    {


                        ScorePoint sp_9_7 = new ScorePoint("9.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "H3:H7", CheckPrs.CheckMode.Equal));
                        sp_9_7.setDescription("“员工个人情况统计”工作表中，H3:H7单元格的数值应与参考答案一致");
                        sp_9_7.setSolution("见解析。");
                        sp_9_7.setTotalScore(1);
                        sp_9_7.setWrongInfoTemplet("当前“员工个人情况统计”工作表中H3:H7单元格的数值与参考答案不一致");
                        sp_9_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_7.getResult());
                        totalScore += sp_9_7.getUserScore();
                        foreach (string info in sp_9_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_9_1)
                    {
                        wrongInfo.Add("评分点9.7异常(" + ex_9_1.Message + ")");
                    }
                    try
                    {


                        // Point 9.8 compares the row 8 cells from B8 to H8 as one block.
                        ScorePoint sp_9_8 = new ScorePoint("9.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "B8:H8", CheckPrs.CheckMode.Equal));
                        sp_9_8.setDescription("“员工个人情况统计”工作表中，B8:H8单元格的数值应与参考答案一致");
                        sp_9_8.setSolution("见解析。");
                        sp_9_8.setTotalScore(1);
                        sp_9_8.setWrongInfoTemplet("当前“员工个人情况统计”工作表中B8:H8单元格的数值与参考答案不一致");
                        sp_9_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_8.getResult());
                        totalScore += sp_9_8.getUserScore();
                        foreach (string info in sp_9_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }


                    }
                    catch (Exception ex_9_8)
                    {
                        wrongInfo.Add("评分点9.8异常(" + ex_9_8.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_10_1 = new ScorePoint("10.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 10.1 records the type of chart 1, stored nested under
                            // chartType. It also records the formula behind the first series
                            // values found in the plot area.
                            JObject chartType = GetPrs.GetChartType(ref doc, "员工个人情况统计", 1);
                            values.Add("chartType", chartType);
                            //检查引用区域
                            //获取工作表
                            X.Worksheet worksheet = Common.GetWorksheet(ref doc, "员工个人情况统计");
                            // A missing sheet or drawings part leaves only chartType in values.
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                // Chart index 1 is the same chart GetChartType received above. A
                                // null part again leaves only chartType.
                                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart != null)
                                {
                                    // First throws when the chart space has no chart element; the
                                    // catch then records an error line for 10.1.
                                    C.Chart nodes = chartPart.ChartSpace.Elements<C.Chart>().First();
                                    if (nodes.Elements<C.PlotArea>().Any())
                                    {
                                        C.PlotArea plotArea = nodes.Elements<C.PlotArea>().First();
                                        if (plotArea.Descendants<C.Values>().Any())
                                        {
                                            C.Values categeryAxesData = plotArea.Descendants<C.Values>().First();
                                            // Only the first Values element and its first formula
                                            // are read, so any other series is ignored.
                                            values.Add("Values", categeryAxesData.Descendants<C.Formula>().First().InnerText);
                                        }
                                    }
                                }
                            }
                        }));
                        sp_10_1.setDescription("“员工个人情况统计”工作表中，应存在一个饼图，且数据来源为C8:G8");
                        sp_10_1.setSolution("见解析。");
                        sp_10_1.setTotalScore(1.1);
                        sp_10_1.setWrongInfoTemplet("当前“员工个人情况统计”工作表中未插入饼状图或饼状图数据来源错误");
                        sp_10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_10_1.getResult());
                        totalScore += sp_10_1.getUserScore();
                        foreach (string info in sp_10_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_10_1)
                    {
                        wrongInfo.Add("评分点10.1异常(" + ex_10_1.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_10_2 = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //检查饼图轴区域
                            X.Worksheet worksheet = Common.GetWorksheet(ref doc, "员工个人情况统计");
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                // Point 10.2 follows the same path to chart 1 as 10.1, but reads
                                // the formula of the first category-axis data instead.
                                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart != null)
                                {
                                    C.Chart nodes = chartPart.ChartSpace.Elements<C.Chart>().First();
                                    if (nodes.Elements<C.PlotArea>().Any())
                                    {
                                        C.PlotArea plotArea = nodes.Elements<C.PlotArea>().First();
                                        //找到分类轴
                                        if (plotArea.Descendants<C.CategoryAxisData>().Any())
                                        {
                                            C.CategoryAxisData categeryAxesData = plotArea.Descendants<C.CategoryAxisData>().First();
                                            // As in 10.1, only the first formula inside the first
                                            // CategoryAxisData is read.
                                            values.Add("CategoryAxisData", categeryAxesData.Descendants<C.Formula>().First().InnerText);
                                        }
                                    }
                                }
                            }
                        }));
                        sp_10_2.setDescription("“员工个人情况统计”工作表中，饼图的轴标签区域应修改为C2:G2");
                        sp_10_2.setSolution("见解析。");
                        sp_10_2.setTotalScore(1.2);
                        sp_10_2.setWrongInfoTemplet("当前“员工个人情况统计”工作表中饼状图轴区域设置错误");
                        sp_10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_10_2.getResult());
                        totalScore += sp_10_2.getUserScore();
                        foreach (string info in sp_10_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_10_1)
                    {
                        wrongInfo.Add("评分点10.2异常(" + ex_10_1.Message + ")");
                    }
                    try
                    {
                        // Point 10.3 leaves the whole data-label check to
                        // CheckPie3DChartDataLabels.
                        ScorePoint sp_10_3 = new ScorePoint("10.3", CheckPrs.CheckPie3DChartDataLabels(ref user_doc, ref answer_doc, "员工个人情况统计"));
                        sp_10_3.setDescription("“员工个人情况统计”工作表中，应为饼图添加数据标签，且数据标签的类型应为“百分比”，且小数位数为“2”");
                        sp_10_3.setSolution("见解析。");
                        sp_10_3.setTotalScore(1.2);
                        sp_10_3.setWrongInfoTemplet("当前“员工个人情况统计”工作表，数据标签设置错误");
                        sp_10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_10_3.getResult());
                        totalScore += sp_10_3.getUserScore();
                        foreach (string info in sp_10_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_10_2)
                    {
                        wrongInfo.Add("评分点10.3异常(" + ex_10_2.Message + ")");
                    }
                    try
                    {
                        // Point 10.4 checks the position of chart 1 with CheckMode.Between,
                        // passing the bounds 0, 8, 0, 8 as given.
                        ScorePoint sp_10_4 = new ScorePoint("10.4", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "员工个人情况统计", 1, CheckPrs.CheckMode.Between, 0, 8, 0, 8));
                        sp_10_4.setDescription("“员工个人情况统计”工作表中，饼图应放置在数据源的下方");
                        sp_10_4.setSolution("见解析。");
                        sp_10_4.setTotalScore(0.5);
                        sp_10_4.setWrongInfoTemplet("当前“员工个人情况统计”工作表中图表位置未放置于数据区域下方");
                        sp_10_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_10_4.getResult());
                        totalScore += sp_10_4.getUserScore();
                        foreach (string info in sp_10_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex_10_3)
                    {
                        wrongInfo.Add("评分点10.4异常(" + ex_10_3.Message + ")");
                    }

                    // The reference document is closed only after the last point. Since every
                    // point catches its own exceptions, this line is reached whenever both
                    // documents opened.
                    answer_doc.Close();
                    // The field is set to null after Close, so the closed document can no longer
                    // be reached through the instance.
                    answer_doc = null;
                }
                // The submitted workbook is closed on both paths, whether or not the reference
                // workbook opened.
                user_doc.Close();
                user_doc = null;
            }
            // data is added only if at least one point produced a result.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                // Open errors are reported next to any data, so an open that yielded messages
                // still shows them.
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                // WrongInfo carries both the messages of failed points and the exception lines.
                results.Add("WrongInfo", wrongInfo);
            }
            // Count mirrors result.Count and is left out when it is zero.
            if (result.Count > 0)
            {
                results.Add("Count", result.Count);
            }
            // Score is always present; it is 0 when nothing could be opened.
            results.Add("Score", totalScore);
            // Style is added with a fixed value on every call.
            results.Add("Style", "Table");
            return results;
        }
    }
}
