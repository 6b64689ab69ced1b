/*
 * Grades a submitted spreadsheet against a reference workbook by running a fixed series of score
 * points and returning one JSON summary. Check opens the user workbook and then the answer
 * workbook through Common.OpenDoc. It then evaluates each score point in its own try block, using
 * CheckPrs helpers or inline extractor delegates that read values out of whichever document they
 * are handed. Each point's result, earned score and wrong-info messages are added to shared
 * instance fields. At the end both documents are closed and those fields are folded into the
 * returned JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using opxc = DocumentFormat.OpenXml.Spreadsheet;
using System.Text.RegularExpressions;
using DC = DocumentFormat.OpenXml.Drawing.Charts;





namespace Excel.Questions
{
	/// <summary>
	/// Grader for one spreadsheet task. Check is its working entry point, and all grading state
	/// lives in instance fields that Check fills and never clears. Because of that, each instance
	/// should run Check only once: a second call would append to the earlier arrays, and
	/// results.Add would throw on keys already present.
	/// </summary>
	class question_143062
	{
		/// <summary>
		/// Final JSON object returned by Check. It is assembled only after every score point has
		/// run, from the arrays and total below.
		/// </summary>
		JObject results = new JObject();
		/// <summary>
		/// Running sum of getUserScore() over the score points that completed without throwing; a
		/// point whose check throws adds nothing.
		/// </summary>
		private double totalScore;
		/// <summary>
		/// One entry per completed score point, in the order the points run. Its size becomes the
		/// Count key of the output.
		/// </summary>
		private JArray result = new JArray();
		/// <summary>
		/// Messages yielded while opening either document. Score point 1.1 also reads this array to
		/// decide whether the file check passes.
		/// </summary>
		private JArray openDocErrors = new JArray();
		/// <summary>
		/// Wrong-info lines from every score point, plus one exception line for each point whose
		/// try block failed.
		/// </summary>
		private JArray wrongInfo = new JArray();
		/// <summary>
		/// Expected name of the submitted workbook; it is passed to Common.OpenDoc together with
		/// the caller's path.
		/// </summary>
		private const string user_file = "WPS表格.xlsx";
		private const string source_file = "WPS表格素材.xlsx";
		/// <summary>
		/// The answer workbook is opened under the same expected file name as the user workbook.
		/// </summary>
		private const string answer_file = "WPS表格.xlsx";
		/// <summary>
		/// Set by reference inside Common.OpenDoc; it stays null when opening fails, and that null
		/// gates the whole grading block.
		/// </summary>
		private SpreadsheetDocument user_doc = null;
		private SpreadsheetDocument source_doc = null;
		private SpreadsheetDocument answer_doc = null;


		/// <summary>
		/// Always reports the constant "available"; nothing is checked.
		/// </summary>
		public string Availability()
		{
			return "available";
		}


		/// <summary>
		/// Runs in this order: open the user document, open the answer document, grade, close the
		/// answer, close the user document, then build the output. If the user workbook does not
		/// open, the answer workbook is never opened and no points run. The result then holds only
		/// OpenDocErrors (if any), a Score of 0 and the Style key. The totals passed to
		/// setTotalScore across the 25 points sum to 30.
		/// </summary>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{
			// Every message yielded by OpenDoc is copied into openDocErrors. The ref argument lets
			// OpenDoc assign user_doc, and the next line tests that field.
			foreach (string error in Common.OpenDoc(user_file_path, question_143062.user_file, ref this.user_doc))
			{
				this.openDocErrors.Add(error);
			}
			if (this.user_doc != null)
			{
				// Answer-file errors go into the same openDocErrors array as user-file errors, so
				// point 1.1 sees problems from either file.
				foreach (string error in Common.OpenDoc(answer_file_path, question_143062.answer_file, ref this.answer_doc))
				{
					this.openDocErrors.Add(error);
				}
				if (this.answer_doc != null)
				{
					// Every score point follows the same pattern: build the ScorePoint, set its
					// description, solution, total and marking mode, then append its result, score
					// and wrong info. Each has its own try/catch, so an exception drops only that
					// point and records one message built from e.Message; the later points still
					// run.
					try
					{
						// CheckCustomProperties is handed both documents, an extractor delegate
						// and CheckMode.Equal. The extractor fills a JObject of named values from
						// whichever document it receives, so only its keys and values matter for
						// the comparison.
						ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// The delegate ignores its doc argument and reads the open errors
							// captured before grading began. File is true only when neither
							// document reported an error, so the same answer is produced for both
							// documents.
							if ((this.openDocErrors).Any())
							{
								values.Add("File", false);
								return;
							}
							values.Add("File", true);
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“WPS表格_素材.xlsx”应另存为“WPS表格.xlsx”");
						scorePoint.setSolution("");
						// Each point's total is set separately. Across the file the values range
						// from 0.5 to 3.
						scorePoint.setTotalScore(0.5);
						scorePoint.setWrongInfoTemplet("当前不存在“WPS表格.xlsx”文件");
						// Every score point in this method uses this same marking mode.
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// Order matters here: the result is appended before getUserScore and
						// getWrongInfo are read, and only after all setters have run.
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						// The message text carries the point label, so a failure stays
						// attributable even though the point adds no result entry.
						this.wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
					}
					try
					{
						ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Reads A2:A32 of the precipitation sheet, keyed per cell. The final
							// true argument is passed the same way in every GetCellValue call
							// here.
							JObject cellText = GetPrs.GetCellValue(ref doc, "主要城市降水量", "A2:A32", true);
							// Any run of ASCII letters marks the cell as still holding romanised
							// text. For example, a value with Latin letters next to the Chinese
							// name gives false, while the bare Chinese name gives true.
							Regex regex = new Regex("[A-Za-z]+");
							foreach (var c in cellText)
							{
								if (regex.IsMatch(c.Value.ToString()))
								{
									values.Add(c.Key, false);
								}
								else
								{
									values.Add(c.Key, true);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“主要城市降水量”工作表中，应删除A列数据中城市名称的汉语拼音");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，未删除A列数据中城市名称的汉语拼音");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
					}
					try
					{
						// Only cells whose text contains the city suffix add a key, and they
						// always add true. A cell without the suffix adds nothing, so a missing
						// key, not a false value, is what tells the two documents apart.
						ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							JObject cellText = GetPrs.GetCellValue(ref doc, "主要城市降水量", "A2:A32", true);
							foreach (var c in cellText)
							{
								if (c.Value.ToString().Contains("市"))
								{
									values.Add(c.Key, true);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“主要城市降水量”工作表中，应在城市名后面添加文本“市”，如“北京市”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，A列数据中未在城市后添加“市”");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
					}
					try
					{
						// Compares the table defined over A1:O32 on the precipitation sheet
						// between the two documents; the expected table name appears only in the
						// description text.
						ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckTableName(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "A1:O32", CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“主要城市降水量”工作表中，A1:O32区域应转换为表，表名称为“降水量统计”");
						// The solution text is the only non-placeholder step-by-step guidance in
						// this method; several later points reuse it by pointing back with a short
						// reference string.
						scorePoint.setSolution("（3）步骤1：选中“主要城市降水量”工作表的A1:P32数据区域，单击“开始”选项卡->“样式”功能组中的“套用表格格式”命令，在下拉列表中选择一种合适的表格样式（本例中选择的是“表样式中等深浅9”）。" +
							"步骤2：在“表格工具/设计”选项卡->“表格样式”选项功能组中取消勾选“镶边行”，在左侧的“属性”功能组中的“表名称”文本框中输入表名称“降水量统计”。" +
							"切换到“开始”选项卡，在“编辑”功能组中，单击“排序和筛选”按钮，在下拉列表中单击“筛选”命令，将其取消。");
						scorePoint.setTotalScore(0.8);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域A1:O32未转换为表，或表名设置错误");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
					}
					try
					{
						// Collects three facts about the table on A1:O32: whether a style is
						// applied, its auto-filter state, and its row-stripe state.
						ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							JObject name = GetPrs.GetTableStyleName(ref doc, "主要城市降水量", "A1:O32");
							// TableStyle is true only when a style name exists and differs from
							// "TableStyleMedium2". A missing name and that exact style both give
							// false, so the point needs some other style to have been chosen.
							if (name["name"] != null && name["name"].ToString() != "TableStyleMedium2")
							{
								values.Add("TableStyle", true);
							}
							else
							{
								values.Add("TableStyle", false);
							}

							// The auto-filter and row-stripe JObjects are nested as returned, so
							// their whole content takes part in the comparison, not just a flag.
							JObject k = GetPrs.GetTableAutoFilter(ref doc, "主要城市降水量", "A1:O32");
							values.Add("AutoFilter", k);

							JObject rows = GetPrs.GetTableRowStripes(ref doc, "主要城市降水量", "A1:O32");
							values.Add("RowStripes", rows);

						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“主要城市降水量”工作表中，A1:O32区域应套用一种恰当的表格格式，并取消筛选和镶边行");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域A1:O32未套用一种表格格式或未取消筛选和镶边行");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
					}
					try
					{
						// Compares the displayed cell text of B2:M32 with the answer, which is how
						// blank cells filled with 0 are detected.
						ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "B2:M32", CheckPrs.CheckMode.Equal, true));
						scorePoint.setDescription("“主要城市降水量”工作表中，B2:M32区域所有的空单元格应填入数值0");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域B2:M32空白单元格未填入数值0");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
					}
					try
					{
						// Two accepted spellings of the same number format: one quotes the whole
						// text in a single pair of quotes, the other quotes each character
						// separately. Both show the text for values below 15 and the general
						// format otherwise.
						List<string> samples = new List<string>();
						samples.Add("[<15]\"干\"\"旱\"General");
						samples.Add("[<15]\"干旱\"General");
						// In Between mode the format code is matched against the samples list, not
						// against the answer document. Only cell M32 is inspected, even though the
						// description names the whole B2:M32 range.
						ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckCellNumberingFormatCode(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "M32", CheckPrs.CheckMode.Between, samples, null));
						scorePoint.setDescription("“主要城市降水量”工作表中，B2:M32区域值小于15的单元格应仅显示文本“干旱”");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(1);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域B2:M32的数字格式设置错误");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
					}
					try
					{
						// Has mode with a null expectation and four false flags, applied to the
						// conditional formats on B2:M32; the expected colours appear only in the
						// description.
						ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "B2:M32", CheckPrs.CheckMode.Has, null, false, false, false, false));
						scorePoint.setDescription("“主要城市降水量”工作表中，B2:M32区域值小于15的单元格应显示为“黄色填充深黄色文本”");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(1);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域B2:M32的条件格式未设置正确");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
					}
					try
					{
						// Compares the computed values in N2:N32 with the answer workbook cell by
						// cell.
						ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "N2:N32", CheckPrs.CheckMode.Equal, true));
						scorePoint.setDescription("“主要城市降水量”工作表中，N2:N32区域单元格的数值应与参考答案一致");
						scorePoint.setSolution(" ");
						scorePoint.setTotalScore(1.5);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格“N2:N32”统计结果错误");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
					}
					try
					{
						// Extracts the highest-priority conditional-format rule on N2:N32 and, for
						// data bars, follows its link into the worksheet extension list to read
						// the solid-fill flag. It also reads the rule's operator, rank, formulas
						// and differential format. Keys are added only for attributes that are
						// present.
						ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// The whole extraction is skipped when the sheet is missing, which
							// leaves values empty for that document.
							DocumentFormat.OpenXml.Spreadsheet.Worksheet userworksheet = Common.GetWorksheet(ref doc, "主要城市降水量");
							if (userworksheet != null)
							{
                                // Takes the first ConditionalFormatting block whose sqref is
                                // accepted by Common.isInRangess against N2:N32; any later blocks
                                // on the sheet are ignored.
                                DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting sheetConditionalFormatting = 
                                    userworksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "N2:N32")).FirstOrDefault();
                                if (sheetConditionalFormatting != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> conditList = sheetConditionalFormatting.Elements<ConditionalFormattingRule>();
                                    if (conditList.Any())
                                    {
                                        // Scans for the smallest priority number, which is the
                                        // rule applied first. For example, rules with priorities
                                        // 3, 1 and 2 leave priotity at 1.
                                        int priotity = int.Parse((conditList.First().Priority).ToString());
                                        foreach (var condit in conditList)
                                        {
                                            if (int.Parse((condit.Priority).ToString()) < priotity)
                                            {
                                                priotity = int.Parse((condit.Priority).ToString());
                                            }
                                        }
                                        // The rule is selected again by comparing priorities as
                                        // strings, so the parsed minimum must be written the same
                                        // way as the attribute; for example, 1 matches "1".
                                        ConditionalFormattingRule sheetConditionalFormattingRule = conditList.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        // A rule with no type attribute contributes none of the
                                        // type, data-bar or extension keys below. Its operator,
                                        // rank, formulas and format are still read.
                                        if (sheetConditionalFormattingRule.Type != null)
                                        {
                                            string type = sheetConditionalFormattingRule.Type.ToString();
                                            values.Add("type", type);
                                            // ShowValue is read from the classic data bar element;
                                            // it is added only when the attribute is written out.
                                            if (sheetConditionalFormattingRule.Elements<DataBar>().Any())
                                            {
											    DataBar dataBar = sheetConditionalFormattingRule.Elements<DataBar>().FirstOrDefault();
                                                if (dataBar.ShowValue != null)
                                                    values.Add("ShowValue", dataBar.ShowValue.ToString());
                                            }
                                            // In the 2010 format a data bar's gradient setting is
                                            // stored outside the rule. The rule keeps only an id
                                            // in its extension, and the full x14 rule sits in the
                                            // worksheet-level extension list.
                                            if (sheetConditionalFormattingRule.Elements<ConditionalFormattingRuleExtensionList>().Any())
                                            {
                                                ConditionalFormattingRuleExtensionList conditionalFormattingRuleExtensionList = sheetConditionalFormattingRule.Elements<ConditionalFormattingRuleExtensionList>().First();
                                                if (conditionalFormattingRuleExtensionList.Elements<ConditionalFormattingRuleExtension>().Any())
                                                {
                                                    // Takes the id from the first extension of the rule;
                                                    // the same id is used to find the matching x14 rule
                                                    // below.
                                                    DocumentFormat.OpenXml.Office2010.Excel.Id id = conditionalFormattingRuleExtensionList.Elements<ConditionalFormattingRuleExtension>().First().Elements<DocumentFormat.OpenXml.Office2010.Excel.Id>().First();
                                                    string Id = id.InnerText;
								                    // Takes the first worksheet extension list. Among
								                    // its extensions, the first one holding x14
								                    // conditional formattings is searched.
								                    WorksheetExtensionList worksheetExtensionList = userworksheet.Elements<WorksheetExtensionList>().First();
                                                    if (worksheetExtensionList != null)
                                                    {
                                                        WorksheetExtension worksheetExtension = worksheetExtensionList.Elements<WorksheetExtension>().Where(c => c.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any()).First();
                                                        if (worksheetExtension.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any())
                                                        {
                                                            DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings conditionalFormatting = worksheetExtension.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().First();
                                                            if (conditionalFormatting.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>().Any())
                                                            {
                                                                // Only the first x14 ConditionalFormatting is
                                                                // searched, for a rule whose Id equals the id read
                                                                // from the classic rule.
                                                                DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule extConditionalFormattingRule = conditionalFormatting.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>().First().Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>()
                                                                    .Where(c => (string)c.Id == Id).First();
                                                                if (extConditionalFormattingRule != null && extConditionalFormattingRule.Elements<DocumentFormat.OpenXml.Office2010.Excel.DataBar>().Any())
                                                                {
                                                                    DocumentFormat.OpenXml.Office2010.Excel.DataBar extDataBar = extConditionalFormattingRule.Elements<DocumentFormat.OpenXml.Office2010.Excel.DataBar>().First();
                                                                    if (extDataBar.Gradient != null)
                                                                    {
                                                                        // solidFill is added only when gradient is written
                                                                        // and false. A gradient bar, or an attribute left
                                                                        // out, adds no key, which then differs from an
                                                                        // answer that has it.
                                                                        if (extDataBar.Gradient.Value.ToString() == "False")
                                                                        {
                                                                            values.Add("solidFill", true);
                                                                        }
                                                                    }
                                                                }
								                            }
                                                        }
                                                    }
                                                }
							                }
								        }
                                        // Operator and rank are recorded as text when present; for
                                        // a data-bar rule they are normally absent, so no key is
                                        // added.
                                        if (sheetConditionalFormattingRule.Operator != null)
                                        {
                                            string op = sheetConditionalFormattingRule.Operator.ToString();
                                            values.Add("operator", op);
                                        }
                                        if (sheetConditionalFormattingRule.Rank != null)
                                        {
                                            values.Add("rank", sheetConditionalFormattingRule.Rank.ToString());
                                        }
                                        // Each formula gets a key numbered by position, so the
                                        // first is formula0, the second formula1, and so on; both
                                        // the order and the count take part in the comparison.
                                        if (sheetConditionalFormattingRule.Elements<Formula>().Any())
                                        {
                                            int l = sheetConditionalFormattingRule.Elements<Formula>().Count();
                                            for (int i = 0; i < l; i++)
                                            {
                                                string num = sheetConditionalFormattingRule.Elements<Formula>().ElementAt(i).Text;
                                                values.Add("formula" + i, num);
                                            }
                                        }
                                        if (sheetConditionalFormattingRule.FormatId != null)
                                        {
                                            // FormatId is a zero-based index into the stylesheet's
                                            // DifferentialFormats. With id 2, for example, the
                                            // third DifferentialFormat supplies the colours, fonts
                                            // and borders read below.
                                            int formatID = int.Parse(sheetConditionalFormattingRule.FormatId.ToString());
                                            Stylesheet ss = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (ss.DifferentialFormats != null)
                                            {
                                                DifferentialFormat dFormat = ss.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatID);
                                                if (dFormat.Descendants<BackgroundColor>().Any())
                                                {
                                                    if (dFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                                        values.Add("backgroundColor", (dFormat.Descendants<BackgroundColor>().First().Rgb).ToString());
                                                }
                                                // Takes the first Color descendant anywhere in the
                                                // differential format, and records its RGB and theme
                                                // separately when each is present.
                                                if (dFormat.Descendants<Color>().Any())
                                                {
                                                    Color color = dFormat.Descendants<Color>().First();
                                                    if (((ColorType)color).Rgb != null)
                                                        values.Add("fontColor", ((ColorType)color).Rgb.ToString());

                                                    if (((ColorType)color).Theme != null)
                                                        values.Add("colorTheme", ((ColorType)color).Theme.ToString());

                                                }
                                                if (dFormat.Descendants<opxc.Bold>().Any())
                                                {
                                                    opxc.Bold bold = dFormat.Descendants<opxc.Bold>().First();
                                                    if (bold.Val != null)
                                                    {
                                                        values.Add("bold", bold.Val.ToString());
                                                    }

                                                }
                                                if (dFormat.Descendants<opxc.Italic>().Any())
                                                {
                                                    opxc.Italic italic = dFormat.Descendants<opxc.Italic>().First();
                                                    if (italic.Val != null)
                                                    {
                                                        values.Add("italic", italic.Val.ToString());
                                                    }

                                                }
                                                // Pattern-fill background colour is split into RGB,
                                                // theme and tint keys so that either colour form can
                                                // be compared.
                                                if (dFormat.Descendants<PatternFill>().Any())
                                                {
                                                    PatternFill patternFill = dFormat.Descendants<PatternFill>().First();
                                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                                        values.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                                        values.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                                    {
                                                        DocumentFormat.OpenXml.DoubleValue doubleTint = patternFill.BackgroundColor.Tint;
                                                        // Tint is rounded to two decimals so tiny
                                                        // differences in the stored value do not break
                                                        // equality; for example, -0.249977 becomes -0.25.
                                                        values.Add("patternFill_Tint", Math.Round(double.Parse((string)doubleTint), 2));
                                                    }

                                                }
                                                // For each border side that is present, the key
                                                // holds the style text. A side element without a
                                                // style records false instead of being left out.
                                                if (dFormat.Descendants<TopBorder>().Any())
                                                {
                                                    TopBorder topBorder = dFormat.Descendants<TopBorder>().First();
                                                    if (topBorder != null && topBorder.Style != null)
                                                    {
                                                        values.Add("TopBorder style", topBorder.Style.ToString());
                                                    }
                                                    else
                                                    {
                                                        values.Add("TopBorder style", false);
                                                    }
                                                }
                                                if (dFormat.Descendants<BottomBorder>().Any())
                                                {
                                                    BottomBorder bottomBorder = dFormat.Descendants<BottomBorder>().First();
                                                    if (bottomBorder != null && bottomBorder.Style != null)
                                                    {
                                                        values.Add("BottomBorder style", bottomBorder.Style.ToString());
                                                    }
                                                    else
                                                    {
                                                        values.Add("BottomBorder style", false);
                                                    }
                                                }
                                                if (dFormat.Descendants<LeftBorder>().Any())
                                                {
                                                    LeftBorder bottomBorder = dFormat.Descendants<LeftBorder>().First();
                                                    if (bottomBorder != null && bottomBorder.Style != null)
                                                    {
                                                        values.Add("LeftBorder style", bottomBorder.Style.ToString());
                                                    }
                                                    else
                                                    {
                                                        values.Add("LeftBorder style", false);
                                                    }
                                                }
                                                if (dFormat.Descendants<RightBorder>().Any())
                                                {
                                                    RightBorder bottomBorder = dFormat.Descendants<RightBorder>().First();
                                                    if (bottomBorder != null && bottomBorder.Style != null)
                                                    {
                                                        values.Add("RightBorder style", bottomBorder.Style.ToString());
                                                    }
                                                    else
                                                    {
                                                        values.Add("RightBorder style", false);
                                                    }
                                                }
                                                // Font colour is built by joining theme and tint
                                                // text. For example, theme 1 with tint 0.5 gives
                                                // "10.5", and theme only gives "1". The key is added
                                                // only when the font has a colour element.
                                                if (dFormat.Descendants<DocumentFormat.OpenXml.Spreadsheet.Font>().Any())
                                                {
                                                    string fontColor = "";
                                                    DocumentFormat.OpenXml.Spreadsheet.Font colorFamily = dFormat.Descendants<DocumentFormat.OpenXml.Spreadsheet.Font>().First();
                                                    if (colorFamily != null && colorFamily.Color != null)
                                                    {
                                                        if (((ColorType)colorFamily.Color).Theme != null)
                                                        {
                                                            fontColor += (((ColorType)colorFamily.Color).Theme).ToString();
                                                        }
                                                        if (((ColorType)colorFamily.Color).Tint != null)
                                                            fontColor += ((ColorType)colorFamily.Color).Tint.ToString();
                                                        values.Add("font color", fontColor);
                                                    }
                                                }
                                                
                                            }
                                        }
                                    }
                                }

                            }
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“主要城市降水量”工作表中，N2:N32区域应使用实心填充的数据条条件格式，且不显示数值本身");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1.5);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格“N2:N32”条件格式设置有误");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
					}
					try
					{
						// Compares the displayed values in O2:O32 with the answer workbook; this
						// point has the largest total among the plain cell-text checks.
						ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "O2:O32", CheckPrs.CheckMode.Equal, true));
						scorePoint.setDescription("“主要城市降水量”工作表中，O2:O32区域单元格的数值应与参考答案一致");
						scorePoint.setSolution(" ");
						scorePoint.setTotalScore(2);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，单元格区域O2:O32的单元格值与参考答案不一致");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
					}
					try
					{
						// Compares the data validation on R3 with the answer document; the two
						// null arguments leave no extra expectation beyond the answer.
						ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckSheetDataValidation(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "R3", CheckPrs.CheckMode.Equal, null, null));
						scorePoint.setDescription("“主要城市降水量”工作表中，R3单元格中应建立数据有效性，仅允许在该单元格中填入A2:A32区域中的城市名称");
						scorePoint.setSolution(" ");
						scorePoint.setTotalScore(1.5);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“R3”单元格的数据有效性设置错误");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						// The catch messages carry their own point labels, which are separate from
						// the ScorePoint id given above.
						this.wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
					}
					try
					{
						// Same validation comparison for S2; the allowed month list appears only
						// in the description.
						ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckSheetDataValidation(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "S2", CheckPrs.CheckMode.Equal, null, null));
						scorePoint.setDescription("“主要城市降水量”工作表中，S2单元格中应建立数据有效性，仅允许在该单元格中填入B1:M1区域中的月份名称");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(1.5);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“S2”单元格的数据有效性设置错误");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点8.2异常(" + e.Message + ")");
					}
					try
					{
						JArray ja = new JArray();
						ja.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#标题],[城市（毫米）]:[12月]],0))");
						ja.Add("INDEX(降水量统计[[1月]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#标题],[1月]:[12月]],0))");
						ja.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#标题],[城市（毫米）]:[12月]],0))");
						ja.Add("INDEX(降水量统计[[1月]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#标题],[1月]:[12月]],0))");
						ja.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#Headers],[城市（毫米）]:[12月]],0))");
						ja.Add("INDEX(降水量统计[[1月]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#Headers],[1月]:[12月]],0))");
						ja.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#Headers],[城市（毫米）]:[12月]],0))");
						ja.Add("INDEX(降水量统计[[1月]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#Headers],[1月]:[12月]],0))");
						// The extractor reads the formula in S3 and keeps a key only when the text
						// contains both INDEX and MATCH. Any formula using both functions passes,
						// whatever its arguments.
						ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							JObject cellFormula = GetPrs.GetCellFormula(ref doc, "主要城市降水量", "S3");
							foreach (var c in cellFormula)
							{
								// Matching is case-sensitive text search, so lower-case function
								// names in the stored formula would add no key.
								if (c.Value.ToString().Contains("INDEX") && c.Value.ToString().Contains("MATCH"))
								{
									values.Add(c.Key, true);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“主要城市降水量”工作表中，S3单元格中应使用Index和Match函数，查询对应的降水量");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(3);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“S3”单元格的公式设置错误");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点8.3异常(" + e.Message + ")");
					}
					try
					{
						// R3, S2 and S3 are each compared on displayed text in separate points. A
						// wrong lookup result in S3 therefore loses only its own 0.9, not the
						// validation or formula points.
						ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "R3", CheckPrs.CheckMode.Equal, true));
						scorePoint.setDescription("“主要城市降水量”工作表中，R3单元格的数值应与参考答案一致");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.9);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// The expected value is named only in the wrong-info text; the comparison
						// itself uses the answer workbook's cell.
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“R3”单元格的最终显示结果不是“广州市”");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点8.4异常(" + e.Message + ")");
					}
					try
					{
						ScorePoint scorePoint = new ScorePoint("7.5", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "S2", CheckPrs.CheckMode.Equal, true));
						scorePoint.setDescription("“主要城市降水量”工作表中，S2单元格的数值应与参考答案一致");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.9);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“S2”单元格的显示结果不是“7月”");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点8.5异常(" + e.Message + ")");
					}
					try
					{
						ScorePoint scorePoint = new ScorePoint("7.6", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "主要城市降水量", "S3", CheckPrs.CheckMode.Equal, true));
						scorePoint.setDescription("“主要城市降水量”工作表中，S3单元格的数值应与参考答案一致");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.9);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表中，“S3”单元格的显示结果不是“170.3”");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点8.5异常(" + e.Message + ")");
					}
					try
					{
						// For each of ten city sheet names, adds a true key if the sheet exists
						// and holds at least one pivot table part. Missing sheets and sheets
						// without pivots add nothing.
						ScorePoint scorePoint = new ScorePoint("8.1.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							foreach (string n in new string[] { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市" })
							{
								WorksheetPart work = Common.GetWorksheetPart(ref doc, n);
								if (work != null)
								{
									foreach (var k in work.PivotTableParts)
									{
										var pivotTableDefinition = k.PivotTableDefinition;
										// The break stops after the first pivot table. Without it,
										// a second pivot on the same sheet would make JObject.Add
										// throw on the repeated key and fail the whole point.
										values.Add(n, true);
										break;
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“WPS表格.xlsx”中，应为每个城市生成一个单独的数据透视表，工作表名称为城市名");
						scorePoint.setSolution("见解析");
						scorePoint.setTotalScore(3);
						scorePoint.setWrongInfoTemplet("当前“WPS表格.xlsx”中，未分别为每个城市生成一个单独的数据透视表，或工作表名称不为城市名");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点9.1异常(" + e.Message + ")");
					}
					try
					{
						ScorePoint scorePoint = new ScorePoint("8.2.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Checks sixteen city sheets. A key is added for each pivot table
							// whose location reference contains both A3 and C16, so a pivot placed
							// elsewhere leaves that city's key missing.
							foreach (string n in new string[] { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市", "北京市", "呼和浩特市", "银川市", "乌鲁木齐市",  "贵阳市", "海口市" })
							{
								WorksheetPart work = Common.GetWorksheetPart(ref doc, n);
								if (work != null)
								{
									foreach (var k in work.PivotTableParts)
									{
										var pivotTableDefinition = k.PivotTableDefinition;
										// Writes each pivot location to the console while grading;
										// it does not affect the values collected.
										Console.WriteLine(pivotTableDefinition.Location.Reference.ToString());
										// If one sheet held two pivots that both matched, the
										// second Add would throw on the duplicate key and the
										// catch below would record the point as an exception.
										if (pivotTableDefinition.Location.Reference.ToString().Contains("A3") && pivotTableDefinition.Location.Reference.ToString().Contains("C16"))
										{
											values.Add(n, true);
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“WPS表格.xlsx”中，每个数据透视表的各月份降水量数据应位于单元格区域A3:C16中");
						scorePoint.setSolution("见解析");
						scorePoint.setTotalScore(0.5);
						scorePoint.setWrongInfoTemplet("当前“WPS表格.xlsx”中，每个数据透视表的各月份降水量数据未位于单元格区域A3:C16中");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点9.1异常(" + e.Message + ")");
					}
					try
					{
						ScorePoint scorePoint = new ScorePoint("8.2.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							foreach (string n in new string[] { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市", "北京市", "呼和浩特市", "银川市", "乌鲁木齐市", "贵阳市", "海口市" })
							{
								// Reads A1:A20 of each city sheet. A sheet that is missing or
								// empty simply contributes no month keys.
								JObject cellText = GetPrs.GetCellValue(ref doc, n, "A1:A20", true);
								int i = 0;
								foreach (var c in cellText)
								{
									if (c.Value.ToString().Contains("月"))
									{
										// Keys combine the sheet name with a counter reset for
										// each sheet, and the value is the cell text itself. For
										// example, the first two months found become the sheet
										// name plus 0 and plus 1, so the month order is part of
										// the comparison.
										values.Add(n + i++, c.Value);
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“WPS表格.xlsx”中，每个数据透视表的A列应按1-12月的顺序排列");
						scorePoint.setSolution("见解析");
						scorePoint.setTotalScore(1);
						scorePoint.setWrongInfoTemplet("当前“WPS表格.xlsx”中，每个数据透视表的排序错误");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点8.2.2异常(" + e.Message + ")");
					}
					try
					{
						ScorePoint scorePoint = new ScorePoint("8.2.3", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							foreach (string n in new string[] { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市", "北京市", "呼和浩特市", "银川市", "乌鲁木齐市", "贵阳市", "海口市" })
							{
								// Unlike the month check, keys here are the cell texts themselves,
								// set through the indexer so that repeats do not throw.
								JObject cellText = GetPrs.GetCellValue(ref doc, n, "B1:B20", true);
								foreach (var c in cellText)
								{
									// Identical values on different sheets collapse into one key.
									// The result is therefore the set of distinct B-column texts
									// across all sixteen sheets, with no regard to sheet or row.
									values[c.Value.ToString()] = true;
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“WPS表格.xlsx”中，每个数据透视表的B列为对应城市的月份降水量");
						scorePoint.setSolution("见解析");
						scorePoint.setTotalScore(1);
						scorePoint.setWrongInfoTemplet("当前“WPS表格.xlsx”中，每个数据透视表的B列设置错误");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点8.2.3异常(" + e.Message + ")");
					}
					try
					{
						ScorePoint scorePoint = new ScorePoint("8.2.4", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							foreach (string n in new string[] { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市", "北京市", "呼和浩特市", "银川市", "乌鲁木齐市", "贵阳市", "海口市" })
							{
								JObject cellText = GetPrs.GetCellValue(ref doc, n, "C1:C20", true);
								foreach (var c in cellText)
								{
									// The same distinct-text collection is applied to column C.
									// Percentages are compared by their displayed text, so a
									// different decimal setting changes the keys.
									values[c.Value.ToString()] = true;
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“WPS表格.xlsx”中，每个数据透视表的C列为该月降水量占该城市全年降水量的比重");
						scorePoint.setSolution("见解析");
						scorePoint.setTotalScore(1);
						scorePoint.setWrongInfoTemplet("当前“WPS表格.xlsx”中，每个数据透视表的C列设置错误");
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点8.2.4异常(" + e.Message + ")");
					}

					try
					{
						// Compares the page orientation of the precipitation sheet between the two
						// documents; no mode argument is passed to this helper.
						ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckSheetDirection(ref this.user_doc, ref this.answer_doc, "主要城市降水量"));
						scorePoint.setDescription("“主要城市降水量”工作表中，纸张方向应设置为横向");
						scorePoint.setSolution(" ");
						scorePoint.setTotalScore(0.7);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表的纸张方向未设置为“横向”");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点10.1异常(" + e.Message + ")");
					}
					try
					{
						ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Nests the fit-to-page settings and the paper size as returned. Both
							// must match the answer for this point, since the description requires
							// one A4 page.
							JObject size = GetPrs.GetSheetSizeAdjust(ref doc, "主要城市降水量", false);
							values.Add("SizeAdjust", size);
							JObject paper = GetPrs.GetPaperSize(ref doc, "主要城市降水量");
							values.Add("PaperSize", paper);
						}, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“主要城市降水量”工作表中，应进行页面设置，使打印时所有数据都打印在一页A4纸内");
						scorePoint.setSolution("同上。");
						scorePoint.setTotalScore(0.8);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前“主要城市降水量”工作表未调整为“1页”宽和“1页”高");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点10.2异常(" + e.Message + ")");
					}
					try
					{
						// Compares the custom document property of the given name with the answer;
						// the expected text type and value appear only in the description.
						ScorePoint scorePoint = new ScorePoint("10.1", CheckPrs.CheckCustomDocumentProperty(ref this.user_doc, ref this.answer_doc, "类别", false, CheckPrs.CheckMode.Equal));
						scorePoint.setDescription("“WPS表格.xlsx”中，应为文档添加自定义属性，名称为“类别”，类型为文本，值为“水资源”");
						scorePoint.setSolution("");
						scorePoint.setTotalScore(1);
						scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint.setWrongInfoTemplet("当前文档未添加自定义属性“类别”，或者该属性的值未设置为“水资源”");
						this.result.Add(scorePoint.getResult());
						this.totalScore += scorePoint.getUserScore();
						foreach (string info in scorePoint.getWrongInfo())
							this.wrongInfo.Add(info);
					}
					catch (Exception e)
					{
						this.wrongInfo.Add("评分点11.1异常(" + e.Message + ")");
					}
					// The answer document is closed before the user document and both fields are
					// reset to null. Any point that threw has already been caught by now, so
					// closing always runs once the documents are open.
					answer_doc.Close();
					answer_doc = null;
				}
				user_doc.Close();
				user_doc = null;
			}
			// data and Count are added only when at least one point produced a result, and
			// OpenDocErrors and WrongInfo only when non-empty. Consumers must therefore treat
			// those keys as optional.
			if (result.HasValues)
			{
				this.results.Add("data", result);
			}
			if (this.openDocErrors.Any())
			{
				this.results.Add("OpenDocErrors", this.openDocErrors);
			}
			if (this.wrongInfo.Any())
			{
				this.results.Add("WrongInfo", this.wrongInfo);
			}
			if (this.result.Count > 0)
			{
				this.results.Add("Count", this.result.Count);
			}
			// Score and Style are always present, with Score at 0 when nothing was graded. Style
			// is the fixed string "Table".
			this.results.Add("Score", this.totalScore);
			this.results.Add("Style", "Table");
			return this.results;
		}
	}
}
