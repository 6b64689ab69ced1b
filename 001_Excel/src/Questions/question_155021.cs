/*
 * Grades a submitted workbook against a reference answer workbook and returns the outcome as one
 * JSON object. Check opens the user workbook and, only if that worked, the answer workbook. It
 * then runs a fixed sequence of scoring points, each in its own try block, that read merges,
 * alignment, formulas, number formats, conditional formats, charts and cell values through the
 * Common, GetPrs and CheckPrs helpers. Each point is wrapped in a ScorePoint whose result, earned
 * score and messages are appended to instance fields shared by the whole run. Finally both
 * documents are closed, and the collected arrays, the summed score and a fixed style tag are
 * packed into the returned object.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Excel.Questions
{
    /// <summary>
    /// One instance serves one Check call. The accumulating fields below are never reset, so a
    /// second call would append to the same arrays and then try to add keys that results already
    /// holds, which Newtonsoft's JObject.Add rejects by throwing an ArgumentException.
    /// </summary>
    class question_155021
    {

        /// <summary>
        /// Running sum of getUserScore from each scoring point whose try block finishes; a point
        /// that throws adds nothing. The weights passed to setTotalScore add up to 19.5: 12.7 in
        /// the first region, 3.6 in the second and 3.2 in the third.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Response object, written only at the end of Check. The keys data, OpenDocErrors,
        /// WrongInfo and Count appear only when their source is non-empty, while Score and Style
        /// are added on every call, so a run where nothing opened still returns a Score of 0.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Receives one getResult entry per completed scoring point, in the order the points run. A
        /// point that throws before reaching Data.Add leaves no entry, so the length of this array
        /// can be smaller than the number of points.
        /// </summary>
        JArray Data = new JArray();
        /// <summary>
        /// Messages yielded by Common.OpenDoc for the user and answer workbooks, in that order. It
        /// stays empty when both opens report nothing, and then the OpenDocErrors key is left out
        /// of results.
        /// </summary>
        JArray OpenDocErrors = new JArray();
        /// <summary>
        /// Mixes two kinds of text: grading feedback from getWrongInfo and, from the catch blocks,
        /// a fixed label followed by the exception message in parentheses. Both kinds land here in
        /// the order the points run.
        /// </summary>
        JArray WrongInfo = new JArray();
        /// <summary>
        /// File names given to Common.OpenDoc as its second argument, next to each caller-supplied
        /// path; all three constants hold the same value.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Document handles passed by ref to OpenDoc and to every CheckPrs and GetPrs call, so
        /// those helpers can assign or read the same fields. After OpenDoc, a null field is treated
        /// as a document that did not open. Check closes both non-null handles and sets them back
        /// to null before returning.
        /// </summary>
        SpreadsheetDocument user_doc = null, source_doc = null, answer_doc = null;

        /// <summary>
        /// Returns the constant "available"; it reads no fields and opens no files, so its answer
        /// does not depend on any earlier call.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Takes a path for each of the user, source and answer workbooks; the source path is
        /// received but never opened here. Control runs in three stages: open, grade, close.
        /// Grading happens only when both the user and answer documents opened. Each scoring point
        /// runs whatever its earlier neighbours did, because every point catches its own
        /// exceptions. The returned JObject is the results field itself, so it carries everything
        /// collected during this call.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings sharedStrings = new SharedStrings();
            //Check answer
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc)) { OpenDocErrors.Add(error); }

            // The answer workbook is opened only after the user workbook opened. If the submission
            // cannot be opened, answer_doc stays null, the grading block below is skipped, and
            // only the user's open errors are reported.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) { OpenDocErrors.Add(error); }
            }

            // Every scoring point reads both documents, so grading needs both. With either one
            // null, no ScorePoint is built, Data stays empty, and the response carries
            // OpenDocErrors (if any), Score 0 and Style "Table", with no data or Count key.
            if (user_doc != null && answer_doc != null)
            {
                #region 表格处理/03工资表
                //1.1 “人员情况统计表”工作表中，A1:G1应合并为一个单元格
                try
                {
                    // CheckCellMerged compares the merged state of A1:G1 on sheet 人员情况统计表 between
                    // the two documents in Equal mode. Its result becomes the data of point "1.1",
                    // which the setters below then configure.
                    ScorePoint p = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "人员情况统计表", "A1:G1", CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，A1:G1应合并为一个单元格");
                    p.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”表标题行A1:G1单元格未合并");
                    // Every scoring point in this method uses this same marking mode, so the
                    // marking rule is uniform across all 35 points.
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The three reads come after every setter on p. Moving them above the setters
                    // would read the point before its weight, description and wrong-info template
                    // are in place.
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    // Any exception in this point, such as a missing part or an index outside a
                    // list, becomes one WrongInfo line. Nothing reaches Data or totalScore for the
                    // point, and control falls through to the next point.
                    WrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                }
                //1.2 “人员情况统计表”工作表中，A1:G1内容应居中对齐
                try
                {
                    // CheckCustomProperties is given both documents and a delegate. The delegate
                    // reads only the document it is handed and records its findings as keys in
                    // values, so the same code serves either workbook, and the keys it writes are
                    // the properties compared under CheckMode.Equal.
                    ScorePoint p = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                         delegate (ref SpreadsheetDocument doc, ref JObject values)
                         {
                             // Despite its name, this value is used as a worksheet element: it is
                             // handed to GetCell here, and later points call Elements on it. A
                             // null result means the sheet 人员情况统计表 was not found, and values is
                             // then left empty.
                             var worksheetPart = Common.GetWorksheet(ref doc, "人员情况统计表");
                             if (worksheetPart != null)
                             {
                                 // Expands the range text into individual references. Each
                                 // reference gets exactly one key below, so the number of recorded
                                 // properties equals the number of references returned, seven if
                                 // A1:G1 is expanded cell by cell.
                                 List<string> refs = Common.GetCellReferences("A1:G1");
                                 foreach (var cellref in refs)
                                 {
                                     // Fallback recorded when the cell does not exist, has no
                                     // style index, or its format has no horizontal alignment. An
                                     // unstyled B1 therefore yields "B1": "none" instead of being
                                     // skipped, so both documents produce a key for every
                                     // reference.
                                     string alignValue = "none";
                                     var cell = Common.GetCell(ref worksheetPart, cellref);
                                     if (cell != null && cell.StyleIndex != null)
                                     {
                                         // StyleIndex is a zero-based position in the stylesheet's
                                         // CellFormats list: a cell with s="4" reads the fifth
                                         // CellFormat. An index past the end makes ElementAt
                                         // throw. A workbook without a styles part fails on this
                                         // property chain with a null reference. Either way the
                                         // catch reports point 1.2 as an exception.
                                         int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                         var cellformat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                                         if (cellformat != null && cellformat.Alignment != null && cellformat.Alignment.Horizontal != null)
                                         {
                                             // Takes the text form of the horizontal attribute,
                                             // for example "center", so the comparison is on the
                                             // attribute value as written rather than on how the
                                             // cell looks.
                                             alignValue = cellformat.Alignment.Horizontal.ToString();
                                         }
                                     }
                                     // JObject.Add throws on a repeated key, so each reference
                                     // must appear only once in refs.
                                     values.Add(cellref, alignValue);
                                 }
                             }
                         }, CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，A1:G1内容应居中对齐");
                    p.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”表标题行A1:G1单元格未居中对齐");

                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                }
                //1.3 “人员情况统计表”工作表中，基础工资（元）列应使用VLOOKUP函数且结果正确
                try
                {
                    // Like the alignment point, this delegate records properties only for cells
                    // that pass a test. Here a cell counts only if its formula text contains
                    // VLOOKUP, and only its value is stored.
                    var p = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Two parallel lookups over E3:E32: computed values and formula text,
                            // both keyed by cell reference. The loop walks the values and uses
                            // each key to look up the matching formula.
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "E3:E32", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "E3:E32");
                            foreach (var v in cellvalues)
                            {
                                // JObject's string indexer returns null for an absent key, so a
                                // cell with no stored formula drops out here. The test is a
                                // case-sensitive substring match. A cell that holds a typed number
                                // instead of a formula is left out of values entirely; it is not
                                // recorded with a failing flag.
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("VLOOKUP"))
                                {
                                    // The stored property is the value from GetCellValue, not the
                                    // formula. Once a cell passes the VLOOKUP filter, its recorded
                                    // value is what the comparison sees.
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，基础工资（元）列应使用VLOOKUP函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(1);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，“基础工资”列未利用VLOOKUP函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                }
                //1.4 “人员情况统计表”工作表中，工资合计（元）列应使用SUM函数且结果正确
                try
                {
                    var p = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same pattern as the previous point, over G3:G30. The filter is a
                            // substring test, so any formula text containing the letters SUM
                            // passes, for example SUM(C3:F3), and so do calls whose names merely
                            // begin with SUM.
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "G3:G30", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "G3:G30");
                            foreach (var v in cellvalues)
                            {
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("SUM"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，工资合计（元）列应使用SUM函数且结果正确");
                    p.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                    p.setTotalScore(0.6);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，工资合计列未使用SUM函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                }
                //1.5 “人员情况统计表”中，“工资合计（元）”列数据为数值型
                try
                {
                    var p = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Collects the number-format code of every cell in G3:G30, keyed by
                            // reference. The helper takes an array of ranges, so several blocks
                            // could be checked in one call.
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "G3:G30" });
                            // Writes the collected format codes to standard output as a side
                            // effect; the grading result does not depend on it.
                            Console.WriteLine(numberingvalue);
                            foreach (var v in numberingvalue)
                            {
                                // A code passes when it has no decimal point and contains at least
                                // one zero. Traced: "0" passes; "#,##0" passes; "0.00" fails on
                                // the dot; "General" fails for lack of a zero. Only passing cells
                                // are added, so a failing cell leaves no key rather than a false
                                // one.
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    // The recorded value is the constant true. The comparison
                                    // therefore sees which cells passed the format test, not which
                                    // format code each cell uses.
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，工资合计（元）列数据应为数值型，保留小数点后0位");
                    p.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，“工资合计”列格式设置错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                }
                //1.6  “人员情况统计表”工作表中，K7单元格应使用COUNTIFS函数且结果正确
                try
                {
                    // Reads value and formula for the single cell K7. Each JObject holds at most
                    // one key, so values ends with either one entry or none.
                    var p = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "K7", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "K7");
                            foreach (var v in cellvalues)
                            {
                                // Both COUNTIF( and COUNTIFS( contain this text, so either
                                // function satisfies the filter; the description asks for
                                // COUNTIFS.
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("COUNTIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    // The target count named in this description (4) appears nowhere else in the
                    // code. The delegate only records K7's value when the formula passes the
                    // filter.
                    p.setDescription("“人员情况统计表”工作表中，K7单元格应使用COUNTIFS函数且结果为4");
                    p.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                    p.setTotalScore(0.8);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K7单元格未使用COUNTIFS函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                }
                //1.7 “人员情况统计表”工作表中，K8单元格应使用COUNTIFS函数且结果正确
                try
                {
                    var p = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same single-cell pattern for K8. Points 1.6 to 1.8 differ only in
                            // the cell reference, the description and the template; each carries a
                            // weight of 0.8.
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "K8", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "K8");
                            foreach (var v in cellvalues)
                            {
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("COUNTIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K8单元格应使用COUNTIFS函数且结果为12");
                    p.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                    p.setTotalScore(0.8);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K8单元格未使用COUNTIFS函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                }
                //1.8 “人员情况统计表”工作表中，K9单元格应使用COUNTIFS函数且结果正确
                try
                {
                    var p = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same single-cell pattern for K9. The number 11 in the description
                            // below is likewise not used by the code.
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "K9", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "K9");
                            foreach (var v in cellvalues)
                            {
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("COUNTIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K9单元格应使用COUNTIFS函数且结果为11");
                    p.setSolution("");
                    p.setTotalScore(0.8);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K9单元格未使用COUNTIFS函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                }
                //1.9 “人员情况统计表”工作表中，J14单元格应使用AVERAGEIF函数且结果正确
                try
                {
                    var p = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads J14, the first of eight cells (J14:J17 and K14:K17) that are
                            // each checked twice: once for an AVERAGEIF formula with its value,
                            // and once for a number format without decimals.
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "J14", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "J14");
                            foreach (var v in cellvalues)
                            {
                                // AVERAGEIF( and AVERAGEIFS( both contain this text, so either
                                // function lets the cell's value through.
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，J14单元格应使用AVERAGEIF函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，J14单元格未使用AVERAGEIF函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                }
                // Point 1.10 is the format half of the J14 pair. It uses the same no-dot, has-zero
                // rule as the G column, here on one cell, so values holds at most the key J14 with
                // the value true.
                try
                {
                    var p = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // A single-element range array; the returned object is keyed by cell
                            // reference, so only J14 can appear in it.
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "J14" });
                            foreach (var v in numberingvalue)
                            {
                                // Traced for J14: a code of "0" records J14 as true; "0.0" records
                                // nothing, so the user side has no key for that cell.
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，J14单元格数据格式应为数值型，保留小数点后0位");
                    p.setSolution("");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，J14单元格格式错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                }
                //1.11 “人员情况统计表”工作表中，J15单元格应使用AVERAGEIF函数且结果正确
                try
                {
                    // J15 formula check, the second of the J-column pairs; the structure is the
                    // same as for J14, only the reference changes.
                    var p = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "J15", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "J15");
                            foreach (var v in cellvalues)
                            {
                                // A formula missing AVERAGEIF means J15 contributes no key, so the
                                // value is never looked at in that case.
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，J15单元格应使用AVERAGEIF函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，J15单元格未使用AVERAGEIF函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                }
                //1.12 “人员情况统计表”工作表中，J15单元格数据格式应为数值型，保留小数点后0位
                try
                {
                    // J15 format check. Weight 0.3, against 0.5 for the formula half of the pair.
                    var p = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "J15" });
                            foreach (var v in numberingvalue)
                            {
                                // The same format rule: for example "#,##0" gives J15 = true,
                                // while "#,##0.00" gives no key.
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，J15单元格数据格式应为数值型，保留小数点后0位");
                    p.setSolution("");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，J15单元格格式错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                }
                //1.13 “人员情况统计表”工作表中，J16单元格应使用AVERAGEIF函数且结果正确
                try
                {
                    // J16 formula check, third of the J-column pairs.
                    var p = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "J16", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "J16");
                            foreach (var v in cellvalues)
                            {
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，J16单元格应使用AVERAGEIF函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，J16单元格未使用AVERAGEIF函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                }
                //1.14 “人员情况统计表”工作表中，J16单元格数据格式应为数值型，保留小数点后0位
                try
                {
                    // J16 format check; values gets at most one key, J16.
                    var p = new ScorePoint("1.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "J16" });
                            foreach (var v in numberingvalue)
                            {
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，J16单元格数据格式应为数值型，保留小数点后0位");
                    p.setSolution("");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，J16单元格格式错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                }
                //1.15 “人员情况统计表”工作表中，J17单元格应使用AVERAGEIF函数且结果正确
                try
                {
                    // J17 formula check, last of the J-column pairs.
                    var p = new ScorePoint("1.15", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "J17", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "J17");
                            foreach (var v in cellvalues)
                            {
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，J17单元格应使用AVERAGEIF函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，J17单元格未使用AVERAGEIF函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                }
                //1.16 “人员情况统计表”工作表中，J17单元格数据格式应为数值型，保留小数点后0位
                try
                {
                    // J17 format check, closing the J column before the same pair of checks
                    // repeats for K14:K17.
                    var p = new ScorePoint("1.16", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "J17" });
                            foreach (var v in numberingvalue)
                            {
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，J17单元格数据格式应为数值型，保留小数点后0位");
                    p.setSolution("");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，J17单元格格式错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                }
                //1.17 “人员情况统计表”工作表中，K14单元格应使用AVERAGEIF函数且结果正确
                try
                {
                    // K14 formula check, the first of the K-column pairs.
                    var p = new ScorePoint("1.17", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "K14", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "K14");
                            foreach (var v in cellvalues)
                            {
                                // Substring filter as in the J column. A cell whose stored formula
                                // does not contain AVERAGEIF is omitted.
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K14单元格应使用AVERAGEIF函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K14单元格未使用AVERAGEIF函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                }
                //1.18 “人员情况统计表”工作表中，K14单元格数据格式应为数值型，保留小数点后0位
                try
                {
                    // K14 format check.
                    var p = new ScorePoint("1.18", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "K14" });
                            foreach (var v in numberingvalue)
                            {
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K14单元格数据格式应为数值型，保留小数点后0位");
                    p.setSolution("");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K14单元格格式错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                }
                //1.19 “人员情况统计表”工作表中，K15单元格应使用AVERAGEIF函数且结果正确
                try
                {
                    // K15 formula check.
                    var p = new ScorePoint("1.19", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "K15", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "K15");
                            foreach (var v in cellvalues)
                            {
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K15单元格应使用AVERAGEIF函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K15单元格未使用AVERAGEIF函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                }
                //1.20 “人员情况统计表”工作表中，K15单元格数据格式应为数值型，保留小数点后0位
                try
                {
                    // K15 format check.
                    var p = new ScorePoint("1.20", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "K15" });
                            foreach (var v in numberingvalue)
                            {
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K15单元格数据格式应为数值型，保留小数点后0位");
                    p.setSolution("");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K15单元格格式错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                }
                //1.21 “人员情况统计表”工作表中，K16单元格应使用AVERAGEIF函数且结果正确
                try
                {
                    // K16 formula check.
                    var p = new ScorePoint("1.21", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "K16", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "K16");
                            foreach (var v in cellvalues)
                            {
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K16单元格应使用AVERAGEIF函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K16单元格未使用AVERAGEIF函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                }
                //1.22 “人员情况统计表”工作表中，K16单元格数据格式应为数值型，保留小数点后0位
                try
                {
                    // K16 format check.
                    var p = new ScorePoint("1.22", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "K16" });
                            foreach (var v in numberingvalue)
                            {
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K16单元格数据格式应为数值型，保留小数点后0位");
                    p.setSolution("");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K16单元格格式错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                }
                //1.23 “人员情况统计表”工作表中，K17单元格应使用AVERAGEIF函数且结果正确
                try
                {
                    // K17 formula check, the last of the eight AVERAGEIF cells.
                    var p = new ScorePoint("1.23", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "人员情况统计表", "K17", true);
                            JObject cellformulars = GetPrs.GetCellFormula(ref doc, "人员情况统计表", "K17");
                            foreach (var v in cellvalues)
                            {
                                if (cellformulars[v.Key] != null && (cellformulars[v.Key]).ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K17单元格应使用AVERAGEIF函数且结果正确");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K17单元格未使用AVERAGEIF函数或计算结果错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                }
                //1.24 “人员情况统计表”工作表中，K17单元格数据格式应为数值型，保留小数点后0位
                try
                {
                    // K17 format check, the last of the eight format points; together those eight
                    // points carry 8 × 0.3 = 2.4 of the total.
                    var p = new ScorePoint("1.24", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject numberingvalue = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员情况统计表", new string[] { "K17" });
                            foreach (var v in numberingvalue)
                            {
                                if (!v.Value.ToString().Contains(".") && v.Value.ToString().Contains("0"))// "0" "\\¤#,##0;[Red]\\(\\¤#,##0\\)"
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，K17单元格数据格式应为数值型，保留小数点后0位");
                    p.setSolution("");
                    p.setTotalScore(0.3);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中，K17单元格格式错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                }
                //1.25 应利用条件格式将“工资合计（元）”列前10%项设置为“浅红填充色深红色文本”
                try
                {
                    // Extracts the properties of one top-10% conditional-formatting rule and its
                    // differential format into values, under fixed key names. Absent attributes
                    // simply leave their keys out, so the two documents are compared on whichever
                    // keys each one produces.
                    var p = new ScorePoint("1.25", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheet(ref doc, "人员情况统计表");
                            if (worksheetPart != null)
                            {
                                // Picks the first conditionalFormatting child of the worksheet
                                // whose reference list contains G3:G51 as text. So "G3:G51 J3:J51"
                                // matches, while "G3:G50" or "G2:G51" do not, and values then
                                // stays empty.
                                ConditionalFormatting condformat = worksheetPart.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("G3:G51")).FirstOrDefault();
                                if (condformat != null)
                                {
                                    var condFormattingRulelList = condformat.Elements<ConditionalFormattingRule>();
                                    if (condFormattingRulelList.Any())
                                    {
                                        ConditionalFormattingRule condFormattingRule = null;
                                        int currentPriority = int.Parse((condFormattingRulelList.First().Priority).ToString());

                                        foreach (var glist in condFormattingRulelList)
                                        {
                                            // A rule is chosen only when its type is top10, it has
                                            // no bottom attribute, and the percent and rank
                                            // attributes read literally "1" and "10", which
                                            // together mean the top 10 percent. The checks compare
                                            // attribute text, so the values must be written
                                            // exactly that way.
                                            if (glist.Type != null && glist.Type.ToString() == "top10" && glist.Bottom == null && glist.Percent != null && glist.Percent.ToString() == "1" && glist.Rank != null && glist.Rank.ToString() == "10")
                                            {
                                                // No break follows, so when several rules in the
                                                // block match, the last one in document order wins.
                                                condFormattingRule = glist;
                                            }
                                        }

                                        // With no matching rule, the delegate adds nothing for
                                        // this document.
                                        if (condFormattingRule != null)
                                        {
                                            if (condFormattingRule.Operator != null)
                                            {
                                                string ComparisonOperatorValue = condFormattingRule.Operator.ToString();
                                                // Each key is written once per call, which matters
                                                // because JObject.Add throws if a key is already
                                                // present.
                                                values.Add("operator", ComparisonOperatorValue);
                                            }
                                            if (condFormattingRule.Rank != null)
                                            {
                                                values.Add("rank", condFormattingRule.Rank.ToString());
                                            }
                                            // Formula children are stored under numbered keys: two
                                            // formulas give formula0 and formula1. A top10 rule
                                            // often has none, and then no formula key appears.
                                            if (condFormattingRule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < condFormattingRule.Elements<Formula>().Count(); i++)
                                                {
                                                    String Value1 = ((Formula)condFormattingRule.Elements<Formula>().ElementAt(i)).Text;
                                                    values.Add("formula" + i.ToString(), Value1);
                                                }
                                            }
                                            if (condFormattingRule.FormatId != null)
                                            {
                                                // FormatId is the rule's dxfId, a zero-based index
                                                // into the stylesheet's DifferentialFormats. For
                                                // example dxfId 2 reads the third dxf. An index past
                                                // the end makes ElementAt throw, and the catch then
                                                // reports the point.
                                                int id = int.Parse(condFormattingRule.FormatId.ToString());
                                                if (doc.WorkbookPart.WorkbookStylesPart.Stylesheet.DifferentialFormats != null)
                                                {
                                                    var differentialFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(id);
                                                    // Reads the rgb of the first BackgroundColor
                                                    // anywhere under the dxf. If that element uses a
                                                    // theme colour instead, no backgroundColor key is
                                                    // added.
                                                    if (differentialFormat.Descendants<BackgroundColor>().Any()
                                                        && differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                                    {
                                                        values.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                    }
                                                    // Descendants<Color> finds only <color> elements,
                                                    // such as a font colour; fill colours are the
                                                    // separate BackgroundColor and ForegroundColor
                                                    // types. Both rgb and theme are recorded when
                                                    // present.
                                                    if (differentialFormat.Descendants<Color>().Any())
                                                    {
                                                        var color1 = differentialFormat.Descendants<Color>().First();
                                                        if (color1.Rgb != null)
                                                        {
                                                            values.Add("fontColor", color1.Rgb.ToString());
                                                        }
                                                        if (color1.Theme != null)
                                                        {
                                                            values.Add("colorTheme", color1.Theme.ToString());
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<Bold>().Any())
                                                    {
                                                        var bold1 = differentialFormat.Descendants<Bold>().First();
                                                        if (bold1.Val != null)
                                                        {
                                                            // The text of the bold element's val attribute is
                                                            // stored only when the attribute is written. A bare
                                                            // <b/> has a null Val and adds no key.
                                                            values.Add("bold", bold1.Val.ToString());
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<Italic>().Any())
                                                    {
                                                        var italic1 = differentialFormat.Descendants<Italic>().First();
                                                        if (italic1.Val != null)
                                                        {
                                                            values.Add("italic", italic1.Val.ToString());
                                                        }
                                                    }
                                                    //填充颜色
                                                    if (differentialFormat.Descendants<PatternFill>().Any())
                                                    {
                                                        var pattern1 = differentialFormat.Descendants<PatternFill>().First();
                                                        if (pattern1.BackgroundColor != null && pattern1.BackgroundColor.Rgb != null)
                                                        {
                                                            values.Add("patternFill_Rgb", pattern1.BackgroundColor.Rgb.ToString());
                                                        }
                                                        if (pattern1.BackgroundColor != null && pattern1.BackgroundColor.Theme != null)
                                                        {
                                                            values.Add("patternFill_Theme", pattern1.BackgroundColor.Theme.ToString());
                                                        }
                                                        if (pattern1.BackgroundColor != null && pattern1.BackgroundColor.Tint != null)
                                                        {
                                                            // Tint is rounded to two places before comparison,
                                                            // so tiny differences between files do not matter: a
                                                            // tint of -0.249977111117893 is stored as -0.25.
                                                            values.Add("patternFill_Tint", Math.Round(double.Parse(pattern1.BackgroundColor.Tint), 2));
                                                        }
                                                    }
                                                    //框线格式
                                                    if (differentialFormat.Descendants<TopBorder>().Any())
                                                    {
                                                        var databorderTop1 = differentialFormat.Descendants<TopBorder>().First();
                                                        if (databorderTop1 != null && databorderTop1.Style != null)
                                                        {
                                                            values.Add("TopBorder style", databorderTop1.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("TopBorder style", false);
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<BottomBorder>().Any())
                                                    {
                                                        var databorderButtom1 = differentialFormat.Descendants<BottomBorder>().First();
                                                        if (databorderButtom1 != null && databorderButtom1.Style != null)
                                                        {
                                                            values.Add("BottomBorder style", databorderButtom1.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("BottomBorder style", false);
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<LeftBorder>().Any())
                                                    {
                                                        var databorderLeft1 = differentialFormat.Descendants<LeftBorder>().First();
                                                        if (databorderLeft1 != null && databorderLeft1.Style != null)
                                                        {
                                                            values.Add("LeftBorder style", databorderLeft1.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("LeftBorder style", false);
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<RightBorder>().Any())
                                                    {
                                                        var databorderRight1 = differentialFormat.Descendants<RightBorder>().First();
                                                        if (databorderRight1 != null && databorderRight1.Style != null)
                                                        {
                                                            values.Add("RightBorder style", databorderRight1.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("RightBorder style", false);
                                                        }
                                                    }
                                                    // Builds one "font color" string by joining the
                                                    // theme and tint texts with no separator. For
                                                    // example theme "5" and tint "0.3999" give
                                                    // "50.3999". A colour with neither attribute stores
                                                    // an empty string.
                                                    if (differentialFormat.Descendants<Font>().Any())
                                                    {
                                                        string fontName = "";
                                                        var font1 = differentialFormat.Descendants<Font>().First();
                                                        if (font1 != null)
                                                        {
                                                            if (font1.Color != null)
                                                            {
                                                                if (font1.Color.Theme != null)
                                                                {
                                                                    fontName += font1.Color.Theme.ToString();
                                                                }
                                                                if (font1.Color.Tint != null)
                                                                {
                                                                    fontName += font1.Color.Tint.ToString();
                                                                }

                                                                values.Add("font color", fontName);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("应利用条件格式将“工资合计（元）”列前10%项设置为“浅红填充色深红色文本”");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”中，条件格式设置错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.19异常!(" + e.Message + ")");
                }
                //1.26 应利用条件格式将“工资合计（元）”列最后10%项设置为“绿填充色深绿色文本”
                try
                {
                    // Mirror of point 1.25 for the bottom 10 percent. The range lookup and every
                    // recorded key are the same; only the rule selection differs.
                    var p = new ScorePoint("1.26", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheet(ref doc, "人员情况统计表");
                            if (worksheetPart != null)
                            {
                                ConditionalFormatting condformat = worksheetPart.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("G3:G51")).FirstOrDefault();
                                if (condformat != null)
                                {
                                    var condFormattingRulelList = condformat.Elements<ConditionalFormattingRule>();
                                    if (condFormattingRulelList.Any())
                                    {
                                        ConditionalFormattingRule condFormattingRule = null;
                                        int currentPriority = int.Parse((condFormattingRulelList.First().Priority).ToString());

                                        foreach (var glist in condFormattingRulelList)
                                        {
                                            // The only difference from 1.25: the bottom attribute
                                            // must be present and read "1", whereas 1.25 requires
                                            // it absent. Each point therefore picks a different
                                            // rule from the same G3:G51 block.
                                            if (glist.Type != null && glist.Type.ToString() == "top10" && glist.Bottom != null && glist.Bottom.ToString() == "1" && glist.Percent != null && glist.Percent.ToString() == "1" && glist.Rank != null && glist.Rank.ToString() == "10")
                                            {
                                                condFormattingRule = glist;
                                            }
                                        }

                                        if (condFormattingRule != null)
                                        {
                                            if (condFormattingRule.Operator != null)
                                            {
                                                string ComparisonOperatorValue = condFormattingRule.Operator.ToString();
                                                values.Add("operator", ComparisonOperatorValue);
                                            }
                                            if (condFormattingRule.Rank != null)
                                            {
                                                values.Add("rank", condFormattingRule.Rank.ToString());
                                            }
                                            if (condFormattingRule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < condFormattingRule.Elements<Formula>().Count(); i++)
                                                {
                                                    String Value1 = ((Formula)condFormattingRule.Elements<Formula>().ElementAt(i)).Text;
                                                    values.Add("formula" + i.ToString(), Value1);
                                                }
                                            }
                                            if (condFormattingRule.FormatId != null)
                                            {
                                                int id = int.Parse(condFormattingRule.FormatId.ToString());
                                                if (doc.WorkbookPart.WorkbookStylesPart.Stylesheet.DifferentialFormats != null)
                                                {
                                                    // Same dxf lookup as in 1.25. Each of the two rules
                                                    // points to its own dxfId, so the two points read
                                                    // different fills and colours.
                                                    var differentialFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(id);
                                                    if (differentialFormat.Descendants<BackgroundColor>().Any()
                                                        && differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                                    {
                                                        values.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                    }
                                                    if (differentialFormat.Descendants<Color>().Any())
                                                    {
                                                        var color1 = differentialFormat.Descendants<Color>().First();
                                                        if (color1.Rgb != null)
                                                        {
                                                            values.Add("fontColor", color1.Rgb.ToString());
                                                        }
                                                        if (color1.Theme != null)
                                                        {
                                                            values.Add("colorTheme", color1.Theme.ToString());
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<Bold>().Any())
                                                    {
                                                        var bold1 = differentialFormat.Descendants<Bold>().First();
                                                        if (bold1.Val != null)
                                                        {
                                                            values.Add("bold", bold1.Val.ToString());
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<Italic>().Any())
                                                    {
                                                        var italic1 = differentialFormat.Descendants<Italic>().First();
                                                        if (italic1.Val != null)
                                                        {
                                                            values.Add("italic", italic1.Val.ToString());
                                                        }
                                                    }
                                                    //填充颜色
                                                    if (differentialFormat.Descendants<PatternFill>().Any())
                                                    {
                                                        var pattern1 = differentialFormat.Descendants<PatternFill>().First();
                                                        if (pattern1.BackgroundColor != null && pattern1.BackgroundColor.Rgb != null)
                                                        {
                                                            values.Add("patternFill_Rgb", pattern1.BackgroundColor.Rgb.ToString());
                                                        }
                                                        if (pattern1.BackgroundColor != null && pattern1.BackgroundColor.Theme != null)
                                                        {
                                                            values.Add("patternFill_Theme", pattern1.BackgroundColor.Theme.ToString());
                                                        }
                                                        if (pattern1.BackgroundColor != null && pattern1.BackgroundColor.Tint != null)
                                                        {
                                                            // Tint is rounded the same way as in 1.25, for
                                                            // example 0.3999 becomes 0.4.
                                                            values.Add("patternFill_Tint", Math.Round(double.Parse(pattern1.BackgroundColor.Tint), 2));
                                                        }
                                                    }
                                                    //框线格式
                                                    if (differentialFormat.Descendants<TopBorder>().Any())
                                                    {
                                                        var databorderTop1 = differentialFormat.Descendants<TopBorder>().First();
                                                        if (databorderTop1 != null && databorderTop1.Style != null)
                                                        {
                                                            values.Add("TopBorder style", databorderTop1.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("TopBorder style", false);
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<BottomBorder>().Any())
                                                    {
                                                        var databorderButtom1 = differentialFormat.Descendants<BottomBorder>().First();
                                                        if (databorderButtom1 != null && databorderButtom1.Style != null)
                                                        {
                                                            values.Add("BottomBorder style", databorderButtom1.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("BottomBorder style", false);
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<LeftBorder>().Any())
                                                    {
                                                        var databorderLeft1 = differentialFormat.Descendants<LeftBorder>().First();
                                                        if (databorderLeft1 != null && databorderLeft1.Style != null)
                                                        {
                                                            values.Add("LeftBorder style", databorderLeft1.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("LeftBorder style", false);
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<RightBorder>().Any())
                                                    {
                                                        var databorderRight1 = differentialFormat.Descendants<RightBorder>().First();
                                                        if (databorderRight1 != null && databorderRight1.Style != null)
                                                        {
                                                            values.Add("RightBorder style", databorderRight1.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("RightBorder style", false);
                                                        }
                                                    }
                                                    if (differentialFormat.Descendants<Font>().Any())
                                                    {
                                                        string fontName = "";
                                                        var font1 = differentialFormat.Descendants<Font>().First();
                                                        if (font1 != null)
                                                        {
                                                            if (font1.Color != null)
                                                            {
                                                                if (font1.Color.Theme != null)
                                                                {
                                                                    fontName += font1.Color.Theme.ToString();
                                                                }
                                                                if (font1.Color.Tint != null)
                                                                {
                                                                    fontName += font1.Color.Tint.ToString();
                                                                }

                                                                // The joined theme-and-tint string, as in 1.25, so
                                                                // the two points store font colour in the same form.
                                                                values.Add("font color", fontName);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("应利用条件格式将“工资合计（元）”列最后10%项设置为“绿填充色深绿色文本”");
                    p.setSolution("");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”中，条件格式设置错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.19异常!(" + e.Message + ")");
                }
                #endregion
                #region 表格处理/03工资表分析
                //2.1 “人员情况统计表”工作表中，应建立“簇状柱形图”
                try
                {
                    var p = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The whole JObject returned by GetChartType is nested under one key,
                            // so the comparison sees it as a single property.
                            JObject value = GetPrs.GetChartType(ref doc, "人员情况统计表", 1);
                            values.Add("chartType", value);
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，应建立“簇状柱形图”");
                    p.setSolution("见解析。");
                    p.setTotalScore(0.8);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中未插入“簇状柱形图”");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                }
                //2.2 “人员情况统计表”工作表中，簇状柱形图的数据来源应为I13:K17
                try
                {
                    var p = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetpart = Common.GetWorksheet(ref doc, "人员情况统计表");
                            // Finds the sheet entry by its exact name. When no sheet has this
                            // name, the delegate returns before adding any key, and the second
                            // lookup below is skipped too.
                            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(c => ("人员情况统计表").Equals(c.Name.ToString())).FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationShipId = sheet.Id;
                            // The sheet's relationship id resolves to the part holding its data.
                            // The type-name check rejects parts that are not worksheets, such as
                            // chart sheets, before the cast below.
                            DocumentFormat.OpenXml.Packaging.OpenXmlPart openPart = doc.WorkbookPart.GetPartById(relationShipId);
                            if (openPart.GetType().ToString().Contains("WorksheetPart"))
                            {
                                DocumentFormat.OpenXml.Packaging.WorksheetPart workPart = (DocumentFormat.OpenXml.Packaging.WorksheetPart)openPart;
                                if (workPart.DrawingsPart != null)
                                {
                                    // Only the first chart part of the drawing is examined. A
                                    // sheet with several charts is judged by whichever part the
                                    // enumeration yields first.
                                    DocumentFormat.OpenXml.Packaging.ChartPart chartp = workPart.DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartp != null)
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartspace = chartp.ChartSpace;
                                        if (chartspace != null && chartspace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartspace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                            var valaxid = chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.SeriesText>();
                                            var value = "";
                                            foreach (var s in valaxid)
                                            {
                                                // Concatenates the inner text of every series title
                                                // with no separator. Two series titled "S1" and "S2"
                                                // give "S1S2". The inner text of a title that uses a
                                                // cell reference includes both its formula and its
                                                // cached text.
                                                value += s.InnerText;
                                            }
                                            values.Add("seriesText", value);
                                        }
                                    }
                                }
                            }

                            // A second route to the chart through Common helpers. GetWorksheet's
                            // result exposes its WorksheetPart, whose drawings part must exist
                            // before a chart is requested.
                            if (worksheetpart != null && worksheetpart.WorksheetPart.DrawingsPart != null)
                            {
                                var chartPart2 = Common.GetChartPart(worksheetpart, 1);
                                if (chartPart2 != null)
                                {
                                    // First() throws if the chart space holds no Chart element.
                                    // The catch then reports this point instead of recording a
                                    // value.
                                    DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartPart2.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();

                                    if (chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                        if (plotArea.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>().Any())
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.Values vals = plotArea.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>().First();
                                            // Records the reference formula of the first series'
                                            // values, for example Sheet!$J$14:$J$17. If that
                                            // Values element holds literals instead of a formula,
                                            // First() throws and the point goes to the catch.
                                            values.Add("Values", vals.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>().First().InnerText);
                                        }
                                    }
                                }
                            }
                            if (values == null)
                            {
                                values.Add("Values", "");
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，簇状柱形图的数据来源应为I13:K17");
                    p.setSolution("见解析。");
                    p.setTotalScore(0.8);
                    p.setWrongInfoTemplet("当前“成绩统计表”工作表中图表的数据来源错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                }
                //2.3 “人员情况统计表”工作表中，图表标题应为“人员工资统计图”
                try
                {
                    // CheckChartTitle reads the chart title on sheet 人员情况统计表 from both documents
                    // and compares it in Equal mode; the final flag is passed through to that
                    // helper.
                    var p = new ScorePoint("2.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "人员情况统计表", 1, CheckPrs.CheckMode.Equal, false));
                    p.setDescription("“人员情况统计表”工作表中，图表标题应为“人员工资统计图”");
                    p.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                    p.setTotalScore(0.5);
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中图表标题内容设置错误");
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                }
                //2.4 “人员情况统计表”工作表中，图表标题应位于图表上方
                try
                {
                    // Same sheet and chart index as the title check, comparing the title's
                    // position instead of its text.
                    var p = new ScorePoint("2.4", CheckPrs.CheckChartTitlePosition(ref user_doc, ref answer_doc, "人员情况统计表", 1, CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，图表标题应位于图表上方");
                    p.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                    p.setTotalScore(0.5);
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中图表标题位置设置错误，应设置标题位置为“图表上方”");
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点5.8异常(" + e.Message + ")");
                }
                //2.5 “人员情况统计表”工作表中，图表图例位于底部
                try
                {
                    // Compares the legend position of the same chart between the documents.
                    var p = new ScorePoint("2.5", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "人员情况统计表", 1, CheckPrs.CheckMode.Equal));
                    p.setDescription("“人员情况统计表”工作表中，图表图例位于底部");
                    p.setSolution("同上。");
                    p.setTotalScore(0.5);
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中图例位置错误");
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                }
                //2.6 “人员情况统计表”工作表中，图表应存在当前工作表的“I20:L33”中
                try
                {
                    // Chart placement check; the four trailing numbers are passed straight to
                    // CheckChartPosition.
                    var p = new ScorePoint("2.6", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "人员情况统计表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                    p.setDescription("“人员情况统计表”工作表中，图表应存在当前工作表的“I20:L33”");
                    p.setSolution("同上。");
                    p.setTotalScore(0.5);
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表中图表的位置错误");
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                }
                //2.7 工作表"Sheet1"工作表应重命名为“人员情况统计表”（该点完成后，才能检测到前面的操作）
                try
                {
                    // Runs after every other point on this sheet, yet each earlier point looks the
                    // sheet up by this name. A workbook that still has only Sheet1 therefore fails
                    // those points as well, and the delegates that guard on the worksheet add no
                    // keys.
                    ScorePoint p = new ScorePoint("2.7", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "人员情况统计表"));
                    p.setDescription("“Sheet1”工作表应重命名为“人员情况统计表”（该点完成后，才能检测到前面的操作）");
                    p.setSolution(" ");
                    p.setTotalScore(0.5);
                    p.setWrongInfoTemplet("当前“人员情况统计表”工作表不存在");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                }
                #endregion

                //表格/03工资表3
                #region 表格处理/03工资表3
                //3.1 排序：图书销售统计表中，应按主要关键字“经销部门”的升序和次要关键字“图书类别”的降序排序
                try
                {
                    var p = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads the 经销部门 column B2:B102 of the second sheet, 图书销售统计表, to judge
                            // the sort order by the sequence of values.
                            JObject value = GetPrs.GetCellValue(ref doc, "图书销售统计表", "B2:B102", true);
                            int counter = 0;
                            foreach (var v in value)
                            {
                                // Blank cells are skipped and the surviving values are renumbered
                                // from zero, so only their order counts. B2="A", B3="", B4="B"
                                // gives {"0":"A","1":"B"}. A different number of blank rows in the
                                // two files leaves the keys aligned as long as the non-empty
                                // sequence matches.
                                if (v.Value.ToString() != "")
                                {
                                    values.Add((counter++).ToString(), v.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                    p.setDescription("图书销售统计表中，应按主要关键字“经销部门”的升序和次要关键字“图书类别”的降序排序");
                    p.setSolution("见解析。");
                    p.setTotalScore(1.2);
                    p.setWrongInfoTemplet("当前“图书销售统计表”工作表中排序设置错误");
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                }
                //3.2
                try
                {
                    // Compares the text of E2:E104 on 图书销售统计表 cell by cell. Subtotal rows insert
                    // extra rows, so this range covers more rows than the B range used for the
                    // sort check.
                    var p = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "图书销售统计表", "E2:E104", CheckPrs.CheckMode.Equal, true));
                    p.setDescription("图书销售统计表中，分类汇总结果应正确");
                    p.setSolution("同上。");
                    p.setTotalScore(2);
                    p.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p.setWrongInfoTemplet("当前“图书销售统计表”工作表中，分类汇总结果错误");
                    Data.Add(p.getResult());
                    totalScore += p.getUserScore();
                    foreach (string error in p.getWrongInfo()) { WrongInfo.Add(error); }
                }
                catch (Exception e)
                {
                    WrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                }
                #endregion
            }

            // Cleanup runs on every path, including when grading was skipped. Each handle is
            // closed only if it opened, and then set to null so the fields no longer point at
            // closed documents.
            if (answer_doc != null)
            {
                answer_doc.Close();
                answer_doc = null;
            }
            if (user_doc != null)
            {
                user_doc.Close();
                user_doc = null;
            }

            // Data.Any and Data.Count > 0 test the same condition, so data and Count are either
            // both present or both absent.
            if (Data.Any()) { results.Add("data", Data); }
            if (OpenDocErrors.Count() > 0) { results.Add("OpenDocErrors", OpenDocErrors); }
            if (WrongInfo.Count() > 0) { results.Add("WrongInfo", WrongInfo); }
            // Count is the number of completed points. If all 35 points finish without throwing,
            // Data holds 35 entries and Count is 35.
            if (Data.Count > 0) { results.Add("Count", Data.Count); }
            // Score is added unconditionally. When grading never ran, it stays at the initial 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;

        }


    }
}
