// -*- encoding: utf-8 -*-
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Xml.Linq;

using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.VariantTypes;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using ValueAxis = DocumentFormat.OpenXml.Drawing.Charts.ValueAxis;

namespace Excel.Questions
{
    /// <summary>
    /// Grades one spreadsheet exercise by opening a user workbook and an answer workbook, running a
    /// fixed sequence of 49 scoring points against them, and returning a JSON summary. Each point
    /// wraps a CheckPrs result in a ScorePoint. That result comes either from a ready-made check or
    /// from a delegate that reads cell values, formulas, number formats, conditional formatting or
    /// chart XML into a JObject. Every point then appends its result, score and messages to the
    /// shared instance fields data, totalScore and wrongInfo. Points sit in separate try blocks, so
    /// one failure adds a message and grading continues. Both documents are closed before results
    /// is assembled from those fields.
    /// </summary>
    class question_155032
    {
        /// <summary>
        /// All three constants hold the same value, so any difference between the workbooks opened
        /// in Check comes from the path argument passed to Common.OpenDoc alongside each constant.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Common.OpenDoc assigns these through ref. Check tests user_doc and answer_doc for null
        /// to decide whether grading runs, hands them by ref to every check and delegate, and
        /// closes and nulls both before building results.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        /// <summary>
        /// Running sum of getUserScore over every scoring point whose try block reached that line.
        /// Check adds to it but never resets it, so a second Check call on the same instance starts
        /// from the previous total. The maximum scores set across all 49 points add up to 20: 12.1
        /// for part one, 5.9 for part two and 2.0 for part three.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Returned by Check. The data, OpenDocErrors, WrongInfo and Count keys are added only when
        /// there is something to report; Score and Style are always added. JObject.Add throws if a
        /// key is already present.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per scoring point that got as far as data.Add, in the order
        /// the points run, so it has at most 49 entries. Inside the 3.1 delegate, a local JObject
        /// also named data hides this field.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects the messages Common.OpenDoc returns for the user workbook and then for the
        /// answer workbook. They are copied whether or not the document opened, and are reported
        /// under OpenDocErrors when any exist.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives, in run order, the strings each ScorePoint reports through getWrongInfo and the
        /// text built from any exception caught around a point. A point that throws adds its catch
        /// message instead of its own wrong-info lines.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a constant string and touches no state, so it can be called before or after
        /// Check.
        /// </summary>
        public string Availability()
        { return "available"; } 

