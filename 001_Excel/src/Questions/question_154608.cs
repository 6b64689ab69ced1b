/*
 * Grades two student workbooks against reference answer workbooks: one cell of the 差旅成本分析报告 sheet
 * in task one and three columns of the 停车收费记录 sheet in task two. Each task opens the user
 * workbook, then the answer workbook, scores its points in separate try blocks and closes both.
 * Results, earned score and messages build up in shared fields and are packed into one JSON object
 * at the end.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;

namespace Excel.Questions
{
	/// <summary>
	/// One instance per submission: the report fields are never reset between Check calls, and a
	/// second call would hit JObject.Add with keys already present.
	/// </summary>
	class question_154608
	{
		private JObject results = new JObject();
		private JArray result = new JArray();
		private JArray openDocErrors = new JArray();
		private JArray wrongInfo = new JArray();
		/// <summary>
		/// Sum of earned points; the full scores of the points add to 100 (25+30+30+15).
		/// </summary>
		private double totalScore = 0;

		//锻炼任务一要打开的excel
		private const string user_file = "WPS表格1.xlsx";
		private const string source_file = "WPS表格1.xlsx";
		/// <summary>
		/// User and answer workbooks share one file name and differ only in the path passed to
		/// Common.OpenDoc.
		/// </summary>
		private const string answer_file = "WPS表格1.xlsx";

		private SpreadsheetDocument user_doc = null;
		private SpreadsheetDocument source_doc = null;
		private SpreadsheetDocument answer_doc = null;

		//锻炼任务二要打开的excel
		private const string user_file_2 = "WPS表格2.xlsx";
		private const string source_file_2 = "WPS表格2.xlsx";
		private const string answer_file_2 = "WPS表格2.xlsx";

		private SpreadsheetDocument user_doc_2 = null;
		private SpreadsheetDocument source_doc_2 = null;
		private SpreadsheetDocument answer_doc_2 = null;

		public string Availability()
		{
			return "available";
		}

		/// <summary>
		/// Task two is attempted even if task one's workbooks did not open, so the report holds
		/// anywhere from zero to four point results.
		/// </summary>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{

			//<-----------------------------------------------锻炼任务一--------------------------------------------------------->
			//测评点一
			foreach (string str in Common.OpenDoc(user_file_path, user_file, ref user_doc))
			{
				wrongInfo.Add(str);
			}
			if (user_doc != null)
			{
				//再打开参考答案excel
				foreach (string str in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
				{
					wrongInfo.Add(str);
				}
				if (answer_doc != null)
				{
					try
					{
						// A single-cell check: B6 text in the user workbook against B6 in the
						// answer workbook.
						ScorePoint SP1_1 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "差旅成本分析报告", "B6", CheckPrs.CheckMode.Equal, true));
						{
							SP1_1.setDescription("“差旅成本分析报告”工作表B6单元格的值应与参考答案一致");
							SP1_1.setSolution("");
							SP1_1.setTotalScore(25);
							SP1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						}
						// The message repeats the requirement text rather than the user's value,
						// so a failed point reports what was expected.
						SP1_1.setWrongInfoTemplet("“差旅成本分析报告”工作表B6单元格的值应与参考答案一致");
						result.Add(SP1_1.getResult());
						totalScore += SP1_1.getUserScore();
						foreach (string str in SP1_1.getWrongInfo())
							wrongInfo.Add(str);
					}
					catch (Exception ex)
					{
						// An exception here adds only its message: the point gets no result row
						// and no score, and task two still runs.
						wrongInfo.Add("1.1评分点异常" + ex.Message);
					}

					answer_doc.Close();
					answer_doc = null;
				}
				user_doc.Close();
				user_doc = null;
			}
			foreach (string str in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
			{
				wrongInfo.Add(str);
			}
			if (user_doc_2 != null)
			{
				//再打开参考答案excel
				foreach (string str in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
				{
					wrongInfo.Add(str);
				}
				if (answer_doc_2 != null)
				{
					//测评点二
					try
					{
						// Each column point covers rows 2 to 30, so 29 cells are compared against
						// the answer workbook.
						ScorePoint SP2_1 = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2, "停车收费记录", "K2:K30", CheckPrs.CheckMode.Equal, true));
						{
							SP2_1.setDescription("WPS表格2.xlsx中，“停车收费记录表”中，“收费金额”列中所有单元格的值应与参考答案一致");
							SP2_1.setSolution("");
							SP2_1.setTotalScore(30);
							SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						}
						SP2_1.setWrongInfoTemplet("WPS表格2.xlsx中，“停车收费记录表”中，“收费金额”列中所有单元格的值应与参考答案一致");
						result.Add(SP2_1.getResult());
						totalScore += SP2_1.getUserScore();
						foreach (string str in SP2_1.getWrongInfo())
							wrongInfo.Add(str);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("2.1评分点异常" + ex.Message);
					}
					//测评点三
					try
					{
						ScorePoint SP2_2 = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2, "停车收费记录", "L2:L30", CheckPrs.CheckMode.Equal, true));
						{
							SP2_2.setDescription("WPS表格2.xlsx中，“停车收费记录表”中，“拟收费金额”列中所有单元格的值应与参考答案一致");
							SP2_2.setSolution("");
							SP2_2.setTotalScore(30);
							SP2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						}
						SP2_2.setWrongInfoTemplet("WPS表格2.xlsx中，“停车收费记录表”中，“拟收费金额”列中所有单元格的值应与参考答案一致");
						result.Add(SP2_2.getResult());
						totalScore += SP2_2.getUserScore();
						foreach (string str in SP2_2.getWrongInfo())
							wrongInfo.Add(str);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("2.2评分点异常" + ex.Message);
					}
					//测评点四
					try
					{
						ScorePoint SP2_3 = new ScorePoint("2.3", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2, "停车收费记录", "M2:M30", CheckPrs.CheckMode.Equal, true));
						{
							SP2_3.setDescription("WPS表格2.xlsx中，“停车收费记录表”中，“收费差值”列中所有单元格的值应与参考答案一致");
							SP2_3.setSolution("");
							SP2_3.setTotalScore(15);
							SP2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						}
						SP2_3.setWrongInfoTemplet("WPS表格2.xlsx中，“停车收费记录表”中，“收费差值”列中所有单元格的值应与参考答案一致");
						result.Add(SP2_3.getResult());
						totalScore += SP2_3.getUserScore();
						foreach (string str in SP2_3.getWrongInfo())
							wrongInfo.Add(str);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("2.3评分点异常" + ex.Message);
					}
					// Answer workbook closed and nulled before the user workbook, mirroring the
					// order in which they were opened.
					answer_doc_2.Close();
					answer_doc_2 = null;
				}
				user_doc_2.Close();
				user_doc_2 = null;
			}
			// data and Count appear only when some point ran, while Score and Style are always
			// added. If task one alone runs, Count is 1 and Score is at most 25.
			if (result.HasValues)
				results.Add("data", result);
			if (openDocErrors.Any())
				results.Add("openDocErrors", openDocErrors);
			if (wrongInfo.Any())
				results.Add("WrongInfo", wrongInfo);
			if (result.Count() > 0)
				results.Add("Count", result.Count());

			results.Add("Score", totalScore);
			results.Add("Style", "Table");


			return results;
		}

	}
}
