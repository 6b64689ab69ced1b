/*
 * Grades a spreadsheet exercise by comparing a submitted workbook with a reference workbook over
 * 28 weighted scoring points, and returns the outcome as a JObject. Check opens the user file
 * through Common.OpenDoc and, only if that worked, the answer file, gathering any error text;
 * scoring runs only when both documents are open. Each point builds a ScorePoint from a CheckPrs
 * comparison. That comparison is either a direct one given a sheet name and range, or
 * CheckCustomProperties handed one of the private extractor methods below, which fill a JObject
 * from a document passed by ref. Results, scores and wrong-info lines accumulate in instance
 * fields; the documents are closed and those fields are assembled into the returned object.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Text.RegularExpressions;
namespace Excel.Questions
{
    /// <summary>
    /// Holds per-run state: the two open documents, the running score and three JArrays that Check
    /// fills. None of them is cleared, so an instance serves one Check call. A second call would
    /// still carry the first call's entries, and its results.Add of Score and Style would throw,
    /// because JObject.Add rejects a property name that already exists.
    /// </summary>
    class question_142514
    {
        /// <summary>
        /// Passed as the second argument of the first Common.OpenDoc call, next to the user's path;
        /// it holds the same text as answer_file.
        /// </summary>
        private const string user_file = "一二季度销售统计表.xlsx";

        // 各种文件
        private const string source_file = "Excel素材.xlsx";
        /// <summary>
        /// Paired with answer_file_path in the second OpenDoc call.
        /// </summary>
        private const string answer_file = "一二季度销售统计表.xlsx";
        /// <summary>
        /// Set by Common.OpenDoc through its ref parameter. When it is still null after that call,
        /// no scoring point runs. Check closes it and sets it back to null before building the
        /// result.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after user_doc is non-null. When it stays null, the user document is still
        /// closed, but no scoring point runs and the result carries no data entry.
        /// </summary>
        private SpreadsheetDocument answer_doc;
        // 答案的总分
        private double totalScore;
        /// <summary>
        /// The object Check returns; its keys are added only after both documents have been closed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Gets one JSON entry per scoring point whose ScorePoint was built and configured without
        /// an exception, in the order the regions run. Its size becomes the Count value.
        /// </summary>
        private JArray result = new JArray();//用于存储结果
        /// <summary>
        /// Filled from both OpenDoc calls, so it must be complete before point 1.1 runs.
        /// CheckFileOpened reads it as well as Check returning it under OpenDocErrors.
        /// </summary>
        private JArray openDocErrors = new JArray(); //文件打开异常
        /// <summary>
        /// Receives the ScorePoint wrong-info lines, and for a point that threw, a message built
        /// from the point id and the exception text.
        /// </summary>
        private JArray wrongInfo = new JArray();//记录与答案不符的地方

        /// <summary>
        /// Returns a fixed string and reads no state, so it can be called before Check or without
        /// it.
        /// </summary>
        public string Availability() //获取最终结果
        {
            return "available";
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="user_file_path">用户的答案文件</param>
        /// <param name="source_file_path">素材文件</param>
        /// <param name="answer_file_path">参考答案</param>
        /// <returns>json格式的结果</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            //打开user
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Every error string is kept whether or not user_doc ends up null. Only the null
                // test below decides whether grading goes on.
                openDocErrors.Add(error);
            }
            // Without a user document nothing is scored: result stays empty. The returned object
            // then holds only OpenDocErrors (when any were reported), Score 0 and Style.
            if(user_doc!=null)
            {
                // The answer file's errors join the user file's in the same array, which point 1.1
                // later reads through CheckFileOpened.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // All 28 points need both documents. Their configured maximums add up to 30: 0.5
                // for 1.1, 8 for group 2, 7.5 for group 3, 4 for group 4, 1 for 5.1, 8 for group 6
                // and 1 for group 7.
                if (answer_doc != null)
                {
                    #region 评分点1.1
                    //1.应存在工作表“一二季度销售统计表.xlsx”。
                    try
                    {
                        // CheckFileOpened ignores the document it receives and looks only at
                        // openDocErrors. Whichever document it is given, the File value it writes
                        // is the same at this point.
                        ScorePoint scoorepoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("应存在工作表“一二季度销售统计表.xlsx”");
                        scoorepoint.setSolution("");
                        scoorepoint.setTotalScore(0.5);
                        scoorepoint.setWrongInfoTemplet("当前不存在“一二季度销售统计表.xlsx”文档");
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            // Messages are appended in the order ScorePoint returns them, so the
                            // order of WrongInfo follows the order of the regions.
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1
                    //2.“一季度销售情况表”中，应运用公式或函数在E2:E44单元格填入各型号产品对应的单价。
                    try
                    {
                        // GetQ1UnitPrices keeps a cell only when the formula lookup has an entry
                        // for it. A price typed in as a constant therefore adds no key at all,
                        // rather than adding a wrong value.
                        ScorePoint scoorepoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetQ1UnitPrices, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“一季度销售情况表”中，应运用公式或函数在E2:E44单元格填入各型号产品对应的单价");
                        scoorepoint.setSolution("同上。");
                        // 2.1 and 2.4 weigh 2 each, twice the sales-amount points 2.2 and 2.5, so
                        // the six group-2 points total 8.
                        scoorepoint.setTotalScore(2);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“一季度销售情况表”工作表中，E2:E44未使用公式或填入的单价有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        // A point that throws adds nothing to result or totalScore, so Count is
                        // one lower and that point's share of the 30 is lost. The regions after it
                        // still run, because each has its own try/catch.
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.2
                    //3.“一季度销售情况表”中，应运用公式或函数在F2:F44单元格填入各型号产品对应的销售额。
                    try
                    {
                        // Same formula filter as 2.1, applied to F2:F44, which is 43 cells from
                        // row 2 to row 44.
                        ScorePoint scoorepoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetQ1SalesAmounts, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“一季度销售情况表”中，应运用公式或函数在F2:F44单元格填入各型号产品对应的销售额");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“一季度销售情况表”工作表中，F2:F44未使用公式或填入的销售额有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3
                    //4.“一季度销售情况表”中，E2:E44和F2:F44的单元格格式均应为数值、保留两位小数、使用千位分隔符。
                    try
                    {
                        // GetQ1NumberFormats writes one key per cell it gets back from both
                        // columns, with matching format codes reduced to one fixed string. Two
                        // formats that differ only after the two decimals therefore produce equal
                        // values.
                        ScorePoint scoorepoint = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetQ1NumberFormats, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“一季度销售情况表”中，E2:E44和F2:F44的单元格格式均应为数值、保留两位小数、使用千位分隔符");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“一季度销售情况表”工作表中，E2:E44和F2:F44的单元格格式设置错误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4
                    //5.“二季度销售情况表”中，应运用公式或函数在E2:E43单元格填入各型号产品对应的单价。
                    try
                    {
                        // The second-quarter ranges end at row 43, one row short of the
                        // first-quarter ones. E2:E43 covers 42 cells, and GetQ2NumberFormats reads
                        // the same two row ranges.
                        ScorePoint scoorepoint = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetQ2UnitPrices, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“二季度销售情况表”中，应运用公式或函数在E2:E43单元格填入各型号产品对应的单价");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(2);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“二季度销售情况表”工作表中，E2:E43未使用公式或填入的单价有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5
                    //6.“二季度销售情况表”中，应运用公式或函数在F2:F43单元格填入各型号产品对应的销售额。
                    try
                    {
                        // Formula filter as in 2.4, on F2:F43.
                        ScorePoint scoorepoint = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetQ2SalesAmounts, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“二季度销售情况表”中，应运用公式或函数在F2:F43单元格填入各型号产品对应的销售额");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“二季度销售情况表”工作表中，F2:F43未使用公式或填入的销售额有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.6
                    //7.“二季度销售情况表”中，E列和F列的单元格格式应设置为数值、保留两位小数、使用千位分隔符。
                    try
                    {
                        // The description speaks of whole E and F columns, but GetQ2NumberFormats
                        // reads only E2:E43 and F2:F43.
                        ScorePoint scoorepoint = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetQ2NumberFormats, CheckPrs.CheckMode.Equal
                            ));
                        scoorepoint.setDescription("“二季度销售情况表”中，E列和F列的单元格格式应设置为数值、保留两位小数、使用千位分隔符");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“二季度销售情况表”工作表中，E列和F列的单元格格式设置错误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.1
                    //8.“产品销售汇总表”中，C2:C21单元格的数值应与参考答案一致。
                    try
                    {
                        // Unlike the extractor-based points, this compares cell content directly,
                        // through CheckPrs.CheckCellText with the sheet name and range. Points 3.1
                        // to 3.6 differ only in the column, C through H, and give 1 each, 6 in
                        // total.
                        ScorePoint scoorepoint = new ScorePoint("3.1",CheckPrs.CheckCellText(ref user_doc,ref answer_doc, "产品销售汇总表","C2:C21",CheckPrs.CheckMode.Equal,true));
                        scoorepoint.setDescription("“产品销售汇总表”中，C2:C21单元格的数值应与参考答案一致");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，C2:C21单元格输入的数据有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.2
                    //9. “产品销售汇总表”中，D2:D21单元格的数值应与参考答案一致。
                    try
                    {
                        // Same direct comparison on column D, rows 2 to 21.
                        ScorePoint scoorepoint = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "D2:D21", CheckPrs.CheckMode.Equal, true));
                        scoorepoint.setDescription("“产品销售汇总表”中，D2:D21单元格的数值应与参考答案一致");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，D2:D21单元格输入的数据有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.3
                    //10.“产品销售汇总表”中，E2:E21单元格的数值应与参考答案一致。
                    try
                    {
                        // Same direct comparison on column E, rows 2 to 21.
                        ScorePoint scoorepoint = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "E2:E21", CheckPrs.CheckMode.Equal, true));
                        scoorepoint.setDescription("“产品销售汇总表”中，E2:E21单元格的数值应与参考答案一致");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，E2:E21单元格输入的数据有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.4
                    //11. “产品销售汇总表”中，F2:F21单元格的数值应与参考答案一致。
                    try
                    {
                        // Same direct comparison on column F, rows 2 to 21.
                        ScorePoint scoorepoint = new ScorePoint("3.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "F2:F21", CheckPrs.CheckMode.Equal, true));
                        scoorepoint.setDescription("“产品销售汇总表”中，F2:F21单元格的数值应与参考答案一致");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，F2:F21单元格输入的数据有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5
                    //12. “产品销售汇总表”中，G2:G21单元格的数值应与参考答案一致。
                    try
                    {
                        // Same direct comparison on column G, rows 2 to 21.
                        ScorePoint scoorepoint = new ScorePoint("3.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "G2:G21", CheckPrs.CheckMode.Equal, true));
                        scoorepoint.setDescription("“产品销售汇总表”中，G2:G21单元格的数值应与参考答案一致");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，G2:G21单元格输入的数据有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点3.5异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.6
                    //13. “产品销售汇总表”中，H2:H21单元格的数值应与参考答案一致。
                    try
                    {
                        // Same direct comparison on column H, rows 2 to 21.
                        ScorePoint scoorepoint = new ScorePoint("3.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "H2:H21", CheckPrs.CheckMode.Equal, true));
                        scoorepoint.setDescription("“产品销售汇总表”中，H2:H21单元格的数值应与参考答案一致");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，H2:H21单元格输入的数据有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点3.6异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.7
                    //14. “产品销售汇总表”中，D、F、H列的单元格格式应设置为数值型、小数位数0，使用千位分隔符。
                    try
                    {
                        // GetSummaryNumberFormats yields a true or false flag per cell instead of
                        // the format text. The answer file's cells go through the same test, so
                        // what is compared is the pattern of pass and fail per cell.
                        ScorePoint scoorepoint = new ScorePoint("3.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetSummaryNumberFormats, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“产品销售汇总表”中，D、F、H列的单元格格式应设置为数值型、小数位数0，使用千位分隔符");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("“产品销售汇总表”工作表中，D、F、H列的单元格格式设置错误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点3.7异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.8
                    //15.“产品销售汇总表”中，D、F、H列应设置为右对齐。
                    try
                    {
                        // Alignment is read from D, F and H, the same three columns that 3.7
                        // checks for number formats.
                        ScorePoint scoorepoint = new ScorePoint("3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetSummaryAlignments, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“产品销售汇总表”中，D、F、H列应设置为右对齐");
                        scoorepoint.setSolution("同上。");
                        // At 0.5 this point brings group 3 to 6 + 1 + 0.5 = 7.5 points.
                        scoorepoint.setTotalScore(0.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("“产品销售汇总表”工作表中，D、F、H列数据对齐方式有误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点3.8异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1
                    //9.“产品销售汇总表”中，I2:I21单元格的数值应与参考答案一致。
                    try
                    {
                        // At 2 points this carries the largest weight of any direct cell-text
                        // comparison; the others give 1, 1.5 or 0.5.
                        ScorePoint scoorepoint = new ScorePoint("4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "I2:I21", CheckPrs.CheckMode.Equal, true));
                        scoorepoint.setDescription("“产品销售汇总表”中，I2:I21单元格的数值应与参考答案一致");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(2);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，I列数据与参考答案不一致");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2
                    //10.“产品销售汇总表”中，应将I2:I21单元格区域中排名前3位的产品名次用标准红色标出。
                    try
                    {
                        // GetTopThreeMarks samples six fixed cells of column I. It flags a cell
                        // true only when a conditional format covering it has a rule whose
                        // description contains both the rule fragment and the colour code it tests
                        // for.
                        ScorePoint scoorepoint = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetTopThreeMarks, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“产品销售汇总表”中，应将I2:I21单元格区域中排名前3位的产品名次用标准红色标出");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，排名前3的名次未用标准红色标出");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3
                    //11. “产品销售汇总表”中，应将I2:I21单元格区域中排名后3位的产品名次用标准绿色标出。
                    try
                    {
                        // Same scan as 4.2, with a shorter rule fragment and a different colour
                        // code.
                        ScorePoint scoorepoint = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetBottomThreeMarks, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“产品销售汇总表”中，应将I2:I21单元格区域中排名后3位的产品名次用标准绿色标出");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("“产品销售汇总表”工作表中，排名后3的名次未用标准绿色标出");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.1
                    //12.“产品销售汇总表”的数据区域A1:I21应套用一个表格格式，包含表标题，并取消列标题行的筛选标记。
                    try
                    {
                        // GetTableFormat reports a TableStyle flag. It adds a hasAutoFilter flag
                        // only when the sheet's first table covers exactly A1:I21.
                        ScorePoint scoorepoint = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetTableFormat, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“产品销售汇总表”的数据区域A1:I21应套用一个表格格式，包含表标题，并取消列标题行的筛选标记");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(1);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，A1:I21未套用表格格式或未包含表标题，或未取消标题行的筛选标记");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.1
                    //13.应存在一个名为“透视分析”的工作表。
                    try
                    {
                        // CheckSheetExist needs only the sheet name, so no extractor method is
                        // involved.
                        ScorePoint scoorepoint = new ScorePoint("6.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc,"透视分析"));
                        scoorepoint.setDescription("应存在一个名为“透视分析”的工作表");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(0.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表中不存在");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.2
                    //14.“透视分析”工作表中，应存在一个自A3单元格开始数据透视表。
                    try
                    {
                        // GetPivotTableLocation adds its single key only when a pivot table
                        // location matches. A sheet without one leaves the object empty instead of
                        // holding false.
                        ScorePoint scoorepoint = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPivotTableLocation, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“透视分析”工作表中，应存在一个自A3单元格开始数据透视表");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(2);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表中不存在一个自A3单元格开始数据透视表");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.3
                    //15.“透视分析”工作表中，行区域应为“产品类别代码”。
                    try
                    {
                        ScorePoint scoorepoint = new ScorePoint("6.3", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc,"透视分析", 1,1,CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“透视分析”工作表中，行区域应为“产品类别代码”");
                        scoorepoint.setSolution("同上");
                        // 6.3 and 6.4 weigh 1.5 each. Group 6 totals 0.5 + 2 + 1.5 + 1.5 + 0.5 +
                        // 0.5 + 1.5 = 8 points.
                        scoorepoint.setTotalScore(1.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表中的行区域设置错误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.4
                    //16.“透视分析”工作表中，值区域应依次为“一季度销售额”、“二季度销售额”、“一二季度销售总额”。
                    try
                    {
                        // GetPivotDataFields keys the first three data fields by position, 1 to 3,
                        // so their order counts as well as their content.
                        ScorePoint scoorepoint = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPivotDataFields, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“透视分析”工作表中，值区域应依次为“一季度销售额”、“二季度销售额”、“一二季度销售总额”");
                        scoorepoint.setSolution("同上");
                        scoorepoint.setTotalScore(1.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表中的值区域设置错误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点6.4异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.5
                    //17.“透视分析”工作表中，行字段应修改为“产品类别”。
                    try
                    {
                        // The row-field caption is compared as the text of A3, the cell where 6.2
                        // expects the pivot table's location to start.
                        ScorePoint scoorepoint = new ScorePoint("6.5",CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "A3",CheckPrs.CheckMode.Equal,true));
                        scoorepoint.setDescription("“透视分析”工作表中，行字段应修改为“产品类别”");
                        scoorepoint.setSolution("同上");
                        scoorepoint.setTotalScore(0.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表中的行字段设置错误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点6.5异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.6
                    //18.“透视分析”工作表中，值字段应分别修改为第一季度销售额”、“第二季度销售额”、“两个季度销售总额”。
                    try
                    {
                        // B3:D3 holds the three value-field captions to the right of A3.
                        ScorePoint scoorepoint = new ScorePoint("6.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "B3:D3", CheckPrs.CheckMode.Equal, true));
                        scoorepoint.setDescription("“透视分析”工作表中，值字段应分别修改为第一季度销售额”、“第二季度销售额”、“两个季度销售总额”");
                        scoorepoint.setSolution("同上");
                        scoorepoint.setTotalScore(0.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表中的值字段设置错误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点6.6异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.7
                    //19.“透视分析”工作表中，应按一二季度销售总额从高到低进行排序。
                    try
                    {
                        // Sorting is judged only from the text in A4:D6. A different row order
                        // puts different text in the same cells; no sort setting from the pivot
                        // definition is read.
                        ScorePoint scoorepoint = new ScorePoint("6.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "A4:D6", CheckPrs.CheckMode.Equal, true));
                        scoorepoint.setDescription("“透视分析”工作表中，应按一二季度销售总额从高到低进行排序");
                        scoorepoint.setSolution("同上");
                        scoorepoint.setTotalScore(1.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表中的排序方式错误");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点6.7异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.1
                    //20.“透视分析”工作表的标签颜色应设置为标准紫色。
                    try
                    {
                        ScorePoint scoorepoint = new ScorePoint("7.1", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "透视分析", 1, CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“透视分析”工作表的标签颜色应设置为标准紫色");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(0.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表标签颜色未设置为标准紫色");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.2
                    //21.“透视分析”工作表应在“产品销售汇总表”的右侧。
                    try
                    {
                        // Sheet order is compared through CheckSheetPosition, which receives the
                        // two documents and the pivot sheet name only.
                        ScorePoint scoorepoint = new ScorePoint("7.2", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc,"透视分析",  CheckPrs.CheckMode.Equal));
                        scoorepoint.setDescription("“透视分析”工作表应在“产品销售汇总表”的右侧");
                        scoorepoint.setSolution("同上。");
                        scoorepoint.setTotalScore(0.5);
                        scoorepoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scoorepoint.setWrongInfoTemplet("当前“透视分析”工作表未位于“产品销售汇总表”的右侧");
                        // 得到Json格式的评分点结果
                        result.Add(scoorepoint.getResult());
                        //当前题目此评分点的得分情况
                        totalScore += scoorepoint.getUserScore();
                        // 若此评分点扣分，则在wrongInfo中添加信息。
                        foreach (string info in scoorepoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)// 这里捕捉到比较严重的异常，如文件丢失，Excel公式异常等。
                    {
                        wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                    }
                    #endregion
                    // The answer document is closed inside the branch that opened it, before the
                    // user document.
                    answer_doc.Close();
                    // Nulling the field after Close leaves the instance with no reference to a
                    // closed document.
                    answer_doc = null;
                }
                // This sits outside the answer branch, so the user document is closed whether or
                // not the answer file opened.
                user_doc.Close();
                user_doc = null;
            }
            // For a JArray, HasValues and Count() > 0 give the same answer, so data and Count
            // appear together or not at all.
            if (result.HasValues) results.Add("data", result);
            // Optional keys are left out rather than written empty, so a caller must test whether
            // they are present.
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            if (result.Count() > 0) results.Add("Count", result.Count());
            // Score and Style are always added. Score is 0 when no point ran, for example when the
            // user file did not open.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;

        }
        #region 评分点1.1——用户获取的值
        /// <summary>
        /// 评分点1.1-用户获取的值
        /// </summary>
       
        private void CheckFileOpened(ref SpreadsheetDocument doc, ref JObject values)
        {

            // The only extractor that is an instance method, because it reads openDocErrors; its
            // doc parameter is not used. One logged opening error from either file makes File
            // false for every document passed in; no errors makes it true.
            if (openDocErrors.Any()) values.Add("File", false);//打开文件错误
            else values.Add("File", true);
        }
        #endregion

        #region 评分点2.1-6.4——用户获取的值
        /// <summary>
        /// 评分点2.1-用户获取的值
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private static void GetQ1UnitPrices(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Formulas are read first so that each value below can be kept or dropped by whether
            // its key appears in this object.
            JObject cellformulas = GetPrs.GetCellFormula(ref doc, "一季度销售情况表", "E2:E44");
            foreach (var cellvalue in GetPrs.GetCellValue(ref doc, "一季度销售情况表", "E2:E44", true))
            {
                // The JObject string indexer returns null for a missing property, so a cell
                // without a formula entry is skipped. Example: if the formula object has E2 but
                // not E3, values gets E2 only, and the user's object then has one key fewer than
                // an answer with formulas in both cells.
                if (cellformulas[cellvalue.Key] != null)
                {
                    // JObject.Add throws on a repeated key, so this relies on each key appearing
                    // once in the value enumeration. A throw would surface as the exception
                    // message of point 2.1.
                    values.Add(cellvalue.Key, cellvalue.Value);
                }
            }
        }

        //2.2
        private static void GetQ1SalesAmounts(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Same filter as GetQ1UnitPrices, on the sales-amount column F2:F44.
            JObject cellformulas = GetPrs.GetCellFormula(ref doc, "一季度销售情况表", "F2:F44");
            foreach (var cellvalue in GetPrs.GetCellValue(ref doc, "一季度销售情况表", "F2:F44", true))
            {
                if (cellformulas[cellvalue.Key] != null)
                {
                    values.Add(cellvalue.Key, cellvalue.Value);
                }
            }
        }

        //2.3
        private static void GetQ1NumberFormats(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject numberingformatcodes = new JObject();
            JObject numberingformatcodes2 = new JObject();
            numberingformatcodes = GetPrs.GetCellsNumberingFormatCode(ref doc, "一季度销售情况表", "E2:E44");
            numberingformatcodes2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "一季度销售情况表", "F2:F44");
            // The pattern needs #,##0.00 followed by one non-digit character, anywhere in the
            // code; the escaped # is a plain #. '#,##0.00_ ' and '#,##0.00;-#,##0.00' match and
            // are stored as '#,##0.00'. A bare '#,##0.00' has nothing after it and fails, but is
            // stored unchanged as the same text. '#,##0.000' fails because a digit follows and
            // keeps its own text.
            Regex r = new Regex(@"\#,\#\#0\.00\D");
            foreach (var item in numberingformatcodes)
            {
                // Normalising matched codes lets user and answer cells compare equal even when
                // their format strings differ after the second decimal.
                if (r.IsMatch((item.Value).ToString()))
                {
                    values.Add(item.Key.ToString(), "#,##0.00");
                }
                else
                {
                    // Other codes are kept word for word, so any difference in them shows up as a
                    // mismatch for that cell.
                    values.Add(item.Key.ToString(), item.Value);
                }
            }
            // Column F keys go into the same object as column E keys. A key already added from E
            // would make Add throw, so the two ranges must produce distinct keys.
            foreach (var item1 in numberingformatcodes2)
            {
                if (r.IsMatch((item1.Value).ToString()))
                {
                    values.Add(item1.Key.ToString(), "#,##0.00");
                }
                else
                {
                    values.Add(item1.Key.ToString(), item1.Value);
                }
            }
        }

        //2.4
        private static void GetQ2UnitPrices(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Same as GetQ1UnitPrices for the second-quarter sheet, one row shorter: E2:E43.
            JObject cellformulas = GetPrs.GetCellFormula(ref doc, "二季度销售情况表", "E2:E43");
            foreach (var cellvalue in GetPrs.GetCellValue(ref doc, "二季度销售情况表", "E2:E43", true))
            {
                if (cellformulas[cellvalue.Key] != null)
                {
                    values.Add(cellvalue.Key, cellvalue.Value);
                }
            }
        }

        //2.5
        private static void GetQ2SalesAmounts(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Same formula filter on F2:F43 of the second-quarter sheet.
            JObject cellformulas = GetPrs.GetCellFormula(ref doc, "二季度销售情况表", "F2:F43");
            foreach (var cellvalue in GetPrs.GetCellValue(ref doc, "二季度销售情况表", "F2:F43", true))
            {
                if (cellformulas[cellvalue.Key] != null)
                {
                    values.Add(cellvalue.Key, cellvalue.Value);
                }
            }
        }

        //2.6
        private static void GetQ2NumberFormats(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Same normalisation as GetQ1NumberFormats, with the same pattern, so the examples
            // given there apply to E2:E43 and F2:F43 as well.
            JObject numberingformatcodes = new JObject();
            numberingformatcodes = GetPrs.GetCellsNumberingFormatCode(ref doc, "二季度销售情况表", "E2:E43");
            JObject numberingformatcodes2 = new JObject();
            numberingformatcodes2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "二季度销售情况表", "F2:F43");
            Regex r = new Regex(@"\#,\#\#0\.00\D");
            foreach (var item in numberingformatcodes)
            {
                if (r.IsMatch((item.Value).ToString()))
                {
                    values.Add(item.Key.ToString(), "#,##0.00");
                }
                else
                {
                    values.Add(item.Key.ToString(), item.Value);
                }
            }
            foreach (var item1 in numberingformatcodes2)
            {
                if (r.IsMatch((item1.Value).ToString()))
                {
                    values.Add(item1.Key.ToString(), "#,##0.00");
                }
                else
                {
                    values.Add(item1.Key.ToString(), item1.Value);
                }
            }
        }

        // 3.7
        private static void GetSummaryNumberFormats(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject numberingformatcodes = new JObject();
            numberingformatcodes = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售汇总表", "D2:D21");
            JObject numberingformatcodes2 = new JObject();
            numberingformatcodes2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售汇总表", "F2:F21");
            JObject numberingformatcodes3 = new JObject();
            numberingformatcodes3 = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售汇总表", "H2:H21");
            // The pattern is #,##0 anywhere in the code. Together with the two Contains tests, a
            // cell passes only for a thousands-separated format with no decimal point and no ¥
            // sign. '#,##0' and '#,##0_ ' pass; '#,##0.00' fails on the point; '¥#,##0' fails on
            // the sign; '0' and 'General' fail the pattern.
            Regex r = new Regex(@"\#,\#\#0");
            foreach (var item in numberingformatcodes)
            {
                // A boolean is stored instead of the format text, so any passing format counts the
                // same. For example, '#,##0' in the user file and '#,##0_ ' in the answer both
                // yield true.
                if (r.IsMatch((item.Value).ToString()) && !((item.Value).ToString()).Contains(".") && !((item.Value).ToString()).Contains("¥"))
                {
                    values.Add(item.Key, true);
                }
                else
                {
                    values.Add(item.Key, false);
                }
            }
            // Column F gets the same three-part test; its keys must differ from column D's for Add
            // not to throw.
            foreach (var item1 in numberingformatcodes2)
            {
                if (r.IsMatch((item1.Value).ToString()) && !((item1.Value).ToString()).Contains(".") && !((item1.Value).ToString()).Contains("¥"))
                {
                    values.Add(item1.Key, true);
                }
                else
                {
                    values.Add(item1.Key, false);
                }
            }
            // Column H gets the same test, giving D, F and H flags in one object, 60 when every
            // range returns one entry per cell.
            foreach (var item2 in numberingformatcodes3)
            {
                if (r.IsMatch((item2.Value).ToString()) && !((item2.Value).ToString()).Contains(".")&& !((item2.Value).ToString()).Contains("¥") )
                {
                    values.Add(item2.Key, true);
                }
                else
                {
                    values.Add(item2.Key, false);
                }
            }
        }

        // 3.8
        private static void GetSummaryAlignments(ref SpreadsheetDocument doc,ref JObject values)
        {
            // The two trailing true arguments are passed unchanged to GetPrs.GetCellAlignment for
            // each of the three ranges.
            JObject alignment1 = GetPrs.GetCellAlignment(ref doc, "产品销售汇总表", "D2:D21", true, true);
            JObject alignment2 = new JObject();
            alignment2 = GetPrs.GetCellAlignment(ref doc, "产品销售汇总表", "F2:F21", true, true);
            JObject alignment3 = new JObject();
            alignment3 = GetPrs.GetCellAlignment(ref doc, "产品销售汇总表", "H2:H21", true, true);
            // The three results are merged by key, with their values passed through without
            // interpretation, so whatever form GetCellAlignment returns is what gets compared. A
            // key repeated across ranges would make Add throw.
            foreach (var item in alignment1)
            {
                values.Add(item.Key.ToString(), item.Value);
            }
            foreach (var item1 in alignment2)
            {
                values.Add(item1.Key.ToString(), item1.Value);
            }
            foreach (var item2 in alignment3)
            {
                values.Add(item2.Key.ToString(), item2.Value);
            }
        }

        // 4.2
        private static void GetTopThreeMarks(ref SpreadsheetDocument doc, ref JObject values)
        {
            // I列排名前3的单元格
            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售汇总表");
            // Only these six cells are examined, not all of I2:I21. Each gets a key once the sheet
            // has at least one conditional formatting block; with none, values stays empty.
            List<string> cellrefs = new List<string> { "I2", "I6", "I10", "I15", "I18", "I21" };

            // conditional formatting
            if (worksheet != null)
            {
                // Blocks are visited in document order. A later block can turn a cell's false into
                // true but never back to false, because false is added only when the key is still
                // absent.
                foreach (ConditionalFormatting cf in worksheet.Elements<ConditionalFormatting>())
                {
                    // The ranges this block applies to; Common.isInRange decides whether a sampled
                    // cell falls inside them.
                    string itscells = cf.SequenceOfReferences.InnerText;
                    foreach (string cellref in cellrefs)
                    {
                        // A fresh list per cell keeps one cell's rule descriptions out of another
                        // cell's test.
                        List<string> markings = new List<string>();
                        if (Common.isInRange(itscells, cellref))
                        {

                            foreach (ConditionalFormattingRule cfr in cf.Elements<ConditionalFormattingRule>())
                            {
                                // Builds one flat description of the rule by joining labels and
                                // attribute text with no separators, in a fixed order: type,
                                // operator, rank, bottom, formulas, then colours. The Contains
                                // tests below depend on that order.
                                string key = "";
                                if (cfr.Type != null) key = key + "type=" + cfr.Type;
                                if (cfr.Operator != null) key = key + "operator=" + cfr.Operator;
                                // Example: a rule of type top10 with rank 3, a bottom attribute
                                // whose text is 1 and no operator gives
                                // 'type=top10rank=3bottom=1', followed by any formula and colour
                                // parts.
                                if (cfr.Rank != null) key = key + "rank=" + cfr.Rank;
                                if (cfr.Bottom != null) key = key + "bottom=" + cfr.Bottom;
                                foreach (Formula formula in cfr.Elements<Formula>())
                                {
                                    key = key + "formula=" + formula.Text;
                                }
                                if (cfr.FormatId != null)
                                {
                                    // FormatId is a position in the stylesheet's list of
                                    // differential formats. ElementAt throws when it is past the
                                    // last entry, and that exception ends point 4.2 through the
                                    // catch in Check.
                                    int format = int.Parse(cfr.FormatId.ToString());
                                    Stylesheet ss = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    // Without a differential formats list no colour text is added,
                                    // so the description can still hold the rule fragment but
                                    // never the colour code.
                                    if (ss.DifferentialFormats != null)
                                    {
                                        DifferentialFormat df = ss.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(format);
                                        // Only the first BackgroundColor, Color and PatternFill
                                        // below the differential format are read. Each adds its
                                        // own labelled fragment, so Contains finds a colour code
                                        // wherever it sits in the description.
                                        if (df.Descendants<BackgroundColor>().Any())
                                        {
                                            if (df.Descendants<BackgroundColor>().First().Rgb != null)
                                            {
                                                key = key + "backgroundcolor=" + df.Descendants<BackgroundColor>().First().Rgb;
                                            }
                                            if ((df.Descendants<BackgroundColor>().First().Theme) != null)
                                            {
                                                key = key + "backgroundcolorTheme=" + df.Descendants<BackgroundColor>().First().Theme;
                                            }
                                        }
                                        if (df.Descendants<Color>().Any())
                                        {
                                            // The first Color element anywhere below the
                                            // differential format; its RGB is labelled fontcolor
                                            // and its theme colortheme.
                                            Color color = df.Descendants<Color>().First();
                                            if ((color.Rgb) != null)
                                            {
                                                key = key + "fontcolor=" + color.Rgb;
                                            }
                                            if (color.Theme != null)
                                            {
                                                key = key + "colortheme=" + color.Theme;
                                            }
                                        }
                                        if (df.Descendants<PatternFill>().Any())
                                        {
                                            PatternFill pf = df.Descendants<PatternFill>().First();
                                            // This repeats the fill's BackgroundColor RGB, so the
                                            // same code can appear twice in one description, which
                                            // the Contains test accepts.
                                            if (pf.BackgroundColor != null && pf.BackgroundColor.Rgb != null)
                                            {
                                                key = key + "patternfill=" + pf.BackgroundColor.Rgb;
                                            }
                                        }
                                    }
                                }
                                // A rule with none of these attributes still adds an empty string,
                                // which fails both tests below.
                                markings.Add(key);
                            }
                        }
                        foreach (string markstr in markings)
                        {
                            // Each rule description is written to the console as it is tested.
                            Console.WriteLine(markstr);
                            // Both parts must hold in the same rule description. The run
                            // 'type=top10rank=3bottom=1' must appear exactly, with no operator or
                            // other text between its parts, and the colour code anywhere in the
                            // description.
                            if (markstr.Contains("type=top10rank=3bottom=1") && markstr.Contains("FFFF0000"))
                            {
                                // The indexer assignment creates or overwrites the key, so a match
                                // in a later block replaces an earlier false.
                                values[cellref] = true;
                            }
                        }
                        // Adds false only when no key exists yet. Together with the indexer above,
                        // a true found in any covering block stays true.
                        if (values[cellref] == null)
                        {
                            values.Add(cellref, false);
                        }
                    }
                }
            }
        }

        // 4.3
        private static void GetBottomThreeMarks(ref SpreadsheetDocument doc, ref JObject values)
        {
            // I列排名后3的单元格
            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售汇总表");
            // Same six sampled cells as GetTopThreeMarks; the scan below is the same except for
            // the final test.
            List<string> cellrefs = new List<string> { "I2", "I6", "I10", "I15", "I18", "I21" };

            // conditional formatting
            if (worksheet != null)
            {
                foreach (ConditionalFormatting cf in worksheet.Elements<ConditionalFormatting>())
                {
                    // Ranges the block applies to, tested per sampled cell with Common.isInRange
                    // as in GetTopThreeMarks.
                    string itscells = cf.SequenceOfReferences.InnerText;
                    foreach (string cellref in cellrefs)
                    {
                        List<string> markings = new List<string>();
                        if (Common.isInRange(itscells, cellref))
                        {

                            foreach (ConditionalFormattingRule cfr in cf.Elements<ConditionalFormattingRule>())
                            {
                                // Same flat description with the same fixed order as in
                                // GetTopThreeMarks.
                                string key = "";
                                if (cfr.Type != null) key = key + "type=" + cfr.Type;
                                if (cfr.Operator != null) key = key + "operator=" + cfr.Operator;
                                if (cfr.Rank != null) key = key + "rank=" + cfr.Rank;
                                if (cfr.Bottom != null) key = key + "bottom=" + cfr.Bottom;
                                foreach (Formula formula in cfr.Elements<Formula>())
                                {
                                    key = key + "formula=" + formula.Text;
                                }
                                if (cfr.FormatId != null)
                                {
                                    // Same position lookup in the differential formats; an index
                                    // past the end throws and ends point 4.3 in Check's catch.
                                    int format = int.Parse(cfr.FormatId.ToString());
                                    Stylesheet ss = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    if (ss.DifferentialFormats != null)
                                    {
                                        DifferentialFormat df = ss.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(format);
                                        if (df.Descendants<BackgroundColor>().Any())
                                        {
                                            if (df.Descendants<BackgroundColor>().First().Rgb != null)
                                            {
                                                key = key + "backgroundcolor=" + df.Descendants<BackgroundColor>().First().Rgb;
                                            }
                                            if ((df.Descendants<BackgroundColor>().First().Theme) != null)
                                            {
                                                key = key + "backgroundcolorTheme=" + df.Descendants<BackgroundColor>().First().Theme;
                                            }
                                        }
                                        if (df.Descendants<Color>().Any())
                                        {
                                            Color color = df.Descendants<Color>().First();
                                            if ((color.Rgb) != null)
                                            {
                                                key = key + "fontcolor=" + color.Rgb;
                                            }
                                            if (color.Theme != null)
                                            {
                                                key = key + "colortheme=" + color.Theme;
                                            }
                                        }
                                        if (df.Descendants<PatternFill>().Any())
                                        {
                                            PatternFill pf = df.Descendants<PatternFill>().First();
                                            if (pf.BackgroundColor != null && pf.BackgroundColor.Rgb != null)
                                            {
                                                key = key + "patternfill=" + pf.BackgroundColor.Rgb;
                                            }
                                        }
                                    }
                                }
                                // An empty description is added for a rule with no recognised
                                // attributes and matches nothing.
                                markings.Add(key);
                            }
                        }
                        foreach (string markstr in markings)
                        {
                            // The fragment here stops after the rank. It is also found in
                            // descriptions that go on with a bottom part, so rules with or without
                            // that attribute pass, and only the colour code sets this test apart
                            // from the one in GetTopThreeMarks.
                            if (markstr.Contains("type=top10rank=3") && markstr.Contains("FF00B050"))
                            {
                                values[cellref] = true;
                            }
                        }
                        // As in GetTopThreeMarks, false is added only for a cell that has no key
                        // yet, so an earlier true is kept.
                        if (values[cellref] == null)
                        {
                            values.Add(cellref, false);
                        }
                    }
                }
            }

        }

        // 5.1
        private static void GetTableFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            // 表格格式
            //表格样式、自动筛选
            JObject tablestylename = GetPrs.GetTableStyleName(ref doc, "产品销售汇总表", "A1:I21");
            GetPrs.GetTableAutoFilter(ref doc, "产品销售汇总表", "A1:I21");
            // TableStyle is true for any style name except a missing one or the literal 'none';
            // the specific style is not compared.
            if (tablestylename["name"] != null && (tablestylename["name"]).ToString() != "none")
            {
                values.Add("TableStyle", true);
            }
            else
            {
                values.Add("TableStyle", false);
            }
            // The sheet is looked up again to reach its table parts through WorksheetPart.
            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售汇总表");
            if (worksheet != null)
            {
                // Only the first table part of the sheet is inspected.
                TableDefinitionPart tp = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                if (tp != null)
                {
                    DocumentFormat.OpenXml.Spreadsheet.Table t = tp.Table;

                    // The table must cover exactly A1:I21. A table of any other range adds no
                    // hasAutoFilter key, leaving only TableStyle in values.
                    if (t != null && t.Reference != null && (t.Reference).ToString().Equals("A1:I21"))
                    {
                        //标题行无关，因为上边判断了表格格式有标题行
                        if (t.AutoFilter != null && (t.AutoFilter.Reference).ToString().Equals("A1:I21"))
                        {
                            //标题行的自动筛选标记
                            AutoFilter af = t.AutoFilter;
                            // Only the first FilterColumn is read.
                            FilterColumn fc = af.Elements<FilterColumn>().FirstOrDefault();

                            if (fc != null)
                            {
                                // Only the attribute text '1' counts as a hidden button and gives
                                // false. A filter column without the attribute, or with other
                                // text, gives true.
                                if (fc.HiddenButton != null && fc.HiddenButton.ToString() == "1")
                                {
                                    values.Add("hasAutoFilter", false);
                                }
                                else
                                {
                                    values.Add("hasAutoFilter", true);
                                }
                            }
                            else
                            {
                                // An auto filter over A1:I21 with no FilterColumn children is
                                // recorded as filter marks present.
                                values.Add("hasAutoFilter", true);
                            }
                        }
                        else
                        {
                            // No AutoFilter element at all is recorded as false. An AutoFilter
                            // whose range is not A1:I21 falls through and adds no key.
                            if (t.AutoFilter == null)
                            {
                                values.Add("hasAutoFilter", false);//表标题部分中无自动筛选下拉按钮
                            }
                        }
                    }
                }
            }

        }

        // 6.2
        private static void GetPivotTableLocation(ref SpreadsheetDocument doc, ref JObject values)
        {
            // 透视表所在单元格
            Worksheet worksheet = Common.GetWorksheet(ref doc, "透视分析");
            if (worksheet != null)
            {
                // The worksheet's part gives access to the pivot table parts attached to this
                // sheet.
                WorksheetPart wp = worksheet.WorksheetPart;
                if (wp != null)
                {
                    // Pivot tables are tried in turn until one matches. The break stops after the
                    // first match, so the key is added at most once, as JObject.Add requires.
                    foreach (PivotTablePart item in wp.PivotTableParts)
                    {
                        // A substring test on the location range text: 'A3:D7' matches, and so
                        // does any range whose text contains A3.
                        if ((item.PivotTableDefinition.Location.Reference).ToString().Contains("A3"))
                        {
                            values.Add("数据透视表", true);
                            break;
                        }
                    }
                }
            }
        }

        // 6.4
        private static void GetPivotDataFields(ref SpreadsheetDocument doc, ref JObject values)
        {
            int i = 1;
            // Asks for data fields 1, 2 and 3 in turn and keys each by its position. The same
            // three fields in another order therefore give different values under each key.
            for (i = 1; i < 4; i++)
            {
                JObject datafield = GetPrs.GetPivotTableDataField(ref doc, "透视分析", 1, i);
                // A position for which the helper returns null is skipped rather than recorded. A
                // pivot table that yields only two fields gives keys 1 and 2 alone.
                if (datafield != null)
                {
                    values.Add(i.ToString(), datafield);
                }
            }
        }
        #endregion
    }

}