        /// <summary>
        /// The order of work is fixed: open the user workbook, then open the answer workbook only
        /// if the user document is non-null, then run the points only if both are non-null. Close
        /// answer_doc, then user_doc, then fill results. On a fresh instance with no user document,
        /// the return holds Score 0, Style and any OpenDocErrors, but no data or Count.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings sharestring = new SharedStrings();
            // OpenDoc returns an enumerable of messages and sets user_doc through ref. Whatever it
            // leaves in user_doc decides the branch below; a null skips opening the answer
            // workbook and every scoring point.
            var openDocInfo_user = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            foreach (var s in openDocInfo_user) { openDocErrors.Add(s); }
            if (user_doc != null)
            {
                // The answer workbook is opened only inside the user branch, so its OpenDoc
                // messages appear in openDocErrors after the user messages, and never when the
                // user workbook yielded no document.
                var openDocInfo_answer = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                foreach (var s in openDocInfo_answer) { openDocErrors.Add(s); }
                if (answer_doc != null)
                {
                    // Every scoring point has this shape. It builds a ScorePoint from an id and a
                    // CheckPrs result, and sets the description, solution text, maximum score,
                    // wrong-info template and marking mode. It then reads getResult, getUserScore
                    // and getWrongInfo in that order. The per-point try/catch means an exception
                    // adds one message to wrongInfo and the following points still run. A point
                    // that throws before data.Add adds no entry to data and nothing to totalScore.
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "人员工资统计表", "A1:G1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，A1:H1应合并为一个单元格");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表标题行A1:H1单元格未合并");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // data.Add comes before the score is added. So an exception thrown by
                        // getUserScore or getWrongInfo would leave this point's result in data
                        // without its score being counted.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }

                    //评分点1.2 人员工资统计表,A1:H1应居中对齐
                    try
                    {
                        // Instead of a ready-made check, this point passes
                        // CheckPrs.CheckCustomProperties a delegate that fills values with one
                        // entry per cell address, together with both documents and
                        // CheckMode.Equal. If the worksheet cannot be found, the delegate adds
                        // nothing and values stays empty.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet wsPart = Common.GetWorksheet(ref doc, "人员工资统计表");

                                if (wsPart != null)
                                {
                                    IEnumerable<string> cellReferences = Common.GetCellReferences("A1:H1");
                                    foreach (string cellReference in cellReferences)
                                    {
                                        // The default "none" gives cells that are missing,
                                        // unstyled or unaligned a key as well. As a result, every
                                        // reference GetCellReferences yields appears in values
                                        // whenever the sheet exists, and missing alignment shows
                                        // up as the text none rather than as an absent key.
                                        string horizonAlignment = "none";

                                        var cell = Common.GetCell(ref wsPart, cellReference);
                                        // A cell without a StyleIndex uses the workbook's default
                                        // format. Such a cell, like a missing cell, is not looked
                                        // up and keeps none.
                                        if (cell != null && cell.StyleIndex != null)
                                        {
                                            // StyleIndex is parsed from its text and used as a
                                            // zero-based position in the CellFormats list:
                                            // StyleIndex 3 selects the fourth CellFormat element.
                                            // ElementAt throws when the index is past the end of
                                            // the list. A null WorkbookStylesPart, Stylesheet or
                                            // CellFormats throws as well.
                                            int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                            CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().
                                                ElementAt(styleIndex);
                                            // Only a Horizontal attribute set on the format's
                                            // Alignment replaces none. An Alignment element that
                                            // carries only vertical or wrap settings leaves the
                                            // default in place.
                                            if (cellFormat != null && cellFormat.Alignment != null && cellFormat.Alignment.Horizontal != null)
                                            {
                                                horizonAlignment = cellFormat.Alignment.Horizontal.ToString();
                                            }
                                        }
                                        // values.Add throws on a duplicate key, so each address
                                        // must appear only once in the sequence from
                                        // GetCellReferences.
                                        values.Add(cellReference, horizonAlignment);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，A1:H1内容应居中对齐");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表标题行A1:H1单元格未居中对齐");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.2异常!(" + e.Message + ")"); }

                    //评分点1.3 使用智能填充为“工号”列添加编号
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "人员工资统计表", "A3:A30", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“人员工资统计表”工作表中，应使用智能填充为“工号”列添加编号");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表中，未为工号列添加编号");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    //评分点1.4 使用IF函数
                    try
                    {
                        // Reads both the cached values and the formulas of F3:F32. A cell's value
                        // is kept only when its formula text contains IF. A correct number typed
                        // in without a formula therefore gets no key at all, and is missing from
                        // values rather than recorded with a wrong value.
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "F3:F32", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "F3:F32");

                                // rule drives the loop, so only addresses that GetCellValue
                                // returned are considered. The formula is looked up under the same
                                // address key. For an address absent from formula, the JObject
                                // indexer returns null and the cell is skipped.
                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    // Contains is a plain, case-sensitive substring test. A
                                    // formula such as IF(E3>5000,500,0) passes, and so does any
                                    // formula containing those two capital letters anywhere, for
                                    // example one built on SUMIF or IFERROR. A lowercase if does
                                    // not pass.
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("IF"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，奖金列应使用IF函数且结果正确");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，“奖金”列未利用IF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5异常!(" + e.Message + ")"); }

                    //评分点1.5 检测G3:G30工资合计-是否正确
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "人员工资统计表", "G3:G30", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“人员工资统计表”工作表中，工资合计列计算结果应正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表中，工资合计列计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    //评分点1.6 人员工资统计表 H3:H32工资等级使用IF函数并计算正确
                    try
                    {
                        // Same pattern as 1.4, applied to H3:H32. Each kept entry maps the address
                        // to the cached value, so the value recorded for a matching cell is its
                        // calculated grade, not the formula text.
                        ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "H3:H32", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "H3:H32");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("IF"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，“工资等级”列应使用IF函数且结果正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，工资等级列未使用IF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.7异常!(" + e.Message + ")"); }

                    //评分点1.7 人员工资统计表 K5使用COUNTIF函数
                    try
                    {
                        // Single-cell version of the value-plus-formula pattern for K5. rule and
                        // formula hold at most one entry each, so values ends with either one K5
                        // entry or none.
                        ScorePoint scorePoint = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "K5", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "K5");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    // COUNTIFS begins with COUNTIF, so the second test is what
                                    // rejects it. COUNTIF(H3:H32,"A") is kept, while
                                    // COUNTIFS(H3:H32,"A",D3:D32,">0") contains both strings and
                                    // is dropped.
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIF") && !formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，K5应使用COUNTIF函数且结果为25");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，K5单元格未使用COUNTIF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.6异常!(" + e.Message + ")"); }

                    //评分点1.8 人员工资统计表 K6使用COUNTIF函数
                    try
                    {
                        // Identical to 1.7 except for the cell, K6. Its description states an
                        // expected result of 39.
                        ScorePoint scorePoint = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "K6", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "K6");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIF") && !formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，K6应使用COUNTIF函数且结果为39");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，K6单元格未使用COUNTIF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.6异常!(" + e.Message + ")"); }

                    //评分点1.9 人员工资统计表 K7使用COUNTIF函数
                    try
                    {
                        // Identical to 1.7 except for the cell, K7. Its description states an
                        // expected result of 34.
                        ScorePoint scorePoint = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "K7", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "K7");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIF") && !formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，K7应使用COUNTIF函数且结果为34");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，K7单元格未使用COUNTIF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.6异常!(" + e.Message + ")"); }

