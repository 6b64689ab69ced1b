/*
 * Grades a submitted workbook against a reference workbook for one spreadsheet exercise and
 * returns the outcome as a JObject. Check opens the user file and then the answer file, and grades
 * only when both open. It then runs a long, fixed sequence of score points. Each point calls one
 * CheckPrs routine on the two documents, wraps that result in a ScorePoint, and appends the
 * point's result, score and messages to instance-level collections. The flow is open, grade, close
 * the answer document, close the user document, then build the results from data, openDocErrors,
 * wrongInfo and totalScore. A score point that throws only adds a message, and the points after it
 * still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    partial class question_143452
    {
        /// <summary>
        /// Both opens pass the name ET.xlsx along with their path. Every outcome goes through the
        /// shared fields user_doc, answer_doc, openDocErrors, data, wrongInfo, totalScore and
        /// results, not through locals. The returned JObject is therefore built from whatever those
        /// fields hold when grading ends. JObject.Add throws on a duplicate property name, so
        /// results must not already contain the keys added at the end of this method.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // 保证我们的openXML文档能够正确打开 若文档不为空 则进行之后的操作
            SharedStrings SST = new SharedStrings();
            // Opens the submitted workbook into the user_doc field. Errors from this open go
            // straight into openDocErrors through the ref argument, unlike the answer open below,
            // whose errors come back as a returned sequence of strings.
            Common.Open(user_file_path, "ET.xlsx", ref user_doc, ref openDocErrors, true);
            // When the user workbook fails to open, nothing is graded and nothing is closed.
            // Control drops directly to result assembly, so this call adds no score points, and
            // openDocErrors is what explains the outcome.
            if (user_doc != null)
            {
                // Common.OpenDoc yields error strings for the reference file. Each one is copied
                // into the same openDocErrors list, so problems with either file end up under the
                // single OpenDocErrors key of the result.
                foreach (string error in Common.OpenDoc(answer_file_path, "ET.xlsx", ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // Grading also needs the reference workbook. If it did not open, every score point
                // is skipped, but the user document is still closed below, because that close sits
                // outside this branch.
                if (answer_doc != null)
                {
                    // 2.1.1	1月	设置公式（EXIST）(高)	☆ET.xlsx中,“1月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // Every score point follows the same pattern. The CheckPrs call compares
                        // the user and answer documents for one requirement, and its return value
                        // seeds a ScorePoint whose identifier matches the numbered comment above
                        // the block. Here CheckCustomProperties runs in Equal mode with the
                        // predefined CheckSet entry Formula1_Sheet1 and both documents passed by
                        // ref. If the call throws, no ScorePoint exists and the catch below
                        // records the failure.
                        ScorePoint prs = new ScorePoint("2.1.1", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,CheckSet.Formula1_Sheet1,CheckPrs.CheckMode.Equal));
                        // The description, solution, total score, template and marking mode are
                        // all set after the comparison has already run. They shape how this point
                        // is reported; they play no part in the CheckPrs call above.
                        prs.setDescription("ET.xlsx中,“1月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        // The solution text here is a single space. The 2.4 group passes an empty
                        // string instead, so any code that reads the solution sees different
                        // values for those twelve points.
                        prs.setSolution(" ");
                        // Each of the 72 points in groups 2.1 through 2.6 is worth 0.2, so
                        // together they carry 14.4. All the setTotalScore values in this method
                        // add up to 30.0: 14.4 for group 2, 3.9 for the chart points, 1.5 for
                        // group 4, 9.9 for the pivot points and 0.3 for 6.1.
                        prs.setTotalScore(0.2);
                        // The template is the message text tied to a failed point. Several later
                        // groups replace it after inspecting the user data. The replacement
                        // happens before getResult and getWrongInfo are called.
                        prs.setWrongInfoTemplet("当前“1月”工作表中的B2:C17区域数据内容输入错误");
                        // This marking mode requires every compared property to be true; otherwise
                        // the point is reported against the first false one. Every score point in
                        // this method uses the same mode, so a requirement with several properties
                        // fails as a whole when any one of them differs.
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result goes into data before the score is added. If getUserScore or
                        // getWrongInfo then throws, data keeps an entry for this point while
                        // totalScore gains nothing from it.
                        data.Add(prs.getResult());
                        // The score adds onto the field's existing value, not onto a local
                        // starting at zero. The final Score is therefore the sum of every point
                        // that reached this line plus whatever totalScore held before.
                        totalScore += prs.getUserScore();
                        // Each message from this point is copied into the shared wrongInfo list.
                        // That list becomes the WrongInfo key only if it is non-empty when results
                        // are assembled.
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Catching here keeps a failure inside this one point. The exception text
                        // is recorded in wrongInfo, nothing is added to data or totalScore unless
                        // those lines already ran, and grading moves on to the next block.
                        wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
                    }

                    // 2.1.2	2月	设置公式（EXIST）(高)	☆ET.xlsx中,“2月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The same formula check as 2.1.1, applied to the second month through
                        // CheckSet.Formula1_Sheet2. Across the twelve 2.1 points, the CheckSet
                        // entry is the only input to the comparison that changes. The month named
                        // in the texts and the identifier are the other differences.
                        ScorePoint prs = new ScorePoint("2.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet2, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“2月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“2月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Every block repeats the data-then-score-then-messages order, so a new
                        // point only needs its own CheckPrs call and texts. Reordering these three
                        // steps changes what is kept when one of them throws.
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.2异常!(" + e.Message + ")");
                    }

                    // 2.1.3	3月	设置公式（EXIST）(高)	☆ET.xlsx中,“3月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The third month's formula range is compared through Formula1_Sheet3. The
                        // texts still name B2:C17, the same range quoted for most months in this
                        // group.
                        ScorePoint prs = new ScorePoint("2.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet3, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“3月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“3月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
                    }

                    // 2.1.4	4月	设置公式（EXIST）(高)	☆ET.xlsx中,“4月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The fourth month uses Formula1_Sheet4. Its catch message is written
                        // independently of the identifier passed to the ScorePoint, so wrongInfo
                        // shows whatever label the catch string holds.
                        ScorePoint prs = new ScorePoint("2.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet4, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“4月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“4月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
                    }

                    // 2.1.5	5月	设置公式（EXIST）(高)	☆ET.xlsx中,“5月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The fifth month uses Formula1_Sheet5. The ScorePoint identifier 2.1.5 is
                        // what goes into the result entry appended to data.
                        ScorePoint prs = new ScorePoint("2.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet5, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“5月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“5月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
                    }

                    // 2.1.6	6月	设置公式（EXIST）(高)	☆ET.xlsx中,“6月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The sixth month uses Formula1_Sheet6 with the same 0.2 weight and
                        // marking mode as the rest of the group.
                        ScorePoint prs = new ScorePoint("2.1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“6月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“6月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.6异常!(" + e.Message + ")");
                    }

                    // 2.1.7	7月	设置公式（EXIST）(高)	☆ET.xlsx中,“7月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The seventh month uses Formula1_Sheet7. Like every block, it shares
                        // user_doc and answer_doc with the other points, so each check reads the
                        // same opened documents in turn.
                        ScorePoint prs = new ScorePoint("2.1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet7, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“7月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“7月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.7异常!(" + e.Message + ")");
                    }

                    // 2.1.8	8月	设置公式（EXIST）(高)	☆ET.xlsx中,“8月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The eighth month uses Formula1_Sheet8. The texts again cite B2:C17.
                        ScorePoint prs = new ScorePoint("2.1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet8, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“8月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“8月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
                    }

                    // 2.1.9	9月	设置公式（EXIST）(高)	☆ET.xlsx中,“9月”工作表的B2:C21区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The ninth month uses Formula1_Sheet9. Its description and template cite
                        // B2:C21 rather than B2:C17, a larger range than the other months quote.
                        ScorePoint prs = new ScorePoint("2.1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet9, CheckPrs.CheckMode.Equal));
                        // The wording changes only the message text. The compared cells come from
                        // whatever Formula1_Sheet9 holds.
                        prs.setDescription("ET.xlsx中,“9月”工作表的B2:C21区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“9月”工作表中的B2:C21区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
                    }

                    // 2.1.10	10月	设置公式（EXIST）(高)	☆ET.xlsx中,“10月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The tenth month uses Formula1_Sheet10, back to the B2:C17 wording.
                        ScorePoint prs = new ScorePoint("2.1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet10, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“10月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“10月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
                    }

                    // 2.1.11	11月	设置公式（EXIST）(高)	☆ET.xlsx中,“11月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The eleventh month uses Formula1_Sheet11.
                        ScorePoint prs = new ScorePoint("2.1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet11, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“11月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“11月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.11异常!(" + e.Message + ")");
                    }

                    // 2.1.12	12月	设置公式（EXIST）(高)	☆ET.xlsx中,“12月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The twelfth month uses Formula1_Sheet12. This block closes group 2.1,
                        // whose twelve points total 2.4.
                        ScorePoint prs = new ScorePoint("2.1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula1_Sheet12, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“12月”工作表的B2:C17区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“12月”工作表中的B2:C17区域数据内容输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // After this catch, grading continues with the table-style group whether
                        // or not any 2.1 point failed.
                        wrongInfo.Add("评分点2.1.12异常!(" + e.Message + ")");
                    }

                    // 2.2.1	1月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“1月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Unlike the formula points, this check takes the sheet name and the range
                        // A1:R17 directly instead of a CheckSet entry. CheckTableStyleName
                        // compares the table style found there in the user and answer documents.
                        ScorePoint prs = new ScorePoint("2.2.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "1月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“1月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        // This template quotes the exact range A1:R17. The following months speak
                        // of the data area instead.
                        prs.setWrongInfoTemplet("当前“1月”工作表的A1:R17区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        // The JObject indexer returns null for a missing property, and the null
                        // test keeps ToString from being called on it. When the user's reported
                        // table name is the literal text none, the message changes from the wrong
                        // style to no table style at all. Any other name keeps the original
                        // template.
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            // Example: if the user data reads name = none, this message replaces
                            // the template set above. A user table with some other style keeps the
                            // wrong-style message.
                            prs.setWrongInfoTemplet("当前“1月”工作表的数据区域未套用表格样式");
                        }
                        // The adjusted template is already in place when the result is taken, so
                        // the choice made just above is reflected in what follows.
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
                    }
                    // 2.2.2	2月	设置表格格式(EXIST)(中)	☆ET.xlsx中,应为“2月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // The same table-style check for the second month, again with the fixed
                        // range A1:R17.
                        ScorePoint prs = new ScorePoint("2.2.2", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "2月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“2月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        // From here on, the group's template refers to the data area rather than a
                        // cell range.
                        prs.setWrongInfoTemplet("当前“2月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        // The same name = none test as 2.2.1, applied to this point's user data.
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“2月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
                    }
                    // 2.2.3	3月	设置表格格式(EXIST)(中)	☆ET.xlsx中,应为“3月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Third month: table style over A1:R17 on the 3月 sheet.
                        ScorePoint prs = new ScorePoint("2.2.3", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "3月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“3月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“3月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        // The override again depends only on the name property and leaves the
                        // score untouched. getUserScore still reflects the comparison made at
                        // construction.
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“3月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.3异常!(" + e.Message + ")");
                    }
                    // 2.2.4	4月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“4月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Fourth month: table style over A1:R17 on the 4月 sheet.
                        ScorePoint prs = new ScorePoint("2.2.4", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "4月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“4月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“4月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“4月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
                    }
                    // 2.2.5	5月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“5月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Fifth month: table style over A1:R17 on the 5月 sheet.
                        ScorePoint prs = new ScorePoint("2.2.5", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "5月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“5月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“5月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“5月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.5异常!(" + e.Message + ")");
                    }
                    // 2.2.6	6月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“6月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Sixth month: table style over A1:R17 on the 6月 sheet.
                        ScorePoint prs = new ScorePoint("2.2.6", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "6月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“6月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“6月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“6月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.6异常!(" + e.Message + ")");
                    }
                    // 2.2.7	7月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“7月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Seventh month: table style over A1:R17 on the 7月 sheet.
                        ScorePoint prs = new ScorePoint("2.2.7", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "7月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“7月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“7月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“7月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
                    }
                    // 2.2.8	8月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“8月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Eighth month: table style over A1:R17 on the 8月 sheet.
                        ScorePoint prs = new ScorePoint("2.2.8", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "8月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“8月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“8月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“8月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.8异常!(" + e.Message + ")");
                    }
                    // 2.2.9	9月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“9月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // For the ninth month this point goes through CheckCustomProperties with
                        // CheckSet.TableStyle_Sheet9 instead of passing a sheet and range to
                        // CheckTableStyleName. The range compared is whatever that entry defines.
                        ScorePoint prs = new ScorePoint("2.2.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.TableStyle_Sheet9, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“9月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“9月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        // Here the none override fires only if the data returned for
                        // TableStyle_Sheet9 carries a property named name. Without one, the
                        // indexer yields null and the default template stays.
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“9月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
                    }
                    // 2.2.10	10月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“10月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Tenth month: table style over A1:R17 through CheckTableStyleName again.
                        ScorePoint prs = new ScorePoint("2.2.10", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "10月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“10月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“10月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“10月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.10异常!(" + e.Message + ")");
                    }
                    // 2.2.11	11月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“11月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Eleventh month: table style over A1:R17 on the 11月 sheet.
                        ScorePoint prs = new ScorePoint("2.2.11", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "11月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“11月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“11月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            prs.setWrongInfoTemplet("当前“11月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.11异常!(" + e.Message + ")");
                    }
                    // 2.2.12	12月	设置表格格式（EXIST）(中)	☆ET.xlsx中,应为“12月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式
                    try
                    {
                        // Twelfth month: table style over A1:R17. This block ends group 2.2, which
                        // also totals 2.4.
                        ScorePoint prs = new ScorePoint("2.2.12", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "12月", "A1:R17", CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,应为“12月”工作表的数据区域应转换成表格并套用“表样式浅色1”的表格样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“12月”工作表的数据区域未套用“表样式浅色1”的表格样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // 判断是否为自定义表格
                        JObject prsUserData = prs.getUserData();
                        if (prsUserData["name"] != null && prsUserData["name"].ToString() == "none")
                        {
                            // The last table-style override. After this, group 2.3 checks column
                            // width, alignment and number format together.
                            prs.setWrongInfoTemplet("当前“12月”工作表的数据区域未套用表格样式");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.12异常!(" + e.Message + ")");
                    }
                    // 2.3.1	1月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“1月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // A single CheckCustomProperties call with CheckSet.AllStyle_Sheet1 covers
                        // column width, alignment and number format. The loop below sorts the
                        // outcome into a more specific message by reading the user data by
                        // position.
                        ScorePoint prs = new ScorePoint("2.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet1, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“1月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        // This generic template survives only when the positional scan below finds
                        // no mismatch, for example when the user data is empty and the loop never
                        // runs.
                        prs.setWrongInfoTemplet("当前“1月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Enumerating a JObject yields its properties in stored order as key/value
                        // pairs. The scan below therefore depends on CheckCustomProperties
                        // emitting the width, alignment and format entries in that fixed order.
                        JObject prsUserData = prs.getUserData();
                        // i is the position of the current property. It is incremented only when
                        // the entry passes all three tests, so at a break it still names the
                        // failing entry.
                        int i = 0;
                        // The bands, going by the messages, are entries 0 to 17 for the widths of
                        // A to R (18 columns), entries 18 to 35 for their alignment, and entries
                        // from 36 on for the number format of D onward.
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            // A boolean false in a JValue converts to the text False. In this band
                            // only that exact text counts as a failure; any other value, such as
                            // True or a number, passes.
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                // Example: the first 18 entries are True except entry 5, which is
                                // False. At i = 5 the template becomes the width message and the
                                // loop stops, so later alignment or format problems are not
                                // reported.
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            // Entries 18 to 35 must read exactly center|center. Any other string,
                            // including different casing or a one-sided center such as
                            // left|center, selects the alignment message.
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                // Example: entries 0 to 17 are True and entry 18 reads
                                // left|center. The loop stops at i = 18 with this message, so the
                                // earliest band in enumeration order decides the wording.
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            // From entry 36 to the end, each value must be the exact text 0.00.
                            // The band has no upper bound, so every property after the alignment
                            // entries is held to that format.
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                // Example: all width and alignment entries pass and entry 40 reads
                                // General. The loop stops there and reports the D-to-R format
                                // message.
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            // Reached only when none of the three tests broke out, which moves the
                            // scan to the next property.
                            i++;
                        }
                        // Whichever template the scan left in place is active when the result is
                        // taken. The score still comes from the comparison made at construction.
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + e.Message + ")");
                    }
                    // 2.3.2	2月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“2月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // The same combined style check for the second month, through
                        // CheckSet.AllStyle_Sheet2.
                        ScorePoint prs = new ScorePoint("2.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet2, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“2月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“2月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        // The same positional scan with the same band limits 18 and 36. Both
                        // blocks must change together with the order CheckCustomProperties emits
                        // for this CheckSet.
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + e.Message + ")");
                    }
                    // 2.3.3	3月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“3月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Third month: AllStyle_Sheet3, followed by the identical width, alignment
                        // and format scan.
                        ScorePoint prs = new ScorePoint("2.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet3, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“3月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“3月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.3异常!(" + e.Message + ")");
                    }
                    // 2.3.4	4月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“4月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Fourth month: AllStyle_Sheet4.
                        ScorePoint prs = new ScorePoint("2.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet4, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“4月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“4月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.4异常!(" + e.Message + ")");
                    }
                    // 2.3.5	5月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“5月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Fifth month: AllStyle_Sheet5. The chart points later use a separate
                        // CheckSet.AllStyle_Sheet5_leftaxis entry, not this one.
                        ScorePoint prs = new ScorePoint("2.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet5, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“5月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“5月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.5异常!(" + e.Message + ")");
                    }
                    // 2.3.6	6月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“6月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Sixth month: AllStyle_Sheet6.
                        ScorePoint prs = new ScorePoint("2.3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“6月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“6月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.6异常!(" + e.Message + ")");
                    }
                    // 2.3.7	7月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“7月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Seventh month: AllStyle_Sheet7.
                        ScorePoint prs = new ScorePoint("2.3.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet7, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“7月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“7月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.7异常!(" + e.Message + ")");
                    }
                    // 2.3.8	8月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“8月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Eighth month: AllStyle_Sheet8.
                        ScorePoint prs = new ScorePoint("2.3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet8, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“8月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“8月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.8异常!(" + e.Message + ")");
                    }
                    // 2.3.9	9月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“9月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Ninth month: AllStyle_Sheet9. The scan uses the same bands even though
                        // the ninth month's formula points quote a longer row range.
                        ScorePoint prs = new ScorePoint("2.3.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet9, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“9月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“9月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.9异常!(" + e.Message + ")");
                    }
                    // 2.3.10	10月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“10月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Tenth month: AllStyle_Sheet10.
                        ScorePoint prs = new ScorePoint("2.3.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet10, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“10月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“10月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.10异常!(" + e.Message + ")");
                    }
                    // 2.3.11	11月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“11月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Eleventh month: AllStyle_Sheet11.
                        ScorePoint prs = new ScorePoint("2.3.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet11, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“11月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“11月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.11异常!(" + e.Message + ")");
                    }
                    // 2.3.12	12月	设置单元格格式（EXIST）(中)	☆ET.xlsx中,“12月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”
                    try
                    {
                        // Twelfth month: AllStyle_Sheet12. This is the last point that inspects
                        // user data by position.
                        ScorePoint prs = new ScorePoint("2.3.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet12, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中,“12月”工作表的A列到R列列宽应设置为“8字符”，对齐方式为“居中对齐”，且D列到R列的单元格格式为“数值型，小数位数2位”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“12月”工作表设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject prsUserData = prs.getUserData();
                        int i = 0;
                        foreach (KeyValuePair<string, JToken> item in prsUserData)
                        {
                            if (i < 18 && item.Value.ToString() == "False")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列列宽设置错误");
                                break;
                            }
                            if (18 <= i && i < 36 && item.Value.ToString() != "center|center")
                            {
                                prs.setWrongInfoTemplet("当前A列到R列对齐方式设置错误");
                                break;
                            }
                            if (36 <= i && item.Value.ToString() != "0.00")
                            {
                                prs.setWrongInfoTemplet("当前D列到R列单元格格式设置错误");
                                break;
                            }
                            // As in every 2.3 block, the increment is skipped on a break, so the
                            // reported template corresponds to the first failing position.
                            i++;
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.12异常!(" + e.Message + ")");
                    }
                    // 2.4.1	1月	设置公式（EXIST）(中)	☆ET.xlsx中，“1月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Group 2.4 compares the column headed 应发合计 in each month through the
                        // Formula2 CheckSet entries. No template override is used, so a failure
                        // always reports the fixed template.
                        ScorePoint prs = new ScorePoint("2.4.1", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc, CheckSet.Formula2_Sheet1,CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“1月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        // This group passes an empty solution string instead of the single space
                        // used elsewhere.
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“1月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + e.Message + ")");
                    }
                    // 2.4.2	2月	设置公式（EXIST）(中)	☆ET.xlsx中，“2月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Second month: Formula2_Sheet2.
                        ScorePoint prs = new ScorePoint("2.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet2, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“2月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“2月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.2异常!(" + e.Message + ")");
                    }
                    // 2.4.3	3月	设置公式（EXIST）(中)	☆ET.xlsx中，“3月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Third month: Formula2_Sheet3.
                        ScorePoint prs = new ScorePoint("2.4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet3, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“3月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“3月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.3异常!(" + e.Message + ")");
                    }
                    // 2.4.4	4月	设置公式（EXIST）(中)	☆ET.xlsx中，“4月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Fourth month: Formula2_Sheet4.
                        ScorePoint prs = new ScorePoint("2.4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet4, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“4月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“4月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + e.Message + ")");
                    }
                    // 2.4.5	5月	设置公式（EXIST）(中)	☆ET.xlsx中，“5月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Fifth month: Formula2_Sheet5.
                        ScorePoint prs = new ScorePoint("2.4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet5, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“5月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.5异常!(" + e.Message + ")");
                    }
                    // 2.4.6	6月	设置公式（EXIST）(中)	☆ET.xlsx中，“6月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Sixth month: Formula2_Sheet6.
                        ScorePoint prs = new ScorePoint("2.4.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“6月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“6月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.6异常!(" + e.Message + ")");
                    }
                    // 2.4.7	7月	设置公式（EXIST）(中)	☆ET.xlsx中，“7月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Seventh month: Formula2_Sheet7.
                        ScorePoint prs = new ScorePoint("2.4.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet7, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“7月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“7月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.7异常!(" + e.Message + ")");
                    }
                    // 2.4.8	8月	设置公式（EXIST）(中)	☆ET.xlsx中，“8月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Eighth month: Formula2_Sheet8.
                        ScorePoint prs = new ScorePoint("2.4.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet8, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“8月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“8月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.8异常!(" + e.Message + ")");
                    }
                    // 2.4.9	9月	设置公式（EXIST）(中)	☆ET.xlsx中，“9月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Ninth month: Formula2_Sheet9.
                        ScorePoint prs = new ScorePoint("2.4.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet9, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“9月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“9月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.9异常!(" + e.Message + ")");
                    }
                    // 2.4.10	10月	设置公式（EXIST）(中)	☆ET.xlsx中，“10月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Tenth month: Formula2_Sheet10.
                        ScorePoint prs = new ScorePoint("2.4.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet10, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“10月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“10月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.10异常!(" + e.Message + ")");
                    }
                    // 2.4.11	11月	设置公式（EXIST）(中)	☆ET.xlsx中，“11月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Eleventh month: Formula2_Sheet11.
                        ScorePoint prs = new ScorePoint("2.4.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet11, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“11月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“11月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + e.Message + ")");
                    }
                    // 2.4.12	12月	设置公式（EXIST）(中)	☆ET.xlsx中，“12月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Twelfth month: Formula2_Sheet12. This closes group 2.4 at 2.4 points.
                        ScorePoint prs = new ScorePoint("2.4.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula2_Sheet12, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“12月”工作表的“应发合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution("");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“12月”工作表“应发合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.12异常!(" + e.Message + ")");
                    }
                    // 2.5.1	1月	设置公式（EXIST）(中)	☆ET.xlsx中，“1月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Group 2.5 compares the column headed 个人所得税 through the Formula3 entries,
                        // one per month, with the same reporting pattern as 2.4.
                        ScorePoint prs = new ScorePoint("2.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet1, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“1月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“1月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.1异常!(" + e.Message + ")");
                    }
                    // 2.5.2	2月	设置公式（EXIST）(中)	☆ET.xlsx中，“2月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Second month: Formula3_Sheet2.
                        ScorePoint prs = new ScorePoint("2.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet2, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“2月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“2月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.2异常!(" + e.Message + ")");
                    }
                    // 2.5.3	3月	设置公式（EXIST）(中)	☆ET.xlsx中，“3月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Third month: Formula3_Sheet3.
                        ScorePoint prs = new ScorePoint("2.5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet3, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“3月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“3月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.3异常!(" + e.Message + ")");
                    }
                    // 2.5.4	4月	设置公式（EXIST）(中)	☆ET.xlsx中，“4月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Fourth month: Formula3_Sheet4.
                        ScorePoint prs = new ScorePoint("2.5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet4, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“4月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“4月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.4异常!(" + e.Message + ")");
                    }
                    // 2.5.5	5月	设置公式（EXIST）(中)	☆ET.xlsx中，“5月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Fifth month: Formula3_Sheet5.
                        ScorePoint prs = new ScorePoint("2.5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet5, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“5月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.5异常!(" + e.Message + ")");
                    }
                    // 2.5.6	6月	设置公式（EXIST）(中)	☆ET.xlsx中，“6月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Sixth month: Formula3_Sheet6.
                        ScorePoint prs = new ScorePoint("2.5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“6月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“6月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.6异常!(" + e.Message + ")");
                    }
                    // 2.5.7	7月	设置公式（EXIST）(中)	☆ET.xlsx中，“7月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Seventh month: Formula3_Sheet7.
                        ScorePoint prs = new ScorePoint("2.5.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet7, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“7月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“7月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.7异常!(" + e.Message + ")");
                    }
                    // 2.5.8	8月	设置公式（EXIST）(中)	☆ET.xlsx中，“8月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Eighth month: Formula3_Sheet8.
                        ScorePoint prs = new ScorePoint("2.5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet8, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“8月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“8月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.1异常!(" + e.Message + ")");
                    }
                    // 2.5.9	9月	设置公式（EXIST）(中)	☆ET.xlsx中，“9月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Ninth month: Formula3_Sheet9.
                        ScorePoint prs = new ScorePoint("2.5.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet9, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“9月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“9月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.9异常!(" + e.Message + ")");
                    }
                    // 2.5.10	10月	设置公式（EXIST）(中)	☆ET.xlsx中，“10月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Tenth month: Formula3_Sheet10.
                        ScorePoint prs = new ScorePoint("2.5.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet10, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“10月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“10月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.10异常!(" + e.Message + ")");
                    }
                    // 2.5.11	11月	设置公式（EXIST）(中)	☆ET.xlsx中，“11月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Eleventh month: Formula3_Sheet11.
                        ScorePoint prs = new ScorePoint("2.5.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet11, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“11月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“11月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.11异常!(" + e.Message + ")");
                    }
                    // 2.5.12	12月	设置公式（EXIST）(中)	☆ET.xlsx中，“12月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Twelfth month: Formula3_Sheet12.
                        ScorePoint prs = new ScorePoint("2.5.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula3_Sheet12, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“12月”工作表的“个人所得税”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“12月”工作表“个人所得税”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.12异常!(" + e.Message + ")");
                    }
                    // 2.6.1	1月	设置公式（EXIST）(中)	☆ET.xlsx中，“1月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Group 2.6 compares the column headed 应扣合计 through the Formula4 entries,
                        // completing the per-month pattern of twelve points per group.
                        ScorePoint prs = new ScorePoint("2.6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet1, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“1月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“1月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.1异常!(" + e.Message + ")");
                    }
                    // 2.6.2	2月	设置公式（EXIST）(中)	☆ET.xlsx中，“2月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Second month: Formula4_Sheet2.
                        ScorePoint prs = new ScorePoint("2.6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet2, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“2月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“2月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.2异常!(" + e.Message + ")");
                    }
                    // 2.6.3	3月	设置公式（EXIST）(中)	☆ET.xlsx中，“3月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Third month: Formula4_Sheet3.
                        ScorePoint prs = new ScorePoint("2.6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet3, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“3月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“3月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.3异常!(" + e.Message + ")");
                    }
                    // 2.6.4	4月	设置公式（EXIST）(中)	☆ET.xlsx中，“4月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Fourth month: Formula4_Sheet4.
                        ScorePoint prs = new ScorePoint("2.6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet4, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“4月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“4月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.5异常!(" + e.Message + ")");
                    }
                    // 2.6.5	5月	设置公式（EXIST）(中)	☆ET.xlsx中，“5月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Fifth month: Formula4_Sheet5.
                        ScorePoint prs = new ScorePoint("2.6.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet5, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“5月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.5异常!(" + e.Message + ")");
                    }
                    // 2.6.6	6月	设置公式（EXIST）(中)	☆ET.xlsx中，“6月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Sixth month: Formula4_Sheet6.
                        ScorePoint prs = new ScorePoint("2.6.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“6月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“6月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.6异常!(" + e.Message + ")");
                    }
                    // 2.6.7	7月	设置公式（EXIST）(中)	☆ET.xlsx中，“7月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Seventh month: Formula4_Sheet7.
                        ScorePoint prs = new ScorePoint("2.6.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet7, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“7月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“7月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.7异常!(" + e.Message + ")");
                    }
                    // 2.6.8	8月	设置公式（EXIST）(中)	☆ET.xlsx中，“8月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Eighth month: Formula4_Sheet8.
                        ScorePoint prs = new ScorePoint("2.6.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet8, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“8月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“8月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.9异常!(" + e.Message + ")");
                    }
                    // 2.6.9	9月	设置公式（EXIST）(中)	☆ET.xlsx中，“9月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Ninth month: Formula4_Sheet9.
                        ScorePoint prs = new ScorePoint("2.6.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet9, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“9月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“9月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.9异常!(" + e.Message + ")");
                    }
                    // 2.6.10	10月	设置公式（EXIST）(中)	☆ET.xlsx中，“10月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Tenth month: Formula4_Sheet10.
                        ScorePoint prs = new ScorePoint("2.6.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet10, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“10月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“10月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.10异常!(" + e.Message + ")");
                    }
                    // 2.6.11	11月	设置公式（EXIST）(中)	☆ET.xlsx中，“11月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Eleventh month: Formula4_Sheet11.
                        ScorePoint prs = new ScorePoint("2.6.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet11, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“11月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“11月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.1异常!(" + e.Message + ")");
                    }
                    // 2.6.12	12月	设置公式（EXIST）(中)	☆ET.xlsx中，“12月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致
                    try
                    {
                        // Twelfth month: Formula4_Sheet12. This is the last per-month point;
                        // everything after it targets specific sheets.
                        ScorePoint prs = new ScorePoint("2.6.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Formula4_Sheet12, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“12月”工作表的“应扣合计”列应使用函数或公式且单元格值应与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.2);
                        prs.setWrongInfoTemplet("当前“12月”工作表“应扣合计”列单元格数据输入错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.12异常!(" + e.Message + ")");
                    }
                    // 3.1.1	5月	新建图表（EXIST）(高)	☆ET.xlsx中，“5月”工作表中应存在”带数据标记的折线图“与”簇状柱形图“的组合图表
                    try
                    {
                        // Chart grading starts here and concerns only the 5月 sheet. CheckChartType
                        // receives the sheet name and the value 1, the same integer that the other
                        // chart calls on this sheet pass after the sheet name.
                        ScorePoint prs = new ScorePoint("3.1.1", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "5月", 1, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表中应存在”带数据标记的折线图“与”簇状柱形图“的组合图表");
                        prs.setSolution(" ");
                        // This point weighs 0.4. The twelve chart points from 3.1.1 to 3.4.1
                        // together carry 3.9.
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“5月”工作表中图表类型设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
                    }

                    // 3.1.2	5月	新建图表（EXIST）(中)	☆ET.xlsx中，”5月“工作表中图表的横坐标应为”姓名“列
                    try
                    {
                        // The category-axis check takes the sheet name, three integers all set to
                        // 1, and Equal mode. Only the answer and user documents differ between the
                        // two sides of the comparison.
                        ScorePoint prs = new ScorePoint("3.1.2", CheckPrs.CheckCategoryAxisDataOfBarChartInPivotChartExtra(ref user_doc, ref answer_doc, "5月", 1, 1, 1, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”5月“工作表中图表的横坐标应为”姓名“列");
                        prs.setSolution(" ");
                        // Weighted 0.3, less than the chart-type point before it.
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“5月”工作表中图表的横坐标设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + e.Message + ")");
                    }
                    // 3.1.3	5月	新建图表（EXIST）(中)	☆ET.xlsx中，“5月”工作表中图表的次坐标应为“奖金”列，且“奖金”列是“带数据标记的折线图”
                    try
                    {
                        // The secondary-axis requirement for the 5月 chart is compared through
                        // CheckSet.ComboPlot_Sheet6. That entry decides which series and chart
                        // type are checked.
                        ScorePoint prs = new ScorePoint("3.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.ComboPlot_Sheet6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表中图表的次坐标应为“奖金”列，且“奖金”列是“带数据标记的折线图”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“5月”工作表中图表的次坐标不为“奖金”列或“奖金”列不是“带数据标记的折线图”");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.3异常!(" + e.Message + ")");
                    }
                    // 3.1.4	5月	新建图表（EXIST）(中)	☆ET.xlsx中，“5月”工作表中图表的主坐标应为“应发合计”列，且“应发合计”列是“簇状柱形图”
                    try
                    {
                        // The primary-axis requirement is compared through
                        // CheckSet.ComboPlot_Sheet5.
                        ScorePoint prs = new ScorePoint("3.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.ComboPlot_Sheet5, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表中图表的主坐标应为“应发合计”列，且“应发合计”列是“簇状柱形图”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“5月”工作表中图表的主坐标不为“应发合计”列或“应发合计”列不是“簇状柱形图”");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.4异常!(" + e.Message + ")");
                    }
                    // 3.1.5	5月	新建图表（EXIST）(低)	☆ET.xlsx中，应为”5月“工作表中图表应用一种样式
                    try
                    {
                        // Whether a chart style has been applied is compared through
                        // CheckSet.Style_Sheet5.
                        ScorePoint prs = new ScorePoint("3.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Style_Sheet5, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，应为”5月“工作表中图表应用一种样式");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前在“5月”工作表中图表未应用一种样式");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.5异常!(" + e.Message + ")");
                    }
                    // 3.2.1	5月	格式化图表（EXIST）(低)	☆ET.xlsx中，“5月”工作表中图表的主纵坐标的数字应修改为“小数位数为0”
                    try
                    {
                        // The number format of the primary value axis is compared through
                        // CheckSet.AllStyle_Sheet5_leftaxis, a different entry from the cell-style
                        // AllStyle_Sheet5 used in group 2.3.
                        ScorePoint prs = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet5_leftaxis, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表中图表的主纵坐标的数字应修改为“小数位数为0”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“5月”工作表中图表的主坐标主纵坐标的数字未修改为“小数位数为0”");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + e.Message + ")");
                    }
                    // 3.2.2 5月	格式化图表（EXIST）(低)	☆ET.xlsx中，“5月”工作表中图表的次纵坐标“最大值”应修改为“600”，“最小值”为“200”
                    try
                    {
                        // The secondary value axis bounds named in the description are compared
                        // through CheckSet.AllStyle_Sheet5_rightaxis.
                        ScorePoint prs = new ScorePoint("3.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.AllStyle_Sheet5_rightaxis, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表中图表的次纵坐标“最大值”应修改为“600”，“最小值”为“200”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“5月”工作表中图表次纵坐标的最大值不是600或最小值不是200");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    // 3.3.1	5月	☆ET.xlsx中，“5月”工作表中图表中的簇状柱形图应添加“数据标签”
                    try
                    {
                        // CheckChartDataLabels takes the sheet name, the value 1 and ten booleans
                        // before the mode. Only the third boolean is true, and any change to the
                        // required label options means editing that positional list.
                        ScorePoint prs = new ScorePoint("3.3.1", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "5月", 1, false, false, true, false, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表中图表中的簇状柱形图应添加“数据标签”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“5月”工作表中图表中的簇状柱形图未添加“数据标签”");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    // 3.3.2	5月	☆ET.xlsx中，“5月”工作表中图表的系列填充颜色应为“巧克力黄，着色6，深色25%”
                    try
                    {
                        // This shape-properties check takes the sheet name and three booleans
                        // (true, false, false). Like the sheet-protection check, it passes no
                        // CheckMode.
                        ScorePoint prs = new ScorePoint("3.3.2", CheckPrs.CheckChartBarChartShapePropertiesValue(ref user_doc, ref answer_doc, "5月", true, false, false));
                        prs.setDescription("ET.xlsx中，“5月”工作表中图表的系列填充颜色应为“巧克力黄，着色6，深色25%”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“5月”工作表中“应发合计”项的填充颜色不是“巧克力黄,着色6,深色25 %”");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.2异常!(" + e.Message + ")");
                    }
                    // 3.3.3	5月	☆ET.xlsx中，“5月”工作表中的图表应不显示“图表标题”
                    try
                    {
                        // CheckChartTitle takes the mode before a trailing false. Its argument
                        // order differs from the chart checks around it.
                        ScorePoint prs = new ScorePoint("3.3.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "5月", 1, CheckPrs.CheckMode.Equal,false));
                        prs.setDescription("ET.xlsx中，“5月”工作表中的图表应不显示“图表标题”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“5月”工作表中的图表未设置不显示“图表标题”");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.3异常!(" + e.Message + ")");
                    }
                    // 3.3.4	5月	☆ET.xlsx中，“5月”工作表中的图表应不显示“网格线”
                    try
                    {
                        // The gridline check uses the same sheet name, the value 1 and Equal
                        // pattern as the chart-type check.
                        ScorePoint prs = new ScorePoint("3.3.4", CheckPrs.CheckChartGridLines(ref user_doc, ref answer_doc, "5月", 1, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“5月”工作表中的图表应不显示“网格线”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“5月”工作表中的图表未设置不显示“网格线”");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.4异常!(" + e.Message + ")");
                    }
                    // 3.4.1	5月	移动插入图表（EXIST）(低)	☆ET.xlsx中，”5月“工作表中的图表位置应在B19:N33区域中
                    try
                    {
                        // The four trailing integers 18, 32, 1 and 13 match the range B19:N33 when
                        // rows and columns are counted from zero: row 19 becomes 18, row 33
                        // becomes 32, column B becomes 1 and column N becomes 13. Moving the
                        // required area means recomputing all four.
                        ScorePoint prs = new ScorePoint("3.4.1", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "5月", 1, CheckPrs.CheckMode.Equal, 18, 32, 1, 13));
                        prs.setDescription("ET.xlsx中，”5月“工作表中的图表位置应在B19:N33区域中");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“5月”工作表中图表插入的位置不是“B19:N33”");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4.1异常!(" + e.Message + ")");
                    }
                    // 4.1.1	9月	单条件排序（多行）（EXIST）(重要)	☆ET.xlsx中，应对“9月”工作表进行升序排序，排序关键字为“姓名”
                    try
                    {
                        // Sorting is judged by comparing the text of A2:A21 on the 9月 sheet with
                        // the reference. The order of names in that column decides the result, not
                        // any sort settings stored in the file.
                        ScorePoint prs = new ScorePoint("4.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "9月", "A2:A21", CheckPrs.CheckMode.Equal, true));
                        prs.setDescription("ET.xlsx中，应对“9月”工作表进行升序排序，排序关键字为“姓名”");
                        prs.setSolution(" ");
                        // Weighted 0.4. The four points in group 4 together carry 1.5.
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“9月”工作表中排序结果错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");
                    }
                    // 4.2.1	9月	☆ET.xlsx中，“9月”工作表中S1单元格值应为“实发排行榜”
                    try
                    {
                        // The same cell-text comparison, narrowed to the single cell S1.
                        ScorePoint prs = new ScorePoint("4.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "9月", "S1", CheckPrs.CheckMode.Equal, true));
                        prs.setDescription("ET.xlsx中，“9月”工作表中S1单元格值应为“实发排行榜”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        // This template carries {key} and {userValue} placeholders in place of
                        // fixed text.
                        prs.setWrongInfoTemplet("当前“9月”工作表中{key}为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    // 4.2.2	9月	☆ET.xlsx中，“9月”工作表中S2:S21区域应为每个学生的名次，且显示形式与参考答案一致
                    try
                    {
                        // The ranking column S2:S21 is compared as displayed text. Per the
                        // description, the display form has to match the reference as well as the
                        // values.
                        ScorePoint prs = new ScorePoint("4.2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "9月", "S2:S21", CheckPrs.CheckMode.Equal, true));
                        prs.setDescription("ET.xlsx中，“9月”工作表中S2:S21区域应为每个学生的名次，且显示形式与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“9月”工作表中“实发排行榜”数据错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    // 4.3.1	9月	☆ET.xlsx中，“9月”工作表中C26:C29区域应使用函数且单元格值与参考答案一致
                    try
                    {
                        // The statistics in C26:C29 are compared through
                        // CheckSet.Statistics_Sheet9.
                        ScorePoint prs = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.Statistics_Sheet9, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“9月”工作表中C26:C29区域应使用函数且单元格值与参考答案一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“9月”工作表中“C26:C29”单元格数据计算错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.1异常!(" + e.Message + ")");
                    }
                    // 5.1.1	工资数据分析	创建以此工作簿为数据源的数据透视表（EXIST）(次要)	☆ET.xlsx中，“工资数据分析”工作表A6单元格中应存在以“1-12月工作表”为数据源的数据透视表
                    try
                    {
                        // Pivot-table grading targets the 工资数据分析 sheet, which holds three tables
                        // anchored at A6, H6 and L6. This first point compares the A6 table's
                        // existence and source through CheckSet.PivotTable1Info_Sheet13.
                        ScorePoint prs = new ScorePoint("5.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable1Info_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表A6单元格中应存在以“1-12月工作表”为数据源的数据透视表");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中A6单元格不存在数据透视表或表的数据源设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.1异常!(" + e.Message + ")");
                    }
                    // 5.1.2	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表的A6数据透视表的行列区域设置应与“员工福利.png”图片一致
                    try
                    {
                        // The A6 table's row and column field layout is compared through
                        // PivotTable1RowCol_Sheet13.
                        ScorePoint prs = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable1RowCol_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的A6数据透视表的行列区域设置应与“员工福利.png”图片一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中A6单元格数据透视表行列区域与“员工福利.png”不符");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.2异常!(" + e.Message + ")");
                    }
                    // 5.1.3	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表的A6数据透视表的列区域排列效果应与“员工福利.png”图片一致
                    try
                    {
                        // The column arrangement of the A6 table is judged from the visible header
                        // text in B7:G7, not from the pivot definition.
                        ScorePoint prs = new ScorePoint("5.1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "工资数据分析", "B7:G7",CheckPrs.CheckMode.Equal, true));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的A6数据透视表的列区域排列效果应与“员工福利.png”图片一致");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中A6单元格数据透视表列区域与“员工福利.png”不符");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.3异常!(" + e.Message + ")");
                    }

                    // 5.1.4	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的A6数据透视表的A6单元格内容应为“员工”
                    try
                    {
                        // The header text in A6 is compared through FieldList_Sheet13_A6. The
                        // template carries a {userValue} placeholder for the user's cell content.
                        ScorePoint prs = new ScorePoint("5.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_A6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的A6数据透视表的A6单元格内容应为“员工”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中A6单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // JToken.HasValues is false for an empty JObject. An empty user data
                        // object therefore switches the message to say no pivot table was created
                        // at A6. If getUserData returned null, this line would throw and the catch
                        // below would record it.
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在A6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.3异常!(" + e.Message + ")");
                    }
                    // 5.1.5	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的A6数据透视表的A7单元格内容应为“姓名”
                    try
                    {
                        // The A7 header of the A6 table is compared through FieldList_Sheet13_A7,
                        // with the same empty-data override.
                        ScorePoint prs = new ScorePoint("5.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_A7, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的A6数据透视表的A7单元格内容应为“姓名”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中A7单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在A6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.3异常!(" + e.Message + ")");
                    }
                    // 5.1.6	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的A6数据透视表的B6单元格内容应为“员工福利”
                    try
                    {
                        // The B6 header of the A6 table is compared through FieldList_Sheet13_B6,
                        // with the same empty-data override.
                        ScorePoint prs = new ScorePoint("5.1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_B6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的A6数据透视表的B6单元格内容应为“员工福利”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中B6单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在A6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.5异常!(" + e.Message + ")");
                    }
                    // 5.1.7	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表的A6数据透视表列区域的值汇总依据为“求和”
                    try
                    {
                        // The A6 table's summary function is compared through
                        // FieldList_Sheet13_sum. No override is applied here.
                        ScorePoint prs = new ScorePoint("5.1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_sum, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的A6数据透视表列区域的值汇总依据为“求和”");
                        prs.setSolution(" ");
                        // Group 5.1 totals 2.5 points across its seven checks.
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当中“工资数据分析”工作表中A6单元格数据透视表值汇总依据设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.6异常!(" + e.Message + ")");
                    }
                    // 5.2.1	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表H6单元格中应存在以“1-6月工作表”为数据源的数据透视表
                    try
                    {
                        // The second pivot table, anchored at H6, is compared for existence and
                        // source through PivotTable2Info_Sheet13.
                        ScorePoint prs = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable2Info_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表H6单元格中应存在以“1-6月工作表”为数据源的数据透视表");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中H6单元格不存在数据透视表或表的数据源设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + e.Message + ")");
                    }

                    // 5.2.2	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表的H6数据透视表的行列区域设置应参照“上半年数据统计.png”图片（只有5个员工，分别为A002,A004,A006,A008,A0010）
                    try
                    {
                        // The H6 table's row and column fields are compared through
                        // PivotTable2RowCol_Sheet13. The list of five employees lives only in the
                        // description text; the code checks only what that CheckSet entry covers.
                        ScorePoint prs = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable2RowCol_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的H6数据透视表的行列区域设置应参照“上半年数据统计.png”图片（只有5个员工，分别为A002,A004,A006,A008,A0010）");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中H6单元格数据透视表行列区域与题目要求不符");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.2异常!(" + e.Message + ")");
                    }
                    // 5.2.3	工资数据分析	切换为经典数据透视表布局（EXIST）(次要)	☆ET.xlsx中，“工资数据分析”工作表的H6数据透视表的行区域排列效果应参照“上半年数据统计.png”图片
                    try
                    {
                        // The H6 table's row arrangement is compared through
                        // PivotTable2Row_Sheet13. At 0.5, it is one of the two heaviest points in
                        // the method.
                        ScorePoint prs = new ScorePoint("5.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable2Row_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的H6数据透视表的行区域排列效果应参照“上半年数据统计.png”图片");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.5);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表的H6数据透视表的行区域排列未参照“上半年数据统计.png”图片排列");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    // 5.2.4	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表的H6数据透视表J列区域的值汇总依据为“平均值”
                    try
                    {
                        // The H6 table's summary function is compared through
                        // PivotTable2Value_Sheet13.
                        ScorePoint prs = new ScorePoint("5.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable2Value_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的H6数据透视表J列区域的值汇总依据为“平均值”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当中“工资数据分析”工作表中H6单元格数据透视表值汇总依据设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.4异常!(" + e.Message + ")");
                    }
                    // 5.2.5	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的H6数据透视表的H4单元格内容应为“上半年”
                    try
                    {
                        // The header text in H4 is compared through FieldList_Sheet13_H4. Empty
                        // user data switches the message to say no table exists at H6.
                        ScorePoint prs = new ScorePoint("5.2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_H4, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的H6数据透视表的H4单元格内容应为“上半年”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中H4单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在H6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.5异常!(" + e.Message + ")");
                    }
                    // 5.2.6	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的H6数据透视表的H6单元格内容应为“姓名”
                    try
                    {
                        // The H6 header cell itself is compared through FieldList_Sheet13_H6, with
                        // the same override.
                        ScorePoint prs = new ScorePoint("5.2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_H6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的H6数据透视表的H6单元格内容应为“姓名”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中H6单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在H6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.5异常!(" + e.Message + ")");
                    }
                    // 5.2.7	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的H6数据透视表的I6单元格内容应为“项目”
                    try
                    {
                        // The I6 header is compared through FieldList_Sheet13_I6, with the same
                        // override.
                        ScorePoint prs = new ScorePoint("5.2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_I6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的H6数据透视表的I6单元格内容应为“项目”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中I6单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在H6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.7异常!(" + e.Message + ")");
                    }
                    // 5.2.8	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的H6数据透视表的J6单元格内容应为“平均值”
                    try
                    {
                        // The J6 header is compared through FieldList_Sheet13_J6. Group 5.2 totals
                        // 3.3 points.
                        ScorePoint prs = new ScorePoint("5.2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_J6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的H6数据透视表的J6单元格内容应为“平均值”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中J6单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在H6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.8异常!(" + e.Message + ")");
                    }
                    // 5.3.1	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表L6单元格中应存在以“1-12月工作表”为数据源的数据透视表
                    try
                    {
                        // The third pivot table, anchored at L6, is compared for existence and
                        // source through PivotTable3Info_Sheet13.
                        ScorePoint prs = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable3Info_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表L6单元格中应存在以“1-12月工作表”为数据源的数据透视表");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中L6单元格不存在数据透视表或表的数据源设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }

                    // 5.3.2	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表的L6数据透视表的行列区域设置应参照“不同合同平均值.png”图片
                    try
                    {
                        // The L6 table's row and column fields are compared through
                        // PivotTable3RowCol_Sheet13, at 0.5.
                        ScorePoint prs = new ScorePoint("5.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable3RowCol_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的L6数据透视表的行列区域设置应参照“不同合同平均值.png”图片");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.5);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中L6单元格数据透视表列区域与题目要求不符");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.2异常!(" + e.Message + ")");
                    }
                    // 5.3.3	工资数据分析	切换为经典数据透视表布局（EXIST）(次要)	☆ET.xlsx中，“工资数据分析”工作表的L6数据透视表的行列区域排列效果应参照“不同合同平均值.png”图片
                    try
                    {
                        // The L6 table's arrangement is compared through PivotTable3Row_Sheet13.
                        ScorePoint prs = new ScorePoint("5.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable3Row_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的L6数据透视表的行列区域排列效果应参照“不同合同平均值.png”图片");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中L6单元格数据透视表列区域与题目要求不符");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.2异常!(" + e.Message + ")");
                    }
                    // 5.3.4	工资数据分析	☆ET.xlsx中，“工资数据分析”工作表的L6数据透视表区域的值汇总依据为“平均值”
                    try
                    {
                        // The L6 table's summary function is compared through
                        // PivotTable3Value_Sheet13.
                        ScorePoint prs = new ScorePoint("5.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.PivotTable3Value_Sheet13, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的L6数据透视表区域的值汇总依据为“平均值”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当中“工资数据分析”工作表中L6数据透视表值汇总依据设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.4异常!(" + e.Message + ")");
                    }
                    // 5.3.5	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的H6数据透视表的L6单元格内容应为“全年”
                    try
                    {
                        // The L6 header text is compared through FieldList_Sheet13_L6, with the
                        // empty-data override naming L6.
                        ScorePoint prs = new ScorePoint("5.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_L6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的H6数据透视表的L6单元格内容应为“全年”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中L6单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在L6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.7异常!(" + e.Message + ")");
                    }
                    // 5.3.6	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的L6数据透视表的L7单元格内容应为“合同种类”
                    try
                    {
                        // The L7 header is compared through FieldList_Sheet13_L7, with the same
                        // override.
                        ScorePoint prs = new ScorePoint("5.3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_L7, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的H6数据透视表的L7单元格内容应为“合同种类”");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中L7单元格为{userValue}");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在L6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.7异常!(" + e.Message + ")");
                    }
                    // 5.3.7	工资数据分析	☆ET.xlsx中，”工资数据分析“工作表的L6数据透视表的N6（或M6）单元格内容应为”工资平均值“
                    try
                    {
                        // The description accepts N6 or M6, but the code passes the single entry
                        // FieldList_Sheet13_N6. Whether M6 is accepted depends on that entry.
                        // Group 5.3 totals 2.9 points.
                        ScorePoint prs = new ScorePoint("5.3.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.FieldList_Sheet13_N6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，”工资数据分析“工作表的L6数据透视表的N6（或M6）单元格内容应为”工资平均值“");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中N6或M6单元格内容错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!Convert.ToBoolean(prs.getUserData().HasValues))
                        {
                            prs.setWrongInfoTemplet("当前“工资数据分析”工作表中未在L6单元格创建数据透视表");
                        }
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.7异常!(" + e.Message + ")");
                    }
                    // 5.4.1	工资数据分析	组织和聚合所选项（EXIST）(次要)	☆ET.xlsx中，“工资数据分析”工作表的A6数据透视表的值数字格式应修改为“数值”，小数位数为“2”，且使用千位分隔符
                    try
                    {
                        // Group 5.4 checks the value number format of each of the three tables,
                        // starting with A6 through DataField_Sheet13_A6.
                        ScorePoint prs = new ScorePoint("5.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.DataField_Sheet13_A6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的A6数据透视表的值数字格式应修改为“数值”，小数位数为“2”，且使用千位分隔符");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中A6数据透视表的值数字格式设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    // 5.4.2	工资数据分析	组织和聚合所选项（EXIST）(次要)	☆ET.xlsx中，“工资数据分析”工作表的H6数据透视表的值数字格式应修改为“数值”，小数位数为“2”，且使用千位分隔符
                    try
                    {
                        // The H6 table's value format is compared through DataField_Sheet13_H6.
                        ScorePoint prs = new ScorePoint("5.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.DataField_Sheet13_H6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的H6数据透视表的值数字格式应修改为“数值”，小数位数为“2”，且使用千位分隔符");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中H6数据透视表的值数字格式设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }
                    // 5.4.3	工资数据分析	组织和聚合所选项（EXIST）
                    try
                    {
                        // The L6 table's value format is compared through DataField_Sheet13_L6.
                        // The three 5.4 points total 1.2.
                        ScorePoint prs = new ScorePoint("5.4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckSet.DataField_Sheet13_L6, CheckPrs.CheckMode.Equal));
                        prs.setDescription("ET.xlsx中，“工资数据分析”工作表的L6数据透视表的值数字格式应修改为“数值”，小数位数为“2”，且使用千位分隔符");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.4);
                        prs.setWrongInfoTemplet("当前“工资数据分析”工作表中L6数据透视表的值数字格式设置错误");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                    }
                    // 6.1	员工资料	个人信息简单保护（EXIST）(中)	☆ET.xlsx中，应保护“员工资料”工作表，且密码为空
                    try
                    {
                        // CheckSheetProtection takes the sheet name 员工资料 and the cell A11 and no
                        // CheckMode. As the last point, it adds 0.3 and brings the configured
                        // totals to 30.0.
                        ScorePoint prs = new ScorePoint("6.1", CheckPrs.CheckSheetProtection(ref user_doc, ref answer_doc, "员工资料", "A11"));
                        prs.setDescription("ET.xlsx中，应保护“员工资料”工作表，且密码为空");
                        prs.setSolution(" ");
                        prs.setTotalScore(0.3);
                        prs.setWrongInfoTemplet("当前“员工资料”工作表未设置保护或密码不为空");
                        prs.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(prs.getResult());
                        totalScore += prs.getUserScore();
                        foreach (String info in prs.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    // The answer document is closed only after every score point has run, because
                    // each check reads it by ref. Clearing the field afterwards leaves no
                    // reference to a closed document in shared state.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user document is closed whether or not the answer document opened, since
                // this runs once the user workbook opened at all.
                user_doc.Close();
                user_doc = null;
            }
            // 存放结果的JObject
            if (data.Any())
            {
                // The data key appears only when at least one score point reached data.Add.
                results.Add("data", data);
            }
            // Open errors from both files are reported together under one key, and only when there
            // are any.
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo collects both failed-point messages and the exception messages from the
            // catch blocks, so one list mixes grading feedback and runtime failures.
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if (data.Count > 0)
            {
                // Count is the number of result entries appended. It can be below 114, the number
                // of score point blocks, when some points threw before data.Add.
                results.Add("Count", data.Count);
            }
            // Score and Style are always added, even when nothing was graded. Score is then simply
            // totalScore's current value.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            // The returned object is the shared results field itself, so a caller holding it sees
            // any later change to that field.
            return results;
        }
    }
}
