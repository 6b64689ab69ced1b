/*
 * Grades two submitted spreadsheet workbooks by comparing each with a reference copy and returns a
 * JSON report of marks and messages. Check opens the user's first workbook and, only if that
 * works, the reference copy of it. It runs three scoring points on one sheet, closes both
 * documents, then repeats the same pattern for the second workbook with four scoring points on
 * another sheet. Each point gets its findings from CheckPrs, wraps them in a ScorePoint with full
 * marks and message texts, and appends the outcome to collectors shared by all points. After both
 * workbooks are done, those collectors are folded into one result object.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Security.AccessControl;
using System.Linq;
namespace Excel.Questions
{
    /// <summary>
    /// Holds the collectors and the open document handles for a grading run. Check fills the
    /// collectors and nothing here clears them, so an instance's state reflects what its Check call
    /// has gathered.
    /// </summary>
    class question_149826
    {
        /// <summary>
        /// Final report object; it gets its keys only at the end of Check, after both workbooks
        /// have been processed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per ScorePoint that ran, in evaluation order. Its size is also reported as
        /// Count.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc when a user or reference workbook could not be
        /// opened.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Failure texts from each ScorePoint, plus one message for each point whose check threw,
        /// tagged with that point's number.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of awarded marks. Full marks across the seven points add up to 100: 22+15+13
        /// for the first workbook and 13+12+13+12 for the second.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// File names that Common.OpenDoc looks up under the folder path passed to it. The user and
        /// reference names are identical, so the path argument alone decides which copy is opened.
        /// </summary>
        const String user_file1 = "Excel1.xlsx";
        const String source_file1 = "Excel素材.xlsx";
        const String answer_file1 = "Excel1.xlsx";
         
        /// <summary>
        /// Handles for the first workbook. OpenDoc sets them through its ref argument, and they are
        /// closed and reset to null once their scoring points finish.
        /// </summary>
        SpreadsheetDocument user_doc1;
        SpreadsheetDocument source_doc1;
        SpreadsheetDocument answer_doc1;

        const String user_file2 = "Excel2.xlsx";
        const String source_file2 = "Excel2素材.xlsx";
        const String answer_file2 = "Excel2.xlsx";

        /// <summary>
        /// Handles for the second workbook, set and released in the same way as the first pair.
        /// </summary>
        SpreadsheetDocument user_doc2;
        SpreadsheetDocument source_doc2;
        SpreadsheetDocument answer_doc2;

        

        /// <summary>
        /// Reports that this grader can be used; the returned value is a fixed string.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Scores both workbooks in sequence and returns the report. Each scoring point sits in its
        /// own try block, so an exception in one point only adds a message, and the points after it
        /// still run. The two workbooks use separate handles, so a first workbook that cannot be
        /// opened does not stop the second from being graded.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //Excel1
            foreach (string error in Common.OpenDoc(user_file_path, question_149826.user_file1, ref user_doc1))
        {
                // An open failure is reported only through these messages; the null check below
                // then decides whether grading continues.
                openDocErrors.Add(error);
        }
            // Without the user's workbook there is nothing to grade, so the reference is not
            // opened and no points for this workbook reach data.
            if (user_doc1 != null)     //非原始文档文件检查
            {

                foreach (string error in Common.OpenDoc(answer_file_path, question_149826.answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(error);
                }
                
                // If the reference cannot be opened, points 1.1 to 1.3 are skipped and add nothing
                // to the score. The user document is still closed further down.
                if (answer_doc1 != null)
                {
                    //评分点：1.1全部统计结果工作表——
                    try
                    {
                        #region
                        // Compares the header cells B2 through D2 of the summary sheet between the
                        // user and reference workbooks. A new column placed anywhere other than
                        // between the two existing headers shifts these cells, so they stop
                        // matching the reference.
                        JObject isOpenDoc_1 = CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "全部统计结果", "B2:D2", CheckPrs.CheckMode.Equal, true);
                        // The comparison result is turned into a mark worth up to 22. The marking
                        // mode set below governs how the properties in isOpenDoc_1 combine into
                        // that mark.
                        ScorePoint prgPoint_1_1 = new ScorePoint("1.1", isOpenDoc_1);
                        prgPoint_1_1.setDescription("Excel1.xlsx中，应在全部统计结果工作表的客户简称和报告收费（元）两列之间插入一个新列，列标题应为“责任人”");
                        prgPoint_1_1.setSolution(" ");
                        prgPoint_1_1.setTotalScore(22);
                        prgPoint_1_1.setWrongInfoTemplet("当前“全部统计结果”工作表中未插入新列，或新列标题设置错误");
                        prgPoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prgPoint_1_1.getResult());
                        totalScore += prgPoint_1_1.getUserScore();
                        foreach (String wrong in prgPoint_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Keeps the exception text so the report shows which point failed and why;
                        // no marks are added for a point that throws.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                    }
                   
                     //评分点：1.2全部统计结果工作表中C列设置数据验证
                   
                    try
                    {
                        #region
                        // Point 1.2 uses a custom probe. The lambda receives a document and a
                        // values object and adds a true entry for each probed cell whose
                        // validation rule passes. CheckPrs is given both documents together with
                        // this lambda and CheckMode.Equal.
                        JObject isOpenDoc_2 = CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Maps a probed cell address to the flattened text of the last
                            // validation rule that covers it.
                            JObject strategyOfCheck = new JObject();

                            /*获取工作表——*/
                            Worksheet ws = Common.GetWorksheet(ref doc, "全部统计结果");
                            /*获取设定验证的单元格*/
                            if (ws != null)
                            {
                                // Only the sheet's first DataValidations block is read. A sheet
                                // without one leaves values empty, so no cell is recorded as
                                // passing.
                                if (ws.Elements<DataValidations>().Any())
                                {
                                    foreach (DataValidation dv in ws.Elements<DataValidations>().First())
                                    {
                                        // Each rule is flattened into one string by joining type,
                                        // operator, Formula1 and Formula2 in that order, with no
                                        // separator. For example, a list rule with no operator and
                                        // Formula1 "x,y" yields list"x,y".
                                        String dataValidationValue = "";
                                        if (dv.Type != null)
                                        {
                                            dataValidationValue += dv.Type;
                                        }
                                        if (dv.Operator != null)
                                        {
                                            dataValidationValue += dv.Operator;
                                        }
                                        if (dv.Formula1 != null)
                                        {
                                            dataValidationValue += dv.Formula1.Text;
                                        }
                                        if (dv.Formula2 != null)
                                        {
                                            dataValidationValue += dv.Formula2.Text;
                                        }
                                        // C3 and C94 are the ends of the range that point 1.3
                                        // compares, so the rule must cover both ends. If several
                                        // rules cover the same cell, the later one overwrites the
                                        // earlier text.
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "C3"))
                                        {
                                            strategyOfCheck["C3"] = dataValidationValue;
                                        }
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "C94"))
                                        {
                                            strategyOfCheck["C94"] = dataValidationValue;
                                        }
                                    }
                                  
                                    #region
                                    /*C3*/
                                   if (strategyOfCheck["C3"] != null)
                                    {
                                         /*处理文字*/
                                        string targetPattern = strategyOfCheck["C3"].ToString();
                                        // Quotes and the word list are stripped so that only the
                                        // items remain. For example, list"x, y" becomes x, y, and
                                        // the comma split below turns that into x and " y", which
                                        // are trimmed before comparison.
                                        targetPattern = targetPattern.Replace("\"", "");
                                        targetPattern = targetPattern.Replace("list", "");

                                        List<String> patternStringList = new List<string>(targetPattern.Split(','));
                                        // Each trimmed item must be one of five fixed names, and
                                        // the first item that is not clears flag. A list holding
                                        // only some of the five names still passes. An empty item
                                        // from a trailing comma fails, and so does a Formula1 that
                                        // is a cell reference.
                                        bool flag = true;
                                         foreach (String perPattern in patternStringList)
                                        {
                                            Console.WriteLine(targetPattern);
                                            Console.WriteLine(perPattern);
                                            
                                            if (!perPattern.Trim().Equals("高小丹") && !perPattern.Trim().Equals("刘君赢") && !perPattern.Trim().Equals("王铬争") && !perPattern.Trim().Equals("石明砚") && !perPattern.Trim().Equals("杨晓柯"))
                                            {
                                                flag = false;
                                                break;
                                            }
                                        }

                                         /*判定多种情况——判定是否*/
                                         if (flag)
                                         {
                                             // A key is added only on success, so a failing rule
                                             // leaves C3 absent rather than false.
                                             values.Add("C3", true);
                                         }
                                    }
                                    /*C94 */
                                    if (strategyOfCheck["C94"] != null)
                                    {
                                         /*处理文字*/
                                        string targetPattern = strategyOfCheck["C94"].ToString();
                                        targetPattern = targetPattern.Replace("\"", "");
                                        targetPattern = targetPattern.Replace("list", "");

                                        List<String> patternStringList = new List<string>(targetPattern.Split(','));
                                        bool flag = true;
                                         foreach (String perPattern in patternStringList)
                                        {
                                            if (!perPattern.Trim().Equals("高小丹") && !perPattern.Trim().Equals("刘君赢") && !perPattern.Trim().Equals("王铬争") && !perPattern.Trim().Equals("石明砚") && !perPattern.Trim().Equals("杨晓柯"))
                                            {
                                                flag = false;
                                                break;
                                            }
                                        }

                                         /*判定多种情况——判定是否*/
                                         if (flag)
                                         {
                                             values.Add("C94", true);
                                         }
                                    }
                                    #endregion
                                }
                             
                            }
                        }, CheckPrs.CheckMode.Equal);
                        // Up to 15 marks for the validation rule on the new column.
                        ScorePoint prgPoint_1_2 = new ScorePoint("1.2", isOpenDoc_2);
                        prgPoint_1_2.setDescription("Excel1.xlsx中，应为全部统计结果工作表中C列设置数据验证，限定该列中的内容只能是员工姓名高小丹、刘君赢、王铬争、石明砚、杨晓柯中的一个");
                        prgPoint_1_2.setSolution(" ");
                        prgPoint_1_2.setTotalScore(15);
                        prgPoint_1_2.setWrongInfoTemplet("当前“全部统计结果”工作表“责任人”列数据验证设置不符合题目要求");
                        prgPoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prgPoint_1_2.getResult());
                        totalScore += prgPoint_1_2.getUserScore();
                        foreach (String wrong in prgPoint_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常(" + ex.Message + ")");
                    }
                     //评分点：1.3全部统计结果工作表中C列设置
                    try
                    {
                        #region
                        // Compares the names entered in C3 through C94 with the reference cell by
                        // cell, for up to 13 marks.
                        JObject isOpenDoc_3 = CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "全部统计结果", "C3:C94", CheckPrs.CheckMode.Equal, true);
                        ScorePoint prgPoint_1_3 = new ScorePoint("1.3", isOpenDoc_3);
                        prgPoint_1_3.setDescription("Excel1.xlsx中，应根据原始工作表名依填入每个报告所对应的员工责任人姓名");
                        prgPoint_1_3.setSolution(" ");
                        prgPoint_1_3.setTotalScore(13);
                        prgPoint_1_3.setWrongInfoTemplet("当前“全部统计结果”工作表“责任人”列数据填入错误");
                        prgPoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prgPoint_1_3.getResult());
                        totalScore += prgPoint_1_3.getUserScore();
                        foreach (String wrong in prgPoint_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常(" + ex.Message + ")");
                    }
                    // The reference is closed first and its field reset to null once the first
                    // workbook's three points are done.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                // This is reached even when the reference could not be opened, so the user's first
                // file is released before the second workbook is handled.
                user_doc1.Close();
                user_doc1 = null;
            }


            //Excel2
            foreach (string error in Common.OpenDoc(user_file_path, question_149826.user_file2, ref user_doc2))
            {
                openDocErrors.Add(error);
            }
            // The second workbook is graded independently; its user copy is opened even if the
            // first workbook was missing.
            if (user_doc2 != null)     //非原始文档文件检查
            {

                foreach (string error in Common.OpenDoc(answer_file_path, question_149826.answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(error);
                }
                
                if (answer_doc2 != null)
                {
                    //评分点：2.1工作表名单单元格B4:B1777数据验证本文长度12
                    
                    try
                    {
                        #region
                        // Point 2.1 probes the roster sheet for a text-length rule of 12 on the
                        // range B4:B1777. The probe has the same structure as point 1.2.
                        JObject isOpenDoc_1 = CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {


                            JObject strategyOfCheck = new JObject();

                            /*获取工作表——*/
                            Worksheet ws = Common.GetWorksheet(ref doc, "名单");
                            /*获取设定验证的单元格*/
                            if (ws != null)
                            {
                                if (ws.Elements<DataValidations>().Any())
                                {
                                    foreach (DataValidation dv in ws.Elements<DataValidations>().First())
                                    {
                                        // Uses the same concatenation as point 1.2. For example,
                                        // type textLength with operator equal and Formula1 12
                                        // gives textLengthequal12. With no operator stored and
                                        // both bounds set to 12, it gives textLength1212.
                                        String dataValidationValue = "";
                                        if (dv.Type != null)
                                        {
                                            dataValidationValue += dv.Type;
                                        }
                                        if (dv.Operator != null)
                                        {
                                            dataValidationValue += dv.Operator;
                                        }
                                        if (dv.Formula1 != null)
                                        {
                                            dataValidationValue += dv.Formula1.Text;
                                        }
                                        if (dv.Formula2 != null)
                                        {
                                            dataValidationValue += dv.Formula2.Text;
                                        }
                                        // B4 and B1777 are the two ends of the required range, and
                                        // each must be covered by a passing rule.
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "B4"))
                                        {
                                            strategyOfCheck["B4"] = dataValidationValue;
                                        }
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "B1777"))
                                        {
                                            strategyOfCheck["B1777"] = dataValidationValue;
                                        }
                                    }
                                    #region
                                    /*B4 */
                                    if (strategyOfCheck["B4"] != null)
                                    {
                                        /*判定多种情况——判定是否*/
                                        if (strategyOfCheck["B4"].ToString().Contains("textLengthequal12") || strategyOfCheck["B4"].ToString().Contains("customequalLEN(B4)=12") ||strategyOfCheck["B4"].ToString().Contains("textLength1212") || strategyOfCheck["B4"].ToString().Contains("customLEN(B4)=12") )
                                        {
                                            
                                            // Four texts are accepted: a text length of exactly
                                            // 12, written either as equal 12 or as bounds 12 to 12
                                            // with no operator text, or a custom LEN(B4)=12
                                            // formula stored with or without the operator equal.
                                            values.Add("B4", true);
                                        }
                                    }
                                     // B1777 is also tested against the LEN(B4) text. A single
                                     // custom rule spanning B4:B1777 stores its formula relative
                                     // to the range's first cell, so both ends carry the same
                                     // text.
                                     if (strategyOfCheck["B1777"] != null)
                                    {
                                        /*判定多种情况——判定是否*/
                                        if (strategyOfCheck["B1777"].ToString().Contains("textLengthequal12") || strategyOfCheck["B1777"].ToString().Contains("customequalLEN(B4)=12") || strategyOfCheck["B1777"].ToString().Contains("textLength1212") || strategyOfCheck["B1777"].ToString().Contains("customLEN(B4)=12") )
                                        {
                                            
                                            values.Add("B1777", true);
                                        }
                                    }

                                    #endregion
                                }

                            }
                        }, CheckPrs.CheckMode.Equal);
                        // Up to 13 marks; the setters below configure this point the same way as
                        // the points before it.
                        ScorePoint prgPoint_2_1 = new ScorePoint("2.1", isOpenDoc_1);
                        
                        prgPoint_2_1.setDescription("Excel2.xlsx中，应为B4:B1777单元格区域设置数据验证文本长度为12");
                        prgPoint_2_1.setSolution(" ");
                        prgPoint_2_1.setTotalScore(13);
                        prgPoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        prgPoint_2_1.setWrongInfoTemplet("当前“名单”工作表“准考证号”列的数据有效性设置错误");
                        data.Add(prgPoint_2_1.getResult());
                        totalScore += prgPoint_2_1.getUserScore();
                        foreach (String wrong in prgPoint_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                   
                     //评分点：2.2工作表名单单元格B4：B1777数据验证错误信息
                    try
                    {
                        #region
                        // Point 2.2 has the same probe structure but reads only each rule's error
                        // message, ignoring its type and formulas.
                        JObject isOpenDoc_2 = CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject strategyOfCheck = new JObject();

                            /*获取工作表——*/
                            Worksheet ws = Common.GetWorksheet(ref doc, "名单");
                            /*获取设定验证的单元格*/
                            if (ws != null)
                            {
                                if (ws.Elements<DataValidations>().Any())
                                {
                                    foreach (DataValidation dv in ws.Elements<DataValidations>().First())
                                    {
                                        // A rule without error text stores an empty string. That
                                        // never equals the required message, so the cell gets no
                                        // key.
                                        String dataValidationValue = "";
                                        if (dv.Error != null)
                                        {
                                            dataValidationValue = dv.Error;
                                        }
                                       
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "B4"))
                                        {
                                            strategyOfCheck["B4"] = dataValidationValue;
                                        }
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "B1777"))
                                        {
                                            strategyOfCheck["B1777"] = dataValidationValue;
                                        }
                                    }
                                    /*B4 */
                                    if (strategyOfCheck["B4"] != null && strategyOfCheck["B4"].ToString().Equals("超出范围请重新输入！"))
                                    {
                                      // The message must match exactly, including the full-width
                                      // exclamation mark; extra spaces or ASCII punctuation cause
                                      // a failure.
                                      values.Add("B4", true);
                                       
                                    }
                                    // The end of the range is checked separately, so a rule
                                    // covering only the top rows fails here.
                                    if (strategyOfCheck["B1777"] != null && strategyOfCheck["B1777"].ToString().Equals("超出范围请重新输入！"))
                                    {

                                        values.Add("B1777", true);

                                    }
                                }

                            }
                        }, CheckPrs.CheckMode.Equal);
                        // Up to 12 marks for the error message on the B range.
                        ScorePoint prgPoint_2_2 = new ScorePoint("2.2", isOpenDoc_2);
                        prgPoint_2_2.setDescription("Excel2.xlsx中，应为B4:B1777单元格区域设置数据验证错误信息为“超出范围请重新输入！”");
                        prgPoint_2_2.setSolution(" ");
                        prgPoint_2_2.setTotalScore(12);
                        prgPoint_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        prgPoint_2_2.setWrongInfoTemplet("当前“名单”工作表“准考证号”列的数据有效性出错时的提示信息设置错误");
                        data.Add(prgPoint_2_2.getResult());
                        totalScore += prgPoint_2_2.getUserScore();
                        foreach (String wrong in prgPoint_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                   
                     //评分点：2.3工作表名单单元格K4:K1777数据验证数据范围0 100（闭区间）
                    try
                    {
                        #region
                        // Point 2.3 checks for an inclusive bound of 0 to 100 on the range
                        // K4:K1777.
                        JObject isOpenDoc_3 = CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject strategyOfCheck = new JObject();

                            /*获取工作表——*/
                            Worksheet ws = Common.GetWorksheet(ref doc, "名单");
                            /*获取设定验证的单元格*/
                            if (ws != null)
                            {
                                if (ws.Elements<DataValidations>().Any())
                                {
                                    foreach (DataValidation dv in ws.Elements<DataValidations>().First())
                                    {
                                        String dataValidationValue = "";
                                        if (dv.Type != null)
                                        {
                                            dataValidationValue += dv.Type;
                                        }
                                        if (dv.Operator != null)
                                        {
                                            dataValidationValue += dv.Operator;
                                        }
                                        if (dv.Formula1 != null)
                                        {
                                            dataValidationValue += dv.Formula1.Text;
                                        }
                                        if (dv.Formula2 != null)
                                        {
                                            // Formula2 is prefixed with a space so the two bounds
                                            // stay apart. For example, type whole with no operator
                                            // and bounds 0 and 100 gives whole0 100.
                                            dataValidationValue += " " + dv.Formula2.Text;
                                        }
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "K4"))
                                        {
                                            strategyOfCheck["K4"] = dataValidationValue;
                                        }
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "K1777"))
                                        {
                                            strategyOfCheck["K1777"] = dataValidationValue;
                                        }
                                    }
                                    /*K4 */
                                    if (strategyOfCheck["K4"] != null)
                                    {

                                        // Accepted: a whole or decimal rule with bounds 0 and 100
                                        // and no operator text, or any rule whose text contains
                                        // the formula AND(K4>=0,K4<=100). A stored operator such
                                        // as between inserts its name after the type, so the text
                                        // no longer contains whole0 100.
                                        if (strategyOfCheck["K4"].ToString().Contains("whole0 100") || strategyOfCheck["K4"].ToString().Contains("decimal0 100") || strategyOfCheck["K4"].ToString().Contains("AND(K4>=0,K4<=100)"))
                                        {

                                            values.Add("K4", true);
                                        }
                                    }
                                     if (strategyOfCheck["K1777"] != null)
                                    {

                                        // K1777 is tested against the K4-based formula for the
                                        // same reason that B1777 is tested against LEN(B4) in
                                        // point 2.1: a rule spanning the range stores its formula
                                        // relative to the first cell.
                                        if (strategyOfCheck["K1777"].ToString().Contains("whole0 100") || strategyOfCheck["K1777"].ToString().Contains("decimal0 100") || strategyOfCheck["K1777"].ToString().Contains("AND(K4>=0,K4<=100)"))
                                        {

                                            values.Add("K1777", true);
                                        }
                                    }
                                }

                            }
                        }, CheckPrs.CheckMode.Equal);
                        // Up to 13 marks for the numeric range rule.
                        ScorePoint prgPoint_2_3 = new ScorePoint("2.3", isOpenDoc_3);
                        prgPoint_2_3.setDescription("Excel2.xlsx中，应为K4:K1777单元格区域设置数据验证数据范围为0-100（含本数）");
                        prgPoint_2_3.setSolution(" ");
                        prgPoint_2_3.setTotalScore(13);
                        prgPoint_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        prgPoint_2_3.setWrongInfoTemplet("当前“名单”工作表“面试分数”列的数据有效性设置错误");
                        data.Add(prgPoint_2_3.getResult());
                        totalScore += prgPoint_2_3.getUserScore();
                        foreach (String wrong in prgPoint_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }
                     //评分点：2.4工作表名单单元格K4：K1777数据验证错误信息
                    try
                    {
                        #region
                        // Point 2.4 mirrors point 2.2 for the K range and requires the same error
                        // message.
                        JObject isOpenDoc_4 = CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject strategyOfCheck = new JObject();

                            /*获取工作表——*/
                            Worksheet ws = Common.GetWorksheet(ref doc, "名单");
                            /*获取设定验证的单元格*/
                            if (ws != null)
                            {
                                if (ws.Elements<DataValidations>().Any())
                                {
                                    foreach (DataValidation dv in ws.Elements<DataValidations>().First())
                                    {
                                        // An empty string stands in when a rule has no error text,
                                        // so such a cell fails the exact comparison below.
                                        String dataValidationValue = "";
                                        if (dv.Error != null)
                                        {
                                            dataValidationValue = dv.Error;
                                        }
                                       
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "K4"))
                                        {
                                            strategyOfCheck["K4"] = dataValidationValue;
                                        }
                                        if (Common.isInRange(dv.SequenceOfReferences.ToString(), "K1777"))
                                        {
                                            strategyOfCheck["K1777"] = dataValidationValue;
                                        }
                                    }
                                    /*K4 */
                                    if (strategyOfCheck["K4"] != null && strategyOfCheck["K4"].ToString().Equals("超出范围请重新输入！"))
                                    {
                                      // The top of the range passes only on an exact match of the
                                      // message.
                                      values.Add("K4", true);
                                       
                                    }
                                    if (strategyOfCheck["K1777"] != null && strategyOfCheck["K1777"].ToString().Equals("超出范围请重新输入！"))
                                    {

                                        // The end of the range must also carry the exact message,
                                        // for up to 12 marks in total.
                                        values.Add("K1777", true);

                                    }
                                }

                            }
                        }, CheckPrs.CheckMode.Equal);
                        ScorePoint prgPoint_2_4 = new ScorePoint("2.4", isOpenDoc_4);
                        prgPoint_2_4.setDescription("Excel2.xlsx中，应为K4:K1777单元格区域设置数据验证错误信息为“超出范围请重新输入！”");
                        prgPoint_2_4.setSolution(" ");
                        prgPoint_2_4.setTotalScore(12);
                        prgPoint_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        prgPoint_2_4.setWrongInfoTemplet("当前“名单”工作表“面试分数”列的数据有效性出错时提醒设置错误");
                        data.Add(prgPoint_2_4.getResult());
                        totalScore += prgPoint_2_4.getUserScore();
                        foreach (String wrong in prgPoint_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }
                    // The second reference is released first, then the user copy, in the same
                    // order as for the first workbook.
                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }

            // data and Count appear only when at least one point ran, and OpenDocErrors and
            // WrongInfo only when they are non-empty, so a consumer must treat a missing key as
            // empty.
            if (data.Any()) { results.Add("data", data); }
            if (openDocErrors.Count() > 0) { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Count() > 0) { results.Add("WrongInfo", wrongInfo); }
            if (data.Count > 0) { results.Add("Count", data.Count); }
            // Score and Style are added in every case; Score stays 0 when neither workbook could
            // be graded.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }
    }
}
