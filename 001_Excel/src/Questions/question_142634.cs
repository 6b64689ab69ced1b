/*
 * Grades a travel-expense spreadsheet exercise by comparing a user's workbook with an answer
 * workbook, one score point at a time. Check opens the user file and then the answer file through
 * Common.Open, and runs the score points only when both are open. Each point builds a ScorePoint
 * from a CheckPrs comparison. A point that completes adds its result to data, its user score to
 * totalScore and its messages to wrongInfo. Several points pass a lambda that reads chosen cells
 * from the document it is given, so one extraction serves either workbook. Both documents are then
 * closed, and the shared fields are packed into the returned JObject.
 */
namespace Excel.Questions
{
    //142634案例分析_差旅分析
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;

    class question_142634
    {
        /// <summary>
        /// Running sum of user scores across the points. The weights set below total 30 (3 + 3 + 3
        /// + 3.5 + 4 + 4 + 4 + 1.5 + 4). No field here is reset between calls, so an instance holds
        /// the state of a single Check call.
        /// </summary>
        double totalScore = 0;
        JObject results = new JObject();
        /// <summary>
        /// Holds one result entry per score point that finished without an exception; its size
        /// becomes Count in the output.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open, and reported under OpenDocErrors whenever it is non-empty
        /// after the checks.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from each ScorePoint.getWrongInfo, plus one text for each point
        /// whose block threw.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Each of these names is passed to Common.Open together with the matching path argument;
        /// the user and answer names are the same.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材.xlsx";
        const string answer_file = "Excel.xlsx";

        //document
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed string that does not depend on instance state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The returned object always carries Score and Style, while data, OpenDocErrors, WrongInfo
        /// and Count appear only when they have content.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings shareStrings = new SharedStrings();

