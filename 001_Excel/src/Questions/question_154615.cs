/*
 * Grades a data-validation task spread over two workbooks, WPS表格1.xlsx and WPS表格2.xlsx, both
 * opened from the same user and answer paths. Check runs two separate passes. Each pass opens a
 * user workbook, then the matching answer workbook, scores its points through CheckPrs and
 * ScorePoint, and closes both. A failure in the first pass does not stop the second. All points
 * add to the same data, wrongInfo and totalScore fields, which are gathered into one JObject at
 * the end. Each of the four points carries 25, for a total of 100.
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
    class question_154615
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
        /// Built up across both passes. Because JObject.Add rejects a name that already exists, an
        /// instance handles only one Check call.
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
            // First pass, for WPS表格1.xlsx. Open errors go to openDocErrors, and grading goes on
            // only if user_doc was set.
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
                    try//题号二 1.1  
                    {
                        // The delegate reads the “员工绩效汇总” sheet directly. It takes only the first
                        // DataValidations element and looks for a validation whose references
                        // include "J2:J201".
                        ScorePoint sp_2_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "员工绩效汇总");

                            // A missing sheet, or a sheet with no validations, leaves values
                            // empty, so such a workbook yields an empty object for the comparison.
                            if (worksheet != null && worksheet.Elements<DataValidations>().Any())
                            {
                                DataValidations dataValidations = worksheet.Elements<DataValidations>().First();

                                foreach (DataValidation item in dataValidations)
                                {
                                    // The match is a substring test on the reference list, so a
                                    // validation that covers J2:J201 along with other ranges also
                                    // counts. If two validations matched, the second values.Add of
                                    // "formula1" would throw, and the catch would record an
                                    // exception for 1.1.
                                    if (item.SequenceOfReferences.ToString().Contains("J2:J201"))
                                    {
                                        // "确认" is looked for after every "待确认" is removed, so a
                                        // list holding only "待确认" does not pass. The check is a
                                        // substring test on the raw list formula and does not
                                        // split it into items.
                                        if (item.Formula1 != null && item.Formula1.Text.Replace("待确认", "").Contains("确认") && item.Formula1.Text.Contains("待确认"))
                                        {
                                            values.Add("formula1", true);
                                        }
                                        else
                                        {
                                            values.Add("formula1", false);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_2_1.setDescription("WPS表格1.xlsx中，“员工绩效汇总”工作表的“状态”列（J2:J201）插入的下拉列表中，应包括“确认”和“待确认”两个选项");
                        sp_2_1.setSolution(" ");
                        sp_2_1.setTotalScore(25);
                        sp_2_1.setWrongInfoTemplet("“员工绩效汇总”工作表中“状态”列中未插入下拉列表，或其未包括“确认”和“待确认”两个选项");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (string info in sp_2_1.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // A failing point is reported by its number and the exception message; it
                        // adds no result entry and no score.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    try//题号二 1.2  
                    {
                        // Compares the error-alert settings of the validation on J2:J201 between
                        // the user and answer sheets.
                        ScorePoint sp_2_2 = new ScorePoint("1.2", CheckPrs.CheckDataValidationWarning(ref user_doc, ref answer_doc, "员工绩效汇总", "J2:J201", CheckPrs.CheckMode.Equal));
                        sp_2_2.setDescription("WPS表格1.xlsx中，“员工绩效汇总”工作表的“状态”列（J2:J201）设置的出错警告，错误信息应显示为“输入内容不规范，请通过下拉列表选择”字样");
                        sp_2_2.setSolution(" ");
                        sp_2_2.setTotalScore(25);
                        sp_2_2.setWrongInfoTemplet("“员工绩效汇总”工作表中当“状态”列输入无效数据时，错误信息未显示为“输入内容不规范，请通过下拉列表选择”的字样");
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        foreach (string info in sp_2_2.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }
            // Second pass, for WPS表格2.xlsx, opened from the same paths. It runs whether or not the
            // first pass opened anything, and its open errors are added to wrongInfo instead of
            // openDocErrors.
            foreach (string error in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
            {
                wrongInfo.Add(error);
            }
            if (user_doc_2 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                {
                    wrongInfo.Add(error);
                }
                if (answer_doc_2 != null)
                {
                    try//题号二 2.1
                    {
                        // The names sp_2_1 and sp_2_2 repeat those of the first pass, but each
                        // exists only inside its own try block; the numbers reported are "2.1" and
                        // "2.2". This point compares the validation on “销售记录” J2:J20 between the
                        // two workbooks.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetDataValidation(ref user_doc_2, ref answer_doc_2, "销售记录", "J2:J20", CheckPrs.CheckMode.Equal, null, null));
                        sp_2_1.setDescription("WPS表格2.xlsx中，“销售记录”工作表中“折扣优惠”列（J2:J20）插入的下拉列表，内容应引用“基础信息表”工作表中的“折扣优惠”列（H3:H6）");
                        sp_2_1.setSolution(" ");
                        sp_2_1.setTotalScore(25);
                        sp_2_1.setWrongInfoTemplet("“销售记录”工作表中“折扣优惠”列下拉列表的内容输入错误");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (string info in sp_2_1.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    try//题号二 2.2
                    {
                        // Compares the text of J2:J20 itself, so the existing entries must also
                        // match the answer workbook, not just the list setting.
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2, "销售记录", "J2:J20", CheckPrs.CheckMode.Equal, true));
                        sp_2_2.setDescription("WPS表格2.xlsx中，“销售记录”工作表中“折扣优惠”列（J2:J20)的原本描述与下拉列表内容应一致");
                        sp_2_2.setSolution(" ");
                        sp_2_2.setTotalScore(25);
                        // Unlike the other templets here, this message carries the placeholders
                        // {key}, {refValue} and {userValue}.
                        sp_2_2.setWrongInfoTemplet("“销售记录”工作表中“折扣优惠”列数据未重新修改为规范描述，题目要求{key}单元格数据为{refValue}，当前为{userValue}。");
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        foreach (string info in sp_2_2.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    // The second answer workbook is closed before the second user workbook, the
                    // same order as in the first pass.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }
            // "data" and "Count" are added only when at least one point from either pass produced
            // a result.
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
            // For example, 25 + 25 + 0 + 25 gives a Score of 75 when 2.1 earns nothing. If
            // WPS表格2.xlsx cannot be opened, only the first two points add to the Score.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
