/*
 * Grades a submitted workbook's pivot table against a reference workbook in ten weighted score
 * points and returns the outcome as a JObject. Check opens the submission, opens the reference
 * only if that worked, and then builds each ScorePoint from a CheckPrs comparison of the two
 * documents. Each point appends its result to the shared result array, adds its user score to
 * totalScore and copies its wrong-info messages. The point totals are 15, 9, 9, 9, 9, 10, 9, 10,
 * 10 and 10, which add up to 100. Both documents are closed before the response is assembled from
 * whatever the shared arrays collected.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using Excel;

namespace Excel.Questions
{
    /// <summary>
    /// Results build up in instance fields that Check never clears, and JObject.Add throws on a key
    /// that already exists, so a second Check on the same instance throws when it re-adds "Score".
    /// </summary>
    class queston_154436
    {
        /// <summary>
        /// The response object that Check returns; its keys are added only after both documents are
        /// closed.
        /// </summary>
        JObject results = new JObject();
            /// <summary>
            /// Holds one entry per score point that finished without throwing, in order from 1.1 to
            /// 1.10; its size becomes the Count key.
            /// </summary>
            JArray result = new JArray();
        /// <summary>
        /// Collects the messages Common.OpenDoc returns for the submission and for the reference
        /// file.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the ScorePoint mismatch messages plus one exception message for each point whose
        /// block threw.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// The sum of getUserScore over the points that completed, so it ranges from 0 to 100.
        /// </summary>
        double totalScore = 0d;

        /// <summary>
        /// Returns a fixed status string and touches no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// All three names are "Excel.xlsx"; source_file is passed to OpenDoc with the submitted
        /// path and answer_file with the reference path.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx"; //用户编辑的文件
        private const string answer_file = "Excel.xlsx"; //参考答案

        /// <summary>
        /// Passed by ref so that OpenDoc can assign them; null means not open, and Check sets each
        /// back to null after closing it.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc = null;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc = null;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// The submission must open before the reference is tried, and the reference must open
        /// before any point is scored. If the submission fails to open, the response holds only
        /// OpenDocErrors (when there are any), Score 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string sourece_file_path, string answer_file_path)
        {
            // Errors are only recorded here; failure is detected afterwards by user_doc still
            // being null.
            foreach (string error in Common.OpenDoc(user_file_path, source_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // Also guards the close at the end, so a submission that fails to open is never
            // closed.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // A missing reference skips all ten points, but the submission is still closed
                // below.
                if (answer_doc != null)
                {


                    /**************************1.1Start******************************************/
                    try
                    {

                        // Point 1.1 compares the pivot table placement on sheet "透视分析" at A5
                        // between the two documents.
                        ScorePoint sp_1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "透视分析", "A5"));

                        sp_1_1.setDescription("Excel.xlsx中，工作表“透视分析”中应存在一个以工作表“销售情况”为数据源的数据透视表，且放置在工作表“透视分析”的A5单元格");
                        sp_1_1.setSolution("");
                        sp_1_1.setTotalScore(15);
                        sp_1_1.setWrongInfoTemplet("当前A5:D10数据区域未插入一个数据透视表");
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // These three steps run in order, so an exception thrown while building
                        // the point skips its result, its score and its messages together.
                        result.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (string wi in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        // The message is the point's prefix followed by the exception text in
                        // parentheses. A failed point adds nothing to result or totalScore, and
                        // the next point still runs.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    /**************************1.1End******************************************/


                    /**************************1.2Start******************************************/
                    try
                    {

                        ScorePoint sp_1_2 = new ScorePoint("1.2",
                            CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "透视分析", 1,1));

                        sp_1_2.setDescription("Excel.xlsx中，数据透视表中行标签应设置为“店铺”字段");
                        sp_1_2.setSolution("");
                        sp_1_2.setTotalScore(9);
                        sp_1_2.setWrongInfoTemplet("当前数据透视表的行标签未设置为“店铺”字段");
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_2.getResult());
                        totalScore += sp_1_2.getUserScore();
                        foreach (string wi in sp_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    /**************************1.2End******************************************/
                    /**************************1.3Start******************************************/
                    try
                    {

                        ScorePoint sp_1_3 = new ScorePoint("1.3",
                            CheckPrs.CheckPivotTablePageField(ref user_doc, ref answer_doc, "透视分析", 1,1));

                        sp_1_3.setDescription("Excel.xlsx中，数据透视表中筛选器区域为“商品名称”字段");
                        sp_1_3.setSolution("");
                        sp_1_3.setTotalScore(9);
                        sp_1_3.setWrongInfoTemplet("当前数据透视表的筛选器区域未设置为“商品名称”字段");
                        sp_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_3.getResult());
                        totalScore += sp_1_3.getUserScore();
                        foreach (string wi in sp_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    /**************************1.3End******************************************/

                    /**************************1.4Start******************************************/
                    try
                    {

                        // Point 1.4 uses a delegate that receives a document and fills values with
                        // what CheckPrs compares in Equal mode. When no condition holds, values
                        // stays empty.
                        ScorePoint sp_1_4 = new ScorePoint("1.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // A missing sheet leaves ws null and values empty.
                                Worksheet ws = Common.GetWorksheet(ref doc, "透视分析");
                                List<string> dataFieldsList = new List<string>();
                                if (ws != null)
                                {
                                    WorksheetPart wsp = ws.WorksheetPart;
                                    // Only the first pivot table part on the sheet is examined,
                                    // even if the sheet holds several.
                                    if (wsp.PivotTableParts.Count() >= 1)
                                    {
                                        
                                        PivotTablePart pivotTablePart = wsp.PivotTableParts.ElementAt(0);
                                        DataFields dataFields = pivotTablePart.PivotTableDefinition.DataFields;

                                        // DataFields is null when the pivot table has no value
                                        // fields, so the list stays empty.
                                        if (dataFields != null && dataFields.Count() >= 1)
                                        {
                                            foreach (DataField df in dataFields.Elements<DataField>())
                                            {

                                                // A field without a name yields a null entry, which
                                                // can never match the names below.
                                                dataFieldsList.Add(df.Name?.ToString());
                                            }
                                        }


                                        // Both names must be present exactly as written, including
                                        // the full-width parentheses, while extra fields and order
                                        // do not matter. For example, the list ["销售额（元）", "销售额排名",
                                        // "计数"] passes, but ["销售额（元）"] adds nothing.
                                        if (dataFieldsList.Contains("销售额（元）")&& dataFieldsList.Contains("销售额排名"))
                                        {
                                            values.Add("DataFields", true);
                                        }
                                    }
                                }     
                            }
                            , CheckPrs.CheckMode.Equal
                            ));

                        sp_1_4.setDescription("Excel.xlsx中，数据透视表中值区域应为“销售额（元)”字段和“销售额排名”字段");
                        sp_1_4.setSolution("");
                        sp_1_4.setTotalScore(9);
                        sp_1_4.setWrongInfoTemplet("当前数据透视表的值区域未包含“销售额（元)”字段和“销售额排名”字段");
                        sp_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_4.getResult());
                        totalScore += sp_1_4.getUserScore();
                        foreach (string wi in sp_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    /**************************1.4End******************************************/
                    /**************************1.5Start******************************************/
                    try
                    {


                        // Point 1.5 compares the texts of A6:A9 with the reference using Equal
                        // mode.
                        ScorePoint sp_1_5 = new ScorePoint("1.5",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "A6:A9", CheckPrs.CheckMode.Equal, true));

                        sp_1_5.setDescription("Excel.xlsx中，数据透视表的门店排列顺序应与“透视图表示例.jpg”一致");
                        sp_1_5.setSolution("");
                        sp_1_5.setTotalScore(9);
                        sp_1_5.setWrongInfoTemplet("当前{key}单元格的值为{userValue}，与示例不一致");
                        sp_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_5.getResult());
                        totalScore += sp_1_5.getUserScore();
                        foreach (string wi in sp_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    /**************************1.5End******************************************/

                    /**************************1.6Start******************************************/
                    try
                    {


                        // Point 1.6 compares the header row A5:D5 cell by cell with the reference.
                        ScorePoint sp_1_6 = new ScorePoint("1.6",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "A5:D5", CheckPrs.CheckMode.Equal, true));

                        sp_1_6.setDescription("Excel.xlsx中，数据透视表各字段标题应与“透视图表示例.jpg”一致");
                        sp_1_6.setSolution("");
                        sp_1_6.setTotalScore(10);
                        sp_1_6.setWrongInfoTemplet("当前{key}单元格的值为{userValue}，与示例不一致");
                        sp_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_6.getResult());
                        totalScore += sp_1_6.getUserScore();
                        foreach (string wi in sp_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }
                    /**************************1.6End******************************************/

                    /**************************1.7Start******************************************/
                    try
                    {


                        // Point 1.7 compares the report filter cells A3:B3 with the reference.
                        ScorePoint sp_1_7 = new ScorePoint("1.7",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "A3:B3", CheckPrs.CheckMode.Equal, true));

                        sp_1_7.setDescription("Excel.xlsx中，数据透视表的商品名称应只筛选“打印机”");
                        sp_1_7.setSolution("");
                        sp_1_7.setTotalScore(9);
                        sp_1_7.setWrongInfoTemplet("当前未仅筛选“打印机”的数据，并且{key}单元格的值为{userValue}");
                        sp_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_7.getResult());
                        totalScore += sp_1_7.getUserScore();
                        foreach (string wi in sp_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    /**************************1.7End******************************************/

                    /**************************1.8Start******************************************/
                    try
                    {

                        ScorePoint sp_1_8 = new ScorePoint("1.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Point 1.8 uses the same lookup path as 1.4: the sheet, then its
                                // first pivot table part.
                                Worksheet ws = Common.GetWorksheet(ref doc, "透视分析");
                                if (ws != null)
                                {
                                    WorksheetPart wsp = ws.WorksheetPart;
                                    if (wsp.PivotTableParts.Count() >= 1)
                                    {
                                        PivotTablePart pivotTablePart = wsp.PivotTableParts.ElementAt(0);

                                        // This is null when the definition has no style element,
                                        // in which case nothing is added.
                                        PivotTableStyle pivotTableStyle = pivotTablePart.PivotTableDefinition.PivotTableStyle;
                                        if (pivotTableStyle != null)
                                        {
                                            string stylename = pivotTableStyle.Name.ToString();
                                            // Any non-empty name other than "PivotStyleLight16"
                                            // counts. For example, "PivotStyleMedium9" adds Style
                                            // = true, while "PivotStyleLight16" or "" leaves
                                            // values empty.
                                            if (stylename != "" && stylename != "PivotStyleLight16")
                                            {
                                                values.Add("Style", true);
                                            }
                                        }
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));

                        sp_1_8.setDescription("Excel.xlsx中，应为数据透视表应用一种恰当的样式（参考透视图表示例.jpg）");
                        sp_1_8.setSolution("");
                        sp_1_8.setTotalScore(10);
                        sp_1_8.setWrongInfoTemplet("当前数据透视表未应用一种恰当的样式");
                        sp_1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_8.getResult());
                        totalScore += sp_1_8.getUserScore();
                        foreach (string wi in sp_1_8.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }
                    /**************************1.8End******************************************/
                    /**************************1.9Start******************************************/
                    try
                    {
                        ScorePoint sp_1_9 = new ScorePoint("1.9",
                                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                                            {
                                                // Returns a format code for each cell in B6:B10,
                                                // keyed by cell; each key gets its own true or false
                                                // below.
                                                JObject tmp = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new String[] { "B6:B10" });
                                                foreach (var item in tmp)
                                                {
                                                    // A code without a decimal point means zero decimal
                                                    // places. For example, "#,##0" or "0" gives true,
                                                    // and "0.00" gives false.
                                                    if (!item.Value.ToString().Contains("."))
                                                    {
                                                        values.Add(item.Key, true);
                                                    }
                                                    else
                                                    {
                                                        values.Add(item.Key, false);
                                                    }
                                                }
                                            }

                                           , CheckPrs.CheckMode.Equal));

                        sp_1_9.setDescription("Excel.xlsx中，数据透视表B6:B10单元格的小数位数设置为零位");
                        sp_1_9.setSolution("");
                        sp_1_9.setTotalScore(10);
                        sp_1_9.setWrongInfoTemplet("当前B6:B10单元格的小数位数未设置为零位");
                        sp_1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_9.getResult());
                        totalScore += sp_1_9.getUserScore();
                        foreach (string wi in sp_1_9.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
                    }
                    /**************************1.9End******************************************/


                    /**************************1.10Start******************************************/
                    try
                    {
                        ScorePoint sp_1_10 = new ScorePoint("1.10",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Point 1.10 reads the format codes of C6:C10 the same way as 1.9.
                                JObject tmp = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new String[] { "C6:C10" });
                                Console.WriteLine(tmp);
                                // This requires "#,##0.00" followed by one non-digit character.
                                // For example, "#,##0.00_ " matches, while "#,##0.000" fails
                                // because a digit follows ".00".
                                Regex r = new Regex(@"\#,\#\#0\.00\D");
                                foreach (var item in tmp)
                                {
                                    if(r.IsMatch(item.Value.ToString())){
                                        // Matching codes are reduced to the bare "#,##0.00", so
                                        // any suffix after the non-digit no longer affects the
                                        // Equal comparison.
                                        values.Add(item.Key.ToString(), "#,##0.00");
                                    }
                                    else
                                    {
                                        // Codes that don't match are stored unchanged, so the
                                        // comparison then depends on the reference's raw code for
                                        // the same cell.
                                        values.Add(item.Key.ToString(), item.Value);
                                    }
                                    
                                }
                            }

                           , CheckPrs.CheckMode.Equal));

                        sp_1_10.setDescription("Excel.xlsx中，数据透视表C6:C10单元格的小数位数设置为两位，且使用千位分隔符");
                        sp_1_10.setSolution("");
                        sp_1_10.setTotalScore(10);
                        sp_1_10.setWrongInfoTemplet("当前C6:C10单元格未保留两位小数，或者未使用千位分隔符");
                        sp_1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_1_10.getResult());
                        totalScore += sp_1_10.getUserScore();
                        foreach (string wi in sp_1_10.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.10异常!(" + e.Message + ")");
                    }
                    /**************************1.10End******************************************/


                    answer_doc.Close();
                    // This runs only after all ten points, each of which catches its own
                    // exceptions, so the reference is always closed once opened.
                    answer_doc = null;
                }
                // This sits outside the reference block, so the submission is closed even when the
                // reference failed to open.
                user_doc.Close();
                user_doc = null;
            }

            // The "data" key appears only when at least one point completed.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Count is added under the same condition as "data" and equals the number of completed
            // points.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score is always present and is 0 when no document opened; Style is always the fixed
            // string "Table".
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
