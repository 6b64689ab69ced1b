/*
 * Grades a five-part spreadsheet question on the 月统计表 sheet, 20 points per part for a total of
 * 100. Each part requires a range to contain formulas and to match the values in the reference
 * answer workbook. Check opens the user workbook, then opens the answer workbook only if the first
 * one opened. It runs points 1.1 to 1.5 in order, each in its own try block, so one failure leaves
 * the others intact. Each point's delegate reads formulas and values for the same range and
 * records a "Formula" flag and a "text" object of values. These go, with both documents and
 * CheckMode.Equal, to CheckPrs.CheckCustomProperties.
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
    ///评分点1.1:B3:B5区域公式及数值，共计20分
    ///评分点1.2:C3:C5区域公式及数值，共计20分
    ///评分点1.3:D3:D5区域公式及数值，共计20分
    ///评分点1.4:E3:E6区域公式及数值，共计20分
    ///评分点1.5:B6:D6区域公式及数值，共计20分
    class question_154431
    {
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum over the five points. Each point is set to a total of 20, so a full result is 5 × 20
        /// = 100.
        /// </summary>
        double totalScore = 0;

        const string user_file1 = "Excel.xlsx";
        const string source_file1 = "Excel素材.xlsx";
        const string answer_file1 = "Excel.xlsx";

        /// <summary>
        /// The documents are kept in fields because OpenDoc and CheckCustomProperties take them by
        /// ref and assign or read them through that reference.
        /// </summary>
        SpreadsheetDocument user_doc1 = null;
        SpreadsheetDocument source_doc1 = null;
        SpreadsheetDocument answer_doc1 = null;

        public string Availability()
        {
            return "available";
        }
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Errors from opening the file are collected but do not stop the method. Whether
            // grading goes on depends only on user_doc1 being non-null afterwards.
            foreach (var item in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(item);
            }
            // When the user workbook fails to open, no point runs and the report holds only
            // OpenDocErrors, a Score of 0 and Style.
            if (user_doc1 != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(item);
                }
                // The answer workbook must also open, or none of the five points is graded, though
                // the user workbook is still closed below.
                if (answer_doc1 != null)
                {
                    //检查在“月统计表”工作表B3:B5区域使用公式且单元格数值与参考答案一致
                    {
                        #region 
                        // Each point runs in its own try so that an exception costs only that
                        // point's 20 marks and a message, not the points after it.
                        try
                        {
                            ScorePoint point = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                                // This check accepts any formula, not a particular function. The
                                // formula range and the value range are the same three cells: B3,
                                // B4 and B5.
                                JObject c3 = GetPrs.GetCellFormula(ref doc, "月统计表", "B3:B5");//获取指定工作表的单元格公式，其他请看GetPrs.GetCellFormula相关调用
                                JObject d3 = GetPrs.GetCellValue(ref doc, "月统计表", "B3:B5", true);////获取指定工作表的单元格数值，其他请看GetPrs.GetCellValue相关调用

                                // A cell counts as having no formula when its entry renders as an
                                // empty string. The flag is set to true after each passing cell
                                // and to false at the first empty one, which ends the loop. For
                                // example, B3 and B4 with formulas and B5 without gives false. If
                                // c3 has no entries, the delegate never writes "Formula".
                                foreach (var colData in c3)//检查单元格是否使用公式
                                {
                                    if (String.IsNullOrEmpty(c3[colData.Key].ToString()))
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                    values["Formula"] = true;
                                }
                                // The values go in as one nested object under "text", so the Equal
                                // comparison covers the whole range as one property next to
                                // "Formula".
                                values.Add("text", d3);

                            }, CheckPrs.CheckMode.Equal));
                            point.setDescription("Excel.xlsx中，在“月统计表”工作表的B3:B5区域应使用公式且单元格数值与参考答案一致");
                            point.setSolution(@"");
                            point.setTotalScore(20);
                            point.setWrongInfoTemplet(@"当前B3:B5区域未使用公式，或者单元格数值与答案不一致");
                            point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // Results are appended in point order, so data lists 1.1 to 1.5 in
                            // sequence, without any point that threw.
                            data.Add(point.getResult());
                            totalScore += point.getUserScore();
                            // The wrong-info messages of every point are merged into one flat
                            // list, in point order.
                            foreach (var item in point.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message carries the point number, so a failure can be traced to
                            // its range even though the point itself is missing from data.
                            wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                        }
                        #endregion
                    }
                    //检查在“月统计表”工作表C3:C5区域使用公式且单元格数值与参考答案一致
                    {
                        #region 
                        try
                        {
                            ScorePoint point = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                                // Column C uses the same three rows as column B, so both points
                                // compare ranges of the same size.
                                JObject c3 = GetPrs.GetCellFormula(ref doc, "月统计表", "C3:C5");//获取指定工作表的单元格公式，其他请看GetPrs.GetCellFormula相关调用
                                JObject d3 = GetPrs.GetCellValue(ref doc, "月统计表", "C3:C5", true);////获取指定工作表的单元格数值，其他请看GetPrs.GetCellValue相关调用

                                foreach (var colData in c3)//检查单元格是否使用公式
                                {
                                    if (String.IsNullOrEmpty(c3[colData.Key].ToString()))
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                    values["Formula"] = true;
                                }
                                values.Add("text", d3);
                            }, CheckPrs.CheckMode.Equal));
                            point.setDescription("Excel.xlsx中，在“月统计表”工作表的C3:C5区域应使用公式且单元格数值与参考答案一致");
                            point.setSolution(@"");
                            point.setTotalScore(20);
                            point.setWrongInfoTemplet(@"当前C3:C5区域未使用公式，或者单元格数值与答案不一致");
                            point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(point.getResult());
                            // The score is added only after the point has been built and its
                            // result stored, so a throw before this line adds nothing.
                            totalScore += point.getUserScore();
                            foreach (var item in point.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                        }
                        #endregion
                    }
                    //检查在“月统计表”工作表D3:D5区域使用公式且单元格数值与参考答案一致
                    {
                        #region 
                        try
                        {
                            ScorePoint point = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                                // Column D again covers rows 3 to 5, with three cells read for
                                // both formula and value.
                                JObject c3 = GetPrs.GetCellFormula(ref doc, "月统计表", "D3:D5");//获取指定工作表的单元格公式，其他请看GetPrs.GetCellFormula相关调用
                                JObject d3 = GetPrs.GetCellValue(ref doc, "月统计表", "D3:D5", true);////获取指定工作表的单元格数值，其他请看GetPrs.GetCellValue相关调用

                                foreach (var colData in c3)//检查单元格是否使用公式
                                {
                                    if (String.IsNullOrEmpty(c3[colData.Key].ToString()))
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                    values["Formula"] = true;
                                }
                                values.Add("text", d3);
                            }, CheckPrs.CheckMode.Equal));
                            point.setDescription("Excel.xlsx中，在“月统计表”工作表的D3:D5区域应使用公式且单元格数值与参考答案一致");
                            point.setSolution(@"");
                            point.setTotalScore(20);
                            point.setWrongInfoTemplet(@"当前D3:D5区域未使用公式，或者单元格数值与答案不一致");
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
                            wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                        }
                        #endregion
                    }
                    //检查在“月统计表”工作表E3:E6区域使用公式且单元格数值与参考答案一致
                    {
                        #region 
                        try
                        {
                            ScorePoint point = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                                // Column E spans four rows, E3 to E6, so it also covers row 6.
                                // Point 1.5 checks that row only across B6:D6, so E6 is graded
                                // here alone.
                                JObject c3 = GetPrs.GetCellFormula(ref doc, "月统计表", "E3:E6");//获取指定工作表的单元格公式，其他请看GetPrs.GetCellFormula相关调用
                                JObject d3 = GetPrs.GetCellValue(ref doc, "月统计表", "E3:E6", true);////获取指定工作表的单元格数值，其他请看GetPrs.GetCellValue相关调用

                                foreach (var colData in c3)//检查单元格是否使用公式
                                {
                                    if (String.IsNullOrEmpty(c3[colData.Key].ToString()))
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                    values["Formula"] = true;
                                }
                                values.Add("text", d3);
                            }, CheckPrs.CheckMode.Equal));
                            point.setDescription("Excel.xlsx中，在“月统计表”工作表的E3:E6区域应使用公式且单元格数值与参考答案一致");
                            point.setSolution(@"");
                            point.setTotalScore(20);
                            point.setWrongInfoTemplet(@"当前E3:E6区域未使用公式，或者单元格数值与答案不一致");
                            point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(point.getResult());
                            // A full result for this point adds 20 to totalScore, just as the
                            // other points do.
                            totalScore += point.getUserScore();
                            foreach (var item in point.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                        }
                        #endregion
                    }
                    //检查在“月统计表”工作表B6:D6区域使用公式且单元格数值与参考答案一致
                    {
                        #region 
                        try
                        {
                            ScorePoint point = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values) {
                                // The last point reads a row instead of a column: B6, C6 and D6.
                                // The formula keys are therefore spread across columns, not rows.
                                JObject c3 = GetPrs.GetCellFormula(ref doc, "月统计表", "B6:D6");//获取指定工作表的单元格公式，其他请看GetPrs.GetCellFormula相关调用
                                JObject d3 = GetPrs.GetCellValue(ref doc, "月统计表", "B6:D6", true);////获取指定工作表的单元格数值，其他请看GetPrs.GetCellValue相关调用

                                foreach (var colData in c3)//检查单元格是否使用公式
                                {
                                    if (String.IsNullOrEmpty(c3[colData.Key].ToString()))
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                    values["Formula"] = true;
                                }
                                values.Add("text", d3);
                            }, CheckPrs.CheckMode.Equal));
                            point.setDescription("Excel.xlsx中，在“月统计表”工作表的B6:D6区域应使用公式且单元格数值与参考答案一致");
                            point.setSolution(@"");
                            point.setTotalScore(20);
                            point.setWrongInfoTemplet(@"当前B6:D6区域未使用公式，或者单元格数值与答案不一致");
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
                            // Each catch carries its own point number, so messages identify the
                            // range that failed.
                            wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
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
                // data appears only when at least one point completed; if all five threw, the
                // report has WrongInfo but no data or Count.
                results.Add("data", data);
            }
            //输出打开文档异常信息
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            //输出错误提示信息
            if (wrongInfo.Any())
            {
                // WrongInfo gathers both the messages from score points and the exception
                // messages, in the order the points ran.
                results.Add("WrongInfo", wrongInfo);
            }
            //输出题目评分点数量
            if (data.Count > 0)
            {
                // Count reflects the points that completed without an exception, from 0 to 5.
                results.Add("Count", data.Count);
            }
            //输出题目得分
            results.Add("Score", totalScore);
            //输出输出类型
            results.Add("Style", "Table");
            // Score and Style are always present, so the smallest report a caller can get holds
            // just these two keys.
            return results;
        }

    }
}
