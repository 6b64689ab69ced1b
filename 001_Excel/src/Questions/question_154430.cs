/*
 * Grades a two-part spreadsheet question on the 订单明细表 sheet, 50 points per part. Each part checks
 * that column E or F uses VLOOKUP and holds the same values as the reference answer workbook.
 * Check opens the user workbook, then opens the answer workbook only if the first one opened. It
 * runs two independent score points, each in its own try block, so a failure in point 1.1 does not
 * stop 1.2. Each point's delegate builds a values object with a "Formula" flag and a "text" entry
 * of cell values, and passes it to CheckPrs.CheckCustomProperties with both documents and
 * CheckMode.Equal.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using Excel;
using DocumentFormat.OpenXml.Office2010.ExcelAc;
using DocumentFormat.OpenXml.Office2013.Word;
using DocumentFormat.OpenXml.Office2013.Excel;

namespace Excel.Questions
{
    ///评分点1.1:E3:E636区域VLOOKUP()函数公式及数值，共计50分
    ///评分点1.2:F3:F636区域VLOOKUP()函数公式及数值，共计50分
    class question_154430
    {
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running total across both points; a full result is 50 + 50 = 100.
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
            foreach (var item in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(item);
            }
            // If the user workbook fails to open, no point runs and the report holds only
            // OpenDocErrors, a Score of 0 and Style.
            if (user_doc1 != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(item);
                }
                if (answer_doc1 != null)
                {
                    //检查在“订单明细表”工作表E3:E636区域使用VLOOKUP函数且单元格数值与答案一致
                    {
                        #region 
                        try
                        {
                            ScorePoint point = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                                // Formulas are read only for E3:E10, which is eight cells, while
                                // the values below cover E3:E636, which is 634 cells. Rows after
                                // 10 are judged on their values alone.
                                JObject c3 = GetPrs.GetCellFormula(ref doc, "订单明细表", "E3:E10");//获取指定工作表的单元格公式，其他请看GetPrs.GetCellFormula相关调用
                                JObject d3 = GetPrs.GetCellValue(ref doc, "订单明细表", "E3:E636", true);////获取指定工作表的单元格数值，其他请看GetPrs.GetCellValue相关调用

                                // Contains is a case-sensitive ordinal match on the formula text.
                                // The flag is set to true after each passing cell and to false at
                                // the first failing one, which ends the loop. For example, if E3
                                // and E4 contain VLOOKUP and E5 does not, the flag ends as false.
                                // If c3 is empty, the delegate never writes "Formula".
                                foreach (var colData in c3)//检查表达式是否带有VLOOKUP
                                {
                                    if (!(c3[colData.Key].ToString()).Contains("VLOOKUP"))
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                    values["Formula"] = true;
                                }
                                // The values go in as one nested object under "text", so the Equal
                                // comparison treats the whole range as one property next to
                                // "Formula".
                                values.Add("text", d3);

                            }, CheckPrs.CheckMode.Equal));
                            point.setDescription("Excel.xlsx中，在“订单明细表”工作表的E3:E636区域应使用VLOOKUP函数且单元格数值与答案一致");
                            point.setSolution(@"");
                            point.setTotalScore(50);
                            point.setWrongInfoTemplet(@"当前E3:E636区域未使用VLOOKUP函数，或者单元格数值与答案不一致");
                            point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(point.getResult());
                            // The score is added only when nothing above threw; otherwise the
                            // point adds nothing to the total.
                            totalScore += point.getUserScore();
                            foreach (var item in point.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception message goes into WrongInfo and the point is left out
                            // of data, so Count falls to 1 when only one point completes.
                            wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                        }
                        #endregion
                    }
                    //检查在“订单明细表”工作表F3:F636区域使用VLOOKUP函数且单元格数值与答案一致
                    {
                        #region 
                        try
                        {
                            ScorePoint point = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                                // Same split as point 1.1: formulas are read for F3:F10 only, and
                                // values for F3:F636.
                                JObject c3 = GetPrs.GetCellFormula(ref doc, "订单明细表", "F3:F10");//获取指定工作表的单元格公式，其他请看GetPrs.GetCellFormula相关调用
                                JObject d3 = GetPrs.GetCellValue(ref doc, "订单明细表", "F3:F636", true);////获取指定工作表的单元格数值，其他请看GetPrs.GetCellValue相关调用

                                foreach (var colData in c3)//检查表达式是否带有VLOOKUP
                                {
                                    if (!(c3[colData.Key].ToString()).Contains("VLOOKUP"))
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                    values["Formula"] = true;
                                }
                                values.Add("text", d3);
                            }, CheckPrs.CheckMode.Equal));
                            point.setDescription("Excel.xlsx中，在“订单明细表”工作表的F3:F636区域应使用VLOOKUP函数且单元格数值与答案一致");
                            point.setSolution(@"");
                            point.setTotalScore(50);
                            point.setWrongInfoTemplet(@"当前F3:F636区域未使用VLOOKUP函数，或者单元格数值与答案不一致");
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
                            // Each catch carries its own point number, so the message shows which
                            // column failed.
                            wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                        }
                        #endregion
                    }
                    //关闭答案文件
                    answer_doc1.Close();
                    // Nulling the field after Close keeps the instance from holding a closed
                    // document.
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
            if (openDocErrors.Any())
            {
                // These keys are left out entirely when their lists are empty, so anything reading
                // the report must treat them as optional.
                results.Add("OpenDocErrors", openDocErrors);
            }
            //输出错误提示信息
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            //输出题目评分点数量
            if (data.Count > 0)
            {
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
