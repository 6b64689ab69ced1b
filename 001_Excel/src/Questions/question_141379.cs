/*
 * Grades a submitted workbook against a reference workbook and returns the outcome as a JSON
 * object. Check opens the submission and then the reference through Common.OpenDoc, runs a fixed
 * series of scoring points in order, and for each point hands both documents to a CheckPrs
 * routine, wraps the outcome in a ScorePoint, and copies its result, score and wrong-answer
 * messages into instance accumulators. Every point has its own try/catch, so a failure in one is
 * logged and the rest still run. Both documents are closed at the end and the accumulators are
 * assembled into the returned object; they are never cleared, so each instance serves a single
 * Check call.
 */
using System;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Compression;


namespace Excel.Questions
{
    class question_141379
    {
        /// <summary>
        /// Root object returned by Check; its keys are added only at the end, after every scoring
        /// point has run. JObject.Add throws when a key already exists, so a second Check on the
        /// same instance would fail on the first key it tries to add again.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that reached result.Add, in the order the points run. Its
        /// size becomes the "Count" key: 25 when every point completes, fewer when a point throws
        /// before its result is added.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Error strings yielded by Common.OpenDoc for the submission and the reference; reported
        /// under "OpenDocErrors" only when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the messages from each ScorePoint's getWrongInfo plus one line for each scoring
        /// point that threw, prefixed with the point number; a throw in point 4.1, for example,
        /// adds "评分点4.1异常(" + message + ")".
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore across points; a double because several points are worth
        /// 0.5. The setTotalScore values below add up to 30: 5 for the 2.x points, 4 for 3.x, 1 for
        /// 4.1, 3 for 5.x, 1.5 each for 6.x and 7.x, 4 for 8.x, 4 for 9.1 and 6 for 10.x.
        /// </summary>
        private double totalScore = 0;


        /// <summary>
        /// File names passed to Common.OpenDoc alongside each path; the submission and the
        /// reference use the same name.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";


        /// <summary>
        /// Filled by Common.OpenDoc through ref and tested for null afterwards to decide whether
        /// scoring runs; Check closes and nulls them once the scoring points are done.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;



        /// <summary>
        /// Returns a fixed status string; it reads no documents and shares no state with Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }





