/*
 * Grades one submitted spreadsheet workbook by comparing it with an answer workbook, and returns
 * the outcome as a JSON object. Check opens the user workbook first and opens the answer workbook
 * only if the user workbook opened. It then runs 35 scoring points in a fixed order. Each point
 * builds a ScorePoint from a CheckPrs comparison of the two documents and copies its result, score
 * and messages into the shared fields data, totalScore and wrongInfo. Each point has its own try
 * block, so an exception costs only that point and is logged as text. After the last point both
 * documents are closed and the collected fields are written into the result object.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using ShapeTree = DocumentFormat.OpenXml.Presentation.ShapeTree;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties;
using DrawingNonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.NonVisualDrawingProperties;



namespace Excel.Questions
{
	/// <summary>
	/// Grader for one exercise whose scoring state lives in instance fields. Check only adds to the
	/// arrays, the running score and the result object and never clears them, so every value it
	/// returns reflects all the additions made on this instance.
	/// </summary>
	public class question_143108
	{

		/// <summary>
		/// Assembled at the end of Check. The keys data, OpenDocErrors, WrongInfo and Count appear
		/// only when their source holds something. Score and Style are always written, so even a
		/// run in which nothing opened returns at least those two keys.
		/// </summary>
		JObject results = new JObject();
		/// <summary>
		/// Gets one getResult entry for each scoring point, in run order, but only when the point
		/// gets that far without throwing. A point whose check throws leaves no entry, so the array
		/// can hold fewer than 35 items.
		/// </summary>
		JArray data = new JArray();         //存放打分详情 

		/// <summary>
		/// Filled from Common.OpenDoc for both the user file and the answer file, and returned
		/// under OpenDocErrors. CheckFileOpened also reads it during point 1.1, so an entry
		/// recorded here changes that point's comparison as well as the report.
		/// </summary>
		JArray openDocErrors = new JArray();    /*打开source文件失败时返回的错误消息*/
		/// <summary>
		/// Gets the messages each ScorePoint yields from getWrongInfo. It also gets one text for
		/// each exception caught around a point; that text joins a point label with the exception's
		/// Message.
		/// </summary>
		JArray wrongInfo = new JArray();        /*记录错误说明*/

		/// <summary>
		/// Running sum of getUserScore over every point that reaches that call; it starts at the
		/// double default of 0. The totals passed to setTotalScore across the 35 points add up to
		/// 30. The sum is plain double arithmetic, so adding 0.6 three times gives
		/// 1.7999999999999998 and not exactly 1.8.
		/// </summary>
		private double totalScore;   /*本题总分*/
		/// <summary>
		/// user_file and answer_file hold the same file name. Each is paired with its own folder
		/// path when passed to Common.OpenDoc, so the two documents come from different folders.
		/// </summary>
		const string user_file = "WPS表格.xlsx";    /*用户文件文件名*/
		const string source_file = "WPS表格素材.xlsx";  /*原文件文件名*/
		const string answer_file = "WPS表格.xlsx";    /*答案文件名*/

		/// <summary>
		/// Set through ref by Common.OpenDoc. Check treats a null value after that call as a failed
		/// open and then skips every point that needs the document.
		/// </summary>
		SpreadsheetDocument user_doc;    /*用户文件的Open XML对象*/
		SpreadsheetDocument source_doc;  /*原始文件的Open XML对象*/
		SpreadsheetDocument answer_doc;  /*答案文件的Open XML对象*/


		/// <summary>
		/// Returns a fixed status string; nothing in this class changes it.
		/// </summary>
		public string Availability()
		{
			return "available";
		}

		/// <summary>
		/// Gets its result in three phases: open the documents, run the scoring points, then write
		/// the result object. When the user workbook fails to open, the returned object holds only
		/// any OpenDocErrors, Score 0 and Style, because no point has run. All scoring happens
		/// inside the nested null checks, and each document is closed within the branch that
		/// confirmed it was open.
		/// </summary>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{

			#region 任务一
			SharedStrings totalWords = new SharedStrings();
			// Each opening error goes into openDocErrors. CheckFileOpened reads that list later, so a failed
			// open also affects point 1.1.
			foreach (var err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
			{
				openDocErrors.Add(err);
			}
            // Every scoring point lies inside this block. When the user workbook failed to open,
            // control goes straight to writing the result.
            if (user_doc != null)
            {
                // Opened second, so the answer file is not opened at all when the user file
                // failed. Its errors go into the same list as the user's and can no longer be told
                // apart from them.
                foreach (var err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }
                // Without an answer document nothing can be compared, so all points are skipped.
                // The user workbook is still closed below.
                if (answer_doc != null)
                {
                    try
                    {
                        // The custom check runs CheckFileOpened once on each document and compares the two sets
                        // of values with Equal. CheckFileOpened reads only openDocErrors and ignores its doc
                        // argument, so both sides get the same "File" flag. In the shown flow this
                        // point depends only on whether any open error was recorded before it ran.
                        ScorePoint score = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal));
                        // Every point follows the same setup. It sets the description, the
                        // solution text, the total score, the wrong-info template and the marking
                        // mode, and only then reads getResult, getUserScore and getWrongInfo.
                        score.setDescription("“WPS表格素材.xlsx”应另存为“WPS表格.xlsx”");
                        score.setSolution("");
                        // 0.5 of the 30 points that all the totals add up to.
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前不存在“WPS表格.xlsx”文件");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result goes into data before the score and the messages are copied.
                        // If getUserScore or getWrongInfo then threw, the entry would stay in data
                        // while the catch logs the exception, and later points would still run.
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点1.1异常({err.Message})"); }
                    #endregion

                    #region 任务二

                    try
                    {
                        // Compares the text of D3:U12 on sheet 身份证校对 between the user and answer
                        // documents. D through U is 18 columns and rows 3 to 12 are 10 rows, so
                        // 180 cells take part.
                        ScorePoint score = new ScorePoint("2.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "D3:U12"));
                        score.setDescription("“身份证校对”工作表中，D3:U122应分别填入身份证号的18位数字");
                        score.setSolution("步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。步骤3：在“身份证校对”工作表中，选中D3单元格，在编辑栏中输入公式“=MID($C3,COLUMN(D2)-3,1)”，然后按回车键结束输入。选中D3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤4：用相同的方法，修改公式中的相应列，分别取出身份证中的其他位数。步骤5：在“身份证校对”工作表中，选中V3单元格，在编辑栏中输入公式“=TEXT(VLOOKUP(MOD(SUMPRODUCT(D3:T3*校对参数!$E$5:$U$5),11),校对参数!$B$5:$C$15,2,0),\"@\")”，然后按回车键结束输入。选中V3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“身份证校对”工作表，D3:U122填入的内容错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点2.1异常!({err.Message})"); }

                    try
                    {
                        // Same text comparison on V3:V22 of the same sheet: one column of 20 rows.
                        ScorePoint score = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "V3:V22"));
                        score.setDescription("“身份证校对”工作表中，V3:V122应计算出校验码");
                        score.setSolution("同上。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“身份证校对”工作表，V3:V122校验码计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点2.2异常!({err.Message})"); }

                    try
                    {
                        // Text comparison on W3:W22: one column of 20 rows, next to the V column
                        // checked just above.
                        ScorePoint score = new ScorePoint("2.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "身份证校对", "W3:W22"));
                        score.setDescription("“身份证校对”工作表中，W3:W122应填入比对结果");
                        score.setSolution("同上。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“身份证校对”工作表，W3:W122比对结果填入的内容错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点2.3异常!({err.Message})"); }
                    #endregion

                    #region 任务三
                    try
                    {
                        // Four spellings of one condition on column W: the bare comparison and the
                        // IF form, each with the operands in either order. In spreadsheet formulas
                        // IF(x,TRUE,FALSE) gives the same truth value as x, and = is symmetric, so
                        // all four select the same rows.
                        List<string> subStrLst = new List<string>()
                {
                    "$W3=\"错误\"","IF($W3=\"错误\",TRUE,FALSE)","\"错误\"=$W3","IF(\"错误\"=$W3,TRUE,FALSE)"
                };
                        // Passes the sheet, the range B3:W122, CheckMode.Has and the four rule
                        // formulas to the conditional-formatting check. The result is then scored
                        // like every other point.
                        ScorePoint score = new ScorePoint("2.5.1", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "身份证校对", "B3:W122", CheckPrs.CheckMode.Has, subStrLst));
                        score.setDescription("“身份证校对”工作表中，应通过条件格式将错误证号所在的数据行以“红色”文字、浅绿类型的颜色填充");
                        score.setSolution("步骤1：在“身份证校对”工作表中，选中W3单元格，切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“新建规则”选项。弹出“新建格式规则”对话框，选择规则类型为“使用公式确定要设置格式的单元格”，在下面的文本框中输入“=IF($W3=\"错误\",TRUE,FALSE)”。点击“格式”按钮，弹出“设置单元格格式”对话框，字体颜色为“红色”，填充色为“浅绿”，点击“确定”。步骤2：切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，点击“管理规则”选项。弹出“条件格式规则管理”对话框，在“应用于”文本框中输入“=$B$3:$W$122”，点击“确定”。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“身份证校对”工作表，未对错误证件号设置条件格式，或者条件格式设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点2.21异常!({err.Message})"); }


                    #endregion

                    #region 任务四
                    try
                    {
                        // Text comparison on C3:C22 of sheet 员工档案: 20 rows.
                        ScorePoint score = new ScorePoint("3.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "C3:C22"));
                        score.setDescription("“员工档案”工作表中，C3:C122应填入正确的身份证号");
                        score.setSolution("步骤1：在“员工档案”工作表中，选中C列，切换到“开始”选项卡，点击“数字”组中的“数字格式”下拉按钮，在下拉列表中选择“常规”。选中C3单元格，在编辑栏中输入公式“=IF(VLOOKUP(A3,身份证校对!$B$3:$W$122,22,0)=\"正确\",VLOOKUP(A3,身份证校对!$B$3:$W$122,2,0),MID(VLOOKUP(A3,身份证校对!$B$3:$W$122,2,0),1,17)&VLOOKUP(A3,身份证校对!B$3:W$122,21,0))”，然后按回车键结束输入。选中C3单元格，将光标移至单元格右下角，当光标变成&ldquo;+&rdquo;后，双击鼠标进行填充。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“员工档案”工作表，C列的身份证号填入错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点3.1异常!({err.Message})"); }

                    try
                    {
                        // Text comparison on F3:F22 of 员工档案: 20 rows.
                        ScorePoint score = new ScorePoint("3.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "F3:F22"));
                        score.setDescription("“员工档案”工作表中，F3:F122应填入正确的年龄");
                        score.setSolution("步骤1：在“员工档案”工作表中，选中F3单元格，在编辑栏中输入公式“=INT((DATE(2016,12,31)-E3)/365)”，然后按回车键结束输入。选中F3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“员工档案”工作表，F列的员工年龄计算结果填入错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点3.2异常!({err.Message})"); }

                    try
                    {
                        // This range starts at row 1, not row 3 like the other 员工档案 checks. Rows 1
                        // and 2 are compared as well, 122 rows in all.
                        ScorePoint score = new ScorePoint("3.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "L1:L122"));
                        score.setDescription("“员工档案”工作表中，应在L列的空白单元格中填入文本“在职”");
                        score.setSolution("步骤1：点击“工作状态”单元格中的筛选按钮，在下拉列表中，只勾选“（空白）”，点击“确定”。在L10单元格输入“在职”，向下拖动填充柄填充到最后一个单元格。最后点击“工作状态”单元格筛选栏下的“从“工作状态”中清除筛选”选项。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“员工档案”工作表，L列的员工工作状态填入错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点3.3异常!({err.Message})"); }

                    try
                    {
                        // Text comparison on M3:M22 of 员工档案. Because cell text is compared, the
                        // displayed number format of the result takes part, not only its value.
                        ScorePoint score = new ScorePoint("3.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "M3:M22"));
                        score.setDescription("“员工档案”工作表中，应在M列计算工龄");
                        score.setSolution("步骤1：选中M3单元格，在编辑栏中输入公式“=CEILING(IF(OR(L3=\"退休\",L3=\"离职\"),(K3-J3)/365,(DATE(2016,12,31)-J3)/365),0.5)”，然后按回车键结束输入。选中M3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：选中M列，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数位数为1，点击“确定”。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“员工档案”工作表，M列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点3.5异常!({err.Message})"); }

                    try
                    {
                        // Text comparison on O3:O22 of 员工档案: 20 rows.
                        ScorePoint score = new ScorePoint("3.5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "O3:O22"));
                        score.setDescription("“员工档案”工作表中，应在O列计算每位员工的工龄工资");
                        score.setSolution("步骤1：选中O3单元格，在编辑栏中输入公式“=M3*50”，然后按回车键结束输入。选中O3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“员工档案”工作表，O列每位员工的工龄工资计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点3.6异常!({err.Message})"); }

                    try
                    {
                        // Text comparison on Q3:Q12 of 员工档案: 10 rows, half the span of the C, F, M
                        // and O checks.
                        ScorePoint score = new ScorePoint("3.6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工档案", "Q3:Q12"));
                        score.setDescription("“员工档案”工作表中，应在Q列计算工资总额");
                        score.setSolution("步骤1：选中Q3单元格，在编辑栏中输入公式“=N3+O3+P3”，然后按回车键结束输入。选中Q3单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“员工档案”工作表，Q列工资总额计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点3.7异常!({err.Message})"); }

                    #endregion

                    #region 任务五

                    try
                    {
                        // Custom check run once on each document. It reads columns B, C and D of
                        // 社保计算 and puts each column's values, sorted, into values under numbered
                        // keys; the two sets of keys and values are then compared with Equal.
                        // Because each column is sorted on its own, rows are not kept together:
                        // the check compares three separate collections of values, and the row
                        // order is left to point 4.1.2.
                        ScorePoint score = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            const string sheetname = "社保计算";
                            const string cell = "B4:B103";
                            const string cell1 = "C4:C103";
                            const string cell2 = "D4:D103";
                            // All three reads use rows 4 to 103, 100 rows per column. The same
                            // sheet name and the true flag are passed each time, and only the
                            // values of the returned pairs are used below.
                            JObject noEmptyCells1 = GetPrs.GetCellValue(ref doc, sheetname, cell, true);
                            JObject noEmptyCells2 = GetPrs.GetCellValue(ref doc, sheetname, cell1, true);
                            JObject noEmptyCells3 = GetPrs.GetCellValue(ref doc, sheetname, cell2, true);
                            // One scratch list reused for all three columns. It is cleared after
                            // each column, so the next column's values never mix with the previous
                            // one's.
                            ArrayList abc=new ArrayList();
                            
                            //对B列值做检查
                            int count = 0;

                            foreach (var cel in noEmptyCells1)
                            {
                                abc.Add(cel.Value.ToString());
                            }
                            // ArrayList.Sort uses the default string comparer because every item
                            // is a string. The order is textual: "10" sorts before "9", and ids
                            // such as "E002" and "E010" come out in that order. The answer
                            // document goes through the same steps, so both sides are sorted by
                            // the same rule.
                            abc.Sort();
                            // Each item was stored from ToString, so the cast to string in this
                            // loop always holds.
                            foreach (string cel in abc)
                            {
                                // count++ + "B" joins the number before the increment with the
                                // letter. Sorted values "E002" and "E010" become keys "0B" and
                                // "1B". Keys within a column never repeat, which matters because
                                // JObject.Add throws when a key already exists.
                                values.Add(count++ +"B", cel);

                            }
                            // Reset so the C column's keys start again at "0C" instead of carrying
                            // on from the B count.
                            count = 0;
                            abc.Clear();
                            
                            //对C列值做检查
                            foreach (var cel in noEmptyCells2)
                            {
                                abc.Add(cel.Value.ToString());
                            }
                            abc.Sort();
                            foreach (string cel in abc)
                            {
                                values.Add(count++ + "C", cel);
                              
                            }
                            // Reset before column D so its keys start at "0D".
                            count = 0;
                            abc.Clear();

                            //对D列值做检查
                            foreach (var cel in noEmptyCells3)
                            {
                                abc.Add(cel.Value.ToString());
                            }
                            abc.Sort();
                            foreach (string cel in abc)
                            {
                                values.Add(count++ + "D", cel);

                            }
                            count = 0;
                            abc.Clear();
                            
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("“社保计算”工作表中，将“在职”员工的“员工编号”、“姓名”和“工资总额”填入B、C、D列中");
                        score.setSolution("步骤1：在“员工档案”工作表中，点击“工作状态”筛选按钮，在下拉列表中，只勾选“在职”，点击“确定”。步骤2：按住Ctrl键，选中“员工编号”“姓名”和“工资总额”三列数据，单击鼠标右键，在弹出的下拉列表中选择“复制”。切换到“社保计算”工作表，选中B4单元格，单击鼠标右键，选择“粘贴选项/值”。步骤3：在“社保计算”工作表，选中标题行，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项。点击“员工编号”筛选按钮，在下拉列表中，选择“升序”。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“社保计算”工作表中，未将“在职”员工的“员工编号”、“姓名”和“工资总额”填入B、C、D列中或填入数据错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.1.1异常!({err.Message})"); }



                    try
                    {
                        // Unlike 4.1.1, this compares B4:B10 cell by cell without sorting. The
                        // user's first seven employee numbers must therefore sit in the same order
                        // as in the answer.
                        ScorePoint score = new ScorePoint("4.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "社保计算", "B4:B10"));
                        score.setDescription("“社保计算”工作表中，应按员工编号由小到大排序");
                        score.setSolution("步骤1：在“员工档案”工作表中，点击“工作状态”筛选按钮，在下拉列表中，只勾选“在职”，点击“确定”。步骤2：按住Ctrl键，选中“员工编号”“姓名”和“工资总额”三列数据，单击鼠标右键，在弹出的下拉列表中选择“复制”。切换到“社保计算”工作表，选中B4单元格，单击鼠标右键，选择“粘贴选项/值”。步骤3：在“社保计算”工作表，选中标题行，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项。点击“员工编号”筛选按钮，在下拉列表中，选择“升序”。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“社保计算”工作表，B列“员工编号”填入错误，或者未按“升序”排序");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.1.2异常!({err.Message})"); }


                    try
                    {
                        // Compares the workbook's defined name 人均月工资 between the two documents
                        // with CheckMode.Equal, so the name must exist on both sides and match.
                        ScorePoint score = new ScorePoint("4.2.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "人均月工资", CheckPrs.CheckMode.Equal));
                        score.setDescription("“社保计算”工作表中，将7086定义为常量“人均月工资”");
                        score.setSolution("步骤1：在“社保计算”工作表中，切换到“公式”选项卡，单击“定义的名称”组中的“定义名称”下拉按钮，在下拉列表中，点击“定义名称”选项。弹出“新建名称”对话框，名称为“人均月工资”，范围为“工作簿”，引用位置为“7086”，点击“确定”。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("未将人均月工资“7086”定义为名称“人均月工资”。");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.1异常!({err.Message})"); }


                    try
                    {
                        // From here to column O the 社保计算 columns use CheckCellValue instead of
                        // CheckCellText. Each compares only rows 4 to 10, seven rows per column.
                        ScorePoint score = new ScorePoint("4.2.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "E4:E10"));
                        score.setDescription("“社保计算”工作表中，应在E列计算社保基数");
                        score.setSolution("步骤1：在“社保计算”工作表中，切换到“公式”选项卡，单击“定义的名称”组中的“定义名称”下拉按钮，在下拉列表中，点击“定义名称”选项。弹出“新建名称”对话框，名称为“人均月工资”，范围为“工作簿”，引用位置为“7086”，点击“确定”。步骤2：在“社保计算”工作表中，选中E4单元格，在编辑栏中输入公式“=IF(D4<人均月工资*0.6,人均月工资*0.6,IF(D4>人均月工资*3,人均月工资*3,D4))”，然后按回车键结束输入。选中E4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“社保计算”工作表E列“社保基数”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.2异常!({err.Message})"); }

                    try
                    {
                        // First of ten column checks, F through O, each worth 0.6, so together
                        // they carry 6 of the 30 points.
                        ScorePoint score = new ScorePoint("4.3.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "F4:F10"));
                        score.setDescription("“社保计算”工作表中，应在F列计算养老公司负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表F列“养老公司负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.3异常!({err.Message})"); }

                    try
                    {
                        // Column G, rows 4 to 10, same comparison as column F.
                        ScorePoint score = new ScorePoint("4.3.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "G4:G10"));
                        score.setDescription("“社保计算”工作表中，应在G列计算养老个人负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表G列“养老个人负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.4异常!({err.Message})"); }

                    try
                    {
                        // Column H, rows 4 to 10.
                        ScorePoint score = new ScorePoint("4.3.3", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "H4:H10"));
                        score.setDescription("“社保计算”工作表中，应在H列计算失业公司负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表H列“失业公司负担”列计算错误。");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.5异常!({err.Message})"); }

                    try
                    {
                        // Column I, rows 4 to 10.
                        ScorePoint score = new ScorePoint("4.3.4", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "I4:I10"));
                        score.setDescription("“社保计算”工作表中，应在I列计算失业个人负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表I列“失业个人负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.6异常!({err.Message})"); }

                    try
                    {
                        // Column J, rows 4 to 10.
                        ScorePoint score = new ScorePoint("4.3.5", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "J4:J10"));
                        score.setDescription("“社保计算”工作表中，应在J列计算工伤公司负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表J列“工伤公司负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.7异常!({err.Message})"); }

                    try
                    {
                        // Column K, rows 4 to 10.
                        ScorePoint score = new ScorePoint("4.3.6", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "K4:K10"));
                        score.setDescription("“社保计算”工作表中，应在K列计算工伤个人负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表K列“工伤个人负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.8异常!({err.Message})"); }

                    try
                    {
                        // Column L, rows 4 to 10.
                        ScorePoint score = new ScorePoint("4.3.7", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "L4:L10"));
                        score.setDescription("“社保计算”工作表中，应在L列计算生育公司负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表L列“生育公司负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.9异常!({err.Message})"); }

                    try
                    {
                        // Column M, rows 4 to 10.
                        ScorePoint score = new ScorePoint("4.3.8", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "M4:M10"));
                        score.setDescription("“社保计算”工作表中，应在M列计算生育个人负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表M列“生育个人负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.10异常!({err.Message})"); }

                    try
                    {
                        // Column N, rows 4 to 10.
                        ScorePoint score = new ScorePoint("4.3.9", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "N4:N10"));
                        score.setDescription("“社保计算”工作表中，应在N列计算医疗公司负担");
                        score.setSolution("步骤1：选中F4单元格，在编辑栏中输入公式“=E4*社保费率!$B$4”，然后按回车键结束输入。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤2：用相同的方法，按照题目要求，对工作表中的G到N列输入相应的公式，并进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表N列“医疗公司负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.11异常!({err.Message})"); }

                    try
                    {
                        // Column O, the last of the ten value checks. Its solution text gives its
                        // own formula, unlike the shared text of F through N.
                        ScorePoint score = new ScorePoint("4.3.10", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "社保计算", "O4:O10"));
                        score.setDescription("“社保计算”工作表中，应在O列计算医疗个人负担");
                        score.setSolution("步骤1：选中O4单元格，在编辑栏中输入公式“=E4*社保费率!$C$8+社保费率!$D$8”，然后按回车键结束输入。选中O4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”工作表O列“医疗个人负担”列计算错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.12异常!({err.Message})"); }



                    try
                    {
                        // Covers D4:O103, which is columns D through O (12 columns) by 100 rows,
                        // or 1200 cells, and uses CheckMode.Has.
                        ScorePoint score = new ScorePoint("4.4.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "社保计算", "D4:O103", CheckPrs.CheckMode.Has));
                        score.setDescription("“社保计算”工作表中，应设置恰当的数字格式");
                        score.setSolution("步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”表中，未设置恰当的数字格式");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.4.1异常!({err.Message})"); }

                    try
                    {
                        // Checks the table style over B3:O103 with CheckMode.Has, so the user may
                        // pick any style that satisfies Has rather than the exact one in the
                        // answer.
                        ScorePoint score = new ScorePoint("4.4.2", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "社保计算", "B3:O103", CheckPrs.CheckMode.Has));
                        score.setDescription("“社保计算”工作表中，应套用一个表格格式");
                        score.setSolution("步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”表B3:O103区域未套用一个表格格式");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.13异常!({err.Message})"); }

                    try
                    {
                        // Uses CheckMode.Equal, so the auto-filter state of the table over B3:O103
                        // must match the answer document's state.
                        ScorePoint score = new ScorePoint("4.4.3", CheckPrs.CheckTableAutoFilter(ref user_doc, ref answer_doc, "社保计算", "B3:O103", CheckPrs.CheckMode.Equal));
                        score.setDescription("“社保计算”工作表中，应取消自动筛选标记");
                        score.setSolution("步骤1：选中“社保计算”工作表的D4:O103数据区域，切换到“开始”选项卡，单击“数字”组中的对话框启动器。弹出“设置单元格格式”对话框，点击“货币”选项，设置小数位数为2，点击“确定”。步骤2：选中“社保计算”工作表的B3:O103区域，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，为工作表套用一个表格样式，点击“确定”。步骤3：选中“社保计算”工作表B3:O3区域，切换到“开始”选项卡，单击“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中，点击“筛选”选项，就能取消筛选。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“社保计算”表未取消自动筛选标记");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点4.14异常!({err.Message})"); }

                    #endregion

                    #region 任务六

                    try
                    {
                        // Only checks that the sheet 透视分析 exists in both documents. The pivot
                        // table on it is judged by the points that follow.
                        ScorePoint score = new ScorePoint("5.1.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "透视分析"));
                        score.setDescription("“WPS表格.xlsx”中，应存在新工作表“透视分析”");
                        score.setSolution("步骤1：在“社保计算”工作表中，选中数据区域B3:O103，切换到“插入”选项卡，单击“表格”组中的“数据透视表”下拉按钮，在下拉列表中，点击“数据透视表”选项。弹出“创建数据透视表”对话框，点击“确定”。步骤2：双击新建工作表的表标签，将表名称改成“透视分析”。步骤3：在“数据透视表字段列表”任务窗格中，将“社保基数”拖动到“行标签”，“员工编号”拖动到“数值”，拖动两次“工资总额”到“数值”。步骤4：选中“行标签”下的第一个单元格，点击鼠标右键，在下拉列表中，选择“创建组”。弹出“组合”对话框，在“起始于”文本框中输入4200，“终止于”文本框中输入22200，“步长”文本框中输入3000，点击“确定”。步骤5：选中“透视分析”工作表中的D4:D9区域，单击鼠标右键，在下拉列表中，选择“值显示方式”中的“总计的百分比”。步骤6：选中A3单元格，在编辑栏中，将“行标签”改成“社保基数”。用同样的方法，参照“图1 数据透视表样例”，分别修改列标题名称。步骤7：选中“工资总额（元）”列数据（C4:C10），单击鼠标右键，在下拉列表中，选择“设置单元格格式”。弹出“设置单元格格式”对话框，点击“数值”选项，设置小数点位数为2，勾选“使用千位分隔符”，点击“确定”。步骤8：选中整个数据透视表数据区域（A3:D10），切换到“数据透视表工具|设计”选项卡，单击“数据透视表样式”组中的下拉按钮，在下拉列表中，为数据透视表选择一种样式。步骤9：完成所有设置后，将“Excel.xlsx”保存并关闭。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前不存在“透视分析”工作表");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点5.1.1异常!({err.Message})"); }


                    try
                    {
                        ScorePoint score = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // If the sheet cannot be found, the part is null and values stays
                            // empty. The user side then differs from an answer side that holds the
                            // key.
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "透视分析");
                            if (worksheetPart != null)
                            {
                                // Walks every pivot table on the sheet and stops at the first
                                // whose location text contains "A3". A location such as "A3:D10"
                                // matches.
                                foreach (PivotTablePart pivotTablePart in worksheetPart.PivotTableParts)
                                {
                                    if (pivotTablePart.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        values.Add("PivotTableDefinition", true);
                                        // Stops after the first match. Without the break, a second
                                        // matching pivot table would call Add with the same key
                                        // again, and JObject.Add throws on a duplicate property.
                                        break;
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("“透视分析”工作表中，应从A3单元格开始生成一个数据透视表");
                        score.setSolution(" ");
                        // Worth 3, the largest single total in this question.
                        score.setTotalScore(3);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前在“透视分析”工作表中，未找到数据透视表或数据透视表不是从A3单元格开始的");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点8.1异常({err.Message})"); }

                    try
                    {
                        ScorePoint score = new ScorePoint("5.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads one row-field value and three data-field names from the pivot
                            // table on 透视分析. The last argument runs 1, 2, 3 across the three
                            // data-field reads.
                            var Rowfield = GetPrs.GetPivotTableRowField(ref doc, "透视分析", 1, 1);
                            var DataFild1 = GetPrs.GetPivotTableDataFieldName(ref doc, "透视分析", 1, 1);
                            var DataFild2 = GetPrs.GetPivotTableDataFieldName(ref doc, "透视分析", 1, 2);
                            var DataFild3 = GetPrs.GetPivotTableDataFieldName(ref doc, "透视分析", 1, 3);
                            // The four keys are stored whatever values came back, so each side
                            // always holds the same four keys and Equal decides on their values
                            // alone.
                            values.Add("Rowfield", Rowfield);
                            values.Add("DataFild1", DataFild1);
                            values.Add("DataFild2", DataFild2);
                            values.Add("DataFild3", DataFild3);
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("“透视分析”工作表中，列标题应与示例图相同");
                        score.setSolution(" ");
                        score.setTotalScore(1);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前在“透视分析”工作表中，列标题与示例图不同");
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点5.1.3异常({err.Message})"); }

                    try
                    {
                        // Text comparison on A4:A10 of 透视分析: seven rows.
                        ScorePoint score = new ScorePoint("5.1.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "A4:A10"));
                        score.setDescription("“透视分析”工作表中，应参考样例调整A列");
                        score.setSolution("同上。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“透视分析”表A列与参考样例不一致");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点5.3异常!({err.Message})"); }

                    try
                    {
                        // Text comparison on D4:D10 of 透视分析: seven rows.
                        ScorePoint score = new ScorePoint("5.1.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "D4:D10"));
                        score.setDescription("“透视分析”工作表中，应参考样例调整D列");
                        score.setSolution("同上。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“透视分析”表D列与参考样例不一致");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点5.3异常!({err.Message})"); }




                    try
                    {
                        ScorePoint score = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            const string sheetname = "透视分析";
                            // Only C4:C10 of 透视分析 is read. The result pairs each cell key with its
                            // number format code.
                            string[] cellExps = new string[] { "C4:C10" };
                            var cellsNumFmtCode = GetPrs.GetCellsNumberingFormatCode(ref doc, sheetname, cellExps);
                            //对选定的单元格 查找包含数字格式代码
                            foreach (var subCell in cellsNumFmtCode)
                            {
                                // A format passes only if it has a thousands separator and exactly
                                // two decimals. "#,##0.00" passes. "#,##0.000" fails the third
                                // test, "0.00" fails the first test, and "#,##0" fails the second.
                                if (subCell.Value.ToString().Contains("#,##0") && subCell.Value.ToString().Contains("0.00") && !subCell.Value.ToString().Contains("0.000"))
                                {
                                    // Only passing cells get a key. A failing cell leaves its key
                                    // out, so the user's set of keys shrinks and no longer equals
                                    // the answer's.
                                    values.Add(subCell.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("“透视分析”工作表中，应参考样例调整工资总额的数字格式");
                        score.setSolution("同上。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前“透视分析”表“工资总额（元）”列的单元格格式未设置为数值、保留两位小数、“使用千位分隔符”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点5.4异常!({err.Message})"); }



                    try
                    {
                        ScorePoint score = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads the style of the pivot table on 透视分析. Only its styleName entry
                            // is used.
                            var pivotTableStyle = GetPrs.GetPivotTableStyle(ref doc, "透视分析", 1, true, false, false);
                            // Any style name other than PivotStyleLight16 counts as a change. A
                            // missing name or that exact name adds nothing, so the user side
                            // differs from an answer side that holds ChangeStyle.
                            if (pivotTableStyle["styleName"] != null && pivotTableStyle["styleName"].ToString() != "PivotStyleLight16")
                            {
                                values.Add("ChangeStyle", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("“透视分析”工作表中，应当改变数据透视表样式");
                        score.setSolution("同上。");
                        score.setTotalScore(0.6);
                        score.setWrongInfoTemplet("当前未对“透视分析”表中的数据透视表设置一种样式");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (var subWrongInfo in score.getWrongInfo())
                        {
                            wrongInfo.Add(subWrongInfo);
                        }
                    }
                    catch (Exception err) { wrongInfo.Add($"评分点5.6异常!({err.Message})"); }
                    #endregion

                    // The answer workbook is closed inside the branch that opened it, and the
                    // field is set to null so it does not keep pointing at a closed document.
                    // Every point catches its own exceptions, so this line is reached once the
                    // answer workbook has opened.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user workbook is closed last, after the answer workbook, and its field is
                // cleared the same way.
                user_doc.Close();
                user_doc = null;
            }
            #region 结果写入
            // data is added only when at least one point produced a result. With no documents
            // open, the key is absent rather than an empty array.
            if (data.HasValues) { results.Add("data", data); }
			// Open errors are reported whether or not any scoring ran.
			if (openDocErrors.Any()) { results.Add("OpenDocErrors", openDocErrors); }
			if (wrongInfo.Any()) { results.Add("WrongInfo", wrongInfo); }
			// Same condition as HasValues above, so Count is present exactly when data is, and
			// equals the number of points that reached data.Add.
			if (data.Count > 0) { results.Add("Count", data.Count); }
			// Always written, even as 0 when nothing could be scored.
			results.Add("Score", totalScore);
			results.Add("Style", "Table");
			#endregion
			return results;
		}


		
		/// <summary>
		/// Has the same (ref SpreadsheetDocument, ref JObject) shape as the inline checks, so it
		/// can be passed to CheckCustomProperties in their place. It adds exactly one key, "File",
		/// on each call.
		/// </summary>
		private void CheckFileOpened(ref SpreadsheetDocument doc, ref JObject values)
		{
			// An entry from either open, the user's or the answer's, makes this true, so both
			// documents get false in the same run.
			if (openDocErrors.Any())
			{
				values.Add("File", false);
			}
			else
			{
				values.Add("File", true);
			}
		}
	}
}
