/*
 * Scores page-setup tasks on two documents, opening each user file beside the answer file of the
 * same name and running one scoring point per requirement inside its own try block. Points on the
 * first document read section properties; points on the second locate their section by matching a
 * paragraph's text, and one point checks the page background. Each point's result, score and
 * wrong-info lines are folded into shared JSON fields. Check returns those fields as one JObject.
 * The setTotalScore values sum to 100.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Word.Questions
{
internal class question_154587
{
	/// <summary>
	/// Accumulators filled during Check and never cleared; reuse of an instance would append to
	/// them and make the final result.Add calls fail on existing keys.
	/// </summary>
	JObject result = new JObject();
	JArray data = new JArray();
	JArray openDocErrors = new JArray();
	JArray wrongInfo = new JArray();
	double totalScore = 0;

	const string user_file_1 = "WPS文字1.docx";
	const string answer_file_1 = "WPS文字1.docx";

	const string user_file_2 = "WPS文字2.docx";
	const string answer_file_2 = "WPS文字2.docx";

	WordprocessingDocument user_doc_1;
	WordprocessingDocument answer_doc_1;

	WordprocessingDocument user_doc_2;
	WordprocessingDocument answer_doc_2;

	public string Availability()
	{
		return "available";
	}

	public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
	{
		//检验第一个文件，下标从1开始*********************************
		if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
		{
			// Scoring for the first file runs only when both its user and answer copies open; the
			// answer copy is closed first, then the user copy.
			if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
			{

				//评分点1.1
				try
				{
					// Each requirement gets its own try, so an exception in one point still lets
					// the later points run; the failing point adds a message but no data entry.
					ScorePoint s1p1 = new ScorePoint("1.1", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
					s1p1.setDescription("WPS文字1.docx中，上、下页边距均应设置为2.5厘米");
					s1p1.setSolution("");
					s1p1.setTotalScore(10);
					s1p1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					// {key} and {userValue} are placeholders in the template, filled from the
					// first failing property because of the marking mode.
					s1p1.setWrongInfoTemplet("WPS文字1.docx中，{key}未设置为2.5厘米，当前为“{userValue}”厘米");
					data.Add(s1p1.getResult());
					totalScore += s1p1.getUserScore();

					foreach (string info in s1p1.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点1.1异常!({e.Message})");
				}

				//评分点1.2
				try
				{
					ScorePoint s1p2 = new ScorePoint("1.2", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string>() { "pgMar_right", "pgMar_left" }, CheckPrs.Mode.EQUAL));
					s1p2.setDescription("WPS文字1.docx中，左、右页边距均应设置为3厘米");
					s1p2.setSolution("");
					s1p2.setTotalScore(10);
					s1p2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					s1p2.setWrongInfoTemplet("WPS文字1.docx中，{key}未设置为3厘米，当前为“{userValue}”厘米");
					data.Add(s1p2.getResult());
					totalScore += s1p2.getUserScore();

					foreach (string info in s1p2.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点1.2异常!({e.Message})");
				}

				//评分点1.3
				try
				{
					ScorePoint s1p3 = new ScorePoint("1.3", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string>() { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
					s1p3.setDescription("WPS文字1.docx中，页眉、页脚均应设置为距边界2厘米");
					s1p3.setSolution("");
					s1p3.setTotalScore(10);
					s1p3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					s1p3.setWrongInfoTemplet("WPS文字1.docx中，{key}未设置为2厘米，当前为“{userValue}”厘米");
					data.Add(s1p3.getResult());
					totalScore += s1p3.getUserScore();

					foreach (string info in s1p3.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点1.3异常!({e.Message})");
				}

				//评分点1.4
				try
				{
					// Derives a line count per page from section geometry instead of reading it,
					// and adds it beside the grid type and char space for comparison.
					ScorePoint s1p4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
					{
						// The section properties are read into a separate object, and only the
						// derived keys are copied into values, so pgSz_h and the margins are not
						// compared themselves.
						JObject sectionPrs = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { "pgSz_h", "pgMar_top", "pgMar_bottom", "docGrid_type", "docGrid_linePitch", "docGrid_charSpace" });
						if (sectionPrs["docGrid_type"] != null)
							values.Add("docGrid_type", sectionPrs["docGrid_type"].ToString());
						if (sectionPrs["docGrid_charSpace"] != null)
							values.Add("docGrid_charSpace", sectionPrs["docGrid_charSpace"].ToString());
						// The line count is added only when all four inputs exist; if any is
						// missing, the key is absent, and the EQUAL comparison sees that.
						if (sectionPrs["pgSz_h"] != null && sectionPrs["pgMar_top"] != null && sectionPrs["pgMar_bottom"] != null && sectionPrs["docGrid_linePitch"] != null)
						{
							// Computed as ((height - top - bottom) / linePitch) * 567 in float;
							// for example, height 29.7, margins 2.5 each and linePitch 424 give
							// 24.7 / 424 * 567 ≈ 33.03. An unparsable linePitch makes int.Parse
							// throw into the catch.
							float lines = (float.Parse(sectionPrs["pgSz_h"].ToString()) - float.Parse(sectionPrs["pgMar_top"].ToString()) - float.Parse(sectionPrs["pgMar_bottom"].ToString())) / int.Parse(sectionPrs["docGrid_linePitch"].ToString()) * 567;
							// Math.Round to 0 digits turns 33.03 into 33, so small float error
							// does not break equality.
							values.Add("docGrid_lines", Math.Round(lines, 0));
						}
					}, CheckPrs.Mode.EQUAL));
					s1p4.setDescription("WPS文字1.docx中，文档网络应设置为“只指定行网格”，且每页33行。");
					s1p4.setSolution("");
					s1p4.setTotalScore(15);
					s1p4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					// This fixed message names both grid type and line count, because the template
					// has no placeholders for the failing property.
					s1p4.setWrongInfoTemplet("WPS文字1.docx中，文档网络未设置为“只指定行网格”，且每页33行。");
					data.Add(s1p4.getResult());
					totalScore += s1p4.getUserScore();

					foreach (string info in s1p4.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点1.4异常!({e.Message})");
				}
				//--------------------------------------------------------------

				Common.Close(ref answer_doc_1);
			}
			Common.Close(ref user_doc_1);
		}

		//检验第二个文件，下标从1开始*********************************
		if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
		{
			if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
			{

				//评分点2.1
				try
				{
					// Points on the second file locate the section by matching this paragraph text
					// with Common.MatchMode.Text, instead of an index as in the first file's
					// section points.
					ScorePoint s2p1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc_2, ref answer_doc_2, "“领慧讲堂”就业讲座", 1, new List<string>() { "pgSz_h" }, Common.MatchMode.Text));
					s2p1.setDescription("WPS文字2.docx中，页面高度应设置为35厘米");
					s2p1.setSolution("");
					s2p1.setTotalScore(10);
					s2p1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					s2p1.setWrongInfoTemplet("WPS文字2.docx中，{key}未设置为35厘米, 当前为{userValue}cm");
					data.Add(s2p1.getResult());
					totalScore += s2p1.getUserScore();

					foreach (string info in s2p1.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点2.1异常{e.Message}");
				}

				//评分点2.2
				try
				{
					ScorePoint s2p2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc_2, ref answer_doc_2, "“领慧讲堂”就业讲座", 1, new List<string>() { "pgSz_w" }, Common.MatchMode.Text));
					s2p2.setDescription("WPS文字2.docx中，页面宽度应设置为27厘米");
					s2p2.setSolution("");
					s2p2.setTotalScore(10);
					s2p2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					s2p2.setWrongInfoTemplet("WPS文字2.docx中，{key}未设置为27厘米, 当前为{userValue}cm");
					data.Add(s2p2.getResult());
					totalScore += s2p2.getUserScore();

					foreach (string info in s2p2.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点2.2异常{e.Message}");
				}

				//评分点2.3
				try
				{
					ScorePoint s2p3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc_2, ref answer_doc_2, "“领慧讲堂”就业讲座", 1, new List<string>() { "pgMar_top", "pgMar_bottom" }, Common.MatchMode.Text));
					s2p3.setDescription("WPS文字2.docx中，页边距（上、下）均应设置为5厘米");
					s2p3.setSolution("");
					s2p3.setTotalScore(10);
					s2p3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					s2p3.setWrongInfoTemplet("WPS文字2.docx中，{key}未设置为5厘米, 当前为{userValue}cm");
					data.Add(s2p3.getResult());
					totalScore += s2p3.getUserScore();

					foreach (string info in s2p3.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点2.3异常{e.Message}");
				}

				//评分点2.4
				try
				{
					ScorePoint s2p4 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc_2, ref answer_doc_2, "“领慧讲堂”就业讲座", 1, new List<string>() { "pgMar_left", "pgMar_right" }, Common.MatchMode.Text));
					s2p4.setDescription("WPS文字2.docx中，页边距（左、右）均应设置为3厘米");
					s2p4.setSolution("");
					s2p4.setTotalScore(10);
					s2p4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					s2p4.setWrongInfoTemplet("WPS文字2.docx中，{key}未设置为3厘米, 当前为{userValue}cm");
					data.Add(s2p4.getResult());
					totalScore += s2p4.getUserScore();

					foreach (string info in s2p4.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点2.4异常{e.Message}");
				}

				//评分点2.5
				try
				{
					// The page background is checked through the background fill's title property
					// instead of section properties.
					ScorePoint s2p5 = new ScorePoint("2.5", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc_2, ref answer_doc_2, new List<string> { "background_fill_title" }, CheckPrs.Mode.EQUAL));
					s2p5.setDescription("WPS文字2.docx中，应将图片“Word-海报背景图片.jpg”设置为海报背景");
					s2p5.setSolution("");
					s2p5.setTotalScore(15);
					s2p5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
					s2p5.setWrongInfoTemplet("WPS文字2.docx中，未将图片“Word-海报背景图片.jpg”设置为海报背景");
					data.Add(s2p5.getResult());
					totalScore += s2p5.getUserScore();

					foreach (string info in s2p5.getWrongInfo())
					{
						wrongInfo.Add(info);
					}
				}
				catch (Exception e)
				{
					wrongInfo.Add($"评分点2.5异常{e.Message}");
				}


				//--------------------------------------------------------------

				Common.Close(ref answer_doc_2);
			}
			Common.Close(ref user_doc_2);
		}


		// Optional arrays are added only when non-empty, while Count, Score and Style are always
		// present.
		if (data.HasValues)
			result.Add("data", data);
		if (openDocErrors.Any())
			result.Add("OpenDocErrors", openDocErrors);

		if (wrongInfo.Any())
			result.Add("WrongInfo", wrongInfo);

		// Count is the number of points that produced a result entry, not the number attempted.
		result.Add("Count", data.Count);
		result.Add("Score", totalScore);
		result.Add("Style", "Table");
		return result;
	}
}
}
