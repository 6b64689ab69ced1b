/*
 * Grades one submitted workbook for a single exercise. Check opens the user workbook, then the
 * answer workbook, and runs 53 scoring points against the pair, keyed "1" to "38" and "40" to
 * "54". Each point wraps one CheckPrs call in a ScorePoint and gives it a description, solution,
 * maximum score, marking mode and wrong-info template. It then copies the ScorePoint's result,
 * score and messages into the shared fields result, totalScore and wrongInfo. Each point has its
 * own try/catch, so a throwing check leaves a message and the next point still runs. Both
 * workbooks are then closed and the fields are folded into one JSON response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the grading state for one Check run. Every check receives user_doc and answer_doc by
    /// ref, so any reassignment a check makes to either field is what the later Close calls act on.
    /// The running totals and JSON containers are fields that nothing in the class resets.
    /// </summary>
    class question_139734
    {
        /// <summary>
        /// Running sum of getUserScore over the points that got past their result.Add. A point that
        /// throws earlier adds nothing. The sum is written as "Score" even when no workbook could
        /// be opened, in which case it stays 0.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Collects every item Common.OpenDoc returns for either workbook, in call order: user
        /// workbook first, then answer workbook. It is attached to the response as "OpenDocErrors"
        /// only when it has at least one entry.
        /// </summary>
        private readonly JArray openDocErrors = new JArray();
        /// <summary>
        /// Expected name handed to OpenDoc together with the user path. answer_file below carries
        /// the same text for the answer workbook, so both calls pass an identical name with
        /// different paths.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Package for the submitted workbook. The null test right after OpenDoc decides whether
        /// any point runs. It is closed and set to null once the points and the answer workbook are
        /// done.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        /// <summary>
        /// Package for the reference workbook, passed to every CheckPrs call next to user_doc. It
        /// is opened only after user_doc and closed before it.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;
        /// <summary>
        /// Top-level response assembled at the end of Check. It is readonly and never cleared, and
        /// "Score" is added to it unconditionally. Newtonsoft's JObject.Add rejects a name that
        /// already exists, so a second Check on the same instance would fail at that Add; each
        /// instance serves one call.
        /// </summary>
        private readonly JObject results = new JObject();
        /// <summary>
        /// Maps each point id to that ScorePoint's getResult output. JObject.Add rejects a repeated
        /// name, so ids must stay unique. Reusing one would throw inside that point's try and turn
        /// the point into an exception message instead of a result.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Flat list of messages shown to the candidate. It holds whatever getWrongInfo returns for
        /// each finished point, plus one "评分点N异常(…)" line for each point whose block threw.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a fixed status string without touching any file or field, so it can be called
        /// before or after Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        
        /// <summary>
        /// Returns a JObject with a "Score" key that is always present, plus "data",
        /// "OpenDocErrors" and "WrongInfo" keys that appear only when they have content. Worked
        /// case: if the answer workbook fails to open, no point runs, user_doc is still closed, and
        /// the caller gets OpenDocErrors with Score 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every item returned by OpenDoc is copied into openDocErrors. The ref argument lets
            // the call set user_doc, and the null test that follows is the only signal this method
            // uses to decide whether the user workbook is usable.
            foreach (var e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(e);
            }
            // A null user_doc skips all points and both Close calls and goes straight to the
            // response assembly. result then stays empty, no "data" key is written and Score is 0.
            if (user_doc != null)
            {
                // The answer workbook is opened only after the user workbook succeeded, so a bad
                // user file never produces an answer-side error entry as well.
                foreach (var e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(e);
                }
                // Without the answer workbook no point can run. user_doc is still closed, because
                // its Close sits after this block rather than inside it.
                if (answer_doc != null)
                {
                    //<step id="1" category="超链接" >
                    try
                    {
                        // Point 1 asks CheckHyperLink about the "北京" sheet, column A rows 2 to 367
                        // (367 − 2 + 1 = 366 cells), in Equal mode with a false flag. Points 2 and
                        // 3 repeat the exact call for "上海" and "广州", so a change to the range or
                        // flag belongs in all three.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "北京", "A2:A367", CheckPrs.CheckMode.Equal, false));
                        // The task wording is stored on the point. Points 1 to 6 all pass this
                        // same long text.
                        scorePoint.setDescription("小许正在使用Excel表格分析中国主要城市的空气质量,根据下列要求帮助她完成数据整理和分析工作。1.在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”(“.xlsx”为扩展名)，后续操作均基于此文件，否则不得分。2.删除“广州”、“北京”和“上海”3张工作表中的全部超链接，并将这3张工作表中“日期”列数字格式都修改为“xx年x月x日”格式，例如“16年5月8日”。");
                        scorePoint.setSolution("步骤1：打开考生文件夹，选中“Excel素材.xlsx”素材文件并打开。步骤2：点击“文件”按钮，在下拉列表中选择“另存为”，将文件名改为“Excel.xlsx”并保存到考生文件夹下。步骤1：切换到“北京”工作表，选中“日期”列，单击鼠标右键，在弹出的下拉列表中，选择“删除超链接”选项。用同样的方法，删除“广州”和“上海”工作表中的超链接。步骤2：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的“日期”列，单击鼠标右键，在弹出的下拉列表中，点击“设置单元格格式”选项。在弹出的对话框中，选择“自定义”选项，在“类型”里面选中“yyyy\"年\" m\"月\"d\"日\"”，将其修改为“yy\"年\" m\"月\"d\"日\"”，点击“确定”。");
                        // Half a point here. The totals set across all 53 points add up to 30: 3
                        // for points 1–6, 5 for 7–12, 3 for 13–18, 3 for 19–21, 0.5 for 22, 8 for
                        // 23–38, 1 for 40–41 and 6.5 for 42–54.
                        scorePoint.setTotalScore(0.5);
                        // All 53 points pass this one marking mode, so only the check call, texts
                        // and total distinguish one point from another.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This is the message tied to this point's failure. Whatever getWrongInfo
                        // later returns is copied into the shared wrongInfo below.
                        scorePoint.setWrongInfoTemplet("“北京”工作表“A2:A367”单元格超链接未删除。");
                        // Every point keeps the same order: construct, then all setters, then read
                        // getResult, getUserScore and getWrongInfo. The reads come only after the
                        // point is fully configured.
                        result.Add("1", scorePoint.getResult());
                        // The score is added after result.Add. If the Add throws, for instance on
                        // a repeated id, the point contributes no score and no result entry, only
                        // an exception line.
                        totalScore += scorePoint.getUserScore();
                        // Messages are added one at a time, so each becomes its own entry and
                        // wrongInfo stays a flat list of strings rather than a list of lists.
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        // Anything thrown by the check, a setter or a JSON add lands here. The
                        // line names the point number and embeds e.Message. Whatever the block had
                        // already written before the throw stays in result and totalScore.
                        wrongInfo.Add("评分点1异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="2" category="超链接" >
                    try
                    {
                        // Same hyperlink check as point 1, on the "上海" sheet, worth the same half
                        // point. Its solution is the short "同上。" text instead of full steps.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "上海", "A2:A367", CheckPrs.CheckMode.Equal, false));
                        scorePoint.setDescription("小许正在使用Excel表格分析中国主要城市的空气质量,根据下列要求帮助她完成数据整理和分析工作。1.在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”(“.xlsx”为扩展名)，后续操作均基于此文件，否则不得分。2.删除“广州”、“北京”和“上海”3张工作表中的全部超链接，并将这3张工作表中“日期”列数字格式都修改为“xx年x月x日”格式，例如“16年5月8日”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“上海”工作表“A2:A367”单元格超链接未删除。");
                        result.Add("2", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message prefix carries the point number by hand. A point copied from
                        // another block needs this number edited together with the key passed to
                        // result.Add.
                        wrongInfo.Add("评分点2异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="3" category="超链接" >
                    try
                    {
                        // Third hyperlink point, on "广州". The city sheets are visited in the order
                        // 北京, 上海, 广州 here, and every later group that covers all three keeps that
                        // order.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "广州", "A2:A367", CheckPrs.CheckMode.Equal, false));
                        scorePoint.setDescription("小许正在使用Excel表格分析中国主要城市的空气质量,根据下列要求帮助她完成数据整理和分析工作。1.在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”(“.xlsx”为扩展名)，后续操作均基于此文件，否则不得分。2.删除“广州”、“北京”和“上海”3张工作表中的全部超链接，并将这3张工作表中“日期”列数字格式都修改为“xx年x月x日”格式，例如“16年5月8日”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“广州”工作表“A2:A367”单元格超链接未删除。");
                        result.Add("3", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="4" category="单元格格式" >
                    try
                    {
                        // Point 4 switches to a number-format check on "北京" cells A2:A10 (nine
                        // cells), in Equal mode with two null trailing arguments. The solution
                        // enters a format built on yy, the two-digit year code, which is how 2016
                        // appears as 16 in the description's example 16年5月8日.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "北京", "A2:A10", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("小许正在使用Excel表格分析中国主要城市的空气质量,根据下列要求帮助她完成数据整理和分析工作。1.在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”(“.xlsx”为扩展名)，后续操作均基于此文件，否则不得分。2.删除“广州”、“北京”和“上海”3张工作表中的全部超链接，并将这3张工作表中“日期”列数字格式都修改为“xx年x月x日”格式，例如“16年5月8日”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("北京工作表中“A2:A367”单元格的日期格式未修改为“xx年x月x日”。");
                        result.Add("4", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="5" category="单元格格式" >
                    try
                    {
                        // Same format check for "上海" over the same nine cells A2:A10, with the
                        // same null arguments.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "上海", "A2:A10", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("小许正在使用Excel表格分析中国主要城市的空气质量,根据下列要求帮助她完成数据整理和分析工作。1.在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”(“.xlsx”为扩展名)，后续操作均基于此文件，否则不得分。2.删除“广州”、“北京”和“上海”3张工作表中的全部超链接，并将这3张工作表中“日期”列数字格式都修改为“xx年x月x日”格式，例如“16年5月8日”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("上海工作表中“A2:A367”单元格的日期格式未修改为“xx年x月x日”。");
                        result.Add("5", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="6" category="单元格格式" >
                    try
                    {
                        // Last of the date-format trio, on "广州". Points 1 to 6 together carry 6 ×
                        // 0.5 = 3 of the 30 set points.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "广州", "A2:A10", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("小许正在使用Excel表格分析中国主要城市的空气质量,根据下列要求帮助她完成数据整理和分析工作。1.在考生文件夹下，将“Excel素材.xlsx”文件另存为“Excel.xlsx”(“.xlsx”为扩展名)，后续操作均基于此文件，否则不得分。2.删除“广州”、“北京”和“上海”3张工作表中的全部超链接，并将这3张工作表中“日期”列数字格式都修改为“xx年x月x日”格式，例如“16年5月8日”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("广州工作表中“A2:A367”单元格的日期格式未修改为“xx年x月x日”。");
                        result.Add("6", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="7" category="单元格内容" >
                    try
                    {
                        // Point 7 starts the formula-result checks. CheckCellText compares the
                        // text of "北京" cells I2:I10 in Equal mode with a true flag. In the
                        // solution's nested IF, a B2 of 120 fails the tests 120<=50 and 120<=100
                        // and passes 120<=150, giving "三级". A B2 above 300 falls through every
                        // test to "六级".
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "北京", "I2:I10", CheckPrs.CheckMode.Equal, true));
                        // A new description block begins here, the third task item, shared
                        // unchanged by points 7 to 12.
                        scorePoint.setDescription("3.根据“空气质量指数说明”工作表中的空气质量分级标准，在“广州”、“北京”和“上海”3张工作表的第I例和第J列分别统计每天空气“AQI指数”所对应的“空气质量指数级别”和“空气质量指数类别”。");
                        scorePoint.setSolution("步骤1：选中到“广州”工作表中的I2单元格，输入公式“=IF(B2<=50,\"一级\",IF(B2<=100,\"二级\",IF(B2<=150,\"三级\",IF(B2<=200,\"四级\",IF(B2<=300,\"五级\",\"六级\")))))”。步骤2：选中I2单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤3：选中到“广州”工作表中的J2单元格，输入公式“=VLOOKUP(I2,空气质量指数说明!B$2:C$7,2,0)”。步骤4：选中J2单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤5：用同样的方法，将“北京”、“上海”两个工作表中的“空气质量指数级别”列和“空气质量指数类别”列进行填充。");
                        // This I-column point on "北京" is worth 1, while the "上海" I-column point is
                        // set to 0.5. Totals differ within the group, and the six content points
                        // sum to 1 + 0.5 + 1 + 1 + 1 + 0.5 = 5.
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“北京”工作表中I列单元格的内容计算错误。");
                        result.Add("7", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="8" category="单元格内容" >
                    try
                    {
                        // I-column text check for "上海", same nine rows I2:I10 and the same true
                        // flag as point 7.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "上海", "I2:I10", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("3.根据“空气质量指数说明”工作表中的空气质量分级标准，在“广州”、“北京”和“上海”3张工作表的第I例和第J列分别统计每天空气“AQI指数”所对应的“空气质量指数级别”和“空气质量指数类别”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“上海”工作表中I列单元格的内容计算错误。");
                        result.Add("8", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="9" category="单元格内容" >
                    try
                    {
                        // I-column check for "广州". Only rows 2 to 10 are compared, nine cells per
                        // sheet.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "广州", "I2:I10", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("3.根据“空气质量指数说明”工作表中的空气质量分级标准，在“广州”、“北京”和“上海”3张工作表的第I例和第J列分别统计每天空气“AQI指数”所对应的“空气质量指数级别”和“空气质量指数类别”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“广州”工作表中I列单元格的内容计算错误。");
                        result.Add("9", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="10" category="单元格内容" >
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "北京", "J2:J10", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("3.根据“空气质量指数说明”工作表中的空气质量分级标准，在“广州”、“北京”和“上海”3张工作表的第I例和第J列分别统计每天空气“AQI指数”所对应的“空气质量指数级别”和“空气质量指数类别”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“北京”工作表中J列单元格的内容计算错误。");
                        result.Add("10", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="11" category="单元格内容" >
                    try
                    {
                        // J-column check for "上海", same nine rows and flag as point 10, worth 1.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "上海", "J2:J10", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("3.根据“空气质量指数说明”工作表中的空气质量分级标准，在“广州”、“北京”和“上海”3张工作表的第I例和第J列分别统计每天空气“AQI指数”所对应的“空气质量指数级别”和“空气质量指数类别”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“上海”工作表中J列单元格的内容计算错误。");
                        result.Add("11", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="12" category="单元格内容" >
                    try
                    {
                        // J-column check for "广州". Its total is set to 0.5 below, unlike the 1 of
                        // points 10 and 11.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "广州", "J2:J10", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("3.根据“空气质量指数说明”工作表中的空气质量分级标准，在“广州”、“北京”和“上海”3张工作表的第I例和第J列分别统计每天空气“AQI指数”所对应的“空气质量指数级别”和“空气质量指数类别”。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“广州”工作表中J列单元格的内容计算错误。");
                        result.Add("12", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="13" category="单元格样式" >
                    try
                    {
                        // Point 13 starts the header-style group. CheckCellHasFill looks at A1:J1
                        // of "北京", the ten header cells A through J, in Equal mode. No colour is
                        // passed to this call.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellHasFill(ref user_doc, ref answer_doc, "北京", "A1:J1", CheckPrs.CheckMode.Equal));
                        // The fourth task item's wording starts here. Points 13 to 18 share this
                        // text, and 19 to 21 quote later parts of the same item.
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:①为3个工作表数据区域的标题行设置适当的单元格填充颜色、字体颜色, 并为3个工作表数据区域添加所有框线。");
                        scorePoint.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("北京工作表中“A1:J1”单元格区域未设置填充颜色。");
                        result.Add("13", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="14" category="单元格样式" >
                    try
                    {
                        // Fill check for the "上海" header row, same ten cells and mode as point 13.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellHasFill(ref user_doc, ref answer_doc, "上海", "A1:J1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:①为3个工作表数据区域的标题行设置适当的单元格填充颜色、字体颜色, 并为3个工作表数据区域添加所有框线。");
                        scorePoint.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("上海工作表中“A1:J1”单元格区域未设置填充颜色。");
                        result.Add("14", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点14异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="15" category="单元格样式" >
                    try
                    {
                        // Fill check for the "广州" header row. The three fill points total 1.5.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellHasFill(ref user_doc, ref answer_doc, "广州", "A1:J1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:①为3个工作表数据区域的标题行设置适当的单元格填充颜色、字体颜色, 并为3个工作表数据区域添加所有框线。");
                        scorePoint.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("广州工作表中“A1:J1”单元格区域未设置填充颜色。");
                        result.Add("15", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点15异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="16" category="单元格样式" >
                    try
                    {
                        // The font-colour points use IsChanged mode instead of Equal and pass the
                        // colour name "黑色". The same name appears in the 上海 and 广州 calls that
                        // follow, so editing it here means editing all three.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellFontColor(ref user_doc, ref answer_doc, "北京", "A1:J1", "黑色", CheckPrs.CheckMode.IsChanged));
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:①为3个工作表数据区域的标题行设置适当的单元格填充颜色、字体颜色, 并为3个工作表数据区域添加所有框线。");
                        scorePoint.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("北京工作表中“A1:J1”单元格区域字体未设置颜色。");
                        result.Add("16", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点16异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="17" category="单元格样式" >
                    try
                    {
                        // IsChanged font-colour check for the "上海" header row, with the same
                        // colour name.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellFontColor(ref user_doc, ref answer_doc, "上海", "A1:J1", "黑色", CheckPrs.CheckMode.IsChanged));
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:①为3个工作表数据区域的标题行设置适当的单元格填充颜色、字体颜色, 并为3个工作表数据区域添加所有框线。");
                        scorePoint.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("上海工作表中“A1:J1”单元格区域字体未设置颜色。");
                        result.Add("17", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点17异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="18" category="单元格样式" >
                    try
                    {
                        // Last header font-colour check, for "广州". Points 13 to 18 together carry
                        // 6 × 0.5 = 3.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellFontColor(ref user_doc, ref answer_doc, "广州", "A1:J1", "黑色", CheckPrs.CheckMode.IsChanged));
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:①为3个工作表数据区域的标题行设置适当的单元格填充颜色、字体颜色, 并为3个工作表数据区域添加所有框线。");
                        scorePoint.setSolution("步骤1：按住Ctrl键，同时选中“北京”、“上海”和“广州”三个工作表中的标题行，切换到“开始”选项卡，单击“字体”组中的“填充颜色”下拉按钮，在下拉列表中选择适当的填充颜色。再点击“字体”组中的“字体颜色”下拉按钮，在下拉列表中选择适当的字体颜色。步骤2：选择“广州”工作表中的任一单元格，按住Ctrl+A键，选中全部数据区域，切换到“开始”选项卡，点击“字体”组中“边框”下拉按钮，在下拉列表中选择“所有框线”选项。用同样的方法，为“北京”和“上海”两个工作表添加所有框线。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("广州工作表中“A1:J1”单元格区域字体未设置颜色。");
                        result.Add("18", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点18异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="19" category="条件格式" >
                    try
                    {
                        // Two spellings of one rule are accepted: MAX($C2,$D2) lists the cells,
                        // while MAX($C2:$D2) names them as a range. In Excel both return the
                        // larger of C and D in that row. Column C in the left side is relative, so
                        // applied at D2 the rule reads D2=MAX($C2:$D2). With C2 = 80 and D2 = 120,
                        // only D2 matches.
                        List<string> rule_string_list = new List<string>() { "C2=MAX($C2,$D2)", "C2=MAX($C2:$D2)" };
                        // This is the only conditional-format point using Has mode with a rule
                        // list. It covers C2:D367 of "北京", the two PM columns over 366 rows, with
                        // three false flags.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "北京", "C2:D367", CheckPrs.CheckMode.Has, rule_string_list, false, false, false));
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:……②在“北京”工作表中，比较每天的PM2.5和PM10数值,将同一天中数值较大的单元格颜色填充为红色、字体颜色设置为“白色，背景1”。");
                        scorePoint.setSolution("步骤1：选中“北京”工作表中的数据区域C2:D367，切换到“开始”选项卡，点击“样式”组中的“条件格式”下拉按钮。在下拉列表中，点击“新建规则”，在弹出的对话框中，选择“使用公式确定要设置格式的单元格”，输入公式“=C2=MAX($C2:$D2)”。然后点击“格式”按钮，在新弹出的对话框中，设置字体颜色为“白色，背景1”，填充色为“红色”，点击“确定”。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“北京”工作表中，C、D两列数值较大的单元格颜色未填充为红色、字体颜色设置为“白色，背景1”。");
                        result.Add("19", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点19异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="20" category="条件格式" >
                    try
                    {
                        // Point 20 uses Equal mode and passes no rule list, over A2:J367 of "上海"
                        // (366 rows by ten columns). The solution's AND($C2>100,$D2>100) fixes the
                        // columns but not the row, so each row tests its own C and D. With C5 =
                        // 150 and D5 = 90, row 5 stays unformatted.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "上海", "A2:J367", CheckPrs.CheckMode.Equal, null, false, false, false));
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:……③在“上海”工作表中,如果某天PM2.5和PM10的数值都大于100,则将该天整行记录的字体颜色都设置为红色。");
                        scorePoint.setSolution("步骤1：选中“上海”工作表中的数据区域A2:J367，切换到“开始”选项卡，点击“样式”组中的“条件格式”下拉按钮。在下拉列表中，点击“新建规则”，在弹出的对话框中，选择“使用公式确定要设置格式的单元格”，输入公式“=AND($C2>100,$D2>100))”。然后点击“格式”按钮，在新弹出的对话框中，设置字体颜色为“红色”，点击“确定”。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“上海”工作表中，某天PM2.5和PM10的数值都大于100的整行文本颜色未设置为“红色”。");
                        result.Add("20", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点20异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="21" category="条件格式" >
                    try
                    {
                        // Same Equal check with no rule list, for "广州" over A2:J367. In the
                        // solution, WEEKDAY($A2,2) numbers Monday 1 through Sunday 7, so >5 keeps
                        // Saturday (6) and Sunday (7). $B$2:$B$367 is fully absolute, so every row
                        // compares its AQI with one shared yearly average.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "广州", "A2:J367", CheckPrs.CheckMode.Equal, null, false, false, false));
                        scorePoint.setDescription("4.设置“广州”、“北京”和“上海”3张工作表中数据区域的格式:……④在“广州”工作表中，如果某天为周末(周六或周日)，且AQI指数大于广州市AQI指数的全年平均值，则将该天整行记录的字体颜色设置为红色。");
                        scorePoint.setSolution("步骤5：选中“广州”工作表中的数据区域A2:J367，切换到“开始”选项卡，点击“样式”组中的“条件格式”下拉按钮。在下拉列表中，点击“新建规则”，在弹出的对话框中，选择“使用公式确定要设置格式的单元格”，输入公式“=AND(weekday($A2,2)>5,$B2>average($B$2:$B$367))”。然后点击“格式”按钮，在新弹出的对话框中，设置字体颜色为“红色”，点击“确定”。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“广州”工作表中，某天为周末(周六或周日)，且AQI指数大于广州市AQI指数的全年平均值的记录的整行文本颜色未设置为红色。");
                        result.Add("21", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点21异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="22" category="工作簿结构" >
                    try
                    {
                        // Point 22 checks workbook structure. CheckSheetName receives the pair 1
                        // and 4 in Equal mode, and the template names the required left-to-right
                        // order 北京, 上海, 广州, 空气质量指数说明.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, 1, 4, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("5.取消保护工作簿，调整工作表标签的顺序，自左至右分别为“北京”、“上海”、“广州”和“空气质量指数说明”。");
                        scorePoint.setSolution("步骤1：切换到“文件”选项卡，单击“信息”组中的“保护工作簿”下拉按钮，在下拉列表中，点击“保护工作簿结构”选项。步骤2：选中“北京”数据表标签，按住鼠标左键，将“北京”数据表标签拖至最左侧。用同样的方法，按照题目要求拖动数据表标签。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("工作表标签的顺序不是“北京”、“上海”、“广州”、“空气质量指数说明”。");
                        result.Add("22", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点22异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="23" category="数据透视表基本操作" >
                    try
                    {
                        // Point 23 opens the group on the "月均值" sheet, which runs to point 41.
                        // CheckPivotTableLocation takes the sheet name, a further string argument,
                        // two false flags and Equal mode. Its template covers both the A1:B16
                        // placement and the hidden grand totals, so one message serves either
                        // cause.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "月均值", "", false, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:①数据透视表置于A1:B16单元格区域，可以显示每个城市1-12月AQI指数的平均值，不显示总计值，数值保留0位小数，并修改对应单元格中的标题文字。");
                        scorePoint.setSolution("步骤1：打开考生文件夹下的示例图片“数据透视表和数据透视图.png”，参考示例图片进行相应的设置。切换到“文件”选项卡，单击“选项”按钮，在弹出的对话框中，选择点击“自定义功能区”，在“从下列位置选择命令”下拉列表中，选择“所有命令”，在“所有命令”中找到“数据透视表和数据透视图向导”；点击右侧的“新建组”，再选中左侧的“数据透视表和数据透视图向导”，点击“添加”按钮，将“数据透视表和数据透视图向导”添加到“插入”选项卡下，点击“确定”。步骤2：点击“数据透视表和数据透视图向导”按钮，在弹出的对话框中选择“多重合并计算数据区域”和“数据透视图（及数据透视表）”，点击“下一步”。在弹出的新的对话框中，选择“自定义页字段”，点击“下一步”。步骤3：在弹出的对话框中，依次添加“北京”、“上海”和“广州”三个工作表中的所有数据区域。指定字段数目为1，依次选择区域，并在“字段1”文本框中输入对应的字段名“北京”、“广州”、“上海”，点击“下一步”。步骤4：在弹出的对话框中，选择“新工作表”选项，点击“完成”。步骤5：选中数据透视表中B5单元格，单击鼠标右键，在下拉列表中，点击“值汇总依据”中的“求平均值”选项。步骤6：点击数据透视表中的“列标签”下拉按钮，在下拉列表中，只勾选“AQI指数”选项，点击“确定”。步骤7：选中数据透视表中的任一数据区域，单击鼠标右键，在下拉列表中点击“数据透视表选项”。在弹出的对话框中，找到“汇总与筛选”，取消对“显示行总计”和“显示列总计”的勾选，点击“确定”。步骤8：选中数据透视表中A5单元格，单击鼠标右键，在下拉列表中点击“创建组”选项。在弹出的对话框中，选择“月”，点击“确定”。步骤9：选中数据透视表中B5:B16数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”，在弹出的对话中选择“数值”，将小数位数修改为0，点击“确定”。步骤10：选中数据透视表中的A1单元格，在编辑栏中将名称修改为“城市”，点击“确定”。使用同样的方法，参考示例图片，修改其余单元格的名称。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，数据透视表未置于A1:B16单元格区域，或者“行总计”和“列总计”未设置不显示。");
                        result.Add("23", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点23异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="24" category="数据透视表基本操作" >
                    try
                    {
                        // Checks grouping on the pivot's "行" field with index 1 in Equal mode. The
                        // template says a failure means the row labels are not grouped by month.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckPivotTableFieldGroupInCacheField(ref user_doc, ref answer_doc, "月均值", "行", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:①数据透视表置于A1:B16单元格区域，可以显示每个城市1-12月AQI指数的平均值，不显示总计值，数值保留0位小数，并修改对应单元格中的标题文字。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，数据透视表的行标签未按月进行分组。");
                        result.Add("24", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点24异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="25" category="数据透视表基本操作" >
                    try
                    {
                        // Reuses the number-format check from points 4 to 6, here on the pivot
                        // values B5:B16 (16 − 5 + 1 = 12 cells, one per month 1–12). The task asks
                        // for 0 decimals, so an average of 87.6 should display as 88.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "月均值", "B5:B16", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:①数据透视表置于A1:B16单元格区域，可以显示每个城市1-12月AQI指数的平均值，不显示总计值，数值保留0位小数，并修改对应单元格中的标题文字。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，“B5:B16”单元格的数值格式未设置保留0位小数。");
                        result.Add("25", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点25异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="26" category="数据透视表基本操作" >
                    try
                    {
                        // Header-text points 26 to 28 compare the single cells A1, A3 and A4 with
                        // the answer workbook. The templates name the expected texts 城市, 月平均值 and
                        // 月份.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "A1", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:①数据透视表置于A1:B16单元格区域，可以显示每个城市1-12月AQI指数的平均值，不显示总计值，数值保留0位小数，并修改对应单元格中的标题文字。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，A1单元格内容未修改为“城市”。");
                        result.Add("26", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点26异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="27" category="数据透视表基本操作" >
                    try
                    {
                        // Second header-text point, on A3 of "月均值", with the same true flag as the
                        // column checks.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "A3", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:①数据透视表置于A1:B16单元格区域，可以显示每个城市1-12月AQI指数的平均值，不显示总计值，数值保留0位小数，并修改对应单元格中的标题文字。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，A3单元格内容未修改为“月平均值”。");
                        result.Add("27", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点27异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="28" category="数据透视表基本操作" >
                    try
                    {
                        // Last header-text point, on A4. Each of the three reads a fixed address,
                        // so a pivot laid out elsewhere on the sheet fails all three.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "A4", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:①数据透视表置于A1:B16单元格区域，可以显示每个城市1-12月AQI指数的平均值，不显示总计值，数值保留0位小数，并修改对应单元格中的标题文字。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，A4单元格内容未修改为“月份”。");
                        result.Add("28", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点28异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="29" category="数据透视表基本操作" >
                    try
                    {
                        // Chart points 29 to 38 each pass the sheet "月均值" and the value 1. This
                        // one adds four numeric bounds to CheckChartPosition. Its template ties a
                        // failure to the chart not sitting in C1:N16.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……②数据透视图置于C1:N16单元格区域中，图表类型为带数据标记的折线图。");
                        scorePoint.setSolution("步骤1：拖动数据透视图，将其置于C1:N16，适当调整数据透视图大小。步骤2：选中数据透视图，切换到“数据透视图工具|设计”选项卡，点击“类型”组中的“更改图标类型”按钮。在弹出的对话框中，选择“带数据标记的折线图”，点击“确定”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，数据透视图的位置未置于“C1:N16”。");
                        result.Add("29", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点29异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="30" category="数据透视表基本操作" >
                    try
                    {
                        // Checks the chart type in Equal mode. The task wants a line chart with
                        // data markers.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……②数据透视图置于C1:N16单元格区域中，图表类型为带数据标记的折线图。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，数据透视图的类型未修改为“带数据标记的折线图”。");
                        result.Add("30", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点30异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="31" category="数据透视表基本操作" >
                    try
                    {
                        // Starts the trio for task item ③: value axis, horizontal major gridlines
                        // and legend. Each has its own 0.5 point and its own try block, so they
                        // are scored and reported separately.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartValueAxisDelete(ref user_doc, ref answer_doc, "月均值", 1, 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……③数据透视图中不显示纵坐标轴、图例和网格线。");
                        scorePoint.setSolution("步骤1：选中数据透视图，切换到“数据透视图工具|布局”选项卡，点击“坐标轴”组中的“坐标轴”下拉按钮，在下拉列表中选择“主要纵坐标轴”中的“无”选项；点击“坐标轴”组中的“网格线”下拉按钮，在下拉列表中选择“主要横网格线”中的“无”选项；点击“标签”组中的“图例”下拉按钮，在下拉列表中选择“无”选项。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，图表的纵坐标轴未设置为“无”。");
                        result.Add("31", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点31异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="32" category="数据透视表基本操作" >
                    try
                    {
                        // Gridline part of the trio, on the same chart and sheet.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartHMajorGridLines(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……③数据透视图中不显示纵坐标轴、图例和网格线。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，图表的横网格线未设置为“无”。");
                        result.Add("32", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点32异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="33" category="数据透视表基本操作" >
                    try
                    {
                        // Legend part of the trio, closing item ③.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……③数据透视图中不显示纵坐标轴、图例和网格线。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，图表的图例未设置为“无”。");
                        result.Add("33", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点33异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="34" category="数据透视表基本操作" >
                    try
                    {
                        // Checks the line chart's markers. The task asks for a solid circle of
                        // size 7, and the single template covers both type and size.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckMarkerOfLineChart(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……④数据透视图数据标记类型为实心圆圈,大小为7。");
                        scorePoint.setSolution("步骤1：选中数据透视图中的数据标记，单击鼠标右键，在下拉列表中选择“设置数据系列格式”选项。在弹出的对话框中，选中“数据标记选项”，点击“内置”选项，在“类型”下拉列表中选择圆形，调整圆形大小为7，点击“关闭”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，图表的折线图的数据标记类型和大小未设置正确。");
                        result.Add("34", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点34异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="35" category="数据透视表基本操作" >
                    try
                    {
                        // CheckChartDataLabels takes ten flags. This call sets only the first, and
                        // the next point sets only the ninth. The templates link this point to the
                        // label position 上方 and the next to the number format.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "月均值", 1, true, false, false, false, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……⑤数据透视图显示数据标签,且当数据标签的值大于100时，标签字体颜色为红色(颜色应可以根据选择城市的不同而自动变化)。");
                        scorePoint.setSolution("步骤1：选中散点图中的数据标记，“数据透视图工具|布局”选项卡，点击“标签”组中的“数据标签”下拉列表，选择“上方”。步骤2：选中散点图中的数据标记，“数据透视图工具|布局”选项卡，点击“标签”组中的“数据标签”下拉列表，选择“其他数据标签选项”。在弹出的对话框中，点击“数字”，选择“类别”下的“自定义”选项，输入公式“[红色][>100]0;0”，点击“添加”，点击“关闭”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，数据透视图的数据标签位置未设置为“上方”。");
                        result.Add("35", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点35异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="36" category="数据透视表基本操作" >
                    try
                    {
                        // The template's format [红色][>100]0;0 has a condition section and a
                        // default section. Values above 100 show in red as whole numbers, and all
                        // others use the default colour. So a label of 123.4 shows a red 123, and
                        // 87.6 shows 88.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "月均值", 1, false, false, false, false, false, false, false, false, true, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……⑤数据透视图显示数据标签,且当数据标签的值大于100时，标签字体颜色为红色(颜色应可以根据选择城市的不同而自动变化)。");
                        scorePoint.setSolution("步骤1：选中散点图中的数据标记，“数据透视图工具|布局”选项卡，点击“标签”组中的“数据标签”下拉列表，选择“上方”。步骤2：选中散点图中的数据标记，“数据透视图工具|布局”选项卡，点击“标签”组中的“数据标签”下拉列表，选择“其他数据标签选项”。在弹出的对话框中，点击“数字”，选择“类别”下的“自定义”选项，输入公式“[红色][>100]0;0”，点击“添加”，点击“关闭”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，数据透视图的数据标签的数字格式未设置为“[红色][>100]0;0”。");
                        result.Add("36", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点36异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="37" category="数据透视表基本操作" >
                    try
                    {
                        // The template says a failure means the chart title does not follow the
                        // city chosen in the pivot's B1. The solution links the title to $B$1 of
                        // the pivot sheet.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartTitleStringRef(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……⑥数据透视图图表标题为城市名称，且应当随数据透视表B1单元格中所选择城市的变化而自动更新。");
                        scorePoint.setSolution("步骤1：选中数据透视图中的“AOI指数”文本框，在编辑栏中输入公式“=Sheet1!$B$1”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，数据透视图的标题未设置随数据透视表B1单元格中所选择城市的变化而自动更新。");
                        result.Add("37", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点37异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="38" category="数据透视表基本操作" >
                    try
                    {
                        // Checks the pivot chart's chart-space extension data. The template ties a
                        // failure to the field buttons still being shown.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckChartSpaceExtension(ref user_doc, ref answer_doc, "月均值", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……⑦隐藏数据透视图中的所有按钮。");
                        scorePoint.setSolution("步骤1：选中数据透视图中的任一按钮，单击鼠标右键，在下拉列表中点击“隐藏图表上的所有字段按钮”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，数据透视图的所有字段按钮未隐藏。");
                        result.Add("38", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点38异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="40" category="数据透视表基本操作">
                    try
                    {
                        // This CheckSheetName call passes 5 and 5, against 1 and 4 in point 22.
                        // Its template says a failure means "月均值" is not the rightmost tab.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, 5, 5, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……⑧将数据透视表和数据透视图所在工作表命名为“月均值”，并置于所有工作表右侧。");
                        scorePoint.setSolution("步骤1：选中新建的“Sheet1”工作表标签，单击鼠标右键，在下拉列表中选择“重命名”，将“Sheet1”工作表标签重命名为“月均值”，并按住鼠标左键，将其拖动到最右侧。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，“月均值”工作表标签未置于最右方。");
                        result.Add("40", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点40异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="41" category="数据透视表基本操作" >
                    try
                    {
                        // Reads B1 of "月均值", the filter cell the solution changes, and compares
                        // its text with the answer workbook. The task wants 北京 shown there at the
                        // end.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "月均值", "B1", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("6.参照考生文件夹下“数据透视表和数据透视图.png”文件中的样例效果,按照如下要求，在新的工作表中创建数据透视表和数据透视图:……⑨将数据透视图最终显示的城市切换为“北京”。");
                        scorePoint.setSolution("步骤1：点击数据透视表中B1的筛选按钮，在下拉列表中选择“北京”。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表中，“数据透视图”的最终显示城市未设置为“北京”。");
                        result.Add("41", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点41异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="42" category="工作表基本操作" >
                    try
                    {
                        // Print-title points 42 to 44 look up a defined name by its zone text.
                        // "北京!$1:$1" is a sheet-qualified absolute reference to all of row 1, the
                        // same $1:$1 the solution types as the top title row.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckDefinedNameByCellZone(ref user_doc, ref answer_doc, "北京!$1:$1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:①设置“广州”、“北京”和“上海”3张工作表中标题所在行，使得在打印时，会在每页重复出现。");
                        scorePoint.setSolution("步骤1：切换到“北京”工作表，点击“页面布局”选项卡中“页面设置”组下的“打印标题”按钮。在弹出的对话框中，在“打印区域”文本框中输入“$A$1:$J$367”，“顶端标题行”文本框中输入“$1:$1”，点击“确定”。用同样的方法，对“广州”，“上海”两个工作表进行打印设置。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“北京”工作表，标题行打印未设置。");
                        result.Add("42", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点42异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="43" category="工作表基本操作" >
                    try
                    {
                        // Same print-title check for "上海". Only the sheet part of the zone text
                        // changes.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckDefinedNameByCellZone(ref user_doc, ref answer_doc, "上海!$1:$1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:①设置“广州”、“北京”和“上海”3张工作表中标题所在行，使得在打印时，会在每页重复出现。");
                        scorePoint.setSolution("步骤1：切换到“北京”工作表，点击“页面布局”选项卡中“页面设置”组下的“打印标题”按钮。在弹出的对话框中，在“打印区域”文本框中输入“$A$1:$J$367”，“顶端标题行”文本框中输入“$1:$1”，点击“确定”。用同样的方法，对“广州”，“上海”两个工作表进行打印设置。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“上海”工作表，标题行打印未设置。");
                        result.Add("43", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点43异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="44" category="工作表基本操作" >
                    try
                    {
                        // Same check for "广州". The zone text is a literal, so renaming a tab means
                        // editing the string here too.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckDefinedNameByCellZone(ref user_doc, ref answer_doc, "广州!$1:$1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:①设置“广州”、“北京”和“上海”3张工作表中标题所在行，使得在打印时，会在每页重复出现。");
                        scorePoint.setSolution("步骤1：切换到“北京”工作表，点击“页面布局”选项卡中“页面设置”组下的“打印标题”按钮。在弹出的对话框中，在“打印区域”文本框中输入“$A$1:$J$367”，“顶端标题行”文本框中输入“$1:$1”，点击“确定”。用同样的方法，对“广州”，“上海”两个工作表进行打印设置。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“广州”工作表，标题行打印未设置。");
                        result.Add("44", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点44异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="45" category="工作表基本操作" >
                    try
                    {
                        // Orientation points 45 to 49 call CheckSheetDirection with only the two
                        // workbooks and a sheet name, without a check mode. Together they cover
                        // all five sheets, including 空气质量指数说明 and the new 月均值.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "北京"));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……②将所有工作表的纸张方向设置为横向，并适当调整每张工作表的列宽和页边距，使得每个工作表中表格和图表的宽度不超过一页。");
                        scorePoint.setSolution("步骤1：选中“北京”工作表，切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”。再点击“页面设置”组中的“页边距”下拉按钮，适当调整列宽和页边距，使其打印宽度不超过一页。用相同的方法设置其他的工作表。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“北京”工作表的纸张方向未设置为“横向”。");
                        result.Add("45", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点45异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="46" category="工作表基本操作" >
                    try
                    {
                        // Orientation check for "上海", worth 0.5 like the rest of the group.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "上海"));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……②将所有工作表的纸张方向设置为横向，并适当调整每张工作表的列宽和页边距，使得每个工作表中表格和图表的宽度不超过一页。");
                        scorePoint.setSolution("步骤1：选中“北京”工作表，切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”。再点击“页面设置”组中的“页边距”下拉按钮，适当调整列宽和页边距，使其打印宽度不超过一页。用相同的方法设置其他的工作表。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“上海”工作表的纸张方向未设置为“横向”。");
                        result.Add("46", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点46异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="47" category="工作表基本操作" >
                    try
                    {
                        // Orientation check for "广州".
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "广州"));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……②将所有工作表的纸张方向设置为横向，并适当调整每张工作表的列宽和页边距，使得每个工作表中表格和图表的宽度不超过一页。");
                        scorePoint.setSolution("步骤1：选中“北京”工作表，切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”。再点击“页面设置”组中的“页边距”下拉按钮，适当调整列宽和页边距，使其打印宽度不超过一页。用相同的方法设置其他的工作表。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“广州”工作表的纸张方向未设置为“横向”。");
                        result.Add("47", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点47异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="48" category="工作表基本操作" >
                    try
                    {
                        // The explanation sheet gets the same orientation check as the city
                        // sheets.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "空气质量指数说明"));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……②将所有工作表的纸张方向设置为横向，并适当调整每张工作表的列宽和页边距，使得每个工作表中表格和图表的宽度不超过一页。");
                        scorePoint.setSolution("步骤1：选中“北京”工作表，切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”。再点击“页面设置”组中的“页边距”下拉按钮，适当调整列宽和页边距，使其打印宽度不超过一页。用相同的方法设置其他的工作表。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“空气质量指数说明”工作表的纸张方向未设置为“横向”。");
                        result.Add("48", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点48异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="49" category="工作表基本操作" >
                    try
                    {
                        // Orientation for "月均值". If the check throws, the catch records a 评分点49
                        // line and the footer points still run.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "月均值"));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……②将所有工作表的纸张方向设置为横向，并适当调整每张工作表的列宽和页边距，使得每个工作表中表格和图表的宽度不超过一页。");
                        scorePoint.setSolution("步骤1：选中“北京”工作表，切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”。再点击“页面设置”组中的“页边距”下拉按钮，适当调整列宽和页边距，使其打印宽度不超过一页。用相同的方法设置其他的工作表。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表的纸张方向未设置为“横向”。");
                        result.Add("49", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点49异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="50" category="工作表基本操作" >
                    try
                    {
                        // Footer points 50 to 54 run CheckFooter in Equal mode on all five sheets,
                        // 0.5 each, 2.5 in total. The task format is page number, " of ", total
                        // pages, centred.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "北京", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……③为整个工作簿添加页脚，格式为“页码 of 总页数”(例如“3 of 10”)，且位于页脚正中。");
                        scorePoint.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“北京”工作表的页脚内容设置有误。");
                        result.Add("50", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点50异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="51" category="工作表基本操作" >
                    try
                    {
                        // Footer check for "上海".
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "上海", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……③为整个工作簿添加页脚，格式为“页码 of 总页数”(例如“3 of 10”)，且位于页脚正中。");
                        scorePoint.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“上海”工作表的页脚内容设置有误。");
                        result.Add("51", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点51异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="52" category="工作表基本操作" >
                    try
                    {
                        // Footer check for "广州".
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "广州", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……③为整个工作簿添加页脚，格式为“页码 of 总页数”(例如“3 of 10”)，且位于页脚正中。");
                        scorePoint.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“广州”工作表的的页脚内容设置有误。");
                        result.Add("52", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点52异常(" + e.Message + ")");
                    }
                    //</step>
                    //<step id="53" category="工作表基本操作" >
                    try
                    {
                        // Footer check for the explanation sheet.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "空气质量指数说明", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……③为整个工作簿添加页脚，格式为“页码 of 总页数”(例如“3 of 10”)，且位于页脚正中。");
                        scorePoint.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“空气质量指数说明”工作表的页脚内容设置有误。");
                        result.Add("53", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点53异常(" + e.Message + ")");
                    }
                    //</step>

                    //<step id="54" category="工作表基本操作" >
                    try
                    {
                        // Final point. After its catch the answer workbook is closed, so any new
                        // point has to sit above that Close to reach both workbooks.
                        ScorePoint scorePoint = new ScorePoint(CheckPrs.CheckFooter(ref user_doc, ref answer_doc, "月均值", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("7.按照如下要求设置文档的页面布局:……③为整个工作簿添加页脚，格式为“页码 of 总页数”(例如“3 of 10”)，且位于页脚正中。");
                        scorePoint.setSolution("步骤3：选中“北京”工作表，切换到“插入”选项卡，点击“文本”组中的“页眉和页脚”选项，将光标放在页脚占位符中，切换“页眉和页脚工具|设计”选项卡，单击“页眉和页脚元素”组中的“页码”按钮，按下空格，然后在页脚占位符中输入“of”，再次按下空格，再单击“页眉和页脚元素”组中的“页数”按钮。使用同样的方法，为其余工作表添加页脚。步骤4：点击“保存”，将演示文稿“Excel.xlsx”保存在考生文件夹中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“月均值”工作表的页脚内容设置有误。");
                        result.Add("54", scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var message in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(message);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点54异常(" + e.Message + ")");
                    }
                    //</step>

                    answer_doc.Close();
                    // Clearing the field after Close leaves the instance with no reference to the
                    // closed package. The user workbook is closed next, outside the answer block,
                    // so it is closed whether or not the answer workbook opened.
                    answer_doc = null;
                }
                user_doc.Close();
                // Same clearing for the user workbook. After this, both document fields are null
                // whenever the user workbook had opened.
                user_doc = null;

            }
            // An empty result means no point got as far as result.Add, either because a workbook
            // did not open or because every point threw before it. In that case "data" is left out
            // rather than sent empty.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // Open errors are attached only when at least one was returned. A clean open leaves
            // the key out.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo mixes failed-point messages and exception lines. A run with neither leaves
            // the key out.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score is always written. It is 0 when no point ran. A full pass reaches the 30 set
            // across the points only if getUserScore returns each point's set total.
            results.Add("Score", totalScore);

            // Returns the results field itself rather than a new object, so the caller holds the
            // same JObject this instance keeps.
            return results;
        }
    }
}
