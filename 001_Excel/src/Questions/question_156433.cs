/*
 * Grades one submitted workbook against a reference workbook and returns the outcome as a JSON
 * object. Check opens the user document and then the answer document through Common.OpenDoc,
 * collecting any open messages. Only when both are open does it run 58 score points in a fixed
 * order. Each point sits in its own try block and builds a ScorePoint from a CheckPrs comparison
 * of the two documents, often with a delegate that pulls chosen values out of a document. Each
 * point appends its result to data, its earned score to totalScore and its messages to wrongInfo;
 * these instance fields are read once at the end to assemble results, after both documents are
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;


namespace Excel.Questions
{
    /// <summary>
    /// Holds the running output of one grading pass in instance fields. None of them is cleared at
    /// the start of Check, so a second call on the same instance would append to the first call's
    /// arrays. It would then try to add the Score key to results again, and JObject.Add throws for
    /// an existing property name. Use a fresh instance for each check.
    /// </summary>
    class question_156433
    {
        /// <summary>
        /// Object returned by Check; keys are written into it only in the closing block, after both
        /// documents have been closed and nulled.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point that got through its ScorePoint construction without an
        /// exception, in the order the points run. A point whose check threw adds nothing here, so
        /// its position is simply absent. The final length becomes the Count key.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages reported by Common.OpenDoc, first those for the user document and then those
        /// for the answer document. Written out as OpenDocErrors only when at least one exists.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Per-point messages taken from each ScorePoint after it is scored, plus one line for
        /// every score point whose code threw, built from the point number and the exception's
        /// Message text.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that completed. The maxima set with setTotalScore
        /// across all 58 points add up to 30. Because these are decimal fractions held in a double,
        /// the running sum can differ from the exact decimal total in its last digits.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// Expected file name handed to Common.OpenDoc together with the user path; its text is
        /// identical to answer_file.
        /// </summary>
        const string user_file = "ET.xlsx";
        const string source_file = "ET素材.xlsx";
        const string answer_file = "ET.xlsx";
        /// <summary>
        /// Package handles assigned through the ref argument of Common.OpenDoc and then passed by
        /// ref into every CheckPrs and GetPrs call. Check closes each one and sets it back to null
        /// before it builds results.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns the constant text "available" without reading any field or opening any document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs the whole grading pass. It opens the user document, and only if that works it opens
        /// the answer document. Score points run only when both are open; afterwards the answer
        /// document is closed first and then the user document. The closing block runs in every
        /// case, so an unreadable user file still yields a result object with OpenDocErrors, Score
        /// 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc takes the document by ref, and C# forbids ref parameters on iterator and
            // async methods, so its body has finished by the time it returns. user_doc is
            // therefore already set, or still null, when the loop below copies the messages.
            var file_iter = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            foreach (var msg in file_iter)
                openDocErrors.Add(msg);
            // A null user_doc means opening failed. In that case the answer file is never opened
            // and no score point runs, so data stays empty and totalScore stays 0.
            if (user_doc != null)
            {
                // The same file_iter variable is reused, so the answer document's messages are
                // appended after the user document's in openDocErrors.
                file_iter = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                foreach (var msg in file_iter)
                    openDocErrors.Add(msg);
                // Without the answer document nothing is graded, but the user document is still
                // closed after this block.
                if (answer_doc != null)
                {
                    #region "MainCode"
                    // Each score point has its own try block. An exception from one check, for
                    // example a sheet, pivot table or chart element that a submission lacks,
                    // becomes a single wrongInfo line and the remaining points still run. A point
                    // that throws while its ScorePoint is being built adds nothing to data or
                    // totalScore, so it counts as zero. The message prefixes vary between 异常( and
                    // 异常!(, so any consumer matching these lines has to accept both forms.
                    try
                    {
                        //——————————————————————————————————————————————
            ScorePoint sp1_1 = new ScorePoint("1",CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "股票代码", "A1:B5"));
            // Point 1 compares cell alignment between the user and answer documents over A1:B5 of
            // one named sheet. The setter calls after construction only attach texts, the maximum
            // score and the marking mode. The comparison result itself comes from the CheckPrs
            // call passed to the constructor.
            sp1_1.setDescription("“ET.xlsx”中，应设置所有工作表A到Y列的数据水平居中");//评分点描述
            sp1_1.setSolution("。");//评分点得分的解释
            // Maximum for this point. getUserScore below supplies the earned part, which is what
            // gets added to totalScore.
            sp1_1.setTotalScore(0.5);//该评分点的总分
            sp1_1.setWrongInfoTemplet("当前“股票代码”工作表的数据未水平居中。");//错误信息模板
            sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp1_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp1_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp1_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            // Catches anything thrown while building or scoring this point, including failures
            // inside the CheckPrs call, and keeps only the message text together with the point
            // number.
            wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // The delegate reads whichever document it is handed and only fills values;
        // CheckCustomProperties receives both documents and does the comparing. Here values gets
        // the computed value of A13555 only when that cell's formula text contains VLOOKUP. A cell
        // holding a typed constant therefore leaves the object empty.
        ScorePoint sp2_1 = new ScorePoint("2.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                // Formulas and values are fetched in two separate calls over the same address. The
                // loop indexes formulas with each value key, so both GetPrs calls must key cells
                // by the same address text.
                JObject formulas = GetPrs.GetCellFormula(ref doc, "股票源数据", "A13555");
                foreach (var kv in GetPrs.GetCellValue(ref doc, "股票源数据", "A13555"))
                {
                    // The JObject indexer returns null for a missing key, so a cell without a
                    // formula is skipped instead of throwing. string.Contains compares ordinally
                    // and is case-sensitive, so formula text that has the function name in lower
                    // case would not match.
                    if (formulas[kv.Key] != null&&formulas[kv.Key].ToString().Contains("VLOOKUP"))
                    {
                        // The keys come from a single JObject and are therefore unique, so Add
                        // cannot meet a duplicate inside this loop.
                        values.Add(kv.Key,kv.Value);
                    }
                }
            }));
            sp2_1.setDescription("“股票源数据”工作表中，“股票代码”列应使用VLOOKUP函数且计算结果与参考答案一致");//评分点描述
            sp2_1.setSolution("。");//评分点得分的解释
            sp2_1.setTotalScore(0.6);//该评分点的总分
            sp2_1.setWrongInfoTemplet("当前“股票源数据”工作表中，“股票代码”列应未使用VLOOKUP函数或计算结果与参考答案不一致");//错误信息模板
            sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Same pattern as 2.1, over K13555:K13565, eleven cells, but any formula qualifies.
        // Example: if K13555 holds a formula and K13556 a typed number, only the K13555 value is
        // kept. A correct number entered by hand therefore still leaves its key out of the object.
        ScorePoint sp2_2_1 = new ScorePoint("2.2.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject formulas = GetPrs.GetCellFormula(ref doc, "股票源数据", "K13555:K13565");
                foreach (var kv in GetPrs.GetCellValue(ref doc, "股票源数据", "K13555:K13565"))
                {
                    // Only the presence of a formula is tested here; its text is not inspected,
                    // unlike the VLOOKUP test in 2.1.
                    if (formulas[kv.Key] != null)
                    {
                        values.Add(kv.Key,kv.Value);
                    }
                }
            }));
            sp2_2_1.setDescription("“股票源数据”工作表中，“涨跌”列应使用公式或函数且计算结果与参考答案一致");//评分点描述
            sp2_2_1.setSolution("。");//评分点得分的解释
            sp2_2_1.setTotalScore(0.4);//该评分点的总分
            sp2_2_1.setWrongInfoTemplet("当前“股票源数据”工作表中，“涨跌”列应未使用公式函数或计算结果与参考答案不一致");//错误信息模板
            sp2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_2_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_2_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_2_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.2.1异常(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Repeats the 2.2.1 logic on column L over the same eleven rows, 13555 to 13565; only the
        // column letter differs.
        ScorePoint sp2_2_2 = new ScorePoint("2.2.2",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject formulas = GetPrs.GetCellFormula(ref doc, "股票源数据", "L13555:L13565");
                foreach (var kv in GetPrs.GetCellValue(ref doc, "股票源数据", "L13555:L13565"))
                {
                    if (formulas[kv.Key] != null)
                    {
                        values.Add(kv.Key,kv.Value);
                    }
                }
            }));
            sp2_2_2.setDescription("“股票源数据”工作表中，“涨跌幅（%）”列应使用公式或函数且计算结果与参考答案一致");//评分点描述
            sp2_2_2.setSolution("。");//评分点得分的解释
            sp2_2_2.setTotalScore(0.4);//该评分点的总分
            sp2_2_2.setWrongInfoTemplet("当前“股票源数据”工作表中，“涨跌幅（%）”列应未使用公式函数或计算结果与参考答案不一致");//错误信息模板
            sp2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_2_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_2_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_2_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.2.2异常(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Repeats the 2.2.1 logic on column M over the same eleven rows.
        ScorePoint sp2_2_3 = new ScorePoint("2.2.3",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject formulas = GetPrs.GetCellFormula(ref doc, "股票源数据", "M13555:M13565");
                foreach (var kv in GetPrs.GetCellValue(ref doc, "股票源数据", "M13555:M13565"))
                {
                    if (formulas[kv.Key] != null)
                    {
                        values.Add(kv.Key,kv.Value);
                    }
                }
            }));
            sp2_2_3.setDescription("“股票源数据”工作表中，“均价”列应使用公式或函数且计算结果与参考答案一致");//评分点描述
            sp2_2_3.setSolution("。");//评分点得分的解释
            sp2_2_3.setTotalScore(0.4);//该评分点的总分
            sp2_2_3.setWrongInfoTemplet("当前“股票源数据”工作表中，“均价”列应未使用公式函数或计算结果与参考答案不一致");//错误信息模板
            sp2_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_2_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_2_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_2_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.2.3异常(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Checks number format codes over K13555:M13556, three columns by two rows, six cells, in
        // Between mode against five accepted codes. Each C# literal doubles the backslash, so
        // "0.0000[Red]\\-0.0000" is the format text 0.0000[Red]\-0.0000. All five codes begin with
        // the same four-decimal pattern and differ only in what follows it.
        ScorePoint sp2_2_4 = new ScorePoint("2.2.4", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "股票源数据", "K13555:M13556", CheckPrs.CheckMode.Between,
        new List<string>(){"0.0000","0.0000[Red]\\-0.0000","0.0000[Red]\\(0.0000","0.0000\\(0.0000","0.0000[Red]0.0000"}));
            sp2_2_4.setDescription("“股票源数据”工作表中，“涨跌”列，“涨跌幅（%）”列和“均价”列的单元格格式应为“数值型，小数位数4位”");//评分点描述
            sp2_2_4.setSolution("。");//评分点得分的解释
            sp2_2_4.setTotalScore(0.5);//该评分点的总分
            sp2_2_4.setWrongInfoTemplet("当前“股票源数据”工作表中，“涨跌”列，“涨跌幅（%）”列和“均价”列的单元格格式未设置为“数值型，小数位数4位”");//错误信息模板
            sp2_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_2_4.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_2_4.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_2_4.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.2.4异常(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Frozen-pane comparison for one named sheet. Only the two documents and the sheet name
        // are passed; no pane cell or split position is given in this call.
        ScorePoint sp2_3 = new ScorePoint("2.3",CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "股票源数据"));
            sp2_3.setDescription("“股票源数据”工作表中，应设置冻结窗格使得在滚动查看工作表数据时，“股票代码”、“股票名称”两列以及表格第一行始终出现");//评分点描述
            sp2_3.setSolution("。");//评分点得分的解释
            sp2_3.setTotalScore(0.6);//该评分点的总分
            sp2_3.setWrongInfoTemplet("当前“股票源数据”工作表中，未设置冻结窗格使得在滚动查看工作表数据时，“股票代码”、“股票名称”两列以及表格第一行始终出现");//错误信息模板
            sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        ScorePoint sp2_4_1 = new ScorePoint("2.4.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                // Asks GetPrs for the pivot table location on the named analysis sheet, with A1 as
                // the cell argument. A key is recorded only when the returned location text starts
                // with A1.
                JObject pivotTableLocation = GetPrs.GetPivotTableLocation(ref doc, "股票数据分析", "A1");
                // The null test runs first because the JObject indexer returns null for a missing
                // key. StartsWith is a plain prefix test on the reference text, so "A1:G19"
                // passes, as does any other reference written with the same first two characters.
                if (pivotTableLocation["location"] != null && pivotTableLocation["location"].ToString().StartsWith("A1"))
                {
                    // When the test fails nothing is added, so a missing pivot table and one
                    // placed elsewhere both produce the same empty object.
                    values.Add("location", true);
                }
            }));
            sp2_4_1.setDescription("“股票数据分析”工作表中，应在A1单元格创建数据透视表");//评分点描述
            sp2_4_1.setSolution("。");//评分点得分的解释
            sp2_4_1.setTotalScore(0.4);//该评分点的总分
            sp2_4_1.setWrongInfoTemplet("当前“股票数据分析”工作表中，未在A1单元格创建数据透视表");//错误信息模板
            sp2_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_4_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_4_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_4_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.4.1异常(" + e.Message + ")");
        }
        //——————————————————————————————————————————————

        //——————————————————————————————————————————————
        try
        {
        // Data-source comparison for the pivot table on the analysis sheet. The last argument is
        // passed as an empty string.
        ScorePoint sp2_4_2 = new ScorePoint("2.4.2",CheckPrs.CheckPivotTableDataSource(ref user_doc, ref answer_doc,"股票数据分析",""));
            sp2_4_2.setDescription("“股票数据分析”工作表中，数据透视表的数据来源应为“股票源数据”工作表");//评分点描述
            sp2_4_2.setSolution("");//评分点得分的解释
            sp2_4_2.setTotalScore(0.5);//该评分点的总分
            sp2_4_2.setWrongInfoTemplet("当前“股票数据分析”工作表中，数据透视表的数据来源未设置正确");//错误信息模板
            sp2_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_4_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_4_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_4_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.4.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares the cell text of A1:B1, the two header cells at the top of the pivot table, in
        // Equal mode.
        ScorePoint sp2_4_3 = new ScorePoint("2.4.3",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"股票数据分析","A1:B1",CheckPrs.CheckMode.Equal,true));
            sp2_4_3.setDescription("“股票数据分析”工作表中，数据透视表的行字段应为“股票名称”和“日期”");//评分点描述
            sp2_4_3.setSolution("");//评分点得分的解释
            sp2_4_3.setTotalScore(0.5);//该评分点的总分
            sp2_4_3.setWrongInfoTemplet("当前“股票数据分析”工作表中，数据透视表的行字段不为“股票名称”或“日期”");//错误信息模板
            sp2_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_4_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_4_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_4_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.4.3异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares the cell text of C1:G1, five cells, in Equal mode. A value field that is
        // renamed or summarised differently shows up as different header text.
        ScorePoint sp2_4_4 = new ScorePoint("2.4.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "股票数据分析", "C1:G1", CheckPrs.CheckMode.Equal, true));
            sp2_4_4.setDescription("“股票数据分析”工作表中，数据透视表的值字段应为“最大值”，“最小值”，“涨跌幅平均值”，“市净率平均值”和“A股流通市值平均值”");//评分点描述
            sp2_4_4.setSolution("");//评分点得分的解释
            sp2_4_4.setTotalScore(0.5);//该评分点的总分
            sp2_4_4.setWrongInfoTemplet("当前“股票数据分析”工作表中，数据透视表的值字段错误");//错误信息模板
            sp2_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_4_4.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_4_4.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_4_4.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.4.4异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Checks the format codes on C2:G2, one row of five cells, against five accepted codes
        // that all begin with #,##0.0000. As in 2.2.4, each doubled backslash is a C# escape for a
        // single backslash.
        ScorePoint sp2_4_5 = new ScorePoint("2.4.5", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "股票数据分析", "C2:G2", CheckPrs.CheckMode.Between,
        new List<string>(){"#,##0.0000","#,##0.0000[Red]\\(#,##0.0000","#,##0.0000\\(#,##0.0000","#,##0.0000[Red]#,##0.0000","#,##0.0000[Red]\\-#,##0.0000"}));
            sp2_4_5.setDescription("“股票数据分析”工作表中，数据透视表的值字段数字格式应为“数值，小数位数4位，使用千位分隔符”");//评分点描述
            sp2_4_5.setSolution("");//评分点得分的解释
            sp2_4_5.setTotalScore(0.5);//该评分点的总分
            sp2_4_5.setWrongInfoTemplet("当前“股票数据分析”工作表中，数据透视表的值字段数字格式未设置为“数值，小数位数4位，使用千位分隔符”");//错误信息模板
            sp2_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_4_5.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_4_5.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_4_5.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.4.5异常!(" + e.Message + ")");
        }

        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Reads the grand-total flags from the first pivot table part of the analysis sheet. When
        // the sheet or its pivot table is missing, values stays empty for that document.
        ScorePoint sp2_4_6 = new ScorePoint("2.4.6",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "股票数据分析");
                if (worksheetPart != null)
                {
                    // FirstOrDefault yields null when the sheet has no pivot table part, and the
                    // null-conditional operator then gives a null definition instead of throwing.
                    DocumentFormat.OpenXml.Spreadsheet.PivotTableDefinition pivotTableDefinition = worksheetPart.PivotTableParts.FirstOrDefault()?.PivotTableDefinition;
                    if (pivotTableDefinition != null)
                    {
                        // An absent attribute is written as "1" because the SpreadsheetML default
                        // for grand totals is on. A file that omits the attribute therefore
                        // compares equal to one that states it as on. When the attribute is
                        // present, ToString returns its text as stored in the file.
                        values.Add("rowGrandTotals", pivotTableDefinition.RowGrandTotals != null ? pivotTableDefinition.RowGrandTotals.ToString() : "1");
                        // Same normalisation for the column grand-totals attribute, under its own
                        // key.
                        values.Add("colGrandTotals", pivotTableDefinition.ColumnGrandTotals != null ? pivotTableDefinition.ColumnGrandTotals.ToString() : "1");
                    }
                }
            }));
            sp2_4_6.setDescription("“股票数据分析”工作表中，应不显示行和列的总计");//评分点描述
            sp2_4_6.setSolution("");//评分点得分的解释
            sp2_4_6.setTotalScore(0.5);//该评分点的总分
            sp2_4_6.setWrongInfoTemplet("当前“股票数据分析”工作表中，应不显示行和列的总计");//错误信息模板
            sp2_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_4_6.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_4_6.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_4_6.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.4.6异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Reads the pivot table's error-display settings, again from the first pivot table part on
        // the analysis sheet.
        ScorePoint sp2_4_7 = new ScorePoint("2.4.7",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "股票数据分析");
                if (worksheetPart != null)
                {
                    DocumentFormat.OpenXml.Spreadsheet.PivotTableDefinition pivotTableDefinition = worksheetPart.PivotTableParts.FirstOrDefault()?.PivotTableDefinition;
                    // Both keys are added only when the showError attribute is present; if it is
                    // absent, the object stays empty for that document.
                    if (pivotTableDefinition?.ShowError != null)
                    {
                        values.Add("showError", pivotTableDefinition.ShowError.ToString());
                        // A missing errorCaption is recorded as an empty string, so an unset
                        // caption and an explicitly empty one compare the same.
                        values.Add("errorCaption", pivotTableDefinition.ErrorCaption != null ? pivotTableDefinition.ErrorCaption.ToString() : "");
                    }
                }
            }));
            sp2_4_7.setDescription("“股票数据分析”工作表中，错误值应显示为空");//评分点描述
            sp2_4_7 .setSolution("");//评分点得分的解释
            sp2_4_7.setTotalScore(0.5);//该评分点的总分
            sp2_4_7.setWrongInfoTemplet("当前“股票数据分析”工作表中，未设置错误值显示为空");//错误信息模板
            sp2_4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_4_7.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_4_7.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_4_7.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.4.7异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares the text of A1:G19, seven columns by nineteen rows, 133 cells. A different
        // filter on the pivot table changes which rows appear here, so the filter result is judged
        // by the visible content.
        ScorePoint sp2_4_8 = new ScorePoint("2.4.8",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"股票数据分析","A1:G19",CheckPrs.CheckMode.Equal,true));
            sp2_4_8.setDescription("“股票数据分析”工作表中，应只显示神州高铁2000年之后的数据");//评分点描述
            sp2_4_8.setSolution("");//评分点得分的解释
            sp2_4_8.setTotalScore(0.8);//该评分点的总分
            sp2_4_8.setWrongInfoTemplet("当前“股票数据分析”工作表中，未显示神州高铁2000年之后的数据");//错误信息模板
            sp2_4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_4_8.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_4_8.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_4_8.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.4.8异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Counts the cells in B2:B1457 whose value contains the two-character text tested below. A
        // single key is set when that count falls inside the accepted range.
        ScorePoint sp2_5 = new ScorePoint("2.5",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                // B2:B1457 spans 1457 - 2 + 1 = 1456 rows, which is also the upper bound accepted
                // below.
                JObject sheetValues = GetPrs.GetCellValue(ref doc, "平安银行", "B2:B1457");
                int count = 0;
                foreach (KeyValuePair<string, JToken> value in sheetValues)
                {
                    // Contains is a substring test, so any longer value that includes that text is
                    // counted too.
                    if (value.Value.ToString().Contains("平安"))
                    {
                        count++;
                    }
                }
                // Inclusive range check; the lower bound 1386 is 70 below the 1456 cells of the
                // range. Example: 1400 matching cells gives rows = true, while 1385 or fewer adds
                // no key, so that document's object stays empty.
                if (count >= 1386 && count <= 1456)
                {
                    values.Add("rows", true);
                }
            }));
            sp2_5.setDescription("“平安银行”工作表中，应存在平安银行2010到2015年所有的股票数据");//评分点描述
            sp2_5 .setSolution("");//评分点得分的解释
            sp2_5.setTotalScore(0.6);//该评分点的总分
            sp2_5.setWrongInfoTemplet("当前“平安银行”工作表中，未包含平安银行2010到2015年所有的股票数据");//错误信息模板
            sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp2_5.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp2_5.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp2_5.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares the text of C2:C10, nine cells. Only these first rows are compared, not the
        // whole column, so the order is judged from how the sheet begins.
        ScorePoint sp3_1 = new ScorePoint("3.1",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"平安银行","C2:C10",CheckPrs.CheckMode.Equal,true));
            sp3_1.setDescription("“平安银行”工作表中，应将数据按日期的升序排列");//评分点描述
            sp3_1.setSolution("");//评分点得分的解释
            sp3_1.setTotalScore(0.5);//该评分点的总分
            sp3_1.setWrongInfoTemplet("当前“平安银行”工作表中，未将数据按日期的升序排列");//错误信息模板
            sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Records two facts about column I, rows 1 to 1457: whether I1 holds non-empty text, and
        // how many cells contain #N/A.
        ScorePoint sp3_2 = new ScorePoint("3.2",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject resultValues = GetPrs.GetCellValue(ref doc, "平安银行", "I1:I1457");
                // The null test comes before ToString because a missing I1 key makes the indexer
                // return null. An empty string is treated the same as a missing cell, so no key is
                // added.
                if (resultValues["I1"] != null && resultValues["I1"].ToString() != "")
                {
                    values.Add("I1", true);
                }
                // I1 belongs to the same range, so text in I1 that contains #N/A would also be
                // counted.
                int count = 0;
                foreach (KeyValuePair<string, JToken> value in resultValues)
                {
                    if (value.Value.ToString().Contains("#N/A"))
                    {
                        count++;
                    }
                }
                // Unlike the I1 key, count is always added, even as 0, so two documents with no
                // #N/A cells both carry count = 0. Example: three cells showing #N/A give count =
                // 3.
                values.Add("count", count);
            }));
            sp3_2.setDescription("“平安银行”工作表中，应将股票停盘日无成交量的数据行全部删除");//评分点描述
            sp3_2.setSolution("");//评分点得分的解释
            sp3_2.setTotalScore(0.5);//该评分点的总分
            sp3_2.setWrongInfoTemplet("当前“平安银行”工作表中，未将股票停盘日无成交量的数据行全部删除");//错误信息模板
            sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares the text of C1:H1, six header cells, so inserted columns must sit in the same
        // positions and carry the same header text as in the answer.
        ScorePoint sp3_3_1 = new ScorePoint("3.3.1",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"平安银行","C1:H1",CheckPrs.CheckMode.Equal,true));
            sp3_3_1.setDescription("“平安银行”工作表中，应在C列后面插入2列，命名为“交易年”和“交易季”");//评分点描述
            sp3_3_1.setSolution("");//评分点得分的解释
            sp3_3_1.setTotalScore(0.4);//该评分点的总分
            sp3_3_1.setWrongInfoTemplet("当前“平安银行”工作表中，未在C列后面插入2列，命名为“交易年”和“交易季”");//错误信息模板
            sp3_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_3_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_3_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_3_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.3.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares the text of D2:D10, nine cells of the first inserted column.
        ScorePoint sp3_3_2 = new ScorePoint("3.3.2",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"平安银行","D2:D10",CheckPrs.CheckMode.Equal,true));
            sp3_3_2.setDescription("“平安银行”工作表中，“交易年”列单元格的值应与参考答案一致");//评分点描述
            sp3_3_2.setSolution("");//评分点得分的解释
            sp3_3_2.setTotalScore(0.5);//该评分点的总分
            sp3_3_2.setWrongInfoTemplet("当前“平安银行”工作表中，“交易年”列单元格的值不与参考答案一致");//错误信息模板
            sp3_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_3_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_3_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_3_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.3.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares the text of E2:E10, nine cells of the column next to the one checked in 3.3.2.
        ScorePoint sp3_3_3 = new ScorePoint("3.3.3",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"平安银行","E2:E10",CheckPrs.CheckMode.Equal,true));
            sp3_3_3.setDescription("“平安银行”工作表中，“交易季”列单元格的值应与参考答案一致");//评分点描述
            sp3_3_3.setSolution("");//评分点得分的解释
            sp3_3_3.setTotalScore(0.5);//该评分点的总分
            sp3_3_3.setWrongInfoTemplet("当前“平安银行”工作表中，“交易季”列单元格的值不与参考答案一致");//错误信息模板
            sp3_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_3_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_3_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_3_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.3.3异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Location check for the pivot table at A2 of the sheet shared by points 3.4.x and 4.4.x.
        // That sheet also holds the F2 pivot table examined later.
        ScorePoint sp3_4_1 = new ScorePoint("3.4.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject pivotTableLocation = GetPrs.GetPivotTableLocation(ref doc, "平安银行数据分析", "A2");
                // Unlike the StartsWith test in 2.4.1, Contains accepts A2 anywhere in the
                // location text.
                if (pivotTableLocation["location"] != null && pivotTableLocation["location"].ToString().Contains("A2"))
                {
                    values.Add("location", true);
                }
            }));
            sp3_4_1.setDescription("“平安银行数据分析”工作表中，应在A2单元格创建数据透视表");//评分点描述
            sp3_4_1.setSolution("");//评分点得分的解释
            sp3_4_1.setTotalScore(0.4);//该评分点的总分
            sp3_4_1.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，未在A2单元格创建数据透视表");//错误信息模板
            sp3_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_4_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_4_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_4_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.4.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Copies the worksheetSource_sheet entry of the A2 pivot table's data source. The JToken
        // itself is stored, not a string conversion of it.
        ScorePoint sp3_4_2 = new ScorePoint("3.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject pivotTableDataSource = GetPrs.GetPivotTableDataSource(ref doc, "平安银行数据分析", "A2");
                // No key is added when GetPrs returns no such entry, so that document's object
                // stays empty.
                if (pivotTableDataSource["worksheetSource_sheet"] != null)
                {
                    values.Add("worksheetSource_sheet", pivotTableDataSource["worksheetSource_sheet"]);
                }
            }));
            sp3_4_2.setDescription("“平安银行数据分析”工作表中，数据透视表的数据来源应为“平安银行”工作表");//评分点描述
            sp3_4_2.setSolution("");//评分点得分的解释
            sp3_4_2.setTotalScore(0.5);//该评分点的总分
            sp3_4_2.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，数据透视表的数据来源不是“平安银行”工作表");//错误信息模板
            sp3_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_4_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_4_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_4_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.4.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares A2:B2, the two row-field headers of the A2 pivot table.
        ScorePoint sp3_4_3 = new ScorePoint("3.4.3",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"平安银行数据分析","A2:B2",CheckPrs.CheckMode.Equal,true));
            sp3_4_3.setDescription("“平安银行数据分析”工作表中，数据透视表的行字段应为“年份”和“季度”");//评分点描述
            sp3_4_3.setSolution("");//评分点得分的解释
            sp3_4_3.setTotalScore(0.5);//该评分点的总分
            sp3_4_3.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，数据透视表的行字段不为“年份”和“季度”");//错误信息模板
            sp3_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_4_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_4_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_4_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.4.3异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares C2:D2, the two value-field headers of the A2 pivot table.
        ScorePoint sp3_4_4 = new ScorePoint("3.4.4",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"平安银行数据分析","C2:D2",CheckPrs.CheckMode.Equal,true));
            sp3_4_4.setDescription("“平安银行数据分析”工作表中，数据透视表的值字段应为“成交量平均值”和“市盈率平均值”");//评分点描述
            sp3_4_4.setSolution("");//评分点得分的解释
            sp3_4_4.setTotalScore(0.5);//该评分点的总分
            sp3_4_4.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，值字段设置错误，数据透视表的值字段不为“成交量平均值”和“市盈率平均值”");//错误信息模板
            sp3_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_4_4.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_4_4.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_4_4.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.4.4异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Format codes for C14:C17, four cells in one column, against five accepted codes that
        // begin with #,##0.00.
        ScorePoint sp3_4_5 = new ScorePoint("3.4.5", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "平安银行数据分析", "C14:C17", CheckPrs.CheckMode.Between,
        new List<string>(){"#,##0.00","#,##0.00[Red]\\(#,##0.00","#,##0.00\\(#,##0.00","#,##0.00[Red]#,##0.00","#,##0.00[Red]\\-#,##0.00"}));
            sp3_4_5.setDescription("“平安银行数据分析”工作表中，成交量平均值字段数字格式应为“数值，小数位数2位，使用千位分隔符”");//评分点描述
            sp3_4_5.setSolution("");//评分点得分的解释
            sp3_4_5.setTotalScore(0.5);//该评分点的总分
            sp3_4_5.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，成交量平均值字段数字格式未设置为“数值，小数位数2位，使用千位分隔符”");//错误信息模板
            sp3_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_4_5.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_4_5.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_4_5.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.4.5异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Format codes for D14:D17, four cells, accepting the same five four-decimal codes as
        // 2.2.4.
        ScorePoint sp3_4_6 = new ScorePoint("3.4.6", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "平安银行数据分析", "D14:D17", CheckPrs.CheckMode.Between,
        new List<string>(){"0.0000","0.0000[Red]\\-0.0000","0.0000[Red]\\(0.0000","0.0000\\(0.0000","0.0000[Red]0.0000"}));
            sp3_4_6.setDescription("“平安银行数据分析”工作表中，市盈率平均值字段数字格式应为“数值，小数位数4位”");//评分点描述
            sp3_4_6.setSolution("");//评分点得分的解释
            sp3_4_6.setTotalScore(0.5);//该评分点的总分
            sp3_4_6.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，市盈率平均值字段数字格式未设置为“数值，小数位数4位”");//错误信息模板
            sp3_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_4_6.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_4_6.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_4_6.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.4.6异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Reads the same grand-total flags as 2.4.6, but here the pivot table is chosen by its
        // location. This sheet carries more than one pivot table: A2 here and F2 in the 4.4.x
        // points.
        ScorePoint sp3_4_7 = new ScorePoint("3.4.7",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "平安银行数据分析");
                if (worksheetPart != null)
                {
                    DocumentFormat.OpenXml.Packaging.PivotTablePart pivotTablePart = null;
                    if (worksheetPart.PivotTableParts != null)
                    {
                        // Walks every pivot table part and stops at the first one whose location
                        // reference starts with A2. If none does, pivotTablePart stays null and
                        // nothing is recorded.
                        foreach (DocumentFormat.OpenXml.Packaging.PivotTablePart part in worksheetPart.PivotTableParts)
                        {
                            // A reference such as "A2:C32" passes. The F2 table's reference starts
                            // with F and is skipped, so its totals never leak into this point.
                            if (part.PivotTableDefinition.Location.Reference.ToString().StartsWith("A2"))
                            {
                                pivotTablePart = part;
                                break;
                            }
                        }
                    }
                    // The null-conditional keeps a sheet without a matching pivot table from
                    // throwing here.
                    DocumentFormat.OpenXml.Spreadsheet.PivotTableDefinition pivotTableDefinition = pivotTablePart?.PivotTableDefinition;
                    if (pivotTableDefinition != null)
                    {
                        // Absent attributes become "1", the SpreadsheetML default of totals shown,
                        // exactly as in 2.4.6.
                        values.Add("rowGrandTotals", pivotTableDefinition.RowGrandTotals != null ? pivotTableDefinition.RowGrandTotals.ToString() : "1");
                        values.Add("colGrandTotals", pivotTableDefinition.ColumnGrandTotals != null ? pivotTableDefinition.ColumnGrandTotals.ToString() : "1");
                    }
                }
            }));
            sp3_4_7.setDescription("“平安银行数据分析”工作表中，数据透视表应不显示行和列的总计");//评分点描述
            sp3_4_7.setSolution("");//评分点得分的解释
            sp3_4_7.setTotalScore(0.5);//该评分点的总分
            sp3_4_7.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，数据透视表未设置不显示行和列的总计");//错误信息模板
            sp3_4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_4_7.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_4_7.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_4_7.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.4.7异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares A2:C32, three columns by 31 rows, 93 cells, covering the body of the A2 pivot
        // table.
        ScorePoint sp3_4_8 = new ScorePoint("3.4.8",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"平安银行数据分析","A2:C32",CheckPrs.CheckMode.Equal,true));
            sp3_4_8.setDescription("“平安银行数据分析”工作表中，A2:C32区域单元格的值应与参考答案一致");//评分点描述
            sp3_4_8.setSolution("");//评分点得分的解释
            sp3_4_8.setTotalScore(0.8);//该评分点的总分
            sp3_4_8.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，A2:C32区域单元格的值与参考答案不一致");//错误信息模板
            sp3_4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_4_8.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_4_8.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_4_8.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.4.8异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Hidden-row comparison on the sheet used in 3.1 to 3.3.3, passing the row numbers 194 and
        // 195.
        ScorePoint sp3_5 = new ScorePoint("3.5",CheckPrs.CheckHiddenRow(ref user_doc, ref answer_doc,"平安银行",194,195));
            sp3_5.setDescription("“平安银行”工作表中，应使用分类汇总计算出平安银行股票2010到2015年股价的最低值和最高值，且显示到第三级");//评分点描述
            sp3_5.setSolution("");//评分点得分的解释
            sp3_5.setTotalScore(0.8);//该评分点的总分
            sp3_5.setWrongInfoTemplet("当前“平安银行”工作表中，应使用分类汇总计算出平安银行股票2010到2015年股价的最低值和最高值，且显示到第三级");//错误信息模板
            sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp3_5.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp3_5.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp3_5.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Keeps the values of AA1 and AA2 only where the cell has a formula, as in 2.2.1, so the
        // object holds at most two keys.
        ScorePoint sp4_1 = new ScorePoint("4.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject formulas = GetPrs.GetCellFormula(ref doc, "2015平安银行", "AA1:AA2");
                foreach (var kv in GetPrs.GetCellValue(ref doc, "2015平安银行", "AA1:AA2"))
                {
                    if (formulas[kv.Key] != null)
                    {
                        values.Add(kv.Key,kv.Value);
                    }
                }
            }));
            sp4_1.setDescription("“2015平安银行”工作表中，AA1和AA2单元格应使用函数且计算结果与参考答案一致");//评分点描述
            sp4_1.setSolution("");//评分点得分的解释
            sp4_1.setTotalScore(0.5);//该评分点的总分
            sp4_1.setWrongInfoTemplet("当前“2015平安银行”工作表中，AA1和AA2单元格未使用函数，或者计算结果与参考答案不一致");//错误信息模板
            sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Compares the text of the single cell Y1.
        ScorePoint sp4_2_1 = new ScorePoint("4.2.1",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"2015平安银行","Y1",CheckPrs.CheckMode.Equal,true));
            sp4_2_1.setDescription("“2015平安银行”工作表中，Y1单元格应输入“成交量排名”");//评分点描述
            sp4_2_1.setSolution("");//评分点得分的解释
            sp4_2_1.setTotalScore(0.4);//该评分点的总分
            sp4_2_1.setWrongInfoTemplet("当前“2015平安银行”工作表中，Y1单元格未输入“成交量排名”");//错误信息模板
            sp4_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_2_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_2_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_2_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.2.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Values of Y2:Y10, nine cells, kept only where the cell has a formula.
        ScorePoint sp4_2_2 = new ScorePoint("4.2.2",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject formulas = GetPrs.GetCellFormula(ref doc, "2015平安银行", "Y2:Y10");
                foreach (var kv in GetPrs.GetCellValue(ref doc, "2015平安银行", "Y2:Y10"))
                {
                    if (formulas[kv.Key] != null)
                    {
                        values.Add(kv.Key,kv.Value);
                    }
                }
            }));
            sp4_2_2.setDescription("“2015平安银行”工作表中，“成交量排名”列应使用函数且计算结果与参考答案一致");//评分点描述
            sp4_2_2.setSolution("");//评分点得分的解释
            sp4_2_2.setTotalScore(0.6);//该评分点的总分
            sp4_2_2.setWrongInfoTemplet("当前“2015平安银行”工作表中，“成交量排名”列未使用函数或计算结果与参考答案不一致");//错误信息模板
            sp4_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_2_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_2_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_2_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.2.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Re-reads the same Y2:Y10 range through CheckCellText. 4.2.2 looks at formula-backed
        // values, and this point looks at the cell text of the same nine cells.
        ScorePoint sp4_2_3 = new ScorePoint("4.2.3",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,"2015平安银行","Y2:Y10",CheckPrs.CheckMode.Equal,true));
            sp4_2_3.setDescription("“2015平安银行”工作表中，“成交量排名”列应设置单元格格式使排名第1的显示“第1名”，排名第2的显示“第2名”");//评分点描述
            sp4_2_3.setSolution("");//评分点得分的解释
            sp4_2_3.setTotalScore(0.6);//该评分点的总分
            sp4_2_3.setWrongInfoTemplet("当前“2015平安银行”工作表中，“成交量排名”列未设置单元格格式使排名第1的显示“第1名”，排名第2的显示“第2名”");//错误信息模板
            sp4_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_2_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_2_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_2_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.2.3异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Chart-style comparison on the sheet of 4.1. Unlike the later chart checks, no chart
        // index is passed.
        ScorePoint sp4_3_1 = new ScorePoint("4.3.1",CheckPrs.CheckChartStyle(ref user_doc, ref answer_doc,"2015平安银行",CheckPrs.CheckMode.Equal,false));
            sp4_3_1.setDescription("“2015平安银行”工作表中，应存在组合图，且数据来源为“市盈率”列和“收盘价”列");//评分点描述
            sp4_3_1.setSolution("");//评分点得分的解释
            sp4_3_1.setTotalScore(0.6);//该评分点的总分
            sp4_3_1.setWrongInfoTemplet("当前“2015平安银行”工作表中，不存在组合图，或者数据来源不为“市盈率”列和“收盘价”列");//错误信息模板
            sp4_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_3_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_3_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_3_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.3.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Records the grouping and the first cached number of the first line chart found in chart
        // 1 of the sheet.
        ScorePoint sp4_3_2 = new ScorePoint("4.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "2015平安银行");
                // DrawingsPart is null on a sheet with no drawing, so this guard leaves an empty
                // object for a submission without charts.
                if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                {
                    // Every chart point on this sheet passes index 1, so they all inspect the same
                    // chart.
                    DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                    if (chartPart != null)
                    {
                        DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart.ChartSpace;
                        // Descendants searches the whole chart space. A combined chart holding
                        // both a line part and a bar part is therefore found both here and by
                        // 4.3.3.
                        if (chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().Any())
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.LineChart lineChart = chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().FirstOrDefault();
                            if (lineChart.Grouping != null)
                            {
                                // Grouping.Val is written as its enumeration text, for example
                                // standard or stacked, so a standard line and a stacked line
                                // record different values.
                                values.Add("grouping_val", lineChart.Grouping.Val.ToString());
                            }
                            if (lineChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericValue>().Any())
                            {
                                DocumentFormat.OpenXml.Drawing.Charts.NumericValue numericValue = lineChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericValue>().FirstOrDefault();
                                // NumericValue elements hold the series' cached numbers. Recording
                                // the first one ties the line part to its source data: a series
                                // built from another column caches a different first number unless
                                // the two columns happen to start with the same value.
                                values.Add("lineChart", numericValue.Text.ToString());
                            }
                        }
                    }
                }
            }));
            sp4_3_2.setDescription("“2015平安银行”工作表中，“市盈率”列图表类型应为“堆积折线图”");//评分点描述
            sp4_3_2.setSolution("");//评分点得分的解释
            sp4_3_2.setTotalScore(0.5);//该评分点的总分
            sp4_3_2.setWrongInfoTemplet("当前“2015平安银行”工作表中，“市盈率”列图表类型不为“堆积折线图”");//错误信息模板
            sp4_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_3_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_3_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_3_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.3.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Bar counterpart of 4.3.2: records the grouping and the first cached number of the first
        // bar chart in chart 1.
        ScorePoint sp4_3_3 = new ScorePoint("4.3.3",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "2015平安银行");
                if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                {
                    DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                    if (chartPart != null)
                    {
                        DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart.ChartSpace;
                        // A chart without a bar part leaves values empty for that document.
                        if (chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().Any())
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.BarChart barChart = chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().FirstOrDefault();
                            if (barChart.BarGrouping != null)
                            {
                                values.Add("grouping_val", barChart.BarGrouping.Val.ToString());
                            }
                            if (barChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericValue>().Any())
                            {
                                DocumentFormat.OpenXml.Drawing.Charts.NumericValue numericValue = barChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericValue>().FirstOrDefault();
                                // Stored under a different key than in 4.3.2, and this point
                                // builds its own object.
                                values.Add("barChart", numericValue.Text.ToString());
                            }
                        }
                    }
                }
            }));
            sp4_3_3.setDescription("“2015平安银行”工作表中，“收盘价”列图表类型应为“簇状柱形图”");//评分点描述
            sp4_3_3.setSolution("");//评分点得分的解释
            sp4_3_3.setTotalScore(0.5);//该评分点的总分
            sp4_3_3.setWrongInfoTemplet("当前“2015平安银行”工作表中，“收盘价”列图表类型不为“簇状柱形图”");//错误信息模板
            sp4_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_3_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_3_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_3_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.3.3异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Title of chart 1, compared in Equal mode; the last argument is false.
        ScorePoint sp4_3_4 = new ScorePoint("4.3.4",CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc,"2015平安银行",1,CheckPrs.CheckMode.Equal,false));
            sp4_3_4.setDescription("“2015平安银行”工作表中，图表标题应为“2015年平安银行股价趋势图”");//评分点描述
            sp4_3_4.setSolution("");//评分点得分的解释
            sp4_3_4.setTotalScore(0.5);//该评分点的总分
            sp4_3_4.setWrongInfoTemplet("当前“2015平安银行”工作表中，图表标题不为“2015年平安银行股价趋势图”");//错误信息模板
            sp4_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_3_4.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_3_4.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_3_4.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.3.4异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Legend position of chart 1, compared in Equal mode.
        ScorePoint sp4_3_5 = new ScorePoint("4.3.5",CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc,"2015平安银行",1,CheckPrs.CheckMode.Equal));
            sp4_3_5.setDescription("“2015平安银行”工作表中，应设置图例在顶部");//评分点描述
            sp4_3_5.setSolution("");//评分点得分的解释
            sp4_3_5.setTotalScore(0.5);//该评分点的总分
            sp4_3_5.setWrongInfoTemplet("当前“2015平安银行”工作表中，未设置图例在顶部");//错误信息模板
            sp4_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_3_5.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_3_5.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_3_5.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.3.5异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Gridline settings of chart 1, compared in Equal mode.
        ScorePoint sp4_3_6 = new ScorePoint("4.3.6",CheckPrs.CheckChartGridLines(ref user_doc, ref answer_doc,"2015平安银行",1,CheckPrs.CheckMode.Equal));
            sp4_3_6.setDescription("“2015平安银行”工作表中，应删除主要网格线");//评分点描述
            sp4_3_6.setSolution("");//评分点得分的解释
            sp4_3_6.setTotalScore(0.5);//该评分点的总分
            sp4_3_6.setWrongInfoTemplet("当前“2015平安银行”工作表中，未删除主要网格线");//错误信息模板
            sp4_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_3_6.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_3_6.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_3_6.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.3.6异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Position of chart 1. The four integers 0, 99, 0 and 99 are passed through to
        // CheckChartPosition.
        ScorePoint sp4_3_7 = new ScorePoint("4.3.7",CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc,"2015平安银行",1,CheckPrs.CheckMode.Equal,0,99,0,99));
            sp4_3_7.setDescription("“2015平安银行”工作表中，应将图表移动到“Z4:AM20”单元格区域");//评分点描述
            sp4_3_7.setSolution("");//评分点得分的解释
            sp4_3_7.setTotalScore(0.5);//该评分点的总分
            sp4_3_7.setWrongInfoTemplet("当前“2015平安银行”工作表中，未将图表移动到“Z4:AM20”单元格区域");//错误信息模板
            sp4_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_3_7.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_3_7.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_3_7.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.3.7异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Location check for the second pivot table on the shared sheet, anchored at F2.
        ScorePoint sp4_4_1 = new ScorePoint("4.4.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject pivotTableLocation = GetPrs.GetPivotTableLocation(ref doc, "平安银行数据分析", "F2");
                // Contains accepts F2 anywhere in the location text, as in 3.4.1.
                if (pivotTableLocation["location"] != null && pivotTableLocation["location"].ToString().Contains("F2"))
                {
                    values.Add("location", true);
                }
            }));
            sp4_4_1.setDescription("“平安银行数据分析”工作表中，应在F2单元格创建数据透视表");//评分点描述
            sp4_4_1.setSolution("");//评分点得分的解释
            sp4_4_1.setTotalScore(0.4);//该评分点的总分
            sp4_4_1.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，未在F2单元格创建数据透视表");//错误信息模板
            sp4_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_4_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_4_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_4_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.4.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Data source of the F2 pivot table; as in 3.4.2, the token is copied when present.
        ScorePoint sp4_4_2 = new ScorePoint("4.4.2",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                JObject pivotTableDataSource = GetPrs.GetPivotTableDataSource(ref doc, "平安银行数据分析", "F2");
                if (pivotTableDataSource["worksheetSource_sheet"] != null)
                {
                    values.Add("worksheetSource_sheet", pivotTableDataSource["worksheetSource_sheet"]);
                }
            }));
            sp4_4_2.setDescription("“平安银行数据分析”工作表中，数据透视表的数据来源应为“2015平安银行”工作表");//评分点描述
            sp4_4_2.setSolution("");//评分点得分的解释
            sp4_4_2.setTotalScore(0.5);//该评分点的总分
            sp4_4_2.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，数据透视表的数据来源不为“2015平安银行”工作表");//错误信息模板
            sp4_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_4_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_4_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_4_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.4.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Records the cache-field name behind the single row field of the F2 pivot table.
        ScorePoint sp4_4_3 = new ScorePoint("4.4.3",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.PivotTablePart pivotTablePart = Common.GetPivotTablePart(ref doc, "平安银行数据分析", "F2");
                if (pivotTablePart != null)
                {
                    DocumentFormat.OpenXml.Spreadsheet.RowFields rowFields = pivotTablePart.PivotTableDefinition.RowFields;
                    int fieldIndex = -1;
                    // Count on an OpenXmlElement counts its child elements, so this branch runs
                    // only when exactly one field is listed. With two row fields, fieldIndex stays
                    // at -1 and nothing is added. With no rowFields element, the exception that
                    // follows is reported by the catch below.
                    if (rowFields.Count() == 1)
                    {
                        // Field.Index is the x attribute. In SpreadsheetML, -2 denotes the values
                        // field, so a layout whose only row entry is the values field yields a
                        // negative index and is skipped.
                        fieldIndex = int.Parse(rowFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>().ElementAt(0).Index.ToString());
                    }
                    if (fieldIndex >= 0)
                    {
                        // The index is zero-based into CacheFields: x = 2 selects the third cache
                        // field, and its Name is recorded.
                        DocumentFormat.OpenXml.Spreadsheet.CacheField field = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>().ElementAt(fieldIndex);
                        values.Add("cacheField_name", field.Name.ToString());
                    }
                }
            }));
            sp4_4_3.setDescription("“平安银行数据分析”工作表中，数据透视表的行字段应为“日期”");//评分点描述
            sp4_4_3.setSolution("");//评分点得分的解释
            sp4_4_3.setTotalScore(0.5);//该评分点的总分
            sp4_4_3.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，数据透视表的行字段不为“日期”");//错误信息模板
            sp4_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_4_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_4_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_4_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.4.3异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Marks every named value field of the F2 pivot table as present, keyed by its name.
        ScorePoint sp4_4_4 = new ScorePoint("4.4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.PivotTablePart pivotTablePart = Common.GetPivotTablePart(ref doc, "平安银行数据分析", "F2");
                if (pivotTablePart != null)
                {
                    // Elements<DataField> lists the data fields directly under DataFields, in
                    // their stored order.
                    var dataFields = pivotTablePart.PivotTableDefinition.DataFields.Elements<DocumentFormat.OpenXml.Spreadsheet.DataField>();
                    if (dataFields != null)
                    {
                        foreach (var dataField in dataFields)
                        {
                            if (dataField.Name != null)
                            {
                                // The indexer sets or overwrites a key, so two value fields with
                                // the same name give one key instead of the exception Add would
                                // raise. Example: three named value fields give three true
                                // entries; a field without a name attribute is skipped.
                                values[dataField.Name] = true;
                            }
                        }
                    }
                }
            }));
            sp4_4_4.setDescription("“平安银行数据分析”工作表中，数据透视表的值字段应为“月最高价”，“月最低价”，“月均价”");//评分点描述
            sp4_4_4.setSolution("");//评分点得分的解释
            sp4_4_4.setTotalScore(0.5);//该评分点的总分
            sp4_4_4.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，数据透视表的值字段不为“月最高价”，“月最低价”，“月均价”");//错误信息模板
            sp4_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_4_4.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_4_4.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_4_4.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.4.4异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Format codes for G3:I9, three columns by seven rows, 21 cells, against five two-decimal
        // codes.
        ScorePoint sp4_4_5 = new ScorePoint("4.4.5", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "平安银行数据分析", "G3:I9", CheckPrs.CheckMode.Between,
        new List<string>(){"0.00","0.00[Red]\\-0.00","0.00[Red]\\(0.00","0.00\\(0.00","0.00[Red]0.00"}));
            sp4_4_5.setDescription("“平安银行数据分析”工作表中，值字段数字格式应为“数值，小数位数2位”");//评分点描述
            sp4_4_5.setSolution("");//评分点得分的解释
            sp4_4_5.setTotalScore(0.5);//该评分点的总分
            sp4_4_5.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，值字段数字格式不为“数值，小数位数2位”");//错误信息模板
            sp4_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_4_5.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_4_5.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_4_5.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.4.5异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // The cell values of F2:I15 cover four columns by fourteen rows, 56 cells, and the point
        // is weighted 0.8.
        ScorePoint sp4_4_6 = new ScorePoint("4.4.6",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                // This assigns the ref parameter instead of adding to it. Whatever object
                // CheckCustomProperties passed in is replaced by the cell values of F2:I15, so only
                // that range is compared.
                values = GetPrs.GetCellValue(ref doc, "平安银行数据分析", "F2:I15");
            }));
            sp4_4_6.setDescription("“平安银行数据分析”工作表中，F2:I15区域单元格的值应与参考答案一致");//评分点描述
            sp4_4_6.setSolution("");//评分点得分的解释
            sp4_4_6.setTotalScore(0.8);//该评分点的总分
            sp4_4_6.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，F2:I15区域单元格的值应与参考答案一致");//错误信息模板
            sp4_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_4_6.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_4_6.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_4_6.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.4.6异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Presence test for chart 1 on the shared analysis sheet.
        ScorePoint sp4_5_1 = new ScorePoint("4.5.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                // HasValues is true when the returned object has any property at all, so any
                // position data sets chart = true. The exact position is judged separately in
                // 4.5.4.
                if (GetPrs.GetChartPosition(ref doc, "平安银行数据分析", 1).HasValues)
                {
                    values.Add("chart", true);

                }
            }));
            sp4_5_1.setDescription("“平安银行数据分析”工作表中，应创建一个数据透视图，数据来源为F2单元格数据透视表的7月-12月的数据");//评分点描述
            sp4_5_1.setSolution("");//评分点得分的解释
            sp4_5_1.setTotalScore(0.5);//该评分点的总分
            sp4_5_1.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，未创建一个数据透视图，数据来源为F2单元格数据透视表的7月-12月的数据");//错误信息模板
            sp4_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_5_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_5_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_5_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.5.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Type of chart 1 on the shared analysis sheet, compared in Equal mode.
        ScorePoint sp4_5_2 = new ScorePoint("4.5.2",CheckPrs.CheckChartType(ref user_doc, ref answer_doc,"平安银行数据分析",1,CheckPrs.CheckMode.Equal));
            sp4_5_2.setDescription("“平安银行数据分析”工作表中，数据透视图的类型应为“带数据标记的折线图”");//评分点描述
            sp4_5_2.setSolution("");//评分点得分的解释
            sp4_5_2.setTotalScore(0.5);//该评分点的总分
            sp4_5_2.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，数据透视图的类型不为“带数据标记的折线图”");//错误信息模板
            sp4_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_5_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_5_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_5_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.5.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Records the orientation and the minimum of the first value axis in chart 1 of the shared
        // analysis sheet.
        ScorePoint sp4_5_3 = new ScorePoint("4.5.3",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "平安银行数据分析"), 1);

                if (chartPart != null)
                {
                    // First throws when the chart has no plot area, and the catch below turns that
                    // into a message for this point.
                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                    {
                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().First();
                        if (valueAxis.Scaling != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.Scaling scaling = valueAxis.Scaling;
                            // Orientation is recorded whenever Scaling exists. An axis reversed in
                            // one document therefore differs from the other even when the minimums
                            // match.
                            values.Add("orientation", scaling.Orientation.Val.ToString());
                            if (scaling.MinAxisValue != null)
                            {
                                // MinAxisValue derives from DoubleType, so the cast only exposes
                                // Val. Example: a minimum of 8 is stored as "8"; an automatic
                                // minimum has no MinAxisValue element and adds no key.
                                values.Add("minAxisValue", ((DocumentFormat.OpenXml.Drawing.Charts.DoubleType)scaling.MinAxisValue).Val.ToString());
                            }
                        }
                    }
                }
            }));
            sp4_5_3.setDescription("“平安银行数据分析”工作表中，数据透视图的纵坐标最小值应为8");//评分点描述
            sp4_5_3.setSolution("");//评分点得分的解释
            sp4_5_3.setTotalScore(0.5);//该评分点的总分
            sp4_5_3.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，未设置数据透视图的纵坐标最小值应为8");//错误信息模板
            sp4_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_5_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_5_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_5_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.5.3异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Position of chart 1, with the same 0, 99, 0, 99 arguments as 4.3.7.
        ScorePoint sp4_5_4 = new ScorePoint("4.5.4",CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc,"平安银行数据分析",1,CheckPrs.CheckMode.Equal,0,99,0,99));
            sp4_5_4.setDescription("“平安银行数据分析”工作表中，应将数据透视图移动到“J1:P18”单元格区域内");//评分点描述
            sp4_5_4.setSolution("");//评分点得分的解释
            sp4_5_4.setTotalScore(0.5);//该评分点的总分
            sp4_5_4.setWrongInfoTemplet("当前“平安银行数据分析”工作表中，未将数据透视图移动到“J1:P18”单元格区域内");//错误信息模板
            sp4_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp4_5_4.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp4_5_4.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp4_5_4.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点4.5.4异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Type of chart 1 on the sheet used by every 5.1.x point.
        ScorePoint sp5_1_1 = new ScorePoint("5.1.1",CheckPrs.CheckChartType(ref user_doc, ref answer_doc,"2015-3平安银行",1,CheckPrs.CheckMode.Equal));
            sp5_1_1.setDescription("“2015-3平安银行”工作表中，应创建一个数据透视图，图表类型为“开盘-盘高-盘低-收盘”的股价图");//评分点描述
            sp5_1_1.setSolution("");//评分点得分的解释
            sp5_1_1.setTotalScore(0.5);//该评分点的总分
            sp5_1_1.setWrongInfoTemplet("当前“2015-3平安银行”工作表中，未创建一个数据透视图，图表类型为“开盘-盘高-盘低-收盘”的股价图");//错误信息模板
            sp5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp5_1_1.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp5_1_1.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp5_1_1.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点5.1.1异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Title of chart 1, with the same mode and flag as 4.3.4.
        ScorePoint sp5_1_2 = new ScorePoint("5.1.2",CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc,"2015-3平安银行",1,CheckPrs.CheckMode.Equal,false));
            sp5_1_2.setDescription("“2015-3平安银行”工作表中，数据透视图标题应为“2015年3月平安银行股价图”");//评分点描述
            sp5_1_2.setSolution("");//评分点得分的解释
            sp5_1_2.setTotalScore(0.5);//该评分点的总分
            sp5_1_2.setWrongInfoTemplet("当前“2015-3平安银行”工作表中，数据透视图标题不为“2015年3月平安银行股价图”");//错误信息模板
            sp5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp5_1_2.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp5_1_2.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp5_1_2.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点5.1.2异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Same axis reading as 4.5.3, applied to chart 1 of the 5.1.x sheet.
        ScorePoint sp5_1_3 = new ScorePoint("5.1.3",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "2015-3平安银行"), 1);

                if (chartPart != null)
                {
                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                    {
                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().First();
                        if (valueAxis.Scaling != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.Scaling scaling = valueAxis.Scaling;
                            // Orientation is recorded together with the minimum, as in 4.5.3. An
                            // axis with its minimum set to 10 yields minAxisValue = "10".
                            values.Add("orientation", scaling.Orientation.Val.ToString());
                            if (scaling.MinAxisValue != null)
                            {
                                values.Add("minAxisValue", ((DocumentFormat.OpenXml.Drawing.Charts.DoubleType)scaling.MinAxisValue).Val.ToString());
                            }
                        }
                    }
                }
            }));
            sp5_1_3.setDescription("“2015-3平安银行”工作表中，数据透视图纵坐标最小值应为10");//评分点描述
            sp5_1_3.setSolution("");//评分点得分的解释
            sp5_1_3.setTotalScore(0.5);//该评分点的总分
            sp5_1_3.setWrongInfoTemplet("当前“2015-3平安银行”工作表中，数据透视图纵坐标最小值不为10");//错误信息模板
            sp5_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp5_1_3.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp5_1_3.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp5_1_3.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点5.1.3异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Records whether the first value axis's number format shows one decimal place, judged
        // only from the format-code text.
        ScorePoint sp5_1_4 = new ScorePoint("5.1.4",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "2015-3平安银行"), 1);

                if (chartPart != null)
                {
                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                    {
                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().First();
                        if (valueAxis.NumberingFormat != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat numberingFormat = valueAxis.NumberingFormat;
                            // The flag is true when the code contains 0.0 but not 0.00. Examples:
                            // "0.0" and "#,##0.0" give true; "0.00" and "General" give false. The
                            // key is added only when the axis has a numFmt element.
                            values.Add("numberingFormat", numberingFormat.FormatCode.ToString().Contains("0.0") && !((string)numberingFormat.FormatCode).Contains("0.00"));
                        }
                    }
                }
            }));
            sp5_1_4.setDescription("“2015-3平安银行”工作表中，数据透视图纵坐标的数字格式应为“数字，小数位数1位”");//评分点描述
            sp5_1_4.setSolution("");//评分点得分的解释
            sp5_1_4.setTotalScore(0.5);//该评分点的总分
            sp5_1_4.setWrongInfoTemplet("当前“2015-3平安银行”工作表中，数据透视图纵坐标的数字格式不为“数字，小数位数1位”");//错误信息模板
            sp5_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp5_1_4.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp5_1_4.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp5_1_4.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点5.1.4异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Records the text of the first value axis's title in chart 1.
        ScorePoint sp5_1_5 = new ScorePoint("5.1.5",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "2015-3平安银行"), 1);

                if (chartPart != null)
                {
                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                    {
                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().First();
                        if (valueAxis.Title != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.Title title = valueAxis.Title;
                            // InnerText joins the text of all descendants, so a title split across
                            // several runs is read as one string.
                            values.Add("title", title.InnerText);
                        }
                    }
                }
            }));
            sp5_1_5.setDescription("“2015-3平安银行”工作表中，数据透视图主要纵向坐标轴标题应为“股价”");//评分点描述
            sp5_1_5.setSolution("");//评分点得分的解释
            sp5_1_5.setTotalScore(0.5);//该评分点的总分
            sp5_1_5.setWrongInfoTemplet("当前“2015-3平安银行”工作表中，数据透视图主要纵向坐标轴标题不为“股价”");//错误信息模板
            sp5_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp5_1_5.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp5_1_5.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp5_1_5.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点5.1.5异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Records the theme colour of the chart area's shape properties and its luminance
        // modulation.
        ScorePoint sp5_1_6 = new ScorePoint("5.1.6",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "2015-3平安银行"), 1);

                if (chartPart != null)
                {
                    // Elements looks only at direct children of the chart space, so this picks the
                    // chart area's own shape properties, not the plot area's nested ones. First
                    // throws if there are none, and the catch below reports it.
                    DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties shapeProperty = chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties>().First();
                    if (shapeProperty.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>().Any())
                    {
                        // The first SchemeColor anywhere below those properties is taken, whether
                        // it sits in the fill or the outline. With no theme colour at all, no keys
                        // are added.
                        DocumentFormat.OpenXml.Drawing.SchemeColor schemeClr = shapeProperty.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>().First();
                        values.Add("schemeClr", schemeClr.Val.ToString());
                        DocumentFormat.OpenXml.Drawing.LuminanceModulation lumMod = schemeClr.Elements<DocumentFormat.OpenXml.Drawing.LuminanceModulation>().FirstOrDefault();
                        // lumMod values are in thousandths of a percent, so 100000 means
                        // unchanged. Writing "100000" for a missing modulation lets an unmodified
                        // theme colour compare equal whether or not the element is present.
                        values.Add("lumMod", lumMod != null ? lumMod.Val.ToString() : "100000");
                    }
                }
            }));
            sp5_1_6.setDescription("“2015-3平安银行”工作表中，图表区填充颜色应为纯色“灰色-25%，背景2”");//评分点描述
            sp5_1_6.setSolution("");//评分点得分的解释
            sp5_1_6.setTotalScore(0.5);//该评分点的总分
            sp5_1_6.setWrongInfoTemplet("当前“2015-3平安银行”工作表中，图表区填充颜色不为纯色“灰色-25%，背景2”");//错误信息模板
            sp5_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp5_1_6.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp5_1_6.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp5_1_6.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点5.1.6异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
        //——————————————————————————————————————————————
        try
        {
        // Position of chart 1, with the same four arguments as 4.3.7 and 4.5.4.
        ScorePoint sp5_1_7 = new ScorePoint("5.1.7",CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc,"2015-3平安银行",1,CheckPrs.CheckMode.Equal,0,99,0,99));
            sp5_1_7.setDescription("“2015-3平安银行”工作表中，应将数据透视图移动到“A26:K40”单元格区域内");//评分点描述
            sp5_1_7.setSolution("");//评分点得分的解释
            sp5_1_7.setTotalScore(0.5);//该评分点的总分
            sp5_1_7.setWrongInfoTemplet("当前“2015-3平安银行”工作表中，未将数据透视图移动到“A26:K40”单元格区域内");//错误信息模板
            sp5_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

            //该评分点的评分结果，不要动，添加到data中
            data.Add(sp5_1_7.getResult());
            //该评分点的得分，不要动，将scorepoint中的得分加到totalScore中
            totalScore += sp5_1_7.getUserScore();
            //将scorepoint中的wrongInfo加到JObject的wrongInfo中
            foreach (var msg in sp5_1_7.getWrongInfo())
                wrongInfo.Add(msg);
        }
        catch (Exception e)
        {
            wrongInfo.Add("评分点5.1.7异常!(" + e.Message + ")");
        }
        //——————————————————————————————————————————————
                    #endregion "MainCode"
                    answer_doc.Close();
                    // Resetting the field ensures the closed package is not reached through this
                    // instance again.
                    answer_doc = null;
                }
                // Runs whether or not the answer document opened, and always after the answer
                // document has been closed.
                user_doc.Close();
                user_doc = null;
            }
            #region "收尾代码"
            // Keys are added in this order: data, OpenDocErrors, WrongInfo, Count, Score, Style.
            // The first four appear only when non-empty; the last two are always present.
            if (data.Any())
            {
                results.Add("data", data);
            }
            // Present even when grading never started, because opening the user file alone can
            // produce messages.
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // Holds both the per-point messages and the exception lines, in the order the points
            // ran.
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of points that completed, not the number attempted. With two
            // points throwing it is 56, and their exception lines sit in WrongInfo.
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }
            // Always written; it is 0 when no score point ran.
            results.Add("Score", totalScore);
            // Fixed display-style value, added to every result.
            results.Add("Style", "Table");
            // Example: a user file that fails to open returns only OpenDocErrors, Score 0 and
            // Style.
            return results;
            #endregion "收尾代码"
        }
    }
}