            // The answer file is opened only after the user file opens, and the score points run
            // only when both are open. If either open fails, Score stays 0 for this call.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
        #region 评分点
        #region 评分点1
        // Each point sits in its own try block. An exception in one check records a message and
        // skips only that point's data entry and score, and the later points still run.
        try
        {
            ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc,
                        ref answer_doc, "费用报销管理", "A3:A40", 0 , 22 ));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“费用报销管理”工作表“日期”列（A3:A401）的单元格格式应设置为标注每个日期属于星期几");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(3.0);
            scorePoint.setWrongInfoTemplet("当前“费用报销管理”工作表中“日期”列数字格式设置错误");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            // getResult feeds the output list, getUserScore the total and getWrongInfo the message
            // list; the same three steps close every point.
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            // The message carries the point number so a failed check can be matched to its region,
            // and nothing is added to data or totalScore for it.
            wrongInfo.Add("评分点1异常!(" + ex.Message + ")");
        }
        #endregion
        #region 评分点2
        try
        {
            // The lambda reads the document it receives as doc into values, keyed by cell
            // reference, so the user and answer workbooks are reduced to objects of the same shape
            // for CheckMode.Equal.
            ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc,
                    ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        // A missing sheet leaves values empty rather than throwing.
                        Worksheet worksheet = Common.GetWorksheet(ref doc, "费用报销管理");
                        if (worksheet != null)
                        {

                            IEnumerable<string> cRef = Common.GetCellReferences("H3:H206");

                            foreach (string _cRef in cRef)
                            {
                                Cell cell = Common.GetCell(ref worksheet, _cRef);
                                // A cell absent from the sheet data is skipped and adds no key.
                                if (cell != null)
                                {
                                    string value = "";
                                    // Only formula cells are recorded. If H5 holds a formula whose
                                    // cached result is a shared string, values maps H5 to that
                                    // string's text. If H6 holds a typed constant, it gets no key
                                    // at all, so a hand-typed column yields fewer keys than a
                                    // formula column.
                                    if (cell.CellFormula != null)
                                    {
                                        // A formula cell with no cached result is still recorded,
                                        // with an empty string.
                                        if (cell.CellValue != null)
                                        {
                                            value = cell.CellValue.Text;
                                            // For a shared-string result the cached text is an
                                            // index into the shared string table. Int32.Parse
                                            // turns it into a number before the lookup replaces it
                                            // with the real text.
                                            if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                            {
                                                value = Common.GetSharedStrings(ref doc, Int32.Parse(value));
                                            }
                                        }
                                        values.Add(_cRef, value);
                                    }
                                }
                            }
                        }
                    }, CheckPrs.CheckMode.Equal));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“费用报销管理”工作表H3:H401区域应使用公式显示是否加班");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(3.0);
            scorePoint.setWrongInfoTemplet("当前“费用报销管理”工作表中，“是否加班”列未按题目要求使用公式或单元格值错误");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            wrongInfo.Add("评分点2异常!(" + ex.Message + ")");
        }
        #endregion
        #region 评分点3
        try
        {
            ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc,
                    ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        Worksheet worksheet = Common.GetWorksheet(ref doc, "费用报销管理");
                        if (worksheet != null)
                        {

                            IEnumerable<string> cRef = Common.GetCellReferences("D3:D206");

                            foreach (string _cRef in cRef)
                            {
                                Cell cell = Common.GetCell(ref worksheet, _cRef);
                                if (cell != null)
                                {
                                    string value = "";
                                    // Uses the same rule as the H column: only formula cells are
                                    // recorded, keyed by reference, with shared-string results
                                    // resolved to their text.
                                    if (cell.CellFormula != null)
                                    {
                                        if (cell.CellValue != null)
                                        {
                                            value = cell.CellValue.Text;
                                            if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                            {
                                                value = Common.GetSharedStrings(ref doc, Int32.Parse(value));
                                            }
                                        }
                                        values.Add(_cRef, value);
                                    }
                                }
                            }
                        }
                    }, CheckPrs.CheckMode.Equal));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“费用报销管理”工作表D3:D401区域应使用公式统计每个活动地点所在的省份或直辖市");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(3.0);
            scorePoint.setWrongInfoTemplet("当前“费用报销管理”工作表中“地区”列未使用公式或单元格值错误");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            wrongInfo.Add("评分点3异常!(" + ex.Message + ")");
        }
        #endregion
        #region 评分点4
        try
        {
            ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc,
                    ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        Worksheet worksheet = Common.GetWorksheet(ref doc, "费用报销管理");
                        if (worksheet != null)
                        {

                            IEnumerable<string> cRef = Common.GetCellReferences("F3:F206");

                            foreach (string _cRef in cRef)
                            {
                                Cell cell = Common.GetCell(ref worksheet, _cRef);
                                if (cell != null)
                                {
                                    string value = "";
                                    // Besides having a formula, the cell's formula text must
                                    // contain VLOOKUP. string.Contains compares ordinally, so the
                                    // name must appear in exactly that uppercase form. A formula
                                    // built only from other functions adds no key, just like a
                                    // typed constant.
                                    if (cell.CellFormula != null && cell.CellFormula.Text.Contains("VLOOKUP"))
                                    {
                                        if (cell.CellValue != null)
                                        {
                                            value = cell.CellValue.Text;
                                            if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                            {
                                                value = Common.GetSharedStrings(ref doc, Int32.Parse(value));
                                            }
                                        }
                                        values.Add(_cRef, value);
                                    }
                                }
                            }
                        }
                    }, CheckPrs.CheckMode.Equal));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“费用报销管理”工作表F3:F401区域应使用VLOOKUP函数来填写对应的费用类别");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(3.5);
            scorePoint.setWrongInfoTemplet("当前“费用报销管理”工作表中“费用类别”列未使用VLOOKUP函数或单元格数据错误");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            wrongInfo.Add("评分点4异常!(" + ex.Message + ")");
        }
        #endregion
        #region 评分点5
        try
        {
            ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc,
                    ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        // Copies every pair that GetPrs.GetCellValue returns for B3 into values;
                        // if it returns no pairs, values stays empty.
                        foreach (var pair in GetPrs.GetCellValue(ref doc, "差旅成本分析报告", "B3", true))
                        {
                            values.Add(pair.Key, pair.Value);
                        }
                    }, CheckPrs.CheckMode.Equal));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B3单元格中应为2013年第二季度发生在北京市的差旅费用总金额");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(4.0);
            // Points 5 to 8 each read a single result cell on the report sheet rather than a
            // column range.
            scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B3”单元格数据为{userValue}");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            wrongInfo.Add("评分点5异常!(" + ex.Message + ")");
        }
        #endregion
        #region 评分点6
        try
        {
            ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc,
                    ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        // Uses the same extraction as point 5, applied to B4.
                        foreach (var pair in GetPrs.GetCellValue(ref doc, "差旅成本分析报告", "B4", true))
                        {
                            values.Add(pair.Key, pair.Value);
                        }
                    }, CheckPrs.CheckMode.Equal));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B4单元格中应为2013年员工王小明报销的火车票费用总额");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(4.0);
            scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B4”单元格数据为{userValue}");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            wrongInfo.Add("评分点6异常!(" + ex.Message + ")");
        }
        #endregion
        #region 评分点7
        try
        {
            ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc,
                    ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        GetPrs.GetCellValue(ref doc, "差旅成本分析报告", "B5", true);

                        //重写cellValue获取，拿小数
                        Worksheet worksheet = Common.GetWorksheet(ref doc, "差旅成本分析报告");
                        if (worksheet != null)
                        {

                            // A single-cell reference, so this loop runs once.
                            IEnumerable<string> cRef = Common.GetCellReferences("B5");

                            foreach (string _cRef in cRef)
                            {
                                Cell cell = Common.GetCell(ref worksheet, _cRef);
                                // A missing cell, or one with no cached value, is recorded as an
                                // empty string so the key still exists in both workbooks.
                                if (cell != null && cell.CellValue != null)
                                {
                                    string value = cell.CellValue.Text;
                                    if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                    {
                                        value = Common.GetSharedStrings(ref doc, Int32.Parse(value));
                                    }
                                    try
                                    {
                                        // Numbers are rounded to three places before the
                                        // comparison, so 0.123456 and 0.1234 both become 0.123 and
                                        // small floating differences between the two files do not
                                        // count. Text that does not parse as a number is kept as
                                        // the raw string.
                                        values.Add(_cRef, Math.Round(Double.Parse(value), 3));
                                    }
                                    catch (Exception)
                                    {
                                        values.Add(_cRef, value);
                                    }
                                }
                                else
                                {
                                    values.Add(_cRef, "");
                                }
                            }
                        }
                    }, CheckPrs.CheckMode.Equal));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B5单元格中应为2013年差旅费用中，飞机票费用占所有报销费用的比例");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(4.0);
            scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B5”单元格数据为{userValue}");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            wrongInfo.Add("评分点7异常!(" + ex.Message + ")");
        }
        // The decimal-places check for B5 is a separate point worth 1.5, in its own try block. A
        // correct B5 value with the wrong display precision can therefore still earn the 4 points
        // of 7.1, and the reverse also holds.
        try
        {
            //B5小数点判断
            ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckCellDecimalDigits(ref user_doc,
                        ref answer_doc, "差旅成本分析报告", "B5" ));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B5单元格中的数据应保留2位小数");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(1.5);
            scorePoint.setWrongInfoTemplet("“差旅成本分析报告”工作表中“B5”单元格小数点位数设置错误，题目要求保留两位小数");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
        }
        #endregion
        #region 评分点8
        try
        {
            ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc,
                    ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        // Uses the same pair-copying extraction as points 5 and 6, applied to B6.
                        foreach (var pair in GetPrs.GetCellValue(ref doc, "差旅成本分析报告", "B6", true))
                        {
                            values.Add(pair.Key, pair.Value);
                        }
                    }, CheckPrs.CheckMode.Equal));
            //评分点初始化
            scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B6单元格中应为2013年发生在周末（星期六和星期日）的通讯补助总金额");
            scorePoint.setSolution(" ");
            scorePoint.setTotalScore(4.0);
            scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B6”单元格数据为{userValue}");
            //判题模式初始化
            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
            data.Add(scorePoint.getResult());
            totalScore += scorePoint.getUserScore();
            foreach (var info in scorePoint.getWrongInfo())
            {
                wrongInfo.Add(info);
            }
        }
        catch (Exception ex)
        {
            wrongInfo.Add("评分点8异常!(" + ex.Message + ")");
        }
        #endregion
        #endregion
                   // Close is called inside the branch where the answer document opened, so it
                   // only runs on a document that did open. Nulling the field drops the reference
                   // to the closed package.
                   answer_doc.Close();
                   answer_doc = null;
                }

                // The user document is closed whether or not the answer document opened.
                user_doc.Close();
                user_doc = null;
            }

            // Each key is added once per call. results is never cleared and JObject.Add throws on
            // a key it already holds, which is why an instance serves one Check call.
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

            if (data.Count() > 0)
            {
                // Count is the number of points that completed, which is 9 when none threw.
                results.Add("Count", data.Count());
            }

            // Score and Style are present even when no document opened and no point ran.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }
    }
}
