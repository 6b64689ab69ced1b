/*
 * Grades a submitted workbook against a reference workbook, using the Open XML SDK to read both
 * files and Newtonsoft JSON objects to collect the results. Check opens the user file first and
 * opens the answer file only if that worked. It then runs a fixed sequence of score points: each
 * one wraps a single CheckPrs call in a ScorePoint, sometimes with an inline delegate that pulls
 * values out of a document, and adds the point's result, user score and failure messages to the
 * shared instance fields. A point that throws is caught on its own, so the points after it still
 * run. Both documents are then closed, and the accumulated arrays and score are packed into one
 * JObject that Check returns.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Excel.Questions
{
    /// <summary>
    /// Grades one exercise through Check. All grading state lives in instance fields that start
    /// empty and that Check only ever adds to. Nothing resets them, so a second Check on the same
    /// instance would begin with the previous call's entries and total, and would meet keys that
    /// results already holds.
    /// </summary>
    class question_143545
    {
        /// <summary>
        /// The JSON object Check returns. It can hold "data", "OpenDocErrors", "WrongInfo" and
        /// "Count", each added only when it has content, plus "Style" and "Score", which are always
        /// added.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per score point that finished without throwing, in the order the points run.
        /// Its length becomes the "Count" value of the result.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Every string that Common.OpenDoc yields while opening the user or answer workbook, kept
        /// in the order received.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Failure messages. These come from each ScorePoint's getWrongInfo and from the catch
        /// blocks, where an exception message is wrapped in a point label.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over all points that completed. It stays 0 when either
        /// workbook fails to open, because no point runs in that case.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// File names passed to Common.OpenDoc next to the caller's path. All three hold the same
        /// literal.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Documents that Common.OpenDoc fills through ref. Check closes each open one and sets it
        /// back to null before returning, so no document stays open between calls.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string. It reads no state and has no side effects.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the two workbooks, runs all 37 score points in a fixed order and returns the
        /// results object. The totals that the points set add up to 30: twenty points set 1 and
        /// seventeen set 0.5. Paths are only passed on to Common.OpenDoc. An empty or bad path is
        /// therefore handled by whatever OpenDoc does, and its messages end up in OpenDocErrors.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            SharedStrings s = new SharedStrings();
            // OpenDoc gets the document field by ref, and may report problems as strings. Check
            // collects those strings rather than stopping, so the caller sees why a file could not
            // be used.
            foreach (string ss in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(ss);

            // Scoring depends on the user document being set after OpenDoc. If it stays null, the
            // answer file is never opened, and the result only has whatever OpenDocErrors were
            // collected, "Style" and a "Score" of 0.
            if (user_doc != null)
            {
                // The answer workbook is opened only after the user workbook is known to be
                // available. Its open errors go into the same OpenDocErrors array as the user
                // file's.
                foreach (string ss in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(ss);

                // All score points need both documents. If the answer fails to open, the user
                // document is still closed further down and the score stays 0.
                if (answer_doc != null)
                {
                    // Each point has its own try block. An exception in one CheckPrs call or
                    // delegate then costs only that point: it adds nothing to data or totalScore
                    // and leaves a single message in wrongInfo. The points that follow still run
                    // against the same open documents.
                    try
                    {
                        // Checks whether a sheet with the given name exists, given both documents.
                        // No cell content is involved in this point.
                        ScorePoint scorePoint_num_211 = new ScorePoint("2.1.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "第六次普查数据"));
                        scorePoint_num_211.setDescription("Excel.xlsx中，应将“Sheet1”工作表名称更改为“第六次普查数据”");
                        scorePoint_num_211.setSolution(@" ");
                        // The value set here is the point's maximum. Only getUserScore, read a few
                        // lines down, adds to totalScore.
                        scorePoint_num_211.setTotalScore(0.5);
                        scorePoint_num_211.setWrongInfoTemplet("当前“第六次普查数据”工作表不存在");
                        // All 37 points use this same marking mode constant.
                        scorePoint_num_211.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is added to data before the score is added and before the
                        // messages are copied. A point that succeeds therefore always has both its
                        // data entry and its score contribution, and its messages follow.
                        data.Add(scorePoint_num_211.getResult());
                        totalScore += scorePoint_num_211.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_211.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        // The label in each catch message is a literal of its own and does not
                        // always match the ScorePoint id. This one shows 2.1 for point 2.1.1, so
                        // look for the catch text itself when tracing a message back to a block.
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares cell text over A1:A37 of the renamed sheet, from the header row
                        // through row 37, given both documents and CheckMode.Equal.
                        ScorePoint scorePoint_num_212 = new ScorePoint("2.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第六次普查数据", "A1:A37", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_212.setDescription("“第六次普查数据”工作表中，应将网页“第六次全国人口普查公报.htm”中的表格“2010年第六次全国人口普查主要数据”导入到A1单元格中");
                        scorePoint_num_212.setSolution(@" ");
                        scorePoint_num_212.setTotalScore(1);
                        scorePoint_num_212.setWrongInfoTemplet("当前“第六次普查数据”工作表中数据导入错误");
                        scorePoint_num_212.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_212.getResult());
                        totalScore += scorePoint_num_212.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_212.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        // This catch label reads 2.2 although the point id above is 2.1.2.
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Passes a fixed literal and CheckMode.Equal to CheckConnection, with no
                        // sheet name. Whatever connection data it reads is taken from the two
                        // documents as a whole.
                        ScorePoint scorePoint_num_221 = new ScorePoint("2.2.1", CheckPrs.CheckConnection(ref user_doc, ref answer_doc, "连接", CheckPrs.CheckMode.Equal));
                        scorePoint_num_221.setDescription("“第六次普查数据”工作表中，应取消所导入的数据表与外部数据源的所有连接关系");
                        scorePoint_num_221.setSolution(@" ");
                        scorePoint_num_221.setTotalScore(0.5);
                        scorePoint_num_221.setWrongInfoTemplet("当前“第六次普查数据”工作表未取消导入的外部数据连接");
                        scorePoint_num_221.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_221.getResult());
                        totalScore += scorePoint_num_221.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_221.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The code does not test cells for being blank. It passes C1:C37 of both
                        // workbooks to CheckCellText with CheckMode.Equal, so the answer
                        // workbook's C column sets what counts as deleted.
                        ScorePoint scorePoint_num_231 = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第六次普查数据", "C1:C37", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_231.setDescription("“第六次普查数据”工作表中，应删除C列内容");
                        scorePoint_num_231.setSolution(@" ");
                        scorePoint_num_231.setTotalScore(0.5);
                        scorePoint_num_231.setWrongInfoTemplet("当前“第六次普查数据”工作表中C列数据未删除");
                        scorePoint_num_231.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_231.getResult());
                        totalScore += scorePoint_num_231.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_231.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The delegate builds a JObject from one document with up to two keys.
                        // "precision" comes from calcPr's fullPrecision attribute, which in the
                        // spreadsheet standard is false when Excel calculates with precision as
                        // displayed. It is added only when both CalculationProperties and
                        // FullPrecision exist, so a workbook that leaves the attribute out has no
                        // "precision" key at all. "Cellvalues" nests the B2:B37 values read by
                        // GetPrs.GetCellValue. The two keys differ, so the Add calls cannot
                        // collide.
                        ScorePoint scorePoint_num_241 = new ScorePoint("2.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { Workbook wbPart = doc.WorkbookPart.Workbook; if ((wbPart.CalculationProperties != null) && (wbPart.CalculationProperties.FullPrecision != null)) { values.Add("precision", wbPart.CalculationProperties.FullPrecision.Value); } JObject CellsValue = GetPrs.GetCellValue(ref doc, "第六次普查数据", "B2:B37", true); values.Add("Cellvalues", CellsValue); }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_241.setDescription("“第六次普查数据”工作表中，应将 B 列中的数值缩小10000倍，并四舍五入为整数且以显示精度参与计算");
                        scorePoint_num_241.setSolution(@" ");
                        scorePoint_num_241.setTotalScore(0.5);
                        scorePoint_num_241.setWrongInfoTemplet("当前“第六次普查数据”工作表中B列数据填入错误,或未设置精度以显示精度参与计算");
                        scorePoint_num_241.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_241.getResult());
                        totalScore += scorePoint_num_241.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_241.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks only the single header cell B1, separately from the B2:B37 values
                        // read in point 2.4.1.
                        ScorePoint scorePoint_num_242 = new ScorePoint("2.4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第六次普查数据", "B1", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_242.setDescription("“第六次普查数据”工作表中，应将B1中的单位改为“万人”");
                        scorePoint_num_242.setSolution(@" ");
                        scorePoint_num_242.setTotalScore(0.5);
                        scorePoint_num_242.setWrongInfoTemplet("当前“第六次普查数据”工作表中B1单元格数据填入错误");
                        scorePoint_num_242.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_242.getResult());
                        totalScore += scorePoint_num_242.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_242.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Only the model table name and the mode are passed. The 36-row count
                        // given in the description has no matching argument in this call.
                        ScorePoint scorePoint_num_251 = new ScorePoint("2.5.1", CheckPrs.CheckModelTableName(ref user_doc, ref answer_doc, "2010年", CheckPrs.CheckMode.Equal));
                        scorePoint_num_251.setDescription("应存在名为“2010年”的数据模型且该模型中的记录行应为36行");
                        scorePoint_num_251.setSolution(@" ");
                        scorePoint_num_251.setTotalScore(1);
                        scorePoint_num_251.setWrongInfoTemplet("当前“第六次普查数据”工作表中不存在名为“2010年”的数据模型或模型的记录行错误");
                        scorePoint_num_251.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_251.getResult());
                        totalScore += scorePoint_num_251.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_251.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Reads the connections element through null-conditional steps, so a
                        // workbook without a connections part yields null and leaves values empty.
                        // The first connection whose name equals either literal adds a key and
                        // returns at once. The key is the element's LocalName, so either matching
                        // name gives the same entry. A connection without a name attribute has a
                        // null Name, and the ToString call then throws into the catch below.
                        ScorePoint scorePoint_num_311 = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { IEnumerable<Connection> connections = doc.WorkbookPart.ConnectionsPart?.Connections?.Elements<Connection>(); if (connections != null) { foreach (Connection connection in connections) { if (connection.Name.ToString().Equals("查询 - 2000年") || connection.Name.ToString().Equals("查询 - Sheet1")) { values.Add(connection.LocalName, true); return; } } } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_311.setDescription("应从“第五次全国人口普查公报.xlsx”的“Sheet1”工作表中获取数据创建一个名称为“2000 年”新查询");
                        scorePoint_num_311.setSolution(@" ");
                        scorePoint_num_311.setTotalScore(1);
                        scorePoint_num_311.setWrongInfoTemplet("当前未新建一个数据来源为考生文件夹中的“第五次全国人口普查公报.xlsx”的查询，或查询名称未修改为“2000 年”");
                        scorePoint_num_311.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_311.getResult());
                        totalScore += scorePoint_num_311.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_311.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks A2:A37 of the other census sheet. The header A1 is left to point
                        // 3.3.1.
                        ScorePoint scorePoint_num_321 = new ScorePoint("3.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "A2:A37", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_321.setDescription("“第五次普查数据”工作表中，A列为各个地区");
                        scorePoint_num_321.setSolution(@" ");
                        scorePoint_num_321.setTotalScore(1);
                        scorePoint_num_321.setWrongInfoTemplet("当前“第五次普查数据”工作表中A列数据输入错误");
                        scorePoint_num_321.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_321.getResult());
                        totalScore += scorePoint_num_321.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_321.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same rows as 3.2.1 but in column B. The header B1 is left to point
                        // 3.3.2.
                        ScorePoint scorePoint_num_322 = new ScorePoint("3.2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "B2:B37", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_322.setDescription("“第五次普查数据”工作表中，B列为各个地区所对应的人口数");
                        scorePoint_num_322.setSolution(@" ");
                        scorePoint_num_322.setTotalScore(1);
                        scorePoint_num_322.setWrongInfoTemplet("当前“第五次普查数据”工作表中B列数据填入错误");
                        scorePoint_num_322.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_322.getResult());
                        totalScore += scorePoint_num_322.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_322.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Header text only. This catch and the next two all use the label 3.3 even
                        // though their ids differ.
                        ScorePoint scorePoint_num_331 = new ScorePoint("3.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "A1", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_331.setDescription("“第五次普查数据”工作表中，A1应为“地区”");
                        scorePoint_num_331.setSolution(@" ");
                        scorePoint_num_331.setTotalScore(0.5);
                        scorePoint_num_331.setWrongInfoTemplet("当前“第五次普查数据”工作表中A1单元格数据填入错误");
                        scorePoint_num_331.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_331.getResult());
                        totalScore += scorePoint_num_331.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_331.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the B1 header text of the 2000 sheet.
                        ScorePoint scorePoint_num_332 = new ScorePoint("3.3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "B1", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_332.setDescription("“第五次普查数据”工作表中，B1应为“2000年人口数（万人）”");
                        scorePoint_num_332.setSolution(@" ");
                        scorePoint_num_332.setTotalScore(0.5);
                        scorePoint_num_332.setWrongInfoTemplet("当前“第五次普查数据”工作表中B1单元格数据填入错误");
                        scorePoint_num_332.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_332.getResult());
                        totalScore += scorePoint_num_332.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_332.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Covers A37:B40, the last data row plus the three rows below it. Leftover
                        // content in rows 38 to 40 therefore shows up as a text difference against
                        // the answer workbook in this range.
                        ScorePoint scorePoint_num_341 = new ScorePoint("3.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "第五次普查数据", "A37:B40", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_341.setDescription("“第五次普查数据”工作表中，表格下方无空行");
                        scorePoint_num_341.setSolution(@" ");
                        scorePoint_num_341.setTotalScore(0.5);
                        scorePoint_num_341.setWrongInfoTemplet("当前“第五次普查数据”工作表中,未删除下方空行");
                        scorePoint_num_341.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_341.getResult());
                        totalScore += scorePoint_num_341.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_341.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The table-name counterpart of 2.5.1, for the other year. Again only the
                        // name and the mode are passed.
                        ScorePoint scorePoint_num_351 = new ScorePoint("3.5.1", CheckPrs.CheckModelTableName(ref user_doc, ref answer_doc, "2000年", CheckPrs.CheckMode.Equal));
                        scorePoint_num_351.setDescription("应存在名为“2000年”的数据模型且该模型中的记录行应为36行");
                        scorePoint_num_351.setSolution(@" ");
                        scorePoint_num_351.setTotalScore(1);
                        scorePoint_num_351.setWrongInfoTemplet("当前“第五次普查数据”工作表中数据表格未添加到数据模型中或数据模型表名未更改为“2000年”");
                        scorePoint_num_351.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_351.getResult());
                        totalScore += scorePoint_num_351.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_351.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // No table, column or sheet name is passed. The relationship data compared
                        // comes from the documents alone, with CheckMode.Equal.
                        ScorePoint scorePoint_num_411 = new ScorePoint("4.1.1", CheckPrs.CheckModelRelationship(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        scorePoint_num_411.setDescription("数据模型表“2000 年”和“2010 年”应通过“地区”建立关系");
                        scorePoint_num_411.setSolution(@" ");
                        scorePoint_num_411.setTotalScore(1);
                        scorePoint_num_411.setWrongInfoTemplet("当前数据模型表“2000年”和“2010 年”之间未建立关系。");
                        scorePoint_num_411.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_411.getResult());
                        totalScore += scorePoint_num_411.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_411.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks only that the pivot sheet exists. Where the pivot table is placed
                        // is covered by 4.2.2.
                        ScorePoint scorePoint_num_421 = new ScorePoint("4.2.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "透视分析"));
                        scorePoint_num_421.setDescription("Excel.xlsx中，应存在新工作表“透视分析”");
                        scorePoint_num_421.setSolution(@" ");
                        scorePoint_num_421.setTotalScore(0.5);
                        scorePoint_num_421.setWrongInfoTemplet("当前工作表“透视分析”不存在");
                        scorePoint_num_421.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_421.getResult());
                        totalScore += scorePoint_num_421.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_421.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Reads only the first pivot table part of the sheet. A null at any step,
                        // such as a missing sheet, no pivot table or no location, leaves values
                        // empty. When the location reference starts with "B3", the fixed text "B3"
                        // is stored rather than the full reference. A location of "B3:H37"
                        // therefore records "B3", and the rest of the range has no effect.
                        ScorePoint scorePoint_num_423 = new ScorePoint("4.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "透视分析"); string location_ref = worksheetPart?.PivotTableParts?.FirstOrDefault()?.PivotTableDefinition?.Location?.Reference?.ToString(); if ((location_ref != null) && (location_ref.StartsWith("B3"))) { values.Add("location_ref", "B3"); } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_423.setDescription("“透视分析”工作表中，应参考样例从B3开始生成数据透视表");
                        scorePoint_num_423.setSolution(@" ");
                        scorePoint_num_423.setTotalScore(1);
                        scorePoint_num_423.setWrongInfoTemplet("当前未从新工作表“透视分析”的单元格 B3 开始生成数据透视表");
                        scorePoint_num_423.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_423.getResult());
                        totalScore += scorePoint_num_423.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_423.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Turns the B4:B37 values into a set. Each cell's text becomes a key set
                        // to true, so cell addresses and row order are dropped and repeated names
                        // collapse into one key. The indexer is used rather than Add, so
                        // duplicates do not throw. A null result from GetCellValue leaves values
                        // empty. Any region name that appears in the list adds an extra key.
                        ScorePoint scorePoint_num_431 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { JObject B4_B37_CellValue = GetPrs.GetCellValue(ref doc, "透视分析", "B4:B37", true); if (B4_B37_CellValue != null) { foreach (KeyValuePair<string, JToken> cellValue in B4_B37_CellValue) { values[cellValue.Value.ToString()] = true; } } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_431.setDescription("“透视分析”工作表中，不显示港澳台 3 个地区的人口");
                        scorePoint_num_431.setSolution(@" ");
                        scorePoint_num_431.setTotalScore(0.5);
                        scorePoint_num_431.setWrongInfoTemplet("当前透视表中未设置只显示排除港澳台 3 个地区后的大陆人口");
                        scorePoint_num_431.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_431.getResult());
                        totalScore += scorePoint_num_431.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_431.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Pairs each D4:D37 cell with its number format code by cell address. The
                        // cell's value text is recorded only when the code contains "0.00%". Keys
                        // are values, not addresses, so two cells showing the same value give one
                        // key. Cells with no format entry or another format are skipped. There is
                        // no null check on CellsValue here, so a null from GetCellValue throws
                        // into the catch.
                        ScorePoint scorePoint_num_441 = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { JObject CellsValue = GetPrs.GetCellValue(ref doc, "透视分析", "D4:D37", true); JObject CellsNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "D4:D37" }); foreach (KeyValuePair<string, JToken> Cell in CellsValue) { if ((CellsNumberingFormat[Cell.Key] != null) && (CellsNumberingFormat[Cell.Key].ToString().Contains("0.00%"))) { values[Cell.Value.ToString()] = true; } } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_441.setDescription("“透视分析”工作表中，D列应显示2000年大陆人口的比重（除港澳台外）");
                        scorePoint_num_441.setSolution(@" ");
                        scorePoint_num_441.setTotalScore(1);
                        scorePoint_num_441.setWrongInfoTemplet("当前“透视分析”中D列数据的数据格式显示方式设置错误");
                        scorePoint_num_441.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_441.getResult());
                        totalScore += scorePoint_num_441.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_441.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same rule as 4.4.1, applied to F4:F37. Only the column range differs.
                        ScorePoint scorePoint_num_442 = new ScorePoint("4.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { JObject CellsValue = GetPrs.GetCellValue(ref doc, "透视分析", "F4:F37", true); JObject CellsNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "F4:F37" }); foreach (KeyValuePair<string, JToken> Cell in CellsValue) { if ((CellsNumberingFormat[Cell.Key] != null) && (CellsNumberingFormat[Cell.Key].ToString().Contains("0.00%"))) { values[Cell.Value.ToString()] = true; } } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_442.setDescription("“透视分析”工作表中，F列应显示2010年大陆人口的比重（除港澳台外）");
                        scorePoint_num_442.setSolution(@" ");
                        scorePoint_num_442.setTotalScore(1);
                        scorePoint_num_442.setWrongInfoTemplet("当前“透视分析”中F列数据错误或数据的数据格式设置错误");
                        scorePoint_num_442.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_442.getResult());
                        totalScore += scorePoint_num_442.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_442.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Builds a map from region name to growth figure. B3:B36 supplies the
                        // names, even though the list is called address, and G3:G36 supplies the
                        // values, paired by position in each JObject's enumeration. The loop
                        // starts at index 1, which skips the first entry of both lists, row 3.
                        // Empty names are skipped. For example, names ["h","X","Y"] and values
                        // ["v","10","20"] give {X:"10", Y:"20"}. If the value list is shorter than
                        // the name list, indexing past its end throws into the catch.
                        ScorePoint scorePoint_num_451 = new ScorePoint("4.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { JObject CellValues_B3_B36 = GetPrs.GetCellValue(ref doc, "透视分析", "B3:B36", true); JObject CellsValue = GetPrs.GetCellValue(ref doc, "透视分析", "G3:G36", true); List<string> address = new List<string>(); List<string> cell_values = new List<string>(); foreach (KeyValuePair<string, JToken> cellvalue in CellValues_B3_B36) { address.Add(cellvalue.Value.ToString()); } foreach (KeyValuePair<string, JToken> cell in CellsValue) { cell_values.Add(cell.Value.ToString()); } for (int i = 1; i < address.Count; i++) { if ((address[i].Length > 0) && (cell_values[i] != null)) { values[address[i]] = cell_values[i]; } } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_451.setDescription("“透视分析”工作表中，G列应为人口增长数");
                        scorePoint_num_451.setSolution(@" ");
                        scorePoint_num_451.setTotalScore(1);
                        scorePoint_num_451.setWrongInfoTemplet("当前“透视分析”工作表中G列数据人口增长数计算错误");
                        scorePoint_num_451.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_451.getResult());
                        totalScore += scorePoint_num_451.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_451.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Combines two checks in one values object. First it keys H4:H37 cell
                        // addresses that have a "0.00%" format to true. This uses Add, which is
                        // fine because addresses are unique. Next it maps region names to H3:H36
                        // text with the same position pairing and index-1 start as 4.5.1, using
                        // the indexer so repeated names overwrite. Finally it drops the named
                        // region's entry. The JObject indexer returns null for a missing key, so
                        // the Remove runs only when that name was mapped.
                        ScorePoint scorePoint_num_452 = new ScorePoint("4.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { JObject CellsValue = GetPrs.GetCellValue(ref doc, "透视分析", "H4:H37", true); JObject CellsNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "H4:H37" }); foreach (KeyValuePair<string, JToken> Cell in CellsValue) { if ((CellsNumberingFormat[Cell.Key] != null) && (CellsNumberingFormat[Cell.Key].ToString().Contains("0.00%"))) { values.Add(Cell.Key, true); } } JObject CellValues_B3_B36 = GetPrs.GetCellValue(ref doc, "透视分析", "B3:B36", true); JObject CellsValue2 = GetPrs.GetCellValue(ref doc, "透视分析", "H3:H36", true); List<string> address = new List<string>(); List<string> cell_values = new List<string>(); foreach (KeyValuePair<string, JToken> cellvalue in CellValues_B3_B36) { address.Add(cellvalue.Value.ToString()); } foreach (KeyValuePair<string, JToken> cell in CellsValue2) { cell_values.Add(cell.Value.ToString()); } for (int i = 1; i < address.Count; i++) { if ((address[i].Length > 0) && (cell_values[i] != null)) { values[address[i]] = cell_values[i]; } } if (values["西藏自治区"] != null) { values.Remove("西藏自治区"); } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_452.setDescription("“透视分析”工作表中，H列应为人口增长率，且格式为百分比，保留2位小数");
                        scorePoint_num_452.setSolution(@" ");
                        scorePoint_num_452.setTotalScore(1);
                        scorePoint_num_452.setWrongInfoTemplet("当前“透视分析”工作表中H列数据的数据格式设置错误");
                        scorePoint_num_452.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_452.getResult());
                        totalScore += scorePoint_num_452.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_452.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Order is judged only through the text in B4:B36. No sort settings of the
                        // pivot table are read, so the point depends on which name sits at each
                        // address.
                        ScorePoint scorePoint_num_461 = new ScorePoint("4.6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "B4:B36", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_461.setDescription("“透视分析”工作表中，应按照“第六次全国人口普查公报.htm”中的地区顺序进行排序");
                        scorePoint_num_461.setSolution(@" ");
                        scorePoint_num_461.setTotalScore(1);
                        scorePoint_num_461.setWrongInfoTemplet("当前“透视分析”工作表中未按照“第六次全国人口普查公报.htm”中的地区顺序进行排序");
                        scorePoint_num_461.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_461.getResult());
                        totalScore += scorePoint_num_461.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_461.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The pattern requires the format code to start with "#,##0" and to have
                        // no decimal point anywhere after it, so "#,##0" and "#,##0_ " match while
                        // "#,##0.00" does not. Matching cells are recorded under their address
                        // with the fixed text "#,##0", so the comparison with the answer sees only
                        // which addresses passed, not their actual format codes.
                        ScorePoint scorePoint_num_471 = new ScorePoint("4.7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { Regex regex = new Regex(@"^#,##0[^.]*$"); JObject CellsNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "C4:C37" }); foreach (KeyValuePair<string, JToken> Cell in CellsNumberingFormat) { if (regex.IsMatch(Cell.Value.ToString())) { values.Add(Cell.Key, "#,##0"); } } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_471.setDescription("“透视分析”工作表中，C列数据格式设置为带千分位的整数");
                        scorePoint_num_471.setSolution(@" ");
                        // The C, E and G format points each set a maximum of 0.5.
                        scorePoint_num_471.setTotalScore(0.5);
                        scorePoint_num_471.setWrongInfoTemplet("当前“透视分析”工作表中的C列格式未设置为带千分位的整数");
                        scorePoint_num_471.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_471.getResult());
                        totalScore += scorePoint_num_471.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_471.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same prefix rule as the C column check. Any E4:E37 format code starting
                        // with "#,##0" passes, unless it goes on to decimals.
                        ScorePoint scorePoint_num_472 = new ScorePoint("4.7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { Regex regex = new Regex(@"^#,##0[^.]*$"); JObject CellsNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "E4:E37" }); foreach (KeyValuePair<string, JToken> Cell in CellsNumberingFormat) { if (regex.IsMatch(Cell.Value.ToString())) { values.Add(Cell.Key, "#,##0"); } } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_472.setDescription("“透视分析”工作表中，E列数据格式设置为带千分位的整数");
                        scorePoint_num_472.setSolution(@" ");
                        scorePoint_num_472.setTotalScore(0.5);
                        scorePoint_num_472.setWrongInfoTemplet("当前“透视分析”工作表中的E列格式未设置为带千分位的整数");
                        scorePoint_num_472.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_472.getResult());
                        totalScore += scorePoint_num_472.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_472.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The same prefix pattern and fixed "#,##0" value as the C and E checks,
                        // applied to G4:G37. Keys are cell addresses, so Add cannot collide. Its
                        // catch reuses the 4.7.1 label.
                        ScorePoint scorePoint_num_473 = new ScorePoint("4.7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { Regex regex = new Regex(@"^#,##0[^.]*$"); JObject CellsNumberingFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "G4:G37" }); foreach (KeyValuePair<string, JToken> Cell in CellsNumberingFormat) { if (regex.IsMatch(Cell.Value.ToString())) { values.Add(Cell.Key, "#,##0"); } } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_473.setDescription("“透视分析”工作表中，G列数据格式设置为带千分位的整数");
                        scorePoint_num_473.setSolution(@" ");
                        scorePoint_num_473.setTotalScore(0.5);
                        scorePoint_num_473.setWrongInfoTemplet("当前“透视分析”工作表中的G列格式未设置为带千分位的整数");
                        scorePoint_num_473.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_473.getResult());
                        totalScore += scorePoint_num_473.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_473.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Reads style data for the pivot sheet through GetPivotTableStyle and
                        // writes it to standard output each time the delegate runs. If styleName
                        // is present and is anything but "PivotStyleLight16", Excel's default
                        // pivot style, it is replaced with true. That way every non-default style
                        // gives the same value, while the default keeps its name. All entries are
                        // then copied into values with Add. A null pivotData throws at the
                        // styleName lookup and lands in the catch.
                        ScorePoint scorePoint_num_474 = new ScorePoint("4.7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values) { JObject pivotData = GetPrs.GetPivotTableStyle(ref doc, "透视分析", 1, true, false, false); Console.WriteLine(pivotData); if ((pivotData["styleName"] != null) && (pivotData["styleName"].ToString() != "PivotStyleLight16")) { pivotData["styleName"] = true; } foreach (KeyValuePair<string, JToken> value in pivotData) { values.Add(value.Key, value.Value); } }, CheckPrs.CheckMode.Equal));
                        scorePoint_num_474.setDescription("“透视分析”工作表中，应适当改变透视表样式");
                        // The only point with a non-blank solution text. It also calls
                        // setMarkingMode before setWrongInfoTemplet, the reverse of the order the
                        // other points use.
                        scorePoint_num_474.setSolution("见解析6");
                        scorePoint_num_474.setTotalScore(0.5);
                        scorePoint_num_474.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_num_474.setWrongInfoTemplet("当前“透视分析”表中，透视分析表未适当改变透视表样式");
                        data.Add(scorePoint_num_474.getResult());
                        totalScore += scorePoint_num_474.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_474.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The 统计数据 sheet points each compare one cell's text against the answer
                        // workbook. The value in each description is what the answer cell is
                        // expected to hold. Catch labels in this group run one number ahead of the
                        // ids, so point 5.1 reports as 5.2.
                        ScorePoint scorePoint_num_51 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "C3", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_51.setDescription("“统计数据”工作表中，C3单元格的值应为129533");
                        scorePoint_num_51.setSolution(@" ");
                        scorePoint_num_51.setTotalScore(1);
                        scorePoint_num_51.setWrongInfoTemplet("当前C3单元格的值与参考答案不一致");
                        scorePoint_num_51.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_51.getResult());
                        totalScore += scorePoint_num_51.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_51.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Single cell D3, worth 1 like every point in this group. The ten points
                        // 5.1 to 5.10 together set 10 of the 30 total.
                        ScorePoint scorePoint_num_52 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D3", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_52.setDescription("“统计数据”工作表中，D3单元格的值应为137054");
                        scorePoint_num_52.setSolution(@" ");
                        scorePoint_num_52.setTotalScore(1);
                        scorePoint_num_52.setWrongInfoTemplet("当前D3单元格的值与参考答案不一致");
                        scorePoint_num_52.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_52.getResult());
                        totalScore += scorePoint_num_52.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_52.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // D4 holds a number in the description, unlike C5 to D8, whose expected
                        // text is region names.
                        ScorePoint scorePoint_num_53 = new ScorePoint("5.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D4", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_53.setDescription("“统计数据”工作表中，D4单元格的值应为7521");
                        scorePoint_num_53.setSolution(@" ");
                        scorePoint_num_53.setTotalScore(1);
                        scorePoint_num_53.setWrongInfoTemplet("当前D4单元格的值与参考答案不一致");
                        scorePoint_num_53.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_53.getResult());
                        totalScore += scorePoint_num_53.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_53.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // C5 is expected to hold a region name, so this compares text rather than
                        // a computed number.
                        ScorePoint scorePoint_num_54 = new ScorePoint("5.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "C5", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_54.setDescription("“统计数据”工作表中，C5单元格的值应为“河南省”");
                        scorePoint_num_54.setSolution(@" ");
                        scorePoint_num_54.setTotalScore(1);
                        scorePoint_num_54.setWrongInfoTemplet("当前C5单元格的值与参考答案不一致");
                        scorePoint_num_54.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_54.getResult());
                        totalScore += scorePoint_num_54.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_54.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The counterpart of C5 in column D.
                        ScorePoint scorePoint_num_55 = new ScorePoint("5.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D5", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_55.setDescription("“统计数据”工作表中，D5单元格的值应为“广东省”");
                        scorePoint_num_55.setSolution(@" ");
                        scorePoint_num_55.setTotalScore(1);
                        scorePoint_num_55.setWrongInfoTemplet("当前D5单元格的值与参考答案不一致");
                        scorePoint_num_55.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_55.getResult());
                        totalScore += scorePoint_num_55.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_55.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // C6 and D6 expect the same region name in their descriptions. Each is
                        // still scored as its own point.
                        ScorePoint scorePoint_num_56 = new ScorePoint("5.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "C6", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_56.setDescription("“统计数据”工作表中，C6单元格的值应为“西藏自治区”");
                        scorePoint_num_56.setSolution(@" ");
                        scorePoint_num_56.setTotalScore(1);
                        scorePoint_num_56.setWrongInfoTemplet("当前C6单元格的值与参考答案不一致");
                        scorePoint_num_56.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_56.getResult());
                        totalScore += scorePoint_num_56.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_56.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Checked independently of C6. A match in one of the two cells gives no
                        // credit for the other.
                        ScorePoint scorePoint_num_57 = new ScorePoint("5.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D6", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_57.setDescription("“统计数据”工作表中，D6单元格的值应为“西藏自治区”");
                        scorePoint_num_57.setSolution(@" ");
                        scorePoint_num_57.setTotalScore(1);
                        scorePoint_num_57.setWrongInfoTemplet("当前D6单元格的值与参考答案不一致");
                        scorePoint_num_57.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_57.getResult());
                        totalScore += scorePoint_num_57.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_57.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Single cell D7.
                        ScorePoint scorePoint_num_58 = new ScorePoint("5.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D7", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_58.setDescription("“统计数据”工作表中，D7单元格的值应为“北京市”");
                        scorePoint_num_58.setSolution(@" ");
                        scorePoint_num_58.setTotalScore(1);
                        scorePoint_num_58.setWrongInfoTemplet("当前D7单元格的值与参考答案不一致");
                        scorePoint_num_58.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_58.getResult());
                        totalScore += scorePoint_num_58.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_58.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.9异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Single cell D8.
                        ScorePoint scorePoint_num_59 = new ScorePoint("5.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D8", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_59.setDescription("“统计数据”工作表中，D8单元格的值应为“重庆市”");
                        scorePoint_num_59.setSolution(@" ");
                        scorePoint_num_59.setTotalScore(1);
                        scorePoint_num_59.setWrongInfoTemplet("当前D8单元格的值与参考答案不一致");
                        scorePoint_num_59.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_59.getResult());
                        totalScore += scorePoint_num_59.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_59.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.10异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The last point. It compares D9, which the description expects to hold a
                        // count.
                        ScorePoint scorePoint_num_510 = new ScorePoint("5.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计数据", "D9", CheckPrs.CheckMode.Equal, true));
                        scorePoint_num_510.setDescription("“统计数据”工作表中，D9单元格的值应为“6”");
                        scorePoint_num_510.setSolution(@" ");
                        scorePoint_num_510.setTotalScore(1);
                        scorePoint_num_510.setWrongInfoTemplet("当前D9单元格的值与参考答案不一致");
                        scorePoint_num_510.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_num_510.getResult());
                        totalScore += scorePoint_num_510.getUserScore();
                        foreach (string scorePointFailedInfo in scorePoint_num_510.getWrongInfo())
                        {
                            wrongInfo.Add(scorePointFailedInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.11异常!(" + e.Message + ")");
                    }
                    // Reached once all points have run, because every point catches its own
                    // exceptions. The answer document is closed first, and the field is nulled so
                    // that no later code holds a closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Runs whether or not the answer document opened, so a user document that was
                // opened is always closed here.
                user_doc.Close();
                user_doc = null;
            }
            // "data" is added only when at least one point completed. The key is missing, not an
            // empty array, when the files failed to open or every point threw.
            if (data.Any())
                results.Add("data", data);
            // Present only when OpenDoc reported something.
            if (openDocErrors.Count() > 0)
                results.Add("OpenDocErrors", openDocErrors);
            // Present only when a point failed or threw.
            if (wrongInfo.Count() > 0)
                results.Add("WrongInfo", wrongInfo);
            // Same condition as the "data" check above, so "Count" appears exactly when "data"
            // does and equals the number of completed points.
            if (data.Count > 0)
                results.Add("Count", data.Count);
            // These two keys are always present. "Score" is the plain sum of user scores, for
            // example 29.5 when every point passes except one worth 0.5.
            results.Add("Style", "Table");
            results.Add("Score", totalScore);

            // Returns the instance's own results object, so the caller and this instance share the
            // same JObject.
            return results;

        }
    }
}
