/*
 * Grades one spreadsheet question worth 100 points by comparing the formula cells in column H of
 * the 费用报销管理 sheet between the submitted workbook and the reference answer workbook. Check opens
 * the user file first, and opens the answer file only if that worked. It then runs one score point
 * whose delegate collects the cached value of each formula cell, closes both documents and builds
 * a JObject report. All results build up in instance fields, so each instance supports only one
 * Check call; a second call would add the same keys to results again, which JObject.Add rejects.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Excel;
using DocumentFormat.OpenXml.Office2010.ExcelAc;
using DocumentFormat.OpenXml.Office2013.Word;
using DocumentFormat.OpenXml.Office2013.Excel;
namespace Excel.Questions
{
    ///评分点1.1:函数公式按参考答案区域核对，共计100分
    class question_154429
    {
        /// <summary>
        /// Report returned by Check. Only "Score" and "Style" are always written; the other keys
        /// appear only when their collections are not empty.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of the user scores of the score points that ran without throwing. It stays 0 when
        /// either document fails to open.
        /// </summary>
        double totalScore = 0;

        const string user_file1 = "Excel.xlsx";
        const string source_file1 = "Excel素材.xlsx";
        const string answer_file1 = "Excel.xlsx";

        SpreadsheetDocument user_doc1 = null;
        SpreadsheetDocument source_doc1 = null;
        SpreadsheetDocument answer_doc1 = null;

        public string Availability()
        {
            return "available";
        }
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc sets user_doc1 through ref and returns error entries. The null check below,
            // not the error list, decides whether grading goes on.
            foreach (var item in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(item);
            }
            if (user_doc1 != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(item);
                }
                if (answer_doc1 != null)
                {
                    //检查“费用报销管理”工作表H列函数公式及单元格数值
                    {
                        #region 
                        try
                        {
                            ScorePoint point = new ScorePoint("1.1", 
                                CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                                    Worksheet worksheet = Common.GetWorksheet(ref doc, "费用报销管理");
                                    if (worksheet != null)
                                    {
                                        // Gives 399 references, H3 through H401. Cells that are
                                        // not present in the sheet come back null and are skipped.
                                        List<string> cellReferences = Common.GetCellReferences("H3:H401");
                                        foreach (var cellReference in cellReferences)
                                        {
                                            Cell cell = Common.GetCell(ref worksheet, cellReference);
                                            if (cell != null)
                                            {
                                                //有计算公式
                                                string cellValue = "";
                                                // Only formula cells get a key in values. A cell
                                                // holding a constant in one workbook and a formula
                                                // in the other therefore shows up as a different key
                                                // set, not as a different value.
                                                if (cell.CellFormula != null)
                                                {
                                                    if (cell.CellValue != null)
                                                    {
                                                        // When the cell has no cached result, cellValue
                                                        // stays "" and the cell is still recorded under its
                                                        // reference.
                                                        cellValue = cell.CellValue.Text;
                                                        // For shared-string cells the stored text is an
                                                        // index into the shared string table. For example,
                                                        // "4" is parsed to 4 and replaced by the text of
                                                        // that table entry.
                                                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                                        {
                                                            cellValue = Common.GetSharedStrings(ref doc, int.Parse(cellValue));
                                                        }
                                                    }
                                                    //读取单元格数值并添加进结果集中
                                                    values.Add(cellReference, cellValue);
                                                }
                                            }
                                        }
                                    }
                                }, CheckPrs.CheckMode.Equal));
                            point.setDescription("Excel.xlsx中，应在“费用报销管理”工作表H列中使用函数公式且单元格数值与参考答案一致");
                            point.setSolution(@" ");
                            point.setTotalScore(100);
                            point.setWrongInfoTemplet(@"当前H列未使用函数公式，或者单元格数值与参考答案不一致");
                            point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(point.getResult());
                            totalScore += point.getUserScore();
                            foreach (var item in point.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception here skips both adding the point to data and adding its
                            // score, so the report holds only this message for point 1.1.
                            wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                        }
                        #endregion
                    }
                    //关闭答案文件
                    answer_doc1.Close();
                    // The answer document is closed before the user document, and each field is
                    // nulled after Close so the instance keeps no closed document.
                    answer_doc1 = null;
                }
                //关闭文件
                user_doc1.Close();
                user_doc1 = null;
            }
            //输出评分点信息
            if (data.Any())
            {
                results.Add("data", data);
            }
            //输出打开文档异常信息
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            //输出错误提示信息
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            //输出题目评分点数量
            if (data.Count > 0)
            {
                // Count is the number of score points that completed without throwing; in this
                // question it is at most 1.
                results.Add("Count", data.Count);
            }
            //输出题目得分
            results.Add("Score", totalScore);
            //输出输出类型
            results.Add("Style", "Table");
            return results;
        }
    }
}
