/*
 * Grades a submitted workbook against an answer workbook on eleven page-setup score points: the
 * print area, the print titles, the paper orientation of two worksheets and a third sheet, and the
 * header and footer on those same three sheets. Check opens the user document first and opens the
 * answer document only if that worked. Each point then runs in its own try block, so one failure
 * does not stop the rest. Each point passes a CheckPrs result into a ScorePoint, whose result row,
 * user score and wrong-info messages go into the instance's shared arrays and running total. That
 * state is finally packed into one JObject for the caller.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using Ap = DocumentFormat.OpenXml.ExtendedProperties;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Vt = DocumentFormat.OpenXml.VariantTypes;
namespace Excel.Questions
{
    /// <summary>
    /// One instance holds the output of a single grading run; Check fills the fields below and
    /// never resets them, so each call needs a fresh instance.
    /// </summary>
    class question_154439
    {
        /// <summary>
        /// Top-level response object. Check adds its keys at the end, and JObject.Add throws on a
        /// key that is already present, so a second Check on the same instance fails there.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry for each score point that reached result.Add, in the order the points run, 1.1
        /// through 1.11.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Reported under its own key only when it holds entries; the messages returned by
        /// Common.OpenDoc go to wrongInfo, not here.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects document-open messages, each point's wrong-info lines and any exception text,
        /// in the order they occur.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over completed points; the setTotalScore values below add to
        /// 9+10+8+8+8+9+10+9+10+9+10 = 100.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// All three names are the same workbook name; each is passed as the second argument of
        /// Common.OpenDoc alongside the caller's path.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// user_doc and answer_doc are set through ref by Common.OpenDoc, then closed and nulled
        /// again inside Check.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a constant status string; it reads no state, so it can be called before or after
        /// Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }


        /// <summary>
        /// Returns the assembled JObject, which always has the keys "Score" and "Style"; "data",
        /// "Count", "openDocErrors" and "WrongInfo" appear only when their arrays have entries. If
        /// the user document does not open, the answer is never opened and the response carries
        /// only messages, a score of 0 and the style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Messages from opening the submission are kept in wrongInfo, so an open failure still
            // shows up in the returned JSON.
            var openDocErrors1 = Common.OpenDoc(user_file_path, Excel.Questions.question_154439.user_file, ref user_doc);
            foreach (var i in openDocErrors1)
                wrongInfo.Add(i);
            // Grading continues only when the ref field now holds a document; otherwise Check goes
            // straight to building the response.
            if (user_doc != null)
            {
                // The answer workbook is opened only after the submission opened, so a missing
                // submission never touches the answer path.
                var openDocErrors3 = Common.OpenDoc(answer_file_path, Excel.Questions.question_154439.answer_file, ref answer_doc);
                foreach (var i in openDocErrors3)
                    wrongInfo.Add(i);
                if (answer_doc != null)
                {
                    // Each point sits in its own try block. An exception anywhere in the block
                    // abandons the rest of that point, so its row or score may be missing, but the
                    // later points still run.
                    try
                    {
                        // _xlnm.Print_Area is the built-in defined name Excel uses for a print
                        // area; the user's definition is compared with the answer's using
                        // CheckMode.Equal.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Area", CheckPrs.CheckMode.Equal));
                        scorePoint_1_1.setDescription("Excel.xlsx中，应将“成绩单”工作表中的数据区域设置为打印区域");
                        scorePoint_1_1.setSolution("");
                        scorePoint_1_1.setTotalScore(9.0);
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_1.setWrongInfoTemplet("当前未将“成绩单”工作表中的数据区域设置为打印区域");
                        // The row is appended before the score and messages are read; every point
                        // in this method ends with these same three steps.
                        result.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        // Wrong-info lines are copied one by one, so the shared array stays a flat
                        // list across all points.
                        foreach (var wrong in scorePoint_1_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        // The point number is put in front of the exception text so the message
                        // can be matched to its point. If the throw came before result.Add, the
                        // point has no row in "data" and adds nothing to totalScore.
                        wrongInfo.Add("1.1评分点异常" + ex.Message);
                    }

                    try
                    {
                        // _xlnm.Print_Titles is the built-in defined name for rows or columns
                        // repeated on every printed page, compared here with CheckMode.Equal.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Titles", CheckPrs.CheckMode.Equal));
                        scorePoint_1_2.setDescription("Excel.xlsx中，应将标题行设置为在打印时可以重复出现在每页顶端");
                        scorePoint_1_2.setSolution("");
                        scorePoint_1_2.setTotalScore(10.0);
                        scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_2.setWrongInfoTemplet("当前未将标题行设置为在打印时可以重复出现在每页顶端");
                        result.Add(scorePoint_1_2.getResult());
                        totalScore += scorePoint_1_2.getUserScore();
                        foreach (var wrong in scorePoint_1_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.2评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Worksheet orientation goes through CheckSheetDirection with only a sheet
                        // name and no CheckMode.
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "成绩单"));
                        scorePoint_1_3.setDescription("Excel.xlsx中，应将“成绩单”工作表的纸张方向设置为横向");
                        scorePoint_1_3.setSolution("");
                        scorePoint_1_3.setTotalScore(8.0);
                        scorePoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_3.setWrongInfoTemplet("当前“成绩单”工作表纸张方向设置错误");
                        result.Add(scorePoint_1_3.getResult());
                        totalScore += scorePoint_1_3.getUserScore();
                        foreach (var wrong in scorePoint_1_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3评分点异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint_1_4 = new ScorePoint("1.4", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "分数段统计"));
                        scorePoint_1_4.setDescription("Excel.xlsx中，应将“分数段统计”工作表的纸张方向设置为横向");
                        scorePoint_1_4.setSolution("");
                        scorePoint_1_4.setTotalScore(8.0);
                        scorePoint_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_4.setWrongInfoTemplet("当前“分数段统计”工作表纸张方向设置错误");
                        result.Add(scorePoint_1_4.getResult());
                        totalScore += scorePoint_1_4.getUserScore();
                        foreach (var wrong in scorePoint_1_4.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.4评分点异常" + ex.Message);
                    }

                    try
                    {
                        // The third sheet uses the separate CheckChartSheetDirection method,
                        // unlike the two worksheets in 1.3 and 1.4.
                        ScorePoint scorePoint_1_5 = new ScorePoint("1.5", CheckPrs.CheckChartSheetDirection(ref user_doc, ref answer_doc, "成绩与年龄"));
                        scorePoint_1_5.setDescription("Excel.xlsx中，应将“成绩与年龄”工作表的纸张方向设置为横向");
                        scorePoint_1_5.setSolution("");
                        scorePoint_1_5.setTotalScore(8.0);
                        scorePoint_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_5.setWrongInfoTemplet("当前“成绩与年龄”工作表纸张方向设置错误");
                        result.Add(scorePoint_1_5.getResult());
                        totalScore += scorePoint_1_5.getUserScore();
                        foreach (var wrong in scorePoint_1_5.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.5评分点异常" + ex.Message);
                    }

                    try
                    {
                        // The header and footer checks on the two worksheets, 1.6 to 1.9, all use
                        // CheckMode.Equal against the answer workbook.
                        ScorePoint scorePoint_1_6 = new ScorePoint("1.6", CheckPrs.CheckHeader(ref user_doc, ref answer_doc, "成绩单", CheckPrs.CheckMode.Equal));
                        scorePoint_1_6.setDescription("Excel.xlsx中，“成绩单”工作表的页眉中间位置文本应设置为“成绩报告”");
                        scorePoint_1_6.setSolution("");
                        scorePoint_1_6.setTotalScore(9.0);
                        scorePoint_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_6.setWrongInfoTemplet("当前“成绩单”工作表，页眉设置错误");
                        result.Add(scorePoint_1_6.getResult());
                        totalScore += scorePoint_1_6.getUserScore();
                        foreach (var wrong in scorePoint_1_6.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.6评分点异常" + ex.Message);
                    }

                    try
                    {
                        // The footer points 1.7, 1.9 and 1.11 each carry 10, the same as the
                        // print-titles point.
                        ScorePoint scorePoint_1_7 = new ScorePoint("1.7", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "成绩单", CheckPrs.CheckMode.Equal));
                        scorePoint_1_7.setDescription("Excel.xlsx中，“成绩单”工作表的页脚样式应设置为“第1页，共？页”");
                        scorePoint_1_7.setSolution("");
                        scorePoint_1_7.setTotalScore(10.0);
                        scorePoint_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_7.setWrongInfoTemplet("当前“成绩单”工作表的页脚样式设置错误");
                        result.Add(scorePoint_1_7.getResult());
                        totalScore += scorePoint_1_7.getUserScore();
                        foreach (var wrong in scorePoint_1_7.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.7评分点异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint_1_8 = new ScorePoint("1.8", CheckPrs.CheckHeader(ref user_doc, ref answer_doc, "分数段统计", CheckPrs.CheckMode.Equal));
                        scorePoint_1_8.setDescription("Excel.xlsx中，“分数段统计”工作表的页眉中间位置文本应设置为“成绩报告”");
                        scorePoint_1_8.setSolution("");
                        scorePoint_1_8.setTotalScore(9.0);
                        scorePoint_1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_8.setWrongInfoTemplet("当前“分数段统计”工作表的页眉中间位置文本设置错误");
                        result.Add(scorePoint_1_8.getResult());
                        totalScore += scorePoint_1_8.getUserScore();
                        foreach (var wrong in scorePoint_1_8.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.8评分点异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint_1_9 = new ScorePoint("1.9", CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "分数段统计", CheckPrs.CheckMode.Equal));
                        scorePoint_1_9.setDescription("Excel.xlsx中，“分数段统计”工作表的页脚样式应设置为“第1页，共？页”");
                        scorePoint_1_9.setSolution("");
                        scorePoint_1_9.setTotalScore(10.0);
                        scorePoint_1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_9.setWrongInfoTemplet("当前“分数段统计”工作表的页脚样式设置错误");
                        result.Add(scorePoint_1_9.getResult());
                        totalScore += scorePoint_1_9.getUserScore();
                        foreach (var wrong in scorePoint_1_9.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.9评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Points 1.10 and 1.11 switch to the InChartsheet variants for the header
                        // and footer comparison on the third sheet.
                        ScorePoint scorePoint_1_10 = new ScorePoint("1.10", CheckPrs.CheckHeaderInChartsheet(ref user_doc, ref answer_doc, "成绩与年龄", CheckPrs.CheckMode.Equal));
                        scorePoint_1_10.setDescription("Excel.xlsx中，“成绩与年龄”工作表的页眉中间位置文本应设置为“成绩报告”");
                        scorePoint_1_10.setSolution("");
                        scorePoint_1_10.setTotalScore(9.0);
                        scorePoint_1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_10.setWrongInfoTemplet("当前“成绩与年龄”工作表，页眉设置错误");
                        result.Add(scorePoint_1_10.getResult());
                        totalScore += scorePoint_1_10.getUserScore();
                        foreach (var wrong in scorePoint_1_10.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.10评分点异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint_1_11 = new ScorePoint("1.11", CheckPrs.CheckFooterInChartsheet(ref user_doc, ref answer_doc, "成绩与年龄", CheckPrs.CheckMode.Equal));
                        scorePoint_1_11.setDescription("Excel.xlsx中，“成绩与年龄”工作表的页脚样式应设置为“第1页，共？页”");
                        scorePoint_1_11.setSolution("");
                        scorePoint_1_11.setTotalScore(10.0);
                        scorePoint_1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_11.setWrongInfoTemplet("当前“成绩与年龄”工作表，页脚设置错误");
                        result.Add(scorePoint_1_11.getResult());
                        totalScore += scorePoint_1_11.getUserScore();
                        foreach (var wrong in scorePoint_1_11.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.11评分点异常" + ex.Message);
                    }

                    // Documents are closed in reverse order of opening, answer first; nulling the
                    // fields leaves no closed document reachable from this instance.
                    answer_doc.Close();
                    answer_doc = null;

                }
                // Reached whether or not the answer opened, and point exceptions are caught above,
                // so the submission is closed whenever it was opened.
                user_doc.Close();
                user_doc = null;
            }

            // HasValues and Count() > 0 test the same condition on result, so "data" and "Count"
            // appear together or not at all.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // Added only when the array has entries, so an empty error list produces no key.
            if (openDocErrors.Any())
            {
                results.Add("openDocErrors", openDocErrors);
            }
            // Open messages, point messages and exception texts arrive here together; an empty
            // array is left out.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of rows appended: for example 11 when no point threw, or 10 if
            // one threw before result.Add.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Always written, so the score is 0.0 when nothing was graded.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }


    }
}
