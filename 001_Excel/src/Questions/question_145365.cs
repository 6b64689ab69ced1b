/*
 * Grades a submitted workbook against a reference answer workbook for one spreadsheet exercise and
 * returns the outcome as a JSON object. Check opens the user document first, and opens the answer
 * document only if that succeeds. It then runs a fixed sequence of 44 score points over the sheets
 * 销售情况表, 商品销售透视表 and 月统计表. Each point pairs a comparison from CheckPrs, either a dedicated check
 * or a delegate that extracts values from one document, with a ScorePoint that holds the weight
 * and the feedback text. Every point appends to the shared fields result, wrongInfo and
 * totalScore, and once the documents are closed those fields are packed into results.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using TextProperties = DocumentFormat.OpenXml.Drawing.Charts.TextProperties;

namespace Excel.Questions
{
    /// <summary>
    /// The accumulators are instance fields rather than locals, so every score-point block and
    /// every anonymous delegate inside Check writes into the same arrays and the same running
    /// total.
    /// </summary>
    class question_145365
    {
        /// <summary>
        /// Envelope returned by Check. Keys are added to it only at the end of Check, after the
        /// documents have been closed.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point, taken from ScorePoint.getResult in the order the points run.
        /// Its element count is also reported under the Count key.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Gathers every string that Common.OpenDoc yields for either document. It is placed in the
        /// envelope under OpenDocErrors only when it holds at least one entry.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Merges the feedback strings each ScorePoint reports with the exception messages built in
        /// the catch blocks. Both a lost point and a point that threw therefore surface in this one
        /// list.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore over the points whose try block reached the addition. A
        /// point that throws before that line adds nothing here.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// File names handed to Common.OpenDoc alongside the caller's paths. The user and answer
        /// names hold the same value.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材.xlsx";
        const string answer_file = "Excel.xlsx";

        /// <summary>
        /// The documents live in fields and are passed by ref to OpenDoc and to every check. Each
        /// stays null when opening fails, and that null is what gates the checks in Check.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a constant status string. It reads no state and does not depend on whether Check
        /// has run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The answer workbook is opened only after the user workbook opened, and the score points
        /// run only when both are open. If either fails, the returned object holds the open errors
        /// and the Score as it stands, which is 0 on a fresh instance.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc yields error strings and assigns user_doc through ref. The null test on the
            // next line, not the error list, decides whether grading goes on.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(error);

            if (user_doc != null)
            {
                // If the answer document fails to open, the points are skipped, but user_doc is
                // still closed below, because that close sits outside this inner block.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(error);

                if (answer_doc != null)
                {

                    //================== 1、工作表修饰 ==========================√
                    //----------------------------- 评分点 1  = 3.5-----------------------------

                    # region 评分点 1.1 = 0.5
                    try
                    {
                        // Every point follows one shape. A CheckPrs call compares user_doc with
                        // answer_doc and its outcome goes into a new ScorePoint with an id string.
                        // The point then gets its description, solution, weight, marking mode and
                        // wrong-info template, and its result, score and feedback are copied into
                        // the shared fields. Here the comparison is CheckCustomProperties with an
                        // anonymous delegate that fills a JObject from whichever document it is
                        // handed. The same extraction code therefore serves both workbooks, and
                        // CheckMode.Equal is the mode passed for the comparison.
                        ScorePoint sp_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The row heights and column widths come back as JObjects and are
                            // stored whole under the keys Row and col. The point therefore turns
                            // on every value they contain, not on a single flag.
                            JObject RowHeight = GetPrs.GetRowHeight(ref doc, "销售情况表", 2, 3);
                            JObject Columnwidth = GetPrs.GetColumnWidth(ref doc, "销售情况表", 1, 2, 8.375);
                            values.Add("Row", RowHeight);
                            values.Add("col", Columnwidth);
                        }, CheckPrs.CheckMode.Equal));
                        sp_1.setDescription("“销售情况表”工作表中，自动调整表格数据区域的列宽、行高");
                        sp_1.setSolution("");
                        // Weights across all 44 points sum to 30: 3.5, 2.0, 2.0, 2.0, 1.5, 1.5,
                        // 8.0, 4.5 and 5.0 for the nine blocks, matching the totals written in the
                        // block headers.
                        sp_1.setTotalScore(0.5);
                        // Every point in Check passes this same marking mode. To grade one point
                        // differently, change only its own setMarkingMode call.
                        sp_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1.setWrongInfoTemplet("当前“销售情况表”工作表的数据区域未设置“自动调整行高”或未设置“自动调整列宽”");
                        // result, totalScore and wrongInfo are updated in that order. If a later
                        // call in the block throws, the catch records the label and the message in
                        // wrongInfo and grading moves on to the next point, while anything
                        // appended before the throw stays.
                        result.Add(sp_1.getResult());
                        totalScore += sp_1.getUserScore();
                        foreach (string info in sp_1.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 1.2 = 0.5
                    try
                    {
                        ScorePoint sp_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject RowHeight = GetPrs.GetRowHeight(ref doc, "销售情况表", 1, 2);
                            // When GetRowHeight returns null, nothing is added, so that document
                            // contributes an empty values object to the comparison.
                            if (RowHeight != null)
                            {
                                // The keys 1 and 2 are looked up directly. If either is absent,
                                // the ToString call on the null token throws, and the catch turns
                                // that into a wrongInfo entry for this point.
                                JToken firstRow = RowHeight["1"];
                                JToken secondRow = RowHeight["2"];
                                // Both heights are parsed from their string form and divided, and
                                // the quotient must equal 2 exactly. For example, 30 over 15
                                // records true, while 30 over 15.75 gives about 1.905 and records
                                // false.
                                if (double.Parse(firstRow.ToString()) / double.Parse(secondRow.ToString()) == 2)
                                {
                                    // Only a boolean is stored, not the heights themselves. User
                                    // and answer documents therefore compare on whether the ratio
                                    // holds, not on matching absolute heights.
                                    values.Add("Row", true);
                                }
                                else
                                {
                                    values.Add("Row", false);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_2.setDescription("“销售情况表”工作表中，第1行的行高应设置为第2行行高的2倍");
                        sp_2.setSolution("同上。");
                        sp_2.setTotalScore(0.5);
                        sp_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2.setWrongInfoTemplet("当前“销售情况表”工作表的数据区域第1行的行高未设置为第2行（自动调整后）的2倍。");
                        result.Add(sp_2.getResult());
                        totalScore += sp_2.getUserScore();
                        foreach (string info in sp_2.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 1.3 = 0.5
                    try
                    {
                        // Alignment is read over the fixed range A2:I10 of 销售情况表 in both
                        // documents. Cells outside that range play no part in this point.
                        ScorePoint sp_3 = new ScorePoint("2.3", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "销售情况表", "A2:I10", CheckPrs.CheckMode.Equal, true, true));
                        sp_3.setDescription("“销售情况表”工作表中，表格区域各单元格内容水平垂直均居中");
                        sp_3.setSolution("同上。");
                        sp_3.setTotalScore(0.5);
                        sp_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3.setWrongInfoTemplet("当前“销售情况表”工作表的数据区域中的文本内容未设置水平垂直均居中。");
                        result.Add(sp_3.getResult());
                        totalScore += sp_3.getUserScore();
                        foreach (string info in sp_3.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.3异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 1.4 = 0.5
                    try
                    {
                        // The only font-name check in Check, and it uses CheckMode.IsChanged where
                        // most points use Equal. The font name string is handed to CheckPrs as
                        // given.
                        ScorePoint sp_4 = new ScorePoint("2.4", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc, "销售情况表", "A1", "微软雅黑", CheckPrs.CheckMode.IsChanged));
                        sp_4.setDescription("“销售情况表”工作表中，文本“鹏程公司销售情况表格”的字体应适当更改");
                        sp_4.setSolution("同上。");
                        sp_4.setTotalScore(0.5);
                        sp_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4.setWrongInfoTemplet("当前“销售情况表”工作表的数据区域中标题“鹏程公司销售情况表格”的字体未进行修改。");
                        result.Add(sp_4.getResult());
                        totalScore += sp_4.getUserScore();
                        foreach (string info in sp_4.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.4异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 1.5 = 0.5
                    try
                    {
                        // The font-size check passes the text 11 together with
                        // CheckMode.IsBigThanOrigin, and null as its last argument.
                        ScorePoint sp_5 = new ScorePoint("2.5", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "销售情况表", "A1", "11", CheckPrs.CheckMode.IsBigThanOrigin, null));
                        sp_5.setDescription("“销售情况表”工作表中，文本“鹏程公司销售情况表格”的字号应加大");
                        sp_5.setSolution("同上。");
                        sp_5.setTotalScore(0.5);
                        sp_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5.setWrongInfoTemplet("当前“销售情况表”工作表的数据区域中标题“鹏程公司销售情况表格”的字号未进行加大。");
                        result.Add(sp_5.getResult());
                        totalScore += sp_5.getUserScore();
                        foreach (string info in sp_5.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.5异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 1.6 = 0.5
                    try
                    {
                        ScorePoint sp_6 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The table-style lookup tries three candidate ranges, in the order
                            // A2:K33, A2:I33 and then A2:J33. A result counts only when its name
                            // token exists and is not the text none.
                            JObject tableStyle = GetPrs.GetTableStyleName(ref doc, "销售情况表", "A2:K33");
                            if (tableStyle["name"] != null && tableStyle["name"].ToString() != "none")
                            {
                                values.Add("name", tableStyle);
                            }
                            else
                            {
                                // Fallback to the second range, reached only when the first lookup
                                // gave no usable name.
                                tableStyle = GetPrs.GetTableStyleName(ref doc, "销售情况表", "A2:I33");
                                if (tableStyle["name"] != null && tableStyle["name"].ToString() != "none")
                                {
                                    values.Add("name", tableStyle);
                                }
                            }

                            // If no property has been added to values yet, neither earlier range
                            // matched, so the third range is tried. For example, a table placed on
                            // A2:J33 fails the first two lookups and is recorded here. If all
                            // three fail, values stays empty.
                            if (!values.HasValues)
                            {
                                tableStyle = GetPrs.GetTableStyleName(ref doc, "销售情况表", "A2:J33");
                                if (tableStyle["name"] != null && tableStyle["name"].ToString() != "none")
                                {
                                    values.Add("name", tableStyle);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_6.setDescription("“销售情况表”工作表中，应为数据区域套用表格格式“表样式中等深浅27”");
                        sp_6.setSolution("同上。");
                        sp_6.setTotalScore(0.5);
                        sp_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6.setWrongInfoTemplet("当前“销售情况表”工作表的数据区域(不包括标题行)未套用表格格式“表样式中等深浅27”。");
                        result.Add(sp_6.getResult());
                        totalScore += sp_6.getUserScore();
                        foreach (string info in sp_6.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.6异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 1.7 = 0.5
                    try
                    {
                        ScorePoint sp_7 = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same three-range fallback as the table-style point, in the same
                            // order. A table is recorded only when its hasAutoFilter token exists
                            // and its text is not False. When every range reports False or no
                            // token, nothing is stored for this document.
                            JObject table = GetPrs.GetTableAutoFilter(ref doc, "销售情况表", "A2:K33");
                            if (table["hasAutoFilter"] != null && table["hasAutoFilter"].ToString() != "False")
                            {
                                values.Add("hasAutoFilter", table);
                            }
                            else
                            {
                                table = GetPrs.GetTableAutoFilter(ref doc, "销售情况表", "A2:I33");
                                if (table["hasAutoFilter"] != null && table["hasAutoFilter"].ToString() != "False")
                                {
                                    values.Add("hasAutoFilter", table);
                                }
                            }
                            // The third range is tried only while values is still empty, mirroring
                            // the table-style point above.
                            if (!values.HasValues)
                            {
                                table = GetPrs.GetTableAutoFilter(ref doc, "销售情况表", "A2:J33");
                                if (table["hasAutoFilter"] != null && table["hasAutoFilter"].ToString() != "False")
                                {
                                    values.Add("hasAutoFilter", table);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_7.setDescription("“销售情况表”工作表中，应退出筛选状态");
                        sp_7.setSolution("同上。");
                        sp_7.setTotalScore(0.5);
                        sp_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7.setWrongInfoTemplet("当前“销售情况表”工作表的数据区域未退出筛选状态。");
                        result.Add(sp_7.getResult());
                        totalScore += sp_7.getUserScore();
                        foreach (string info in sp_7.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.7异常(" + ex.Message + ")"); }
                    #endregion

                    //----------------------------- 评分点 2 = 2.0-----------------------------
                    #region 评分点 2.1 = 0.5
                    try
                    {
                        // Paper size, orientation, fit-to-page and page centring are each read by
                        // a dedicated CheckPrs method from 销售情况表 in both documents. No delegate is
                        // involved, and the boolean arguments are passed through as given.
                        ScorePoint sp_8 = new ScorePoint("3.1", CheckPrs.CheckPaperSize(ref user_doc, ref answer_doc, "销售情况表", CheckPrs.CheckMode.Equal));
                        sp_8.setDescription("“销售情况表”工作表中，纸张大小应为A4");
                        sp_8.setTotalScore(0.5);
                        sp_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8.setWrongInfoTemplet("当前“销售情况表”的纸张大小未设置为“A4”。");
                        result.Add(sp_8.getResult());
                        totalScore += sp_8.getUserScore();
                        foreach (string info in sp_8.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 2.2 = 0.5
                    try
                    {
                        ScorePoint sp_9 = new ScorePoint("3.2", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "销售情况表"));
                        sp_9.setDescription("“销售情况表”工作表中，纸张方向应为横向");
                        sp_9.setSolution("同上。");
                        sp_9.setTotalScore(0.5);
                        sp_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9.setWrongInfoTemplet("当前“销售情况表”的纸张方向未设置为“横向”。");
                        result.Add(sp_9.getResult());
                        totalScore += sp_9.getUserScore();
                        foreach (string info in sp_9.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2异常(" + ex.Message + ")"); }

                    #endregion

                    #region 评分点 2.3 = 0.5
                    try
                    {
                        ScorePoint sp_10 = new ScorePoint("3.3", CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "销售情况表", false, CheckPrs.CheckMode.Equal));
                        sp_10.setDescription("“销售情况表”工作表中，整个工作表应为1页宽、1页高");
                        sp_10.setSolution("同上。");
                        sp_10.setTotalScore(0.5);
                        sp_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_10.setWrongInfoTemplet("当前“销售情况表”工作表未调整为“1页宽、1页高”");
                        result.Add(sp_10.getResult());
                        totalScore += sp_10.getUserScore();
                        foreach (string info in sp_10.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.3异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 2.4 = 0.5
                    try
                    {
                        ScorePoint sp_11 = new ScorePoint("3.4", CheckPrs.CheckSheetPrintOptions(ref user_doc, ref answer_doc, "销售情况表", true, false, CheckPrs.CheckMode.Equal));
                        sp_11.setDescription("“销售情况表”工作表中，整个页面应水平居中");
                        sp_11.setSolution("同上。");
                        sp_11.setTotalScore(0.5);
                        sp_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11.setWrongInfoTemplet("当前“销售情况表”工作表未设置整个页面水平居中");
                        result.Add(sp_11.getResult());
                        totalScore += sp_11.getUserScore();
                        foreach (string info in sp_11.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.4异常(" + ex.Message + ")"); }
                    #endregion

                    //----------------------------- 评分点 3 = 2.0-----------------------------
                    #region 评分点 3.1 = 0.5
                    try
                    {
                        ScorePoint sp_12 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads the text of B3:B33, up to 31 cells, and counts only exact
                            // matches of 男. A cell that still holds M, or 男 with a surrounding
                            // space, is not counted.
                            JObject texts = GetPrs.GetCellValue(ref doc, "销售情况表", "B3:B33", true);
                            int count = 0;
                            // Example: if 14 of the 31 cells read 男, values gets 男 = 14, and the
                            // answer document's count must yield the same object under Equal.
                            foreach (KeyValuePair<string, JToken> pair in texts)
                            {
                                if (pair.Value.ToString() == "男")
                                {
                                    count++;
                                }
                            }
                            // The count is stored even when it is 0. An untouched column therefore
                            // still produces a key, with the value 0.
                            values.Add("男", count);
                        }, CheckPrs.CheckMode.Equal));
                        sp_12.setDescription("“销售情况表”工作表中，“性别”列中的“M”应替换为“男”");
                        sp_12.setTotalScore(0.5);
                        sp_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12.setWrongInfoTemplet("当前“销售情况表”工作表中未将“性别”列中的“M”替换为“男”");
                        result.Add(sp_12.getResult());
                        totalScore += sp_12.getUserScore();
                        foreach (string info in sp_12.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 3.2 = 0.5
                    try
                    {
                        ScorePoint sp_13 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same counting scheme as the previous point, applied to the text 女
                            // over the same range.
                            JObject texts = GetPrs.GetCellValue(ref doc, "销售情况表", "B3:B33", true);
                            int count = 0;
                            foreach (KeyValuePair<string, JToken> pair in texts)
                            {
                                if (pair.Value.ToString() == "女")
                                {
                                    count++;
                                }
                            }
                            values.Add("女", count);
                        }, CheckPrs.CheckMode.Equal));
                        sp_13.setDescription("，“销售情况表”工作表中应将“性别”列中的“F”替换为“女”");
                        sp_13.setTotalScore(0.5);
                        sp_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_13.setWrongInfoTemplet("当前“销售情况表”工作表中未将“性别”列中的“F”替换为“女”");
                        result.Add(sp_13.getResult());
                        totalScore += sp_13.getUserScore();
                        foreach (string info in sp_13.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 3.3 = 0.5
                    try
                    {
                        ScorePoint sp_14 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Scans the header row A2:K2 for the text 预购数量. Because the loop keeps
                            // assigning on every match, the last matching cell's key wins if the
                            // header appears twice.
                            JObject textsRow = GetPrs.GetCellValue(ref doc, "销售情况表", "A2:K2", true);
                            string column = "";
                            foreach (KeyValuePair<string, JToken> pair in textsRow)
                            {
                                if (pair.Value.ToString() == "预购数量")
                                {
                                    column = pair.Key.ToString();
                                }
                            }
                            // If no header matched, column stays empty and nothing is added, so
                            // that document yields an empty values object.
                            if (column != "")
                            {
                                // The range is built by concatenating the key, a colon, the key
                                // again and the digit 3. If the key were the cell reference H2,
                                // the result would be H2:H23.
                                column = column + ":" + column + "3";
                                // The built range and the text 0 go to GetCellCountWithText. Its
                                // returned JObject is stored whole under text.
                                JObject texts = GetPrs.GetCellCountWithText(ref doc, "销售情况表", column, "0");
                                values.Add("text", texts);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_14.setDescription("“销售情况表”工作表中，“预购数量”列中的空白单元格应填充数字0");
                        sp_14.setTotalScore(0.5);
                        sp_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_14.setWrongInfoTemplet("“销售情况表”工作表数据区域H列的空白单元格未填充数字0。");
                        result.Add(sp_14.getResult());
                        totalScore += sp_14.getUserScore();
                        foreach (string info in sp_14.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.3异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 3.4 = 0.5
                    try
                    {
                        ScorePoint sp_15 = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same header lookup and range construction as the previous point,
                            // this time searching for the header 成交数量.
                            JObject textsRow = GetPrs.GetCellValue(ref doc, "销售情况表", "A2:K2", true);
                            string column = "";
                            foreach (KeyValuePair<string, JToken> pair in textsRow)
                            {
                                if (pair.Value.ToString() == "成交数量")
                                {
                                    column = pair.Key.ToString();
                                }
                            }
                            if (column != "")
                            {
                                column = column + ":" + column + "3";
                                JObject texts = GetPrs.GetCellCountWithText(ref doc, "销售情况表", column, "0");
                                values.Add("text", texts);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_15.setDescription("“销售情况表”工作表中，“成交数量”列中的空白单元格应填充数字0");
                        sp_15.setTotalScore(0.5);
                        sp_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_15.setWrongInfoTemplet("当前“销售情况表”工作表数据区域I列的空白单元格未填充数字0。");
                        result.Add(sp_15.getResult());
                        totalScore += sp_15.getUserScore();
                        foreach (string info in sp_15.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.4异常(" + ex.Message + ")"); }
                    #endregion

                    //----------------------------- 评分点 4 = 2.0-----------------------------
                    #region 评分点 4.1 = 1.0
                    try
                    {
                        ScorePoint sp_16 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Number-format codes are read for C3:C33 as one JObject, keyed per
                            // cell.
                            JObject NumbingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售情况表", new string[] { "C3:C33" });
                            // Writes the format codes to standard output. It does not touch values
                            // and has no effect on the score.
                            System.Console.WriteLine(NumbingFormatCode);
                            foreach (KeyValuePair<string, JToken> pair in NumbingFormatCode)
                            {
                                // The test is a plain, case-sensitive substring test. yyyy-mm-dd
                                // or yyyy/mm/dd pass, while yyyy/m/d fails because it has no mm,
                                // and an uppercase MM would not count as mm.
                                if (pair.Value.ToString().Contains("yyyy") && pair.Value.ToString().Contains("mm") && pair.Value.ToString().Contains("dd"))
                                {
                                    // Only matching cells get a key. A cell with the wrong format
                                    // is simply absent, so the user's object differs from the
                                    // answer's whenever the two match on different cells.
                                    values.Add(pair.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_16.setDescription("“销售情况表”工作表中，将“咨询日期”的月、日均显示为2位");
                        sp_16.setSolution("");
                        sp_16.setTotalScore(1.0);
                        sp_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_16.setWrongInfoTemplet("当前“销售情况表”工作表数据区域C列日期的格式不符合题目要求。");
                        result.Add(sp_16.getResult());
                        totalScore += sp_16.getUserScore();
                        foreach (string info in sp_16.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.1异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 4.2 = 1.0
                    try
                    {
                        // Sort order is judged by comparing the text of A6:A10 with the answer
                        // workbook. Rows outside that five-row sample do not affect this point.
                        ScorePoint sp_17 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况表", "A6:A10", CheckPrs.CheckMode.Equal, true));
                        sp_17.setDescription("“销售情况表”工作表中，依据日期、时间先后顺序对数据排序");
                        sp_17.setSolution("同上。");
                        sp_17.setTotalScore(1.0);
                        sp_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_17.setWrongInfoTemplet("当前“销售情况表”工作表数据区域未依据日期、时间的先后顺序对工作表进行排序。");
                        result.Add(sp_17.getResult());
                        totalScore += sp_17.getUserScore();
                        foreach (string info in sp_17.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.2异常(" + ex.Message + ")"); }
                    #endregion

                    //----------------------------- 评分点 5 = 1.5-----------------------------
                    #region 评分点 5.1
                    try
                    {
                        // The inserted column is checked through the header text of E2:G2, so the
                        // headers on both sides of F2 must also match the answer.
                        ScorePoint sp_18 = new ScorePoint("6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况表", "E2:G2", CheckPrs.CheckMode.Equal, true));
                        sp_18.setDescription("“销售情况表”工作表中，在“咨询商品编码”与“预购类型”之间应插入新列，F2应为“商品单价”");
                        sp_18.setSolution("");
                        sp_18.setTotalScore(0.5);
                        sp_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_18.setWrongInfoTemplet("当前“销售情况表”工作表中，“咨询商品编码”与“预购类型”之间未插入新列“商品单价”，或者新插入列的标题未设置为“商品单价”。");
                        result.Add(sp_18.getResult());
                        totalScore += sp_18.getUserScore();
                        foreach (string info in sp_18.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 5.2
                    try
                    {
                        ScorePoint sp_19 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Formulas and values are read for the same range F3:F33. A value is
                            // kept only when its cell key also appears among the formulas. A cell
                            // holding a typed constant therefore contributes nothing, even if its
                            // number is right.
                            JObject Formula = GetPrs.GetCellFormula(ref doc, "销售情况表", "F3:F33");
                            JObject Value = GetPrs.GetCellValue(ref doc, "销售情况表", "F3:F33", true);
                            foreach (KeyValuePair<string, JToken> pair in Value)
                            {
                                if (Formula[pair.Key] != null)
                                {
                                    // The stored value is the cell's computed value, not the
                                    // formula text. Two different formulas that yield the same
                                    // result therefore compare alike.
                                    values.Add(pair.Key, pair.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_19.setDescription("“销售情况表”工作表中，利用公式将对应的价格填入“商品单价”列");
                        sp_19.setSolution("同上。");
                        sp_19.setTotalScore(1);
                        sp_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_19.setWrongInfoTemplet("当前“销售情况表”工作表中，F列未使用公式或值与参考答案不一致");
                        result.Add(sp_19.getResult());
                        totalScore += sp_19.getUserScore();
                        foreach (string info in sp_19.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.2异常(" + ex.Message + ")"); }
                    #endregion

                    //----------------------------- 评分点 6 = 1.5-----------------------------
                    #region 评分点 6.1
                    try
                    {
                        // The new column is checked through the header text of I2:K2, in the same
                        // way as the unit-price column point.
                        ScorePoint sp_20 = new ScorePoint("7.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况表", "I2:K2", CheckPrs.CheckMode.Equal, true));
                        sp_20.setDescription("“销售情况表”工作表中，在“成交数量”与“销售经理”之间插入新列，列标题为“成交金额”");
                        sp_20.setSolution("。");
                        sp_20.setTotalScore(0.5);
                        sp_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_20.setWrongInfoTemplet(" 当前“销售情况表”工作表中，“成交数量”与“销售经理”之间未插入新列“成交金额”，或者新插入列的标题未设置为“成交金额”");
                        result.Add(sp_20.getResult());
                        totalScore += sp_20.getUserScore();
                        foreach (string info in sp_20.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.1异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 6.2
                    try
                    {
                        ScorePoint sp_21 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same formula-and-value filter as the unit-price point, over J3:J33.
                            // The Console call only prints the formulas.
                            JObject Formula = GetPrs.GetCellFormula(ref doc, "销售情况表", "J3:J33");
                            JObject Value = GetPrs.GetCellValue(ref doc, "销售情况表", "J3:J33", true);
                            System.Console.WriteLine(Formula);
                            foreach (KeyValuePair<string, JToken> pair in Value)
                            {
                                if (Formula[pair.Key] != null)
                                {
                                    values.Add(pair.Key, pair.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_21.setDescription("“销售情况表”工作表中，利用公式计算并填入“成交金额”列");
                        sp_21.setSolution("同上。");
                        sp_21.setTotalScore(1);
                        sp_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_21.setWrongInfoTemplet("当前“销售情况表”工作表中，“成交金额”列未使用公式或计算结果不正确");
                        result.Add(sp_21.getResult());
                        totalScore += sp_21.getUserScore();
                        foreach (string info in sp_21.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.2异常(" + ex.Message + ")"); }
                    #endregion

                    //----------------------------- 评分点 7 = 8.0-----------------------------
                    #region 评分点 7.1
                    try
                    {
                        // Sheet existence is tested by tab name, 商品销售透视表, in both documents.
                        ScorePoint sp_22 = new ScorePoint("8.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "商品销售透视表"));
                        sp_22.setDescription("应存在新工作表“商品销售透视表”");
                        sp_22.setSolution(" ");
                        sp_22.setTotalScore(0.5);
                        sp_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_22.setWrongInfoTemplet("当前未找到标签名称为“商品销售透视表”的工作表。");
                        result.Add(sp_22.getResult());
                        totalScore += sp_22.getUserScore();
                        foreach (string info in sp_22.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1异常(" + ex.Message + ")"); }

                    #endregion

                    #region 评分点 7.2
                    try
                    {
                        ScorePoint sp_23 = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {


                            // GetWorksheetPart is given the sheet name. When it returns null, no
                            // property is added and the document yields an empty object.
                            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "商品销售透视表");
                            if (worksheetPart != null)
                            {
                                foreach (PivotTablePart pptable in worksheetPart.PivotTableParts)
                                {
                                    // Passes as soon as any pivot table's location reference
                                    // contains the text A3. For example, A3:G11 passes, while
                                    // B3:H11 does not.
                                    if (pptable.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        values.Add("PivotTableDefinition", true);
                                        // The early return stops the scan, so at most one
                                        // PivotTableDefinition entry is ever added, however many
                                        // pivot tables the sheet holds.
                                        return;
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_23.setDescription("“商品销售透视表”工作表中，A3单元格开始为销售数据生成数据透视表");
                        sp_23.setSolution(" ");
                        sp_23.setTotalScore(1);
                        sp_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_23.setWrongInfoTemplet("当前在“商品销售透视表”工作表中，未找到数据透视表或数据透视表不是从A3单元格开始的");
                        result.Add(sp_23.getResult());
                        totalScore += sp_23.getUserScore();
                        foreach (string info in sp_23.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1异常(" + ex.Message + ")"); }

                    #endregion

                    #region 评分点 7.3
                    try
                    {
                        // The filter, row and column field points each pass the same two numeric
                        // arguments, 1 and 1, to their CheckPrs method.
                        ScorePoint sp_24 = new ScorePoint("8.3", CheckPrs.CheckPivotTablePageField(ref user_doc, ref answer_doc, "商品销售透视表", 1, 1, CheckPrs.CheckMode.Equal));
                        sp_24.setDescription("“商品销售透视表”工作表中，“销售经理”应拖入到“筛选器”");
                        sp_24.setSolution("同上。");
                        sp_24.setTotalScore(0.5);
                        sp_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_24.setWrongInfoTemplet("当前未创建数据透视表，或者未将“销售经理”应拖入到“筛选器”");
                        result.Add(sp_24.getResult());
                        totalScore += sp_24.getUserScore();
                        foreach (string info in sp_24.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.2异常(" + ex.Message + ")"); }

                    #endregion

                    #region 评分点 7.4
                    try
                    {
                        ScorePoint sp_25 = new ScorePoint("8.4", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "商品销售透视表", 1, 1, CheckPrs.CheckMode.Equal));
                        sp_25.setDescription("“商品销售透视表”工作表中，“咨询商品编码”应拖入到“行”");
                        sp_25.setSolution("同上。");
                        sp_25.setTotalScore(0.5);
                        sp_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_25.setWrongInfoTemplet("当前未创建数据透视表，或者数据透视表的“行标签”未设置为“咨询商品编码”。");
                        result.Add(sp_25.getResult());
                        totalScore += sp_25.getUserScore();
                        foreach (string info in sp_25.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.2异常(" + ex.Message + ")"); }

                    #endregion

                    #region 评分点 7.5
                    try
                    {
                        ScorePoint sp_26 = new ScorePoint("8.5", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "商品销售透视表", 1, 1, CheckPrs.CheckMode.Equal));
                        sp_26.setDescription("“商品销售透视表”工作表中，“预购类型”应拖入到“列”");
                        sp_26.setSolution("同上。");
                        sp_26.setTotalScore(0.5);
                        sp_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_26.setWrongInfoTemplet("当前未创建数据透视表，或者数据透视表的“列标签”未设置为“预购类型”。");
                        result.Add(sp_26.getResult());
                        totalScore += sp_26.getUserScore();
                        foreach (string info in sp_26.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.3异常(" + ex.Message + ")"); }

                    #endregion

                    #region 评分点 7.6
                    try
                    {
                        ScorePoint sp_27 = new ScorePoint("8.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Data fields 1 and 2 of the pivot table are read and both are stored.
                            // The point depends on both entries, and the task expects two value
                            // fields.
                            JObject DataField1 = GetPrs.GetPivotTableDataField(ref doc, "商品销售透视表", 1, 1);
                            JObject DataField2 = GetPrs.GetPivotTableDataField(ref doc, "商品销售透视表", 1, 2);
                            values.Add("DataField1", DataField1);
                            values.Add("DataField2", DataField2);
                        }, CheckPrs.CheckMode.Equal));
                        sp_27.setDescription("“商品销售透视表”工作表中，“成交金额”拖动两次到“值”");
                        sp_27.setSolution("同上。");
                        sp_27.setTotalScore(0.5);
                        sp_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_27.setWrongInfoTemplet("当前未创建数据透视表，或者未将“成交金额”拖动两次到“值”");
                        result.Add(sp_27.getResult());
                        totalScore += sp_27.getUserScore();
                        foreach (string info in sp_27.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.4异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 7.7
                    try
                    {
                        // Header edits are judged by comparing all cell text in A1:G5 with the
                        // answer.
                        ScorePoint sp_28 = new ScorePoint("8.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "商品销售透视表", "A1:G5", CheckPrs.CheckMode.Equal, true));
                        sp_28.setDescription("“商品销售透视表”工作表中，应参考样例修改各标题");
                        sp_28.setSolution("同上。");
                        sp_28.setTotalScore(0.5);
                        sp_28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_28.setWrongInfoTemplet("当前“商品销售透视表”工作表中，未参考样例修改各标题");
                        result.Add(sp_28.getResult());
                        totalScore += sp_28.getUserScore();
                        foreach (string info in sp_28.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.7异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 7.8
                    try
                    {
                        // The two merge points check B4:C4 and D4:E4 separately, each worth 0.5.
                        ScorePoint sp_29 = new ScorePoint("8.8", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "商品销售透视表", "B4:C4", CheckPrs.CheckMode.Equal));
                        sp_29.setDescription("“商品销售透视表”工作表中，B4:C4合并");
                        sp_29.setSolution("同上。");
                        sp_29.setTotalScore(0.5);
                        sp_29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_29.setWrongInfoTemplet("当前“商品销售透视表”工作表中，B4:C4未合并");
                        result.Add(sp_29.getResult());
                        totalScore += sp_29.getUserScore();
                        foreach (string info in sp_29.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.8异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 7.9
                    try
                    {
                        ScorePoint sp_30 = new ScorePoint("8.9", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "商品销售透视表", "D4:E4", CheckPrs.CheckMode.Equal));
                        sp_30.setDescription("“商品销售透视表”工作表中，D4:E4合并");
                        sp_30.setSolution("同上。");
                        sp_30.setTotalScore(0.5);
                        sp_30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_30.setWrongInfoTemplet("当前“商品销售透视表”工作表中，D4:E4未合并");
                        result.Add(sp_30.getResult());
                        totalScore += sp_30.getUserScore();
                        foreach (string info in sp_30.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.9异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 7.10
                    try
                    {
                        ScorePoint sp_31 = new ScorePoint("8.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Format codes are read separately for B6:B11, D6:D11 and F6:F11, and
                            // their keys are merged into one values object. JObject.Add throws on
                            // a duplicate property name, so this relies on the three ranges
                            // yielding distinct cell keys.
                            JObject NumbingFormatCode1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "商品销售透视表", new string[] { "B6:B11" });
                            JObject NumbingFormatCode2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "商品销售透视表", new string[] { "D6:D11" });
                            JObject NumbingFormatCode3 = GetPrs.GetCellsNumberingFormatCode(ref doc, "商品销售透视表", new string[] { "F6:F11" });
                            System.Console.WriteLine(NumbingFormatCode3);
                            foreach (KeyValuePair<string, JToken> pair in NumbingFormatCode1)
                            {
                                // A cell passes when its code contains #,##0 and no decimal point.
                                // For example, #,##0 passes and #,##0.00 fails. A failing cell
                                // gets no key.
                                if (pair.Value.ToString().Contains("#,##0") && !pair.Value.ToString().Contains("."))
                                {
                                    values.Add(pair.Key, true);
                                }
                            }
                            foreach (KeyValuePair<string, JToken> pair in NumbingFormatCode2)
                            {
                                if (pair.Value.ToString().Contains("#,##0") && !pair.Value.ToString().Contains("."))
                                {
                                    values.Add(pair.Key, true);
                                }
                            }
                            foreach (KeyValuePair<string, JToken> pair in NumbingFormatCode3)
                            {
                                if (pair.Value.ToString().Contains("#,##0") && !pair.Value.ToString().Contains("."))
                                {
                                    values.Add(pair.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_31.setDescription("“商品销售透视表”工作表中，B6:B11、D6:D11、F6:F11应使用千位分隔符，保留0位小数");
                        sp_31.setSolution("同上。");
                        sp_31.setTotalScore(1);
                        sp_31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_31.setWrongInfoTemplet("当前“商品销售透视表”工作表中，B6:B11、D6:D11、F6:F11的单元格格式设置错误");
                        result.Add(sp_31.getResult());
                        totalScore += sp_31.getUserScore();
                        foreach (string info in sp_31.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.10异常(" + ex.Message + ")"); }


                    #endregion

                    #region 评分点 7.11
                    try
                    {
                        ScorePoint sp_32 = new ScorePoint("8.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Format codes for C6:C11 and E6:E11 are read separately and merged
                            // into one values object by cell key.
                            JObject NumbingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "商品销售透视表", new string[] { "C6:C11" });
                            JObject NumbingFormatCode2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "商品销售透视表", new string[] { "E6:E11" });
                            foreach (KeyValuePair<string, JToken> pair in NumbingFormatCode)
                            {
                                // A code passes when it contains a percent sign and 0.00 but not
                                // 0.000. For example, 0.00% passes, 0.0% fails for lacking 0.00,
                                // and 0.000% fails for three decimals.
                                if (pair.Value.ToString().Contains("%") && pair.Value.ToString().Contains("0.00") && !pair.Value.ToString().Contains("0.000"))
                                {
                                    values.Add(pair.Key, true);
                                }
                            }
                            foreach (KeyValuePair<string, JToken> pair in NumbingFormatCode2)
                            {
                                if (pair.Value.ToString().Contains("%") && pair.Value.ToString().Contains("0.00") && !pair.Value.ToString().Contains("0.000"))
                                {
                                    values.Add(pair.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_32.setDescription("“商品销售透视表”工作表中，C6:C11、E6:E11应显示为百分比并保留两位小数");
                        sp_32.setSolution("同上。");
                        sp_32.setTotalScore(1);
                        sp_32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_32.setWrongInfoTemplet("当前“商品销售透视表”工作表中，C6:C11、E6:E11的单元格设置错误");
                        result.Add(sp_32.getResult());
                        totalScore += sp_32.getUserScore();
                        foreach (string info in sp_32.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.11异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 7.12
                    try
                    {
                        // Uses CheckMode.Has rather than Equal, with three boolean flags passed as
                        // given, for pivot table 1 on the sheet.
                        ScorePoint sp_33 = new ScorePoint("8.12", CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "商品销售透视表", 1, CheckPrs.CheckMode.Has, true, false, false));
                        sp_33.setDescription("“商品销售透视表”工作表中，应给数据透视表套用一种样式");
                        sp_33.setSolution("同上。");
                        sp_33.setTotalScore(0.5);
                        sp_33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_33.setWrongInfoTemplet("当前未创建数据透视表，或者数据透视表未套用一种样式");
                        result.Add(sp_33.getResult());
                        totalScore += sp_33.getUserScore();
                        foreach (string info in sp_33.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.12异常(" + ex.Message + ")"); }

                    #endregion

                    #region 评分点 7.13
                    try
                    {
                        // The unfiltered state is judged by comparing the text of A6:G10 with the
                        // answer. A filter left on the manager field would change these rows and
                        // lose the point.
                        ScorePoint sp_34 = new ScorePoint("8.13", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "商品销售透视表", "A6:G10", CheckPrs.CheckMode.Equal, true));
                        sp_34.setDescription("“商品销售透视表”工作表中，结果应保持显示全部销售经理销售情况的状态");
                        sp_34.setSolution("同上。");
                        sp_34.setTotalScore(0.5);
                        sp_34.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_34.setWrongInfoTemplet("当前“商品销售透视表”工作表中，结果未显示全部销售经理销售情况的状态");
                        result.Add(sp_34.getResult());
                        totalScore += sp_34.getUserScore();
                        foreach (string info in sp_34.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.13异常(" + ex.Message + ")"); }

                    #endregion

                    //----------------------------- 评分点 8 = 4.5-----------------------------
                    #region 评分点 8.1
                    try
                    {
                        ScorePoint sp_35 = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same formula-and-value filter as the earlier formula points, over
                            // the nine cells B3:D5 of 月统计表. This is the heaviest point in Check,
                            // at 3.5.
                            JObject Formula = GetPrs.GetCellFormula(ref doc, "月统计表", "B3:D5");
                            JObject Value = GetPrs.GetCellValue(ref doc, "月统计表", "B3:D5", true);
                            foreach (KeyValuePair<string, JToken> pair in Value)
                            {
                                if (Formula[pair.Key] != null)
                                {
                                    values.Add(pair.Key, pair.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_35.setDescription("“月统计表”工作表中，应利用公式计算每位销售经理每月的成交金额");
                        sp_35.setSolution("");
                        sp_35.setTotalScore(3.5);
                        sp_35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_35.setWrongInfoTemplet("当前“月统计表”工作表中，每位销售经理每月的成交金额未使用公式计算或计算结果与参考答案不一致");
                        result.Add(sp_35.getResult());
                        totalScore += sp_35.getUserScore();
                        foreach (string info in sp_35.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点9.1异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 8.2
                    try
                    {
                        // The total column E3:E6 and the total row B6:E6 are compared as text, so
                        // no formula is required for these two points. E6 lies in both ranges.
                        ScorePoint sp_36 = new ScorePoint("9.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月统计表", "E3:E6", CheckPrs.CheckMode.Equal, true));
                        sp_36.setDescription("“月统计表”工作表中，应计算“总和”列");
                        sp_36.setSolution("");
                        sp_36.setTotalScore(0.5);
                        sp_36.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_36.setWrongInfoTemplet("当前“月统计表”工作表中，“总和”列计算结果与参考答案不一致");
                        result.Add(sp_36.getResult());
                        totalScore += sp_36.getUserScore();
                        foreach (string info in sp_36.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点9.2异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 8.3
                    try
                    {
                        ScorePoint sp_37 = new ScorePoint("9.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月统计表", "B6:E6", CheckPrs.CheckMode.Equal, true));
                        sp_37.setDescription("“月统计表”工作表中，应计算“总计”行");
                        sp_37.setSolution("");
                        sp_37.setTotalScore(0.5);
                        sp_37.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_37.setWrongInfoTemplet("当前“月统计表”工作表中，“总计”行计算结果与参考答案不一致");
                        result.Add(sp_37.getResult());
                        totalScore += sp_37.getUserScore();
                        foreach (string info in sp_37.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点9.3异常(" + ex.Message + ")"); }
                    #endregion

                    //----------------------------- 评分点 9 = 5.0-----------------------------
                    #region 评分点 9.1
                    try
                    {
                        ScorePoint sp_38 = new ScorePoint("10.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The chart type of chart 1 is stored unconditionally. The series text
                            // is tested separately.
                            JObject texts = GetPrs.GetChartType(ref doc, "月统计表", 1);
                            JObject serTxts = GetPrs.GetChartSeriesText(ref doc, "月统计表");
                            values.Add("Type", texts);
                            // When the seriesText token is absent, no seriesText key is added.
                            // Otherwise it must contain all three of 一月, 二月 and 三月 to record true,
                            // and any one missing records false.
                            if (serTxts["seriesText"] != null)
                            {
                                if (serTxts["seriesText"].ToString().Contains("一月") &&
                                    serTxts["seriesText"].ToString().Contains("二月") &&
                                    serTxts["seriesText"].ToString().Contains("三月"))
                                {
                                    values.Add("seriesText", true);
                                    return ;
                                }
                                else
                                {
                                    values.Add("seriesText", false);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_38.setDescription("“月统计表”的G3:O20区域中，插入与“销售经理成交金额按月统计表”数据对应的二维“堆积柱形图”");
                        sp_38.setSolution("");
                        sp_38.setTotalScore(1);
                        sp_38.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_38.setWrongInfoTemplet("当前“月统计表”G3:O20区域中，未正确插入图表");
                        result.Add(sp_38.getResult());
                        totalScore += sp_38.getUserScore();
                        foreach (string info in sp_38.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点10.1异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 9.2
                    try
                    {
                        // Legend position and title are checked for chart 1 of 月统计表. The title
                        // check passes false as its last argument.
                        ScorePoint sp_39 = new ScorePoint("10.2", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "月统计表", 1, CheckPrs.CheckMode.Equal));
                        sp_39.setDescription("“月统计表”的G3:O20区域中，参考样例修改“堆积柱形图”的图例");
                        sp_39.setSolution("同上。");
                        sp_39.setTotalScore(1);
                        sp_39.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_39.setWrongInfoTemplet("当前“月统计表”的G3:O20区域未插入图表，或者图表的图例位置与示例图不符。");
                        result.Add(sp_39.getResult());
                        totalScore += sp_39.getUserScore();
                        foreach (string info in sp_39.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点10.2异常(" + ex.Message + ")"); }

                    #endregion

                    #region 评分点 9.3
                    try
                    {
                        ScorePoint sp_40 = new ScorePoint("10.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "月统计表", 1, CheckPrs.CheckMode.Equal, false));
                        sp_40.setDescription("“月统计表”的G3:O20区域中，“堆积柱形图”的图表标题应为“无”");
                        sp_40.setSolution("同上。");
                        sp_40.setTotalScore(0.5);
                        sp_40.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_40.setWrongInfoTemplet("当前“月统计表”的G3:O20区域未插入图表，或者图表的标题与示例图不符。");
                        result.Add(sp_40.getResult());
                        totalScore += sp_40.getUserScore();
                        foreach (string info in sp_40.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点10.5异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 9.4
                    try
                    {
                        ScorePoint sp_41 = new ScorePoint("10.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            
                           // Nothing is recorded unless the sheet exists, has a drawings part, and
                           // yields chart 1. Each failed step leaves values empty for that
                           // document.
                           Worksheet worksheet = Common.GetWorksheet(ref doc, "月统计表");
                           if (worksheet != null && worksheet.WorksheetPart.DrawingsPart !=null)
                           {
                               ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                               if (chartPart != null)
                               {
                                   // First throws when the chart has no plot area, and the catch
                                   // then records the message for this point.
                                   PlotArea p1 = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                   if (p1.Elements<ValueAxis>().Any())
                                   {
                                       // Only the value axis positioned on the left, whose
                                       // position text is l, is examined. If no axis matches, the
                                       // delegate returns with whatever values it has so far,
                                       // which is none.
                                       ValueAxis va = p1.Elements<ValueAxis>().Where(axis => axis.AxisPosition.Val.ToString() == "l").FirstOrDefault();

                                       if (va == null) 
                                           return;
                                       if (va.Elements<MajorUnit>().Count () > 0)
                                       {
                                           MajorUnit majorUnit1 = va.Elements<MajorUnit>().First();
                                           values.Add("majorUnit", majorUnit1.Val.ToString());
                                       }
                                       // When scaling is present, orientation is read
                                       // unconditionally, and min and max are recorded whether or
                                       // not they are set.
                                       if (va.Scaling != null)
                                       {
                                           Scaling scaling = va.Scaling;
                                           values.Add("orientation", scaling.Orientation.Val.ToString());
                                           if (scaling.MinAxisValue != null)
                                               values.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());
                                           if (scaling.MaxAxisValue != null)
                                               values.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                                           // When no maximum is set, the fixed number 2250000 is
                                           // recorded under maxAxisValue. When no minimum is set,
                                           // 0 is recorded.
                                           if (scaling.MaxAxisValue == null)
                                               values.Add("maxAxisValue", 2250000);
                                           if (scaling.MinAxisValue == null)
                                               values.Add("minAxisValue", 0);
                                       }
                                       // majorGridlines_has is recorded whenever gridlines exist.
                                       // majorGridlines is added only when the gridline shape
                                       // carries a preset dash whose value contains Dash or dash.
                                       // For example, sysDash and dash pass, while solid adds
                                       // nothing.
                                       if (va.MajorGridlines != null)
                                       {
                                           values.Add("majorGridlines_has", true);
                                           MajorGridlines majorGridlines = va.Elements<MajorGridlines>().First();
                                           if (majorGridlines.Elements<ChartShapeProperties>().Any())
                                           {
                                               ChartShapeProperties shapeProperties = majorGridlines.Elements<ChartShapeProperties>().First();
                                               if (shapeProperties.Descendants<DocumentFormat.OpenXml.Drawing.PresetDash>().Any())
                                               {
                                                   string dashStyle = shapeProperties.Descendants<DocumentFormat.OpenXml.Drawing.PresetDash>().First().Val.InnerText;
                                                   if (dashStyle.Contains("Dash") || dashStyle.Contains("dash"))
                                                       values.Add("majorGridlines", true);
                                               }
                                           }
                                       }
                                       // Tick mark, tick-label position and built-in display unit
                                       // are recorded as text when present. Absent elements simply
                                       // add no key.
                                       if (va.Elements<MajorTickMark>().Count() > 0)
                                       {
                                           MajorTickMark majorTickMark = va.Elements<MajorTickMark>().First();
                                           values.Add("majorTick", majorTickMark.Val.ToString());
                                       }
                                       if (va.Elements<TickLabelPosition>().Count() > 0)
                                       {
                                           TickLabelPosition tickLabelPosition = va.Elements<TickLabelPosition>().First();
                                           values.Add("tickLabelPosition", tickLabelPosition.Val.ToString());
                                       }
                                       if (va.Elements<DisplayUnits>().Count() > 0)
                                       {
                                           DisplayUnits displayUnits = va.Elements<DisplayUnits>().First();
                                           if (displayUnits.Elements<BuiltInUnit>().Count() > 0)
                                           {
                                               BuiltInUnit builtInUnit = displayUnits.Elements<BuiltInUnit>().First();
                                               values.Add("builtInUnit", builtInUnit.Val.ToString());
                                           }
                                           // Rotation and vertical text settings of the
                                           // display-unit label are recorded only when set.
                                           if (displayUnits.Descendants<TextProperties>().Count() > 0)
                                           {
                                               TextProperties textProperties = displayUnits.Descendants<TextProperties>().First();
                                               if (textProperties.BodyProperties.Rotation != null) 
                                                   values.Add("rot", textProperties.BodyProperties.Rotation.ToString());
                                               if (textProperties.BodyProperties.Vertical != null)
                                                   values.Add("vert", textProperties.BodyProperties.Vertical.ToString());
                                           }
                                       }
                                   }
                               }
                           }
                        }, CheckPrs.CheckMode.Equal));
                        sp_41.setDescription("“月统计表”的G3:O20区域中，参考样例修改“堆积柱形图”的横纵坐标轴");
                        sp_41.setSolution("同上。");
                        sp_41.setTotalScore(1);
                        sp_41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_41.setWrongInfoTemplet("当前“月统计表”的G3:O20区域未插入图表，或者图表的横纵坐标与示例图不符");
                        result.Add(sp_41.getResult());
                        totalScore += sp_41.getUserScore();
                        foreach (string info in sp_41.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点10.2异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 9.5
                    try
                    {
                        // Data labels are checked for chart 1 with ten boolean flags passed as
                        // given.
                        ScorePoint sp_42 = new ScorePoint("10.5", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "月统计表", 1, true, true, true, true, true, true, true, true, false, false, CheckPrs.CheckMode.Equal));
                        sp_42.setDescription("“月统计表”的G3:O20区域中，参考样例修改“堆积柱形图”的数据标签");
                        sp_42.setSolution("同上。");
                        sp_42.setTotalScore(0.5);
                        sp_42.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_42.setWrongInfoTemplet("当前“月统计表”的G3:O20区域未插入图表，或者图表的数据标签与示例图不符。");
                        result.Add(sp_42.getResult());
                        totalScore += sp_42.getUserScore();
                        foreach (string info in sp_42.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点10.3异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 9.6
                    try
                    {
                        // The colour point and the style point call the same CheckChartStyle with
                        // CheckMode.Has. Only the last flag differs: true here, false in the next
                        // point.
                        ScorePoint sp_43 = new ScorePoint("10.6", CheckPrs.CheckChartStyle(ref user_doc, ref answer_doc, "月统计表", CheckPrs.CheckMode.Has, true));
                        sp_43.setDescription("“月统计表”的G3:O20区域中，参考样例修改“堆积柱形图”的图表颜色");
                        sp_43.setSolution("同上。");
                        sp_43.setTotalScore(0.5);
                        sp_43.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_43.setWrongInfoTemplet("当前“月统计表”的G3:O20区域未插入图表，或者未修改图表颜色");
                        result.Add(sp_43.getResult());
                        totalScore += sp_43.getUserScore();
                        foreach (string info in sp_43.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点10.6异常(" + ex.Message + ")"); }
                    #endregion

                    #region 评分点 9.7
                    try
                    {
                        ScorePoint sp_44 = new ScorePoint("10.7", CheckPrs.CheckChartStyle(ref user_doc, ref answer_doc, "月统计表", CheckPrs.CheckMode.Has, false));
                        sp_44.setDescription("“月统计表”的G3:O20区域中，参考样例修改“堆积柱形图”的样式");
                        sp_44.setSolution("同上。");
                        sp_44.setTotalScore(0.5);
                        sp_44.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_44.setWrongInfoTemplet("当前“月统计表”的G3:O20区域未插入图表，或者未修改图表的样式");
                        result.Add(sp_44.getResult());
                        totalScore += sp_44.getUserScore();
                        foreach (string info in sp_44.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点10.7异常(" + ex.Message + ")"); }
                    #endregion


                    // The answer document is closed and cleared inside its own block, after every
                    // point has run.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // user_doc is closed whether or not the answer document opened.
                user_doc.Close();
                user_doc = null;
            }

            // data, OpenDocErrors, WrongInfo and Count are added only when non-empty. Score and
            // Style are added on every call.
            if (result.HasValues) results.Add("data", result);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            if (result.Count() > 0) results.Add("Count", result.Count());
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
