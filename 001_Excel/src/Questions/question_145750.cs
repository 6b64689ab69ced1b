/*
 * Grades a submitted workbook by opening it next to an answer workbook and running 33 scoring
 * points against the pair. Some points call CheckPrs helpers directly. Others build a GetPrs.Func
 * lambda that writes keys into a JObject and hand it, with both documents, to
 * CheckPrs.CheckCustomProperties. Each point becomes a ScorePoint whose result, user score and
 * wrong-info lines are appended to instance fields, and each sits in its own try/catch so one
 * failure cannot stop the rest. The user file must open before the answer file is tried, and both
 * are closed before the summary JObject is built.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Office.Word;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO.Compression;
using System.Linq;
using System.Collections.Generic;
using Excel;


namespace Excel.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields that Check fills and never clears, so a fresh
    /// instance starts with empty arrays, an empty summary and a score of zero.
    /// </summary>
    class question_145750
    {
        /// <summary>
        /// Summary handed back by Check; keys are added to it only at the very end, after both
        /// documents have been closed.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that reached result.Add; a point whose check throws before
        /// that line contributes nothing here, only a message in wrongInfo.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Error strings returned by Common.OpenDoc for the user file and, if that opened, the
        /// answer file; reported under "OpenDocErrors" only when there is at least one.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the lines from each point's getWrongInfo plus the exception text written by
        /// every catch block, in the order the points run.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore across the points. The configured totals of the 33 points
        /// add up to 30 (for example 0.5 + 0.5 + 0.6 for points 2.1 to 2.3). It stays 0 when the
        /// user file does not open.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// File names passed as the second argument of Common.OpenDoc next to the caller's path;
        /// the user and answer files share the same name and differ only in the path they are
        /// opened from.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材.xlsx";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Filled through the ref argument of Common.OpenDoc; a null value after that call is what
        /// Check treats as "not opened", and both documents are set back to null after Close.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;
        /// <summary>
        /// Reports a fixed status string; it opens no files and checks nothing.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the user file, then the answer file, runs every scoring point in a fixed order,
        /// closes both, and assembles results. Points 2.1 to 10.6 all read the same two open
        /// documents, so they must run between the opens and the Close calls. The returned object
        /// always carries "Score" and "Style", even when neither file opened.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开user文件

            List<string> errors_open_user_file = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            // Errors are copied before the null test on user_doc, so a failed open still reports
            // its reason in OpenDocErrors.
            foreach (string error in errors_open_user_file)
            {
                openDocErrors.Add(error);
            }
            // When the user file did not open, no point runs and the answer file is never opened.
            // Check still returns "Score" 0 and "Style", plus any open errors.
            if (user_doc != null)
            {
                //打开answer文件    
                List<string> errors_open_answer_file = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                // Same copying as for the user file; the answer file's errors land in the same
                // OpenDocErrors array, so the two sources are not told apart.
                foreach (string error in errors_open_answer_file)
                {
                    openDocErrors.Add(error);
                }
                // Without an answer document no point runs, but the user document is still closed
                // further down, because that Close sits outside this block.
                if (answer_doc != null)
                {
                    //------2.Worksheet对象是否存在，Sheet1修改为“代码”等
                    try
                    {
                        //userDoc,answerDoc,values_dict,check_mode,
                        GetPrs.Func get1 = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 2.1 getter. It reads B2 of the sheet named 代码 together with
                            // that sheet's tab position. Only when the sheet exists and B2 has a
                            // value does it compare positions with 政策目录. If 代码 is missing, the
                            // getter repeats the same test on a sheet still called Sheet1, so an
                            // unrenamed sheet can also pass.
                            JObject codeSheet = GetPrs.GetSheetPositionAndText(ref doc, "代码",
                                "B2", true);
                            // hasSheet is compared as the text "True". When 代码 exists but B2 comes
                            // back null, neither this branch nor the else-if below runs, and
                            // values stays empty.
                            if (codeSheet["hasSheet"] != null && codeSheet["hasSheet"].ToString() == "True" && codeSheet["B2"] != null)
                            {
                                JObject sheetPosition = GetPrs.GetSheetPosition(ref doc, "政策目录");
                                // A larger tab position means the sheet sits further right. For
                                // example, 政策目录 at 1 and 代码 at 2 gives 2 > 1 and passes, while 2
                                // and 1 fails silently. double.Parse throws on text that is not a
                                // number, and the point's catch turns that into a message.
                                if (codeSheet["sheetTabPosition"] != null && sheetPosition["sheetTabPosition"] != null && double.Parse(codeSheet["sheetTabPosition"].ToString()) > double.Parse(sheetPosition["sheetTabPosition"].ToString()))
                                {
                                    // Keys are added only on success, so a failed layout shows up
                                    // as missing "position" and "B2" keys rather than as false
                                    // values.
                                    values.Add("position", true);
                                    values.Add("B2", codeSheet["B2"].ToString());
                                }
                            }
                            else if (codeSheet["hasSheet"] != null && codeSheet["hasSheet"].ToString() == "False")
                            {
                                // Fallback runs only when hasSheet is exactly "False". A null
                                // hasSheet skips both branches.
                                codeSheet = GetPrs.GetSheetPositionAndText(ref doc, "Sheet1", "B2", true);
                                if (codeSheet["hasSheet"] != null && codeSheet["hasSheet"].ToString() == "True" && codeSheet["B2"] != null)
                                {
                                    JObject sheetPosition = GetPrs.GetSheetPosition(ref doc, "政策目录");
                                    if (codeSheet["sheetTabPosition"] != null && sheetPosition["sheetTabPosition"] != null && double.Parse(codeSheet["sheetTabPosition"].ToString()) > double.Parse(sheetPosition["sheetTabPosition"].ToString()))
                                    {
                                        values.Add("position", true);
                                        values.Add("B2", codeSheet["B2"].ToString());
                                    }
                                }
                            }
                        };
                        // The getter is handed over with both documents and CheckMode.Equal, so
                        // the check is driven entirely by the keys and values the lambda writes
                        // for each document.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get1, CheckPrs.CheckMode.Equal));
                        sp2_1.setDescription("Excel.xlsx中，“政策目录”的右侧应存在工作簿“代码对应.xlsx”中的工作表Sheet1");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(0.5);
                        sp2_1.setWrongInfoTemplet("当前未找到“代码对应.xlsx”中的工作表Sheet1或其未位于“政策目录”的右侧");
                        // Every one of the 33 points uses this same marking mode. In each point
                        // the setters run before getResult, getUserScore and getWrongInfo are
                        // read.
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Each point ends with the same three steps: getResult goes into result,
                        // getUserScore is added to totalScore, and each wrong-info line is
                        // appended to wrongInfo.
                        result.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string error in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception in this point, including ones thrown inside the getter, is
                        // reduced to a prefixed message. The point adds nothing to result or
                        // totalScore, and the next point still runs.
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Only tests that a sheet named 代码 exists in both documents. The tab
                        // position and the fallback name are left to point 2.1.
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "代码"));
                        sp2_2.setDescription("Excel.xlsx中，Sheet1工作表应重命名为“代码”");
                        sp2_2.setSolution("步骤3:“代码”标签处单击鼠标右键，选择“工作表标签颜色”，设置工作表标签颜色为“蓝色”。");
                        sp2_2.setTotalScore(0.5);
                        sp2_2.setWrongInfoTemplet("当前Excel.xlsx中，Sheet1工作表未重命名为“代码”");
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string error in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get1 = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 2.3 getter. It stores the tab colour of 代码 (read with the
                            // argument 1) and that sheet's view properties as two nested JObjects.
                            // Both are compared as whole objects under the keys "TabColor" and
                            // "ViewProperties".
                            JObject tabColor = GetPrs.GetTabColor(ref doc, "代码", 1);
                            JObject viewProperties = GetPrs.GetSheetViewProperties(ref doc, "代码");
                            values.Add("TabColor", tabColor);
                            values.Add("ViewProperties", viewProperties);
                        };
                        ScorePoint sp2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get1, CheckPrs.CheckMode.Equal));
                        sp2_3.setDescription("Excel.xlsx中，工作表“代码”的标签颜色应设置为标准蓝色，且不显示该工作表网格线");
                        sp2_3.setSolution("  ");
                        sp2_3.setTotalScore(0.6);
                        sp2_3.setWrongInfoTemplet("当前“代码”工作表网格线未设置为空或标签颜色未设置成蓝色");
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (string error in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get1 = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 3.1 getter. It first asks for a table style on A3:I641. Any
                            // name other than "none" passes, and the getter returns at once so
                            // "name" cannot be added a second time, which JObject.Add would reject
                            // with an exception.
                            JObject tableName = GetPrs.GetTableStyleName(ref doc, "政策目录", "A3:I641");
                            if (tableName["name"] != null && tableName["name"].ToString() != "none")
                            {
                                values.Add("name", true);
                                return;
                            }
                            // Second try on A3:J641, one column wider, so a table that also covers
                            // column J is accepted too. If neither range has a style, values stays
                            // empty.
                            tableName = GetPrs.GetTableStyleName(ref doc, "政策目录", "A3:J641");
                            if (tableName["name"] != null && tableName["name"].ToString() != "none")
                            {
                                values.Add("name", true);
                            }
                        };
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get1, CheckPrs.CheckMode.Equal));
                        sp3_1.setDescription("“政策目录”工作表中，数据列区域A3:I641应套用一个表格格式");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(0.5);
                        sp3_1.setWrongInfoTemplet("当前“政策项目”工作表中A3:I641未套用一个表格格式");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string error in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the font size of A4:D8 against "11" with CheckMode.Equal. The
                        // last argument is passed as null. Only this block of cells is read, not
                        // the whole data area.
                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "政策目录", "A4:D8", "11", CheckPrs.CheckMode.Equal, null));
                        sp3_2.setDescription("“政策目录”工作表中，数据列区域A3:I641的字号应设置为9磅");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.5);
                        sp3_2.setWrongInfoTemplet("当前“政策项目”工作表中区域A3:I641未设置文字字号为9磅");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string error in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Wrap text is read only for the sample block F7:I8 of 政策目录.
                        ScorePoint sp3_3 = new ScorePoint("3.3", CheckPrs.CheckCellWrapText(ref user_doc, ref answer_doc, "政策目录", "F7:I8"));
                        sp3_3.setDescription("“政策目录”工作表中，F:I列应设置为自动换行");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(0.5);
                        sp3_3.setWrongInfoTemplet("当前“政策项目”工作表中区域F:I列未设置为自动换行");
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (string error in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // The two true arguments are passed for A3:E3, the header row of columns A
                        // to E; the rows below are not read by this call.
                        ScorePoint sp3_4 = new ScorePoint("3.4", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "政策目录", "A3:E3", CheckPrs.CheckMode.Equal, true, true));
                        sp3_4.setDescription("“政策目录”工作表中，A:E列数据应设为垂直水平均居中对齐");
                        sp3_4.setSolution("");
                        sp3_4.setTotalScore(0.5);
                        sp3_4.setWrongInfoTemplet("当前“政策项目”工作表中区域A:E列未设为垂直水平均居中对齐");
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_4.getResult());
                        totalScore += sp3_4.getUserScore();
                        foreach (string error in sp3_4.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get1 = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 3.5 getter. It reads four font properties of A1 on 政策目录
                            // (colour, bold, name and size, the size call with a null extra
                            // argument) and stores each as its own key, so each property is a
                            // separate entry in the comparison.
                            JObject fontcolor = GetPrs.GetCellFontColor(ref doc, "政策目录", "A1");
                            JObject fbold = GetPrs.GetCellFontBold(ref doc, "政策目录", "A1");
                            JObject fName = GetPrs.GetCellFontName(ref doc, "政策目录", "A1");
                            JObject fontSize = GetPrs.GetCellFontSize(ref doc, "政策目录", "A1", null);
                            values.Add("fontcolor", fontcolor);
                            values.Add("fontSize", fontSize);
                            values.Add("fName", fName);
                            values.Add("fbold", fbold);
                        };
                        ScorePoint sp3_5 = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get1, CheckPrs.CheckMode.Equal));
                        sp3_5.setDescription("“政策目录”工作表中，A1单元格中的标题应应用工作表“代码”中第2行的标题格式");
                        sp3_5.setSolution("");
                        sp3_5.setTotalScore(0.8);
                        sp3_5.setWrongInfoTemplet("当前“政策项目”工作表中A1单元格中的标题应用标题格式错误");
                        sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_5.getResult());
                        totalScore += sp3_5.getUserScore();
                        foreach (string error in sp3_5.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get1 = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 3.6 getter. It reads the merge state of A1:J1, and if any
                            // entry's text is exactly "false" it reads A1:I1 instead. This accepts
                            // a title merged over either nine or ten columns.
                            JObject cellMerged = GetPrs.GetCellMerged(ref doc, "政策目录", "A1:J1");
                            foreach (KeyValuePair<string, JToken> dicValues in cellMerged)
                            {
                                // Reassigning cellMerged does not change the running foreach,
                                // which keeps enumerating the A1:J1 object. A second "false" entry
                                // only repeats the same A1:I1 query.
                                if (dicValues.Value.ToString() == "false")
                                {
                                    cellMerged = GetPrs.GetCellMerged(ref doc, "政策目录", "A1:I1");
                                }
                            }
                            // Alignment of A1 is read regardless of which merge range was kept,
                            // and it is stored next to it under "Alignment".
                            JObject Alignment = GetPrs.GetCellAlignment(ref doc, "政策目录", "A1", true, true);
                            values.Add("CellMerged", cellMerged);
                            values.Add("Alignment", Alignment);
                        };
                        ScorePoint sp3_6 = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get1, CheckPrs.CheckMode.Equal));
                        sp3_6.setDescription("“政策目录”工作表中，A1单元格中的标题应在整个数据列表上方合并居中");
                        sp3_6.setSolution("");
                        sp3_6.setTotalScore(0.5);
                        sp3_6.setWrongInfoTemplet("当前“政策项目”工作表中A1单元格未合并或未居中");
                        sp3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_6.getResult());
                        totalScore += sp3_6.getUserScore();
                        foreach (string error in sp3_6.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Expected values for point 4.1, held in a local JObject named doc. It is
                        // passed to CheckCellTextAndFormatCode as the pairs to look for.
                        JObject doc = new JObject();
                        doc.Add("000", "1");
                        doc.Add("文本","001");
                        // Uses CheckMode.Has over A4:A83, unlike the Equal mode of most other
                        // points.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckCellTextAndFormatCode(ref user_doc, ref answer_doc, "政策目录", "A4:A83", doc, CheckPrs.CheckMode.Has));
                        sp4_1.setDescription("“政策目录”工作表中，“序号”列应输入顺序号1、2、3......，并以数值型的001，002，003......单元格格式显示");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(1.0);
                        sp4_1.setWrongInfoTemplet("当前“政策项目”工作表中“序号”列未设置正确的数字格式");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string error in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Text comparison of C4:C60 with CheckMode.Equal and the flag true. This
                        // point and the two below differ only in column (C, D, E) and id.
                        ScorePoint sp4_2 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录","C4:C60",  CheckPrs.CheckMode.Equal, true));
                        sp4_2.setDescription("“政策目录”工作表中，C4:C641单元格的数值应与参考答案一致");
                        sp4_2.setSolution("。");
                        sp4_2.setTotalScore(1.5);
                        sp4_2.setWrongInfoTemplet("当前“政策项目”工作表中C4:C641单元格的数值与参考答案不一致");
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string error in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Same call as the previous point, moved to column D over rows 4 to 60.
                        ScorePoint sp4_3 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录","D4:D60",  CheckPrs.CheckMode.Equal, true));
                        sp4_3.setDescription("“政策目录”工作表中，D4:D641单元格的数值应与参考答案一致");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(1.5);
                        sp4_3.setWrongInfoTemplet("当前“政策项目”工作表中D4:D641单元格的数值与参考答案不一致");
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (string error in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Same call again for column E over rows 4 to 60, worth 1.5 like the two
                        // before it.
                        ScorePoint sp4_5 = new ScorePoint("5.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录","E4:E60", CheckPrs.CheckMode.Equal, true));
                        sp4_5.setDescription("“政策目录”工作表中，E4:E641单元格的数值应与参考答案一致");
                        sp4_5.setSolution("");
                        sp4_5.setTotalScore(1.5);
                        sp4_5.setWrongInfoTemplet("当前“政策项目”工作表中E4:E641单元格的数值与参考答案不一致");
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_5.getResult());
                        totalScore += sp4_5.getUserScore();
                        foreach (string error in sp4_5.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the header cells F3:H3 as text. A column inserted between F and
                        // G shifts the old G header to H, so all three header cells are compared.
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录","F3:H3", CheckPrs.CheckMode.Equal, true));
                        sp6_1.setDescription("“政策目录”工作表中，F和G列之间应存在一个空白列，列标题为“年份”");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(0.5);
                        sp6_1.setWrongInfoTemplet("当前“政策项目”工作表F和G列之间未插入空白列，或列标题设置错误");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (string error in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares G4:G40 as text with the answer file, for the column whose
                        // header is checked in the previous point.
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录","G4:G40", CheckPrs.CheckMode.Equal, true));
                        sp6_2.setDescription("“政策目录”工作表中，“年份”列单元格的数值应与参考答案一致");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(2);
                        sp6_2.setWrongInfoTemplet("当前“政策项目”工作表“年份”列单元格的数值与参考答案不一致");
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        foreach (string error in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Both column bounds are 7, so a single column is read. Its width must
                        // fall in the 1-to-15 band under CheckMode.Between; for example a width of
                        // 10 passes and 20 does not.
                        ScorePoint sp6_3 = new ScorePoint("6.3", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "政策目录", 7, 7, CheckPrs.CheckMode.Between, 1, 15));
                        sp6_3.setDescription("“政策目录”工作表中，“年份”列应设置自动调整至合适的列宽");
                        sp6_3.setSolution("同上");
                        sp6_3.setTotalScore(0.5);
                        sp6_3.setWrongInfoTemplet("当前“政策项目”工作表中“年份”列未设置自动调整列宽");
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_3.getResult());
                        totalScore += sp6_3.getUserScore();
                        foreach (string error in sp6_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the visibility state of the 说明 sheet between the two files with
                        // CheckMode.Equal.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckSheetState(ref user_doc, ref answer_doc, "说明", CheckPrs.CheckMode.Equal));
                        sp7_1.setDescription("Excel.xlsx中，“说明”工作表应取消隐藏");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(0.5);
                        sp7_1.setWrongInfoTemplet("当前“政策项目”工作表中“说明”工作表未取消隐藏");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string error in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the comment on A1 of 政策目录 with the answer file's comment on the
                        // same cell.
                        ScorePoint sp7_2 = new ScorePoint("7.2", CheckPrs.CheckCellComment(ref user_doc, ref answer_doc, "政策目录", "A1"));
                        sp7_2.setDescription("“政策目录”工作表中，标题行“减免税政策目录及代码”的批注内容应为“说明”工作表中的全部内容");
                        sp7_2.setSolution("");
                        sp7_2.setTotalScore(1);
                        sp7_2.setWrongInfoTemplet("当前“政策项目”工作表中标题“减免税政策目录及代码”未设置批注或批注内容与参考文件不一致");
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_2.getResult());
                        totalScore += sp7_2.getUserScore();
                        foreach (string error in sp7_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the font colour of the comment on A1 of 政策目录 between the two
                        // files.
                        ScorePoint sp7_3 = new ScorePoint("7.3", CheckPrs.CheckCellCommentColor(ref user_doc, ref answer_doc, "政策目录", "A1"));
                        sp7_3.setDescription("“政策目录”工作表中，批注的字体颜色应设置为绿色");
                        sp7_3.setSolution("");
                        sp7_3.setTotalScore(0.5);
                        sp7_3.setWrongInfoTemplet("当前“政策项目”工作表中标题“减免税政策目录及代码”的批注字体颜色未设置为绿色");
                        sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_3.getResult());
                        totalScore += sp7_3.getUserScore();
                        foreach (string error in sp7_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Takes only the sheet name. The comment display state of 政策目录 is compared
                        // as a whole, not for one cell.
                        ScorePoint sp7_4 = new ScorePoint("7.4", CheckPrs.CheckCommentsStatu(ref user_doc, ref answer_doc, "政策目录"));
                        sp7_4.setDescription("“政策目录”工作表中，应设置隐藏标题行批注");
                        sp7_4.setSolution("");
                        sp7_4.setTotalScore(0.5);
                        sp7_4.setWrongInfoTemplet("当前“政策项目”工作表中标题“减免税政策目录及代码”的批注未隐藏");
                        sp7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_4.getResult());
                        totalScore += sp7_4.getUserScore();
                        foreach (string error in sp7_4.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the frozen-pane setup of 政策目录 between the two files with
                        // CheckMode.Equal.
                        ScorePoint sp8_1 = new ScorePoint("8.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "政策目录", CheckPrs.CheckMode.Equal));
                        sp8_1.setDescription("“政策目录”工作表中，第1-3行、第A:E列应设置为在滚动阅读数据时总是可见");
                        sp8_1.setSolution("");
                        sp8_1.setTotalScore(0.8);
                        sp8_1.setWrongInfoTemplet("当前“政策项目”工作表设置窗口视图，保持第1-3行、第A:E列总是可见设置错误");
                        sp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_1.getResult());
                        totalScore += sp8_1.getUserScore();
                        foreach (string error in sp8_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The eleven category sheet names; the same list is repeated in each
                            // of the next five getters, so a renamed category must be changed in
                            // all six places.
                            string[] sheetNames = { "促进区域发展", "促进小微企业发展", "改善民生", "鼓励高新技术", "节能环保", "享受税收协定待遇", "支持金融资本市场", "支持其他各项事业", "支持三农", "支持文化教育体育", "转制升级" };
                            foreach (var sheetName in sheetNames)
                            {
                                // Every name gets a key whether or not the sheet exists, because
                                // the existence result itself is what gets compared.
                                JObject sheetExist = GetPrs.GetSheetExist(ref doc, sheetName);
                                values.Add(sheetName, sheetExist);
                            }

                        };

                        ScorePoint sp9_1 = new ScorePoint("9.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp9_1.setDescription("Excel.xlsx中，应分别以减免政策大类的各个类名名称作为工作表的表名");
                        sp9_1.setSolution("见解析");
                        sp9_1.setTotalScore(1);
                        sp9_1.setWrongInfoTemplet("当前Excel.xlsx中，未分别以减免政策大类的各个类名名称作为工作表的表名");
                        sp9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_1.getResult());
                        totalScore += sp9_1.getUserScore();
                        foreach (string error in sp9_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string[] sheetNames = { "促进区域发展", "促进小微企业发展", "改善民生", "鼓励高新技术", "节能环保", "享受税收协定待遇", "支持金融资本市场", "支持其他各项事业", "支持三农", "支持文化教育体育", "转制升级" };
                            foreach (var sheetName in sheetNames)
                            {
                                // A missing sheet gives a null part and no key, so an absent sheet
                                // shows as a missing key in the comparison.
                                var workSheetPart = Common.GetWorksheetPart(ref doc, sheetName);
                                if (workSheetPart != null)
                                {
                                    foreach (PivotTablePart pivotTablePart in workSheetPart.PivotTableParts)
                                    {
                                        // The test is a substring match on the pivot table's
                                        // location text. A reference such as A3:L25 passes, and so
                                        // does any other reference whose text contains A3.
                                        if (pivotTablePart.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                        {
                                            // If a sheet held two pivot tables whose locations
                                            // both match, the second Add would repeat the sheet
                                            // name, which JObject.Add rejects with an exception;
                                            // the point would then end in its catch.
                                            values.Add(sheetName, true);
                                        }
                                    }
                                }
                            }
                        };

                        ScorePoint sp9_2 = new ScorePoint("9.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp9_2.setDescription("Excel.xlsx中，每张数据透视表的数据均应自A3单元格开始");
                        sp9_2.setSolution("见解析");
                        sp9_2.setTotalScore(0.5);
                        sp9_2.setWrongInfoTemplet("当前Excel.xlsx中，未找到以减免政策大类的各个类名名称的工作表或数据透视表未自A3开始");
                        sp9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_2.getResult());
                        totalScore += sp9_2.getUserScore();
                        foreach (string error in sp9_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string[] sheetNames = { "促进区域发展", "促进小微企业发展", "改善民生", "鼓励高新技术", "节能环保", "享受税收协定待遇", "支持金融资本市场", "支持其他各项事业", "支持三农", "支持文化教育体育", "转制升级" };
                            foreach (var sheetName in sheetNames)
                            {
                                var workSheetPart = Common.GetWorksheetPart(ref doc, sheetName);
                                if (workSheetPart != null)
                                {
                                    foreach (PivotTablePart pivotTablePart in workSheetPart.PivotTableParts)
                                    {
                                        DocumentFormat.OpenXml.Spreadsheet.PivotTableDefinition pivotTableCache = pivotTablePart.PivotTableDefinition;
                                        // Reads B4:J4 once for every pivot table part on the sheet
                                        // and stores it under the sheet name, so the values
                                        // compared are the cells themselves, not data taken from
                                        // the pivot definition.
                                        JObject cellValue = GetPrs.GetCellValue(ref doc, sheetName, "B4:J4",true);
                                        values.Add(sheetName, cellValue);
                                    }
                                }
                            }
                        };

                        ScorePoint sp9_3 = new ScorePoint("9.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp9_3.setDescription("Excel.xlsx中，各个数据透视表中应包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量");
                        sp9_3.setSolution("见解析");
                        sp9_3.setTotalScore(3.5);
                        sp9_3.setWrongInfoTemplet("当前Excel.xlsx中，各个数据透视表中未包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量");
                        sp9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_3.getResult());
                        totalScore += sp9_3.getUserScore();
                        foreach (string error in sp9_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string[] sheetNames = { "促进区域发展", "促进小微企业发展", "改善民生", "鼓励高新技术", "节能环保", "享受税收协定待遇", "支持金融资本市场", "支持其他各项事业", "支持三农", "支持文化教育体育", "转制升级" };
                            foreach (var sheetName in sheetNames)
                            {
                                var workSheetPart = Common.GetWorksheetPart(ref doc, sheetName);
                                if (workSheetPart != null)
                                {
                                    foreach (PivotTablePart pivotTablePart in workSheetPart.PivotTableParts)
                                    {
                                        DocumentFormat.OpenXml.Spreadsheet.PivotTableDefinition pivotTableCache = pivotTablePart.PivotTableDefinition;
                                        // Point 9.2.2 getter. It reads column A4:A48 and finds the
                                        // entry that comes right after the last cell whose text is
                                        // 增值税. If that entry is 营业税 or 消费税, the sheet gets a key.
                                        JObject cellValue = GetPrs.GetCellValue(ref doc, sheetName, "A4:A48", true);
                                        int i = 0;
                                        //第n行为-的值判断  第n行 为标头，第n+1为 值
                                        string changzengshuihouheName = "";
                                        foreach (var dicValues in cellValue)
                                        {
                                            // The capture test runs before the 增值税 test, so the
                                            // flag set by one entry is used by the next. For
                                            // example, 增值税, 营业税 sets i on the first pass and
                                            // captures 营业税 on the second, then resets i.
                                            if (i == 1)
                                            {
                                                changzengshuihouheName = dicValues.Value.ToString();
                                                i = 0;
                                            }
                                            if (dicValues.Value.ToString() == "增值税")
                                            {
                                                i = 1;
                                            }
                                        }
                                        // If 增值税 never appears, or is the last entry read, the
                                        // captured name stays empty and the sheet gets no key.
                                        if (changzengshuihouheName == "营业税" || changzengshuihouheName == "消费税")
                                        {
                                            values.Add(sheetName, true);
                                        }
                                    }
                                }
                            }
                        };

                        ScorePoint sp9_5 = new ScorePoint("9.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp9_5.setDescription("Excel.xlsx中，各个数据透视表中的“增值税”下细类应折叠");
                        sp9_5.setSolution("见解析");
                        sp9_5.setTotalScore(0.5);
                        sp9_5.setWrongInfoTemplet("当前Excel.xlsx中，各个数据透视表中的“增值税”下细类未折叠");
                        sp9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_5.getResult());
                        totalScore += sp9_5.getUserScore();
                        foreach (string error in sp9_5.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.5异常(" + e.Message + ")");
                    }


                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string[] sheetNames = { "促进区域发展", "促进小微企业发展", "改善民生", "鼓励高新技术", "节能环保", "享受税收协定待遇", "支持金融资本市场", "支持其他各项事业", "支持三农", "支持文化教育体育", "转制升级" };
                            foreach (var sheetName in sheetNames)
                            {
                                var workSheetPart = Common.GetWorksheetPart(ref doc, sheetName);
                                if (workSheetPart != null)
                                {
                                    foreach (PivotTablePart pivotTablePart in workSheetPart.PivotTableParts)
                                    {
                                        DocumentFormat.OpenXml.Spreadsheet.PivotTableDefinition pivotTableCache = pivotTablePart.PivotTableDefinition;
                                        // Only B5 is compared per sheet, read once for each pivot
                                        // table part on it.
                                        JObject cellValue = GetPrs.GetCellValue(ref doc, sheetName, "B5", true);
                                        values.Add(sheetName, cellValue);
                                    }
                                }
                            }
                        };

                        ScorePoint sp9_13 = new ScorePoint("9.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp9_13.setDescription("Excel.xlsx中，应按“代码”工作表中“对应的收入种类”所示顺序对透视表进行排序");
                        sp9_13.setSolution("见解析");
                        sp9_13.setTotalScore(1);
                        sp9_13.setWrongInfoTemplet("当前Excel.xlsx中，未按“代码”工作表中“对应的收入种类”所示顺序对透视表进行排序");
                        sp9_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_13.getResult());
                        totalScore += sp9_13.getUserScore();
                        foreach (string error in sp9_13.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.6异常(" + e.Message + ")");
                    }


                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string[] sheetNames = { "促进区域发展", "促进小微企业发展", "改善民生", "鼓励高新技术", "节能环保", "享受税收协定待遇", "支持金融资本市场", "支持其他各项事业", "支持三农", "支持文化教育体育", "转制升级" };
                            foreach (var sheetName in sheetNames)
                            {
                                var workSheetPart = Common.GetWorksheetPart(ref doc, sheetName);
                                if (workSheetPart != null)
                                {
                                    foreach (PivotTablePart pivotTablePart in workSheetPart.PivotTableParts)
                                    {
                                        DocumentFormat.OpenXml.Spreadsheet.PivotTableDefinition pivotTableCache = pivotTablePart.PivotTableDefinition;
                                        // Header cells A3:B3 and the first row label A4 are stored
                                        // under the sheet name with suffix "1" and "2", so both
                                        // can be compared for the same sheet without a key clash.
                                        JObject cellValue1 = GetPrs.GetCellValue(ref doc, sheetName, "A3:B3", true);
                                        values.Add(sheetName+"1", cellValue1);

                                        JObject cellValue2 = GetPrs.GetCellValue(ref doc, sheetName, "A4", true);
                                        values.Add(sheetName+"2", cellValue2);
                                    }
                                }
                            }
                        };

                        ScorePoint sp9_12 = new ScorePoint("9.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp9_12.setTotalScore(0.5);
                        sp9_12.setDescription("Excel.xlsx中，应根据“数据透视示例1.png”修改行列标签名称");
                        sp9_12.setSolution("见解析");
                        sp9_12.setWrongInfoTemplet("当前Excel.xlsx中，未根据“数据透视示例1.png”修改行列标签名称");
                        sp9_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp9_12.getResult());
                        totalScore += sp9_12.getUserScore();
                        foreach (string error in sp9_12.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.7异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Existence test only; where the pivot table sits on this sheet is covered
                        // by the next point.
                        ScorePoint sp10_1 = new ScorePoint("10.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "数据透视总表"));
                        sp10_1.setDescription("Excel.xlsx中，应存在名为“数据透视总表”的工作表");
                        sp10_1.setSolution("见解析");
                        sp10_1.setTotalScore(1);
                        sp10_1.setWrongInfoTemplet("当前未找到“数据透视总表”的工作表");
                        sp10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_1.getResult());
                        totalScore += sp10_1.getUserScore();
                        foreach (string error in sp10_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // A one-element list keeps the loop shape of the category getters. The
                            // single key "PivotTablePart" is added when a pivot location's text
                            // contains A3.
                            string[] sheetNames = { "数据透视总表"};
                            foreach (var sheetName in sheetNames)
                            {
                                var workSheetPart = Common.GetWorksheetPart(ref doc, sheetName);
                                if (workSheetPart != null)
                                {
                                    foreach (PivotTablePart pivotTablePart in workSheetPart.PivotTableParts)
                                    {
                                        if (pivotTablePart.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                        {
                                            values.Add("PivotTablePart" , true);
                                        }
                                    }
                                }
                            }
                        };

                        ScorePoint sp10_2 = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp10_2.setDescription("“数据透视总表”中，数据透视表应位于A3单元格");
                        sp10_2.setSolution("同上");
                        sp10_2.setTotalScore(0.5);
                        sp10_2.setWrongInfoTemplet("当前未找到“数据透视总表”或该表的数据透视表未位于A3单元格");
                        sp10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_2.getResult());
                        totalScore += sp10_2.getUserScore();
                        foreach (string error in sp10_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 10.3 getter. It gathers the non-empty cells of B4:K4 into a
                            // list, sorts them, and writes them under keys "0", "1", ... in sorted
                            // order, so the comparison sees which values are present but not their
                            // column order.
                            System.Collections.ArrayList mylist = new System.Collections.ArrayList();
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "数据透视总表", "B4:K4", true);
                            foreach (var dicValues in cellValue)
                            {
                                if (dicValues.Value.ToString() != "")
                                {
                                    string value = dicValues.Value.ToString();
                                    mylist.Add(value);
                                }
                            }
                            // Sorted ascending with the ArrayList default comparer. For example,
                            // cells 2015, 2006 and 2010 become 2006, 2010, 2015, stored as
                            // "0":2006, "1":2010, "2":2015.
                            mylist.Sort();


                            int i = 0;
                            foreach (string s in mylist)
                            {
                                values.Add((i++).ToString(), s);
                            }
                        };

                        ScorePoint sp10_3 = new ScorePoint("10.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp10_3.setDescription("“数据透视总表”中，应列示2006~2015(含)十年间按“收入种类”划分的减免政策数量");
                        sp10_3.setSolution("见解析");
                        sp10_3.setTotalScore(1);
                        sp10_3.setWrongInfoTemplet("当前未找到“数据透视总表”或未列示2006~2015(含)十年间按“收入种类”划分的减免政策数量");
                        sp10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_3.getResult());
                        totalScore += sp10_3.getUserScore();
                        foreach (string error in sp10_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Unlike point 10.3, B4:L4 is compared cell by cell, so the same years in
                        // a different order fail here.
                        ScorePoint sp10_4 = new ScorePoint("10.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视总表", "B4:L4", CheckPrs.CheckMode.Equal, true));
                        sp10_4.setDescription("“数据透视总表”中，年份应自左向右从高到低排序");
                        sp10_4.setSolution("见解析");
                        sp10_4.setTotalScore(0.8);
                        sp10_4.setWrongInfoTemplet("当前未找到“数据透视总表”或年份排序错误");
                        sp10_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_4.getResult());
                        totalScore += sp10_4.getUserScore();
                        foreach (string error in sp10_4.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the L4:L22 column as text, so both the values and their
                        // top-to-bottom order must match the answer file.
                        ScorePoint sp10_5 = new ScorePoint("10.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视总表", "L4:L22", CheckPrs.CheckMode.Equal, true));
                        sp10_5.setDescription("“数据透视总表”中，政策数量应按“总计”列自上而下由高到低排序，且只显示数量总计前10的收入种类");
                        sp10_5.setSolution("见解析");
                        sp10_5.setTotalScore(1);
                        sp10_5.setWrongInfoTemplet("当前未找到“数据透视总表”数据透视表或数据透视表的“总计”列不是按降序排序");
                        sp10_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_5.getResult());
                        totalScore += sp10_5.getUserScore();
                        foreach (string error in sp10_5.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        GetPrs.Func get = (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {

                            // Point 10.6 getter. It stores the type of chart 1 on 数据透视总表, then
                            // adds "Source" only when that chart's pivot source names a pivot
                            // table on this sheet.
                            JObject iChartType = GetPrs.GetChartType(ref doc, "数据透视总表", 1);
                            values.Add("type", iChartType);

                            // A sheet without a drawings part has no chart, so "Source" is never
                            // added and only "type" is compared.
                            var workSheetPart = Common.GetWorksheet(ref doc, "数据透视总表");
                            if (workSheetPart != null && (workSheetPart.WorksheetPart.DrawingsPart != null))
                            {
                                ChartPart chartPart = Common.GetChartPart(workSheetPart, 1);
                                if (chartPart != null)
                                {
                                    // Any is checked before First, which would throw
                                    // InvalidOperationException on a chart with no pivot source.
                                    if (chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PivotSource>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.PivotSource pivotSource = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PivotSource>().First();
                                        // Writes the pivot table name to the console before
                                        // testing it.
                                        Console.WriteLine(pivotSource.PivotTableName.InnerText);
                                        // Substring test on the pivot source name. The workbook
                                        // file name in brackets is part of the text being matched.
                                        if (pivotSource.PivotTableName.InnerText.Contains("[Excel.xlsx]数据透视总表!"))
                                        {
                                            values.Add("Source", true);
                                        }
                                    }
                                }
                            }
                        };

                        ScorePoint sp10_6 = new ScorePoint("10.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get, CheckPrs.CheckMode.Equal));
                        sp10_6.setDescription("“数据透视总表”中，应存在一个数据透视图");
                        sp10_6.setSolution("同上");
                        sp10_6.setTotalScore(2);
                        sp10_6.setWrongInfoTemplet("当前“数据透视总表”中数据透视图错误");
                        sp10_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp10_6.getResult());
                        totalScore += sp10_6.getUserScore();
                        foreach (string error in sp10_6.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.7异常!(" + e.Message + ")");
                    }
                    //关闭答案
                    answer_doc.Close();
                    // Cleared after Close so the field goes back to its "not opened" state.
                    answer_doc = null;
                }
                //关闭用户
                user_doc.Close();
                // The user document is closed whether or not the answer file opened, because this
                // Close sits outside the answer block.
                user_doc = null;
            }

            // The "data" key appears only when at least one point reached result.Add.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // "Count" is the number of entries in result, which can be lower than 33 when points
            // end in their catch blocks.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // "Score" and "Style" are added unconditionally, so even a run where neither file
            // opened returns a score of 0 with the "Table" style.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
