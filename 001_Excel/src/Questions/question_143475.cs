/*
 * Grades one spreadsheet exercise by opening a submitted workbook and a reference workbook and
 * running a fixed sequence of 27 score points against both. Each point gets its comparison result
 * either from a CheckPrs helper or from a lambda that pulls chosen facts out of a document into a
 * JObject. Each point is then configured with texts, a maximum score and a marking mode, and read
 * back for a result entry, an earned score and wrong-info messages, which pile up in the instance
 * fields. Every point runs in its own try block, so an exception in one becomes a message and the
 * rest still run. Two private helpers serve points 7.1 and 8.2 by reducing an autofilter and an
 * advanced-filter output to comparable values. Once the answer and user documents are closed, in
 * that order, Check packs data, errors, messages, count, score and a style tag into one JObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the running state of a grading pass. Check is the only entry point that reads files,
    /// and the two private methods are extractors that Check hands to
    /// CheckPrs.CheckCustomProperties.
    /// </summary>
    class question_143475
    {
        /// <summary>
        /// Response object. Check fills it only after every score point has run and the documents
        /// are closed, then returns it. Keys are added with Add, so a second Check call on the same
        /// instance would hit keys that already exist.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose check and setup finished, in run order. A point that
        /// throws adds nothing here, so its size can be below 27 and becomes the Count field.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Messages from Common.OpenDoc for the user and answer files, kept apart from grading
        /// messages so an unopened file is reported under its own key.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Grading messages in run order: each point's wrong-info lines followed by one line for
        /// each point that threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that completed. The maximums set below add up to 30
        /// across the 27 points: twenty-three at 1, two at 1.5 and two at 2. Check only adds to it
        /// and never resets it.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// File name passed to Common.OpenDoc alongside the path. The answer constant holds the
        /// same name, so both opens pass one name with different paths.
        /// </summary>
        private const string user_file = "ET.xlsx";
        private const string source_file = "ET.xlsx";
        private const string answer_file = "ET.xlsx";
        /// <summary>
        /// user_doc and answer_doc are assigned through ref by Common.OpenDoc, read by every score
        /// point through ref, and closed and set back to null at the end of Check.
        /// </summary>
        private SpreadsheetDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Returns a constant string without touching any file or field.
        /// </summary>
        public String Availability()
        {
            return "available";
        }
        /// <summary>
        /// Only user_file_path and answer_file_path are opened. Score and Style are always in the
        /// result. data, Count, OpenDocErrors and WrongInfo appear only when they have content. If
        /// the user file does not open, no point runs and Score stays where it started, 0 on a
        /// first call.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            SharedStrings sharedStrings = new SharedStrings();
            //打开文档
            List<string> user_file_err = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            foreach (var item in user_file_err) {
                openDocErrors.Add(item);
            }
            // With no user document, the answer file is never opened and no point is scored.
            if (user_doc != null)
            {
                // The answer file is opened only after the user file has opened. If this open
                // fails, the block below is skipped but user_doc is still closed afterwards.
                List<string> answer_file_err = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                foreach (var item in answer_file_err)
                {
                    openDocErrors.Add(item);
                }
                if (answer_doc != null)
                {
                    try
                    {
                        // The check result is an argument of the ScorePoint constructor, so it is
                        // computed first. If CheckPrs throws, control jumps to the catch before
                        // any setter runs and no data entry is added for this point. J2:J503 is
                        // checked in both workbooks with CheckMode.Equal.
                        ScorePoint scorePoint = new ScorePoint("1.1.1",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩表", "J2:J503", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的J2:J503单元格应为总分");
                        scorePoint.setSolution(" ");
                        // Sets this point's maximum. Most points use 1; 4.1.1 and 4.1.2 use 1.5,
                        // and 6.2.1 and 6.3.1 use 2.
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中总分列J2:J503单元格数据错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getResult, getUserScore and getWrongInfo are called only after all the
                        // setters, so they see the maximum and template set above.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        // Wrong-info lines are copied one by one so that all points share one flat
                        // array.
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message pairs a point label with the exception text. Nothing is
                        // added to data or totalScore for a point that throws.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same cell-text comparison as 1.1.1, on the K column over the same rows.
                        ScorePoint scorePoint = new ScorePoint("1.2.1",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩表", "K2:K503", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的K2:K503单元格应为平均分");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中总分列平均列K2:K503单元格数据错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Reads the same K2:K503 range as 1.2.1, but through
                        // CheckCellDecimalDigits, which takes no mode argument. Correct values and
                        // their display format are therefore scored as two separate points.
                        ScorePoint scorePoint = new ScorePoint("1.2.2",
                            CheckPrs.CheckCellDecimalDigits(ref user_doc, ref answer_doc, "成绩表", "K2:K503"));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的K2:K503小数点后应保留2位");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中平均分列K2:K503单元格数值格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only the header row A1:K1 of 成绩排序 is compared.
                        ScorePoint scorePoint = new ScorePoint("2.1.1",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩排序", "A1:K1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩排序”工作表从A1单元格开始，应存在“成绩表”所有内容");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩排序”工作表中A1未包含“成绩表”中的全部内容");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Column D of 成绩排序 is compared row by row against the answer workbook over
                        // rows 2 to 503. A row in a different position changes at least one
                        // compared cell.
                        ScorePoint scorePoint = new ScorePoint("2.2.1",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩排序", "D2:D503", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩排序”工作表应以一、二、三、四、五、六班顺序排序");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩排序”工作表中数据排序错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The lambda takes one document and writes facts about it into values. The
                        // user and answer documents are both passed to CheckCustomProperties with
                        // this single lambda and CheckMode.Equal, so the facts are compared as
                        // JObjects of the same shape.
                        ScorePoint scorePoint = new ScorePoint("3.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // With null-conditional access, pivotTableParts is null when the
                                // sheet is not found, and the check below then leaves values
                                // empty.
                                IEnumerable<PivotTablePart> pivotTableParts = Common.GetWorksheetPart(ref doc, "成绩表")?.PivotTableParts;
                                if (pivotTableParts != null && pivotTableParts.Any())
                                {
                                    foreach (var pivotTable in pivotTableParts)
                                    {
                                        string r = pivotTable.PivotTableDefinition.Location.Reference.ToString();
                                        // This is a substring test on the location reference. For
                                        // example, a table at "A505:H510" matches because its text
                                        // contains A505.
                                        if (pivotTable.PivotTableDefinition.Location.Reference.ToString().Contains("A505"))
                                        {
                                            // The key is the location element's local name and the
                                            // value is the text before the colon, so the example
                                            // stores the key location with A505. The break keeps
                                            // it to one entry; a second Add with the same key
                                            // would throw.
                                            values.Add(pivotTable.PivotTableDefinition.Location.LocalName, r.Split(':').First());
                                            break;
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表A505单元格开始放置数据透视表");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中第一张数据透视表的位置不是A505单元格。");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Collects the column-label fields of the first pivot table located at
                        // A505, by name.
                        ScorePoint scorePoint = new ScorePoint("3.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same search as 3.1. Only the first table whose reference
                                // contains A505 is inspected; other pivot tables on the sheet are
                                // ignored.
                                WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "成绩表");
                                PivotTablePart rightPivotTable = null;
                                if(worksheetPart != null)
                                {
                                    foreach (var pivotTable in worksheetPart.PivotTableParts)
                                    {
                                        if (pivotTable.PivotTableDefinition.Location.Reference.ToString().Contains("A505"))
                                        {
                                            rightPivotTable = pivotTable;
                                            break;
                                        }
                                    }
                                }
                                if (rightPivotTable!=null)
                                {
                                    // Column fields point at cache fields by position, so names
                                    // are taken from the pivot cache definition's CacheField
                                    // elements in element order. A missing cache part leaves this
                                    // null and no names are recorded.
                                    IEnumerable<CacheField> cacheFields  = rightPivotTable.PivotTableCacheDefinitionPart?.PivotCacheDefinition?.CacheFields.Elements<CacheField>();
                                    ColumnFields columnFields = rightPivotTable.PivotTableDefinition?.ColumnFields;
                                    if (columnFields != null)
                                    {
                                        // Each Field element lists one column-label field in
                                        // order.
                                        foreach (Field cf in columnFields.Elements<Field>())
                                        {
                                            // Fields without an index attribute are skipped.
                                            if(cf.Index != null)
                                            {
                                                int index = cf.Index.Value;
                                                if(cacheFields!=null)
                                                {
                                                    // ElementAt throws for a position outside the cache
                                                    // field list, and the outer catch then records the
                                                    // point as an exception.
                                                    CacheField ccf = cacheFields.ElementAt(index);
                                                    if (ccf != null && ccf.Name != null)
                                                    {
                                                        // Uses the indexer instead of Add, so a name seen
                                                        // twice overwrites instead of throwing. The result
                                                        // is a set of names: for example, { 班级: true } when
                                                        // the only column field points at the 班级 cache
                                                        // field.
                                                        values[ccf.Name] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中数据透视表的列标签应为班级");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中第一张数据透视表的列标签不是“班级”字段");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same as 3.2, except the row-label fields of the A505 table are
                        // collected.
                        ScorePoint scorePoint = new ScorePoint("3.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "成绩表");
                                PivotTablePart rightPivotTable = null;
                                if (worksheetPart != null)
                                {
                                    foreach (var pivotTable in worksheetPart.PivotTableParts)
                                    {
                                        if (pivotTable.PivotTableDefinition.Location.Reference.ToString().Contains("A505"))
                                        {
                                            rightPivotTable = pivotTable;
                                            break;
                                        }
                                    }
                                }
                                if (rightPivotTable != null)
                                {
                                    IEnumerable<CacheField> cacheFields = rightPivotTable.PivotTableCacheDefinitionPart?.PivotCacheDefinition?.CacheFields.Elements<CacheField>();
                                    // RowFields replaces ColumnFields. The rest of the lookup, the
                                    // cache-position mapping and the set-of-names output are
                                    // unchanged.
                                    RowFields rowFields = rightPivotTable.PivotTableDefinition?.RowFields;
                                    if (rowFields != null)
                                    {
                                        foreach (Field cf in rowFields.Elements<Field>())
                                        {
                                            if (cf.Index != null)
                                            {
                                                int index = cf.Index.Value;
                                                if (cacheFields != null)
                                                {
                                                    CacheField ccf = cacheFields.ElementAt(index);
                                                    if (ccf != null && ccf.Name != null)
                                                    {
                                                        values[ccf.Name] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中数据透视表的行标签应为性别");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中第一张数据透视表的行标签不是“性别”字段");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "成绩表");
                                PivotTablePart rightPivotTable = null;
                                if (worksheetPart != null)
                                {
                                    foreach (var pivotTable in worksheetPart.PivotTableParts)
                                    {
                                        if (pivotTable.PivotTableDefinition.Location.Reference.ToString().Contains("A505"))
                                        {
                                            rightPivotTable = pivotTable;
                                            break;
                                        }
                                    }
                                }
                                if (rightPivotTable != null)
                                {
                                    IEnumerable<CacheField> cacheFields = rightPivotTable.PivotTableCacheDefinitionPart?.PivotCacheDefinition?.CacheFields.Elements<CacheField>();
                                    // Data fields here are judged by their display name, not
                                    // through the cache.
                                    IEnumerable < DataField > dataFields=rightPivotTable.PivotTableDefinition.DataFields.Elements<DataField>();
                                    for(int i=0; i< dataFields.Count(); i++)
                                    {
                                        DataField dataField = dataFields.ElementAt(i);
                                        int index=int.Parse(dataField.Field.ToString());
                                        // Exact comparison against three count captions: 计数项:性别
                                        // passes, while any other caption or summary function does
                                        // not.
                                        if (dataField.Name.ToString() == "计数项:性别" || dataField.Name.ToString() == "计数项:姓名" || dataField.Name.ToString() == "计数项:学号")
                                        {
                                            // Keys are positions. A single data field named 计数项:姓名
                                            // gives { "0": true }, so user and answer match when
                                            // qualifying fields sit at the same positions, even if
                                            // they count different columns.
                                            values.Add(i.ToString(), true);
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中数据透视表的值字段应为学号、性别或姓名，且为计数项");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中第一张数据透视表的值字段设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same location extraction as 3.1, for the pivot table placed at A512.
                        ScorePoint scorePoint = new ScorePoint("4.1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                IEnumerable<PivotTablePart> pivotTableParts = Common.GetWorksheetPart(ref doc, "成绩表")?.PivotTableParts;
                                if (pivotTableParts != null && pivotTableParts.Any())
                                {
                                    foreach(var pivotTable in pivotTableParts)
                                    {
                                        string r = pivotTable.PivotTableDefinition.Location.Reference.ToString();
                                        if (pivotTable.PivotTableDefinition.Location.Reference.ToString().Contains("A512")){
                                            values.Add(pivotTable.PivotTableDefinition.Location.LocalName, r.Split(':').First());
                                            break;
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表从A512单元格开始放置数据透视表");
                        scorePoint.setSolution(" ");
                        // Worth 1.5, like 4.1.2.
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中第二张数据透视表的位置不是A512单元格");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.1.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // HasValues is true when the JToken returned for chart 1 of the
                                // sheet has any child token. Any reported chart type therefore
                                // yields { chart: true }, and the type itself is not compared.
                                if (GetPrs.GetChartType(ref doc, "成绩表", 1).HasValues)
                                {
                                    values.Add("chart", true);
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中应存在数据透视图");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中不存在数据透视图");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.1.3",
                            CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "成绩表", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中数据透视图的图例应为班级");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中数据透视图的图例设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.1.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Finds the first table whose location contains A512, in the same
                                // way 3.2 finds the A505 one.
                                WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "成绩表");
                                PivotTablePart rightPivotTable = null;
                                if (worksheetPart != null)
                                {
                                    foreach (var pivotTable in worksheetPart.PivotTableParts)
                                    {
                                        if (pivotTable.PivotTableDefinition.Location.Reference.ToString().Contains("A512"))
                                        {
                                            rightPivotTable = pivotTable;
                                            break;
                                        }
                                    }
                                }
                                if(rightPivotTable!=null)
                                {
                                    // Cache field names are read in element order, so a data
                                    // field's position can be turned into a name.
                                    IEnumerable<CacheField> cacheFields = rightPivotTable.PivotTableCacheDefinitionPart?.PivotCacheDefinition?.CacheFields.Elements<CacheField>();
                                    IEnumerable<DataField> dataFields = rightPivotTable.PivotTableDefinition?.DataFields.Elements<DataField>();
                                    if (dataFields != null)
                                    {
                                        foreach(DataField df in dataFields)
                                        {
                                            // Data fields without a Field attribute are skipped.
                                            if(df.Field != null)
                                            {
                                                // The Field attribute holds a cache position as
                                                // text. int.Parse throws on anything that is not a
                                                // number, and the outer catch records that.
                                                int index = int.Parse(df.Field);
                                                if(cacheFields != null)
                                                {
                                                    CacheField ccf = cacheFields.ElementAt(index);
                                                    if(ccf!=null && ccf.Name != null)
                                                    {
                                                        // Only the source field name goes into values; the
                                                        // data field's summary function is not part of what
                                                        // this lambda records. Repeated names collapse into
                                                        // one key.
                                                        values[ccf.Name] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中数据透视表的值字段应为逻辑学，且为平均值");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中第二张数据透视表的值字段不是“逻辑学”。");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.2.1",
                            CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "成绩表", 1, CheckPrs.CheckMode.IsBigThanOrigin,511, 527, 0, 8));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中数据透视图应与A512单元格左上角取齐");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中数据透视图未与A512单元格左上角取齐");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3.1",
                            CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "成绩表", 1, CheckPrs.CheckMode.Equal, false));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中数据透视图的图表标题应为逻辑学成绩分析");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中数据透视图的标题不是“逻辑学成绩分析”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // A missing sheet or a sheet without chart 1 leaves values empty.
                                Worksheet ws = Common.GetWorksheet(ref doc, "成绩表");
                                if (ws != null)
                                {
                                    ChartPart chartPart = Common.GetChartPart(ws, 1);
                                    if (chartPart != null)
                                    {
                                        // First throws when the chart part holds no Chart element;
                                        // the outer catch turns that into an exception message.
                                        DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                                        // With no title, values stays empty, so an untitled user
                                        // chart matches only an untitled answer chart.
                                        if (chart.Title != null)
                                        {
                                            // Descendants searches the whole chart tree, so the
                                            // overlay used is the first in document order, which
                                            // need not be the title's own.
                                            if (chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Overlay>().Any())
                                            {
                                                values.Add("Overlay", chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Overlay>().First().Val.InnerText);
                                            }
                                            else
                                            {
                                                // An empty string marks a titled chart with no
                                                // overlay element at all, keeping it separate from
                                                // both the untitled case and an explicit value.
                                                values.Add("Overlay", "");
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表中数据透视图的图表标题应置于图表上方");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中数据透视图的标题位置未位于“图标上方”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.1",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩表", "L1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的L1单元格应输入名次");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        // The template contains a {userValue} placeholder and is passed to
                        // ScorePoint unchanged.
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中L1单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Formulas and cached values are read from the same range, and
                                // only cells that appear in both are recorded.
                                Newtonsoft.Json.Linq.JObject CellFormulars = GetPrs.GetCellFormula(ref doc, "成绩表", "L2:L503");
                                foreach (var cellValue in GetPrs.GetCellValue(ref doc, "成绩表", "L2:L503", true))
                                {
                                    // Cells without a formula are skipped. For example, a typed-in
                                    // rank in L7 is left out, so the user's map lacks L7 and
                                    // differs from an answer map that has it.
                                    if (CellFormulars[cellValue.Key] != null)
                                    {
                                        // The key is the cell reference and the value is the
                                        // cached cell value.
                                        values.Add(cellValue.Key, cellValue.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的L2:L503应为每个学生的名次（降序）");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中L2:L503单元格设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.1.1",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩表", "M1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的M1单元格应输入综合成绩");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中M1单元格题目为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.1.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                             {
                                 // Formulas and cached values both come from M2:M29.
                                 Newtonsoft.Json.Linq.JObject CellFormulars = GetPrs.GetCellFormula(ref doc, "成绩表", "M2:M29");
                                 Newtonsoft.Json.Linq.JObject CellValues = GetPrs.GetCellValue(ref doc, "成绩表", "M2:M29", true);
                                 // row is meant to follow the sheet row of the current formula
                                 // entry. It starts at 2 and advances once per entry, so it stays
                                 // in step only while every cell from M2 down has a formula and
                                 // the entries come in row order.
                                 int row = 2;
                                 foreach (var cellFormular in CellFormulars)
                                 {
                                     if (CellValues[cellFormular.Key] != null)
                                     {
                                         // Every formula cell that has a cached value is recorded
                                         // under its reference, as text.
                                         values.Add(cellFormular.Key, CellValues[cellFormular.Key].ToString());
                                     }
                                     // Exact text match against the IFS formula rebuilt for this
                                     // row. Row 2 gives
                                     // _xlfn.IFS(K2>=85,"优秀",K2>=60,"及格",TRUE(),"不及格"), where
                                     // _xlfn. is how the file stores the newer IFS function. A
                                     // match plus a cached #NAME? marks a formula whose stored
                                     // result is that error.
                                     if (cellFormular.Value.ToString() == string.Format("_xlfn.IFS(K{0}>=85,\"优秀\",K{1}>=60,\"及格\",TRUE(),\"不及格\")", row, row)
                                         && CellValues[cellFormular.Key] != null && CellValues[cellFormular.Key].ToString() == "#NAME?")
                                     {
                                         // The grade is recomputed from the K cell of the same row
                                         // and replaces the #NAME? value.
                                         foreach (var average in GetPrs.GetCellValue(ref doc, "成绩表", string.Format("K{0}", row), true))
                                         {
                                             try
                                             {
                                                 double score = double.Parse(average.Value.ToString());
                                                 // The thresholds mirror the formula's >= tests: 86
                                                 // gives 优秀, exactly 60 gives 及格, and 59.5 gives 不及格.
                                                 if (score >= 85)
                                                 {
                                                     values[cellFormular.Key] = "优秀";
                                                 }
                                                 else if (score >= 60)
                                                 {
                                                     values[cellFormular.Key] = "及格";
                                                 }
                                                 else
                                                 {
                                                     values[cellFormular.Key] = "不及格";
                                                 }
                                             }
                                             catch
                                             {
                                                 // If the K value does not parse as a number, the
                                                 // loop stops and the cell keeps its #NAME? value.
                                                 break;
                                             }
                                         }
                                     }
                                     row++;
                                 }
                             }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的M2:M503应为每个学生的综合成绩");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中M2:M503单元格设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Both the formula map and the value map are keyed by cell
                                // reference, so CellFormulars[key] tells whether P5 holds a
                                // formula.
                                Newtonsoft.Json.Linq.JObject CellFormulars = GetPrs.GetCellFormula(ref doc, "成绩表", "P5");
                                // Prints the formula map to the console; this has no effect on
                                // grading.
                                Console.WriteLine(CellFormulars);
                                foreach(var cellValue in GetPrs.GetCellValue(ref doc, "成绩表", "P5", true))
                                {
                                    if(CellFormulars[cellValue.Key] != null)
                                    {
                                        values.Add(cellValue.Key, cellValue.Value);
                                        // When the formula text is exactly this COUNTIFS, the
                                        // cached result is replaced by the fixed text "24". That
                                        // exact formula then scores whatever value was saved with
                                        // it, while any other formula keeps its cached value.
                                        // Extra spaces or a different range break the match.
                                        if (CellFormulars[cellValue.Key].ToString() == "COUNTIFS(C2:C503,\"男\",M2:M503,\"优秀\")")
                                        {
                                            values[cellValue.Key] = "24";
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的P5单元格应计算综合成绩为优秀的男生人数");
                        scorePoint.setSolution(" ");
                        // Worth 2, like 6.3.1.
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中P5单元格值为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getUserData is empty when P5 has no formula, because the lambda records
                        // formula cells only. The template is swapped before getResult and
                        // getWrongInfo are read, so the no-formula message is the one used.
                        if (!scorePoint.getUserData().HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中P5单元格未引用公式");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.3.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same pattern as 6.2.1, applied to P6 and the female count.
                                Newtonsoft.Json.Linq.JObject CellFormulars = GetPrs.GetCellFormula(ref doc, "成绩表", "P6");
                                foreach (var cellValue in GetPrs.GetCellValue(ref doc, "成绩表", "P6", true))
                                {
                                    if (CellFormulars[cellValue.Key] != null)
                                    {
                                        values.Add(cellValue.Key, cellValue.Value);
                                        if (CellFormulars[cellValue.Key].ToString() == "COUNTIFS(C2:C503,\"女\",M2:M503,\"优秀\")")
                                        {
                                            // An exact match with the 女 COUNTIFS is replaced by
                                            // the fixed text "15". A different formula keeps its
                                            // cached value.
                                            values[cellValue.Key] = "15";
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表的P6单元格应计算综合成绩为优秀的女生人数");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中P6单元格值为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // An empty user map means P6 has no formula, and the template changes to
                        // say so before the result is read.
                        if (!scorePoint.getUserData().HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中P6单元格未引用公式");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // All extraction for this point happens in filter, which reads the
                                // autofilter of 成绩表 in whichever document it receives.
                                filter(ref doc, ref values);
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩表”工作表应筛选出平均分在80~90分之间（含本值），且班级为二班的男生");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩表”工作表中自动筛选条件设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩筛选", "A1:B3", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩筛选”工作表前5行应存在高级筛选条件，且从A1单元格开始");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩筛选”工作表中条件区域数据设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Takes the sheet name as a parameter. resultAdvancedFilter
                                // chooses one of two reading strategies based on the sheet's
                                // stored dimension.
                                resultAdvancedFilter(ref doc, ref values,"成绩筛选");
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩筛选”工作表应筛选出二班和六班的高等数学成绩≥95分的所有学生");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩筛选”工作表中条件区域数据引用设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("9.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Cells in C1:C510 of 成绩汇总 are scanned for subtotal labels.
                                Newtonsoft.Json.Linq.JObject CellValues = GetPrs.GetCellValue(ref doc, "成绩汇总", "C1:C510", true);
                                ArrayList CellIdsShowY = new ArrayList();
                                foreach (var cellValue in CellValues)
                                {
                                    // A row counts when its C text contains 平均值 together with 男 or
                                    // 女, for example a label made of 男 and 平均值. A label without
                                    // gender text is skipped.
                                    if(cellValue.Value.ToString().Contains("平均值"))
                                    {
                                        if (cellValue.Value.ToString().Contains("男") || cellValue.Value.ToString().Contains("女"))
                                        {
                                            // The regex "[C]" deletes every C character from the
                                            // reference, turning C268 into 268, the row number.
                                            CellIdsShowY.Add(System.Text.RegularExpressions.Regex.Replace(cellValue.Key.ToString(), "[C]", ""));
                                        }
                                    }
                                }
                                foreach(string Y in CellIdsShowY)
                                {
                                    // Reads C to H of each selected row and sets every cell text
                                    // as a key with value true. The comparison is on the set of
                                    // distinct texts, averages included as text, and equal texts
                                    // collapse into one key.
                                    foreach (var cellValue in GetPrs.GetCellValue(ref doc, "成绩汇总", "C" + Y + ":H" + Y, true))
                                    {
                                        values[cellValue.Value.ToString()] = true;
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩汇总”工作表应分类汇总，分类字段为性别，汇总方式为平均值，高等数学和应用文写作为汇总项");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩汇总”工作表中分类汇总设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("9.2",
                            CheckPrs.CheckHiddenRow(ref user_doc, ref answer_doc, "成绩汇总", 2, 267,CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("ET.xlsx中，“成绩汇总”工作表的分类汇总结果最终显示级别应为2");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“成绩汇总”工作表中分类汇总分析显示级别不是“2”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }

                    // The answer document is closed before the user document, and both fields are
                    // set to null so no document opened by this call stays referenced.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Runs whether or not the answer document opened, because it sits outside the
                // answer_doc block.
                user_doc.Close();
                user_doc = null;
            }
                

            // data and Count are added only when at least one point produced a result.
            if (data.Any())
            {
                results.Add("data", data);
            }
            // Open errors appear only when OpenDoc reported something, even if grading went on.
            if(openDocErrors.Count()>0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Count()>0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if(data.Count>0)
            {
                results.Add("Count", data.Count);
            }
            // Score and Style are added unconditionally. Score is the running total, and Style is
            // the fixed text Table.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

        /*
         * 查询筛选条件
         */
        private void filter(ref SpreadsheetDocument doc,ref JObject values)
        {
            // A missing sheet or a sheet without an autoFilter makes every lookup below null, and
            // values stays empty.
            Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩表");
            AutoFilter autoFilter = worksheet?.Elements<AutoFilter>().FirstOrDefault();
            // In an autoFilter, colId counts from zero within the filter range. With a range
            // starting at column A, ids 2, 3 and 10 are columns C, D and K.
            FilterColumn fc2 = autoFilter?.Elements<FilterColumn>().Where((FilterColumn fc) => { return (fc.ColumnId == 2); }).FirstOrDefault();
            if (fc2 != null)
            {
                // List-style filter values are joined with no separator, so ticking only 男 yields
                // "男".
                var filters = fc2.Descendants<Filter>();
                string filterCondition = "";
                foreach (var filter in filters)
                {
                    filterCondition += filter.Val;
                }
                // Custom filters add "and" plus the text of the and attribute, then each operator
                // and value in element order.
                CustomFilters customFilters = fc2.CustomFilters;
                if (customFilters != null)
                {
                    if (customFilters.And != null)
                    {
                        filterCondition += "and" + customFilters.And;
                    }
                    foreach (var customFilter in customFilters.Elements<CustomFilter>())
                    {
                        if (customFilter.Operator != null)
                        {
                            filterCondition += customFilter.Operator;
                        }
                        if (customFilter.Val != null)
                        {
                            filterCondition += customFilter.Val;
                        }
                    }
                }
                // Accepts both the plain list value and a custom filter with an explicit equal
                // operator, and stores the same canonical 男 for either. A user file encoded either
                // way then matches the answer. Any other condition is stored as false.
                if (filterCondition.Equals("男") || filterCondition.Equals("equal男"))
                {
                    values.Add(fc2.ColumnId, "男");
                }
                else
                {
                    values.Add(fc2.ColumnId, false);
                }
            }

            // Same rule for colId 3, which must select 二班.
            FilterColumn fc3 = autoFilter?.Elements<FilterColumn>().Where((FilterColumn fc) => { return (fc.ColumnId == 3); }).FirstOrDefault();
            if (fc3 != null)
            {
                var filters = fc3.Descendants<Filter>();
                string filterCondition = "";
                foreach (var filter in filters)
                {
                    filterCondition += filter.Val;
                }
                CustomFilters customFilters = fc3.CustomFilters;
                if (customFilters != null)
                {
                    if (customFilters.And != null)
                    {
                        filterCondition += "and" + customFilters.And;
                    }
                    foreach (var customFilter in customFilters.Elements<CustomFilter>())
                    {
                        if (customFilter.Operator != null)
                        {
                            filterCondition += customFilter.Operator;
                        }
                        if (customFilter.Val != null)
                        {
                            filterCondition += customFilter.Val;
                        }
                    }
                }
                if (filterCondition.Equals("二班") || filterCondition.Equals("equal二班"))
                {
                    values.Add(fc3.ColumnId, "二班");
                }
                else
                {
                    values.Add(fc3.ColumnId, false);
                }
            }

            // colId 10 must hold the range from 80 to 90.
            FilterColumn fc10 = autoFilter?.Elements<FilterColumn>().Where((FilterColumn fc) => { return (fc.ColumnId == 10); }).FirstOrDefault();
            if (fc10 != null)
            {
                var filters = fc10.Descendants<Filter>();
                string filterCondition = "";
                foreach (var filter in filters)
                {
                    filterCondition += filter.Val;
                }
                CustomFilters customFilters = fc10.CustomFilters;
                if (customFilters != null)
                {
                    if (customFilters.And != null)
                    {
                        filterCondition += "and" + customFilters.And;
                    }
                    foreach (var customFilter in customFilters.Elements<CustomFilter>())
                    {
                        if (customFilter.Operator != null)
                        {
                            filterCondition += customFilter.Operator;
                        }
                        if (customFilter.Val != null)
                        {
                            // Example: and=1 with a greaterThanOrEqual 80 filter followed by
                            // lessThanOrEqual 90 builds and1greaterThanOrEqual80lessThanOrEqual90.
                            filterCondition += customFilter.Val;
                        }
                    }
                }
                // Console output only.
                Console.WriteLine(filterCondition);
                // Three encodings are accepted: both orders of the custom pair and one fixed
                // concatenation of ticked list values. Each is stored as the same canonical string
                // so it compares equal to the answer.
                if (filterCondition.Equals("and1greaterThanOrEqual80lessThanOrEqual90") || filterCondition.Equals("and1lessThanOrEqual90greaterThanOrEqual80") ||
                    filterCondition.Equals("80.0081.8082.2082.5083.2083.3084.4085.3090.00"))
                {
                    values.Add(fc10.ColumnId, "and1greaterThanOrEqual80lessThanOrEqual90");
                }
                else
                {
                    // A filter on column 10 with any other condition is stored as false, which
                    // differs from the canonical string.
                    values.Add(fc10.ColumnId, false);
                }                
            }
        }

        ///<summary>
        ///查询高级筛选的结果
        /// </summary>
        private void resultAdvancedFilter(ref SpreadsheetDocument doc,ref JObject values,string workSheetName)
        {
            // Collects the visible text produced by an advanced filter, chosen by the stored sheet
            // dimension. Keys are numbered text0, text1 and so on in the order cells are met, so
            // the comparison is positional: one extra or missing cell shifts every later key. A
            // missing sheet or dimension records filter as false.
            Worksheet worksheet = Common.GetWorksheet(ref doc, workSheetName);
            if (worksheet != null)
            {

                // In this branch the rows of the sheet are read directly and hidden rows are
                // skipped.
                if (worksheet.SheetDimension?.Reference != null &&worksheet.SheetDimension?.Reference== "A1:I508")
                {
                    //按行遍历
                    IEnumerable<Row> rows = worksheet.Descendants<Row>();
                    // Numbers the keys. It is shared across all rows, so numbering runs on without
                    // a break from row to row.
                    int count = 0;
                    foreach (Row row in rows)
                    {
                        uint rowIndex = row.RowIndex;
                        // Rows 1 to 5 are skipped, which keeps the criteria block out. A row
                        // passes only when it has no hidden attribute at all: with any value,
                        // false included, the expression is a non-null string.
                        if (rowIndex >= 6 && row.Hidden?.Value.ToString() == null)
                        {
                            foreach (Cell c in row.Elements<Cell>())
                            {
                                if (c != null && c.CellValue != null)
                                {
                                    string result = c.CellValue.Text;
                                    // A shared-string cell stores an index in CellValue. The index
                                    // is parsed and resolved through Common.GetSharedStrings.
                                    if (c.DataType != null && c.DataType == CellValues.SharedString)
                                    {
                                        result = Common.GetSharedStrings(ref doc, int.Parse(result));
                                    }
                                    if (result != null)
                                    {
                                        // Each non-null text takes the next number, for example
                                        // text0 for the first visible cell in row 6.
                                        values.Add("text" + count.ToString(), result.ToString());
                                        count++;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (worksheet.SheetDimension?.Reference != null && worksheet.SheetDimension?.Reference != "A1:I508")
                {
                    // Otherwise every reference inside the stored dimension is visited, and only
                    // cells outside A1:I508 are collected.
                    String sheetDimension = worksheet.SheetDimension?.Reference.ToString();
                    String actualDimension = "A1:I508";
                    int count = 0;
                    foreach (String cellReference in Common.GetCellReferences(sheetDimension))
                    {
                        // Cells are looked up one reference at a time, and references with no cell
                        // or no value are skipped by the null check.
                        Cell c = Common.GetCell(ref worksheet, cellReference.ToString());
                        if (c != null && c.CellValue != null)
                        {
                            string result = c.CellValue.Text;

                            if (c.DataType != null && c.DataType == CellValues.SharedString)
                            {
                                result = Common.GetSharedStrings(ref doc, int.Parse(result));
                            }
                            if (result != null)
                            {
                                string cellId = c.CellReference.ToString();
                                // Example: with a dimension of A1:T508, K3 lies outside A1:I508
                                // and is recorded, while I3 is not.
                                if (!Common.isInRange(actualDimension.ToString(), cellId))
                                {
                                    values.Add("text" + count.ToString(), result.ToString());
                                    count++;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No dimension element: filter is recorded as false, which matches only an
                    // answer document that also lacks one.
                    values.Add("filter", false);
                }
            }
            else
            {
                // Sheet not found: recorded the same way as a missing dimension.
                values.Add("filter", false);
            }
        }
    }
}