                    //评分点1.10 人员工资统计表 L5使用AVERAGEIF函数
                    try
                    {
                        // Same value-plus-formula pattern for L5, testing for AVERAGEIF in the
                        // formula text.
                        ScorePoint scorePoint = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "L5", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "L5");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    // Unlike the COUNTIF points, nothing excludes the plural form.
                                    // A formula using AVERAGEIFS also contains AVERAGEIF and is
                                    // kept, as is one using plain AVERAGEIF.
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("AVERAGEIF"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L5应使用AVERAGEIF函数且结果正确");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员情况统计表”工作表中，L5单元格未使用AVERAGEIF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.11 人员工资统计表 L5保留小数点后0位
                    try
                    {
                        // Here the delegate reads number format codes rather than values.
                        // GetCellsNumberingFormatCode takes an array of addresses, in this case
                        // just L5, and the loop below turns each code into a pass flag.
                        ScorePoint scorePoint = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "L5" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    // A code passes when it has a 0 digit placeholder and no
                                    // decimal point. For example, 0 and #,##0 pass, 0.00 fails
                                    // because of the point, and General fails because it has no 0.
                                    if (!item.Value.ToString().Contains(".") && item.Value.ToString().Contains("0"))
                                    {
                                        // The entry maps the address to true, not to the code, so
                                        // any two passing codes give the same entry: 0 in one
                                        // workbook and #,##0 in the other both produce L5: true. A
                                        // failing code adds no key at all.
                                        values.Add(item.Key, true);
                                    }

                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L5数据格式应为数值型，保留小数点后0位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，L5单元格格式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.15异常!(" + e.Message + ")"); }

                    //评分点1.12 人员工资统计表 L6使用AVERAGEIF函数
                    try
                    {
                        // Same value-plus-formula pattern as 1.10, for L6. AVERAGEIFS formulas
                        // pass this test too.
                        ScorePoint scorePoint = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "L6", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "L6");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("AVERAGEIF"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L6应使用AVERAGEIF函数且结果正确");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员情况统计表”工作表中，L6单元格未使用AVERAGEIF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.13 人员工资统计表 L6保留小数点后0位
                    try
                    {
                        // Same format-code test as 1.11, for L6. Only a code with a 0 and no
                        // decimal point adds L6: true.
                        ScorePoint scorePoint = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "L6" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (!item.Value.ToString().Contains(".") && item.Value.ToString().Contains("0"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L6数据格式应为数值型，保留小数点后0位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，L6单元格格式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.15异常!(" + e.Message + ")"); }

                    //评分点1.14 人员工资统计表 L7使用AVERAGEIF函数
                    try
                    {
                        // Same value-plus-formula pattern as 1.10, for L7.
                        ScorePoint scorePoint = new ScorePoint("1.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "L7", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "L7");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("AVERAGEIF"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L7应使用AVERAGEIF函数且结果正确");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员情况统计表”工作表中，L7单元格未使用AVERAGEIF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.15 L7保留小数点后0位
                    try
                    {
                        // Same format-code test as 1.11, for L7.
                        ScorePoint scorePoint = new ScorePoint("1.15", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "L7" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (!item.Value.ToString().Contains(".") && item.Value.ToString().Contains("0"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L7数据格式应为数值型，保留小数点后0位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，L7单元格格式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.15异常!(" + e.Message + ")"); }

                    //评分点1.16 人员工资统计表 K11使用COUNTIFS函数
                    try
                    {
                        // Value-plus-formula pattern for K11 requiring COUNTIFS. Here the plural
                        // is the target rather than being excluded.
                        ScorePoint scorePoint = new ScorePoint("1.16", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "K11", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "K11");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    // A plain COUNTIF formula fails here, because COUNTIF( does
                                    // not contain the substring COUNTIFS. Any formula using
                                    // COUNTIFS passes regardless of its arguments.
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，K11应使用COUNTIFS函数且结果为3");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，K11单元格未使用COUNTIFS函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.17 人员工资统计表 K12使用COUNTIFS函数
                    try
                    {
                        // Same COUNTIFS test as 1.16, for K12. Its description states an expected
                        // result of 11.
                        ScorePoint scorePoint = new ScorePoint("1.17", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "K12", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "K12");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，K12应使用COUNTIFS函数且结果为11");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，K12单元格未使用COUNTIFS函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.18 人员工资统计表 K13使用COUNTIFS函数
                    try
                    {
                        // Same COUNTIFS test as 1.16, for K13. Its description states an expected
                        // result of 8.
                        ScorePoint scorePoint = new ScorePoint("1.18", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "K13", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "K13");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，K13应使用COUNTIFS函数且结果为8");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，K13单元格未使用COUNTIFS函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.19 人员工资统计表 M11使用COUNTIFS函数
                    try
                    {
                        // Same COUNTIFS test as 1.16, moved to column M at M11.
                        ScorePoint scorePoint = new ScorePoint("1.19", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "M11", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "M11");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，M11应使用COUNTIFS函数且结果为9");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，M11单元格未使用COUNTIFS函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.20 人员工资统计表 M12使用COUNTIFS函数
                    try
                    {
                        // Same COUNTIFS test as 1.16, for M12.
                        ScorePoint scorePoint = new ScorePoint("1.20", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "M12", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "M12");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，M12应使用COUNTIFS函数且结果为17");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，M12单元格未使用COUNTIFS函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.21 人员工资统计表 M13使用COUNTIFS函数
                    try
                    {
                        // Same COUNTIFS test as 1.16, for M13. This point's maximum score is 0.5,
                        // whereas the other COUNTIFS points carry 0.3.
                        ScorePoint scorePoint = new ScorePoint("1.21", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellValue(ref doc, "人员工资统计表", "M13", true);

                                JObject formula = GetPrs.GetCellFormula(ref doc, "人员工资统计表", "M13");

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，M13应使用COUNTIFS函数且结果为12");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，M13单元格未使用COUNTIFS函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.22 检测L11-是否正确
                    try
                    {
                        // From here to 1.33, each of L11:L13 and N11:N13 gets a pair of points: a
                        // text comparison of the cell through CheckCellText, followed by a
                        // number-format check on the same cell.
                        ScorePoint scorePoint = new ScorePoint("1.22", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "人员工资统计表", "L11", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L11单元格计算结果应正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表中，L11单元格计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    //评分点1.23 L11百分比上，保留小数点后2位
                    try
                    {
                        // Format-code check for the percentage cells. It reads only the code for
                        // L11, and records true when the code passes the test below.
                        ScorePoint scorePoint = new ScorePoint("1.23", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "L11" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    // The code needs a percent sign and exactly two decimal
                                    // places. 0.00% passes; 0.0% fails because it lacks 0.00;
                                    // 0.000% fails because it contains 0.000; and 0.00 without a
                                    // percent sign fails.
                                    if (item.Value.ToString().Contains("%") &&
                                        item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L11数据格式应为百分比型，保留小数点后2位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，L11数据格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.24 检测L12-是否正确
                    try
                    {
                        // Text comparison of L12, the first half of the L12 pair.
                        ScorePoint scorePoint = new ScorePoint("1.24", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "人员工资统计表", "L12", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L12单元格计算结果应正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表中，L12单元格计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    //评分点1.25 L12百分比上，保留小数点后2位
                    try
                    {
                        // Same percentage-format test as 1.23, for L12.
                        ScorePoint scorePoint = new ScorePoint("1.25", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "L12" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (item.Value.ToString().Contains("%") &&
                                        item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L12数据格式应为百分比型，保留小数点后2位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，L12数据格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.26 检测L13-是否正确
                    try
                    {
                        // Text comparison of L13, the first half of the L13 pair.
                        ScorePoint scorePoint = new ScorePoint("1.26", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "人员工资统计表", "L13", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L13单元格计算结果应正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表中，L13单元格计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    //评分点1.27 L13百分比上，保留小数点后2位
                    try
                    {
                        // Same percentage-format test as 1.23, for L13.
                        ScorePoint scorePoint = new ScorePoint("1.27", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "L13" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (item.Value.ToString().Contains("%") &&
                                        item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，L13数据格式应为百分比型，保留小数点后2位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，L13数据格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.28 检测N11-是否正确
                    try
                    {
                        // Text comparison of N11; the N column pairs repeat the L column pattern.
                        ScorePoint scorePoint = new ScorePoint("1.28", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "人员工资统计表", "N11", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“人员工资统计表”工作表中，N11单元格计算结果应正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表中，N11单元格计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    //评分点1.29 N11百分比上，保留小数点后2位
                    try
                    {
                        // Same percentage-format test as 1.23, for N11.
                        ScorePoint scorePoint = new ScorePoint("1.29", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "N11" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (item.Value.ToString().Contains("%") &&
                                        item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，N11数据格式应为百分比型，保留小数点后2位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，N11数据格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.30 检测N12-是否正确
                    try
                    {
                        // Text comparison of N12.
                        ScorePoint scorePoint = new ScorePoint("1.30", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "人员工资统计表", "N12", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“人员工资统计表”工作表中，N12单元格计算结果应正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表中，N12单元格计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    //评分点1.31 N12百分比上，保留小数点后2位
                    try
                    {
                        // Same percentage-format test as 1.23, for N12.
                        ScorePoint scorePoint = new ScorePoint("1.31", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "N12" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (item.Value.ToString().Contains("%") &&
                                        item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，N12数据格式应为百分比型，保留小数点后2位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，N12数据格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.32 检测N13-是否正确
                    try
                    {
                        // Text comparison of N13.
                        ScorePoint scorePoint = new ScorePoint("1.32", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "人员工资统计表", "N13", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“人员工资统计表”工作表中，N13单元格计算结果应正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”表中，N13单元格计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    //评分点1.33 N13百分比上，保留小数点后2位
                    try
                    {
                        // Same percentage-format test as 1.23, for N13, which is the last point of
                        // part one.
                        ScorePoint scorePoint = new ScorePoint("1.33", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject rule = GetPrs.GetCellsNumberingFormatCode(ref doc, "人员工资统计表", new string[] { "N13" });

                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (item.Value.ToString().Contains("%") &&
                                        item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，N13数据格式应为百分比型，保留小数点后2位");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，N13数据格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }

                    //评分点1.34 人员工资统计表 H3:H100工资等级条件格式-是否正确
                    try
                    {
                        // This delegate collects the conditional-formatting rule on H3:H100 in two
                        // stages. The first stage asks GetPrs for it; if that yields nothing, the
                        // second stage reads it from the worksheet's extension list. The
                        // recognised condition forms are then collapsed to true flags, so that
                        // differently written rules for the same condition end up with the same
                        // entries.
                        ScorePoint scorePoint = new ScorePoint("1.34", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                // values is a ref parameter, so this assignment replaces the
                                // JObject the caller supplied. From here on, everything the
                                // delegate adds or rewrites goes into whatever GetPrs returned.
                                values = GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "人员工资统计表", "H3:H100", false, false, true);

                                // HasValues is false for an empty object, and only then is the
                                // fallback below tried. It looks in the worksheet's extension
                                // list, where the Office 2010 conditional formatting elements from
                                // the Office2010.Excel namespace are stored.
                                if (!values.HasValues)
                                {
                                    //未找到制定的条件格式区域
                                    Worksheet worksheet = Common.GetWorksheet(ref doc, "人员工资统计表");

                                    // Only the first WorksheetExtensionList child of the worksheet
                                    // is read.
                                    if (worksheet != null && worksheet.Elements<WorksheetExtensionList>().Any())
                                    {
                                        WorksheetExtensionList wstl = worksheet.Elements<WorksheetExtensionList>().First();
                                        if (wstl != null && wstl.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any())
                                        {
                                            // This takes the first ConditionalFormattings
                                            // collection, and within it the first
                                            // ConditionalFormatting whose inner text contains
                                            // H3:H100. The range is matched as text, so a
                                            // reference list such as H3:H100 J3:J5 also matches,
                                            // while H3:H99 does not.
                                            DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting cf = wstl.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().
                                                FirstOrDefault().Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>().
                                                Where(c => c.InnerText.ToString().Contains("H3:H100")).FirstOrDefault();
                                            if (cf != null)
                                            {
                                                IEnumerable<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule> CFruleList = cf.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>();
                                                if (CFruleList.Any())
                                                {
                                                    // Only the first rule is read; any further rules on
                                                    // the same range are ignored.
                                                    DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule rule = CFruleList.ElementAt(0);

                                                    // The type and operator are stored as the text of
                                                    // their attributes. These texts, for example cellIs
                                                    // and equal, are what the normalisation block below
                                                    // compares against.
                                                    if (rule.Type != null) { string cfvo = rule.Type.ToString(); values.Add("type", cfvo); }
                                                    if (rule.Operator != null) { values.Add("operator", rule.Operator.ToString()); }

                                                    if (rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                    {
                                                        // Formulas are numbered from zero in document order,
                                                        // so a rule with two formula elements yields
                                                        // formula0 and formula1. Count and ElementAt
                                                        // enumerate the elements again on every pass of the
                                                        // loop.
                                                        for (int i = 0; i < rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                        {
                                                            string formula = rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                            values.Add("formula" + i, formula);
                                                        }
                                                    }

                                                    // The first PatternFill anywhere under the rule is
                                                    // used, normally the one in the rule's differential
                                                    // format. Its pattern type is stored, and its
                                                    // foreground colour is stored only when given as an
                                                    // RGB value, so a theme or indexed colour adds no
                                                    // patternFill__Forge_Rgb key.
                                                    if (rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.PatternFill>().Any())
                                                    {
                                                        DocumentFormat.OpenXml.Spreadsheet.PatternFill pattern = rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.PatternFill>().First();

                                                        if (pattern.PatternType != null)
                                                            values.Add("patternType", pattern.PatternType.Value.ToString());
                                                        if (pattern.ForegroundColor != null && pattern.ForegroundColor.Rgb != null)
                                                            values.Add("patternFill__Forge_Rgb", pattern.ForegroundColor.Rgb.ToString());
                                                    }

                                                    // JObject's indexer returns null for an absent key.
                                                    // On this fallback path nothing above writes font
                                                    // color, so the key is added with false whenever a
                                                    // rule was found.
                                                    if (values["font color"] == null)
                                                    {
                                                        //字体颜色为默认的输入结果为\null\
                                                        values.Add("font color", false);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                #region 生成json数据工作结束

                                /// 条件格式
                                /// 类型：cellIs
                                /// 操作符：equal
                                /// 公式：“C”
                                ///
                                /// 直接显示为True或False;
                                if (values["type"] != null && values["operator"] != null && values["formula0"] != null)
                                {
                                    // A cellIs rule whose operator is equal and whose first
                                    // formula is exactly "C", quotes included, has its three keys
                                    // set to true, and the delegate returns. A formula written as
                                    // C without quotes, or as ="C", keeps its raw strings. The
                                    // pattern and colour keys are left as read in both branches,
                                    // so they still have to agree separately.
                                    if (values["type"].ToString() == "cellIs" && values["operator"].ToString() == "equal" && values["formula0"].ToString() == "\"C\"")
                                    {
                                        values["type"] = true;

                                        values["operator"] = true;

                                        values["formula0"] = true;

                                        return;
                                    }

                                    /// 兼容containsText类型规则
                                    if (values["type"].ToString() == "containsText" && values["operator"].ToString() == "containsText")
                                    {
                                        // For containsText rules a substring test is used instead
                                        // of equality. A formula such as
                                        // NOT(ISERROR(SEARCH("C",H3))) contains "C" with its
                                        // quotes and sets the same three true flags as the cellIs
                                        // form.
                                        if (values["formula0"].ToString().Contains("\"C\""))
                                        {
                                            values["type"] = true;

                                            values["operator"] = true;

                                            values["formula0"] = true;
                                        }

                                        // The text can also come as a second formula. When
                                        // formula1 is exactly "C", the three flags are set and
                                        // formula1 is then removed, so this form ends with the
                                        // same keys as a single-formula rule.
                                        if (values["formula1"] != null && values["formula1"].ToString() == "\"C\"")
                                        {
                                            values["type"] = true;

                                            values["operator"] = true;

                                            values["formula0"] = true;

                                            values.Remove("formula1");
                                        }
                                    }
                                }

                                #endregion



                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，应利用条件格式将“工资等级”列为“C”的单元格设置为“深红”（标准色）、“水平条纹”填充");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”中，条件格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.19异常!(" + e.Message + ")"); }

                    //评分点2.1 检查建立了堆积柱形图
                    try
                    {
                        // GetChartType is asked about chart index 1 on the sheet. Its whole
                        // JObject is nested under the single key chartType, so every field of that
                        // object takes part in the comparison.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject drawings = GetPrs.GetChartType(ref doc, "人员工资统计表", 1);
                                values.Add("chartType", drawings);
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，应建立“堆积柱形图”");
                        scorePoint.setSolution("见解析。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中未插入“堆积柱形图”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常(" + e.Message + ")"); }

                    //评分点2.2 数据来源正确-J10:N13
                    try
                    {
                        // The chart data-source point. It records the chart type, then sets a
                        // source flag by checking every reference in the first series' value
                        // formulas against J10:N13.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "人员工资统计表");
                                Workbook workbook = doc.WorkbookPart.Workbook;
                                // chartType is added before the sheet-name test, so even a
                                // workbook without this sheet leaves that one key in values.
                                JObject chartType = GetPrs.GetChartType(ref doc, "人员工资统计表", 1);
                                values.Add("chartType", chartType);

                                // The sheet is looked up by name in the workbook's Sheets list. If
                                // it is missing, the delegate returns with only chartType set.
                                if (workbook.Sheets.Elements<Sheet>().Where(c => c.Name == "人员工资统计表").FirstOrDefault() == null)
                                {
                                    return;
                                }

                                // Without a DrawingsPart the worksheet has no drawings and so no
                                // chart. values then keeps only chartType, with no source key.
                                if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                                {
                                    // The same chart index 1 is passed here as in the GetChartType
                                    // call, so both readings refer to the same chart.
                                    ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                    if (chartPart != null)
                                    {
                                        // First throws if the ChartSpace holds no Chart element.
                                        DocumentFormat.OpenXml.Drawing.Charts.Chart chart =
                                            chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                                        if (chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().Any())
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotarea =
                                                chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();

                                            if (plotarea.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>().Any())
                                            {
                                                // Only the first Values element in the plot area, in
                                                // document order, is examined. That is the value
                                                // range of the first series; other series and
                                                // category ranges are not checked.
                                                DocumentFormat.OpenXml.Drawing.Charts.Values values1 =
                                                    plotarea.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>().First();
                                                string formulaAll = "";
                                                if (values1.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>().Any())
                                                {

                                                    // All formula texts under that Values element are
                                                    // joined without any separator, so a second
                                                    // formula's text runs straight on from the first.
                                                    foreach (DocumentFormat.OpenXml.Drawing.Charts.Formula formula in values1.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>())
                                                    {
                                                        formulaAll += formula.InnerText;
                                                    }

                                                    // The joined text is split only on commas. A single
                                                    // range such as 'Sheet'!$K$11:$K$13 stays one piece,
                                                    // while a union written with commas becomes several
                                                    // pieces, and each piece must pass the range test on
                                                    // its own.
                                                    foreach (string formula2 in formulaAll.Split(','))
                                                    {
                                                        // Only ASCII letters and digits survive. With the
                                                        // worksheet's own name, a piece such as
                                                        // '人员工资统计表'!$K$11:$K$13 becomes K11K13, because the
                                                        // Chinese characters, quotes, exclamation mark,
                                                        // dollar signs and colon are all dropped. An ASCII
                                                        // sheet name would keep its letters in the result.
                                                        string pattern = "[A-Za-z0-9]";
                                                        string cellreference = "";
                                                        foreach (var s in Regex.Matches(formula2, pattern))
                                                        {
                                                            cellreference += s.ToString();
                                                        }
                                                        // source ends true only if every piece passes. The
                                                        // first failing piece sets it to false and the break
                                                        // stops the loop, so later pieces cannot turn it
                                                        // back to true. When there is no formula at all, no
                                                        // source key is written.
                                                        if (Common.isInRangess("J10:N13", cellreference))
                                                        {
                                                            values["source"] = true;
                                                        }
                                                        else
                                                        {
                                                            values["source"] = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                if (values == null)
                                {
                                    values.Add("Values", "");
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，堆积柱形图数据来源应正确");
                        scorePoint.setSolution("见解析。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中图表的数据来源错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常(" + e.Message + ")"); }

                    //评分点2.3 设置图表标题“工资等级统计图”
                    try
                    {
                        // Points 2.3, 2.4 and 2.5 use ready-made CheckPrs chart checks on chart
                        // index 1 of the sheet, the same chart the custom delegates in part two
                        // read.
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "人员工资统计表", 1, CheckPrs.CheckMode.Equal, false));
                        scorePoint.setDescription("“人员工资统计表”工作表中，图表标题应为“工资等级统计图”");
                        scorePoint.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中图表标题内容设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.6异常(" + e.Message + ")"); }

                    //评分点2.4 设置图表标题位置“图表上方”
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckChartTitlePosition(ref user_doc, ref answer_doc, "人员工资统计表", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，图表标题应位于图表上方");
                        scorePoint.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中图表标题位置设置错误，应设置标题位置为“图表上方”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点5.8异常(" + e.Message + ")"); }

                    //评分点2.5 图表图例位于底部
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "人员工资统计表", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，图表图例位于底部");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中图例位置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.5异常(" + e.Message + ")"); }

                    //评分点2.6 系列绘制在主坐标轴，系列重叠80%
                    try
                    {
                        // The series-placement point. main records that the plot area has exactly
                        // one bar chart group, and pencent, named as it stands, records that
                        // group's overlap setting.
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                           {
                               Worksheet worksheet = Common.GetWorksheet(ref doc, "人员工资统计表");
                               if (worksheet != null)
                               {
                                   ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                   if (chartPart != null)
                                   {
                                       DocumentFormat.OpenXml.Drawing.Charts.Chart chart =
                                           chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                                       if (chart.PlotArea != null)
                                       {
                                           DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotarea = chart.PlotArea;
                                           // Exactly one BarChart element is required. Charts with
                                           // no bar group, or with two bar groups such as a
                                           // primary and a secondary one, add neither main nor
                                           // pencent.
                                           if (plotarea.Elements<BarChart>().Count() == 1)
                                           {
                                               values.Add("main", true);
                                               DocumentFormat.OpenXml.Drawing.Charts.BarChart barChart =
                                                   plotarea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().FirstOrDefault();
                                               if (barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.Overlap>().Any())
                                               {
                                                   // The overlap is stored as the text of its Val, for
                                                   // example 80 for an 80 percent overlap. When no
                                                   // Overlap element exists, the pencent key is absent
                                                   // rather than zero.
                                                   values.Add("pencent",
                                                       barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.Overlap>().FirstOrDefault().Val.ToString());
                                               }
                                           }
                                       }
                                   }

                               }

                           }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，系列绘制在主坐标轴，系列应为重叠80%");
                        scorePoint.setSolution("见解析。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中系列未绘制在主坐标轴，系列重叠不为80%");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2异常(" + e.Message + ")"); }

                    //评分点2.7 坐标轴边界最值上限为1.0
                    try
                    {
                        // The axis-maximum point. It reads the Scaling of the first ValueAxis in
                        // the first PlotArea of chart index 1.
                        ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                          delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                          {
                              ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "人员工资统计表"), 1);
                              if (chartPart != null)
                              {
                                  DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotarea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                  if (plotarea.Elements<ValueAxis>().Any())
                                  {
                                      DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = plotarea.Elements<ValueAxis>().First();
                                      if (valueAxis.Scaling != null)
                                      {
                                          DocumentFormat.OpenXml.Drawing.Charts.Scaling scaling = valueAxis.Scaling;
                                          if (scaling.MaxAxisValue != null)
                                          {
                                              // The maximum is stored as the text of the attribute
                                              // value. Any match is therefore decided on that
                                              // text, not by a numeric comparison in this
                                              // delegate. A chart with an automatic maximum has no
                                              // MaxAxisValue and adds no key.
                                              values.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                                          }
                                      }
                                  }
                              }
                          }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，坐标轴边界最大值应为1.0");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中坐标最大值不为1.0");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.7异常(" + e.Message + ")"); }

                    //评分点2.8 图表添加数据标签-轴内侧
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.8", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc,
                            "人员工资统计表", 1, true, false, false, false,
                            false, false, false, false, false, false,
                            CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，应为数据系列添加“轴内侧”数据标签");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中,未添加“轴内侧”数据标签");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.5异常(" + e.Message + ")"); }

                    //评分点2.9 图表设置“主轴主要横网格线”存在
                    try
                    {
                        // The gridline point. It checks the first value axis of chart index 1 for
                        // major gridlines.
                        ScorePoint scorePoint = new ScorePoint("2.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                          delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                          {
                              ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "人员工资统计表"), 1);
                              if (chartPart != null)
                              {
                                  DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotarea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                  // Only the first ValueAxis in the plot area is examined. If a
                                  // chart has more than one value axis, the result depends on
                                  // which one comes first in the XML. major is written only as
                                  // true; absent gridlines leave values empty.
                                  if (plotarea.Elements<ValueAxis>().Any() && plotarea.Elements<ValueAxis>().First().MajorGridlines != null)
                                  {
                                      values.Add("major", true);
                                  }
                              }
                          }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，应设置“主轴主要水平网格线”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中未设置“主轴主要水平网格线”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.7异常(" + e.Message + ")"); }

                    //评分点2.10 图表设置“主轴次要水平网格线”存在
                    try
                    {
                        // Same structure as 2.9, checking minor rather than major gridlines on the
                        // first value axis.
                        ScorePoint scorePoint = new ScorePoint("2.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                          delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                          {
                              ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "人员工资统计表"), 1);
                              if (chartPart != null)
                              {
                                  DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotarea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();

                                  // As with major in 2.9, minor appears only as true. Major
                                  // gridlines alone do not satisfy this point, and minor gridlines
                                  // alone do not satisfy 2.9.
                                  if (plotarea.Elements<ValueAxis>().Any() && plotarea.Elements<ValueAxis>().First().MinorGridlines != null)
                                  {
                                      values.Add("minor", true);
                                  }
                              }
                          }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“人员工资统计表”工作表中，应设置“主轴次要水平网格线”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中未设置“主轴次要水平网格线”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点7.7异常(" + e.Message + ")"); }

                    //评分点2.11 图表位置“J16:N30”即“R16C10:R30C14”
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.11", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "人员工资统计表",
                            1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        scorePoint.setDescription("“人员工资统计表”工作表中，图表应置于“J16:N30”单元格区域内");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中图表的位置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.5异常(" + e.Message + ")"); }

                    //评分点2.12 sheet命名正确
                    try
                    {
                        // Every point above that reads a sheet by this name finds nothing when the
                        // name is absent, leaving its values empty or holding only chartType. This
                        // point reports the missing name directly.
                        ScorePoint scorePoint = new ScorePoint("2.12", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "人员工资统计表"));
                        scorePoint.setDescription("应将“Sheet1”工作表重命名为“人员工资统计表”（需将该点完成后才能检测到前面的操作）");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表不存在或工作表名称设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }


                    // ----------------------------------
                    // 以下三个评分点对应第3小题
                    //评分点3.1 筛选数据表格排序设置“产品类别”降序，“分公司”升序
                    try
                    {
                        // Part three works on a second sheet. This point records the sort result
                        // as a list of values ordered by position, starting at the header cell.
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                // The header is searched for in A1:A6. When several cells hold the
                                // same text, the last one in rule's order wins, because the
                                // assignment is repeated.
                                JObject rule = GetPrs.GetCellValue(ref doc, "产品销售情况表", "A1:A6", true);
                                string cellReference = "";
                                foreach (KeyValuePair<string, JToken> item in rule)
                                {
                                    if (item.Value.ToString() == "季度")
                                    {
                                        cellReference = item.Key.ToString();
                                    }
                                }

                                // When the header is not found, the delegate adds nothing. When it
                                // is found, the range runs 95 rows below it: a header in A5 gives
                                // A5:A100. int.Parse reads the row after the A is removed, and
                                // only column A is read.
                                if (cellReference != "")
                                {
                                    //获得排序条件是“季度”所在单元格位置。
                                    string endCellRerence = (("A" + (int.Parse(cellReference.Replace("A", "")) + 95)).ToString());


                                    //取出数据
                                    JObject data = GetPrs.GetCellValue(ref doc, "产品销售情况表", cellReference + ":" + endCellRerence, true);

                                    // Keys are running counters 0, 1, 2 and so on rather than cell
                                    // addresses. Order is therefore what counts, and a header
                                    // sitting one row higher or lower does not by itself shift
                                    // every key. Inside this delegate, data is the local JObject
                                    // declared just above, not the class field.
                                    int i = 0;
                                    foreach (KeyValuePair<string, JToken> item in data)
                                    {
                                        // Each value is stored as its string form, so a number and
                                        // text that print the same produce identical entries.
                                        values.Add((i++).ToString(), item.Value.ToString());
                                    }



                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售情况表中，应按主要关键字“产品类别”的降序次序和次要关键字“分公司”的升序次序进行排序");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“产品销售情况表”工作表中，排序条件设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.1异常(" + e.Message + ")"); }

                    //评分点3.2 数据清单前插入4行的正确性检查
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售情况表", "A5:B5", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("产品销售情况表中，在数据清单前应插入四行");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“产品销售情况表”工作表中，未在数据清单前插入四行");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.5异常(" + e.Message + ")"); }

                    //评分点3.3 筛选条件A2:G3
                    try
                    {
                        // The criteria point. values becomes a set of the distinct texts found in
                        // A2:G3, followed by the workbook's filter data.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckCustomProperties
                                                (ref user_doc, ref answer_doc,
                                                    delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                                                    {
                                                        // Each non-empty cell text in A2:G3 becomes a key
                                                        // set to true, so the cell holding a text does not
                                                        // matter.
                                                        JObject cellValuesTest = GetPrs.GetCellValue(ref doc, "产品销售情况表", "A2:G3", true);

                                                        foreach (KeyValuePair<string, JToken> kvp in cellValuesTest)
                                                        {
                                                            if (kvp.Value.ToString() != "")
                                                            {
                                                                // The indexer assignment is used rather than Add, so
                                                                // a text appearing in several cells collapses to one
                                                                // key instead of throwing. Empty cells add nothing.
                                                                values[kvp.Value.ToString()] = true;
                                                            }
                                                        }


                                                        // _xlnm.Criteria is the built-in defined name Excel
                                                        // gives to an advanced filter's criteria range. The
                                                        // filter data GetPrs reports for it is nested under
                                                        // the filter key.
                                                        JObject filter = GetPrs.GetFilterData(ref doc, new List<string>() { "_xlnm.Criteria" });
                                                        values.Add("filter", filter);
                                                    },
                                                    CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售情况表中，应筛选出产品名称为“笔记本电脑”或“数码相机”且销售额排名在前30的数据，条件区域设在A1: G3单元格区域");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“产品销售情况表”工作表中，未在A1:G3单元格区域输入筛选条件");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string s in scorePoint.getWrongInfo()) { wrongInfo.Add(s); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.3异常(" + e.Message + ")"); }







                }


                // The answer document is closed inside the user branch, so it is closed only when
                // it could have been opened. Setting the field to null keeps a later null test
                // from touching a closed package.
                if (answer_doc != null) { answer_doc.Close(); answer_doc = null; }
            }

            // The user document is closed last, and in every path where OpenDoc left it non-null,
            // including when the answer workbook failed to open.
            if (user_doc != null) { user_doc.Close(); user_doc = null; }


            // data goes in only when at least one point produced a result, so a run where no
            // documents opened returns no data key.
            if (data.Any()) { results.Add("data", data); }
            if (openDocErrors.Count() > 0) { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Count() > 0) { results.Add("WrongInfo", wrongInfo); }
            // Count repeats data.Count: with all 49 points completing it is 49, and each point
            // that threw before data.Add lowers it by one.
            if (data.Count > 0) { results.Add("Count", data.Count); }

            // Score and Style are added unconditionally. Score is the raw sum in totalScore,
            // accumulated over points whose maxima total 20.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
