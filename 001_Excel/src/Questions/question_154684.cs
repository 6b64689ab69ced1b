/*
 * Grades a user's workbook for an exercise on the 停车收费记录 and 数据透视分析 sheets by opening it together
 * with an answer workbook and running 22 score points in a fixed order. Each point wraps one
 * CheckPrs call that receives both documents, then gets a description, solution text, maximum
 * score, wrong-info template and marking mode. Every point sits in its own try/catch, so a point
 * that throws adds only an exception message and the rest still run. Results, scores and messages
 * accumulate in instance fields, and Check packs them into one JObject after closing both
 * documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Excel;
using Excel.Questions;
using System.Collections;
using Newtonsoft.Json.Linq;




namespace Excel.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields that Check fills and never clears, so each
    /// instance serves a single Check call: a second call on the same instance would add keys such
    /// as Score to results again, and JObject.Add rejects a duplicate key with an exception.
    /// </summary>
    class question_154684
    {
        /// <summary>
        /// Running sum of getUserScore from every point that reaches its totalScore line; a point
        /// whose block throws adds nothing. The setTotalScore maxima below add up to 30
        /// (3+3+3+2+2+2+1.5+2+3+1+1+0.5+0.5+0.5+1+0.5+0.5+0.5+1+0.5+0.5+0.5).
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// The object Check returns; it receives data, OpenDocErrors, WrongInfo and Count only when
        /// those have content, and Score and Style on every call.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point, in the order the try blocks run; there are at most 22,
        /// because each block calls result.Add once and a block that throws before that line adds
        /// none.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Error strings from both Common.OpenDoc calls, the user document's first; reported under
        /// OpenDocErrors only when the array is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects every point's getWrongInfo strings plus one 评分点…异常(message) string for each
        /// point whose block threw, all in execution order.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// File names handed to Common.OpenDoc next to the matching path argument; the user and
        /// answer names are the same text, so only the path argument tells the two calls apart.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材1.xlsx";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// user_doc and answer_doc are assigned by Common.OpenDoc through ref; a null afterwards is
        /// how Check tells that a document did not open, and both are set back to null after
        /// closing.
        /// </summary>
        SpreadsheetDocument user_doc, source_doc, answer_doc;//各文档类

        /// <summary>
        /// Returns a fixed string; it opens no file and does not depend on Check having run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Opens the user document and, only if that succeeded, the answer document, then runs
        /// every score point against the pair. The answer document is closed before the user
        /// document, and the result object is assembled even when nothing opened, so a caller
        /// always gets Score and Style back.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开用户文档部分 
            var openDocErrs = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            // A null return is treated as no errors; otherwise every error string is copied into
            // openDocErrors in the order returned.
            if (openDocErrs != null)
            {
                foreach (string err in openDocErrs)//遍历错误信息
                {
                    openDocErrors.Add(err);
                }
            }
            // All grading needs the user document: when OpenDoc left it null, no point runs,
            // result stays empty, and the returned object carries only any OpenDocErrors plus
            // Score 0 and Style.
            if (user_doc != null)//用户文档打开成功
            {
                //打开结果文档部分 
                var openDocErrs2 = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                // Errors from opening the answer document are appended after the user document's
                // errors in the same array.
                if (openDocErrs2 != null)
                {
                    foreach (string err in openDocErrs2)//遍历错误信息
                    {
                        openDocErrors.Add(err);
                    }
                }
                // Without an answer document no point runs either, but the user document is still
                // closed further down because that close sits outside this branch.
                if (answer_doc != null)//结果文档打开成功
                {
                    //判分部分  

                    try
                    {

                        // Point 2.1 builds its own property set through the delegate, which
                        // CheckCustomProperties receives along with both documents and
                        // CheckMode.Equal. The delegate records a key only when a cell's format
                        // code passes both tests below, so a failing cell simply has no entry
                        // rather than a false one.
                        ScorePoint sPoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            // Format codes are read for E20:E50 and K2:M10 of 停车收费记录; the two
                            // ranges do not overlap, so the values.Add calls in the two loops
                            // never meet the same cell key, which JObject.Add would reject.
                            var values1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "停车收费记录", "E20:E50");
                            var values2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "停车收费记录", "K2:M10");

                            foreach (var vc in values1)
                            {
                                // Either the halfwidth ¥ or the fullwidth ￥ counts as the currency
                                // symbol; a code with neither is skipped without an entry.
                                if (vc.Value.ToString().Contains("¥") || vc.Value.ToString().Contains("￥"))
                                {
                                    // Two decimals are tested as text: a code like ¥#,##0.00
                                    // passes, ¥#,##0.000 fails because it also contains 0.000, and
                                    // ¥#,##0 fails because it lacks 0.00.
                                    if (vc.Value.ToString().Contains("0.00") && !vc.Value.ToString().Contains("0.000"))
                                    {
                                        // The key is the cell reference taken from values1, and
                                        // the value is always true, so the set holds only passing
                                        // cells.
                                        values.Add(vc.Key, true);
                                    }
                                }
                            }
                            // Same two tests for the K2:M10 codes, written into the same values
                            // object as the E cells.
                            foreach (var vc in values2)
                            {
                                if (vc.Value.ToString().Contains("¥") || vc.Value.ToString().Contains("￥"))
                                {
                                    if (vc.Value.ToString().Contains("0.00") && !vc.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(vc.Key, true);
                                    }
                                }
                            }

                        },
                        CheckPrs.CheckMode.Equal));
                        // Description, solution and templates are fixed text shown to the user;
                        // the ranges actually read are the literals passed in the delegate above.
                        sPoint.setDescription("“停车收费记录”工作表中，E2:E550和K2:M550均应设置为带货币符号(￥)的会计专用类型格式，并保留2位小数");
                        sPoint.setSolution("步骤1:选中E2:E550单元格，然后按住Ctrl，再选中K2: M550单元格，接着在选择范围内右击，选择“设置单元格格式”弹出对话框。步骤2:选择分类-“会计专用”，设置小数位数为2，货币符号选择￥");
                        sPoint.setTotalScore(3);
                        sPoint.setWrongInfoTemplet("当前“停车收费记录”工作表“收费标准”列单元格未设置为带货币符号(¥)的会计专用类型格式，并保留两位小数");
                        // Every point in this method uses this same marking mode.
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Each iteration overwrites the template, so only the last user-data entry
                        // decides which message stands: if its value contains 常规 the short message
                        // is used, otherwise the long one, whatever earlier entries held. With no
                        // user data the template set two lines up remains.
                        foreach (var v8p in sPoint.getUserData())
                        {
                            if (v8p.Value.ToString().Contains("常规"))
                            {
                                sPoint.setWrongInfoTemplet("当前E2:E550或K2:M550格式未修改");
                            }
                            else
                            {
                                sPoint.setWrongInfoTemplet("当前“停车收费记录”工作表“收费标准”列单元格未设置为带货币符号(¥)的会计专用类型格式，并保留两位小数");

                            }
                        }
                        // Appending here, after all setters, makes each entry's position in result
                        // follow the order of the try blocks.
                        result.Add(sPoint.getResult());//评分点得分情况
                        // Adds this point's user score; when nothing throws, each point adds
                        // exactly once.
                        totalScore += sPoint.getUserScore();//统计用户总分
                        // Point messages go into the shared wrongInfo array, so messages from all
                        // points appear in the order the points run.
                        foreach (var vc in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(vc);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from building or reading this point lands here; the point
                        // then adds nothing to result or totalScore, and only this message,
                        // labelled with the id written in the string, is recorded.
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }


                    try
                    {


                        // Point 3.1 passes the range E2:E20 of 停车收费记录 straight to CheckCellValue
                        // with both documents; no delegate is involved.
                        ScorePoint sPoint = new ScorePoint("3.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc,
                            "停车收费记录", "E2:E20", CheckPrs.CheckMode.Equal));
                        sPoint.setDescription("“停车收费记录”工作表中，应参考“收费标准”工作表，使用公式将收费标准金额填入“收费标准”列");
                        sPoint.setSolution("步骤3:选中E2单元格，切换到“公式”，在查找与引用中找到VLOOKUP函数。弹出对话框。步骤4:第一行:选择C2单元格，第二行:切换到“收费标准”工作表，选择A1: B6单元格，并在数字和字母前面加上$ (收费标准!$ A$ 1: $ B$ 6 )，第三行:填写2，表示返回值在收费标准工作表中所在的列，第四行:false，表示精确查找。步骤5:选中E2单元格的右下角，使用填充柄向下拖拽至最后一行数据。");
                        sPoint.setTotalScore(3.0);
                        sPoint.setWrongInfoTemplet("“停车收费记录”工作表“收费标准”列单元格收费标准金额设置错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject sd = sPoint.getUserData();
                        // Picks a more specific template when the user's E2 value is empty text.
                        // If user data has no E2 key at all, the indexer yields null and ToString
                        // throws, sending the point to the catch below without a result entry.
                        if (sd["E2"].ToString() == "")
                        {
                            sPoint.setWrongInfoTemplet("当前文档“收费标准”列未设置");
                        }

                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }




                    try
                    {

                        // Point 4.1 pairs each cell's number format with its value so one string
                        // per cell carries both, letting a single Equal check cover format and
                        // computed value together.
                        ScorePoint sPoint = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            // Format codes and values come from the same J2:J20 range, so each key
                            // in values1 is looked up in values2; a missing key makes
                            // values2[vc.Key] null, which concatenates as an empty string.
                            var values1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "停车收费记录", "J2:J20");
                            var values2 = GetPrs.GetCellValue(ref doc, "停车收费记录", "J2:J20", true);


                            foreach (var vc in values1)
                            {
                                string sbv = "";
                                // Strips quotes, square brackets and @ so the format code can be
                                // compared as plain text: [hh]"小时"mm"分钟" becomes hh小时mm分钟.
                                sbv = vc.Value.ToString().Replace("\"", "").Replace("[", "").Replace("]", "").Replace("@", "");
                                // Both padded variants are normalised, so after stripping,
                                // hh小时mm分钟, h小时mm分钟 and h小时m分钟 all end up as h小时m分钟; any other
                                // code is kept exactly as stripped.
                                if (sbv == @"hh小时mm分钟" || sbv == @"h小时mm分钟")
                                {
                                    sbv = @"h小时m分钟";
                                }

                                // Joins format and value with a |; a J9 cell with the format above
                                // and value 0.4 yields h小时m分钟|0.4, and a cell with code 常规 and an
                                // empty value yields 常规|.
                                string bh = sbv + "|" + values2[vc.Key];

                                values.Add(vc.Key, bh);
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        sPoint.setDescription("“停车收费记录”工作表中，应计算“停放时间”列的数值且结果的显示方式为“XX小时XX分钟”");
                        sPoint.setSolution("步骤6：选中J2单元格，输入公式“;=TEXT((H2+I2)-(F2+G2),[hh]小时mm分钟)”，按Enter键确定。步骤7：选中J2单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。 ");
                        sPoint.setTotalScore(3.0);
                        sPoint.setWrongInfoTemplet("当前“停车收费记录”工作表“停放时间”列单元格设置错误，并且计算值错误");
                        // Only the J9 entry drives the message choice below, although every J2:J20
                        // entry goes to the check; a missing J9 key throws on ToString and the
                        // point ends in the catch.
                        JObject ssd = sPoint.getUserData();

                        // 常规| is a code of 常规 with an empty value, which gets the message for both
                        // format and value left undone.
                        if (ssd["J9"].ToString() == @"常规|")
                        {
                            sPoint.setWrongInfoTemplet("当前用户未对“停放时间”列设置单元格格式，并且未计算值");
                        }
                        else
                        {
                            // Every stored string contains | from the join above, so the split
                            // gives at least a format at index 0 and a value at index 1. The
                            // format is tested first: h小时mm分钟|0.5 has been normalised, passes the
                            // format test and gets the value message, while a wrong format never
                            // has its value looked at.
                            string[] userda = ssd["J9"].ToString().Split('|');
                            if (userda[0] != @"h小时m分钟")
                            {
                                sPoint.setWrongInfoTemplet("当前用户对“停放时间”列设置单元格格式错误");
                            }
                            else if (userda[1] != "0.4")
                            {
                                sPoint.setWrongInfoTemplet("当前用户对“停放时间”列计算值错误");
                            }


                        }
                        // The marking mode is set after the template choice here, unlike the other
                        // points, but still before getResult is read.
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Point 5.1 checks the K2:K20 values of 停车收费记录 through CheckCellValue; 5.2
                        // and 5.3 below repeat the pattern for L2:L20 and M2:M20 with their own
                        // emptiness tests.
                        ScorePoint sPoint = new ScorePoint("5.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc,
                        "停车收费记录", "K2:K20", CheckPrs.CheckMode.Equal));
                        sPoint.setDescription("“停车收费记录”工作表中，K2:K550的值应与参考答案一致");
                        sPoint.setSolution("步骤1:选择K2单元格输入函数“=ROUNDUP(((H2+I2)-(F2+G2))*24*60/15,0)*E2”,按回车。步骤2:选择K2单元格的右下角填充柄往下拖拽至最后一行数据。步骤3:选择L2单元格输入函数“=ROUNDDOWN(((H2+I2)-(F2+G2))*24*60/15,0)*E2”,按回车。步骤4:选择L2单元格的右下角填充柄往下拖拽至最后一行数据。步骤5:选中M2单元格，计算拟调整后的收费与当前收费之间的差值即L2-K2(注意这里要看清题目，不要弄反了)。");
                        sPoint.setTotalScore(2.0);
                        sPoint.setWrongInfoTemplet("“停车收费记录”工作表“收费金额”列单元格收费金额计算错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject sd = sPoint.getUserData();
                        // Only K18 decides whether the not-modified message replaces the template;
                        // a missing K18 key throws on ToString, as with E2 above.
                        if (sd["K18"].ToString() == "")
                        {
                            sPoint.setWrongInfoTemplet("当前未对“停车收费记录”工作表“收费金额”列进行修改");
                        }

                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }



                    try
                    {

                        // Same shape as 5.1 for column L, also worth at most 2.
                        ScorePoint sPoint = new ScorePoint("5.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc,
                        "停车收费记录", "L2:L20", CheckPrs.CheckMode.Equal));
                        sPoint.setDescription("“停车收费记录”工作表中，L2:L550的值应与参考答案一致");
                        sPoint.setSolution("步骤1:选择K2单元格输入函数“=ROUNDUP(((H2+I2)-(F2+G2))*24*60/15,0)*E2”,按回车。步骤2:选择K2单元格的右下角填充柄往下拖拽至最后一行数据。步骤3:选择L2单元格输入函数“=ROUNDDOWN(((H2+I2)-(F2+G2))*24*60/15,0)*E2”,按回车。步骤4:选择L2单元格的右下角填充柄往下拖拽至最后一行数据。步骤5:选中M2单元格，计算拟调整后的收费与当前收费之间的差值即L2-K2(注意这里要看清题目，不要弄反了)。");
                        sPoint.setTotalScore(2.0);
                        sPoint.setWrongInfoTemplet("“停车收费记录”工作表“拟收费金额”列单元格拟收费金额计算错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject sd = sPoint.getUserData();
                        // L18 alone selects the not-modified message for this point.
                        if (sd["L18"].ToString() == "")
                        {
                            sPoint.setWrongInfoTemplet("当前未对“停车收费记录”工作表“拟收费金额”列进行修改");
                        }
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Same shape for column M, also worth at most 2.
                        ScorePoint sPoint = new ScorePoint("5.3", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc,
                        "停车收费记录", "M2:M20", CheckPrs.CheckMode.Equal));
                        sPoint.setDescription("“停车收费记录”工作表中，M2:M550的值应与参考答案一致");
                        sPoint.setSolution("步骤1:选择K2单元格输入函数“=ROUNDUP(((H2+I2)-(F2+G2))*24*60/15,0)*E2”,按回车。步骤2:选择K2单元格的右下角填充柄往下拖拽至最后一行数据。步骤3:选择L2单元格输入函数“=ROUNDDOWN(((H2+I2)-(F2+G2))*24*60/15,0)*E2”,按回车。步骤4:选择L2单元格的右下角填充柄往下拖拽至最后一行数据。步骤5:选中M2单元格，计算拟调整后的收费与当前收费之间的差值即L2-K2(注意这里要看清题目，不要弄反了)。");
                        sPoint.setTotalScore(2.0);
                        sPoint.setWrongInfoTemplet("“停车收费记录”工作表“收费差值”列单元格拟收费金额计算错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject sd = sPoint.getUserData();
                        // M18 alone selects the not-modified message for this point.
                        if (sd["M18"].ToString() == "")
                        {
                            sPoint.setWrongInfoTemplet("当前未对“停车收费记录”工作表“收费差值”列进行修改");
                        }
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Point 6.1 records the table style name, under the single key name, only
                        // when the sheet exists, has a table part, and that table's reference
                        // passes Common.isInRangess with B1:M551; a failing step anywhere leaves
                        // values empty.
                        ScorePoint sPoint = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            var sheet = Common.GetWorksheet(ref doc, "停车收费记录");
                            if (sheet != null)
                            {
                                // Only the first table definition part on the sheet is examined;
                                // any further tables on it are ignored.
                                var tabledef = sheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                                if (tabledef != null)
                                {
                                    Table table = tabledef.Table;
                                    // Reference and TableStyleInfo.Name are optional attributes in
                                    // the SDK, hence the null checks before their values are read.
                                    if (table != null && table.Reference != null && Common.isInRangess(table.Reference.Value, "B1:M551"))
                                    {
                                        if (table.TableStyleInfo != null && table.TableStyleInfo.Name != null)
                                        {
                                            // The style name is stored as the text of the
                                            // attribute, so the check compares names as strings.
                                            values.Add("name", table.TableStyleInfo.Name.ToString());
                                        }
                                    }
                                }


                            }


                        }, CheckPrs.CheckMode.Equal));


                        sPoint.setDescription("“停车收费记录”工作表的数据区域应套用“表样式中等深浅12”的表格样式，并添加汇总行");
                        sPoint.setSolution("步骤1:选中Al: M550单元格，点击“套用表格格式”，选择“表样式中等深浅12”, 弹出对话框。点击确定。步骤2:选中A551单元格，输入汇总行三个字，按回车，把这一行呈现的数据删除。 步骤3:选中K551单元格，点击 “ 自动求和 ”，按回车。 步骤4:然后选中K551单元格的右下角填充柄后向右拖曳到M551单元格(或者用同样的求和方式都是可以的)");
                        sPoint.setTotalScore(1.5);
                        sPoint.setWrongInfoTemplet("当前“停车收费记录”工作表数据区域是未套用“表样式中等深浅12”表格样式");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Point 6.2 checks the three totals K551, L551 and M551 through
                        // CheckCellValue.
                        ScorePoint sPoint = new ScorePoint("6.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc,
                        "停车收费记录", "K551:M551", CheckPrs.CheckMode.Equal));
                        sPoint.setDescription("“停车收费记录”工作表中，在汇总行将“收费金额”、“拟收费金额”和“收费差值”列进行汇总求和");
                        sPoint.setSolution("步骤1:选中Al: M550单元格，点击“套用表格格式”，选择“表样式中等深浅12”, 弹出对话框。点击确定。步骤2:选中A551单元格，输入汇总行三个字，按回车，把这一行呈现的数据删除。 步骤3:选中K551单元格，点击 “ 自动求和 ”，按回车。 步骤4:然后选中K551单元格的右下角填充柄后向右拖曳到M551单元格(或者用同样的求和方式都是可以的)");
                        sPoint.setTotalScore(2.0);
                        sPoint.setWrongInfoTemplet("“停车收费记录”工作表汇总行求和错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject sd = sPoint.getUserData();
                        // The not-modified message applies only when all three cells are empty; a
                        // single filled cell keeps the general template. A missing key among the
                        // three throws on ToString.
                        if (sd["K551"].ToString() == "" && sd["L551"].ToString() == "" && sd["M551"].ToString() == "")
                        {
                            sPoint.setWrongInfoTemplet("当前用户未对汇总行进行修改");
                        }


                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 7.1 passes range K2:K550, operator greaterThanOrEqual and
                        // threshold 100 to CheckCellConditionalFormattingRuleExt; the last
                        // argument is null.
                        ScorePoint sPoint = new ScorePoint("7.1", CheckPrs.CheckCellConditionalFormattingRuleExt(ref user_doc, ref answer_doc,
                        "停车收费记录", "K2:K550", "greaterThanOrEqual", "100", CheckPrs.CheckMode.Equal, null));
                        sPoint.setDescription("“停车收费记录”工作表的“收费金额”列中，单次停车收费达到100元的单元格应突出显示为黄底红字格式");
                        sPoint.setSolution("步骤1:选中收费金额列K2: K550单元格，然后点击“格式”下面的“突出显示单元格规则中的其他规则”。弹出对话框步骤2:选择大于或者等于100,然后点击格式。弹出对话框。步骤3:题目要求:黄底红字。所以设置填充为黄色。步骤4: 切换到“字体”选项，将字体改为:红色，点击确定。步骤5:最后切换到“数字”选项卡，将数字改为:货币。点击确定。最后点击“新建格式规则”对话框上的确定。");
                        sPoint.setTotalScore(3.0);
                        sPoint.setWrongInfoTemplet("当前“停车收费记录”表的“收费金额”列中，未将单次停车收费达到100元的单元格突出显示为黄底红字格式或选择设置的单元格区域错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Point 8.1.1 only asks CheckSheetExist about a sheet named 数据透视分析 in both
                        // documents.
                        ScorePoint sPoint = new ScorePoint("8.1.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "数据透视分析"));
                        sPoint.setDescription("“Excel.xlsx”中，应存在一个名为“数据透视分析”的工作表");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(1.0);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Point 8.1.2 and its siblings 8.2.1 and 8.3.1 share one shape: read
                        // pivot-table locations, the body cells and the header row of one block,
                        // then record a location flag, the cell values and a date flag.
                        ScorePoint sPoint = new ScorePoint("8.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            // The three reads cover pivot locations and the blocks A5:I8 and
                            // B4:H4; all three must have content, otherwise values stays empty.
                            var sheet = GetPrs.GetPivotTableLocations(ref doc, "数据透视分析", 1, false);
                            var values2 = GetPrs.GetCellValue(ref doc, "数据透视分析", "A5:I8", true);
                            var values3 = GetPrs.GetCellValue(ref doc, "数据透视分析", "B4:H4", true);

                            if (sheet.HasValues && values2.HasValues && values3.HasValues)
                            {
                                foreach (var cr in sheet)
                                {
                                    // Contains is a substring test, so a location such as A3:I8
                                    // matches. The break stops after the first match; without it a
                                    // second matching location would call values.Add with A3 again
                                    // and JObject.Add would throw.
                                    if (cr.Value.ToString().Contains("A3"))
                                    {
                                        values.Add("A3", true);
                                        break;
                                    }
                                }
                                foreach (var vc in values2)
                                {
                                    // Every cell of A5:I8 is copied under its own key; none of
                                    // those keys collides with A3 or date.
                                    values.Add(vc.Key, vc.Value);

                                }
                                // The first date header is accepted in either of two text forms,
                                // 5月26日 or 41785; anything else leaves the date key out. A missing
                                // B4 key would throw on ToString.
                                if (values3["B4"].ToString() == "5月26日" || values3["B4"].ToString() == "41785")
                                {
                                    values.Add("date", true);

                                }


                            }

                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，应存在一个从A3单元格开始的数据透视表且表中数据能体现当前每天的收费情况");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(1.0);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表或该表中第1张数据透视表未位于A3单元格或该表数据源引用错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.2异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Point 8.1.3 and the similar points after it locate one pivot table by
                        // its anchor cell and look up its field names in the pivot cache; here the
                        // row fields must include a cache field whose name contains 车型.
                        ScorePoint sPoint = new ScorePoint("8.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            // A null worksheet part or no matching pivot part leaves values empty,
                            // so the point is scored on an empty set.
                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    // The first pivot part whose location reference contains A3 is
                                    // taken, e.g. A3:I8; later parts are not examined.
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                // When the cache definition part or its definition is absent,
                                // sheetfields stays null.
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                // RowFields holds Field elements whose Index attribute is a
                                // position in the cache's CacheFields list.
                                var fieldss = pvtPart.PivotTableDefinition.RowFields.Elements<Field>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    // Index is an Int32Value; its text is parsed back to int. For
                                    // a row field with index 2 the lookup reads the third
                                    // CacheField.
                                    var val = int.Parse(fieldss.ElementAt(s).Index.ToString());
                                    // The name test uses Contains, so 车型 alone or with text around
                                    // it both count.
                                    if (sheetfields.Count() >= val && sheetfields.ElementAt(val).Name.ToString().Contains("车型"))
                                    {
                                        // Indexer assignment rather than Add, so several matching
                                        // fields just set the same key to true without a
                                        // duplicate-key exception.
                                        values["车型"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，位于A3单元格的数据透视表的行标签应为“车型”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A3:I8单元格区域的数据透视表的行标签设置错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Point 8.1.4 repeats the 8.1.3 lookup for the A3 table but reads
                        // ColumnFields and looks for a name containing 进场日期.
                        ScorePoint sPoint = new ScorePoint("8.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                // ColumnFields uses the same Field/Index form as RowFields, so the
                                // index maps into CacheFields the same way.
                                var fieldss = pvtPart.PivotTableDefinition.ColumnFields.Elements<Field>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    var val = int.Parse(fieldss.ElementAt(s).Index.ToString());

                                    if (sheetfields.Count() >= val && sheetfields.ElementAt(val).Name.ToString().Contains("进场日期"))
                                    {
                                        // Set by indexer, so repeats overwrite instead of
                                        // throwing.
                                        values["进场日期"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，位于A3单元格的数据透视表的列标签应为“进场日期”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A3:I8单元格区域的数据透视表的列标签设置错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Point 8.1.5 reads DataFields instead; a DataField names its source
                        // column through the Field attribute, not Index.
                        ScorePoint sPoint = new ScorePoint("8.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                var fieldss = pvtPart.PivotTableDefinition.DataFields.Elements<DataField>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    // Field is a UInt32Value holding the cache field position,
                                    // parsed to int the same way as Index.
                                    var val = int.Parse(fieldss.ElementAt(s).Field.ToString());

                                    if (sheetfields.Count() >= val && sheetfields.ElementAt(val).Name.ToString().Contains("收费金额"))


                                    {
                                        values["收费金额"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，位于A3单元格的数据透视表的求和项应为“收费金额”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A3:I8单元格区域的数据透视表的数据源来源错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常(" + e.Message + ")");
                    }


                    try
                    {

                        // Point 8.2.1 is 8.1.2 moved to the block anchored at A11: locations
                        // containing A11, body A13:I16, header B12:H12.
                        ScorePoint sPoint = new ScorePoint("8.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            var sheet = GetPrs.GetPivotTableLocations(ref doc, "数据透视分析", 1, false);
                            var values2 = GetPrs.GetCellValue(ref doc, "数据透视分析", "A13:I16", true);

                            var values3 = GetPrs.GetCellValue(ref doc, "数据透视分析", "B12:H12", true);

                            if (sheet.HasValues && values2.HasValues && values3.HasValues)
                            {
                                foreach (var cr in sheet)
                                {
                                    if (cr.Value.ToString().Contains("A11"))
                                    {
                                        // As with A3, the break keeps the A11 key from being added
                                        // twice.
                                        values.Add("A11", true);
                                        break;
                                    }
                                }
                                foreach (var vc in values2)
                                {
                                    values.Add(vc.Key, vc.Value);

                                }
                                // Same two accepted forms for B12 as for B4 above.
                                if (values3["B12"].ToString() == "5月26日" || values3["B12"].ToString() == "41785")
                                {
                                    values.Add("date", true);

                                }


                            }

                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，应存在一个从A11单元格开始的数据透视表且表中数据能体现调整收费标准后每天的收费情况");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(1.0);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表或该表中第1张数据透视表未位于A11单元格或该表数据源引用错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.6异常(" + e.Message + ")");
                    }


                    try
                    {

                        // Points 8.2.2 to 8.2.4 repeat the row, column and data field checks for
                        // the pivot part whose reference contains A11.
                        ScorePoint sPoint = new ScorePoint("8.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    // Contains A11 matches a reference such as A11:I16; the first
                                    // matching part is kept.
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A11"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                // Row fields of the A11 table must include a cache field whose
                                // name contains 车型.
                                var fieldss = pvtPart.PivotTableDefinition.RowFields.Elements<Field>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    var val = int.Parse(fieldss.ElementAt(s).Index.ToString());
                                    if (sheetfields.Count() >= val && sheetfields.ElementAt(val).Name.ToString().Contains("车型"))
                                    {
                                        values["车型"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，A11单元格的数据透视表的行标签应为“车型”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A11:I16单元格区域的数据透视表的行标签设置错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.7异常(" + e.Message + ")");
                    }


                    try
                    {

                        ScorePoint sPoint = new ScorePoint("8.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A11"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                // Column fields of the A11 table are tested for a cache field name
                                // containing 进场日期.
                                var fieldss = pvtPart.PivotTableDefinition.ColumnFields.Elements<Field>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    var val = int.Parse(fieldss.ElementAt(s).Index.ToString());

                                    if (sheetfields.ElementAt(val).Name.ToString().Contains("进场日期"))
                                    {
                                        values["进场日期"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，A11单元格的数据透视表的列标签应为“进场日期”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A11:I16单元格区域的数据透视表的列标签设置错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.8异常(" + e.Message + ")");
                    }


                    try
                    {

                        ScorePoint sPoint = new ScorePoint("8.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A11"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                // Data fields of the A11 table are tested through their Field
                                // attribute, as in 8.1.5.
                                var fieldss = pvtPart.PivotTableDefinition.DataFields.Elements<DataField>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    var val = int.Parse(fieldss.ElementAt(s).Field.ToString());


                                    // The A11 table's data field must name 拟收费金额.
                                    if (sheetfields.Count() >= val && sheetfields.ElementAt(val).Name.ToString().Contains("拟收费金额"))


                                    {
                                        values["拟收费金额"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，A11单元格的数据透视表的求和项应为“拟收费金额”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A11:I16单元格区域的数据透视表的数据源来源错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.9异常(" + e.Message + ")");
                    }



                    try
                    {

                        // Point 8.3.1 applies the same block test at A19 with body A21:I24 and
                        // header B20:H20.
                        ScorePoint sPoint = new ScorePoint("8.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            var sheet = GetPrs.GetPivotTableLocations(ref doc, "数据透视分析", 1, false);
                            var values2 = GetPrs.GetCellValue(ref doc, "数据透视分析", "A21:I24", true);
                            var values3 = GetPrs.GetCellValue(ref doc, "数据透视分析", "B20:H20", true);

                            if (sheet.HasValues && values2.HasValues && values3.HasValues)
                            {
                                foreach (var cr in sheet)
                                {
                                    // Break after the first match keeps values.Add from meeting
                                    // A19 twice.
                                    if (cr.Value.ToString().Contains("A19"))
                                    {
                                        values.Add("A19", true);
                                        break;
                                    }
                                }
                                foreach (var vc in values2)
                                {
                                    values.Add(vc.Key, vc.Value);

                                }
                                // B20 is accepted in the same two forms as B4 and B12.
                                if (values3["B20"].ToString() == "5月26日" || values3["B20"].ToString() == "41785")
                                {
                                    values.Add("date", true);

                                }


                            }

                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，应存在一个从A19单元格开始的数据透视表且表中数据能体现调整收费标准后每天的收费变化情况");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(1.0);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表或该表中第1张数据透视表未位于A19单元格或该表数据源引用错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.10异常(" + e.Message + ")");
                    }

                    try
                    {

                        // Points 8.3.2 to 8.3.4 check the row, column and data fields of the pivot
                        // part whose reference contains A19.
                        ScorePoint sPoint = new ScorePoint("8.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    // Contains A19 matches a reference such as A19:I24; the first
                                    // matching part is kept.
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A19"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                // Row fields of the A19 table must include a cache field whose
                                // name contains 车型.
                                var fieldss = pvtPart.PivotTableDefinition.RowFields.Elements<Field>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    var val = int.Parse(fieldss.ElementAt(s).Index.ToString());
                                    if (sheetfields.Count() >= val && sheetfields.ElementAt(val).Name.ToString().Contains("车型"))
                                    {
                                        values["车型"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，A19单元格的数据透视表的行标签应为“车型”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A19:I24单元格区域的数据透视表的列标签设置错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.11异常(" + e.Message + ")");
                    }


                    try
                    {

                        ScorePoint sPoint = new ScorePoint("8.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A19"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                // Column fields of the A19 table are tested for a cache field name
                                // containing 进场日期.
                                var fieldss = pvtPart.PivotTableDefinition.ColumnFields.Elements<Field>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    var val = int.Parse(fieldss.ElementAt(s).Index.ToString());

                                    if (sheetfields.Count() >= val && sheetfields.ElementAt(val).Name.ToString().Contains("进场日期"))
                                    
                                    {
                                        values["进场日期"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，A19单元格的数据透视表的列标签应为“进场日期”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A19:I24单元格区域的数据透视表的列标签设置错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.12异常(" + e.Message + ")");
                    }


                    try
                    {

                        ScorePoint sPoint = new ScorePoint("8.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            DocumentFormat.OpenXml.Packaging.WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            PivotTablePart pvtPart = null;
                            if (sheet != null)
                            {
                                foreach (var item in sheet.PivotTableParts)
                                {
                                    if (item.PivotTableDefinition.Location.Reference.ToString().Contains("A19"))
                                    {
                                        pvtPart = item;
                                        break;
                                    }
                                }

                            }
                            if (pvtPart != null)
                            {
                                IEnumerable<CacheField> sheetfields = null;
                                if (pvtPart.PivotTableCacheDefinitionPart != null && pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    sheetfields = pvtPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();

                                }

                                // Data fields of the A19 table are tested through their Field
                                // attribute.
                                var fieldss = pvtPart.PivotTableDefinition.DataFields.Elements<DataField>();
                                for (int s = 0; s < fieldss.Count(); s++)
                                {
                                    var val = int.Parse(fieldss.ElementAt(s).Field.ToString());

                                    // The A19 table's data field must name 收费差值.
                                    if (sheetfields.Count() >= val && sheetfields.ElementAt(val).Name.ToString().Contains("收费差值"))


                                    {
                                        values["收费差值"] = true;

                                    }
                                }
                            }


                        },
                        CheckPrs.CheckMode.Equal));

                        sPoint.setDescription("“数据透视分析”中，A19单元格的数据透视表的求和项应为“收费差值”");
                        sPoint.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        sPoint.setTotalScore(0.5);
                        sPoint.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A19:I24单元格区域的数据透视表的数据源来源错误");
                        sPoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sPoint.getResult());//评分点得分情况
                        totalScore += sPoint.getUserScore();//统计用户总分
                        foreach (string err in sPoint.getWrongInfo())//遍历错误信息
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.13异常(" + e.Message + ")");
                    }
                    //释放打开的结果文档部分
                    answer_doc.Close();
                    // Cleared after Close so the field no longer refers to a closed package; this
                    // runs only after every point above has read from the answer document.
                    answer_doc = null;
                }

                //释放打开的文档部分
                user_doc.Close();
                // The user document is closed whether or not the answer document opened, since
                // this sits outside the answer_doc branch; it too is cleared afterwards.
                user_doc = null;
            }
            //添加错误信息及得分情况
            if (result.HasValues)
            {
                // data is present only when at least one point got as far as result.Add.
                results.Add("data", result);
            }
            // Any() enumerates the array's tokens, so an empty array adds no key.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo is left out when no point produced a message and none threw.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Same condition as HasValues above, written as a count test.
            if (result.Count() > 0)
            {
                // Count equals the number of entries in data, from 1 up to 22 when present.
                results.Add("Count", result.Count());

            }

            // Score and Style are added on every call, so a run where no document opened still
            // returns Score 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
