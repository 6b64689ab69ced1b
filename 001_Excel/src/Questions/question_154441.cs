/*
 * Grades a submitted workbook on four score points of 25 each: whether the "说明" sheet is shown,
 * and, on the "政策目录" sheet, the comment on cell A1, that comment's font colour and whether its
 * comments are hidden. Check opens the submission and, only if that worked, the answer workbook.
 * Each point then runs in its own try block and adds its row, score and wrong-info lines to the
 * shared fields. Both documents are closed before the response JObject is built, and that object
 * always carries Score and Style.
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
    class question_154441
    {
        private JObject results = new JObject();
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        private double totalScore = 0.0;

        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        public string Availability()
        {
            return "available";
        }


        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Messages from opening the submission go into wrongInfo; grading below runs only if
            // user_doc is non-null afterwards.
            var openDocErrors1 = Common.OpenDoc(user_file_path, Excel.Questions.question_154441.user_file, ref user_doc);
            foreach (var i in openDocErrors1)
                wrongInfo.Add(i);
            if (user_doc != null)
            {
                var openDocErrors3 = Common.OpenDoc(answer_file_path, Excel.Questions.question_154441.answer_file, ref answer_doc);
                foreach (var i in openDocErrors3)
                    wrongInfo.Add(i);
                if (answer_doc != null)
                {
                    try
                    {
                        // The sheet state is compared with CheckMode.Equal, so the user's "说明"
                        // sheet must have the same state as in the answer workbook.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckSheetState(ref user_doc, ref answer_doc, "说明", CheckPrs.CheckMode.Equal));
                        scorePoint_1_1.setDescription("Excel.xlsx中，应显示隐藏的“说明”工作表");
                        scorePoint_1_1.setSolution("");
                        // All four points carry 25, so each one is a quarter of the question.
                        scorePoint_1_1.setTotalScore(25.0);
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_1.setWrongInfoTemplet("当前“说明”工作表未设置为显示状态");
                        result.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach (var wrong in scorePoint_1_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.1评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Points 1.2 and 1.3 both target cell A1 of "政策目录" and, unlike 1.1, take
                        // no CheckMode.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckCellComment(ref user_doc, ref answer_doc, "政策目录", "A1"));
                        scorePoint_1_2.setDescription("Excel.xlsx中，应将“说明”工作表中的全部内容作为“政策目录”工作表标题行“减免税政策目录及代码”的批注");
                        scorePoint_1_2.setSolution("");
                        scorePoint_1_2.setTotalScore(25.0);
                        scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_2.setWrongInfoTemplet("当前“政策目录”工作表单元格A1未设置批注或批注内容不正确");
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
                        // Scored on its own: a failure or exception in 1.2 does not stop this
                        // check of the same cell from running.
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckCellCommentColor(ref user_doc, ref answer_doc, "政策目录", "A1"));
                        scorePoint_1_3.setDescription("Excel.xlsx中，“政策目录”工作表中，添加批注的字体颜色应设置为“绿色”");
                        scorePoint_1_3.setSolution("");
                        scorePoint_1_3.setTotalScore(25.0);
                        scorePoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_3.setWrongInfoTemplet("当前“政策目录”工作表中添加批注的字体颜色设置错误");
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
                        // Comment visibility is checked for the whole sheet by name, with no cell
                        // reference.
                        ScorePoint scorePoint_1_4 = new ScorePoint("1.4", CheckPrs.CheckCommentsStatu(ref user_doc, ref answer_doc, "政策目录"));
                        scorePoint_1_4.setDescription("Excel.xlsx中，应隐藏“政策目录”工作表中的批注");
                        scorePoint_1_4.setSolution("");
                        scorePoint_1_4.setTotalScore(25.0);
                        scorePoint_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_4.setWrongInfoTemplet("当前“政策目录”工作表中未隐藏批注");
                        result.Add(scorePoint_1_4.getResult());
                        totalScore += scorePoint_1_4.getUserScore();
                        foreach (var wrong in scorePoint_1_4.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        // As in the other points, the point number prefixes the exception text,
                        // and no row exists in "data" if the throw came before result.Add.
                        wrongInfo.Add("1.4评分点异常" + ex.Message);
                    }

                    // Closing comes only after all four points, since each check reads both
                    // documents through the ref fields.
                    answer_doc.Close();
                    answer_doc = null;
                   
                }
                // The submission is closed last, on every path where it was opened.
                user_doc.Close();
                user_doc = null;
            }

            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("openDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count is 4 when every point reached result.Add, and smaller by one for each point
            // that threw first.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score is the sum of the four user scores; the totals set above add to 4 × 25 = 100.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }



    }
}
