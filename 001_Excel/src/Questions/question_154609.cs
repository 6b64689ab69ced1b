/*
 * Grades a submission made of two workbooks by comparing cell ranges in each submitted file with
 * the matching reference answer file, and returns a JSON report. For each workbook pair, Check
 * opens the user document, and only if that succeeds it opens the answer document. It then runs
 * each score point in its own try/catch and closes both documents before moving to the second
 * pair. Results, messages and the running score build up in instance fields shared by both groups,
 * and the final JObject is built from them at the end. Call Check once per instance: a second call
 * would append to the old arrays, and JObject.Add throws when a key such as "Score" already
 * exists.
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
	class question_154609
	{
		/// <summary>
		/// Top-level report returned by Check. Its keys are added only after every score point has
		/// run, so the optional keys appear only when they have content.
		/// </summary>
		private JObject results = new JObject();
		/// <summary>
		/// One entry per score point that finished without throwing, in order 1.1 to 2.4. Its
		/// length becomes the "Count" key.
		/// </summary>
		private JArray result = new JArray();
		private JArray openDocErrors = new JArray();
		/// <summary>
		/// Collects errors from opening documents, each score point's wrong-info messages, and
		/// exception messages prefixed with the point id. Reported under "WrongInfo".
		/// </summary>
		private JArray wrongInfo = new JArray();
		/// <summary>
		/// Sum of getUserScore over the points that ran; a point that throws adds nothing. The
		/// maximum is 3×15 + (15+10+15+15) = 45 + 55 = 100.
		/// </summary>
		private double totalScore = 0.0;
        // 第一组文档
        private const string user_file = "WPS表格1.xlsx";
        /// <summary>
        /// The user file and the answer file share one file name, so the two documents differ only
        /// by the path passed with it to Common.OpenDoc.
        /// </summary>
        private const string source_file = "WPS表格1.xlsx";
        private const string answer_file = "WPS表格1.xlsx";
        /// <summary>
        /// Set through ref by Common.OpenDoc. A null value afterwards means the open failed and
        /// that group's points are skipped. Closed and reset to null once the group is done.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        // 第二组文档
        private const string user_file_2 = "WPS表格2.xlsx";
        /// <summary>
        /// Second-group name, used with the same user and answer paths as the first group.
        /// </summary>
        private const string source_file_2 = "WPS表格2.xlsx";
        private const string answer_file_2 = "WPS表格2.xlsx";
        private SpreadsheetDocument user_doc_2;
        private SpreadsheetDocument source_doc_2;
        private SpreadsheetDocument answer_doc_2;

        /// <summary>
        /// Reports a fixed status string and reads no files.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// The report always holds "Score" and "Style"; "data", "Count" and "WrongInfo" appear only
        /// when non-empty. If a user workbook fails to open, its group adds only the open errors
        /// and no score.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{
            // 第一组评分点
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc)) { wrongInfo.Add(error); }
            if (user_doc != null)
            {
                // The answer workbook is opened only after the user workbook opened, so a missing
                // submission does not also produce answer-file errors.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) { wrongInfo.Add(error); }
                if (answer_doc != null)
                {
                    // Each point is isolated: an exception is recorded with the point id, and the
                    // later points still run with the same open documents.
                    try
                    {
                        // Compares range B2:G2 of sheet "统计" in the user and answer documents in
                        // Equal mode.
                        ScorePoint ps1_01 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                                "统计", "B2:G2", CheckPrs.CheckMode.Equal, true));
                        ps1_01.setDescription("WPS表格1.xlsx中，“统计”工作表的B2单元格应使用函数公式，且B2:G2所有单元格的值应与参考答案一致");
                        ps1_01.setSolution("");
                        // The three group-one points at 15 each make up 45 of the 100 total.
                        ps1_01.setTotalScore(15);
                        ps1_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ps1_01.setWrongInfoTemplet("WPS表格1.xlsx中，“统计”工作表的B2单元格应使用函数公式，且B2:G2所有单元格的值应与参考答案一致");
                        // Result, score and wrong info are read only after all setters have run,
                        // so the total and marking mode set above apply to them.
                        result.Add(ps1_01.getResult());
                        totalScore += ps1_01.getUserScore();
                        foreach (string info in ps1_01.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        // The point id, a fixed label and the exception message are joined with no
                        // separator.
                        wrongInfo.Add("1.1评分点异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint ps1_02 = new ScorePoint("1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                                "统计", "B3:G3", CheckPrs.CheckMode.Equal, true));
                        ps1_02.setDescription("WPS表格1.xlsx中，“统计”工作表的B3单元格应使用函数公式，且B3:G3所有单元格的值应与参考答案一致");
                        ps1_02.setSolution("");
                        ps1_02.setTotalScore(15);
                        ps1_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ps1_02.setWrongInfoTemplet("WPS表格1.xlsx中，“统计”工作表的B3单元格应使用函数公式，且B3:G3所有单元格的值应与参考答案一致");
                        result.Add(ps1_02.getResult());
                        totalScore += ps1_02.getUserScore();
                        foreach (string info in ps1_02.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.2评分点异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint ps1_03 = new ScorePoint("1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                                "统计", "B4:G4", CheckPrs.CheckMode.Equal, true));
                        ps1_03.setDescription("WPS表格1.xlsx中，“统计”工作表的B4单元格应使用函数公式，且B4:G4所有单元格的值应与参考答案一致");
                        ps1_03.setSolution("");
                        ps1_03.setTotalScore(15);
                        ps1_03.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ps1_03.setWrongInfoTemplet("WPS表格1.xlsx中，“统计”工作表的B4单元格应使用函数公式，且B4:G4所有单元格的值应与参考答案一致");
                        result.Add(ps1_03.getResult());
                        totalScore += ps1_03.getUserScore();
                        foreach (string info in ps1_03.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3评分点异常" + ex.Message);
                    }

                    // Reset to null after closing so the field never points at a closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // The user document is closed whether or not the answer document opened.
                user_doc.Close();
                user_doc = null;
            }

            // 第二组评分点
            foreach (string error in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2)) { wrongInfo.Add(error); }
            if (user_doc_2 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2)) { wrongInfo.Add(error); }
                if (answer_doc_2 != null)
                {
                    try
                    {
                        // Each group-two range covers rows 2 to 45 of sheet "语文", which is 44
                        // cells in one column.
                        ScorePoint ps2_01 = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2,
                                "语文", "B2:B45", CheckPrs.CheckMode.Equal, true));
                        ps2_01.setDescription("WPS表格2.xlsx中，“语文”工作表的B2:B45所有单元格的值应与参考答案一致");
                        ps2_01.setSolution("");
                        ps2_01.setTotalScore(15);
                        ps2_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ps2_01.setWrongInfoTemplet("WPS表格2.xlsx中，“语文”工作表的B2:B45所有单元格的值应与参考答案一致");
                        result.Add(ps2_01.getResult());
                        totalScore += ps2_01.getUserScore();
                        foreach (string info in ps2_01.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("2.1评分点异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint ps2_02 = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2,
                                "语文", "F2:F45", CheckPrs.CheckMode.Equal, true));
                        ps2_02.setDescription("WPS表格2.xlsx中，“语文”工作表的F2:F45所有单元格的值应与参考答案一致");
                        ps2_02.setSolution("");
                        // The only 10-point item. Group two totals 15+10+15+15 = 55.
                        ps2_02.setTotalScore(10);
                        ps2_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ps2_02.setWrongInfoTemplet("WPS表格2.xlsx中，“语文”工作表的F2:F45所有单元格的值应与参考答案一致");
                        result.Add(ps2_02.getResult());
                        totalScore += ps2_02.getUserScore();
                        foreach (string info in ps2_02.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("2.2评分点异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint ps2_03 = new ScorePoint("2.3", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2,
                                "语文", "G2:G45", CheckPrs.CheckMode.Equal, true));
                        ps2_03.setDescription("WPS表格2.xlsx中，“语文”工作表的G2:G45所有单元格的值应与参考答案一致");
                        ps2_03.setSolution("");
                        ps2_03.setTotalScore(15);
                        ps2_03.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ps2_03.setWrongInfoTemplet("WPS表格2.xlsx中，“语文”工作表的G2:G45所有单元格的值应与参考答案一致");
                        result.Add(ps2_03.getResult());
                        totalScore += ps2_03.getUserScore();
                        foreach (string info in ps2_03.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("2.3评分点异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint ps2_04 = new ScorePoint("2.4", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2,
                                "语文", "H2:H45", CheckPrs.CheckMode.Equal, true));
                        ps2_04.setDescription("WPS表格2.xlsx中，“语文”工作表的H2:H45所有单元格的值应与参考答案一致");
                        ps2_04.setSolution("");
                        ps2_04.setTotalScore(15);
                        ps2_04.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        ps2_04.setWrongInfoTemplet("WPS表格2.xlsx中，“语文”工作表的H2:H45所有单元格的值应与参考答案一致");
                        result.Add(ps2_04.getResult());
                        totalScore += ps2_04.getUserScore();
                        foreach (string info in ps2_04.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("2.4评分点异常" + ex.Message);
                    }

                    // Closed in the same order as the first group: answer document first, then
                    // user document.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }

                user_doc_2.Close();
                user_doc_2 = null;
            }

            // "data" is added only when at least one point produced a result.
            if (result.HasValues) { results.Add("data", result); }
			if (openDocErrors.Any()) { results.Add("openDocErrors", openDocErrors); }
			if (wrongInfo.Any()) { results.Add("WrongInfo", wrongInfo); }
			// Equals the number of points that ran without an exception, at most 7.
			if (result.Count() > 0) { results.Add("Count", result.Count()); }
			// Always present, and 0.0 when nothing could be graded.
			results.Add("Score", totalScore);
			results.Add("Style", "Table");
			return results;
		}

	}
}
