/*
 * Grades the page setup of the “主要城市降水量” sheet in WPS表格1.xlsx against the answer workbook. Check
 * opens the user workbook and then the answer workbook, and scores two 50-point checks. The first
 * compares page orientation through CheckSheetDirection; the second compares the fit-to-page flag,
 * which a delegate reads. Each point adds its result, user score and wrong-info lines to the
 * shared fields, and both documents are closed before the response is built.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Web;


namespace Excel.Questions
{
    class question_154616
    {
        //计分点分值
        private double totalScore = 0;
        //用户文件
        private readonly string user_file = "WPS表格1.xlsx";
        //源文件
        private readonly string source_file = "WPS表格1.xlsx";
        //标准文件
        private readonly string answer_file = "WPS表格1.xlsx";
        //打开用户文件
        private SpreadsheetDocument user_doc;
        //打开源文件
        private SpreadsheetDocument source_doc;
        //打开目录文件
        private SpreadsheetDocument answer_doc;


        //用户文件
        private readonly string user_file_2 = "WPS表格2.xlsx";
        //源文件
        private readonly string source_file_2 = "WPS表格2.xlsx";
        //标准文件
        private readonly string answer_file_2 = "WPS表格2.xlsx";
        //打开用户文件
        private SpreadsheetDocument user_doc_2;
        //打开源文件
        private SpreadsheetDocument source_doc_2;
        //打开目录文件
        private SpreadsheetDocument answer_doc_2;


        /// <summary>
        /// The response fields fill up during one Check call; a second call on the same instance
        /// would hit JObject.Add on names that already exist.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        public string Availability()
        {
            return "available";
        }
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // If the user workbook does not open, neither point runs and Score stays 0.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc != null)
                {
                    /*****《数据处理与分析》******/
                    try//题号三1.1  
                    {
                        // Compares the page orientation of the named sheet between the user and
                        // answer workbooks.
                        ScorePoint sp_3_1 = new ScorePoint("1.1", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "主要城市降水量"));
                        sp_3_1.setDescription("WPS表格1.xlsx中，“主要城市降水量”工作表的纸张方向应设置为“横向”");
                        sp_3_1.setSolution("");
                        sp_3_1.setTotalScore(50);
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_1.setWrongInfoTemplet("当前工作表的纸张方向未设置为“横向”");
                        data.Add(sp_3_1.getResult());
                        totalScore += sp_3_1.getUserScore();
                        foreach (string info in sp_3_1.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // An exception is recorded with the point number, and the point adds
                        // nothing to data or the score; 1.2 still runs.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                    }
                    try//题号三 1.2
                    {
                        // The delegate follows the worksheet part through SheetProperties,
                        // PageSetupProperties and FitToPage using null-conditional steps, so a
                        // missing element at any level gives null instead of an exception.
                        ScorePoint sp_3_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "主要城市降水量");
                                string userFitToPage = worksheetPart?.Worksheet.SheetProperties?.PageSetupProperties?.FitToPage?.ToString();
                                // The key is added only when the flag exists, so a sheet without
                                // it produces an empty values object.
                                if (userFitToPage != null)
                                {
                                    values.Add("fitToPage", userFitToPage);
                                }                                
                            }, CheckPrs.CheckMode.Equal));
                        sp_3_2.setDescription("WPS表格1.xlsx中，“主要城市降水量”工作表中应进行页面设置，使所有数据都应打印在一页A4纸内");
                        sp_3_2.setSolution("同上。");
                        sp_3_2.setTotalScore(50);
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_2.setWrongInfoTemplet("当前未适当调整数据的列宽，并且所有数据都应打印在一页A4纸内");
                        data.Add(sp_3_2.getResult());
                        totalScore += sp_3_2.getUserScore();
                        foreach (string info in sp_3_2.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常(" + ex.Message + ")");
                    }
                    // The answer workbook is closed before the user workbook, and both fields are
                    // reset to null.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }
            
            // "data" and "Count" appear only if a point produced a result. For example, Score is
            // 50 when only the orientation point earns its marks.
            if (data.Any())
            {
                results.Add("data", data);
            }
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
