/*
 * Grades one workbook by reading the cached values of formula cells H5:H24 on sheet "统计分析" from
 * both the user and answer documents and comparing them as custom properties, for the full 100
 * points. Check opens the user file, then the answer file, runs the single score point under
 * try/catch, and closes both. It then builds the report from instance fields, so each instance
 * should serve one Check call.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using Drawing = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2010.ExcelAc;
using DocumentFormat.OpenXml.Vml.Office;
using DocumentFormat.OpenXml.Vml.Spreadsheet;

namespace Excel.Questions
{
	class question_154610
	{
		private JObject results = new JObject();
		private JArray result = new JArray();
		private JArray openDocErrors = new JArray();
		private JArray wrongInfo = new JArray();
		private double totalScore = 0.0;
		private const string user_file = "WPS表格.xlsx";
		private const string source_file = "WPS表格.xlsx";
		private const string answer_file = "WPS表格.xlsx";
		private SpreadsheetDocument user_doc;
		private SpreadsheetDocument source_doc;
		private SpreadsheetDocument answer_doc;
        public string Availability()
		{
			return "available";
		}
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{
			foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc)) { wrongInfo.Add(error); }
			if (user_doc != null)
			{
				foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) { wrongInfo.Add(error); }
				if (answer_doc != null)
				{
					try
					{
						// The delegate takes a document and fills values with keys that are cell
						// references, each mapped to that cell's cached value text.
						ScorePoint ps1_01 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(
								ref user_doc, ref answer_doc,
								delegate (ref SpreadsheetDocument doc, ref JObject values)
								{
									Worksheet sheet = Common.GetWorksheet(ref doc, "统计分析");
									if (sheet != null)
									{
										// A cell is added only if it exists and has both a formula
										// and a cached value. A typed constant in H7, or a formula
										// with no stored value, leaves no "H7" key, and a missing
										// sheet leaves values empty.
										foreach (string cellReference in Common.GetCellReferences("H5:H24"))
										{
											Cell cell = Common.GetCell(ref sheet, cellReference);
											if (cell != null && cell.CellFormula != null)
											{
												CellFormula cellFormula = cell.CellFormula;
												CellValue cellValue = cell.CellValue;
												if (cellFormula != null && cellValue != null)
												{
													// Stores the raw CellValue text, for example "0.85",
													// not the displayed formatting.
													values.Add(cellReference, cellValue.InnerText.ToString());
												}
											}
										}
									}
								}, CheckPrs.CheckMode.Equal));
						ps1_01.setDescription("WPS表格.xlsx中，“统计分析”工作表H5:H24单元格应使用函数公式，且所有单元格的值应与参考答案一致");
						ps1_01.setSolution("");
						// This single point carries the whole 100.
						ps1_01.setTotalScore(100);
						ps1_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						ps1_01.setWrongInfoTemplet("WPS表格.xlsx中，“统计分析”工作表H5:H24单元格应使用函数公式，且所有单元格的值应与参考答案一致");
						result.Add(ps1_01.getResult());
						totalScore += ps1_01.getUserScore();
						foreach (string info in ps1_01.getWrongInfo()) { wrongInfo.Add(info); }
					}
					catch (Exception ex)
					{
						wrongInfo.Add("1.1评分点异常" + ex.Message);
					}


					answer_doc.Close();
					answer_doc = null;
				}

				user_doc.Close();
				user_doc = null;
			}

			// Keys follow the same rules as the two-workbook checks: "Score" and "Style" always,
			// the others only when non-empty.
			if (result.HasValues) { results.Add("data", result); }
			if (openDocErrors.Any()) { results.Add("openDocErrors", openDocErrors); }
			if (wrongInfo.Any()) { results.Add("WrongInfo", wrongInfo); }
			if (result.Count() > 0) { results.Add("Count", result.Count()); }
			results.Add("Score", totalScore);
			results.Add("Style", "Table");
			return results;
		}
	}
}
