/*
 * Grades one spreadsheet exercise by opening a submitted workbook and a reference workbook with
 * the Open XML SDK and running 25 scoring points against them, in a fixed order. The points cover
 * sheet renaming and cell formatting, then a defined name, a pivot table and a pivot chart. Each
 * point builds a ScorePoint from a CheckPrs result. That result comes either from a named check or
 * from CheckCustomProperties, whose callback reads the document it is handed and fills a values
 * object; the point then gets its description, solution text, weight, message template and marking
 * mode. Each point runs in its own try block, so an exception adds one message and the later
 * points still run. Scores, per-point results, open errors and messages build up in instance
 * fields and are packed into a single JObject at the end of Check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields, so each instance is good for one Check call. A
    /// second call would add the same property names, such as Score, to results again, and
    /// JObject.Add throws on a name that is already present.
    /// </summary>
    class question_142631
    {
        /// <summary>
        /// The returned object; it gets its properties only after every scoring point has run.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point whose try block reached result.Add, in the order the points
        /// run; its size becomes the Count property.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed; it stays 0 when the user
        /// workbook cannot be opened.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Open messages for both workbooks; point 1.1 reads this field from inside its callback,
        /// so every message must be added before that point runs.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback strings from each ScorePoint, plus one message per point whose try block threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// File name handed to Common.Open together with the user folder path.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        /// <summary>
        /// Same file name as user_file; the two are told apart only by the folder path each is
        /// paired with.
        /// </summary>
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Assigned by Common.Open through ref, read by every check through ref, then closed and
        /// set back to null at the end of Check.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;
        /// <summary>
        /// Returns a fixed string and touches no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Opens the user workbook first and the answer workbook only after that succeeds. Every
        /// scoring point needs both, so if either open fails no points run. The output then holds
        /// only Score 0, Style and any open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Common.Open reports success through its bool result. On failure, user_doc is never
            // closed here, because the close call sits inside this branch.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // Each string from Common.OpenDoc for the answer file goes into openDocErrors
                // before the second open call below. So one such message is enough to make point
                // 1.1's File flag false.
                foreach (string item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(item);
                }
                // All scoring points sit inside this branch; the answer workbook is closed before
                // the user workbook at the end of it.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //评分点1.1
                    try
                    {
                        // The callback ignores the document it is given and reports File as true
                        // only when openDocErrors is empty. For example, a single message from
                        // opening the answer file turns File false for whichever document the
                        // check passes in.
                        ScorePoint score_point = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            if (openDocErrors.Any())
                            {
                                values.Add(@"File", false);
                            }
                            else
                            {
                                values.Add(@"File", true);
                            }
                        }));
                        score_point.setDescription("应存在“Excel.xlsx”文件");
                        score_point.setSolution("");
                        // Weights set across the points add up to 30: 0.5 here and for 7.3, 2 for
                        // 3.2, 5.1, 5.2, 6.1, 7.1 and 7.2, and 1 for the other seventeen.
                        score_point.setTotalScore(0.5);
                        score_point.setWrongInfoTemplet("");
                        // Most points use this first-false mode; points 2.1, 2.2, 5.1 and 7.3 use
                        // the show-all-false mode instead.
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This tail of record, add score, copy messages repeats in every point. A
                        // throw anywhere earlier in the block skips all three steps, so that point
                        // is missing from data and from Count, and its catch message is the only
                        // trace.
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }



                    //评分点2.1
                    try
                    {
                        // Later formatting points look up the sheet by this same name, so they
                        // also depend on the rename this point checks.
                        ScorePoint score_point = new ScorePoint("2.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "销售情况"));
                        score_point.setDescription("Excel.xlsx中，“sheet1”应重命名为“销售情况”");
                        score_point.setSolution("步骤1:打开考生文件夹中的“Excel素材.xlsx”文件，然后将其另存为“Excel.xlsx”。步骤2:依次右击工作表标签Sheet1和Sheet2，在弹出菜单中选择重命名，把Sheet1和Sheet2工作表标签名分别修改为“销售情况”和“平均单价”。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前不存在“销售情况”工作表");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常!(" + e.Message + ")"); }
                    //评分点2.2
                    try
                    {
                        // Point 5.1 describes a name on this sheet, but that check is called with
                        // the name alone, not with this sheet.
                        ScorePoint score_point = new ScorePoint("2.2", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "平均单价"));
                        score_point.setDescription("Excel.xlsx中，“sheet2”应重命名为“平均单价”");
                        score_point.setSolution("步骤1:依次右击工作表标签Sheet1和Sheet2，在弹出菜单中选择重命名，把Sheet1和Sheet2工作表标签名分别修改为“销售情况”和“平均单价”。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前不存在“平均单价”工作表");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2异常!(" + e.Message + ")"); }
                    //评分点3.1
                    try
                    {
                        // The range starts at A2 rather than A3, so the comparison covers the row
                        // above the header as well as the header cell.
                        ScorePoint score_point = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况", "A2:A3",CheckPrs.CheckMode.Equal,true));
                        score_point.setDescription("Excel.xlsx中，销售情况工作表的店铺列左侧应插入空列，且A3应为“序号”");
                        score_point.setSolution("步骤1:在“销售情况”中选中A列，然后右击插入。步骤2:在A3单元格输入序号，A4单元格输入001(注意:在输入001的时候系统默认会变成1，这里需要我们设置为文本格式)，所以选择这一列，在“常规”选项里选择文本。步骤3:选中001和002单元格，在002单元格右下角往下拖拽到最后一个数据行，自动生成所有序号。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前未在“店铺”列左侧插入一个新列，或者A3单元格的内容未设置为“序号”");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.1异常!(" + e.Message + ")"); }
                    //评分点3.2
                    try
                    {
                        ScorePoint score_point = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Covers the 80 serial-number cells A4 to A83; both helpers are given
                            // the same range so their keys can be matched below.
                            JObject numberingformat = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售情况", new string[] { "A4:A83" });
                            JObject value= GetPrs.GetCellValue(ref doc, "销售情况", "A4:A83", true);
                            // Console output only shows the intermediate objects and has no effect
                            // on the score.
                            Console.WriteLine(numberingformat);
                            Console.WriteLine(value);
                            // Only cells whose format code is "文本" or "000" add their value as a
                            // string. A cell with any other format adds no property at all rather
                            // than a false one, so the callback's output shrinks as formats are
                            // wrong.
                            foreach (var item in numberingformat)
                            {
                                if (item.Value.ToString() == "文本" || item.Value.ToString() == "000")
                                {
                                    // Depends on both helpers keying cells the same way. A key
                                    // missing from value gives null here, ToString then throws,
                                    // and the catch records an exception message for 3.2 instead
                                    // of a result.
                                    values.Add(item.Key, value[item.Key].ToString());
                                }
                            }
                        }));

                        score_point.setDescription("Excel.xlsx中，销售情况工作表的A4:A83应依次显示001、002、003……");
                        score_point.setSolution("步骤1:在“销售情况”中选中A列，然后右击插入。步骤2:在A3单元格输入序号，A4单元格输入001(注意:在输入001的时候系统默认会变成1，这里需要我们设置为文本格式)，所以选择这一列，在“常规”选项里选择文本。步骤3:选中001和002单元格，在002单元格右下角往下拖拽到最后一个数据行，自动生成所有序号。");
                        score_point.setTotalScore(2);
                        score_point.setWrongInfoTemplet("当前“销售情况”工作表中A列的编号内容设置错误。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2异常!(" + e.Message + ")"); }

                    //评分点4.1
                    try
                    {
                        ScorePoint score_point = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads the merge state and the alignment of the title range A1:F1 of
                            // the same sheet.
                            JObject celemerge = GetPrs.GetCellMerged(ref doc, "销售情况", "A1:F1");
                            Console.WriteLine(celemerge); 
                            JObject celealignment = GetPrs.GetCellAlignment(ref doc, "销售情况", "A1:F1", true, true);
                            Console.WriteLine(celealignment);
                            // Both helper results are copied into one values object, so the merge
                            // properties and the alignment properties are marked together under
                            // this point. The key names are whatever GetPrs produces.
                            foreach (var item in celemerge)
                            {
                                values.Add(item.Key, item.Value);
                            }
                            foreach (var item in celealignment)
                            {
                                values.Add(item.Key, item.Value);
                            }

                        }));
                       
                        score_point.setDescription("Excel.xlsx中，销售情况工作表的标题应跨列合并后居中");
                        score_point.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("“销售情况”表标题行A1:F1单元格未合并或者合并后未居中");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.1异常!(" + e.Message + ")"); }

                    ////评分点4.2
                    try
                    {
                        // The font name is given as the origin for the is-changed mode, so this
                        // point is about the title font differing from that name.
                        ScorePoint score_point = new ScorePoint("4.2", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc, "销售情况", "A1", "宋体", CheckPrs.CheckMode.IsChanged));
                        score_point.setDescription("Excel.xlsx中，销售情况工作表的标题应改变字体");
                        score_point.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。步骤2:然后设置字体，加大字号，修改字体颜色。(只要不和初始的相同就可以了)。步骤3:选中A列,然后按住Shift键，再在选择F列，右键选择列宽。弹出对话框。步骤4:在对话框中，设置列宽为10。点击确定。步骤5:接着选中第1行按住shift选中第83行，右键选择行高。弹出对话框。步骤6:在对话框中，设置行高为20，点击确定。步骤7:选中A列到D列，选择左对齐 。步骤8:选中E, F列两列，选择右对齐 。步骤9:选中第三行，居中对齐 。步骤10:选中F列，在常规的下拉列表中设置为数值。步骤11:选中A3:F83,点击边框下拉列表中的“所有框线”。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前“销售情况”表标题行的字体未更改");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.3异常!(" + e.Message + ")"); }

                    ////评分点4.3
                    try
                    {
                        // The string "11" is passed as the origin for the bigger-than-origin mode,
                        // with null as the last argument.
                        ScorePoint score_point = new ScorePoint("4.3", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "销售情况", "A1", "11", CheckPrs.CheckMode.IsBigThanOrigin, null));
                        score_point.setDescription("Excel.xlsx中，销售情况工作表的标题应加大字号");
                        score_point.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。步骤2:然后设置字体，加大字号，修改字体颜色。(只要不和初始的相同就可以了)。步骤3:选中A列,然后按住Shift键，再在选择F列，右键选择列宽。弹出对话框。步骤4:在对话框中，设置列宽为10。点击确定。步骤5:接着选中第1行按住shift选中第83行，右键选择行高。弹出对话框。步骤6:在对话框中，设置行高为20，点击确定。步骤7:选中A列到D列，选择左对齐 。步骤8:选中E, F列两列，选择右对齐 。步骤9:选中第三行，居中对齐 。步骤10:选中F列，在常规的下拉列表中设置为数值。步骤11:选中A3:F83,点击边框下拉列表中的“所有框线”。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("“当前销售情况”表标题行的字号未增大。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.3异常!(" + e.Message + ")"); }

                    //评分点4.4
                    try
                    {
                        // Same pattern as 4.2, with a colour name as the origin for the is-changed
                        // mode.
                        ScorePoint score_point = new ScorePoint("4.4", CheckPrs.CheckCellFontColor(ref user_doc, ref answer_doc, "销售情况", "A1", "黑色", CheckPrs.CheckMode.IsChanged));
                        score_point.setDescription("Excel.xlsx中，销售情况工作表的标题应改变字体颜色");
                        score_point.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。步骤2:然后设置字体，加大字号，修改字体颜色。(只要不和初始的相同就可以了)。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前“销售情况”表标题行的文字颜色未作修改。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.4异常!(" + e.Message + ")"); }

                    ////评分点4.5
                    try
                    {
                        ScorePoint score_point = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The arguments 2 and 19 are passed to the helper as they stand; each
                            // returned value is parsed as a double below.
                            JObject rowHeight = GetPrs.GetRowHeight(ref doc, "销售情况", 2, 19);
                            Console.WriteLine(rowHeight);
                            foreach (var item in rowHeight)
                            {
                                // A single value above 13.5 is enough: a height of 20 adds
                                // BiggerRowHeight true and the loop stops. If every height is 13.5
                                // or less, no property is added. A value that does not parse as a
                                // double throws, and the catch records it.
                                if (double.Parse(item.Value.ToString()) > 13.5)
                                {
                                    values.Add("BiggerRowHeight", true);
                                    break;
                                }
                            }

                        }));

                        score_point.setDescription("Excel.xlsx中，销售情况工作表应加大行高");
                        score_point.setSolution("");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前“销售情况”工作表的未适当加大行高");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.5异常!(" + e.Message + ")"); }

                    ////评分点4.6
                    try
                    {
                        ScorePoint score_point = new ScorePoint("4.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                       (ref SpreadsheetDocument doc, ref JObject values) =>
                       {
                           // The helper is given columns 1 to 12 and the extra value 8.375; the
                           // loop below applies its own 7.25 threshold to what comes back.
                           JObject columnWidth = GetPrs.GetColumnWidth(ref doc, "销售情况", 1, 12, 8.375);
                           foreach (var item in columnWidth)
                           {
                               // Any width above 7.25 sets BiggerColumnWidth true and ends the
                               // loop. For example, a column width of 10 passes, while widths of
                               // 7.25 or less add nothing.
                               if (double.Parse(item.Value.ToString()) > 7.25)
                               {
                                   values.Add("BiggerColumnWidth", true);
                                   break;
                               }
                           }

                       }));

                        score_point.setDescription("Excel.xlsx中，销售情况工作表应加大列宽");
                        score_point.setSolution("");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前“销售情况”工作表未适当加大列宽");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.6异常!(" + e.Message + ")"); }

                    ////评分点4.7
                    try
                    {
                        // Checks alignment over the whole data block A3:F83 in has mode, with two
                        // true flags passed on.
                        ScorePoint score_point = new ScorePoint("4.7", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "销售情况", "A3:F83", CheckPrs.CheckMode.Has,true,true));
                        score_point.setDescription("Excel.xlsx中，销售情况工作表应设置对齐方式");
                        score_point.setSolution("……步骤1:选中A3:F83,点击边框下拉列表中的“所有框线”。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前“销售情况”表未设置对齐方式");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.7异常!(" + e.Message + ")"); }

                    ////评分点4.8
                    try
                    {
                        ScorePoint score_point = new ScorePoint("4.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads format codes for the 80 sales-amount cells F4 to F83.
                            JObject cellNumberFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售情况", new string[] { "F4:F83" });
                            foreach (var cell in cellNumberFormat)
                            {
                                // A code passes when it has "0.00" but not "0.000". So "0.00" and
                                // "#,##0.00" add their cell as true, "0.000" and "0" add nothing,
                                // and a cell with no matching code is simply absent.
                                if (cell.Value.ToString().Contains("0.00")&&!cell.Value.ToString().Contains("0.000"))
                                {
                                    values.Add(cell.Key, true);
                                }
                            }

                        }));

                        score_point.setDescription("Excel.xlsx中，销售情况工作表的销售额列应保留两位小数");
                        score_point.setSolution("……步骤1:选中F列，在常规的下拉列表中设置为数值。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前“销售情况”表数据区域的“销售额”列单元格格式未设置错误");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.6异常!(" + e.Message + ")"); }
                    ////评分点4.9
                    try
                    {
                        ScorePoint score_point = new ScorePoint("4.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject border;
                            JObject border1;
                            JObject border2;
                            JObject border3;
                            // The four ranges trace the outer ring of A3:F83: left column A3:A83,
                            // top row B3:F3, right column F4:F83 and bottom row B83:E83. Inner
                            // cells are not read.
                            border = GetPrs.GetCellBorderStyle(ref doc, "销售情况", "A3:A83",false);
                            border1 = GetPrs.GetCellBorderStyle(ref doc, "销售情况", "B3:F3", false);
                            border2 = GetPrs.GetCellBorderStyle(ref doc, "销售情况", "F4:F83", false);
                            border3 = GetPrs.GetCellBorderStyle(ref doc, "销售情况", "B83:E83", false);
                            Console.WriteLine(border);
                            Console.WriteLine(border1);
                            Console.WriteLine(border2);
                            Console.WriteLine(border3);
                            // The four flags start as true only when the left-column result has
                            // any entries. If it is empty, no flag is created here.
                            if (border.HasValues)
                            {
                                values.Add("Border", true);
                                values.Add("Border1", true);
                                values.Add("Border2", true);
                                values.Add("Border3", true);
                            }
                            foreach (var item in border)
                            {
                                // One cell reporting "none|none|none|none" is enough to turn its
                                // range's flag false; any other border string leaves the flag as
                                // it is.
                                if (item.Value.ToString()== "none|none|none|none")
                                {
                                    values["Border"]= false;
                                }
                                
                            }

                            // Setting a property through the JObject indexer adds it when it is
                            // missing. So when the left-column result was empty, these loops can
                            // still create Border1 to Border3, but only as false.
                            foreach (var item in border1)
                            {
                                if (item.Value.ToString() == "none|none|none|none")
                                {
                                    values["Border1"] = false;
                                }

                            }
                            foreach (var item in border2)
                            {
                                if (item.Value.ToString() == "none|none|none|none")
                                {
                                    values["Border2"] = false;
                                }

                            }
                            foreach (var item in border3)
                            {
                                if (item.Value.ToString() == "none|none|none|none")
                                {
                                    values["Border3"] = false;
                                }
                            }

                        }));
                        score_point.setDescription("Excel.xlsx中，销售情况工作表应为数据区域增加边框线");
                        score_point.setSolution("……步骤1:选中A3:F83,点击边框下拉列表中的“所有框线”。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前“销售情况”表数据区域未设置边框线。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点4.9异常!(" + e.Message + ")"); }
                    ////评分点5.1
                    try
                    {
                        // Looks up the defined name "商品均价" in equal mode; the range it refers to
                        // is not passed to this call.
                        ScorePoint score_point = new ScorePoint("5.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "商品均价", CheckPrs.CheckMode.Equal));
                        score_point.setDescription("Excel.xlsx中，平均单价工作表B3:C7应定义名称“商品均价”");
                        score_point.setSolution("步骤1:切换到平均单价表中选中B3到C7，右击，在弹出菜单中选择“定义名称”。弹出对话框。将名称改为“商品均价”，点击确认。");
                        score_point.setTotalScore(2);
                        score_point.setWrongInfoTemplet("当前“平均单价”工作表中的B3:C7区域定义名称错误。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1异常!(" + e.Message + ")"); }

                    ////评分点5.2
                    try
                    {
                        ScorePoint score_point = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
  
                            // Formula and value are read for the same range F4:F83, so their keys
                            // line up cell by cell.
                            JObject cellFormula = GetPrs.GetCellFormula(ref doc, "销售情况", "F4:F83");
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "销售情况", "F4:F83", true);
                            foreach (var item in cellValue)
                            {
                                // Only cells that have a formula entry contribute their value. A
                                // typed constant adds nothing, so a column filled with plain
                                // numbers yields an empty values object.
                                if(cellFormula[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }));

                        score_point.setDescription("Excel.xlsx中，销售情况工作表F4:F83应使用公式计算销售额");
                        score_point.setSolution(" ");
                        score_point.setTotalScore(2);
                        score_point.setWrongInfoTemplet("当前“销售情况”工作表中F4:F83区域公式输入错误，或单元格值与参考答案不一致");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.2异常!(" + e.Message + ")"); }

                    ////评分点6
                    try
                    {
                        // The pivot sheet is named directly and the second argument is an empty
                        // string.
                        ScorePoint score_point = new ScorePoint("6.1", CheckPrs.CheckPivotTableDataSource(ref user_doc, ref answer_doc, "数据透视分析", "", CheckPrs.CheckMode.Equal));
                        score_point.setDescription("Excel.xlsx中，数据透视分析工作表的数据源应为销售情况工作表");
                        score_point.setSolution("步骤1:选中A3: F83单元格，切换到“插入”选项卡，点击数据透视表。弹出对话框。点击确定按钮。步骤2:在新工作表中，将“数据透视表字段列表对话框”里的商品名称、店铺、季度、销售额拖动到对应的报表筛选、行标签、列标签和数值项里面。步骤3:切换到“设计”选项卡，选择适当的样式。步骤4:将新工作表命名为“数据透视分析”。步骤5:点击插入图表，选择簇状柱形图。步骤6:然后将柱形图移动至表格下方，点击商品名称，这里我们只选择笔记本，点击确定。步骤7:保存修改，并把文件保存在指定文件夹。");
                        score_point.setTotalScore(2);
                        score_point.setWrongInfoTemplet("当前未找到“数据透视分析”表或者数据透视表的数据不是来源于“销售情况”表的A3: F83单元格。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.1异常!(" + e.Message + ")"); }

                    ////评分点6.2
                    try
                    {
                        // The page-field check is called with 1 and 1 as they stand; points 6.3
                        // and 6.4 pass the same pair to the row-field and column-field checks.
                        ScorePoint score_point = new ScorePoint("6.2", CheckPrs.CheckPivotTablePageField(ref user_doc, ref answer_doc, "数据透视分析", 1,1, CheckPrs.CheckMode.Equal));
                        score_point.setDescription("Excel.xlsx中，数据透视分析工作表的报表筛选字段应为商品名称");
                        score_point.setSolution("步骤1:选中A3: F83单元格，切换到“插入”选项卡，点击数据透视表。弹出对话框。点击确定按钮。步骤2:在新工作表中，将“数据透视表字段列表对话框”里的商品名称、店铺、季度、销售额拖动到对应的报表筛选、行标签、列标签和数值项里面。步骤3:切换到“设计”选项卡，选择适当的样式。步骤4:将新工作表命名为“数据透视分析”。步骤5:点击插入图表，选择簇状柱形图。步骤6:然后将柱形图移动至表格下方，点击商品名称，这里我们只选择笔记本，点击确定。步骤7:保存修改，并把文件保存在指定文件夹。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前未找到“数据透视分析”表或者数据透视表的报表筛选字段设置错误。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.2异常!(" + e.Message + ")"); }

                    ////评分点6.3
                    try
                    {
                        ScorePoint score_point = new ScorePoint("6.3", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "数据透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        score_point.setDescription("Excel.xlsx中，数据透视分析工作表的行标签应为店铺");
                        score_point.setSolution("步骤1:选中A3: F83单元格，切换到“插入”选项卡，点击数据透视表。弹出对话框。点击确定按钮。步骤2:在新工作表中，将“数据透视表字段列表对话框”里的商品名称、店铺、季度、销售额拖动到对应的报表筛选、行标签、列标签和数值项里面。步骤3:切换到“设计”选项卡，选择适当的样式。步骤4:将新工作表命名为“数据透视分析”。步骤5:点击插入图表，选择簇状柱形图。步骤6:然后将柱形图移动至表格下方，点击商品名称，这里我们只选择笔记本，点击确定。步骤7:保存修改，并把文件保存在指定文件夹。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("未找到“数据透视分析”表或者数据透视表的行标签设置错误");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.3异常!(" + e.Message + ")"); }

                    ////评分点6.4
                    try
                    {
                        ScorePoint score_point = new ScorePoint("6.4", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "数据透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        score_point.setDescription("Excel.xlsx中，数据透视分析工作表的列标签应为季度");
                        score_point.setSolution("步骤1:选中A3: F83单元格，切换到“插入”选项卡，点击数据透视表。弹出对话框。点击确定按钮。步骤2:在新工作表中，将“数据透视表字段列表对话框”里的商品名称、店铺、季度、销售额拖动到对应的报表筛选、行标签、列标签和数值项里面。步骤3:切换到“设计”选项卡，选择适当的样式。步骤4:将新工作表命名为“数据透视分析”。步骤5:点击插入图表，选择簇状柱形图。步骤6:然后将柱形图移动至表格下方，点击商品名称，这里我们只选择笔记本，点击确定。步骤7:保存修改，并把文件保存在指定文件夹。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前未找到“数据透视分析”表或者数据透视表的列标签设置错误");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.2异常!(" + e.Message + ")"); }

                    //评分点6.5
                    try
                    {
                        ScorePoint score_point = new ScorePoint("6.5",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Looks the pivot sheet up by name; a missing sheet or a missing part
                            // skips this block, and only the GetPrs data-field loop below runs.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "数据透视分析");
                            if (worksheet != null)
                            {
                                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                if (worksheetPart != null)
                                {
                                    // Loops over every pivot table on the sheet and reads the data
                                    // fields of each.
                                    foreach (PivotTablePart pivot in worksheetPart.PivotTableParts)
                                    {
                                        DataFields dataFields = pivot.PivotTableDefinition.DataFields;
                                        if (dataFields != null)
                                        {
                                            if (dataFields.Count() >= 0)
                                            {
                                                // Only the first data field of a table is read, so
                                                // with several value fields only the first one
                                                // decides dataFieldSubTotal.
                                                DataField dataField = dataFields.Elements<DataField>().ElementAt(0);
                                                if (dataField.Subtotal != null)
                                                {
                                                    // The attribute's own text is stored; when it is
                                                    // absent, "Sum" is stored instead, in line with
                                                    // SpreadsheetML's default of sum for a data field.
                                                    values.Add("dataFieldSubTotal", dataField.Subtotal.ToString());
                                                }
                                                else
                                                {
                                                    values.Add("dataFieldSubTotal", "Sum");
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            // The data-field properties from GetPrs are added next to
                            // dataFieldSubTotal, so both kinds are marked together under this
                            // point.
                            foreach (var item in GetPrs.GetPivotTableDataField(ref doc, "数据透视分析", 1, 1))
                            {
                                values.Add(item.Key, item.Value);
                            }

                        }));

                        score_point.setDescription("Excel.xlsx中，数据透视分析工作表应对销售额求和");
                        score_point.setSolution("步骤1:选中A3: F83单元格，切换到“插入”选项卡，点击数据透视表。弹出对话框。点击确定按钮。步骤2:在新工作表中，将“数据透视表字段列表对话框”里的商品名称、店铺、季度、销售额拖动到对应的报表筛选、行标签、列标签和数值项里面。步骤3:切换到“设计”选项卡，选择适当的样式。步骤4:将新工作表命名为“数据透视分析”。步骤5:点击插入图表，选择簇状柱形图。步骤6:然后将柱形图移动至表格下方，点击商品名称，这里我们只选择笔记本，点击确定。步骤7:保存修改，并把文件保存在指定文件夹。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前未找到“数据透视分析”表或者数据透视表的数值标签未对“销售额”求和");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.3异常!(" + e.Message + ")"); }

                    ////评分点6.6
                    try
                    {
                        ScorePoint score_point = new ScorePoint("6.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads the style of pivot table 1 on the sheet; only the styleName
                            // property is used below.
                            JObject pivotStyle = GetPrs.GetPivotTableStyle(ref doc, "数据透视分析", 1, true, false, false);
                            // A missing styleName adds nothing, and so does "PivotStyleLight16",
                            // which this check treats as the unchanged starting style. Any other
                            // name adds PivoTableStyle true.
                            if (pivotStyle["styleName"] != null && pivotStyle["styleName"].ToString() != @"PivotStyleLight16")
                            {
                                values.Add(@"PivoTableStyle", true);
                            }
                        }));

                        score_point.setDescription("Excel.xlsx中，数据透视分析工作表应适当应用一种表格样式");
                        score_point.setSolution("步骤1:切换到“设计”选项卡，选择适当的样式。步骤2:将新工作表命名为“数据透视分析”。");
                        score_point.setTotalScore(1);
                        score_point.setWrongInfoTemplet("当前未找到“数据透视分析”表或者未对数据透视表设置一种样式。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点6.6异常!(" + e.Message + ")"); }

                    ////评分点7.1
                    try
                    {
                        // Chart 1 on the pivot sheet is compared in equal mode.
                        ScorePoint score_point = new ScorePoint("7.1", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "数据透视分析", 1, CheckPrs.CheckMode.Equal));
                        score_point.setDescription("Excel.xlsx中，数据透视分析工作表中应根据数据透视表插入一个簇状柱形图");
                        score_point.setSolution("步骤1:点击插入图表，选择簇状柱形图。步骤2:然后将柱形图移动至表格下方，点击商品名称，这里我们只选择笔记本，点击确定。步骤3:保存修改，并把文件保存在指定文件夹。");
                        score_point.setTotalScore(2);
                        score_point.setWrongInfoTemplet("当前未找到数据透视图或者创建的数据透视图的类型选择错误。");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.1异常!(" + e.Message + ")"); }

                    ////评分点7.2
                    try
                    {
                        ScorePoint score_point = new ScorePoint("7.2",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Despite its name, this variable holds the pivot sheet's
                            // WorksheetPart; a missing sheet leaves it null, and no properties are
                            // added.
                            WorksheetPart workbookPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pivotTablePart = null;
                            if (workbookPart != null)
                            {
                                // Only the first pivot table part is used; the break stops the
                                // loop after it.
                                foreach (PivotTablePart pivot in workbookPart.PivotTableParts)
                                {
                                    pivotTablePart = pivot;
                                    break;
                                }
                            }
                            //CachedFields 中保存了数据透视表的元数据，包括字段名称和值。
                            if (pivotTablePart != null)
                            {
                                // The cache fields hold field names and shared item values; they
                                // are read from the cache definition linked to this pivot table.
                                IEnumerable<CacheField> cacheFields = null;

                                if (pivotTablePart.PivotTableCacheDefinitionPart != null)
                                {
                                    if (pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                    {
                                        cacheFields = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
                                    }
                                }
                                PivotFields pivotFields = pivotTablePart.PivotTableDefinition.PivotFields;
                                if(pivotFields!= null)
                                {
                                    IEnumerable<PivotField> pivotfield = pivotFields.Elements<PivotField>();
                                    if (pivotfield != null)
                                    {
                                        // Pivot fields and cache fields appear in the same order
                                        // in SpreadsheetML, so position i in one list matches
                                        // position i in the other.
                                        for(int i=0;i<pivotfield.Count();i++)
                                        {
                                            var current = pivotfield.ElementAt(i);
                                            // This branch covers a page (report-filter) field with
                                            // the multiple-item-selection attribute present. Its
                                            // visible items are turned into names through the
                                            // matching cache field.
                                            if (current.Axis!=null&& current.Axis.ToString()== "axisPage"&& current.MultipleItemSelectionAllowed!=null)
                                            {
                                                var items = current.Items.Elements<Item>();
                                                ArrayList arrayList = new ArrayList() ;
                                                foreach (var item in items)
                                                {
                                                    // Items flagged hidden are skipped, and so are items
                                                    // without an index. Those that remain are the ones
                                                    // left showing in the filter.
                                                    if (item.Hidden == null && item.Index != null)
                                                    {
                                                        int index = int.Parse(item.Index.ToString());
                                                        Console.WriteLine(index);
                                                        // The item index selects a string from the matching
                                                        // cache field's shared items. For example, index 2
                                                        // takes the third StringItem of cache field i.
                                                        StringItem cacheFieldItem = cacheFields.ElementAt(i).SharedItems.Elements<StringItem>().ElementAt(index);
                                                        if (cacheFieldItem != null && cacheFieldItem.Val != null)
                                                        {
                                                            arrayList.Add(cacheFieldItem.Val.ToString());
                                                        }
                                                    }
                                                }
                                                // Names are sorted and joined with no separator, so
                                                // the result equals "笔记本" only when that is the
                                                // single visible name. With "笔记本" and one other item
                                                // visible, the joined text is longer and no property
                                                // is added.
                                                arrayList.Sort();
                                                string test = "";
                                                foreach(Object ao in arrayList)
                                                {
                                                    test += ao.ToString();
                                                }
                                                if(test=="笔记本")
                                                {
                                                    values.Add("Type", true);
                                                }
                                            }
                                            else if (current.Axis != null && current.Axis.ToString() == "axisPage" && current.MultipleItemSelectionAllowed == null)
                                            {
                                                JObject jObject = GetPrs.GetCellValue(ref doc, "数据透视分析", "B1:B6", true);
                                                foreach (var item in jObject)
                                                {
                                                    // The first cell equal to "笔记本" adds Type true and
                                                    // ends the scan; without a match, this point adds
                                                    // nothing.
                                                    if(item.Value.ToString()== "笔记本")
                                                    {
                                                        values.Add("Type", true);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        ));

                        score_point.setDescription("Excel.xlsx中，簇状柱形图中只显示笔记本的销售情况");
                        score_point.setSolution(" ");
                        score_point.setTotalScore(2);
                        score_point.setWrongInfoTemplet("当前“数据透视分析”工作表中的簇状柱形图显示项目设置错误");
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point.getResult());
                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.1.2异常!(" + e.Message + ")"); }

                    ////评分点7.3
                    try
                    {
                        // The chart check is given 1 and 8 as they stand, in the
                        // bigger-than-origin mode.
                        ScorePoint score_point = new ScorePoint("7.3", CheckPrs.CheckPivotChartFromMarker(ref user_doc, ref answer_doc, "数据透视分析", 1, 8, CheckPrs.CheckMode.IsBigThanOrigin));
                        score_point.setDescription("Excel.xlsx中，簇状柱形图应位于数据透视表下方");
                        score_point.setSolution("步骤1:点击插入图表，选择簇状柱形图。步骤2:然后将柱形图移动至表格下方，点击商品名称，这里我们只选择笔记本，点击确定。步骤3:保存修改，并把文件保存在指定文件夹。");
                        score_point.setTotalScore(0.5);
                        score_point.setWrongInfoTemplet("当前未找到数据透视图或者数据透视图未放在透视表的下方。");
                        // One of the four points that use the show-all-false mode.
                        score_point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add(score_point.getResult());

                        totalScore += score_point.getUserScore();
                        foreach (string tem in score_point.getWrongInfo())
                        {
                            wrongInfo.Add(tem);
                        }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.3异常!(" + e.Message + ")"); }

                    // Closed and set to null once all points have run; the user workbook is closed
                    // after it.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }
            // data, OpenDocErrors, WrongInfo and Count are added only when they have something in
            // them. A run in which no point completes therefore returns just Score, Style and any
            // open errors.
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
            // Equals the number of points that reached result.Add: 25 when none threw before that
            // step.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score and Style are always present, so even a failed open returns Score 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
