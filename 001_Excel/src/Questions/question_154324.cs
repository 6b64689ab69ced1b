/*
 * Grades one spreadsheet task by comparing the student's workbook with a reference workbook on a
 * single scoring point worth 100. Check opens the student file, and opens the reference file only
 * if the student file opened. It then runs a comparison whose extractor lambda pulls formula
 * results from K3:K22 of the named sheet and feeds the outcome into a ScorePoint. The reference
 * document is closed first, then the student document. Finally the JSON response is built from the
 * result, open-error and wrong-info arrays kept on the instance.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

namespace Excel.Questions
{
    class question_154324
    {
        private double totalScore = 0;
        private const String user_file = "Excel.xlsx";
        private const String source_file = "Excel.xlsx";
        private const String answer_file = "Excel.xlsx";
        private SpreadsheetDocument user_doc = null;
        private SpreadsheetDocument source_doc = null;
        private SpreadsheetDocument answer_doc = null;

        public String Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string anwser_file_path)
        {
            foreach (String item in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(item);
            if (user_doc != null)
            {
                foreach (String item in Common.OpenDoc(anwser_file_path, answer_file, ref answer_doc)) openDocErrors.Add(item);
                if (answer_doc != null)
                {
                    try //评分点1
                    {
                        // The lambda is given a document and a JObject to fill. Only cells that
                        // carry a formula are added, keyed by reference, so a cell holding a typed
                        // value has no entry in the map at all.
                        ScorePoint Point = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            if (ws != null)
                            {
                                foreach (var reference in Common.GetCellReferences("K3:K22"))
                                {
                                    var cell = Common.GetCell(ref ws, reference);
                                    if (cell != null)
                                    {
                                        // A formula cell with no cached CellValue is recorded as
                                        // an empty string.
                                        string value = "";
                                        //判断是否有计算公式
                                        if (cell.CellFormula != null)
                                        {
                                            if (cell.CellValue != null)
                                            {
                                                value = cell.CellValue.Text;
                                                // For a shared-string result, the cell text is an
                                                // index into the shared string table: CellValue "3"
                                                // is replaced by the string at index 3. If the text
                                                // is not numeric, int.Parse throws, and the
                                                // surrounding catch reports this as a point 1.1
                                                // error.
                                                if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                                {
                                                    value = Common.GetSharedStrings(ref doc, int.Parse(value));
                                                }
                                            }
                                            values.Add(reference, value);
                                        }
                                            
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        Point.setDescription("Excel.xlsx中，“差旅费报销”工作表单元格区域K3:K22应存在公式计算报销金额，且值与参考答案一致");
                        Point.setSolution("同上。");
                        Point.setTotalScore(100);
                        Point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point.setWrongInfoTemplet("当前{key}单元格未使用公式计算报销金额，或者值与参考答案不一致");
                        result.Add(Point.getResult());
                        totalScore += Point.getUserScore();
                        foreach (String item in Point.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常" + ex.Message); }
                    // Closing comes after the catch, so both documents are released even when the
                    // check throws.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }
            // The keys data, OpenDocErrors, WrongInfo and Count are added only when they have
            // content. Score and Style are always added, so a student file that fails to open
            // still yields a Score of 0.
            if (result.HasValues) results.Add("data", result);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            if (result.Count() > 0) results.Add("Count", result.Count());
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

        private JObject results = new JObject();
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
    }
}
