/*
 * Grades one spreadsheet exercise by opening the submitted workbook and the reference-answer
 * workbook and running thirty numbered score points against them. Each point is built from a
 * CheckPrs call and wrapped in a ScorePoint that carries its description, hint, maximum and
 * marking mode. Check is the single entry point: it opens the submission first, opens the answer
 * only if the submission opened, runs the points one after another in separate try blocks, then
 * closes the answer before the submission. Every point feeds the same instance fields with its
 * result entry, its earned score added to totalScore, and its wrong-info messages. Those fields
 * are folded into one JObject at the end, and because "Score" is always added with JObject.Add,
 * which throws on a repeated key, a second Check on the same instance fails at that final step.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the state of one grading run, shared by every score point block in Check. The order of
    /// the blocks therefore fixes the order of entries in the output.
    /// </summary>
    class question_156429
    {
        /// <summary>
        /// Assembled only at the very end of Check from the collections below. Its keys are added
        /// with Add, so it must still be empty when that assembly starts.
        /// </summary>
        private JObject results = new JObject();//评分点得分的详细情况
        /// <summary>
        /// Receives one entry per score point whose block got as far as result.Add, in the order
        /// the blocks run. Its length becomes the "Count" value.
        /// </summary>
        private JArray result = new JArray();//评分点得分情况
        /// <summary>
        /// Filled from the strings Common.OpenDoc hands back for each workbook. It is reported
        /// under "OpenDocErrors" only when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();//文档打开错误的情况
        /// <summary>
        /// Collects the messages each ScorePoint reports, plus a one-line note for any point whose
        /// block threw. A failing check therefore shows up here instead of stopping the run.
        /// </summary>
        private JArray wrongInfo = new JArray();//错误原因的情况
        /// <summary>
        /// Running sum of getUserScore over the points that finished, and it stays 0 when either
        /// workbook fails to open. The maximums set below add up to 30.0, and as a sum of doubles
        /// the total can carry tiny binary rounding.
        /// </summary>
        private double totalScore = 0;//总分

        //作答文件名
        const string user_file = "Excel.xlsx";
        //素材文件名
        const string source_file = "Excel素材1.xlsx";
        //参考答案文件名
        const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Set through the ref argument of Common.OpenDoc. Check tests it for null to decide
        /// whether grading continues, then closes and clears it before returning.
        /// </summary>
        private SpreadsheetDocument user_doc; //作答文件
        private SpreadsheetDocument source_doc;  //素材文件
        /// <summary>
        /// Opened only inside the branch where the submission opened, and closed and cleared there,
        /// ahead of the submission itself.
        /// </summary>
        private SpreadsheetDocument answer_doc; //参考答案文件

        //返回文件的可用性
        public string Availability()
        {
            // Returns a fixed value without touching any workbook, so it does not depend on Check
            // having run.
            return "available";
        }

        /// <summary>
        /// Returns the assembled result object. An exception raised inside any score point block is
        /// caught in that block, so the remaining points and the final assembly still run.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Error strings from opening the submission are kept even when the document stays
            // null, so the caller still learns why no data came back.
            foreach (string e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(e);
            // Guards every later step. Without a submission there is nothing to grade, and control
            // falls through to the final assembly, which then writes only errors, a score of 0 and
            // the style tag.
            if (user_doc != null)
            {
                // The answer workbook is opened only in this branch, so a missing submission never
                // leaves an answer document open.
                foreach (string e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(e);
                // Without the reference answer no point runs, but the submission is still closed
                // after this branch.
                if (answer_doc != null)
                {
                    {
                        // Every score point follows this shape: a bare block keeps its ScorePoint
                        // variable local, and a try/catch turns a failure into one WrongInfo line
                        // so the next point still runs. The check is the constructor argument, so
                        // it is evaluated before any setter runs. The setters then configure the
                        // point before getResult, getUserScore and getWrongInfo are read.
                        try
                        {
                            // Point 2.1 passes both workbooks and the sheet name "全部统计结果" to
                            // CheckSheetExist. That sheet is the target of most of the later
                            // points.
                            ScorePoint score_point_2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "全部统计结果"));
                            score_point_2_1.setDescription("“Excel.xlsx”中，应存在一个名为“全部统计结果”的工作表");
                            score_point_2_1.setSolution("步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                            // Points 2.1 to 2.4 carry 0.6, 1.5, 0.6 and 0.8, together 3.5 of the
                            // 30.0.
                            score_point_2_1.setTotalScore(0.6);
                            score_point_2_1.setWrongInfoTemplet("当前“全部统计结果”工作表不存在");
                            // All thirty points use this same marking mode. Only the check passed
                            // to the constructor, the texts and the maximum differ between them.
                            score_point_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // The result entry is added before the score and the messages are
                            // read. If getUserScore or getWrongInfo throws, the catch adds a
                            // WrongInfo note while the entry already added stays in data.
                            result.Add(score_point_2_1.getResult());
                            // Only the earned part is summed. The maximum set above is never added
                            // to any total in this file.
                            totalScore += score_point_2_1.getUserScore();
                            foreach (string i in score_point_2_1.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            // The note carries the point id and the exception message. A point
                            // that throws before result.Add contributes nothing to data or to the
                            // score.
                            wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 2.2 hands a lambda to CheckCustomProperties together with both
                            // workbooks. The lambda reads only its doc parameter, so the same code
                            // serves whichever document it is given.
                            ScorePoint score_point_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Non-empty cell texts are gathered here so that their order in
                                // the sheet can be discarded by sorting.
                                ArrayList values_list = new ArrayList();
                                int newIndex;
                                // The range is fixed at B3:B94, so rows below 94 are never read
                                // and data placed further down is ignored.
                                JObject cellList = GetPrs.GetCellValue(ref doc, "全部统计结果", "B3:B94", true);
                                foreach (KeyValuePair<string, JToken> pair in cellList)
                                {
                                    string val = pair.Value.ToString();
                                    // Blank cells are dropped, so empty rows anywhere in the range
                                    // do not shift the keys built below.
                                    if (val != "")
                                    {
                                        values_list.Add(val);
                                    }
                                }
                                // Sorting with the default comparer makes the result depend only
                                // on which values occur and how often, not on their row order. For
                                // example, B3="b", B4="" and B5="a" become the list a, b.
                                values_list.Sort();
                                newIndex = 0;
                                foreach (string val in values_list)
                                {
                                    // Keys are renumbered from "0" after sorting, which gives
                                    // {"0":"a","1":"b"} for the example above. Duplicates keep
                                    // separate keys, so a missing or extra copy changes how many
                                    // keys there are.
                                    values.Add((newIndex++).ToString(), val);
                                }
                            }, CheckPrs.CheckMode.Equal));
                            score_point_2_2.setDescription("“全部统计结果”的工作表中，应包含“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表中的内容");
                            score_point_2_2.setSolution("步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                            // This is the largest maximum among points 2.1 to 2.4.
                            score_point_2_2.setTotalScore(1.5);
                            score_point_2_2.setWrongInfoTemplet("当前“全部统计结果”的工作表中，未全部包含“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表中的内容");
                            score_point_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_2_2.getResult());
                            totalScore += score_point_2_2.getUserScore();
                            foreach (string i in score_point_2_2.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Point 2.3 accepts either of two exact header rows for A2:G2.
                                // This one is the seven titles in their first order.
                                JObject titleNums = new JObject
                {
                    { "A2", "报告文号" },
                    {"B2","客户简称" },
                    {"C2","报告收费（元）" },
                    {"D2","报告修改次数" },
                    {"E2","是否填报" },
                    {"F2","是否审核" },
                    {"G2","是否通知客户" }
                };
                                // The second accepted layout has "责任人" in C2 and the following
                                // titles shifted one column right, losing the last title. A header
                                // row taken after that column is inserted therefore also passes.
                                JObject titleNums1 = new JObject
                {
                    { "A2", "报告文号" },
                    {"B2","客户简称" },
                        { "C2","责任人" },
                    {"D2","报告收费（元）" },
                    {"E2","报告修改次数" },
                    {"F2","是否填报" },
                    {"G2","是否审核" }
                };
                                // Only the seven cells A2 to G2 are read. Headers beyond G2 play
                                // no part in this point.
                                JObject cellList = GetPrs.GetCellValue(ref doc, "全部统计结果", "A2:G2", false);
                                // The comparison is between serialized JSON texts. It matches only
                                // when GetCellValue returns exactly the keys A2 to G2, in that
                                // order, with identical texts, so any extra key, different order
                                // or stray space fails.
                                if (cellList.ToString() == titleNums.ToString() || cellList.ToString() == titleNums1.ToString())
                                {
                                    // Only a match adds a key. A mismatch leaves values empty, so
                                    // the two outcomes are {} and {"A2:G2":true}.
                                    values.Add("A2:G2", true);
                                }
                            }, CheckPrs.CheckMode.Equal));
                            score_point_2_3.setDescription("“全部统计结果”的工作表中，A2～G2单元格中的列标题应依次为报告文号、客户简称、报告收费（元）、报告修改次数、是否填报、是否审核、是否通知客户");
                            score_point_2_3.setSolution("步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                            score_point_2_3.setTotalScore(0.6);
                            score_point_2_3.setWrongInfoTemplet("当前“全部统计结果”的工作表中，A2～G2单元格的列标题设置输入错误");
                            score_point_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_2_3.getResult());
                            totalScore += score_point_2_3.getUserScore();
                            foreach (string i in score_point_2_3.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Point 2.4 records the state of five named sheets, one entry per
                                // sheet keyed by its name. The names are distinct, which matters
                                // because JObject.Add throws on a repeated key.
                                List<string> sheetNames = new List<string>
    { "高小丹","刘君赢","王铬争","石明砚","杨晓柯" };
                                foreach (string sheetName in sheetNames)
                                {
                                    // The object GetSheetState returns is stored as it is, so
                                    // whatever properties it carries for a sheet end up in values,
                                    // not only a visibility flag.
                                    JObject sheetState = GetPrs.GetSheetState(ref doc, sheetName);
                                    values.Add(sheetName, sheetState);
                                }
                            }, CheckPrs.CheckMode.Equal));
                            score_point_2_4.setDescription("“Excel.xlsx”中，“高小丹”、“刘君赢”、“王铬争”、“石明砚”、“杨晓柯”5个工作表应隐藏");
                            score_point_2_4.setSolution("");
                            score_point_2_4.setTotalScore(0.8);
                            score_point_2_4.setWrongInfoTemplet("当前“高小丹”或“刘君赢”或“王铬争”或“石明砚”或“杨晓柯”工作表未隐藏");
                            score_point_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_2_4.getResult());
                            totalScore += score_point_2_4.getUserScore();
                            foreach (string i in score_point_2_4.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 3.1 passes B2:D2 of the summary sheet to CheckCellText with
                            // CheckMode.Equal. These are the header cells on both sides of column
                            // C and C itself.
                            ScorePoint score_point_3_1 = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "B2:D2", CheckPrs.CheckMode.Equal, true));
                            score_point_3_1.setDescription("“全部统计结果”的工作表中，“客户简称”和“报告收费（元）”两列之间应插入一个新列、列标题为“责任人”");
                            score_point_3_1.setSolution("步骤1：选中“全部统计结果”工作表的C列，单击鼠标右键，在弹出的快捷菜单中选择“插入”命令插入一个新列，在C2单元格中输入列标题“责任人”。步骤2：选中C3单元格，单击“数据”选项卡-“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中选择“数据有效性”，弹出“数据有效性”对话框，在“设置”选项卡中，在“允许”下方的列表框中选择“序列”，在“来源”行中输入文本“高小丹,刘君赢,王铬争,石明砚,杨晓柯”，设置完成后单击“确定”按钮。步骤3：选中C3单元格，拖动该单元格右下角的填充柄填充到C94单元格。步骤4：单击C3单元格右侧的下拉箭头，选择“高小丹”;，然后使用填充柄填充到C20单元格；单击C21单元右侧的下拉箭头，选择“刘君赢”，然后使用填充柄填充到C39单元格；单击C40单元格右侧的下拉箭头，选择“王铬争”，然后使用填充柄填充到C57单元格；单击C58单元格右侧的下拉箭头，选择“石明砚”，然后使用填充柄填充到C74单元格；单击C75单元格右侧的下拉箭头，选择“杨晓柯”，然后使用填充柄填充到C94单元格");
                            // Points 3.1 to 3.3 carry 0.6, 1.5 and 1.0, together 3.1.
                            score_point_3_1.setTotalScore(0.6);
                            score_point_3_1.setWrongInfoTemplet("当前“全部统计结果”工作表未插入“责任人”列或该列插入的位置错误");
                            score_point_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_3_1.getResult());
                            totalScore += score_point_3_1.getUserScore();
                            foreach (string i in score_point_3_1.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 3.2 uses an anonymous delegate instead of a lambda, with the
                            // same ref document and ref values signature as the other custom
                            // checks.
                            ScorePoint score_point_3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Reads the data validation that GetSheetDataValidation reports
                                // for C3:C94 of the summary sheet.
                                JObject checkCustomRes = GetPrs.GetSheetDataValidation(ref doc, "全部统计结果", "C3:C94");
                                // The type key is added only when present, so a range whose result
                                // has no type produces no type key at all.
                                if (checkCustomRes["type"] != null)
                                {
                                    values.Add("type", checkCustomRes["type"]);
                                }
                                // A formula1 key is always written, either true or false. It is
                                // false when formula1 is missing or contains the full-width comma
                                // "，", so a list typed with that separator fails even if every
                                // name is present.
                                if (checkCustomRes["formula1"] != null && (!checkCustomRes["formula1"].ToString().Contains("，")))
                                {
                                    // Each of the five names only has to occur somewhere in the
                                    // formula text, so their order in the list is free. For
                                    // example, the five names joined by ASCII commas in any order
                                    // give true, while a list holding four of them gives false.
                                    if (checkCustomRes["formula1"].ToString().Contains("高小丹") && checkCustomRes["formula1"].ToString().Contains("刘君赢") && checkCustomRes["formula1"].ToString().Contains("王铬争") && checkCustomRes["formula1"].ToString().Contains("石明砚") && checkCustomRes["formula1"].ToString().Contains("杨晓柯"))
                                    {
                                        values.Add("formula1", true);
                                    }
                                    else
                                    {
                                        values.Add("formula1", false);
                                    }
                                }
                                else
                                    values.Add("formula1", false);
                            }, CheckPrs.CheckMode.Equal));
                            score_point_3_2.setDescription("“全部统计结果”的工作表中，“责任人”列中的内容只能是员工姓名高小丹、刘君赢、王铬争、石明砚、杨晓柯中的一个");
                            score_point_3_2.setSolution("步骤1：选中“全部统计结果”工作表的C列，单击鼠标右键，在弹出的快捷菜单中选择“插入”命令插入一个新列，在C2单元格中输入列标题“责任人”。步骤2：选中C3单元格，单击“数据”选项卡-“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中选择“数据有效性”，弹出“数据有效性”对话框，在“设置”选项卡中，在“允许”下方的列表框中选择“序列”，在“来源”行中输入文本“高小丹,刘君赢,王铬争,石明砚,杨晓柯”，设置完成后单击“确定”按钮。步骤3：选中C3单元格，拖动该单元格右下角的填充柄填充到C94单元格。步骤4：单击C3单元格右侧的下拉箭头，选择“高小丹”;，然后使用填充柄填充到C20单元格；单击C21单元右侧的下拉箭头，选择“刘君赢”，然后使用填充柄填充到C39单元格；单击C40单元格右侧的下拉箭头，选择“王铬争”，然后使用填充柄填充到C57单元格；单击C58单元格右侧的下拉箭头，选择“石明砚”，然后使用填充柄填充到C74单元格；单击C75单元格右侧的下拉箭头，选择“杨晓柯”，然后使用填充柄填充到C94单元格");
                            score_point_3_2.setTotalScore(1.5);
                            score_point_3_2.setWrongInfoTemplet("当前“全部统计结果”工作表“责任人”列数据验证设置错误");
                            score_point_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_3_2.getResult());
                            totalScore += score_point_3_2.getUserScore();
                            foreach (string i in score_point_3_2.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 3.3 repeats the collect, drop-blanks, sort and renumber steps
                            // of point 2.2 on column C. Only how many rows carry each name
                            // matters, not which rows carry it.
                            ScorePoint score_point_3_3 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                ArrayList values_list = new ArrayList();
                                int newIndex;
                                // The range is fixed at C3:C94, the same rows as the data
                                // validation read in point 3.2.
                                JObject cellList = GetPrs.GetCellValue(ref doc, "全部统计结果", "C3:C94", true);
                                foreach (KeyValuePair<string, JToken> pair in cellList)
                                {
                                    string val = pair.Value.ToString();
                                    if (val != "")
                                    {
                                        values_list.Add(pair.Value.ToString());
                                    }
                                }
                                // For example, three rows holding x and two holding y give keys
                                // "0" to "4": three x entries followed by two y entries.
                                values_list.Sort();
                                newIndex = 0;
                                foreach (string val in values_list)
                                {
                                    values.Add((newIndex++).ToString(), val);
                                }
                            }, CheckPrs.CheckMode.Equal));
                            score_point_3_3.setDescription("“全部统计结果”的工作表中，应根据原始工作表名依次输入每个报告所对应的员工责任人姓名");
                            score_point_3_3.setSolution("步骤1：在工作簿中新建一个工作表，命名为“全部统计结果”。在“高小丹”工作表中，选中A1:G19单元格区域并复制，在“全部统计结果”工作表中选中A2单元格并右击，在弹出的快捷菜单中选择“粘贴选项”-“粘贴”命令；按照同样方法将其余4张工作表中的内容（不包括标题）复制到“全部统计结果中。 步骤2：在“高小丹”工作表名处，单击鼠标右键，在弹出的快捷菜单中选择“隐藏”命令。按照同样方法，隐藏其余4张工作表。");
                            score_point_3_3.setTotalScore(1.0);
                            score_point_3_3.setWrongInfoTemplet("当前“全部统计结果”的工作表中，每个报告所对应的员工责任人姓名输入错误");
                            score_point_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_3_3.getResult());
                            totalScore += score_point_3_3.getUserScore();
                            foreach (string i in score_point_3_3.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 4.1 checks the conditional formatting on A3:A94 with
                            // CheckMode.Equal, passing no formula list and the four flags shown.
                            ScorePoint score_point_4_1 = new ScorePoint("4.1", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "全部统计结果", "A3:A94", CheckPrs.CheckMode.Equal, null,false,false,false,true));
                            score_point_4_1.setDescription("“全部统计结果”的工作表中，重复的报告文号应使用“浅红色填充”标记");
                            score_point_4_1.setSolution("步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");
                            // Points 4.1 to 4.3 carry 1.2, 1.2 and 0.6, together 3.0.
                            score_point_4_1.setTotalScore(1.2);
                            score_point_4_1.setWrongInfoTemplet("当前“全部统计结果”工作表未用条件格式“浅红色填充”标记重复的报告文号");
                            score_point_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_4_1.getResult());
                            totalScore += score_point_4_1.getUserScore();
                            foreach (string i in score_point_4_1.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Point 4.2 reads the sort settings stored directly on the summary
                                // worksheet. When the sheet is not found or holds no SortState
                                // child, values stays empty.
                                Worksheet sheet = Common.GetWorksheet(ref doc, "全部统计结果");
                                // Each reference must equal a SortCondition's ref text exactly, so
                                // "A3:A94" does not match "$A$3:$A$94" or a wider range.
                                List<string> modelsList = new List<string> { "A3:A94","B3:B94" };
                                if (sheet != null && sheet.Elements<SortState>().Any())
                                {
                                    // Only the first SortState child of the worksheet is examined.
                                    IEnumerable<SortCondition> conditions = sheet.Elements<SortState>().First().Elements<SortCondition>();
                                    if (conditions != null)
                                    {
                                        foreach (string sortRef in modelsList)
                                        {
                                            // A reference with no matching condition adds no key,
                                            // so a sort on only one of the two columns yields a
                                            // single entry.
                                            SortCondition condition = conditions.Where(sC => (string)sC.Reference == sortRef).FirstOrDefault();
                                            if (condition != null)
                                            {
                                                // In SpreadsheetML an absent descending attribute
                                                // means ascending, and here it is recorded as "0".
                                                // When the attribute is present, its ToString value
                                                // is recorded. For example, A ascending with no
                                                // attribute and B with the attribute set give A3:A94
                                                // = "0" and B3:B94 holding that attribute's text.
                                                if (condition.Descending != null)
                                                {
                                                    values.Add(sortRef, condition.Descending.ToString());
                                                }
                                                else
                                                    values.Add(sortRef, "0");
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            score_point_4_2.setDescription("“全部统计结果”的工作表中，应按“报告文号”升序、“客户简称”笔划降序排列数据区域");
                            score_point_4_2.setSolution("步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");
                            score_point_4_2.setTotalScore(1.2);
                            score_point_4_2.setWrongInfoTemplet("当前“全部统计结果”工作表A列未按“报告文号”升序、“客户简称”笔划降序排列数据区域");
                            score_point_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_4_2.getResult());
                            totalScore += score_point_4_2.getUserScore();
                            foreach (string i in score_point_4_2.getWrongInfo())
                                wrongInfo.Add(i);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 4.3 compares only the two cells A44 and A45, so the entries
                            // graded are fixed by their row position in the summary sheet.
                            ScorePoint score_point_4_3 = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "A44:A45", CheckPrs.CheckMode.Equal, true));
                            score_point_4_3.setDescription("“全部统计结果”的工作表中，重复的报告文号后应依次增加(1)、(2)格式的序号进行区分（使用西文括号，如13(1)）");
                            score_point_4_3.setSolution("步骤1：选中“全部统计结果”工作表的A3:A94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在出现的级联菜单中选择“重复值”，弹出“重复值”对话框，单击“设置为”右侧的下拉箭头，在下拉列表框中选择“浅红色填充”单击“确定”按钮。步骤2：选中数据区域中的任一单元格，单击“开始”选项卡-“编辑”组中的“排序和筛选”下拉按钮，在下拉列表中选择“自定义排序”，弹出“排序”;对话框，将“主要关键字”设置为“报告文号”;，将“次序”;设置为“升序”;；单击“添加条件”按钮，将“次要关键字”设置为“客户简称”;将“次序”设置为“降序”。单击对话框右上角的“选项”按钮，弹出“排序选项”对话框，在“方法”中选择“笔划排序”;，如图10.21所示。然后依次单击“确定”按钮。步骤3：在弹出的“排序提醒”对话框中，采用默认设置，直接单击“确定”按钮。步骤4：找到“报告文号”列中，标记为“浅红色填充”的单元格，按照题目要求，分别设置为“042(1)”和“042(2)”。");
                            score_point_4_3.setTotalScore(0.6);
                            score_point_4_3.setWrongInfoTemplet("当前“全部统计结果”工作表未将重复的报告文号的序号进行(1)、(2)格式的区分");
                            score_point_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_4_3.getResult());
                            totalScore += score_point_4_3.getUserScore();
                            foreach (string i in score_point_4_3.getWrongInfo())
                                wrongInfo.Add(i);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 5.1 compares the single header cell I2.
                            ScorePoint score_point_5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "I2", CheckPrs.CheckMode.Equal, true));
                            score_point_5_1.setDescription("“全部统计结果”的工作表中，I2单元格应为“完成情况”");
                            score_point_5_1.setSolution("步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                            // Points 5.1 to 5.3 carry 0.6, 1.6 and 1.2, together 3.4.
                            score_point_5_1.setTotalScore(0.6);
                            score_point_5_1.setWrongInfoTemplet("当前“全部统计结果”工作表I2单元格不为“完成情况”");
                            score_point_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_5_1.getResult());
                            totalScore += score_point_5_1.getUserScore();
                            foreach (string i in score_point_5_1.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 5.2 records values only for the cells in I3:I94 that have a
                            // formula, so a cell holding a typed constant drops out of values.
                            ScorePoint score_point_5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The formula object serves only as a lookup. Indexing it with the
                                // value object's keys relies on both GetPrs calls keying cells the
                                // same way.
                                JObject checkCustomRes = GetPrs.GetCellFormula(ref doc, "全部统计结果", "I3:I94");
                                JObject cellList = GetPrs.GetCellValue(ref doc, "全部统计结果", "I3:I94", true);
                                foreach (var pair in cellList)
                                {
                                    // For example, if I3 holds a formula and I4 holds the same
                                    // text typed in, values gets an I3 key and no I4 key. That
                                    // differs from a sheet where both rows have formulas.
                                    if (checkCustomRes[pair.Key] != null)
                                    {
                                        // The stored value is the JToken from GetCellValue itself,
                                        // not its string form.
                                        values.Add(pair.Key, pair.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            score_point_5_2.setDescription("“全部统计结果”的工作表中，I3:I94应使用函数和公式，且单元格的数值与参考答案一致");
                            score_point_5_2.setSolution("步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                            score_point_5_2.setTotalScore(1.6);
                            score_point_5_2.setWrongInfoTemplet("当前“全部统计结果”工作表“完成情况”列未使用函数或公式，单元格数值与参考答案不一致");
                            score_point_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_5_2.getResult());
                            totalScore += score_point_5_2.getUserScore();
                            foreach (string i in score_point_5_2.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Every row number listed appears in two spellings, I$n and $I$n, so
                            // either way of anchoring the reference is in the list. The last entry
                            // is a quoted literal text.
                            List<string> conditionFormulas = new List<string> { "I$8", "$I$8", "I$28", "$I$28", "I$35", "$I$35", "I$49", "$I$49", "I$53", "$I$53", "I$57", "$I$57", "I$58", "$I$58", "I$62", "$I$62", "I$66", "$I$66", "I$69", "$I$69", "I$87", "$I$87", "I$91", "$I$91", "\"未完成\"" };
                            // Point 5.3 checks conditional formatting on I3:I94 using that list,
                            // CheckMode.Has and three false flags. This call has one flag fewer
                            // than the one used in point 4.1.
                            ScorePoint score_point_5_3 = new ScorePoint("5.3", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "全部统计结果", "I3:I94", CheckPrs.CheckMode.Has, conditionFormulas, false, false, false));
                            score_point_5_3.setDescription("“全部统计结果”的工作表中，I3:I94区域所有“未完成”的单元格应以标准红色文本突出显示");
                            score_point_5_3.setSolution("步骤1：在“全部统计结果”工作表的I2单元格中输入列标题“完成情况”，在I3单元格中输入公式“=IF(AND(F3='是',G3='是',H3='是’),‘完成’,‘未完成’)，输入完成后按Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到I94单元格。步骤2：选中I3:I94单元格区域，单击“开始”选项卡-“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”，在级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“编辑规则说明”中将“单元格值”设置为“等于”“未完成”。步骤3：单击“格式”按钮，弹出“设置单元格格式”对话框，在“字体”选项卡下，将字体“颜色”设置为“标准色”-“红色”。步骤4：单击“确定”按钮，关闭所有对话框。");
                            score_point_5_3.setTotalScore(1.2);
                            score_point_5_3.setWrongInfoTemplet("当前“全部统计结果”工作表“完成情况”列“未完成”的字体颜色未设置为“标准色”-“红色”");
                            score_point_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_5_3.getResult());
                            totalScore += score_point_5_3.getUserScore();
                            foreach (string i in score_point_5_3.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 6.1 compares the single header cell J2.
                            ScorePoint score_point_6_1 = new ScorePoint("6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "J2", CheckPrs.CheckMode.Equal, true));
                            score_point_6_1.setDescription("“全部统计结果”的工作表中，J2单元格应为“报告奖金”");
                            score_point_6_1.setSolution("步骤1：在“全部统计结果”工作表的J2单元格中输入列标题“报告奖金”，在J3单元格中输入公式“;=IF(I3=‘完成’,IF(D3;=1000,100,IF(D3;=2800,D3*0.08,D3*0.1))+30,IF(D3=1000,100,IF(D3=2800,D3*0.08,D3*0.1)))”，输入完成后单击Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到J94单元格。");
                            // Points 6.1 and 6.2 carry 0.6 and 1.6, together 2.2.
                            score_point_6_1.setTotalScore(0.6);
                            score_point_6_1.setWrongInfoTemplet("当前“全部统计结果”工作表J2单元格不为“报告奖金”");
                            score_point_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_6_1.getResult());
                            totalScore += score_point_6_1.getUserScore();
                            foreach (string i in score_point_6_1.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 6.2 uses the same CheckCellText call shape as the header
                            // checks, but over the whole range J3:J94.
                            ScorePoint score_point_6_2 = new ScorePoint("6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "J3:J94", CheckPrs.CheckMode.Equal, true));
                            score_point_6_2.setDescription("“全部统计结果”的工作表中，J3:J94应使用公式和函数，且单元格的数值与参考答案一致");
                            score_point_6_2.setSolution("步骤1：在“全部统计结果”工作表的J2单元格中输入列标题“报告奖金”，在J3单元格中输入公式“;=IF(I3=‘完成’,IF(D3;=1000,100,IF(D3;=2800,D3*0.08,D3*0.1))+30,IF(D3=1000,100,IF(D3=2800,D3*0.08,D3*0.1)))”，输入完成后单击Enter键确认输入，拖曳该单元格右下角的填充柄向下填充到J94单元格。");
                            score_point_6_2.setTotalScore(1.6);
                            score_point_6_2.setWrongInfoTemplet("“全部统计结果”的工作表中，J3:J94未使用公式和函数，或单元格的数值与参考答案不一致");
                            score_point_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_6_2.getResult());
                            totalScore += score_point_6_2.getUserScore();
                            foreach (string i in score_point_6_2.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Point 7.1 reads number format codes over A2:J94 of the summary
                                // sheet, passing the two numeric arguments shown.
                                JObject cellList = GetPrs.GetCellNumberingFormatCode(ref doc, "全部统计结果", "A2:J94", 0, 7);
                                foreach (var pair in cellList)
                                {
                                    // The first cell whose format code is neither "常规" nor "文本"
                                    // adds numFmt and ends the loop. A range made up only of those
                                    // two codes, or an empty result, leaves values empty.
                                    if (pair.Value.ToString() != "常规" && pair.Value.ToString() != "文本")
                                    {
                                        values.Add("numFmt", true);
                                        // The break does more than save time: a second Add of
                                        // numFmt would throw on the duplicate key, and the point
                                        // would land in the catch.
                                        break;
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            score_point_7_1.setDescription("“全部统计结果”的工作表中，应适当调整数据区域的数字格式");
                            score_point_7_1.setSolution("步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                            // Points 7.1 to 7.3 carry 0.6, 0.6 and 1.0, together 2.2.
                            score_point_7_1.setTotalScore(0.6);
                            score_point_7_1.setWrongInfoTemplet("当前“全部统计结果”工作表未适当调整数据区域的数字格式");
                            score_point_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_7_1.getResult());
                            totalScore += score_point_7_1.getUserScore();
                            foreach (string i in score_point_7_1.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_7_2 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Point 7.2 builds up to three flags. Each is set by the first
                                // entry that passes its test, so one qualifying cell, row or
                                // column is enough, and each break keeps its key from being added
                                // twice.
                                JObject cellAlignmentRes = GetPrs.GetCellAlignment(ref doc, "全部统计结果", "A2:D94", true, true);
                                // Row heights are read for rows 2 to 94 of the summary sheet.
                                JObject rowHeightRes = GetPrs.GetRowHeight(ref doc, "全部统计结果", 2, 94);
                                // Column widths are read for columns 1 to 10, with 8.375 passed
                                // in. The same number is the threshold tested further down.
                                JObject colWidthRes = GetPrs.GetColumnWidth(ref doc, "全部统计结果", 1, 10, 8.375);
                                foreach (var pair in cellAlignmentRes)
                                {
                                    // An alignment entry counts when its text does not contain
                                    // "none|".
                                    if (!pair.Value.ToString().Contains("none|"))
                                    {
                                        values.Add("Alignment", true);
                                        break;
                                    }
                                }
                                foreach (var pair in rowHeightRes)
                                {
                                    // Heights are parsed as doubles and must exceed 13.5. For
                                    // example, heights 13.5 and 20 give Row, while every row at
                                    // exactly 13.5 gives no Row key.
                                    if (double.Parse(pair.Value.ToString()) > 13.5)
                                    {
                                        values.Add("Row", true);
                                        break;
                                    }
                                }
                                foreach (var pair in colWidthRes)
                                {
                                    // A width equal to 8.375 does not count. For example, widths
                                    // 8.375 and 12 give Col, and only the 12 qualifies.
                                    if (double.Parse(pair.Value.ToString()) > 8.375)
                                    {
                                        values.Add("Col", true);
                                        break;
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            score_point_7_2.setDescription("“全部统计结果”的工作表中，应适当调整数据区域的对齐方式并加大行高和列宽");
                            score_point_7_2.setSolution("步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                            score_point_7_2.setTotalScore(0.6);
                            score_point_7_2.setWrongInfoTemplet("当前“全部统计结果”工作表未适当调整数据区域的对齐方式、加大行高和列宽");
                            score_point_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_7_2.getResult());
                            totalScore += score_point_7_2.getUserScore();
                            foreach (string i in score_point_7_2.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 7.3 passes the single cell J94 to CheckTableStyleName with
                            // CheckMode.Has.
                            ScorePoint score_point_7_3 = new ScorePoint("7.3", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "全部统计结果", "J94", CheckPrs.CheckMode.Has));
                            score_point_7_3.setDescription("“全部统计结果”的工作表中，应为数据区域套用一个内置的表格格式");
                            score_point_7_3.setSolution("步骤1：选中“报告收费（元）”列和“报告奖金”列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，在“设置单元格格式”对话框中将数字类型设置为“货币”，保留两位小数。步骤2：单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮，在下拉列表框中选择一种样式。步骤3：单击“开始”选项卡，在“单元格”组中的“格式”下拉列表中设置行高和列宽。步骤4：再在“格式”下拉列表中选择“设置单元格格式”，在“设置单元格格式”对话框的“对齐”选项卡中设置“水平对齐”和“垂直对齐”方式均为“居中”；切换到对话框中的“保护”选项卡，取消“锁定”复选框的勾选，单击“确定”;按钮。步骤5：选中I3:J94数据区域，单击“开始”选项卡-“单元格”组中的“格式”下拉按钮，在下拉列表中选择“锁定单元格”。然后继续在“单元格”组中单击“格式”下拉按钮，在下拉列表中选择“保护工作表”，弹出“保护工作表”对话框，不设置密码，单击“确定” 按钮");
                            score_point_7_3.setTotalScore(1.0);
                            score_point_7_3.setWrongInfoTemplet("当前“全部统计结果”工作表未为数据区域套用一个恰当的表格格式");
                            score_point_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_7_3.getResult());
                            totalScore += score_point_7_3.getUserScore();
                            foreach (string i in score_point_7_3.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 8 passes the sheet "员工个人情况统计" and both workbooks to
                            // CheckSheetState with CheckMode.Equal.
                            ScorePoint score_point_8 = new ScorePoint("8", CheckPrs.CheckSheetState(ref user_doc, ref answer_doc, "员工个人情况统计", CheckPrs.CheckMode.Equal));
                            score_point_8.setDescription("“Excel.xlsx”中，应显示隐藏的工作表“员工个人情况统计”");
                            score_point_8.setSolution("步骤1：打开考生文件夹中“Excel素材2.xlsx”，在工作表名“sheet1”中单击鼠标右键，在弹出的快捷菜单中选择“移动或复制”命令，弹出“移动或复制工作表”对话框，在“工作簿”中选择为“Excel.xlsx”；在“下列选定工作表之前”列表框中选择“（移至最后）”，勾选下方的“建立副本”复选框。单击“确定”按钮。步骤2：关闭“Excel素材2.”工作簿文本。在“Excel.xlsx”工作簿中，双击“sheet1”工作表名称，输入新的工作表名称“员工个人情况统计”；选中该工作表名称，单击鼠标右键，在弹出的快捷菜单中选择“工作表标签颜色”，将工作表标签颜色设置为“标准色”-“紫色”。");
                            // Point 8 alone carries 1.0, and the eight 8.1 points after it add
                            // another 8.0.
                            score_point_8.setTotalScore(1.0);
                            score_point_8.setWrongInfoTemplet("当前“员工个人情况统计”工作表未显示");
                            score_point_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8.getResult());
                            totalScore += score_point_8.getUserScore();
                            foreach (string i in score_point_8.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Points 8.1.1 to 8.1.7 each cover one column, B through H, over rows
                            // 3 to 7 of that sheet. Each column earns or loses its 1.0 on its own.
                            ScorePoint score_point_8_1_1 = new ScorePoint("8.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "B3:B7", CheckPrs.CheckMode.Equal, true));
                            score_point_8_1_1.setDescription("“员工个人情况统计”工作表中，B3:B7单元格的数值应与参考答案一致");
                            score_point_8_1_1.setSolution("");
                            score_point_8_1_1.setTotalScore(1.0);
                            score_point_8_1_1.setWrongInfoTemplet("当前“员工个人情况统计”工作表中B3:B7单元格的数值与参考答案不一致");
                            score_point_8_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_1_1.getResult());
                            totalScore += score_point_8_1_1.getUserScore();
                            foreach (string i in score_point_8_1_1.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1.1异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_8_1_2 = new ScorePoint("8.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "C3:C7", CheckPrs.CheckMode.Equal, true));
                            score_point_8_1_2.setDescription("“员工个人情况统计”工作表中，C3:C7单元格的数值应与参考答案一致");
                            score_point_8_1_2.setSolution("");
                            score_point_8_1_2.setTotalScore(1.0);
                            score_point_8_1_2.setWrongInfoTemplet("当前“员工个人情况统计”工作表中C3:C7单元格的数值与参考答案不一致");
                            score_point_8_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_1_2.getResult());
                            totalScore += score_point_8_1_2.getUserScore();
                            foreach (string i in score_point_8_1_2.getWrongInfo())
                                wrongInfo.Add(i);
                        }

                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1.2异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_8_1_3 = new ScorePoint("8.1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "D3:D7", CheckPrs.CheckMode.Equal, true));
                            score_point_8_1_3.setDescription("“员工个人情况统计”工作表中，D3:D7单元格的数值应与参考答案一致");
                            score_point_8_1_3.setSolution("");
                            score_point_8_1_3.setTotalScore(1.0);
                            score_point_8_1_3.setWrongInfoTemplet("当前“员工个人情况统计”工作表中D3:D7单元格的数值与参考答案不一致");
                            score_point_8_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_1_3.getResult());
                            totalScore += score_point_8_1_3.getUserScore();
                            foreach (string i in score_point_8_1_3.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1.3异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_8_1_4 = new ScorePoint("8.1.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "E3:E7", CheckPrs.CheckMode.Equal, true));
                            score_point_8_1_4.setDescription("“员工个人情况统计”工作表中，E3:E7单元格的数值应与参考答案一致");
                            score_point_8_1_4.setSolution("");
                            score_point_8_1_4.setTotalScore(1.0);
                            score_point_8_1_4.setWrongInfoTemplet("当前“员工个人情况统计”工作表中E3:E7单元格的数值与参考答案不一致");
                            score_point_8_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_1_4.getResult());
                            totalScore += score_point_8_1_4.getUserScore();
                            foreach (string i in score_point_8_1_4.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1.4异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_8_1_5 = new ScorePoint("8.1.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "F3:F7", CheckPrs.CheckMode.Equal, true));
                            score_point_8_1_5.setDescription("“员工个人情况统计”工作表中，F3:F7单元格的数值应与参考答案一致");
                            score_point_8_1_5.setSolution("");
                            score_point_8_1_5.setTotalScore(1.0);
                            score_point_8_1_5.setWrongInfoTemplet("当前“员工个人情况统计”工作表中F3:F7单元格的数值与参考答案不一致");
                            score_point_8_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_1_5.getResult());
                            totalScore += score_point_8_1_5.getUserScore();
                            foreach (string i in score_point_8_1_5.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1.5异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_8_1_6 = new ScorePoint("8.1.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "G3:G7", CheckPrs.CheckMode.Equal, true));
                            score_point_8_1_6.setDescription("“员工个人情况统计”工作表中，G3:G7单元格的数值应与参考答案一致");
                            score_point_8_1_6.setSolution("");
                            score_point_8_1_6.setTotalScore(1.0);
                            score_point_8_1_6.setWrongInfoTemplet("当前“员工个人情况统计”工作表中G3:G7单元格的数值与参考答案不一致");
                            score_point_8_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_1_6.getResult());
                            totalScore += score_point_8_1_6.getUserScore();
                            foreach (string i in score_point_8_1_6.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1.6异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            ScorePoint score_point_8_1_7 = new ScorePoint("8.1.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "H3:H7", CheckPrs.CheckMode.Equal, true));
                            score_point_8_1_7.setDescription("“员工个人情况统计”工作表中，H3:H7单元格的数值应与参考答案一致");
                            score_point_8_1_7.setSolution("");
                            score_point_8_1_7.setTotalScore(1.0);
                            score_point_8_1_7.setWrongInfoTemplet("当前“员工个人情况统计”工作表中H3:H7单元格的数值与参考答案不一致");
                            score_point_8_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_1_7.getResult());
                            totalScore += score_point_8_1_7.getUserScore();
                            foreach (string i in score_point_8_1_7.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1.7异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 8.1.8 covers row 8 across the same B to H columns, graded as
                            // one unit.
                            ScorePoint score_point_8_1_8 = new ScorePoint("8.1.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工个人情况统计", "B8:H8", CheckPrs.CheckMode.Equal, true));
                            score_point_8_1_8.setDescription("“员工个人情况统计”工作表中，B8:H8单元格的数值应与参考答案一致");
                            score_point_8_1_8.setSolution("");
                            score_point_8_1_8.setTotalScore(1.0);
                            score_point_8_1_8.setWrongInfoTemplet("当前“员工个人情况统计”工作表中B8:H8单元格的数值与参考答案不一致");
                            score_point_8_1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_1_8.getResult());
                            totalScore += score_point_8_1_8.getUserScore();
                            foreach (string i in score_point_8_1_8.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1.8异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 8.2.1 checks chart number 1 on that sheet with
                            // CheckMode.Equal, so the chart is selected by its number rather than
                            // by its title.
                            ScorePoint score_point_8_2_1 = new ScorePoint("8.2.1", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "员工个人情况统计",1, CheckPrs.CheckMode.Equal));
                            score_point_8_2_1.setDescription("“员工个人情况统计”工作表中，应参照“E饼图样例.png”生成一个三维饼图");
                            score_point_8_2_1.setSolution("");
                            // Points 8.2.1 to 8.2.3 carry 2.0, 1.0 and 0.6, together 3.6. The 2.0
                            // here is the largest single maximum of the thirty points.
                            score_point_8_2_1.setTotalScore(2.0);
                            score_point_8_2_1.setWrongInfoTemplet("当前“员工个人情况统计”工作表中未插入与样例相同的三维饼图");
                            score_point_8_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_2_1.getResult());
                            totalScore += score_point_8_2_1.getUserScore();
                            foreach (string i in score_point_8_2_1.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.2.1异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 8.2.2 passes only the sheet name to CheckPie3DChartDataLabels,
                            // with no chart number and no mode.
                            ScorePoint score_point_8_2_2 = new ScorePoint("8.2.2", CheckPrs.CheckPie3DChartDataLabels(ref user_doc, ref answer_doc, "员工个人情况统计"));
                            score_point_8_2_2.setDescription("“员工个人情况统计”工作表中，三维饼图应显示不同修改次数（0、1、2、3、4次）的报告数所占的比例，并在图表中标示保留两位小数的比例值");
                            score_point_8_2_2.setSolution("");
                            score_point_8_2_2.setTotalScore(1.0);
                            score_point_8_2_2.setWrongInfoTemplet("当前“员工个人情况统计”工作表中图表的数据标签未设置只显示百分比，或者未保留两位小数");
                            score_point_8_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_2_2.getResult());
                            totalScore += score_point_8_2_2.getUserScore();
                            foreach (string i in score_point_8_2_2.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.2.2异常(" + e.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Point 8.2.3 checks chart number 1 with CheckMode.Between and the
                            // bounds 0, 8, 0 and 99, in the order CheckChartPosition takes them.
                            ScorePoint score_point_8_2_3 = new ScorePoint("8.2.3", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "员工个人情况统计",1, CheckPrs.CheckMode.Between, 0, 8, 0, 99));
                            score_point_8_2_3.setDescription("“员工个人情况统计”工作表中，三维饼图应放置在数据源的下方");
                            score_point_8_2_3.setSolution("");
                            score_point_8_2_3.setTotalScore(0.6);
                            score_point_8_2_3.setWrongInfoTemplet("当前“员工个人情况统计”工作表中三维饼图未放置在数据源的下方");
                            score_point_8_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(score_point_8_2_3.getResult());
                            totalScore += score_point_8_2_3.getUserScore();
                            foreach (string i in score_point_8_2_3.getWrongInfo())
                                wrongInfo.Add(i);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.2.3异常(" + e.Message + ")");
                        }
                    }
                    // Closing here, after the last point, keeps the answer open for every check.
                    // Clearing the field keeps a later null test from seeing a closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The submission is closed on both paths out of the answer branch, including when
                // the answer failed to open.
                user_doc.Close();
                user_doc = null;
            }
            // "data" appears only when at least one point produced an entry.
            if (result.HasValues)
                results.Add("data", result);
            // Open errors are left out rather than written as an empty array.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            // Wrong info is likewise left out when no point reported anything and none threw.
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // "Count" equals the number of entries in "data", so it is absent exactly when "data"
            // is absent.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // "Score" and "Style" are always written, so a run that graded nothing still returns a
            // score of 0 with the fixed style tag.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            // Returned whether or not grading ran. The presence of "data" and "OpenDocErrors"
            // tells the two cases apart.
            return results;
        }
    }
}
