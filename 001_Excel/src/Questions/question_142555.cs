/*
 * Grades a user's workbook against a reference answer workbook for one spreadsheet exercise and
 * returns the outcome as a JSON object. Check opens the user and answer workbooks through
 * Common.OpenDoc. It then runs a fixed sequence of scoring points over an imported bank statement
 * sheet, a sales sheet with a bubble chart, and a sheet holding a pivot table. Each point is a
 * ScorePoint built either from a ready-made CheckPrs comparison or from an inline delegate that
 * writes the facts it finds into a JObject. After each point, its result goes into data, its score
 * is added to totalScore and its messages are copied into wrongInfo. Those shared fields are read
 * once at the end to build the returned object.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Collections.Generic;
using TextProperties = DocumentFormat.OpenXml.Drawing.Charts.TextProperties;
using Field = DocumentFormat.OpenXml.Spreadsheet.Field;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps all per-run state in instance fields that Check fills and never clears. A second Check
    /// call on the same instance would therefore append to data, wrongInfo and openDocErrors and
    /// keep adding to the totalScore left over from the first call.
    /// </summary>
    class question_142555
    {
        /// <summary>
        /// Running sum of getUserScore over the points whose try block reaches that call. A point
        /// that throws earlier adds nothing here, and the sum is written to the result as-is, with
        /// no rounding or cap.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// Built at the end of Check. Keys data, OpenDocErrors and WrongInfo are added only when
        /// their arrays hold something, while Score, Count and Style are added on every return, so
        /// a caller can rely on those three being present.
        /// </summary>
        private JObject results = new JObject();

        /// <summary>
        /// Holds one getResult entry per point that got as far as data.Add. Its Count becomes the
        /// Count field of the result, so a point that threw, or a 3.6.2 skipped because the source
        /// file did not open, lowers Count.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Messages from Common.OpenDoc for all three files go here. CheckFileOpened reads this array, so point
        /// 1.1 depends on it having been filled before it runs.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the strings from each point's getWrongInfo, plus one line for each point that
        /// threw, made of a Chinese label and the exception message in brackets. Messages appear in
        /// the order the points run.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// File names passed to Common.OpenDoc together with each path. user_file and answer_file
        /// hold the same text, so the path argument is the only thing that differs between the user
        /// open and the answer open.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Set by Common.OpenDoc through its ref parameter and tested for null to decide whether a
        /// workbook is usable. Check closes each document it opened and sets the field back to
        /// null. source_doc is live only around point 3.6.2.
        /// </summary>
        private SpreadsheetDocument user_doc = null;
        private SpreadsheetDocument source_doc = null;
        private SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// Returns the fixed text "available" and reads no field, so the answer does not depend on
        /// any earlier Check call.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Points run in a fixed order that has consequences. Point 1.1 has to follow both open
        /// calls, because CheckFileOpened looks at openDocErrors. The source workbook is opened only for point
        /// 3.6.2 and closed straight after it. Each point sits in its own try block, so a thrown
        /// exception only drops that point and the rest still run. If the user document fails to
        /// open, no points run at all, and the result has just Score 0 and Count 0.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // OpenDoc returns an enumeration of messages and sets user_doc through the ref
            // parameter. The null test below is the only thing that gates whether any checking
            // happens.
            foreach (string i in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(i);
            }
            // A failed user open stops everything at this test: the answer and source files are
            // never opened, so their errors cannot appear in OpenDocErrors, and the result carries
            // only Score 0, Count 0, Style and the user's open errors.
            if (user_doc != null)
            {
                // The answer workbook's open messages go into the same openDocErrors array as the
                // user's. Point 1.1 reads only that shared array, so a failure of either file is
                // visible to it.
                foreach (string i in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(i);
                }
                // When the answer fails to open, every point is skipped. user_doc is still closed
                // further down, outside this branch, and the result again has Score 0 and Count 0
                // together with the open errors.
                if (answer_doc != null)
                {
                    try
                    {
                        // CheckFileOpened marks File as true only when openDocErrors is empty. By this point
                        // that array holds the errors from opening both the user and answer files.
                        // Those are the only opens that have happened so far, because the source
                        // file is opened later.
                        var t = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened));
                        // The setters after the constructor fill the point's texts and weight. The
                        // Chinese strings are the description and the wrong-info template shown
                        // for this point, and setTotalScore receives 0.2 here. Every later point
                        // follows the same setter pattern with its own texts and value.
                        t.setDescription("应存在“Excel.xlsx”文件");
                        t.setSolution("");
                        t.setTotalScore(0.2);
                        t.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The same three steps close every point: add getResult to data, add
                        // getUserScore to totalScore, and copy each wrong-info string. They sit
                        // inside the try, so an exception raised before data.Add leaves the point
                        // out of both data and totalScore.
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the check, the delegate or the setters lands here.
                        // The point then contributes no data entry and no score, and this one
                        // message is the only trace that it ran.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // CheckCustomProperties receives both workbooks and this delegate, and the
                        // delegate only writes into values. One key is recorded when an entry read
                        // from A437 on the bank sheet has one of three accepted texts. With no
                        // match, values stays empty.
                        var t = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Each entry is a key/value pair. i.Key becomes the property name, so
                            // the recorded name follows whatever key GetCellValue uses for the
                            // cell. Console.WriteLine only echoes each value and does not affect
                            // the outcome.
                            foreach (var i in GetPrs.GetCellValue(ref doc, "银行交易明细", "A437", true))
                            {
                                Console.WriteLine(i.Value);
                                // Three texts are accepted: the header text 交易日期, the digits
                                // 20180108, or 43108, each compared through the value's ToString.
                                // The comparison is exact string equality, so extra spaces or a
                                // different date spelling do not match.
                                if (i.Value.ToString() == "交易日期" || i.Value.ToString() == "20180108" || i.Value.ToString() == "43108")
                                {
                                    values.Add(i.Key, true);
                                    // Breaking after the first hit keeps the same key from being
                                    // added twice. JObject.Add throws on a duplicate property
                                    // name, and that would turn a pass into an exception for this
                                    // point.
                                    break;
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中A437单元格开始应导入“2018年银行流水.txt”中的数据");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中，未从A437单元格开始应导入“2018年银行流水.txt”中的数据");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Two facts are collected. CellValue records whether A437 holds anything.
                        // connection records whether the imported data still keeps a link to the
                        // text file, with true meaning the link is gone.
                        var t = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var r = GetPrs.GetCellValue(ref doc, "银行交易明细", "A437", true);
                            Console.WriteLine(r);
                            foreach (var i in r)
                            {
                                // Each non-empty entry adds CellValue. A437 is a single cell, so
                                // the key is expected at most once; a second Add of the same name
                                // would throw. An empty cell leaves CellValue absent rather than
                                // false.
                                if (i.Value.ToString() != "")
                                {
                                    values.Add("CellValue", true);
                                }
                            }
                            // A defined name _2018年银行流水 is taken as a remaining link, so
                            // connection starts as false. Without that name, connection is true at
                            // once and the connections part is not read at all.
                            if (GetPrs.GetDefinedName(ref doc, "_2018年银行流水").HasValues)
                            {
                                values.Add("connection", false);
                            }
                            else
                            {
                                values.Add("connection", true);
                            }
                            Console.WriteLine(values["connection"].ToString());
                            // values["connection"] holds a JSON boolean, whose ToString gives
                            // "False" for false. This branch therefore runs only after the defined
                            // name was found, and it is the only way connection can flip back to
                            // true.
                            if (values["connection"].ToString() == "False")
                            {
                                if (doc.WorkbookPart.ConnectionsPart != null)
                                {
                                    if (doc.WorkbookPart.ConnectionsPart.Connections != null)
                                    {
                                        // Walks the workbook's connections in document order and
                                        // stops at the first one named 2018年银行流水. Only that
                                        // connection's deleted flag is read, so later connections
                                        // with the same name are ignored.
                                        foreach (DocumentFormat.OpenXml.Spreadsheet.Connection c in doc.WorkbookPart.ConnectionsPart.Connections)
                                        {
                                            if (c.Name == "2018年银行流水")
                                            {
                                                // The deleted attribute text must be exactly "1" to
                                                // set connection to true. A missing attribute or any
                                                // other text leaves it false. Example: defined name
                                                // present and deleted="1" gives true; defined name
                                                // present and no deleted attribute gives false.
                                                if (c.Deleted != null && c.Deleted.ToString() == "1")
                                                {
                                                    values["connection"] = true;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中新导入的数据应删除与外部的连接");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前未删除“银行交易明细”工作表与文本文件“2018年银行流水.txt”外部数据的连接");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Three accepted number-format codes for the date column, written as
                        // escaped Excel format strings. The second and third differ only by a
                        // trailing @ text section. The list is passed to
                        // CheckCellNumberingFormatCode for A4:A10 on the bank sheet with
                        // CheckMode.Between.
                        var formatCode = new List<String>() { "[$-F800]dddd\\,\\ mmmm\\ dd\\,\\ yyyy", "yyyy\"年\"mm\"月\"dd\"日\"@", "yyyy\"年\"mm\"月\"dd\"日\"" };
                        var t = new ScorePoint("3.1.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "银行交易明细", "A4:A10", CheckPrs.CheckMode.Between, formatCode));
                        t.setDescription("“银行交易明细”工作表中A列的数据应修改为类似“2016年01月15日”格式的日期");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中A列“交易日期”中的数据格式设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Alignment of A4:A10 on the bank sheet is compared in CheckMode.Equal.
                        // The two true arguments are passed straight through to
                        // CheckCellAlignment.
                        var t = new ScorePoint("3.1.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "银行交易明细", "A4:A10", CheckPrs.CheckMode.Equal, true, true));
                        t.setDescription("“银行交易明细”工作表中A列“交易日期”数据对齐方式应修改为“居中”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中A列“交易日期”中的数据未居中显示");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records computed values from the balance column, but only for cells that
                        // hold a formula. The sampled range is D5:D35.
                        var t = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Formulas are fetched first and used only as a filter on the values
                            // read in the loop below.
                            var r = GetPrs.GetCellFormula(ref doc, "银行交易明细", "D5:D35");
                            foreach (var i in GetPrs.GetCellValue(ref doc, "银行交易明细", "D5:D35", true))
                            {
                                // Only cells present in the formula lookup keep their value.
                                // Example: D5 with a formula computing 1200 is recorded as its key
                                // with 1200, while a typed constant in D6 leaves no key at all.
                                if(r[i.Key] != null)
                                {
                                    values.Add(i.Key, i.Value);
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中D5:D655单元格数据区域应使用公式，且单元格值与参考答案一致");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中“账户余额”列未使用公式或计算值错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads number-format codes for B5:B30 and records true for each cell
                            // whose code contains "#,##0.00". Cells with other codes are simply
                            // absent, so no false entries are ever written.
                            foreach (var i in GetPrs.GetCellsNumberingFormatCode(ref doc, "银行交易明细", new string[] { "B5:B30" }))
                            {
                                // This is a substring match. "#,##0.00_ " and
                                // "#,##0.00;[Red]-#,##0.00" both pass, and "#,##0.000" passes as
                                // well because it contains the pattern. "0.00" fails for lacking
                                // the separator, and "#,##0" fails for lacking decimals.
                                if (i.Value.ToString().Contains("#,##0.00"))
                                {
                                    values.Add(i.Key, true);
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中，“收入”列的单元格格式应修改为“数值”，小数位数为“2”，且使用千位分隔符");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中收入列的数据格式设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("3.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same substring test as the income column, applied to the expense
                            // column C5:C30.
                            foreach (var i in GetPrs.GetCellsNumberingFormatCode(ref doc, "银行交易明细", new string[] { "C5:C30" }))
                            {
                                if (i.Value.ToString().Contains("#,##0.00"))
                                {
                                    values.Add(i.Key, true);
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中，“支出”列的单元格格式应修改为“数值”，小数位数为“2”，且使用千位分隔符");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中支出列的数据格式设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("3.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same test again for the balance column D5:D30. Like the two points
                            // before it, the range stops at row 30.
                            foreach (var i in GetPrs.GetCellsNumberingFormatCode(ref doc, "银行交易明细", new string[] { "D5:D30" }))
                            {
                                if (i.Value.ToString().Contains("#,##0.00"))
                                {
                                    values.Add(i.Key, true);
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中，“账户余额”列的单元格格式应修改为“数值”，小数位数为“2”，且使用千位分隔符");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中“账户余额”列的数据格式设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Only A1's horizontal alignment is compared with CheckMode.Equal. No
                        // other cell of the title row is passed to the check.
                        var t = new ScorePoint("3.4.1", CheckPrs.CheckCellHorizontalAlignment(ref user_doc, ref answer_doc, "银行交易明细", "A1", CheckPrs.CheckMode.Equal));
                        t.setDescription("“银行交易明细”工作表中A1单元格标题应修改为在A1:F1区域“跨列居中”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中A1单元格中的标题在数据区域内未跨列居中");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records TableStyle true when a table style is found on the bank sheet's
                        // data block. The style's name itself is not kept.
                        var t = new ScorePoint("3.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The lookup first tries A3:F656, which includes the total row. When
                            // that reports "none" it falls back to A3:F655, so a table covering
                            // either extent is found.
                            JObject l = GetPrs.GetTableStyleName(ref doc, "银行交易明细", "A3:F656");
                            // A result without a name key leaves values empty, the same outcome as
                            // no table style at all.
                            if (l["name"] != null)
                            {
                                if (l["name"].ToString() == "none")
                                {
                                    l = GetPrs.GetTableStyleName(ref doc, "银行交易明细", "A3:F655");
                                }
                                // Any name other than "none" counts. The chosen style is not
                                // recorded, only the flag.
                                if (l["name"].ToString() != "none")
                                {
                                    values.Add("TableStyle", true);
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中应为数据区域套用一种表格格式");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中自A3单元起的数据区域内未套用一个表格格式");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // The three total-row cells A656, B656 and C656 are each passed to
                        // CheckCellText with CheckMode.Equal and the flag true. Each cell is its
                        // own point: 0.5 for A656, and 0.6 for each of the other two.
                        var t = new ScorePoint("3.5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "银行交易明细", "A656", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“银行交易明细”工作表中A656单元格内容应为“汇总”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中A656单元格内容输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same call as for A656, on the income total cell.
                        var t = new ScorePoint("3.5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "银行交易明细", "B656", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“银行交易明细”工作表中B656单元格值应与参考答案一致");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中B656单元格内容输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same call again, on the expense total cell.
                        var t = new ScorePoint("3.5.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "银行交易明细", "C656", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“银行交易明细”工作表中C656单元格值应与参考答案一致");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中C656单元格内容输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records whether the font size and the font name of A3:F19 were changed
                        // anywhere, each as one flag.
                        var t = new ScorePoint("3.6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The first loop reads font sizes and the second font names, as the
                            // called methods show. Each loop stops at the first cell that differs
                            // from 11 or 宋体 respectively.
                            var fontNames = GetPrs.GetCellFontSize(ref doc, "银行交易明细", "A3:F19");
                            foreach (var i in fontNames)
                            {
                                // One cell at size 12 is enough to add ChangeFontSize. If every
                                // cell reports "11", the key is absent. Because of the break, the
                                // key is added at most once.
                                if (i.Value.ToString() != "11")
                                {
                                    values.Add("ChangeFontSize", true);
                                    break;
                                }
                            }
                            var fontSizes = GetPrs.GetCellFontName(ref doc, "银行交易明细", "A3:F19");
                            foreach (var i in fontSizes)
                            {
                                // Likewise, one cell whose font name is not 宋体 adds ChangeFontName
                                // and ends the loop. A block fully in 宋体 leaves the key absent.
                                if (i.Value.ToString() != "宋体")
                                {
                                    values.Add("ChangeFontName", true);
                                    break;
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中应适当调整数据区域的字体和字号");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中未适当调整数据区域的字体和字号");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.1异常(" + ex.Message + ")");
                    }
                    // The source workbook is opened only here, because 3.6.2 compares column
                    // widths against the untouched starting file and not against the answer. Its
                    // open errors are added after CheckFileOpened has already run, so they do not affect point
                    // 1.1.
                    foreach (string i in Common.OpenDoc(source_file_path, source_file, ref source_doc))
                    {
                        openDocErrors.Add(i);
                    }
                    // When the source file cannot be opened, 3.6.2 is skipped entirely. It adds no
                    // data entry, no score and no wrong-info line, so Count is one lower than when
                    // it runs.
                    if (source_doc != null)
                    {
                        try
                        {
                            // Unlike the other points, this one pairs the user workbook with
                            // source_doc instead of the answer. It compares columns 1 to 6 of the
                            // bank sheet in CheckMode.NotEqual, with the arguments 1 and 80.75
                            // passed through as given.
                            var t = new ScorePoint("3.6.2", CheckPrs.CheckColumnWidth(ref user_doc, ref source_doc, "银行交易明细", 1, 6, CheckPrs.CheckMode.NotEqual, 1, 80.75));
                            t.setDescription("“银行交易明细”工作表中应适当调整数据区域的列宽");
                            t.setSolution("");
                            t.setTotalScore(0.5);
                            t.setWrongInfoTemplet("当前“银行交易明细”工作表中未适当调整数据区域数据区域的列宽");
                            t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(t.getResult());
                            totalScore += t.getUserScore();
                            foreach (string i in t.getWrongInfo())
                            {
                                wrongInfo.Add(i);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.6.2异常!(" + ex.Message + ")");
                        }
                        // Closed right after 3.6.2 whether or not that point threw, because no
                        // later point reads source_doc. Setting the field to null marks it as no
                        // longer open.
                        source_doc.Close();
                        source_doc = null;
                    }
                    try
                    {
                        // Collects the hidden-row result together with the first hidden column
                        // range of the bank sheet, as row, min and max.
                        var t = new ScorePoint("3.6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The GetHiddenRowOrCol result for argument 1 is stored whole under
                            // row, whatever structure it returns.
                            var l = GetPrs.GetHiddenRowOrCol(ref doc, "银行交易明细", 1);
                            values.Add("row", l);
                            var worksheetPart = Common.GetWorksheet(ref doc, "银行交易明细");
                            // The column part is read only when the sheet has a cols element.
                            // Without one, just row is recorded, and min and max stay absent.
                            if (worksheetPart != null && worksheetPart.Elements<Columns>().Count() > 0)
                            {
                                // Only the first hidden range in the first cols element is read,
                                // with hidden matched by the text "1". Later hidden ranges are
                                // ignored even if they cover the wanted columns.
                                var c = worksheetPart.Elements<Columns>().First().Elements<Column>()
                                    .Where(col => col.Hidden != null && col.Hidden.ToString().Equals("1")).FirstOrDefault();
                                if (c != null)
                                {
                                    if (c.Min != null)
                                    {
                                        // min holds the first hidden column number as text, for
                                        // example "7" when hiding starts at column G.
                                        values.Add("min", c.Min.ToString());
                                    }
                                    // max becomes true when the hidden range reaches column 9 or
                                    // beyond. A range min 7 max 16384 gives min "7" and max true,
                                    // while max 8 adds no max key. Double.Parse uses the current
                                    // culture.
                                    if(c.Max != null && double.Parse(c.Max.ToString()) >= 9)
                                    {
                                        values.Add("max", true);
                                    }
                                }
                            }
                        }));
                        t.setDescription("“银行交易明细”工作表中数据区域外的所有空白行列应修改为“隐藏”");
                        t.setSolution("在“2017年”工作表中，选中G列，按Ctrl+→组合键，单击鼠标右键，在下拉列表中选择“隐藏”。选中第352行，按Ctrl+↓组合键，单击鼠标右键，在下拉列表中选择“隐藏”。用同样的方法，对“2018年”工作表进行相应的设置。");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前表“银行交易明细”中未将数据区域以外的行列隐藏");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Frozen-pane settings of the bank sheet are compared in CheckMode.Equal.
                        // No cell reference is passed to this check.
                        var t = new ScorePoint("3.7.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "银行交易明细", CheckPrs.CheckMode.Equal));
                        t.setDescription("“银行交易明细”工作表中，A4单元格处应设置冻结拆分窗格");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“银行交易明细”工作表中未将其前3行锁定，使其总是可见");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Value check of D3:D18 on the sales sheet in CheckMode.Equal. No formula
                        // is required here, only matching values.
                        var t = new ScorePoint("4.1.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "销售情况统计", "D3:D18", CheckPrs.CheckMode.Equal));
                        t.setDescription("“销售情况统计”工作表中D3:D18区域单元格值应与参考答案一致");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中“销售收入”列数据输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same value check for E3:E18.
                        var t = new ScorePoint("4.1.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "销售情况统计", "E3:E18", CheckPrs.CheckMode.Equal));
                        t.setDescription("“销售情况统计”工作表中E3:E18区域单元格值应与参考答案一致");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中“采购成本”列数据输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // For F3:F18, the keys come from the formula lookup and the values from
                        // the value lookup. Every formula cell is recorded with its computed
                        // value, and cells without a formula are left out.
                        var t = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var f = GetPrs.GetCellFormula(ref doc, "销售情况统计", "F3:F18");
                            var v = GetPrs.GetCellValue(ref doc, "销售情况统计", "F3:F18", true);
                            foreach (var i in f)
                            {
                                values.Add(i.Key, v[i.Key]);
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中F3:F18区域应使用公式，且单元格值与参考答案一致");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中F3:F18区域未使用公式，或单元格值与参考答案不一致");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same pattern over G5:G14 only, so G3, G4 and G15 to G18 are not
                            // recorded by this point.
                            var f = GetPrs.GetCellFormula(ref doc, "销售情况统计", "G5:G14");
                            var v = GetPrs.GetCellValue(ref doc, "销售情况统计", "G5:G14", true);
                            foreach (var i in f)
                            {
                                values.Add(i.Key, v[i.Key]);
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中G3:G18区域应使用公式，且单元格值与参考答案一致");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中G3:G18区域未使用公式，或单元格值与参考答案不一致");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Number formats for G3:G18 are tested against three substring conditions,
                        // and each passing cell gets true.
                        var t = new ScorePoint("4.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            foreach (var i in GetPrs.GetCellsNumberingFormatCode(ref doc, "销售情况统计", new string[] { "G3:G18" }))
                            {
                                // A code must contain % and "0.00" but not "0.000". "0.00%"
                                // passes; "0.0%" and "0%" fail for lacking "0.00"; "0.000%" fails
                                // on the middle test.
                                if (i.Value.ToString().Contains("%") && !i.Value.ToString().Contains("0.000") && i.Value.ToString().Contains("0.00"))
                                {
                                    values.Add(i.Key, true);
                                }
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中G3:G18区域单元格格式为“百分比”，小数位数为“2”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中G3:G18区域单元格格式设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Collects the chart type, the 3-D flag, whether the chart sits right of
                        // the data, and the series references, all for the first chart part that
                        // GetChartPart returns for the sales sheet.
                        var t = new ScorePoint("5.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var c = Common.GetChartPart(Common.GetWorksheet(ref doc, "销售情况统计"));
                            if (c != null)
                            {
                                // First() throws when the chart space has no plot area. That ends
                                // this point through the catch below, not with an empty values.
                                DocumentFormat.OpenXml.Drawing.Charts.PlotArea pa = c.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                // Only a bubble chart that is a direct child of the plot area is
                                // examined. Any other chart type adds neither bubbleChart nor 3D.
                                if (pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.BubbleChart>().Any())
                                {
                                    BubbleChart bubbleChart = pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.BubbleChart>().First();
                                    // The recorded value is the CLR type name of the element, so
                                    // it is the same text for any bubble chart and only marks that
                                    // one exists.
                                    values.Add("bubbleChart", bubbleChart.GetType().ToString());
                                    if (bubbleChart.Descendants<Bubble3D>().Any())
                                    {
                                        Bubble3D bubble3D = bubbleChart.Descendants<Bubble3D>().First();
                                        // The first bubble3D element under the chart supplies the
                                        // 3D text, taken from its Val attribute through ToString.
                                        values.Add("3D", bubble3D.Val.ToString());
                                    }
                                }
                            }
                            JObject l = GetPrs.GetChartPosition(ref doc, "销售情况统计");
                            // An anchor column index of 7 or more means the chart starts at or to
                            // the right of column H when counted from zero. That is the column
                            // after the data block.
                            if (l["FromColId"] != null && double.Parse(l["FromColId"].ToString()) >= 7)
                            {
                                values.Add("PosRight", true);   // 在数据段右侧
                            }
                            // The series references are stored as one nested object under source,
                            // so all of them together count as a single property.
                            JObject j = GetPrs.GetChartSeriesReference(ref doc, "销售情况统计");
                            values.Add("source", j);
                        }));
                        t.setDescription("“销售情况统计”工作表中数据源右侧应存在“三维气泡图”的图表，且数据来源正确");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表的类型设置错误或插入位置错误，或数据来源不正确");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Stores the chart title's position and its text as two nested objects,
                        // type and Title. The argument 1 is passed through to GetChartTitle.
                        var t = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cT = GetPrs.GetChartTitlePosition(ref doc, "销售情况统计");
                            values.Add("type", cT);
                            JObject r = GetPrs.GetChartTitle(ref doc, "销售情况统计", 1);
                            values.Add("Title", r);
                        }));
                        t.setDescription("“销售情况统计”工作表中图表标题应为“销售收入/毛利率对比”，且位于上方");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表标题内容错误或位置与示例图不符");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Looks at the value axis placed at the bottom. A bubble chart carries two
                        // value axes, so the axis position, not the element type, picks the
                        // horizontal one.
                        var t = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheet(ref doc, "销售情况统计");
                            if (worksheetPart != null && worksheetPart.WorksheetPart.DrawingsPart != null)
                            {
                                var cD = Common.GetChartPart(worksheetPart);
                                if (cD != null)
                                {
                                        DocumentFormat.OpenXml.Drawing.Charts.PlotArea pa = cD.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                        if (pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                        {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis v = null;
                                        // AxisPosition is read without a null test, so an axis
                                        // lacking axPos throws and the point is recorded as an
                                        // exception. No bottom axis at all returns with values
                                        // empty.
                                        v = pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "b").FirstOrDefault();   // 横坐标轴
                                        if(v == null)
                                        {
                                            return;
                                        }
                                        // A deleted bottom axis is recorded as if ticks and labels
                                        // were "none" and builtInUnit true, then returns. Deleting
                                        // the axis thus gives the same keys as setting those
                                        // options by hand. The cast compares the attribute's text,
                                        // which must be exactly "1".
                                        if ((string)v.Delete.Val == "1") // 横坐标轴删除掉则为true
                                        {
                                            values.Add("majorTick", "none");
                                            values.Add("tickLabelPosition", "none");
                                            values.Add("builtInUnit", true);
                                            return;
                                        }
                                        // Tick marks and label position are recorded as their
                                        // attribute text, for example "none" for both. A missing
                                        // element leaves its key absent.
                                        if (v.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().Count() > 0)
                                        {
                                            var mT = v.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().First();
                                            values.Add("majorTick", mT.Val.ToString());
                                        }
                                        if (v.Elements<DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition>().Count() > 0)
                                        {
                                            var tickLabelPosition = v.Elements<DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition>().First();
                                            values.Add("tickLabelPosition", tickLabelPosition.Val.ToString());
                                        }
                                        // When display units exist, only a built-in unit adds
                                        // builtInUnit, as its text. Display units holding a custom
                                        // unit add nothing.
                                        if (v.Elements<DocumentFormat.OpenXml.Drawing.Charts.DisplayUnits>().Count() > 0)
                                        {
                                            var displayUnits = v.Elements<DocumentFormat.OpenXml.Drawing.Charts.DisplayUnits>().First();
                                            if (displayUnits.Elements<DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit>().Count() > 0)
                                            {
                                                DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit builtInUnit = displayUnits.Elements<DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit>().First();
                                                values.Add("builtInUnit", builtInUnit.Val.ToString());
                                            }
                                        }
                                        else
                                        {
                                                // No display-units element is recorded as
                                                // builtInUnit true, the same value the deleted-axis
                                                // branch writes.
                                                values.Add("builtInUnit", true);
                                        }
                                        
                                    }
                                }
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中横坐标轴格式应修改显示单位为“无”，刻度线为“无”，标签位置为“无”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表横轴坐标设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads the left value axis, the vertical one, for a built-in display unit
                        // and for the decimal places of its number format.
                        var t = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheet(ref doc, "销售情况统计");
                            if (worksheetPart != null && worksheetPart.WorksheetPart.DrawingsPart != null)
                            {
                                var c = Common.GetChartPart(worksheetPart);
                                if (c != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea pa = c.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    if (pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                    DocumentFormat.OpenXml.Drawing.Charts.ValueAxis v = null;
                                    // Axes are matched on axPos "l". A chart whose vertical axis
                                    // sits elsewhere has no match and returns with values empty.
                                    v = pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(axis => axis.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                        if (v == null)
                                        {
                                            return;
                                        }
                                        if(v.Elements<DocumentFormat.OpenXml.Drawing.Charts.DisplayUnits>().Count() > 0)
                                        {
                                            var displayUnits = v.Elements<DocumentFormat.OpenXml.Drawing.Charts.DisplayUnits>().First();
                                            if (displayUnits.Elements<DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit>().Count() > 0)
                                            {
                                                DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit builtInUnit = displayUnits.Elements<DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit>().First();
                                                // builtInUnit holds the unit text as stored in the
                                                // chart XML, for example "thousands".
                                                values.Add("builtInUnit", builtInUnit.Val.ToString());
                                            }
                                        }
                                        // numberingFormat is true only when the axis has a number
                                        // format whose code has no decimal point. "#,##0" gives
                                        // true; "#,##0.0" or "0.00" add no key; an axis without
                                        // numFmt also adds nothing.
                                        if (v.Elements<DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat>().Count() > 0 && !v.Elements<DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat>().First().FormatCode.ToString().Contains("."))
                                        {
                                            values.Add("numberingFormat", true);    // 有小数点，false
                                        }
                                    }
                                }
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中纵坐标轴格式应修改显示单位为“千”，小数位数为“0”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表纵轴坐标格式设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Checks the display-unit label of the left axis, its unit, rotation and
                        // text direction. It then merges the chart's shape properties into the
                        // same values.
                        var t = new ScorePoint("5.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheet(ref doc, "销售情况统计");
                            if (worksheetPart != null && worksheetPart.WorksheetPart.DrawingsPart != null)
                            {
                                var c = Common.GetChartPart(worksheetPart);
                                if (c != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea pa = c.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    if (pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis v = null;
                                        v = pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(axis => axis.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                        if (v == null)
                                        {
                                            return;
                                        }
                                        if(v.Elements<DocumentFormat.OpenXml.Drawing.Charts.DisplayUnits>().Count() > 0)
                                        {
                                            var displayUnits = v.Elements<DocumentFormat.OpenXml.Drawing.Charts.DisplayUnits>().First();
                                            if (displayUnits.Elements<DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit>().Count() > 0)
                                            {
                                                DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit builtInUnit = displayUnits.Elements<DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit>().First();
                                                values.Add("builtInUnit", builtInUnit.Val.ToString());
                                            }
                                            // The label's text properties are searched among all
                                            // descendants of the display-units element, and only
                                            // the first one found is read.
                                            if (displayUnits.Descendants<DocumentFormat.OpenXml.Drawing.Charts.TextProperties>().Count() > 0)
                                            {
                                                var textProperties = displayUnits.Descendants<DocumentFormat.OpenXml.Drawing.Charts.TextProperties>().First();
                                                // BodyProperties is dereferenced without a test, so
                                                // text properties lacking bodyPr throw and drop the
                                                // point.
                                                if (textProperties.BodyProperties.Rotation != null)
                                                {
                                                    // Rotation is kept as raw attribute text, in
                                                    // DrawingML units of sixty-thousandths of a degree,
                                                    // for example "-5400000" for a quarter turn.
                                                    values.Add("rot", textProperties.BodyProperties.Rotation.ToString());
                                                }
                                                // Any of the three listed vert values records vert
                                                // true. Other values, such as "vert" or "vert270",
                                                // add no key.
                                                if (textProperties.BodyProperties.Vertical != null)
                                                {
                                                    // 应为wordArtVertRtl，eaVert或horz
                                                    if (textProperties.BodyProperties.Vertical.ToString() == "wordArtVertRtl" || textProperties.BodyProperties.Vertical.ToString() == "eaVert" || textProperties.BodyProperties.Vertical.ToString() == "horz")
                                                    {
                                                        values.Add("vert", true);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The chart area's texture (picture) fill is compared with the answer's.
                            values.Merge(GetPrs.GetChartShapeProperties(ref doc, "销售情况统计", true));
                        }));
                        t.setDescription("“销售情况统计”工作表中图表的刻度单位标签“千”的文字方向应参照示例图进行修改，并设置“绿色大理石”的纹理填充");
                        t.setSolution("");
                        t.setTotalScore(0.8);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表的刻度单位标签设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records only the major tick mark type of the left value axis, for
                        // example "out". A missing majorTickMark element leaves values empty.
                        var t = new ScorePoint("5.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheet(ref doc, "销售情况统计");
                            if (worksheetPart != null && worksheetPart.WorksheetPart.DrawingsPart != null)
                            {
                                var c = Common.GetChartPart(worksheetPart);
                                if (c != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea pa = c.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    if (pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis v = null;
                                        v = pa.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(axis => axis.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                        if (v == null)
                                        {
                                            return;
                                        }
                                        if (v.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().Count() > 0)
                                        {
                                            var mT = v.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().First();
                                            values.Add("majorTick", mT.Val.ToString());
                                        }
                                    }
                                }
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中纵坐标轴的刻度线主要类型应修改为“外部”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中纵坐标轴的刻度线设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Ten boolean flags go to CheckChartDataLabels, and here only the first is
                        // set. 5.3.2 sets the fifth and eighth and 5.3.4 only the tenth, so each
                        // data-label point passes a different combination. All use CheckMode.Equal
                        // and the argument 1.
                        var t = new ScorePoint("5.3.1", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "销售情况统计", 1, true, false, false, false, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                        t.setDescription("“销售情况统计”工作表中，应为图表添加数据标签，且位置为“上方”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表数据标签位置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常(" + ex.Message + ")");
                    }
                    try
                    {

                        var t = new ScorePoint("5.3.2", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "销售情况统计", 1, false, false, false, false, true, false, false, true, false, false, CheckPrs.CheckMode.Equal));
                        t.setDescription("“销售情况统计”工作表中，图表数据标签应包括“系列名称”");
                        t.setSolution("");
                        t.setTotalScore(0.8);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表数据标签设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reports a changed data-label font colour on the first series of the
                        // first bubble chart as changeDatabelsColor. The key is added only when
                        // the theme colour differs from one particular setting.
                        var t = new ScorePoint("5.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var c = Common.GetChartPart(Common.GetWorksheet(ref doc, "销售情况统计"));
                            if (c == null)
                            {
                                return;
                            }
                            // Only the chart element directly under the chart space is used. Its
                            // PlotArea property is read without a null test.
                            var chart = c.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                            if (chart != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Charts.PlotArea pa = chart.PlotArea;
                                if (pa.Elements<BubbleChart>().Any())
                                {
                                    // First() throws if the bubble chart has no series. A series
                                    // without dLbls, or dLbls without txPr, leaves values empty.
                                    DataLabels datalabels = pa.Elements<BubbleChart>().First().Elements<BubbleChartSeries>().First().Elements<DataLabels>().FirstOrDefault();
                                    if (datalabels != null && datalabels.Elements<TextProperties>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.TextProperties textProp = datalabels.Elements<TextProperties>().First();
                                        if (textProp.Descendants<SolidFill>().Any())
                                        {
                                            SolidFill slod = textProp.Descendants<SolidFill>().First();
                                            // An explicit RGB or other non-scheme colour leaves
                                            // SchemeColor null and adds nothing. Only theme
                                            // colours are judged here.
                                            if (slod.SchemeColor != null)
                                            {
                                                // A theme colour other than tx1, for example
                                                // accent1, counts as changed outright.
                                                if (slod.SchemeColor.Val.ToString() != "tx1")
                                                {
                                                    values.Add("changeDatabelsColor", true);
                                                }
                                                else if (slod.SchemeColor.Elements<DocumentFormat.OpenXml.Drawing.LuminanceModulation>().Any())
                                                {
                                                    // For tx1 with a luminance modulation, any value
                                                    // other than 75000 counts as changed. tx1 with
                                                    // lumMod 75000 adds no key, and its offset is not
                                                    // looked at.
                                                    if (slod.SchemeColor.Elements<DocumentFormat.OpenXml.Drawing.LuminanceModulation>().First().Val.ToString() != "75000")
                                                    {
                                                        values.Add("changeDatabelsColor", true);
                                                    }
                                                }
                                                else if(slod.SchemeColor.Elements<LuminanceOffset>().Any() && slod.SchemeColor.Elements<LuminanceOffset>().First().Val.ToString() != "25000")
                                                {
                                                    // tx1 without lumMod counts as changed only when a
                                                    // lumOff exists and differs from 25000. Plain tx1
                                                    // with no modifiers adds nothing.
                                                    values.Add("changeDatabelsColor", true);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中，图表数据标签的字体颜色应做适当修改");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表数据标签字体颜色未做适当修改");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("5.3.4", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "销售情况统计", 1, false, false, false, false, false, false, false, false, false, true, CheckPrs.CheckMode.Equal));
                        t.setDescription("“销售情况统计”工作表中，图表数据标签的分隔符应修改为“空格”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表数据标签分隔符设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Two routes can add change: the chart style lookup or, when that added
                        // nothing, a per-point format on the data point with index 1 of the first
                        // bubble series.
                        var t = new ScorePoint("5.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Console.WriteLine only echoes the style object. The decision uses
                            // its alternateContentFallback and schemeColor keys.
                            JObject style = GetPrs.GetChartStyle(ref doc, "销售情况统计", true);
                            Console.WriteLine(style);
                            // Both keys must be present. If either is missing, this test is
                            // skipped and the data-point route decides.
                            if (style["alternateContentFallback"] != null && style["schemeColor"] != null)
                            {
                                // Any departure from fallback "2" together with tx1 counts.
                                // Fallback "2" with accent1 adds change, and so does fallback "3"
                                // with tx1.
                                if (style["alternateContentFallback"].ToString() != "2" || style["schemeColor"].ToString() != "tx1")
                                {
                                    values.Add("change", true);
                                }
                            }
                            // HasValues is false only when the style test added nothing, which
                            // keeps change from being added twice and throwing.
                            if (!values.HasValues)
                            {
                                var c = Common.GetChartPart(Common.GetWorksheet(ref doc, "销售情况统计"));
                                if (c == null)
                                {
                                    return;
                                }
                                var chart = c.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                if (chart != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea pa = chart.PlotArea;
                                    if (pa.Elements<BubbleChart>().Any())
                                    {
                                        BubbleChartSeries bubbleChartSeries = pa.Elements<BubbleChart>().First().Elements<BubbleChartSeries>().First();
                                        if (bubbleChartSeries.Elements<DataPoint>().Any())
                                        {
                                            // A dPt element with idx 1 holds formatting for that
                                            // one bubble. Its presence counts as change, whatever
                                            // fill it sets. Index is read without a null test.
                                            DataPoint dataPoint = bubbleChartSeries.Elements<DataPoint>().Where(dp => dp.Index.Val.ToString() == "1").FirstOrDefault();
                                            if (dataPoint != null)
                                            {
                                                values.Add("change", true);
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中图表最上方的气泡填充颜色应做适当修改");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中最上方的气泡填充颜色未做适当修改");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same as 5.4.1, except that the data point looked for has index 2.
                        var t = new ScorePoint("5.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject style = GetPrs.GetChartStyle(ref doc, "销售情况统计", true);
                            Console.WriteLine(style);
                            if (style["alternateContentFallback"] != null && style["schemeColor"] != null)
                            {
                                if (style["alternateContentFallback"].ToString() != "2" || style["schemeColor"].ToString() != "tx1")
                                {
                                    values.Add("change", true);
                                }
                            }
                            if (!values.HasValues)
                            {
                                var c = Common.GetChartPart(Common.GetWorksheet(ref doc, "销售情况统计"));
                                if (c == null)
                                {
                                    return;
                                }
                                var chart = c.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                if (chart != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea pa = chart.PlotArea;
                                    if (pa.Elements<BubbleChart>().Any())
                                    {
                                        BubbleChartSeries bubbleChartSeries = pa.Elements<BubbleChart>().First().Elements<BubbleChartSeries>().First();
                                        if (bubbleChartSeries.Elements<DataPoint>().Any())
                                        {
                                            // Only a dPt with idx 2 counts; a point-format entry
                                            // for any other bubble leaves change absent here.
                                            DataPoint dataPoint = bubbleChartSeries.Elements<DataPoint>().Where(dp => dp.Index.Val.ToString() == "2").FirstOrDefault();
                                            if (dataPoint != null)
                                            {
                                                values.Add("change", true);
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        t.setDescription("“销售情况统计”工作表中图表最右方的气泡填充颜色应做适当修改");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中最右方的气泡填充颜色未做适当修改");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Legend position of the sales chart is compared in CheckMode.Equal, with
                        // the argument 1 passed through.
                        var t = new ScorePoint("5.5.1", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "销售情况统计", 1, CheckPrs.CheckMode.Equal));
                        t.setDescription("“销售情况统计”工作表中，应为图表添加图例，且位置为“底部”");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表图例的位置设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.8异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Chart style of the sales chart is compared in CheckMode.Equal.
                        var t = new ScorePoint("5.6.1", CheckPrs.CheckChartStyle(ref user_doc, ref answer_doc, "销售情况统计", CheckPrs.CheckMode.Equal));
                        t.setDescription("“销售情况统计”工作表中图表的样式应修改为“样式7”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“销售情况统计”工作表中图表图表样式未修改为“样式7”");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.9异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Checks that the pivot sheet exists. The points after it on this sheet
                        // are still attempted even when it does not.
                        var t = new ScorePoint("6.1.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "费用支出统计"));
                        t.setDescription("“Excel.xlsx”中，应存在“费用支出统计”工作表");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表不存在");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        var t = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Because values is a ref parameter, this assignment replaces the
                            // caller's object with the data-source result. Position is then added
                            // to that result.
                            values = GetPrs.GetPivotTableDataSource(ref doc, "费用支出统计", "");
                            JObject obj = GetPrs.GetPivotTableLocation(ref doc, "费用支出统计", "A3", false, false);
                            // Position is true when the pivot location text starts with "A3", for
                            // example "A3:G40". A location starting anywhere else adds no key.
                            if (obj["location"] != null && obj["location"].ToString().StartsWith("A3"))
                            {
                                values.Add("Position", true);
                            }
                        }));
                        t.setDescription("“费用支出统计”工作表中A3单元格处应存在数据透视表，数据来源为“银行交易明细”工作表");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中不存在数据透视表，或透视表的位置错误，或数据来源错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Looks for 交易日期 among the row fields of the first pivot table on the
                        // sheet and records the name under cacheFieldName.
                        var t = new ScorePoint("6.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheet(ref doc, "费用支出统计");
                            if (worksheetPart != null)
                            {
                                var worksheetPartPivot = worksheetPart.WorksheetPart;
                                int value = -1;
                                // Only PivotTableParts.ElementAt(0) is read. With several pivot
                                // tables, the first part in package order decides, unlike the
                                // later points that search for the table at A3.
                                if (worksheetPartPivot.PivotTableParts.Count() >= 1)
                                {
                                    PivotTablePart pivotTablePart = worksheetPartPivot.PivotTableParts.ElementAt(0);
                                    var rowFields = pivotTablePart.PivotTableDefinition.RowFields;
                                    if (rowFields != null && rowFields.Count() >= 0)
                                    {
                                        foreach (var rowField in rowFields.Elements<Field>())
                                        {
                                            // Row-field indexes point into the cache field list.
                                            // OOXML uses -2 for the values placeholder, so the >=
                                            // 0 test skips it.
                                            value = Int32.Parse(rowField.Index.ToString());
                                            if (value >= 0)
                                            {
                                                // Example: row field index 0 resolves to the first
                                                // cache field. If its name is 交易日期 the key is
                                                // recorded and the loop stops; otherwise the next
                                                // row field is tried.
                                                var cacheField = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().ElementAt(value);
                                                if (cacheField.Name.ToString() == "交易日期")
                                                {
                                                    values.Add("cacheFieldName", cacheField.Name.ToString());
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的行区域为“交易日期”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中行区域设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Column-field check in CheckMode.Equal. The two arguments of 1 are passed
                        // through to CheckPivotTableColField.
                        var t = new ScorePoint("6.1.4", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "费用支出统计", 1, 1, CheckPrs.CheckMode.Equal));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的列区域为“收支项目”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中列区域设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("6.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The subtotal data is stored whole under dataField, so the whole
                            // object counts as one property.
                            JObject dataField = GetPrs.GetPivotTableDataFieldSubTotal(ref doc, "费用支出统计", 1, 1);
                            values.Add("dataField", dataField);
                        }));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的值区域为“支出”，且字段设置应为“求和”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中值区域设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records the text of each visible column-field item, in item order, under
                        // keys "0", "1" and so on. The items come from the pivot table whose
                        // location contains A3.
                        var t = new ScorePoint("6.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Unlike 6.1.3, this reads Common.GetWorksheetPart and selects by
                            // location. The table whose reference contains "A3", for example
                            // "A3:G40", is taken, and the first such part wins.
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "费用支出统计");
                            PivotTablePart pivotTablePart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var pT in worksheetPart.PivotTableParts)
                                {
                                    if (pT.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        pivotTablePart = pT;
                                        break;
                                    }
                                }
                            }
                            if (pivotTablePart != null)
                            {
                                IEnumerable<CacheField> cacheFields = null;
                                // cacheFields stays null when there is no cache definition. The
                                // lookups below then throw and end the point.
                                if (pivotTablePart.PivotTableCacheDefinitionPart != null && pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
                                }
                                // Each column and row field index is parsed and looked up in
                                // cacheFields. A non-numeric index, a negative one such as -2, or
                                // one past the end throws out of the delegate.
                                var columnFields = pivotTablePart.PivotTableDefinition.ColumnFields;
                                if (columnFields != null)
                                {
                                    var columnFieldItems = columnFields.Elements<Field>();
                                    for (int i = 0; i < columnFieldItems.Count(); ++i)
                                    {
                                        int index = Int32.Parse(columnFieldItems.ElementAt(i).Index.ToString());

                                        var cacheField = cacheFields.ElementAt(index);
                                    }
                                }
                                var rowFields = pivotTablePart.PivotTableDefinition.RowFields;
                                if (rowFields != null)
                                {
                                    var rowFieldItems = rowFields.Elements<Field>();
                                    for (int i = 0; i < rowFieldItems.Count(); ++i)
                                    {
                                        int index = Int32.Parse(rowFieldItems.ElementAt(i).Index.ToString());

                                        var cacheField = cacheFields.ElementAt(index);
                                    }
                                }
                                // The pivot field at position i corresponds to the cache field at
                                // the same position, which is what cacheFields.ElementAt(i) below
                                // relies on.
                                var pivotFields = pivotTablePart.PivotTableDefinition.PivotFields;
                                if (pivotFields != null)
                                {
                                    var pivotFieldItems = pivotFields.Elements<PivotField>();
                                    if (pivotFieldItems != null)
                                    {
                                        int colIndex = 0;
                                        for (int i = 0; i < pivotFieldItems.Count(); ++i)
                                        {
                                            PivotField pivotField = pivotFieldItems.ElementAt(i);
                                            // Axis is compared by its text "axisCol", so only
                                            // fields placed in the column area are read.
                                            if (pivotField.Axis != null && pivotField.Axis.ToString() == "axisCol")
                                            {
                                                foreach (var item in pivotField.Items.Elements<DocumentFormat.OpenXml.Spreadsheet.Item>())
                                                {
                                                    // Hidden items are skipped. Items without x, such as
                                                    // the t="default" subtotal item, are left out.
                                                    if (item.Hidden == null && item.Index != null)
                                                    {
                                                        // x is an index into the cache field's shared items.
                                                        // With visible items x=3 then x=0, key "0" gets
                                                        // shared item 3's text and key "1" gets shared item
                                                        // 0's.
                                                        int r = Int32.Parse(item.Index.ToString());
                                                        Console.WriteLine(r);
                                                        var cacheField = cacheFields.ElementAt((i)); // 现在的编写只能判定一列，如果存在多列，则直接使用这种方法依旧存在错误。
                                                        if (cacheField != null && cacheField.SharedItems != null)
                                                        {
                                                            var stringItemList = cacheField.SharedItems.Elements<DocumentFormat.OpenXml.Spreadsheet.StringItem>();
                                                            if (stringItemList != null)
                                                            {
                                                                // ElementAt throws when r is past the end of the
                                                                // string items, which ends the point.
                                                                DocumentFormat.OpenXml.Spreadsheet.StringItem stringItem = stringItemList.ElementAt(r);
                                                                if (stringItem != null && stringItem.Val != null)
                                                                {
                                                                    values.Add(colIndex.ToString(), stringItem.Val.ToString());    // 这种方法存在显示了文字，但没有顺序的问题，只能测试第一个选择的值是否正确，后续选择取决于潜在交互
                                                                    ++colIndex;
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
                        }));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的列区域应筛选为与“透视图示例.jpg”图片一致，且顺序一致");
                        t.setSolution("");
                        t.setTotalScore(0.6);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，数据透视表的列区域与“透视图示例.jpg”图片不一致");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Grouping of the 交易日期 cache field is compared in CheckMode.Equal, with
                        // the argument 1 passed through.
                        var t = new ScorePoint("6.2.2", CheckPrs.CheckPivotTableFieldGroupInCacheField(ref user_doc, ref answer_doc, "费用支出统计", "交易日期", 1, CheckPrs.CheckMode.Equal));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的行区域应创建组，步长为“年”与“月”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，数据透视表的行区域未创建组，或步长设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records whether the first pivot field of the A3 table has an outline
                        // attribute. Each matching table adds its own key, so a second match would
                        // throw on the duplicate name.
                        var t = new ScorePoint("6.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "费用支出统计");
                            if (worksheetPart != null)
                            {
                                foreach (var pT in worksheetPart.PivotTableParts)
                                {
                                    var p = pT.PivotTableDefinition;
                                    if (p.Location.Reference.ToString().Contains("A3"))
                                    {
                                        var pivotFields = p.PivotFields;
                                        if (pivotFields != null)
                                        {
                                            var pivotField = pivotFields.Elements<PivotField>().First();
                                            if (pivotField != null)
                                            {
                                                // Presence alone decides: outline="0" and
                                                // outline="1" both give true. Only a missing
                                                // attribute gives false.
                                                if (pivotField.Outline != null)
                                                {
                                                    values.Add("以表格形式显示", true);
                                                }
                                                else
                                                {
                                                    values.Add("以表格形式显示", false);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的布局应修改为“以表格形式显示”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，数据透视表的布局设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records the merge-item setting of the pivot table at A3, when the
                        // attribute is written.
                        var t = new ScorePoint("6.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "费用支出统计");
                            if (worksheetPart != null)
                            {
                                foreach (var pT in worksheetPart.PivotTableParts)
                                {
                                    PivotTableDefinition pivotTableDefinition = pT.PivotTableDefinition;
                                    if (pivotTableDefinition.Location.Reference.ToString().Contains("A3") && pivotTableDefinition.MergeItem != null)
                                    {
                                        // MergeItem.Value is a bool, so the recorded text is
                                        // "True" or "False". Without the attribute, no key is
                                        // added.
                                        values.Add("merge", pivotTableDefinition.MergeItem.Value.ToString());
                                    }
                                }
                            }
                        }));
                        t.setDescription("“费用支出统计”工作表中，数据透视表选项应设置为“合并且居中排列带标签的单元格”");
                        t.setSolution("同上");
                        t.setTotalScore(0.6);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，数据透视表选项未设置“合并且居中排列带标签的单元格”");
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The header cells A3, C3, A4, B4 and G4 of the pivot sheet are each
                        // passed to CheckCellText with CheckMode.Equal, one point per cell.
                        var t = new ScorePoint("6.2.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "费用支出统计", "A3", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“费用支出统计”工作表中，A3单元格内容应为“支出金额”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，A3单元格内容输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("6.2.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "费用支出统计", "C3", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“费用支出统计”工作表中，C3单元格内容应为“支出项目”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，C3单元格内容输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("6.2.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "费用支出统计", "A4", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“费用支出统计”工作表中，A4单元格内容应为“年度”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，A4单元格内容输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("6.2.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "费用支出统计", "B4", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“费用支出统计”工作表中，B4单元格内容应为“月份”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，B4单元格内容输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("6.2.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "费用支出统计", "G4", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“费用支出统计”工作表中，G4单元格内容应为“为员工支出总计”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，G4单元格内容输入错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads subtotalTop on the first pivot field of the A3 table.
                        // subtotalTop="0" gives true; a missing attribute or "1" gives false.
                        var t = new ScorePoint("6.2.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "费用支出统计");
                            if (worksheetPart != null)
                            {
                                foreach (var pT in worksheetPart.PivotTableParts)
                                {
                                    var p = pT.PivotTableDefinition;
                                    if (p.Location.Reference.ToString().Contains("A3"))
                                    {
                                        var pivotFields = p.PivotFields;
                                        if (pivotFields != null)
                                        {
                                            var pivotField = pivotFields.Elements<PivotField>().First();
                                            if (pivotField != null)
                                            {
                                                if (pivotField.SubtotalTop != null && pivotField.SubtotalTop.ToString() == "0")
                                                {
                                                    values.Add("底部显示汇总", true);
                                                }
                                                else
                                                {
                                                    values.Add("底部显示汇总", false);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的分类汇总应修改为“在组的底部显示所有分类汇总”");
                        t.setSolution("同上");
                        t.setTotalScore(0.6);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中，数据透视表的分类汇总设置错误");
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Number-format test over C5:G40 of the pivot sheet, with one true entry
                        // per cell whose code contains "#,##0.00".
                        var t = new ScorePoint("6.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            foreach (var i in GetPrs.GetCellsNumberingFormatCode(ref doc, "费用支出统计", new string[] { "C5:G40" }))
                            {
                                if (i.Value.ToString().Contains("#,##0.00"))
                                {
                                    values.Add(i.Key, true);
                                }
                            }
                        }));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的C5:G40区域的单元格格式应修改为“数值”，小数位数为“2”，且使用千位分隔符");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中数据区域的格式设置错误");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Pivot style check on the first pivot table part, picked the same way as
                        // in 6.1.3.
                        var t = new ScorePoint("6.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var worksheetPart = Common.GetWorksheet(ref doc, "费用支出统计");
                            if (worksheetPart != null)
                            {
                                var worksheetPartPivot = worksheetPart.WorksheetPart;
                                if (worksheetPartPivot.PivotTableParts.Count() >= 1)
                                {
                                    PivotTablePart pivotTablePart = worksheetPartPivot.PivotTableParts.ElementAt(0);
                                    PivotTableStyle pivotTableStyle = pivotTablePart.PivotTableDefinition.PivotTableStyle;
                                    if (pivotTableStyle != null)
                                    {
                                        string name = pivotTableStyle.Name.ToString();
                                        // Any named style counts except an empty name and
                                        // PivotStyleLight16, the style Excel applies to new pivot
                                        // tables. PivotStyleMedium9 adds Style; PivotStyleLight16
                                        // does not.
                                        if(name != "" && name != "PivotStyleLight16")
                                        {
                                            values.Add("Style", true);
                                        }
                                    }
                                }
                            }
                        }));
                        t.setDescription("“费用支出统计”工作表中，应为数据透视表设置一种样式");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中数据透视表未套用表格样式");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        var t = new ScorePoint("6.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Columns 1 to 8 are read with 8.375 passed to GetColumnWidth. The
                            // first width above 8.38 adds ChangeColWidth and stops the loop.
                            foreach (var i in GetPrs.GetColumnWidth(ref doc, "费用支出统计", 1, 8, 8.375))
                            {
                                // The limit sits just above 8.375, so 8.375 itself does not count,
                                // while 9 or 12.5 do. Double.Parse uses the current culture.
                                if (Double.Parse(i.Value.ToString()) > 8.38)
                                {
                                    values.Add("ChangeColWidth", true);
                                    break;
                                }
                            }
                        }));
                        t.setDescription("“费用支出统计”工作表中，数据透视表的列宽应做适当调整");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中数据区域的列宽未做适当调整");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Unlike 3.6.1, every cell with a font name or size that differs gets its
                        // own key, made of the cell key plus "FontName" or "FontSize". The result
                        // thus lists which cells changed.
                        var t = new ScorePoint("6.4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var fontNames = GetPrs.GetCellFontName(ref doc, "费用支出统计", "A3:G40");
                            foreach (var i in fontNames)
                            {
                                if (i.Value.ToString() != "宋体")   
                                {
                                    values.Add(i.Key + "FontName", true);
                                }
                            }

                            var fontSizes = GetPrs.GetCellFontSize(ref doc, "费用支出统计", "A3:G40");
                            foreach (var i in fontSizes)
                            {
                                if (i.Value.ToString() != "11")
                                {
                                    // A cell in 黑体 at size 12 contributes two keys, its key with
                                    // each suffix. A cell in 宋体 at size 11 adds none.
                                    values.Add(i.Key + "FontSize", true);
                                }
                            }
                            
                        }));
                        t.setDescription("“费用支出统计”工作表中，A3:G40单元格区域的字体和字号应做适当调整");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中数据区域的字体和字号未做适当调整");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // The text of C5:G12 on the pivot sheet goes to CheckCellText in
                        // CheckMode.Equal with the flag true.
                        var t = new ScorePoint("6.5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "费用支出统计", "C5:G12", CheckPrs.CheckMode.Equal, true));
                        t.setDescription("“费用支出统计”工作表中，数据透视表中所有空单元格应均显示为“0”");
                        t.setSolution("");
                        t.setTotalScore(0.5);
                        t.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        t.setWrongInfoTemplet("当前“费用支出统计”工作表中数据透视表所有空单元格未显示为“0”");
                        data.Add(t.getResult());
                        totalScore += t.getUserScore();
                        foreach (string i in t.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常(" + ex.Message + ")");
                    }
                    // Closed only on this branch, where it was opened. The user document closes
                    // after it, outside this branch, so it is closed even when the answer failed
                    // to open.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            // data appears only when at least one point finished. Count is written from data.Count
            // either way, so it is 0 in that case.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // OpenDocErrors also holds any source-file messages, which were added after point 1.1
            // had read the array.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score is the plain double sum of the per-point scores, with no rounding applied.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Style is always the fixed text "Table".
            results.Add("Style", "Table");

            return results;
        }

        /// <summary>
        /// Used as the delegate for point 1.1. The result ignores doc and depends only on whether
        /// openDocErrors has any entry, so every call made during one Check yields the same File
        /// value.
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
        }
    }
}
