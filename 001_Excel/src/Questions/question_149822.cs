/*
 * Grades three workbooks, Excel1, Excel2 and Excel3, by opening a user copy and an answer copy of
 * each from fixed file names and running a fixed list of score points on each pair. For each
 * workbook, Check opens the user file first. It opens the answer file only when the user file
 * opened, and runs that workbook's score points only when both are open. Each score point is built
 * from a CheckPrs comparison and runs in its own try block, so one that throws is recorded as a
 * message and the rest still run. Every score point adds its result to data, its score to
 * totalScore and its messages to wrongInfo. At the end Check packs these shared fields into
 * results and returns it.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;


namespace Excel.Questions
{
    /// <summary>
    /// Grading class whose fields act as accumulators shared by every score point in Check. Nothing
    /// resets them, so they keep whatever earlier Check calls on the same instance added.
    /// </summary>
    class question_149822
    {
        /// <summary>
        /// JSON returned by Check; keys are added to it only at the very end of the method.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point that finished without throwing, taken from getResult.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects every message yielded by Common.OpenDoc, for both the user and the answer opens
        /// of all three workbooks.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds both the messages from ScorePoint.getWrongInfo and the "评分点x.y异常(...)" strings
        /// built from caught exceptions.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over completed score points. The setTotalScore values in Check add
        /// up to 100: 25 for Excel1 (10+10+5), 50 for Excel2 (5+5+5+5+10+10+10) and 25 for Excel3
        /// (5+10+5+5).
        /// </summary>
        double totalScore = 0;

        // 文件名、素材文件名与答案文件名
        const String user_file1 = "Excel1.xlsx";
        const String source_file1 = "Excel素材.xlsx";
        const String answer_file1 = "Excel1.xlsx";
        /// <summary>
        /// Set by Common.OpenDoc through ref parameters. Check closes each one and sets it back to
        /// null once its workbook's score points have run.
        /// </summary>
        SpreadsheetDocument user_doc1, source_doc1, answer_doc1;



        // 文件名、素材文件名与答案文件名
        const String user_file2 = "Excel2.xlsx";
        const String source_file2 = "Excel2素材.xlsx";
        const String answer_file2 = "Excel2.xlsx";
        SpreadsheetDocument user_doc2, source_doc2, answer_doc2;

        // 文件名、素材文件名与答案文件名
        const String user_file3 = "Excel3.xlsx";
        const String source_file3 = "Excel3素材.xlsx";
        const String answer_file3 = "Excel3.xlsx";
        SpreadsheetDocument user_doc3, source_doc3, answer_doc3;


        /// <summary>
        /// Returns the fixed string "available" on every call; it reads no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The user and answer paths are passed to Common.OpenDoc together with the fixed file
        /// names above. The three workbook sections run in order, and each is skipped on its own
        /// when its documents fail to open.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc yields error strings and assigns user_doc1 through ref. A null user_doc1
            // after the call means the whole Excel1 section is skipped, and its answer file is
            // never opened.
            foreach (String error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
                openDocErrors.Add(error);
            if (user_doc1 != null)
            {
                // The answer file is opened only after the user file succeeded. If it fails, the
                // user document is still closed below.
                foreach (String error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                    openDocErrors.Add(error);
                if (answer_doc1 != null)
                {
                    //评分点1.1
                    try
                    {
                        // The lambda records one boolean in values for whichever document it is
                        // given. Comparing the user and answer values under CheckMode.Equal is
                        // left to CheckPrs.CheckCustomProperties.
                        ScorePoint sp1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, 
                            (ref SpreadsheetDocument doc,ref JObject values) =>
                            {
                                JObject data1=GetPrs.GetTableNameNoRefer(ref doc, "初三学生档案");
                                // The null test on the key comes before ToString, so a sheet with
                                // no table stores false instead of throwing. A table counts only
                                // when its name is exactly "档案".
                                if (data1["tableName"]!=null&&data1["tableName"].ToString()== "档案")
                                {
                                    values.Add("tableName", true);
                                }else
                                {
                                    values.Add("tableName", false);
                                }
                            }
                            , CheckPrs.CheckMode.Equal)); ;
                        sp1_1.setDescription("Excel1.xlsx中，“初三学生档案”工作表中应创建一个名为“档案”工作表");
                        sp1_1.setSolution("同上。");
                        sp1_1.setTotalScore(10);
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet("当前在“初三学生档案”表中未找到名为“档案”的表");

                        // Same three steps in every score point: store the result, add the score,
                        // and copy any wrong-info messages.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (String error in sp1_1.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        // An exception anywhere in this block, including inside the lambda, lands
                        // here. This score point then adds nothing to data or totalScore.
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    } //评分点1.1

                    //评分点1.2
                    try
                    {
                        // Checks the range covered by the table on "初三学生档案". It reads the same
                        // GetTableNameNoRefer result as 1.1 but uses its TableReference entry.
                        ScorePoint sp1_2 = new ScorePoint("1.2",
                             CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, 
                             (ref SpreadsheetDocument doc,ref JObject values) =>
                            {
                                JObject data1=GetPrs.GetTableNameNoRefer(ref doc, "初三学生档案");
                                if(data1!=null)
                                {
                                    if(data1["TableReference"]!=null)
                                    {
                                        // Two ranges are accepted: "A1:G56" and "A1:G57". For
                                        // example, a table over "A1:G55" stores false.
                                        if (data1["TableReference"].ToString()== "A1:G56"|| data1["TableReference"].ToString() == "A1:G57")
                                        {
                                        values.Add("TableReference", true);
                                        }
                                    else
                                    {
                                        values.Add("TableReference", false);
                                    }

                                   }
                                }else
                                {
                                    // A null result from GetTableNameNoRefer also stores false.
                                    // When data1 exists but has no TableReference entry, values
                                    // gets no key at all.
                                    values.Add("TableReference", false);
                                }
                            },
                             CheckPrs.CheckMode.Equal)); ;
                        sp1_2.setDescription("Excel1.xlsx中，插入的“档案”工作表应包含数据区域A1:G56");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(10);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_2.setWrongInfoTemplet("当前插入的“档案”工作表应未包含数据区域A1:G56");

                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (String error in sp1_2.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    } //评分点1.2

                    //评分点1.3
                    try
                    {
                        ScorePoint sp1_3 = new ScorePoint("1.3",
                             CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, 
                             (ref SpreadsheetDocument doc,ref JObject values) =>
                            {
                                JObject data1=GetPrs.GetTableNameNoRefer(ref doc, "初三学生档案");
                                // A1 is read in addition to the table lookup. A table plus a
                                // header cell reading "学号" is what this score point takes as
                                // "表包含标题".
                                JObject data2=GetPrs.GetCellValue(ref doc, "初三学生档案", "A1", true);
                                // The table must exist (tableName present) before A1 is compared.
                                // Without a table the result is false whatever A1 holds.
                                if (data1["tableName"]!=null)
                                {
                                    if (data2["A1"].ToString() == "学号")
                                    {
                                    values.Add("title", true);
                                    }
                                    else
                                    {
                                    values.Add("title", false);
                                    }
                                   
                                }
                                else
                                {
                                    values.Add("title", false);
                                }
                            },
                             CheckPrs.CheckMode.Equal)); ;
                        sp1_3.setDescription("Excel1.xlsx中，插入的“档案”工作表应设置为“表包含标题”");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(5);
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_3.setWrongInfoTemplet("当前未找到“档案”工作表或该表未设置为“表包含标题”");

                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (String error in sp1_3.getWrongInfo())
                            wrongInfo.Add(error);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常(" + e.Message + ")");
                    } //评分点1.3
                    // The answer document is closed before the user document, and both fields are
                    // set to null so they hold no closed package.
                    answer_doc1.Close();
                    answer_doc1 = null;

                }
                user_doc1.Close();
                user_doc1 = null;

            }
            foreach (String error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
                openDocErrors.Add(error);
            if (user_doc2 != null)
            {
                foreach (String error in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                    openDocErrors.Add(error);
                if (answer_doc2 != null)
                {
                    //评分点2.1
                    try
                    {
                        // Compares the "标题 1" cell style on sheet "名单" for its font name only. The
                        // expected value comes from the answer document.
                        ScorePoint sp2_1 = new ScorePoint("2.1",
                             CheckPrs.CheckSheetTitleStyleValue(ref user_doc2, ref answer_doc2, "名单", "标题 1", Titlestyle.Font_fontName));
                        sp2_1.setDescription("Excel2.xlsx中，“名单”工作表内“标题1”应将字体修改为“微软雅黑”");
                        sp2_1.setSolution(" ");
                        sp2_1.setTotalScore(5);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("Excel2.xlsx中，“名单”工作表内“标题1”未将字体修改为“微软雅黑”");
                        // Reads the user's side of the comparison to choose a more specific
                        // message: "宋体" gives the "not changed" text, and any other font name is
                        // quoted in the message.
                        JObject user2_1 = sp2_1.getUserData();
                        if(user2_1["Font-fontName "]!=null&&user2_1["Font-fontName "].ToString()== "宋体")
                        {
                        sp2_1.setWrongInfoTemplet("当前未对“名单”工作表内“标题1”的字体做出修改");
                        }
                        else
                        {
                        sp2_1.setWrongInfoTemplet("当前“名单”工作表内“标题1”的字体为" + user2_1["Font-fontName "].ToString());
                            
                        }

                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (String error in sp2_1.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    } //评分点2.1
                    //评分点2.2
                    try
                    {
                        ScorePoint sp2_2 = new ScorePoint("2.2",
                             CheckPrs.CheckSheetTitleStyleValue(ref user_doc2, ref answer_doc2, "名单", "标题 1", Titlestyle.Font_sz));
                        sp2_2.setDescription("Excel2.xlsx中，“名单”工作表内“标题1”应将字号修改为“14磅”");
                        sp2_2.setSolution(" ");
                        sp2_2.setTotalScore(5);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("当前“名单”工作表内“标题1”未将字号修改为“14磅”");
                        JObject user2_1 = sp2_2.getUserData();
                        // A size of "15" gets the "not changed" message. Any other size is quoted,
                        // e.g. "12" gives "...字号为12".
                        if (user2_1["Font-sz"]!=null&&user2_1["Font-sz"].ToString()=="15" )
                        {
                            sp2_2.setWrongInfoTemplet("当前未对“名单”工作表内“标题1”的字号做出修改");
                        }
                        else
                        {
                            sp2_2.setWrongInfoTemplet("当前“名单”工作表内“标题1”的字号为" + user2_1["Font-sz"].ToString());

                        }

                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (String error in sp2_2.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    } //评分点2.2
                    //评分点2.3
                    try
                    {
                        ScorePoint sp2_3 = new ScorePoint("2.3",
                             CheckPrs.CheckSheetTitleStyleValue(ref user_doc2, ref answer_doc2, "名单", "标题 1", Titlestyle.Bold));
                        sp2_3.setDescription("Excel2.xlsx中，“名单”工作表内“标题1”字体应不加粗");
                        sp2_3.setSolution(" ");
                        sp2_3.setTotalScore(5);
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_3.setWrongInfoTemplet("当前“名单”工作表内“标题1”字体加粗");

                        data.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (String error in sp2_3.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    } //评分点2.3
                    //评分点2.4
                    try
                    {
                        ScorePoint sp2_5 = new ScorePoint("2.4",
                             CheckPrs.CheckSheetTitleStyleValue(ref user_doc2, ref answer_doc2, "名单", "标题 1", Titlestyle.Horizontal));
                        sp2_5.setDescription("Excel2.xlsx中，“名单”工作表内“标题1”对齐方式应设置“水平对齐”为“跨列居中”");
                        sp2_5.setSolution(" ");
                        sp2_5.setTotalScore(5);
                        sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_5.setWrongInfoTemplet("当前“名单”工作表内“标题1”对齐方式设置错误");

                        data.Add(sp2_5.getResult());
                        totalScore += sp2_5.getUserScore();
                        foreach (String error in sp2_5.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    } //评分点2.4
                    //评分点2.5
                    try
                    {
                        ScorePoint sp2_6 = new ScorePoint("2.5",
                             CheckPrs.CheckCellStyleName(ref user_doc2, ref answer_doc2, "名单", "A1:L1",  CheckPrs.CheckMode.Equal));
                        sp2_6.setDescription("Excel2.xlsx中，“名单”工作表中第1行应用自定义的“标题1”样式");
                        sp2_6.setSolution("步骤2：选中A1:L1单元格区域，切换到“开始”选项卡，单击“样式”组中的“单元格样式”按钮，在下拉列表中，选择“标题1”样式。");
                        sp2_6.setTotalScore(10);
                        sp2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_6.setWrongInfoTemplet("当前“名单”工作表标题行的样式名称未设置为“标题 1”");

                        data.Add(sp2_6.getResult());
                        totalScore += sp2_6.getUserScore();
                        foreach (String error in sp2_6.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    } //评分点2.5
                    //评分点2.6
                    try
                    {
                        ScorePoint sp2_7 = new ScorePoint("2.6",
                            CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, 
                                                               (ref SpreadsheetDocument doc, ref JObject values) =>
                                                               {
                                                             // Reads fill for A3 and A4 as a fallback signal.
                                                             // Those fills are printed to the console before the
                                                             // table lookup.
                                                             JObject cellValue1 = GetPrs.GetCellFill(ref doc, "名单", "A3:A4");

                                                                  Console.WriteLine(cellValue1);
                                                                   JObject data1 = GetPrs.GetTableNameNoRefer(ref doc, "名单");
                                                                    // A defined table on "名单" passes at once (the else
                                                                    // branch). Only when there is no table is the fill
                                                                    // used.
                                                                    if(data1["tableName"]==null)
                                                                    {
                                                                        if(cellValue1!=null)
                                                                        {                    
                                                             // Either cell having a fill other than "none" counts
                                                             // as a table format. For example, A3 "none" and A4
                                                             // filled gives true, and both "none" gives false.
                                                             if (cellValue1["A3"].ToString() != "none"||cellValue1["A4"].ToString()!= "none")
                                                             {
                                                              values.Add("table", true);
                                                             }
                                                             else
                                                             {
                                                             values.Add("table", false);
                                                             }                       
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                    values.Add("table", true);
                                                                    }
                                                               }
                                        , CheckPrs.CheckMode.Equal)); ;
                        sp2_7.setDescription("Excel2.xlsx中，“名单”工作表的整个数据区域应套用一种表格格式");
                        sp2_7.setSolution("");
                        sp2_7.setTotalScore(10);
                        sp2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_7.setWrongInfoTemplet("当前“名单”工作表未套用表格样式");

                        data.Add(sp2_7.getResult());
                        totalScore += sp2_7.getUserScore();
                        foreach (String error in sp2_7.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    } //评分点2.6
                    //评分点2.7
                    try
                    {
                        ScorePoint sp2_8 = new ScorePoint("2.7",
                            CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // An AutoFilter element anywhere under the worksheet means
                                // filtering is still on. FirstOrDefault returns null when there is
                                // none, which stores autoFilter as true.
                                if (Common.GetWorksheet(ref doc, "名单").Descendants<AutoFilter>().FirstOrDefault()==null)
                                {
                                    values.Add("autoFilter", true);
                                 }
                                else
                                {
                                    values.Add("autoFilter", false);
                                 }
                                // Rows 3, 5 and 6 (columns A to D) are sampled. Leftover fill on
                                // them is taken as the sign that the table formatting stayed after
                                // conversion.
                                JObject cellValue1=GetPrs.GetCellFill(ref doc, "名单", "A5:D5");
                                JObject cellValue2=GetPrs.GetCellFill(ref doc, "名单", "A6:D6");
                                JObject cellValue3 = GetPrs.GetCellFill(ref doc, "名单", "A3:D3");
                                // Acts as a flag. Each break leaves only its own loop, so the
                                // later loops still run but can only set it to 1 again.
                                int number1 = 0;
                                foreach(var cell in cellValue1)
                                {
                                    if(cell.Value.ToString()!= "none")
                                    {
                                        number1 = 1;
                                        break;
                                    }
                                }
                                foreach (var cell in cellValue2)
                                {
                                    if (cell.Value.ToString() != "none")
                                    {
                                        number1 = 1;
                                        break;
                                    }
                                }
                                foreach (var cell in cellValue3)
                                {
                                    if (cell.Value.ToString() != "none")
                                    {
                                        number1 = 1;
                                        break;
                                    }
                                }
                                // change is true when any sampled cell had a fill other than
                                // "none". If all twelve cells are "none", it is false.
                                if(number1==1)
                                {
                                    values.Add("change", true);
                                }else
                                {
                                    values.Add("change", false);
                                }
                            }
                                        , CheckPrs.CheckMode.Equal)); ;
                        sp2_8.setDescription("Excel2.xlsx中，“名单”工作表的整个数据区域应转换为普通区域且取消筛选");
                        sp2_8.setSolution("");
                        sp2_8.setTotalScore(10);
                        sp2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_8.setWrongInfoTemplet("当前“名单”工作表未将其转换为普通区域或未取消筛选");

                        data.Add(sp2_8.getResult());
                        totalScore += sp2_8.getUserScore();
                        foreach (String error in sp2_8.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    } //评分点2.7
                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;

            }

            foreach (String error in Common.OpenDoc(user_file_path, user_file3, ref user_doc3))
                openDocErrors.Add(error);
            if (user_doc3 != null)
            {
                foreach (String error in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3))
                    openDocErrors.Add(error);
                if (answer_doc3 != null)
                {
                    //评分点3.1
                    try
                    {
                        // Compares the tab colour of "成绩单" between user and answer. The argument 1
                        // is passed through to CheckPrs as it stands.
                        ScorePoint sp3_1 = new ScorePoint("3.1",
                             CheckPrs.CheckTabColor(ref user_doc3, ref answer_doc3, "成绩单",1, CheckPrs.CheckMode.Equal));
                        sp3_1.setDescription("Excel3.xlsx中，“成绩单”工作表标签颜色应设置为“标准红色”");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(5);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_1.setWrongInfoTemplet("当前“成绩单”工作表的标签未设置为“标准红色”。");

                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (String error in sp3_1.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    } //评分点3.1
                    //评分点3.2
                    try
                    {
                        ScorePoint sp3_2 = new ScorePoint("3.2",
                            CheckPrs.CheckCustomProperties(ref user_doc3, ref answer_doc3,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Two signals are read up front: B3's border description and the
                                // table style name for B2:M336. The border is consulted only when
                                // no table style is found.
                                JObject borderValue = GetPrs.GetCellBorderStyle(ref doc, "成绩单", "B3", false);
                                JObject styleValue = GetPrs.GetTableStyleName(ref doc, "成绩单", "B2:M336");
                                // A table style name other than "none" decides the result by
                                // itself, and only "TableStyleLight16" passes.
                                if (styleValue["name"].ToString() != "none")
                                {
                                    if (styleValue["name"] != null && styleValue["name"].ToString() == "TableStyleLight16")
                                    {
                                        values.Add("table16", true);
                                    }
                                    else
                                    {
                                        values.Add("table16", false);
                                    }
                                }
                                else if (borderValue != null)
                                {
                                    // With no table style, B3's border description must match this
                                    // exact string. Any other border string stores false.
                                    if (borderValue["B3"] != null && borderValue["B3"].ToString() == "thin4|none|medium4|none")
                                    {
                                        values.Add("table16", true);
                                    }
                                    else
                                    {
                                        values.Add("table16", false);
                                    }
                                }
                            },
                            CheckPrs.CheckMode.Equal));
                        sp3_2.setDescription("Excel3.xlsx中，“成绩单”工作表数据区域应套用“表样式浅色16”的表格格式");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(10);
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_2.setWrongInfoTemplet("当前“成绩单”工作表数据区域未套用“表样式浅色16”的表格格式");

                        data.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (String error in sp3_2.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    } //评分点3.2
                    //评分点3.3
                    try
                    {
                        ScorePoint sp3_3 = new ScorePoint("3.3",
                             CheckPrs.CheckCustomProperties(ref user_doc3, ref answer_doc3,
                             (ref SpreadsheetDocument doc, ref JObject values) =>
                             {
                                 // Three readings are taken: the sheet's fill count, B2's bold
                                 // state and the table's row-stripe flag for B2:M336.
                                 JObject fillNumValue = GetPrs.GetCellFillNum(ref doc, "成绩单");
                                 JObject boldValue = GetPrs.GetCellFontBold(ref doc, "成绩单", "B2");
                                 JObject stripesValue = GetPrs.GetTableRowStripes(ref doc, "成绩单", "B2:M336");
                                 // A table with a showRowStripes attribute decides first, and
                                 // passes only when it is "0".
                                 if (stripesValue["showRowStripes"] != null)
                                 {
                                     if (stripesValue["showRowStripes"].ToString() == "0")
                                     {
                                         values.Add("RowStripes", true);
                                     }
                                     else
                                     {
                                         values.Add("RowStripes", false);
                                     }
                                 }
                                 else if (boldValue["B2"] != null && boldValue["B2"].ToString() == "bold")
                                 {
                                     if (fillNumValue["fillNum"] != null && fillNumValue["fillNum"].ToString() == "2")
                                     {
                                         values.Add("RowStripes", true);
                                     }
                                     else
                                     {
                                         values.Add("RowStripes", false);
                                     }
                                 }
                                 else
                                 {
                                     values.Add("RowStripes", false);
                                 }
                             },
                             CheckPrs.CheckMode.Equal)); ;
                        sp3_3.setDescription("Excel3.xlsx中，“成绩单”工作表数据区域应取消镶边行");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(5);
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_3.setWrongInfoTemplet("当前“成绩单”工作表数据区域未取消镶边行");

                        data.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (String error in sp3_3.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    } //评分点3.3
                    //评分点3.4
                    try
                    {
                        ScorePoint sp3_4 = new ScorePoint("3.4",
                             CheckPrs.CheckCellFontBold(ref user_doc3, ref answer_doc3, "成绩单","B2:M2", CheckPrs.CheckMode.Equal));
                        sp3_4.setDescription("Excel3.xlsx中，“成绩单”工作表数据区域应“转换为普通区域”");
                        sp3_4.setSolution("同上。");
                        sp3_4.setTotalScore(5);
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_4.setWrongInfoTemplet("当前“成绩单”工作表数据区域未“转换为普通区域”");

                        data.Add(sp3_4.getResult());
                        totalScore += sp3_4.getUserScore();
                        foreach (String error in sp3_4.getWrongInfo())
                            wrongInfo.Add(error);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    } //评分点3.4
                    // Closes and clears the Excel3 documents in the same order as the first two
                    // sections.
                    answer_doc3.Close();
                    answer_doc3 = null;
                }
                user_doc3.Close();
                user_doc3 = null;
            }


            // data is added only when at least one score point finished; an empty array is left
            // out.
            if (data.Any())
                results.Add("data", data);
            // OpenDocErrors and WrongInfo appear only when they hold at least one message, so
            // callers must allow for missing keys.
            if (openDocErrors.Count() > 0)
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Count() > 0)
                results.Add("WrongInfo", wrongInfo);
            // Count equals the number of entries in data. For example, if Excel2 fails to open,
            // its seven score points are skipped and Count is 7 (3 from Excel1 plus 4 from
            // Excel3).
            if (data.Count > 0)
                results.Add("Count", data.Count);
            // Score and Style are always present, even when no workbook opened. Score is then 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

    }
}