        /// <summary>
        /// Returns a JObject in which "Score" is always present and "data", "OpenDocErrors",
        /// "WrongInfo" and "Count" appear only when they have content. If the submission cannot be
        /// opened, the result carries only the open errors and a score of 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            // 判断操作文档是否正常，是否可打开
            foreach (string strError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // OpenDoc's errors are collected as strings, so an unopenable file still produces
                // a normal response rather than an exception.
                openDocErrors.Add(strError);
            }
            // Without a submission nothing is graded and the reference is never opened; control
            // falls through to building the response.
            if (user_doc != null)
            {
                // The reference opens only after the submission has opened, because every scoring
                // point compares user_doc against answer_doc and needs both.
                foreach (string strError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(strError);
                }
                // If the reference fails to open, all 25 scoring points are skipped, but the
                // submission is still closed further down.
                if (answer_doc != null)
                {

                #region  评分对象2.1：“销售情况表”工作表中数据区域是否设置自动调整行高

                // Each point sits in its own try/catch, so the order of the Adds inside matters.
                // If getUserScore throws, the point's JSON is already in result but its score is
                // not counted. If the CheckPrs call throws, nothing for this point reaches result
                // or totalScore.
                try
                {

                    // The CheckPrs routine runs before the ScorePoint exists, and its return value
                    // seeds it. Here CheckRowHeight receives the sales sheet name, the numbers 2
                    // and 3, CheckMode.Equal, and then 1 and 40; 2.2 reuses the same call with 1,
                    // 1 in place of 2, 3.
                    ScorePoint scorePoint = new ScorePoint("2.1"
                        , CheckPrs.CheckRowHeight(ref user_doc, ref answer_doc, "销售情况表", 2, 3, CheckPrs.CheckMode.Equal, 1, 40));
                    // In every block, the description, solution, point value, marking mode and
                    // template are set before getResult, getUserScore and getWrongInfo are called,
                    // so those getters see the finished configuration.
                    scorePoint.setDescription("“销售情况表”工作表中数据区域是否设置自动调整行高");
                    scorePoint.setSolution("");
                    scorePoint.setTotalScore(1);
                    // All 25 points use this same marking mode, so mode-dependent behaviour is
                    // uniform across the file.
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                  // The template is the message shown to the learner for this point; it states the
                  // expected auto-fitted height, 14.25.
                  scorePoint.setWrongInfoTemplet("“销售情况表”工作表的数据区域的行高未设置“自动调整行高”，“自动调整行高”后的高度应该为“14.25”。");
                    result.Add(scorePoint.getResult()); 
                    totalScore += scorePoint.getUserScore();
                    // getWrongInfo is drained after scoring, so messages land in wrongInfo in the
                    // same point order as the entries in result.
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }    

                }
                catch (Exception e)
                {
                    // Only e.Message is kept; the exception type and stack trace are dropped. If
                    // the throw comes from the getWrongInfo loop, the score has already been
                    // counted and only some of the point's messages may be present.
                    wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象2.2：“销售情况表”工作表中第一行的行高是否设置正确

                try
                {
                    ScorePoint scorePoint = new ScorePoint("2.2"
                        , CheckPrs.CheckRowHeight(ref user_doc, ref answer_doc, "销售情况表", 1, 1, CheckPrs.CheckMode.Equal, 1, 40));
                    scorePoint.setDescription("“销售情况表”工作表中第一行的行高是否设置正确");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                     // This template ties the expected first-row height to twice the auto-fitted
                     // height of row 2, which is what 2.1 checks.
                     scorePoint.setWrongInfoTemplet("“销售情况表”工作表的数据区域第1行的行高未设置为第2行（自动调整后）的2倍。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                }
                #endregion



                #region  评分对象2.3：“销售情况表”工作表中数据区域内容的对齐方式是否设置正确

                try
                {

                    // Cell A3 alone is passed as the sample of the data area's alignment, together
                    // with two true flags and CheckMode.Equal.
                    ScorePoint scorePoint = new ScorePoint("2.3"
                         , CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "销售情况表", "A3", CheckPrs.CheckMode.Equal, true, true));
                    scorePoint.setDescription("“销售情况表”工作表中数据区域内容的对齐方式是否设置正确");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                  scorePoint.setWrongInfoTemplet("“销售情况表”工作表的数据区域中的文本内容未设置水平垂直均居中。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                }
                #endregion



                #region  评分对象2.4：“销售情况表”工作表中的标题行字体是否修改

                try
                {

                    // Unlike the Equal-mode points, this passes a fixed font name, "宋体", with
                    // CheckMode.IsChanged; 2.5 does the same with the size "12".
                    ScorePoint scorePoint = new ScorePoint("2.4"
                         , CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc, "销售情况表", "A1", "宋体", CheckPrs.CheckMode.IsChanged ));
                    scorePoint.setDescription("“销售情况表”工作表中的标题行字体是否修改");
                    scorePoint.setSolution("同上。");
                    // Worth 0.5, as is 2.5, so the title's font and size together carry one point.
                    scorePoint.setTotalScore(0.5);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表的数据区域中标题“飞天公司销售情况表格”的字体未进行修改。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象2.5：“销售情况表”工作表中数据区域的标题行字号是否修改

                try
                {

                    ScorePoint scorePoint = new ScorePoint("2.5"
                         , CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "销售情况表", "A1", "12", CheckPrs.CheckMode.IsChanged));
                    scorePoint.setDescription("“销售情况表”工作表中数据区域的标题行字号是否修改");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(0.5);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表的数据区域中标题“飞天公司销售情况表格”的字号未进行修改。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象2.6：“销售情况表”工作表中数据区域的表格格式套用是否正确

                try
                {

                    // A2 is the cell handed to CheckTableStyleName; the template says the style
                    // must cover the data area without the title row.
                    ScorePoint scorePoint = new ScorePoint("2.6"
                        , CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "销售情况表", "A2", CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“销售情况表”工作表中数据区域的表格格式套用是否正确");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表的数据区域(不包括标题行)未套用表格格式“表样式中等深浅27”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象3.1：“销售情况表”工作表纸张大小设置是否正确

                try
                {

                    // The page setup points 3.1 to 3.4 pass only the sheet name and no cell or
                    // range, so they work on sheet-level settings.
                    ScorePoint scorePoint = new ScorePoint("3.1"
                        , CheckPrs.CheckPaperSize(ref user_doc, ref answer_doc, "销售情况表", CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“销售情况表”工作表纸张大小设置是否正确");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”的纸张大小未设置为“A4”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                }
                #endregion



                #region  评分对象3.2：“销售情况表”的纸张方向是否设置为“横向”

                try
                {

                    // CheckSheetDirection takes no CheckMode argument, unlike the other page setup
                    // points.
                    ScorePoint scorePoint = new ScorePoint("3.2"
                        , CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "销售情况表"));
                    scorePoint.setDescription("“销售情况表”的纸张方向是否设置为“横向”");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”的纸张方向未设置为“横向”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                }
                #endregion


                #region  评分对象3.3：“销售情况表”工作表大小是否调整为“1页宽、1页高”。

                try
                {

                    // This point passes one false flag and 3.4 passes true, false; because the
                    // arguments are positional, reordering them changes what is compared.
                    ScorePoint scorePoint = new ScorePoint("3.3"
                        , CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "销售情况表", false, CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("（销售情况表”工作表大小是否调整为“1页宽、1页高”。");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表未调整为“1页宽、1页高”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                }
                #endregion





                #region  评分对象3.4：“销售情况表”工作表是否设置整个页面水平居中。

                try
                {

                    ScorePoint scorePoint = new ScorePoint("3.4"
                        , CheckPrs.CheckSheetPrintOptions(ref user_doc, ref answer_doc, "销售情况表", true, false, CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“销售情况表”工作表是否设置整个页面水平居中。");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表未设置整个页面水平居中（未勾选页边距选项卡下的居中方式为“水平”）。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                }
                #endregion





                #region  评分对象4.1：“销售情况表”数据区域B列的空白单元格是否填充数字0

                try
                {

                    // B6:B30 spans 25 cells in one column; the expected text "0" is passed with
                    // that range.
                    ScorePoint scorePoint = new ScorePoint("4.1"
                        , CheckPrs.CheckCellCountWithText(ref user_doc, ref answer_doc, "销售情况表", "B6:B30", "0", CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“销售情况表”工作表数据区域B列的空白单元格是否填充数字0");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表数据区域B列的空白单元格未填充数字0。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                }
                #endregion





                #region  评分对象5.1：“销售情况表”工作表数据区域C列日期的格式是否设置正确

                try
                {

                    // C3 serves as the sample for the date column's number format; the two
                    // trailing nulls are passed unchanged to CheckCellNumberingFormatCode.
                    ScorePoint scorePoint = new ScorePoint("5.1"
                       , CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "销售情况表", "C3", CheckPrs.CheckMode.Equal, null, null));
                    scorePoint.setDescription("“销售情况表”工作表数据区域C列日期的格式是否设置正确");
                    scorePoint.setSolution("");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表数据区域C列日期的格式不符合题目要求。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象5.2：“销售情况表”工作表数据区域是否依据日期（C列）、时间（D列）的先后顺序对工作表进行排序

                try
                {

                    // Sorting is judged indirectly: only the text of A6:A10, five cells in column
                    // A, is compared with the reference. At 2 points it is worth twice most other
                    // points.
                    ScorePoint scorePoint = new ScorePoint("5.2"
                       , CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况表", "A6:A10", CheckPrs.CheckMode.Equal, true));
                    scorePoint.setDescription("“销售情况表”工作表数据区域是否依据日期（C列）、时间（D列）的先后顺序对工作表进行排序");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(2);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表数据区域未依据日期（C列）、时间（D列）的先后顺序对工作表进行排序。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象6.1：“销售情况表”工作表中，“咨询商品编码”与“预购类型”之间是否插入新列“商品单价”

                try
                {

                    // E2:G2 covers three header cells. After a column is inserted between the two
                    // named headers, the new header sits in F2 and its neighbours sit in E2 and
                    // G2, which is what the comparison with the reference covers.
                    ScorePoint scorePoint = new ScorePoint("6.1"
                       , CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况表", "E2:G2", CheckPrs.CheckMode.Equal, true));
                    scorePoint.setDescription("“销售情况表”工作表中，“咨询商品编码”与“预购类型”之间是否插入新列“商品单价”");
                    scorePoint.setSolution("");
                    scorePoint.setTotalScore(0.5);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表中，“咨询商品编码”与“预购类型”之间未插入新列“商品单价”，或者新插入列的标题未设置为“商品单价”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                }
                #endregion



                #region  评分对象6.2：“销售情况表”工作表中，“商品单价”列的数据填入是否正确。

                try
                {

                    // Only rows 3 to 8 of column F, six cells, are compared, not the whole new
                    // column.
                    ScorePoint scorePoint = new ScorePoint("6.2"
                       , CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况表", "F3:F8", CheckPrs.CheckMode.Equal, true));
                    scorePoint.setDescription("“销售情况表”工作表中，“商品单价”列的数据填入是否正确。");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表中，“咨询商品编码”与“预购类型”之间未插入新列“商品单价”，或者新插入列的数据填入错误。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                }
                #endregion



                #region  评分对象7.1：“销售情况表”工作表中，“成交数量”与“销售经理”之间是否插入新列“成交金额”。

                try
                {

                    ScorePoint scorePoint = new ScorePoint("7.1"
                       , CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况表", "I2:K2", CheckPrs.CheckMode.Equal, true));
                    scorePoint.setDescription("“销售情况表”工作表中，“成交数量”与“销售经理”之间是否插入新列“成交金额”。");
                    scorePoint.setSolution("步骤1：右击“销售情况表”列标J，选择“插入”，在J2单元格中输入“成交金额”。" +
                       "步骤2：在J3单元格中输入公式“=F3*I3”，并按回车键。");
                    scorePoint.setTotalScore(0.5);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表中，“成交数量”与“销售经理”之间未插入新列“成交金额”，或者新插入列的标题未设置为“成交金额”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象7.2：“销售情况表”工作表中，“成交金额”列的数据填入是否正确。

                try
                {
                    // Uses the same CheckCellText call shape as 6.2, with the range moved to the
                    // amount column J.
                    ScorePoint scorePoint = new ScorePoint("7.2"
                       , CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售情况表", "J3:J8", CheckPrs.CheckMode.Equal, true));
                    scorePoint.setDescription("（“销售情况表”工作表中，“成交金额”列的数据填入是否正确。");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“销售情况表”工作表中，“成交数量”与“销售经理”之间未插入新列“成交金额”，或者新插入列的数据计算错误。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                }
                #endregion



                #region  评分对象8.1：是否找到标签名称为“商品销售透视表”的工作表

                try
                {

                    // Only whether a sheet with this exact name exists is checked; the pivot table
                    // itself is judged by 8.2 to 8.4, which pass the same sheet name.
                    ScorePoint scorePoint = new ScorePoint("8.1"
                        , CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "商品销售透视表"));
                    scorePoint.setDescription("是否找到标签名称为“商品销售透视表”的工作表");
                    scorePoint.setSolution("步骤1：光标定位到“销售情况表”有效数据区域内，选择“插入”选项卡→“表格”组→“数据透视表”→“数据透视表”，单击“确定”按钮，会生成一个名为“Sheet1”的新工作表。" +
                       "步骤2：右击“Sheet1”工作表标签，选择“重命名”，修改为“商品销售透视表”。" +
                       "步骤3：在“商品销售透视表”的任务窗格中，把“咨询商品编码”拖入到“行标签”，把“预购类型”拖入到“列标签”，把“成交金额”拖入到“数值”。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("未找到标签名称为“商品销售透视表”的工作表。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象8.2：“商品销售透视表”中的数据透视表的“行标签”是否设置为“咨询商品编码”

                try
                {

                    // The three pivot points all pass 1, 1 after the sheet name and differ only in
                    // the CheckPrs routine they call: row field, column field or data field name.
                    ScorePoint scorePoint = new ScorePoint("8.2"
                       , CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "商品销售透视表", 1, 1, CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“商品销售透视表”中的数据透视表的“行标签”是否设置为“咨询商品编码”");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("未创建数据透视表，或者数据透视表的“行标签”未设置为“咨询商品编码”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8.2异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象8.3：“商品销售透视表”中的数据透视表的“列标签”是否设置为“预购类型”

                try
                {

                    ScorePoint scorePoint = new ScorePoint("8.3"
                       , CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "商品销售透视表", 1, 1, CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“商品销售透视表”中的数据透视表的“列标签”是否设置为“预购类型”");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("未创建数据透视表，或者数据透视表的“列标签”未设置为“预购类型”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8.3异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象8.4：“商品销售透视表”中的数据透视表的“数值”区域的字段是否设置为“成交金额”

                try
                {

                    ScorePoint scorePoint = new ScorePoint("8.4"
                       , CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "商品销售透视表", 1, 1, CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“商品销售透视表”中的数据透视表的“数值”区域的字段是否设置为“成交金额”");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(1);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("未创建数据透视表，或者数据透视表的“数值”区域的字段未设置为“成交金额”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8.4异常(" + e.Message + ")");
                }
                #endregion


                #region  评分对象9.1：“月统计表”工作表，每位销售经理每月的成交金额计算是否正确。

                try
                {

                    // B3:E6 is a 4 by 4 block of 16 cells worth 4 points, tied with 10.x points as
                    // the largest values here. Its template carries {key}, {refValue} and
                    // {userValue} placeholders for the cell, the required value and the current
                    // value; every other template is fixed text.
                    ScorePoint scorePoint = new ScorePoint("9.1"
                       , CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月统计表", "B3:E6", CheckPrs.CheckMode.Equal, true));
                    scorePoint.setDescription("“月统计表”工作表，每位销售经理每月的成交金额计算是否正确。");
                    scorePoint.setSolution("");
                    scorePoint.setTotalScore(4);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“月统计表”工作表，成交金额计算错误，题目要求{key}单元格数据为{refValue}，当前为{userValue}。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点9.1异常(" + e.Message + ")");
                }
                #endregion


                #region  评分对象10.1：“月统计表”中图表的类型设置是否正确

                try
                {

                    // The chart points on the monthly sheet together carry 6 of the 30 points;
                    // 10.1 and 10.3 pass the number 1 after the sheet name, while 10.2 passes only
                    // the sheet name and a mode.
                    ScorePoint scorePoint = new ScorePoint("10.1"
                       , CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "月统计表", 1, CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“月统计表”中图表的类型设置是否正确");
                    scorePoint.setSolution("");
                    scorePoint.setTotalScore(2);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“月统计表”中，未插入图表，或者图表的类型不是“堆积柱形图”。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点10.1异常(" + e.Message + ")");
                }
                #endregion



                #region  评分对象10.2：“月统计表”的G3:M20区域是否插入图表且图表的横坐标是否设置为销售经理。

                try
                {

                    ScorePoint scorePoint = new ScorePoint("10.2"
                       , CheckPrs.CheckChartSeriesText(ref user_doc, ref answer_doc, "月统计表", CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("“月统计表”的G3:M20区域是否插入图表且图表的横坐标是否设置为销售经理。");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(2);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“月统计表”的G3:M20区域未插入图表，或者图表的横坐标未设置为销售经理。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点10.2异常(" + e.Message + ")");
                }
                #endregion




                #region  评分对象10.3：月统计表”的G3:M20区域是否插入图表且图表是否添加数据标签。

                try
                {

                    // Ten booleans follow the 1, and only the third is true. They are positional,
                    // so moving the true value to another slot changes what the check requires.
                    ScorePoint scorePoint = new ScorePoint("10.3"
                       , CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "月统计表", 1, false, false, true, false, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                    scorePoint.setDescription("月统计表”的G3:M20区域是否插入图表且图表是否添加数据标签。");
                    scorePoint.setSolution("同上。");
                    scorePoint.setTotalScore(2);
                    scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint.setWrongInfoTemplet("“月统计表”的G3:M20区域未插入图表，或者图表未添加数据标签。");
                    result.Add(scorePoint.getResult());
                    totalScore += scorePoint.getUserScore();
                    foreach (string strWrongInfo in scorePoint.getWrongInfo())
                    {
                        wrongInfo.Add(strWrongInfo);
                    }

                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点10.3异常(" + e.Message + ")");
                }
                #endregion



                    // The reference is closed inside its own branch and before the submission, and
                    // the field is reset to null once closed.
                    answer_doc.Close();
                 answer_doc = null;
                }

                // Reached whenever the submission opened, so the submission is closed whether or
                // not the reference opened.
                user_doc.Close();
                user_doc = null;
            }


            // For a JArray, HasValues and Count() > 0 test the same condition, so "data" and
            // "Count" appear together or not at all.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // An empty wrongInfo means every point ran without reporting a message, and the key is
            // then left out of the response.
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Equals 25 when every point completes; each point that threw before result.Add lowers
            // it by one, for example 24 if only 9.1 failed in its CheckPrs call.
            if (result.Count() > 0)
                results.Add("Count", result.Count());


            // Score is added unconditionally, so a run where nothing was graded returns 0 rather
            // than leaving the key out.
            results.Add("Score", totalScore);


            // Returns the instance held in the results field, so the caller's object and this
            // instance's state are the same object.
            return results;
        }

    }
}
