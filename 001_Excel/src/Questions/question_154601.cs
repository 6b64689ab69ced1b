/*
 * Grades a submitted workbook against an answer workbook through eleven scoring points in a fixed
 * order. Each point builds a ScorePoint from one CheckPrs comparison (cell text, sheet filter, or
 * a custom delegate) and sets its points, marking mode and wrong-info template. Check opens the
 * user document first and opens the answer document only if that succeeds. Every point runs in its
 * own try/catch, so one exception adds a prefixed message and the remaining points still run.
 * Scores, per-point results and messages collect in instance fields that Check does not reset, and
 * are gathered into one JObject at the end.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    class question_154601
    {
        /// <summary>
        /// Each name is passed to Common.OpenDoc together with the matching path argument; all
        /// three hold the same value.
        /// </summary>
        const string user_file = "WPS表格.xlsx";
        const string source_file = "WPS表格.xlsx";
        const string answer_file = "WPS表格.xlsx";

        /// <summary>
        /// Running sum of getUserScore over the points that finish without throwing. The eleven
        /// totals set below add up to 20 + 15 + 10 + 10 + 5 × 6 + 15 = 100.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// These are kept as fields because CheckPrs and Common take the documents by ref. Check
        /// closes and nulls them before it returns.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        /// <summary>
        /// This is the object Check returns. It is filled only after all points have run, and each
        /// key is added at most once per call.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per point that reached result.Add. Its length becomes the
        /// "Count" value.
        /// </summary>
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects open-document error strings, each point's getWrongInfo messages and exception
        /// messages in the order they occur. It is reported as "WrongInfo".
        /// </summary>
        JArray wrongInfo = new JArray();

        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns a JObject with "Score" and "Style" always present, plus "data", "openDocErrors",
        /// "WrongInfo" and "Count" only when they are non-empty. If either document fails to open,
        /// no point runs and the score stays 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc assigns user_doc through ref and yields error strings. Those strings are
            // copied into wrongInfo, and a null user_doc afterwards skips all grading.
            foreach (string errorInfo in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                wrongInfo.Add(errorInfo);
            }

            if (user_doc != null)
            {
                foreach (string errorInfo in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    wrongInfo.Add(errorInfo);
                }

                // If the answer document failed to open, no point is graded, but the user document
                // is still closed below.
                if (answer_doc != null)
                {
                    try
                    {
                        // Point 1.1 compares cell text over A2:A503 of sheet "成绩排序" in both
                        // documents with Equal mode. That range covers 502 rows of column A.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩排序", "A2:A503", CheckPrs.CheckMode.Equal, true)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩排序”表中，应将表中数据以“班级”为关键字排序，依次为“一班”、“二班”、“三班”、“四班”、“五班”和“六班”");
                        sp.setSolution("");
                        sp.setTotalScore(20);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩排序”表中的数据未以“班级”为关键字排序，并且排序顺序依次为“一班”、“二班”、“三班”、“四班”、“五班”和“六班”");
                        // getResult is appended before the score is added. If anything up to here
                        // throws, the point adds neither a result entry nor a score.
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is prefixed with the point id. This point then has
                        // no entry in result and adds nothing to totalScore.
                        wrongInfo.Add("1.1评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Point 1.2.1 calls CheckSheetFilter on sheet "成绩表" with the list { 10 }.
                        // Point 1.2.2 reads the same sheet with the list { 2, 3 }, so the two
                        // points differ only in that list and their scores.
                        ScorePoint sp = new ScorePoint("1.2.1", CheckPrs.CheckSheetFilter(ref user_doc, ref answer_doc, "成绩表", new List<int> { 10 },true, CheckPrs.CheckMode.Equal)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩表”工作表中应筛选出平均分在80～90分之间的人员(含80分和90分)");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩表”工作表中未筛选出平均分在80～90分之间的人员(含80分和90分)");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.2.1评分点异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("1.2.2", CheckPrs.CheckSheetFilter(ref user_doc, ref answer_doc, "成绩表", new List<int> { 2,3}, true, CheckPrs.CheckMode.Equal)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩表”工作表中应筛选出班级为“二班”的“男生”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩表”工作表中未筛选出班级为“二班”的“男生”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.2.2评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Point 1.3.1 compares A6:I20 of "成绩筛选", which is rows 6 to 20 across
                        // columns A to I, or 15 × 9 = 135 cells.
                        ScorePoint sp = new ScorePoint("1.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩筛选", "A6:I20", CheckPrs.CheckMode.Equal, true)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩筛选”工作表中应在工作表的最上面插入5个空行（原先表中“学号”、“姓名”、“性别”…所在行成为工作表的第6行）");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩筛选”工作表中未在工作表的最上面插入5个空行");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.1评分点异常" + ex.Message);
                    }

                    try
                    {
                        // For this single-cell check the template carries a {userValue}
                        // placeholder, as do 1.3.5 to 1.3.7, while the range checks use fixed
                        // text.
                        ScorePoint sp = new ScorePoint("1.3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩筛选", "A1", CheckPrs.CheckMode.Equal, true)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩筛选”工作表中A1单元格区域中应输入文字“班级”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩筛选”工作表中A1单元格输入的文字为“{userValue}”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.2评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Point 1.3.3 passes CheckCustomProperties a delegate that reads whichever
                        // document it is handed and writes its findings into values. Every path
                        // through the delegate adds exactly one "text" key.
                        ScorePoint sp = new ScorePoint("1.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                            Worksheet ws = Common.GetWorksheet(ref doc, "成绩筛选");
                            if (ws != null)
                            {
                                string[] texts = new string[5];
                                // GetCellReferences("A2:A3") is re-evaluated on each pass.
                                // texts[0] receives the first reference and texts[1] the second,
                                // and an entry stays null when its cell is missing or has no
                                // CellValue.
                                for (int k = 0; k < Common.GetCellReferences("A2:A3").Count(); k++)
                                {
                                    string cellRef = Common.GetCellReferences("A2:A3")[k];
                                    Cell cell = Common.GetCell(ref ws, cellRef);
                                    if (cell != null && cell.CellValue != null)
                                    {
                                        texts[k] = cell.CellValue.Text;
                                        // A shared-string cell stores an index in CellValue, which
                                        // int.Parse turns into the lookup key for
                                        // GetSharedStrings. A non-numeric index would throw, and
                                        // the enclosing catch records that exception. Other cells
                                        // keep their raw text.
                                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                        {
                                            texts[k] = Common.GetSharedStrings(ref doc, int.Parse(texts[k]));
                                        }
                                    }
                                }
                                // Only the first cell decides this point. For example, A2 = "六班"
                                // gives true, while an empty A2 or any other text gives false.
                                if (texts[0] == "二班" || texts[0] == "六班")
                                {
                                    values.Add("text", (JToken)true);
                                }
                                else
                                {
                                    values.Add("text", (JToken)false);
                                }
                            }
                            else
                            {
                                // A missing "成绩筛选" sheet yields false under the same "text" key.
                                values.Add("text", (JToken)false);
                            }
                        }, CheckPrs.CheckMode.Equal)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩筛选”工作表中A2单元格区域中应输入文字“二班”或“六班”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩筛选”工作表中A2单元格未输入文字“二班”或“六班”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.3评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Point 1.3.4 reads the same two cells as 1.3.3, but its result depends on
                        // how the second cell relates to the first.
                        ScorePoint sp = new ScorePoint("1.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                            Worksheet ws = Common.GetWorksheet(ref doc, "成绩筛选");
                            if (ws != null)
                            {
                                string[] texts = new string[5];
                                for (int k = 0; k < Common.GetCellReferences("A2:A3").Count(); k++)
                                {
                                    string cellRef = Common.GetCellReferences("A2:A3")[k];
                                    Cell cell = Common.GetCell(ref ws, cellRef);
                                    if (cell != null && cell.CellValue != null)
                                    {
                                        texts[k] = cell.CellValue.Text;
                                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                        {
                                            texts[k] = Common.GetSharedStrings(ref doc, int.Parse(texts[k]));
                                        }
                                    }
                                }
                                // Equal texts give false, and this includes both cells being
                                // empty, since two nulls compare equal.
                                if(texts[0] == texts[1])
                                {
                                    values.Add("text", (JToken)false);
                                }
                                else if (texts[0] != texts[1] && (texts[1] == "二班" || texts[1] == "六班"))
                                {
                                    values.Add("text", (JToken)true);
                                }
                                else if ((texts[0] == "二班" && texts[1] == "六班") || (texts[0] == "六班" && texts[1] == "二班"))
                                {
                                    values.Add("text", (JToken)true);
                                }
                                else
                                {
                                    values.Add("text", (JToken)false);
                                }
                            }
                            else
                            {
                                values.Add("text", (JToken)false);
                            }
                        }, CheckPrs.CheckMode.Equal)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩筛选”工作表中A3单元格区域中应输入文字“六班”或“二班”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩筛选”工作表中A3单元格未输入文字“六班”或“二班”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.4评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Points 1.3.5 to 1.3.7 are single-cell Equal checks on B1, B2 and B3,
                        // each worth 5.
                        ScorePoint sp = new ScorePoint("1.3.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩筛选", "B1", CheckPrs.CheckMode.Equal, true)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩筛选”工作表中B1单元格区域中应输入文字“高等数学”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩筛选”工作表中B1单元格输入的文字为“{userValue}”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.5评分点异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("1.3.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩筛选", "B2", CheckPrs.CheckMode.Equal, true)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩筛选”工作表中B2单元格区域中应输入文字“>=95”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩筛选”工作表中B2单元格输入的文字为“{userValue}”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.6评分点异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("1.3.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩筛选", "B3", CheckPrs.CheckMode.Equal, true)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩筛选”工作表中B3单元格区域中应输入文字“>=95”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩筛选”工作表中B3单元格输入的文字为“{userValue}”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.7评分点异常" + ex.Message);
                    }

                    try
                    {
                        // Point 1.3.8 records cell texts from "成绩筛选" as keys "text0", "text1", and
                        // so on. Which cells are recorded depends on whether the sheet's
                        // SheetDimension reference is exactly "A1:I508".
                        ScorePoint sp = new ScorePoint("1.3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                            Worksheet ws = Common.GetWorksheet(ref doc, "成绩筛选");
                            if (ws != null)
                            {
                                // A missing sheet or a missing dimension reference records only
                                // "filter": false and no "text" keys.
                                if (ws.SheetDimension?.Reference != null)
                                {
                                    // When the dimension is exactly A1:I508, every row from index
                                    // 6 on is read, which skips the five rows above the header.
                                    if (ws.SheetDimension?.Reference == "A1:I508")
                                    {
                                        IEnumerable<DocumentFormat.OpenXml.Spreadsheet.Row> rows = ws.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>();
                                        int count = 0;
                                        foreach (DocumentFormat.OpenXml.Spreadsheet.Row row in rows)
                                        {
                                            // RowIndex is compared as a number, so rows 1 to 5
                                            // contribute nothing even when they hold text.
                                            if (row.RowIndex >= 6)
                                            {
                                                // A row is read only when it has no Hidden attribute
                                                // (Hidden?.ToString() is null). A row carrying any
                                                // Hidden value is skipped, so the recorded texts are
                                                // only those of the rows left showing.
                                                if (row.Hidden?.ToString() == null)
                                                {
                                                    IEnumerable<DocumentFormat.OpenXml.Spreadsheet.Cell> cells = row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>();
                                                    foreach (DocumentFormat.OpenXml.Spreadsheet.Cell cell in cells)
                                                    {
                                                        if (cell != null && cell.CellValue != null)
                                                        {
                                                            string text = cell.CellValue.Text;
                                                            if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                                            {
                                                                text = Common.GetSharedStrings(ref doc, int.Parse(text));
                                                            }
                                                            if (text != null)
                                                            {
                                                                // The key counter advances once per recorded cell
                                                                // across all rows, in document order. The resulting
                                                                // set therefore depends on which cells are visible
                                                                // and on their sequence, not just on their values.
                                                                values.Add("text" + count.ToString(), (JToken)text.ToString());
                                                                count++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When the dimension differs from A1:I508, every cell
                                        // inside the reported dimension is looked up, and only
                                        // valued cells outside A1:I508 are recorded. For example,
                                        // a dimension of A1:K510 records valued cells in columns J
                                        // and K or in rows 509 and 510. Hidden rows are not
                                        // considered on this path.
                                        if (ws.SheetDimension?.Reference != null)
                                        {
                                            if (ws.SheetDimension?.Reference != "A1:I508")
                                            {
                                                string reference = ws.SheetDimension?.Reference.ToString();
                                                string isokayreference = "A1:I508";
                                                int count = 0;
                                                // The reference expands to every cell address in the
                                                // reported dimension, so a wide dimension means that
                                                // many GetCell lookups.
                                                List<string> usercell = Common.GetCellReferences(reference);
                                                foreach (string usercellref in usercell)
                                                {
                                                    Cell cell = Common.GetCell(ref ws, usercellref);
                                                    if (cell != null && cell.CellValue != null)
                                                    {
                                                        string text = cell.CellValue.Text;
                                                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                                        {
                                                            text = Common.GetSharedStrings(ref doc, int.Parse(text));
                                                        }
                                                        if (text != null)
                                                        {
                                                            string cellreference = cell.CellReference.ToString();
                                                            // The range test uses the cell's own CellReference
                                                            // rather than the loop's address string.
                                                            if (!Common.isInRange(isokayreference.ToString(), cellreference))
                                                            {
                                                                values.Add("text" + count.ToString(), (JToken)text.ToString());
                                                                count++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                values.Add("filter", false);
                                            }
                                        }
                                        else
                                        {
                                            values.Add("filter", false);
                                        }
                                    }
                                }
                                else
                                {
                                    values.Add("filter", false);
                                }
                            }
                            else
                            {
                                values.Add("filter", false);
                            }
                        }, CheckPrs.CheckMode.Equal)); //对应的评分点
                        sp.setDescription("WPS表格.xlsx中，在“成绩筛选”工作表中应使用高级筛选出二班和六班“高等数学”成绩在95分以上(含95分）的所有学生");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩筛选”工作表中未筛选出二班和六班“高等数学”成绩在95分以上(含95分）的所有学生");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        foreach (string errorInfo in sp.getWrongInfo())
                        {
                            wrongInfo.Add(errorInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.8评分点异常" + ex.Message);
                    }
                    // The answer document is closed and nulled before the user document, and only
                    // on the path where it opened.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Nulling user_doc leaves the field without a closed document after Check returns.
                user_doc.Close();
                user_doc = null;
            }
            // "data" appears only if at least one point reached result.Add. With every point
            // failing, the output has only messages, "Score" and "Style".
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

            // "Count" is at most 11, one for each point whose result was added.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }

            // "Score" is always added, so a failed open still reports 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
