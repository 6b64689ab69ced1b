/*
 * Grades a submitted workbook for a grade-analysis spreadsheet exercise by comparing it, point by
 * point, with an answer workbook, and returns the outcome as a JObject. Check opens the user file
 * and then the answer file through Common.OpenDoc, collecting every error either open reports.
 * Only when both documents are open does it run twenty-seven scoring points in a fixed order, on
 * the class sheet "2012级法律" and the summary sheet "班级平均分". Each point builds a ScorePoint from a
 * CheckPrs result, sets its text, weight and marking mode, then adds its result, its user score
 * and its wrong-info messages to instance fields shared by the whole call. Afterwards both
 * documents are closed and those fields are packed into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
namespace Excel
{
    namespace Questions
    {
        /// <summary>
        /// Keeps the state of a grading run in instance fields that Check adds to and does not
        /// clear. A fresh instance starts with empty arrays, a zero score and null documents.
        /// </summary>
        internal class question_142625
        {
            /// <summary>
            /// Running sum of getUserScore over the scoring points that finish without an
            /// exception; a point that throws adds nothing. The weights passed to setTotalScore
            /// below add up to 30, for example 1.0 for point 1.1 plus 3.0 each for points 3.3, 4.1,
            /// 5.3 and 6.1, so 30 is reached when every point returns its full weight.
            /// </summary>
            private double totalScore = 0;

            /// <summary>
            /// File name handed to Common.OpenDoc together with the user's path. The answer
            /// workbook is opened under the same name through answer_file, so both opens ask for an
            /// identically named file in different folders.
            /// </summary>
            const string user_file = "年级期末成绩分析.xlsx";
            const string source_file = "Excel_素材.xlsx";
            const string answer_file = "年级期末成绩分析.xlsx";
            /// <summary>
            /// Object Check returns. It gets "data", "OpenDocErrors", "WrongInfo" and "Count" only
            /// when the matching collection has content, and always gets "Score" and "Style".
            /// </summary>
            private JObject results = new JObject();

            /// <summary>
            /// One entry per scoring point that reached result.Add, in the order the points run,
            /// each being that point's getResult. A point that throws first leaves no entry, so
            /// positions in this array need not line up with point numbers.
            /// </summary>
            private JArray result = new JArray();
            /// <summary>
            /// Messages yielded by Common.OpenDoc for either file, in the order they were produced.
            /// CheckFileOpened reads this array during point 1.1, so the opens must happen before
            /// the points run, which the order inside Check ensures.
            /// </summary>
            private JArray openDocErrors = new JArray();
            /// <summary>
            /// Readable messages from two sources: the lines each ScorePoint reports through
            /// getWrongInfo and, for a point that throws, one text made of a point label and the
            /// exception message.
            /// </summary>
            private JArray wrongInfo = new JArray();
            /// <summary>
            /// Filled through the ref argument of Common.OpenDoc and handed by ref to every check.
            /// Check closes it and sets it back to null at the end of the user branch.
            /// </summary>
            SpreadsheetDocument user_doc = null;
            SpreadsheetDocument source_doc = null;
            /// <summary>
            /// Opened only once user_doc is non-null, and closed before user_doc is closed.
            /// </summary>
            SpreadsheetDocument answer_doc = null;
            /// <summary>
            /// Returns the fixed string "available" without looking at any file or state.
            /// </summary>
            public String Availability()
            {
                return "available";
            }

            /// <summary>
            /// Callback for point 1.1 with the same (ref document, ref JObject) shape as the inline
            /// delegates below. It ignores the document it is given and writes a single "File" key:
            /// false if any open error has been recorded, true otherwise. Because the user and
            /// answer documents both read the same openDocErrors array, and nothing adds to it
            /// while the points run, both get the same "File" value within one call.
            /// </summary>
            private void CheckFileOpened(ref SpreadsheetDocument doc, ref JObject values)
            {
                if (openDocErrors.Any())
                {
                    values.Add("File", false);
                }
                else
                {
                    values.Add("File", true);
                }
                return;
            }



            /// <summary>
            /// Grades one submission. The user and answer paths are each combined with their fixed
            /// file name by Common.OpenDoc, and the results object is returned. If the user
            /// document does not open, no other work is done and the returned object holds any open
            /// errors, a Score of 0 and the Style.
            /// </summary>
            public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
            {
                //打开题目相关文档
                foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                {
                    // Every message the open yields is kept, whether or not user_doc ends up set,
                    // so an open that succeeds can still contribute messages to "OpenDocErrors".
                    openDocErrors.Add(error);
                }
                // Everything after this depends on the user document. When it is null, the answer
                // file is never opened and no point is scored.
                if (user_doc != null)
                {
                    // Errors from opening the answer workbook go into the same array as the
                    // user's. The returned "OpenDocErrors" therefore does not say which file a
                    // message came from.
                    foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    {
                        openDocErrors.Add(error);
                    }
                    // The scoring points need both documents. A missing answer document skips all
                    // of them, but the user document is still closed further down.
                    if (answer_doc != null)
                    {
                        // Each point sits in its own try block, so one failing check is logged to
                        // wrongInfo and the next point still runs. An out-of-range style index is
                        // one example of such a failure. result.Add and the score update come
                        // after the ScorePoint is built, so a throw inside the check leaves both
                        // untouched for that point.
                        try
                        {
                            // Point 1.1, weight 1.0. CheckFileOpened is passed as the callback, so
                            // this point depends only on the "File" key, which records whether any
                            // open error was reported.
                            ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("应存在“年级期末成绩分析.xlsx”文档");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前不存在“年级期末成绩分析.xlsx”文档");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // The result is stored before the score is added. Both come from the
                            // same ScorePoint, so "data" and "Score" stay in step for every point
                            // that gets this far.
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            // Copies each wrong-info line separately into the shared array, so the
                            // messages of all points end up in one flat list in point order.
                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            // The exception text is kept so the cause shows up in "WrongInfo". No
                            // result entry and no score are recorded for the point.
                            wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 2.1, weight 1.0. Compares the text of the three header cells
                            // M2, N2 and O2 on "2012级法律" in CheckMode.Equal; the trailing true is
                            // passed through unchanged.
                            ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2012级法律", "M2:O2"
                                , CheckPrs.CheckMode.Equal, true));
                            scorePoint.setDescription("“2012级法律”工作表中，最右侧应依次存在“总分”“平均分”“年级排名”列");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表未按题目要求插入列");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 2.2, weight 0.5. The callback describes the sheet title in two
                            // parts, the horizontal alignment of A1 and whatever
                            // GetPrs.GetCellMerged reports for A1:O1, and puts both into the same
                            // values object.
                            ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Fetches A1 through the document overload of Common.GetCell. A
                                // missing cell, or one without a StyleIndex, adds no alignment
                                // key, so only the merge entries remain.
                                Cell cell = Common.GetCell(ref doc, "2012级法律", "A1");
                                if (cell != null && cell.StyleIndex != null)
                                {
                                    // StyleIndex is a zero-based position in the stylesheet's
                                    // CellFormats list, so StyleIndex 5 selects the sixth
                                    // CellFormat. An index past the end makes ElementAt throw, and
                                    // this point then ends in its catch block.
                                    int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                    CellFormat cellFormatMatch = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex);

                                    if (cellFormatMatch != null && cellFormatMatch.Alignment != null && cellFormatMatch.Alignment.Horizontal != null)
                                    {
                                        // The key is the Alignment element's local name, not a
                                        // cell reference, because only A1 is read here. The value
                                        // is the horizontal alignment as text.
                                        values.Add(cellFormatMatch.Alignment.LocalName, cellFormatMatch.Alignment.Horizontal.ToString());
                                    }
                                }
                                // Merge entries are copied one key at a time with Add, so they sit
                                // beside the alignment key in one flat object.
                                foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellMerged(ref doc, "2012级法律", "A1:O1"))
                                {
                                    values.Add(kvp.Key, kvp.Value);
                                }
                            }, CheckPrs.CheckMode.Equal));



                            scorePoint.setDescription("“2012级法律”工作表中，第一行根据表格实际情况合并居中为一个单元格，使其成为该工作表的标题");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表标题未合并居中");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 2.3, weight 0.5. Checks the font name of A1 on "2012级法律" in
                            // CheckMode.IsChanged, with "宋体" as the reference font name.
                            ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc, "2012级法律", "A1"
                                , "宋体", CheckPrs.CheckMode.IsChanged));
                            scorePoint.setDescription("“2012级法律”工作表中，第一行的内容应设置合适的字体");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表第一行的内容未设置合适的字体");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 2.4, weight 0.5. Checks the same A1 cell with
                            // CheckCellFontSize, reference size "12", CheckMode.IsChanged and a
                            // null final argument.
                            ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "2012级法律", "A1"
                                , "12", CheckPrs.CheckMode.IsChanged, null));
                            scorePoint.setDescription("“2012级法律”工作表中，第一行的内容应设置合适的字号");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表未调整第一行的字号");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 2.5, weight 1.0. Compares the table style name found for
                            // A2:O102 on "2012级法律", the whole score area from the header row down
                            // to row 102.
                            ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "2012级法律", "A2:O102", CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，班级成绩区域应套用带标题行的“表样式中等深浅\u00A015”的表格格式");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表未按题目要求对班级成绩区域套用表格格式");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 2.6, weight 0.5. Records the horizontal alignment of each cell
                            // in A2:O2, the header row from column A to column O; the data rows
                            // below are not read.
                            ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // A missing worksheet leaves values empty rather than throwing.
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2012级法律");
                                if (worksheet != null)
                                {
                                    List<string> cellReferences = Common.GetCellReferences("A2:O2");
                                    foreach (string cellReference in cellReferences)
                                    {
                                        // Uses the worksheet overload of Common.GetCell, so the
                                        // sheet is looked up once for the whole row instead of
                                        // once per cell.
                                        Cell cell = Common.GetCell(ref worksheet, cellReference);
                                        if (cell != null && cell.StyleIndex != null)
                                        {
                                            int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                            CellFormat cellFormatMatch = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex);

                                            if (cellFormatMatch != null && cellFormatMatch.Alignment != null && cellFormatMatch.Alignment.Horizontal != null)
                                            {
                                                // Keyed by cell reference, so each header cell such
                                                // as "A2" is an entry of its own. Cells without a
                                                // style, or whose format has no horizontal
                                                // alignment, contribute no key at all.
                                                values.Add(cellReference, cellFormatMatch.Alignment.Horizontal.ToString());
                                            }
                                        }
                                    }

                                }
                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，所有列的对齐方式应设置为居中");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表未按题目要求设置所有列的对齐方式为居中");                           
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 2.7, weight 1.0. For each cell of O3:O10, the first eight rank
                            // cells, decides whether its number format shows decimals.
                            ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2012级法律");
                                if (worksheet != null)
                                {
                                    List<string> cellReferences = Common.GetCellReferences("O3:O10");
                                    foreach (string cellReference in cellReferences)
                                    {
                                        Cell cell = Common.GetCell(ref worksheet, cellReference);
                                        if (cell != null && cell.StyleIndex != null)
                                        {
                                            // Stays empty unless one of the lookups below sets it.
                                            string formatCode_O3 = "";//格式化代码
                                            int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            // Takes the CellFormat that StyleIndex selects and
                                            // keeps its NumberFormatId as text, so it can be
                                            // matched against the custom formats by string
                                            // comparison.
                                            string numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex).NumberFormatId.ToString();

                                            // Custom formats live in NumberingFormats. When that
                                            // element is absent, every id is looked up through
                                            // GetFormatCode instead.
                                            if (stylesheet.NumberingFormats != null)
                                            {
                                                // Finds the custom format whose id has the same
                                                // text, for example "176" against "176".
                                                // FirstOrDefault gives null when no custom format
                                                // uses the id, which sends the lookup to
                                                // GetFormatCode.
                                                NumberingFormat numFmt = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId).FirstOrDefault();

                                                if (numFmt != null)
                                                {
                                                    // Only the first section of the format code is kept,
                                                    // the one used for positive numbers; for
                                                    // "0.00;-0.00" that is "0.00".
                                                    formatCode_O3 = numFmt.FormatCode.ToString().Split(';').First();
                                                }
                                                else
                                                {
                                                    SharedStrings shareString = new SharedStrings();
                                                    //内置格式按numFmtId查询默认格式代码
                                                    formatCode_O3 = shareString.GetFormatCode(numFmtId);
                                                    // Trimmed to its first section like a custom code,
                                                    // so both lookup paths feed the same test below.
                                                    formatCode_O3 = formatCode_O3.Split(';').First();
                                                }
                                            }
                                            else
                                            {
                                                SharedStrings shareString = new SharedStrings();
                                                //内置格式按numFmtId查询默认格式代码
                                                formatCode_O3 = shareString.GetFormatCode(numFmtId);
                                                formatCode_O3 = formatCode_O3.Split(';').First();
                                            }

                                            // A first section without any '.' counts as an integer
                                            // format and stores true. "0" therefore stores true,
                                            // while "0.0" stores ".".
                                            if (!formatCode_O3.Contains("."))
                                            {
                                                values.Add(cellReference, true);
                                            }
                                            else
                                            {
                                                values.Add(cellReference, ".");
                                            }
                                        }
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，排名列（O3:O102）的单元格格式应为整数");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表未按题目要求设置排名列为整数");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 2.8, weight 1.0. Checks that the number formats of D3:N3, the
                            // row-3 scores from column D to N, show exactly one decimal place.
                            ScorePoint scorePoint = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2012级法律");
                                if (worksheet != null)
                                {
                                    List<string> cellReferences = Common.GetCellReferences("D3:N3");
                                    foreach (string cellReference in cellReferences)
                                    {
                                        Cell cell = Common.GetCell(ref worksheet, cellReference);
                                        if (cell != null && cell.StyleIndex != null)
                                        {
                                            string formatCode_O3 = "";//格式化代码
                                            int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            string numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex).NumberFormatId.ToString();

                                            if (stylesheet.NumberingFormats != null)
                                            {
                                                NumberingFormat numFmt = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId).FirstOrDefault();

                                                if (numFmt != null)
                                                {
                                                    formatCode_O3 = numFmt.FormatCode.ToString().Split(';').First();
                                                }
                                                else
                                                {
                                                    SharedStrings shareString = new SharedStrings();
                                                    //内置格式按numFmtId查询默认格式代码
                                                    formatCode_O3 = shareString.GetFormatCode(numFmtId);
                                                    formatCode_O3 = formatCode_O3.Split(';').First();
                                                }
                                            }
                                            else
                                            {
                                                SharedStrings shareString = new SharedStrings();
                                                //内置格式按numFmtId查询默认格式代码
                                                formatCode_O3 = shareString.GetFormatCode(numFmtId);
                                                formatCode_O3 = formatCode_O3.Split(';').First();
                                            }

                                            // Exactly one decimal means the code contains ".0" but
                                            // not ".00". "0.0" stores true, "0.00" and "0.000"
                                            // store ".00", and "0", which has no ".0", also stores
                                            // ".00".
                                            if (formatCode_O3.Contains(".0") && !formatCode_O3.Contains(".00"))
                                            {
                                                values.Add(cellReference, true);
                                            }
                                            else
                                            {
                                                values.Add(cellReference, ".00");
                                            }
                                        }
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，成绩列（D3:N102）的单元格格式应设置为保留1位小数");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表成绩列未保留1位小数");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                        }

                        
                        try
                        {
                            // Point 3.1, weight 1.5. Pairs the formula results with the value
                            // results for the total column M3:M102. Only the entries that
                            // GetCellFormula returns are walked, and each one stores the value
                            // found under the same key, so values holds computed results for
                            // exactly those keys.
                            ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject cellFormulaResults = GetPrs.GetCellFormula(ref doc, "2012级法律", "M3:M102");
                                JObject cellValueresults = GetPrs.GetCellValue(ref doc, "2012级法律", "M3:M102", true);
                                foreach (KeyValuePair<string, JToken> kvp in cellFormulaResults)
                                {
                                    // Indexing the value results with the formula key relies on
                                    // both GetPrs calls keying their entries the same way. The
                                    // stored token is whatever the value lookup holds under that
                                    // key.
                                    values.Add(kvp.Key, cellValueresults[kvp.Key]);
                                }
                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，应使用公式计算“总分”列（M3:M102）的值");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前工作表“2012级法律”中，M列未使用函数或计算值错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 3.2, weight 2.0. Uses the same formula-then-value pairing as
                            // point 3.1, over the average column N3:N102.
                            ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // This local named results hides the class field of the same name
                                // inside the delegate, so nothing here touches the object Check
                                // returns.
                                JObject results = GetPrs.GetCellFormula(ref doc, "2012级法律", "N3:N102");
                                JObject values1 = GetPrs.GetCellValue(ref doc, "2012级法律", "N3:N102", true);
                                foreach (KeyValuePair<string, JToken> kvp in results)
                                {
                                    values.Add(kvp.Key, values1[kvp.Key]);
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，应使用公式计算“平均分”列（N3:N102）的值");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(2.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前工作表“2012级法律”中，N列未使用函数或计算值错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 3.3, weight 3.0. Uses the same pairing over the rank column
                            // O3:O102.
                            ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject results = GetPrs.GetCellFormula(ref doc, "2012级法律", "O3:O102");
                                JObject values1 = GetPrs.GetCellValue(ref doc, "2012级法律", "O3:O102", true);
                                foreach (KeyValuePair<string, JToken> kvp in results)
                                {
                                    values.Add(kvp.Key, values1[kvp.Key]);
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，应使用公式计算“年级排名”列（O3:O102）的值");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(3.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前工作表“2012级法律”中，O列未使用函数或计算值错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 3.4, weight 1.5. Gathers, as keys set to true, the threshold
                            // formulas and colours of the "cellIs lessThan" rules in the
                            // conditional-formatting block that covers D3:L102. Keys are written
                            // with the indexer rather than Add, so repeated texts merge into one
                            // key instead of throwing.
                            ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2012级法律");
                                if (worksheet != null)
                                {
                                    // Takes the first ConditionalFormatting element whose
                                    // reference list passes Common.isInRangess against "D3:L102".
                                    // Later matching blocks are ignored, and no match leaves
                                    // values empty.
                                    ConditionalFormatting conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "D3:L102")).FirstOrDefault();
                                    //目标格式范围
                                    if (conditionalFormatting != null)
                                    {
                                        IEnumerable<ConditionalFormattingRule> rules = conditionalFormatting.Elements<ConditionalFormattingRule>();
                                        if (rules.Any())
                                        {
                                            int cel_pri = int.Parse(rules.First().Priority.ToString());
                                            foreach (ConditionalFormattingRule item in rules)
                                            {
                                                if (int.Parse(item.Priority.ToString()) < cel_pri)
                                                {
                                                    cel_pri = int.Parse(item.Priority.ToString());
                                                }
                                            }
                                            // Only rules of type cellIs with operator lessThan are
                                            // used. Type is tested first, so the Operator of rules
                                            // of any other type is never read.
                                            foreach (ConditionalFormattingRule cel_rule in rules.Where(c => c.Type.ToString() == "cellIs" && c.Operator.ToString() == "lessThan"))
                                            {
                                                if (cel_rule.Elements<Formula>().Any())
                                                {
                                                    for (int i = 0; i < cel_rule.Elements<Formula>().Count(); i++)
                                                    {
                                                        string cel_for = cel_rule.Elements<Formula>().ElementAt(i).Text;
                                                        // Each formula text becomes a key, so a threshold of
                                                        // 60 gives the key "60". A formula repeated in
                                                        // another rule sets the same key again.
                                                        values[cel_for] = true;
                                                    }
                                                }
                                                if (cel_rule.FormatId != null)
                                                {
                                                    //按FormatId取差异格式中的颜色
                                                    int cel_it = int.Parse((cel_rule.FormatId).ToString());
                                                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                    // Without DifferentialFormats no colour key is
                                                    // written, and only the formula keys remain.
                                                    if (stylesheet.DifferentialFormats != null)
                                                    {
                                                        // FormatId is a zero-based position in
                                                        // DifferentialFormats, so FormatId 0 reads the first
                                                        // entry. A position past the end throws in
                                                        // ElementAt, and the point then lands in its catch
                                                        // block.
                                                        DifferentialFormat standard_rule = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(cel_it);
                                                        // The Rgb text of the first BackgroundColor anywhere
                                                        // in this differential format becomes a key. The
                                                        // first Color element found below becomes another
                                                        // key.
                                                        if (standard_rule.Descendants<BackgroundColor>().Any())
                                                        {
                                                            if (standard_rule.Descendants<BackgroundColor>().First().Rgb != null)
                                                            {
                                                                values[standard_rule.Descendants<BackgroundColor>().First().Rgb.ToString()] = true;
                                                            }
                                                        }
                                                        if (standard_rule.Descendants<Color>().Any())
                                                        {
                                                            Color color = standard_rule.Descendants<Color>().First();
                                                            if (color.Rgb != null)
                                                            {
                                                                values[color.Rgb.ToString()] = true;
                                                            }
                                                        }
                                                        // The pattern fill's background colour is read again
                                                        // through the fill itself. When it is the same
                                                        // element as the first BackgroundColor above, the
                                                        // indexer just sets the same key again, so identical
                                                        // colours yield one key.
                                                        if (standard_rule.Descendants<PatternFill>().Any())
                                                        {
                                                            PatternFill patternFill = standard_rule.Descendants<PatternFill>().First();
                                                            if (patternFill.BackgroundColor != null)
                                                            {
                                                                if (patternFill.BackgroundColor.Rgb != null)
                                                                {
                                                                    values[patternFill.BackgroundColor.Rgb.ToString()] = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，成绩不及格（小于60）的单元格应套用格式突出显示为“黄色（标准色）填充色红色（标准色）文本”");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表未套用格式使成绩不及格（小于60）的单元格突出显示为“黄色（标准色）填充色红色（标准色）文本");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 4.1, weight 3.0. Uses the formula-and-value pairing of point
                            // 3.1 over the class column A3:A102.
                            ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject results = GetPrs.GetCellFormula(ref doc, "2012级法律", "A3:A102");
                                JObject values1 = GetPrs.GetCellValue(ref doc, "2012级法律", "A3:A102", true);
                                foreach (KeyValuePair<string, JToken> kvp in results)
                                {
                                    values.Add(kvp.Key, values1[kvp.Key]);
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“2012级法律”工作表中，应使用公式、根据学生的学号、将其班级的名称填入“班级”列");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(3.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“2012级法律”工作表“班级”列未使用公式或单元格值错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 5.1, weight 0.5. Passes only the sheet name "班级平均分" to
                            // CheckSheetExist.
                            ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "班级平均分"));
                            scorePoint.setDescription("“年级期末成绩分析.xlsx”中，应存在工作表“班级平均分”");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表不存在");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 5.2, weight 0.5. Reads the tab colour of "班级平均分" through
                            // CheckTabColor with the argument 1 and CheckMode.Equal.
                            ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "班级平均分", 1, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“年级期末成绩分析.xlsx”中，“班级平均分”工作表的标签颜色应设置为红色");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表不存在或该表的标签颜色未设置为红色");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 5.3, weight 3.0. Writes "DataSource" = true only when the
                            // pivot source on "班级平均分" points at "2012级法律"; in every other case the
                            // key is simply absent.
                            ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject results = GetPrs.GetPivotTableDataSource(ref doc, "班级平均分", "");
                                // The direct range test needs both keys. If either is missing, the
                                // table-name path below is tried instead.
                                if (results["worksheetSource_sheet"] != null && results["worksheetSource_ref"] != null)
                                {
                                    // Contains is used for both parts, so a quoted sheet name such
                                    // as "'2012级法律'" still matches, while the reference must
                                    // include the text "A2:O102". A source that has both keys but
                                    // fails this test does not fall back to the table path.
                                    if (results["worksheetSource_sheet"].ToString().Contains("2012级法律") && results["worksheetSource_ref"].ToString().Contains("A2:O102"))
                                    {
                                        values.Add("DataSource", true);
                                    }
                                }
                                else
                                {
                                    // Fallback path. The table's name must contain "2012级法律" and
                                    // its reference must equal "A2:O102" exactly, a stricter test
                                    // than the Contains used for the range above.
                                    JObject results2 = GetPrs.GetTableNameNoRefer(ref doc, "2012级法律");
                                    //数据源为“2012级法律”中的表格时按表名和引用范围判断
                                    if (results2["tableName"] != null && results2["tableName"].ToString().Contains("2012级法律") && results2["TableReference"] != null && results2["TableReference"].ToString() == "A2:O102")
                                    {
                                        values.Add("DataSource", true);
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“班级平均分”工作表中，应存在以“2012级法律”工作表为数据源的数据透视表");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(3.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中数据透视表数据源错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 5.4, weight 0.5. Lists the source field name of each value
                            // field in the first pivot table on "班级平均分". The keys are positional,
                            // "cacheFieldName0", "cacheFieldName1" and so on, so they carry the
                            // order of the value fields as well as their names.
                            ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "班级平均分");
                                if (worksheet != null)
                                {
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    int cacheFieldIndex = -1;
                                    // When there are several pivot table parts only the first is
                                    // read; a sheet with none adds no keys.
                                    if (worksheetPart.PivotTableParts.Count() >= 1)
                                    {
                                        PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(0);

                                        DataFields dataFields = pivotTablePart.PivotTableDefinition.DataFields;
                                        if (dataFields != null)//有dataFields
                                        {
                                            for (int t = 0; t < dataFields.Count(); t++)
                                            {
                                                // A data field's Field attribute is a position in
                                                // the pivot cache's fields. For example, Field 4 on
                                                // the first data field stores the name of the fifth
                                                // cache field under "cacheFieldName0".
                                                cacheFieldIndex = int.Parse(dataFields.Elements<DataField>().ElementAt(t).Field.ToString());

                                                if (cacheFieldIndex != -1)
                                                    {
                                                    CacheField cache = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().ElementAt(cacheFieldIndex);
                                                    values.Add("cacheFieldName" + t.ToString(), cache.Name.ToString());
                                                }
                                            }
                                        }
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“班级平均分”工作表中，数据透视表的值区域应依次为“英语、体育、计算机、近代史、法制史、刑法、民法、法律英语、立法法”");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中数据透视表值区域设置错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                        }



                        try
                        {
                            // Point 5.5, weight 0.5. Records the subtotal function of each value
                            // field in the first pivot table, with keys such as
                            // "0dataFieldSubTotal".
                            ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "班级平均分");
                                if (worksheet != null)
                                {
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    if (worksheetPart.PivotTableParts.Count() >= 1)
                                    {
                                        PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(0);

                                        DataFields dataFields = pivotTablePart.PivotTableDefinition.DataFields;
                                        if (dataFields != null)
                                        {
                                            for (int t = 0; t < dataFields.Count(); t++)
                                            {
                                                DataField dataField = dataFields.Elements<DataField>().ElementAt(t);
                                                // In SpreadsheetML the subtotal attribute defaults
                                                // to sum when absent. A field left at that default
                                                // adds no key, and only explicitly set functions
                                                // such as average appear.
                                                if (dataField.Subtotal != null)
                                                    {
                                                    values.Add(t.ToString() + "dataFieldSubTotal", dataField.Subtotal.ToString());
                                                }
                                            }
                                        }
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“班级平均分”工作表中，数据透视表的值汇总依据应为平均值（各科成绩的平均分）");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中数据透视表值汇总依据错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.5异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 5.6, weight 0.5. Calls CheckPivotTableRowField on "班级平均分" with
                            // the arguments 1 and 1 and CheckMode.Equal.
                            ScorePoint scorePoint = new ScorePoint("5.6", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "班级平均分", 1, 1, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“班级平均分”工作表中，数据透视表的行标签应设置为“班级”");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中数据透视表行标签设置错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 5.7, weight 0.5. Calls CheckPivotTableStyle on "班级平均分" with 1,
                            // CheckMode.Equal and the flags true, false, false, in that order.
                            ScorePoint scorePoint = new ScorePoint("5.7", CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "班级平均分", 1, CheckPrs.CheckMode.Equal, true, false, false));
                            scorePoint.setDescription("“班级平均分”工作表中，数据透视表内容应套用带标题行的“数据透视表样式中等深浅 15”的表格样式");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中数据透视表未按题目要求套用表格样式");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.7异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 5.8, weight 0.5. Records horizontal alignment for each cell in
                            // A3:J6 on "班级平均分", using the same per-reference keys as point 2.6.
                            ScorePoint scorePoint = new ScorePoint("5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "班级平均分");
                                if (worksheet != null)
                                {
                                    List<string> cellReferences = Common.GetCellReferences("A3:J6");
                                    foreach (string cellReference in cellReferences)
                                    {
                                        Cell cell = Common.GetCell(ref worksheet, cellReference);
                                        if (cell != null && cell.StyleIndex != null)
                                        {
                                            int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                            CellFormat cellFormatMatch = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex);

                                            if (cellFormatMatch != null && cellFormatMatch.Alignment != null && cellFormatMatch.Alignment.Horizontal != null)
                                            {
                                                values.Add(cellReference, cellFormatMatch.Alignment.Horizontal.ToString());
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));


                            scorePoint.setDescription("“班级平均分”工作表中，数据透视表所有列的对齐方式应设置为居中对齐");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中数据透视表数据未设置居中对齐方式");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.5异常(" + e.Message + ")");
                        }



                        try
                        {
                            // Point 5.9, weight 1.0. Applies the one-decimal test of point 2.8 to
                            // B4:J6, so a format of "0.0" stores true and "0.00" stores ".00".
                            ScorePoint scorePoint = new ScorePoint("5.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "班级平均分");
                                if (worksheet != null)
                                {
                                    List<string> cellReferences = Common.GetCellReferences("B4:J6");
                                    foreach (string cellReference in cellReferences)
                                    {
                                        Cell cell = Common.GetCell(ref worksheet, cellReference);
                                        if (cell != null && cell.StyleIndex != null)
                                        {
                                            string formatCode_O3 = "";//格式化代码
                                            int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            string numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex).NumberFormatId.ToString();

                                            if (stylesheet.NumberingFormats != null)
                                            {
                                                NumberingFormat numFmt = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId).FirstOrDefault();

                                                if (numFmt != null)
                                                {
                                                    formatCode_O3 = numFmt.FormatCode.ToString().Split(';').First();
                                                }
                                                else
                                                {
                                                    SharedStrings shareString = new SharedStrings();
                                                    //内置格式按numFmtId查询默认格式代码
                                                    formatCode_O3 = shareString.GetFormatCode(numFmtId);
                                                    formatCode_O3 = formatCode_O3.Split(';').First();
                                                }
                                            }
                                            else
                                            {
                                                SharedStrings shareString = new SharedStrings();
                                                //内置格式按numFmtId查询默认格式代码
                                                formatCode_O3 = shareString.GetFormatCode(numFmtId);
                                                formatCode_O3 = formatCode_O3.Split(';').First();
                                            }

                                            if (formatCode_O3.Contains(".0") && !formatCode_O3.Contains(".00"))
                                            {
                                                values.Add(cellReference, true);
                                            }
                                            else
                                            {
                                                values.Add(cellReference, ".00");
                                            }
                                        }
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“班级平均分”工作表中，数据透视表中成绩的数值应保留1位小数");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中数据透视表成绩的数值未保留一位小数");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                        }

                        try
                        {
                            // Point 6.1, weight 3.0. Merges the chart type reported for chart 1 on
                            // "班级平均分" with the series references found on that sheet.
                            ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject results1 = GetPrs.GetChartType(ref doc, "班级平均分", 1);
                                JObject results3 = GetPrs.GetChartSeriesReference(ref doc, "班级平均分");
                                foreach (KeyValuePair<string, JToken> kvp in results1)
                                {
                                    values.Add(kvp.Key, kvp.Value);
                                }
                                foreach (KeyValuePair<string, JToken> kvp in results3)
                                {
                                    // Every digit is removed from a series reference, so only
                                    // sheet names and column letters remain; "班级平均分!$B$4:$B$6"
                                    // becomes "班级平均分!$B$:$B$". Row numbers therefore play no part,
                                    // but a different column still changes the text.
                                    values.Add(kvp.Key, Regex.Replace(kvp.Value.ToString(), "\\d", ""));
                                }
                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“班级平均分”工作表中，应存在一个以各课程的班级平均分为数据源的二维的簇状柱形图");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(3.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("“班级平均分”工作表中数据透视图类型错误，题目要求为二维簇状柱形图");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 6.2, weight 0.5. Names the first row field of the pivot table
                            // on "班级平均分" by looking up its cache field.
                            ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "班级平均分");
                                if (worksheet != null)
                                {
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    int rowFieldIndex = -1;
                                    // Points 5.4 and 5.5 accept one or more pivot tables, but this
                                    // point requires exactly one; with zero or several it stores
                                    // "none".
                                    if (worksheetPart.PivotTableParts.Count() == 1)
                                    {
                                        PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(0);

                                        RowFields rowFields = pivotTablePart.PivotTableDefinition.RowFields;
                                        if (rowFields != null && rowFields.Count() >= 0)
                                        {
                                            // The first row field's Index is a position in the
                                            // cache fields. If there is no Field child,
                                            // ElementAt(0) throws and the point goes to its catch
                                            // block.
                                            rowFieldIndex = int.Parse(rowFields.Elements<Field>().ElementAt(0).Index.ToString());
                                        }
                                        // A negative index adds no key. SpreadsheetML uses -2 for
                                        // the Values pseudo-field, which has no cache field to
                                        // name.
                                        if (rowFieldIndex >= 0)
                                        {
                                            CacheField cache = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().ElementAt(rowFieldIndex);
                                            values.Add("cacheFieldName", cache.Name.ToString());
                                        }
                                    }
                                    else
                                    {
                                        values.Add("cacheFieldName", "none");
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“班级平均分”工作表中，簇状柱形图的水平簇标签应设置为班级");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setWrongInfoTemplet("当前在“班级平均分”表中，水平簇标签设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.2.2异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 6.3, weight 0.5. Calls CheckChartLegendPosition for chart 1 on
                            // "班级平均分" in CheckMode.Has.
                            ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "班级平均分", 1, CheckPrs.CheckMode.Has));
                            scorePoint.setDescription("“班级平均分”工作表中，簇状柱形图的图例项应设置为课程名称");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中簇状柱形图的图例项设置错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                        }


                        try
                        {
                            // Point 6.4, weight 0.5. Calls CheckChartPosition for chart 1 in
                            // CheckMode.Equal, passing the bounds 0, 99, 0 and 99 unchanged.
                            ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "班级平均分", 1
                                , CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                            scorePoint.setDescription("“班级平均分”工作表中，簇状柱形图应放置于表格下方的A10:H30区域中");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“班级平均分”工作表中数据透视图放置位置错误");
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();


                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.4异常(" + e.Message + ")");
                        }

                        // Closed after the last point, inside the branch that opened it. Resetting
                        // the field to null keeps it from holding a closed document.
                        answer_doc.Close();
                        answer_doc = null;
                    }
                    // This sits outside the answer branch, so the user document is closed whether
                    // or not the answer document opened.
                    user_doc.Close();
                    user_doc = null;
                }

                // Each optional key is added only when it has content, so a failed user open
                // returns just any "OpenDocErrors" together with "Score" 0 and "Style".
                if (result.HasValues)
                {
                    results.Add("data", result);
                }
                if (openDocErrors.Any())
                {
                    results.Add("OpenDocErrors", openDocErrors);
                }
                if (wrongInfo.Any())
                {
                    results.Add("WrongInfo", wrongInfo);
                }
                // Count is the number of points that reached result.Add: 27 when none threw, and
                // one less for each point that did.
                if (result.Count() > 0)
                {
                    results.Add("Count", result.Count());
                }
                // Score is always added, and is 0 when nothing was scored.
                results.Add("Score", totalScore);
                // Style is always the fixed text "Table".
                results.Add("Style", "Table");
                return results;
                
            }
        }
    }
}
