/*
 * Grades a submitted Excel workbook against a reference workbook for one exercise built on two
 * census-data sheets, a comparison sheet, a statistics sheet and a pivot-table sheet. Check opens
 * the user file and then the answer file, and runs its 44 score points only when both are open.
 * Each point builds a ScorePoint from a CheckPrs call, or from a delegate that reads cells, number
 * formats or pivot-table XML, and then appends its result, adds its user score and collects its
 * wrong-info messages. Every point sits in its own try/catch, so a throwing check adds one message
 * and the rest still run. The instance fields carry the collected arrays and the running score
 * through the call, and Check ends by closing both workbooks and packing everything into one
 * JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.CustomProperties;
using System.Security.Cryptography.X509Certificates;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields that Check reads and writes. The fields start
    /// empty when an instance is constructed, and Check only ever appends to result, openDocErrors
    /// and wrongInfo and adds to totalScore; it never clears them.
    /// </summary>
    class question_142637
    {
        /// <summary>
        /// Holds the JSON that Check returns. Keys are added only at the very end, after both
        /// workbooks are closed. data, OpenDocErrors, WrongInfo and Count appear only when their
        /// source has content, while Score and Style are always present.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one entry per ScorePoint, in the order the checks run, from 1.1 to 8.11. An entry
        /// is added only after the ScorePoint is constructed and all its setters have run, so a
        /// point whose check throws leaves no entry. When nothing throws, the array ends with 44
        /// items.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Collects the messages that Common.OpenDoc yields for either workbook before any scoring
        /// starts. They are reported under their own OpenDocErrors key, so a caller can tell a file
        /// that would not open from a low score.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds per-point feedback: every item each ScorePoint returns from getWrongInfo, plus one
        /// "评分点…异常!" entry with the exception message for each point whose block throws.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that got that far. The setTotalScore values
        /// of the 44 points add up to 30; for example, the four 3.x points give 4 × 0.5 = 2 and the
        /// ten 7.x points give 10 × 0.5 = 5. The sum reaches 30 when each point earns its full
        /// value.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// File names handed to Common.OpenDoc, each together with the caller's path for the user
        /// workbook and the answer workbook. Both names are the same text.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Filled by Common.OpenDoc through ref and released at the end of Check with Close
        /// followed by null, so the fields hold no open package between calls. Every CheckPrs and
        /// GetPrs call below also receives them by ref.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        /// <summary>
        /// Reports the grader as usable. The method returns the fixed text "available" and looks at
        /// no file or state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Scores the user workbook against the answer workbook and returns the summary JObject.
        /// Control runs in this order: open the user file, open the answer file only if the user
        /// file opened, run the score points in a fixed sequence, close the answer workbook and
        /// then the user workbook, and finally build results. If the user file fails to open,
        /// results holds only OpenDocErrors (when messages were yielded), a Score of 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings shared = new SharedStrings();

            // OpenDoc reports failures as messages and hands the document back through the ref
            // parameter. A null document means that file could not be used.
            foreach (var e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(e);
            }
            // The answer workbook is opened only after the user workbook succeeded. When the user
            // file fails, no answer-file messages are collected and no point is scored.
            if (user_doc != null)
            {
                foreach (var e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(e);
                }
                // Every point below needs both workbooks. When the answer file fails, the user
                // workbook is still closed, and results then carries no data key and no Count key.
                if(answer_doc != null)
                {
                    // 检查第五次普查数据工作表是否存在
                    try
                    {
                        // Every score point repeats the same sequence. The check result goes into
                        // the ScorePoint constructor together with the point id. The setters then
                        // attach the description, the solution, the point value, the wrong-info
                        // template and the marking mode. Only after that are getResult,
                        // getUserScore and getWrongInfo read into the shared fields.
                        // CheckSheetExist receives both workbooks and the sheet name.
                        ScorePoint score1_1 = new ScorePoint("1.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "第五次普查数据"));
                        // The description states the requirement in words. setSolution receives
                        // empty text for every point except 5.3 and 5.4, which pass a single
                        // space.
                        score1_1.setDescription("“Excel.xlsx”工作簿中应包含“第五次普查数据”工作表");
                        score1_1.setSolution("");
                        score1_1.setTotalScore(1);
                        score1_1.setWrongInfoTemplet("当前“第五次普查数据”工作表不存在");
                        // All points use this all-properties marking mode except 4.8. Point 4.8
                        // alone uses
                        // AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY, and its
                        // delegate is written around that mode.
                        score1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // result, totalScore and wrongInfo are updated in that order. If
                        // getUserScore or getWrongInfo throws after Add has run, the point keeps
                        // its result entry, and the catch still records an exception message for
                        // it.
                        result.Add(score1_1.getResult());
                        totalScore += score1_1.getUserScore();
                        // getWrongInfo is copied item by item rather than added as one nested
                        // array, so WrongInfo stays a flat list across all points.
                        foreach (var w in score1_1.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch(Exception e)
                    {
                        // The catch confines a failure to this point. Nothing reaches result or
                        // totalScore for it, a labelled message with the exception text goes to
                        // wrongInfo, and the next point still runs. Every block below repeats this
                        // pattern.
                        wrongInfo.Add("评分点1.1异常!("+ e.Message +")");
                    }

                    // 检查第六次普查数据工作表是否存在
                    try
                    {
                        ScorePoint score1_2 = new ScorePoint("1.2", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "第六次普查数据"));
                        score1_2.setDescription("“Excel.xlsx”工作簿中应包含“第六次普查数据”工作表");
                        score1_2.setSolution("");
                        score1_2.setTotalScore(1);
                        score1_2.setWrongInfoTemplet("当前“第六次普查数据”工作表不存在");
                        score1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score1_2.getResult());
                        totalScore += score1_2.getUserScore();
                        foreach (var w in score1_2.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    // 检查“第五次普查数据”工作表对应区域的单元格值
                    try
                    {
                        // CheckCellText compares the A1:C34 block of the named sheet in the two
                        // workbooks under CheckMode.Equal. The block is 3 columns × 34 rows = 102
                        // cells, and the point is worth 1 in total, not 1 per cell.
                        ScorePoint score2_1 = new ScorePoint("2.1",CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "第五次普查数据", "A1:C34", CheckPrs.CheckMode.Equal,true));
                        score2_1.setDescription("“第五次普查数据”工作表的A1:C34区域单元格的值应与参考答案一致");
                        score2_1.setSolution("");
                        score2_1.setTotalScore(1);
                        score2_1.setWrongInfoTemplet("当前“第五次普查数据”工作表的A1:C34区域单元格的值与参考答案不一致");
                        score2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score2_1.getResult());
                        totalScore += score2_1.getUserScore();
                        foreach (var w in score2_1.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    // 检查“第六次普查数据”工作表对应区域的单元格值
                    try
                    {
                        // Runs the same comparison as 2.1 on the sixth-census sheet, over the same
                        // 102-cell block.
                        ScorePoint score2_2 = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "第六次普查数据", "A1:C34", CheckPrs.CheckMode.Equal,true));
                        score2_2.setDescription("“第六次普查数据”工作表的A1:C34区域单元格的值应与参考答案一致");
                        score2_2.setSolution("");
                        score2_2.setTotalScore(1);
                        score2_2.setWrongInfoTemplet("当前“第六次普查数据”工作表的A1:C34区域单元格的值与参考答案不一致");
                        score2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score2_2.getResult());
                        totalScore += score2_2.getUserScore();
                        foreach (var w in score2_2.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    // 检查“第五次普查数据”工作表的格式
                    try
                    {
                        // CheckTableStyleName is given CheckMode.IsBigThanOrigin rather than Equal
                        // for A1:C34. The point is worth 0.5, and its description asks for a table
                        // style with outer borders and shaded even rows.
                        ScorePoint score3_1 = new ScorePoint("3.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc,
                           "第五次普查数据", "A1:C34", CheckPrs.CheckMode.IsBigThanOrigin));
                        score3_1.setDescription("“第五次普查数据”工作表的A1:C34区域应套用一种四周有边框，偶数行有底纹的表格样式");
                        score3_1.setSolution("");
                        score3_1.setTotalScore(0.5);
                        score3_1.setWrongInfoTemplet("当前“第五次普查数据”工作表未套用表格样式或未按照题目要求设置四周有边框，且偶数行有底纹");
                        score3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score3_1.getResult());
                        totalScore += score3_1.getUserScore();
                        foreach (var w in score3_1.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    // 检查“第六次普查数据”工作表的格式
                    try
                    {
                        // Applies the same table-style check as 3.1 to the sixth-census sheet,
                        // also worth 0.5.
                        ScorePoint score3_2 = new ScorePoint("3.2", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc,
                           "第六次普查数据", "A1:C34", CheckPrs.CheckMode.IsBigThanOrigin));
                        score3_2.setDescription("“第六次普查数据”工作表的A1:C34区域应套用一种四周有边框，偶数行有底纹的表格样式");
                        score3_2.setSolution("");
                        score3_2.setTotalScore(0.5);
                        score3_2.setWrongInfoTemplet("当前“第六次普查数据”工作表未套用表格样式或未按照题目要求设置四周有边框，且偶数行有底纹");
                        score3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score3_2.getResult());
                        totalScore += score3_2.getUserScore();
                        foreach (var w in score3_2.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    // 检查“第五次普查数据”工作表的格式
                    try
                    {
                        // CheckCustomProperties takes a delegate that reads the workbook passed to
                        // it as doc and writes its findings into values. The delegate touches only
                        // its doc parameter and never user_doc or answer_doc, so the same code
                        // serves whichever workbook CheckCustomProperties hands it.
                        // CheckMode.Equal is passed for comparing the collected values.
                        ScorePoint score3_3 = new ScorePoint("3.3",
                            CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc,ref JObject values)
                            {
                                // Inside the delegate, result is a local object that maps each
                                // cell key to its number format code. It hides the class field of
                                // the same name for the delegate body only.
                                var result = GetPrs.GetCellsNumberingFormatCode(ref doc, "第五次普查数据", new string[] { "B2:B34" });
                                foreach (KeyValuePair<string, JToken> kvp in result)
                                {
                                    // A cell counts when its format code contains the substring
                                    // #,##0, so both #,##0 and #,##0.00 qualify. A cell with any
                                    // other format gets no key at all rather than a false entry.
                                    // Over B2:B34 that gives at most 33 keys, each set to true.
                                    if(kvp.Value.ToString().Contains("#,##0"))
                                    {
                                        values.Add(kvp.Key, true);
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        score3_3.setDescription("“第五次普查数据”工作表的B2:B34区域单元格的数字格式应为带千位分隔符的整数");
                        score3_3.setSolution("");
                        score3_3.setTotalScore(0.5);
                        score3_3.setWrongInfoTemplet("当前“第五次普查数据”工作表B列数据格式设置错误");
                        score3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score3_3.getResult());
                        totalScore += score3_3.getUserScore();
                        foreach (var w in score3_3.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }

                    // 检查“第六次普查数据”工作表的格式
                    try
                    {
                        ScorePoint score3_4 = new ScorePoint("3.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                // Applies the same #,##0 substring rule as 3.3 to B2:B34 of the
                                // sixth-census sheet.
                                var result = GetPrs.GetCellsNumberingFormatCode(ref doc, "第六次普查数据", new string[] { "B2:B34" });
                                foreach (KeyValuePair<string, JToken> kvp in result)
                                {
                                    if (kvp.Value.ToString().Contains("#,##0"))
                                    {
                                        values.Add(kvp.Key, true);
                                    }
                                }
                            }
                           , CheckPrs.CheckMode.Equal));
                        score3_4.setDescription("“第六次普查数据”工作表的B2:B34区域单元格的数字格式应为带千位分隔符的整数");
                        score3_4.setSolution("");
                        score3_4.setTotalScore(0.5);
                        score3_4.setWrongInfoTemplet("当前“第六次普查数据”工作表B列数据格式设置错误");
                        score3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score3_4.getResult());
                        totalScore += score3_4.getUserScore();
                        foreach (var w in score3_4.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表是否存在
                    try
                    {
                        // Checks that the comparison sheet exists. Points 4.2 through 5.4 all read
                        // this sheet.
                        ScorePoint score4_1 = new ScorePoint("4.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "比较数据"));
                        score4_1.setDescription("“Excel.xlsx”工作簿中应包含“比较数据”工作表");
                        score4_1.setSolution("");
                        score4_1.setTotalScore(1);
                        score4_1.setWrongInfoTemplet("当前“比较数据”工作表不存在");
                        score4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_1.getResult());
                        totalScore += score4_1.getUserScore();
                        foreach (var w in score4_1.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表A1
                    try
                    {
                        // Checks the single cell A1. Its wrong-info template carries a {userValue}
                        // placeholder, as do the other single-cell templates below, while the
                        // range checks use fixed text.
                        ScorePoint score4_2 = new ScorePoint("4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "比较数据", "A1", CheckPrs.CheckMode.Equal, true));
                        score4_2.setDescription("“比较数据”工作表中A1单元格的值应为“地区”");
                        score4_2.setSolution("");
                        score4_2.setTotalScore(0.5);
                        score4_2.setWrongInfoTemplet("当前“比较数据”工作表中A1单元格值为{userValue}");
                        score4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_2.getResult());
                        totalScore += score4_2.getUserScore();
                        foreach (var w in score4_2.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表行高列宽
                    try
                    {
                        // CheckRowHeight covers rows 1 through 34 in IsChanged mode, with 13.5
                        // passed twice. The description states that the row height must differ
                        // from 13.5.
                        ScorePoint score4_3 = new ScorePoint("4.3", CheckPrs.CheckRowHeight(ref user_doc, ref answer_doc,
                            "比较数据", 1,34,CheckPrs.CheckMode.IsChanged,13.5,13.5));
                        score4_3.setDescription("“比较数据”工作表的行高应不等于13.5");
                        score4_3.setSolution("");
                        score4_3.setTotalScore(0.5);
                        score4_3.setWrongInfoTemplet("当前“比较数据”工作表未调整行高");
                        score4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_3.getResult());
                        totalScore += score4_3.getUserScore();
                        foreach (var w in score4_3.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表行高列宽
                    try
                    {
                        // Columns 1 through 5 are checked in IsChanged mode against 8.375, which
                        // matches the A to E span of A1:E34 used by 4.5 to 4.8. The description
                        // rounds the figure to 8.38.
                        ScorePoint score4_4 = new ScorePoint("4.4", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc,
                            "比较数据", 1, 5, CheckPrs.CheckMode.IsChanged, 8.375, 8.375));
                        score4_4.setDescription("“比较数据”工作表的列宽应不等于8.38");
                        score4_4.setSolution("");
                        score4_4.setTotalScore(0.5);
                        score4_4.setWrongInfoTemplet("当前“比较数据”工作表未调整列宽");
                        score4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_4.getResult());
                        totalScore += score4_4.getUserScore();
                        foreach (var w in score4_4.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表字体
                    try
                    {
                        // CheckCellFontName runs in IsChanged mode with 宋体 as the reference font
                        // over A1:E34, which is 5 × 34 = 170 cells.
                        ScorePoint score4_5 = new ScorePoint("4.5", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc,
                            "比较数据", "A1:E34", "宋体",CheckPrs.CheckMode.IsChanged));
                        score4_5.setDescription("“比较数据”工作表中字体不能为宋体");
                        score4_5.setSolution("");
                        score4_5.setTotalScore(0.5);
                        score4_5.setWrongInfoTemplet("当前“比较数据”工作表未调整字体");
                        score4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_5.getResult());
                        totalScore += score4_5.getUserScore();
                        foreach (var w in score4_5.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表字号
                    try
                    {
                        // Checks font size over the same 170 cells in IsChanged mode, with "11"
                        // passed as text and a trailing null argument.
                        ScorePoint score4_6 = new ScorePoint("4.6", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc,
                            "比较数据", "A1:E34", "11",CheckPrs.CheckMode.IsChanged,null));
                        score4_6.setDescription("“比较数据”工作表中字号应不等于11号");
                        score4_6.setSolution("");
                        score4_6.setTotalScore(0.5);
                        score4_6.setWrongInfoTemplet("当前“比较数据”工作表未调整字号");
                        score4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_6.getResult());
                        totalScore += score4_6.getUserScore();
                        foreach (var w in score4_6.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表边框
                    try
                    {
                        ScorePoint score4_7 = new ScorePoint("4.7",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                // The four ranges trace the outline of A1:E34: column A, the top
                                // row from B to E, column E below row 1, and the bottom row from B
                                // to D. Each corner is read once, 34 + 4 + 33 + 3 = 74 cells are
                                // inspected, and interior cells are never read.
                                JObject userCellsBorderStyle1 = GetPrs.GetCellBorderStyle(ref doc, "比较数据", "A1:A34",false);
                                JObject userCellsBorderStyle2 = GetPrs.GetCellBorderStyle(ref doc, "比较数据", "B1:E1", false);
                                JObject userCellsBorderStyle3 = GetPrs.GetCellBorderStyle(ref doc, "比较数据", "E2:E34", false);
                                JObject userCellsBorderStyle4 = GetPrs.GetCellBorderStyle(ref doc, "比较数据", "B34:D34", false);
                                // The four flags start as true only when the column-A range
                                // returned something. Otherwise no key is seeded, and a later
                                // assignment through the JObject indexer still creates that key
                                // with false. So values may end up holding only some of the four
                                // flags.
                                if(userCellsBorderStyle1.HasValues)
                                {
                                    values.Add("Border", true);
                                    values.Add("Border1", true);
                                    values.Add("Border2", true);
                                    values.Add("Border3", true);
                                }
                                foreach(var kvp in userCellsBorderStyle1)
                                {
                                    // A range's flag turns false as soon as one cell's style
                                    // string equals exactly none|none|none|none; any other string
                                    // leaves the flag as it was. For example, if A1:A33 return
                                    // other strings but A34 returns that exact string, Border
                                    // becomes false.
                                    if(kvp.Value.ToString() == "none|none|none|none")
                                    {
                                        values["Border"] = false;
                                    }
                                }
                                foreach (var kvp in userCellsBorderStyle2)
                                {
                                    if (kvp.Value.ToString() == "none|none|none|none")
                                    {
                                        values["Border1"] = false;
                                    }
                                }
                                foreach (var kvp in userCellsBorderStyle3)
                                {
                                    if (kvp.Value.ToString() == "none|none|none|none")
                                    {
                                        values["Border2"] = false;
                                    }
                                }
                                foreach (var kvp in userCellsBorderStyle4)
                                {
                                    if (kvp.Value.ToString() == "none|none|none|none")
                                    {
                                        values["Border3"] = false;
                                    }
                                }
                           }
                            , CheckPrs.CheckMode.Equal));
                        score4_7.setDescription("“比较数据”工作表的A1:E34区域应设置任意一种边框");
                        score4_7.setSolution("");
                        score4_7.setTotalScore(0.5);
                        score4_7.setWrongInfoTemplet("当前“比较数据”工作表未设置边框");
                        score4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_7.getResult());
                        totalScore += score4_7.getUserScore();
                        foreach (var w in score4_7.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
                    }

                    //检查“比较数据”工作表底纹
                    try
                    {
                        ScorePoint score4_8 = new ScorePoint("4.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                // Two independent routes can set shading: an explicit fill on A4,
                                // or row stripes on the first table attached to the sheet. The
                                // first route uses Add and the second uses the indexer. When both
                                // apply, the key is written once and then overwritten with the
                                // same true, without a duplicate-key error.
                                JObject result1 = GetPrs.GetCellPatternFillType(ref doc, "比较数据", "A4");
                                // Writes the A4 fill lookup to the console; this has no effect on
                                // values.
                                System.Console.WriteLine(result1);
                                // A4 missing from the lookup, or a fill type of exactly none,
                                // leaves the first route unset.
                                if (result1["A4"] != null)
                                {
                                    if(result1["A4"].ToString() != "none")
                                    {
                                        values.Add("shading", true);
                                    }
                                }
                                // A null worksheet part skips the stripe route entirely.
                                WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "比较数据");
                                if (worksheetPart != null)
                                {

                                    // Only the first table definition on the sheet is examined.
                                    // The chain of ?. operators means a sheet with no table, or a
                                    // table without style info, compares null with "1", which is
                                    // false.
                                    var TableDefPart = worksheetPart.TableDefinitionParts.FirstOrDefault();
                                    bool Strip1 = TableDefPart?.Table?.TableStyleInfo?.ShowRowStripes?.ToString() == "1";
                                    if (Strip1)
                                    {
                                        values["shading"] = true;
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        score4_8.setDescription("“比较数据”工作表的A1:E34区域应设置任意一种底纹");
                        score4_8.setSolution("");
                        score4_8.setTotalScore(0.5);
                        score4_8.setWrongInfoTemplet("当前“比较数据”工作表未设置底纹");
                        // This mode suits the delegate, which only ever writes shading as true.
                        // When neither route applies, values stays empty.
                        score4_8.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_8.getResult());
                        totalScore += score4_8.getUserScore();
                        foreach (var w in score4_8.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表A2:A34单元格值
                    try
                    {
                        // A2:A34 is 33 cells. A1 is scored separately by 4.2, so the region names
                        // below the header count for 1 on their own.
                        ScorePoint score4_9 = new ScorePoint("4.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "比较数据", "A2:A34", CheckPrs.CheckMode.Equal, true));
                        score4_9.setDescription("“比较数据”工作表中A2:A34单元格的值应与参考答案一致");
                        score4_9.setSolution("");
                        score4_9.setTotalScore(1);
                        score4_9.setWrongInfoTemplet("当前“比较数据”工作表中A2:A34单元格的值与参考答案不一致");
                        score4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score4_9.getResult());
                        totalScore += score4_9.getUserScore();
                        foreach (var w in score4_9.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表F1
                    try
                    {
                        ScorePoint score5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "比较数据", "F1", CheckPrs.CheckMode.Equal, true));
                        score5_1.setDescription("“比较数据”工作表中F1单元格的值应为“人口增长数”");
                        score5_1.setSolution("");
                        score5_1.setTotalScore(0.5);
                        score5_1.setWrongInfoTemplet("当前“比较数据”工作表F1单元格为{userValue}");
                        score5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score5_1.getResult());
                        totalScore += score5_1.getUserScore();
                        foreach (var w in score5_1.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表G1
                    try
                    {
                        ScorePoint score5_2 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "比较数据", "G1", CheckPrs.CheckMode.Equal, true));
                        score5_2.setDescription("“比较数据”工作表中G1单元格的值应为“比重变化”");
                        score5_2.setSolution("");
                        score5_2.setTotalScore(0.5);
                        score5_2.setWrongInfoTemplet("当前“比较数据”工作表G1单元格为{userValue}");
                        score5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score5_2.getResult());
                        totalScore += score5_2.getUserScore();
                        foreach (var w in score5_2.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }

                    //检查“比较数据”工作表F列公式结果
                    try
                    {
                        ScorePoint score5_3 = new ScorePoint("5.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                // Formulas and values are read separately for F2:F34, and a cell's
                                // value enters values only when the same address also has a
                                // formula. For example, F2 holding a formula that yields 1234
                                // gives F2 → 1234, while F3 holding a typed 1234 gives no F3 key.
                                // The point can therefore match only through formula cells.
                                JObject formulas = GetPrs.GetCellFormula(ref doc, "比较数据", "F2:F34");
                                foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellValue(ref doc, "比较数据", "F2:F34", true))
                                {
                                    if (formulas[kvp.Key] != null)
                                    {
                                        values.Add(kvp.Key, kvp.Value);
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        score5_3.setDescription("“比较数据”工作表中F2:F34区域应包含公式且单元格的值应与参考答案一致");
                        score5_3.setSolution(" ");
                        // The two formula columns carry the largest single values, 1.5 each, so
                        // together they are worth 3 of the 30 total.
                        score5_3.setTotalScore(1.5);
                        score5_3.setWrongInfoTemplet("当前“比较数据”工作表中F2:F34区域公式输入错误，或单元格值与参考答案不一致");
                        score5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score5_3.getResult());
                        totalScore += score5_3.getUserScore();
                        foreach (var w in score5_3.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }

                    //检查“比较数据”工作表G列公式结果
                    try
                    {
                        ScorePoint score5_4 = new ScorePoint("5.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject formulas = GetPrs.GetCellFormula(ref doc, "比较数据", "G2:G34");
                                // Collects G2:G34 with the same formula-gated rule as 5.3.
                                foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellValue(ref doc, "比较数据", "G2:G34",true))
                                {
                                    if (formulas[kvp.Key] != null)
                                    {
                                        values.Add(kvp.Key, kvp.Value);
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        score5_4.setDescription("“比较数据”工作表中G2:G34区域应包含公式且单元格的值应与参考答案一致");
                        score5_4.setSolution(" ");
                        score5_4.setTotalScore(1.5);
                        score5_4.setWrongInfoTemplet("当前“比较数据”工作表中G2:G34区域公式输入错误，或单元格值与参考答案不一致");
                        score5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score5_4.getResult());
                        totalScore += score5_4.getUserScore();
                        foreach (var w in score5_4.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }

                    // 检查“比较数据”工作表和“统计数据”工作表的位置
                    try
                    {
                        // CheckSheetComparePosition receives only the user workbook, so this point
                        // judges sheet order within the submission, with no reference from the
                        // answer workbook. CheckMode.Smaller is applied to the sheet pair in the
                        // order 比较数据, 统计数据.
                        ScorePoint score6_1 = new ScorePoint("6.1", CheckPrs.CheckSheetComparePosition(ref user_doc,
                            "比较数据","统计数据",CheckPrs.CheckMode.Smaller));
                        score6_1.setDescription("“Excel.xlsx”工作簿中“统计数据”工作表应位于“比较数据”右侧");
                        score6_1.setSolution("");
                        score6_1.setTotalScore(0.5);
                        score6_1.setWrongInfoTemplet("当前“统计数据”工作表位置未放置在“比较数据”的右侧");
                        score6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score6_1.getResult());
                        totalScore += score6_1.getUserScore();
                        foreach (var w in score6_1.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表B2:B9的值
                    try
                    {
                        // Compares B2:B9 of the statistics sheet, 8 cells, with the answer
                        // workbook as one point worth 1.
                        ScorePoint score6_2 = new ScorePoint("6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "B2:B9", CheckPrs.CheckMode.Equal, true));
                        score6_2.setDescription("“统计数据”工作表中各单元格的值应与”统计指标“工作簿一致");
                        score6_2.setSolution("");
                        score6_2.setTotalScore(1);
                        score6_2.setWrongInfoTemplet("当前“统计数据”工作表数据设置错误");
                        score6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score6_2.getResult());
                        totalScore += score6_2.getUserScore();
                        foreach (var w in score6_2.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表C3的值
                    try
                    {
                        // Points 7.1 to 7.10 each compare one cell of the statistics sheet: C3,
                        // C5, C6, then D3 through D9. Each is worth 0.5, for 5 in total, and each
                        // uses Equal with a {userValue} template. The description for C3 names
                        // both 126,583 and 126583.
                        ScorePoint score7_1 = new ScorePoint("7.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "C3", CheckPrs.CheckMode.Equal, true));
                        score7_1.setDescription("“统计数据”工作表中C3单元格的值应为126,583或126583");
                        score7_1.setSolution("");
                        score7_1.setTotalScore(0.5);
                        score7_1.setWrongInfoTemplet("当前“统计数据”工作表C3单元格为{userValue}");
                        score7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_1.getResult());
                        totalScore += score7_1.getUserScore();
                        foreach (var w in score7_1.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表C5的值
                    try
                    {
                        ScorePoint score7_2 = new ScorePoint("7.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "C5", CheckPrs.CheckMode.Equal, true));
                        score7_2.setDescription("“统计数据”工作表中C5单元格的值应为“河南省”");
                        score7_2.setSolution("");
                        score7_2.setTotalScore(0.5);
                        score7_2.setWrongInfoTemplet("当前“统计数据”工作表C5单元格为{userValue}");
                        score7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_2.getResult());
                        totalScore += score7_2.getUserScore();
                        foreach (var w in score7_2.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表C6的值
                    try
                    {
                        ScorePoint score7_3 = new ScorePoint("7.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "C6", CheckPrs.CheckMode.Equal, true));
                        score7_3.setDescription("“统计数据”工作表中C6单元格的值应为“西藏自治区”");
                        score7_3.setSolution("");
                        score7_3.setTotalScore(0.5);
                        score7_3.setWrongInfoTemplet("当前“统计数据”工作表C6单元格为{userValue}");
                        score7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_3.getResult());
                        totalScore += score7_3.getUserScore();
                        foreach (var w in score7_3.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表D3的值
                    try
                    {
                        ScorePoint score7_4 = new ScorePoint("7.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "D3", CheckPrs.CheckMode.Equal, true));
                        score7_4.setDescription("“统计数据”工作表中D3单元格的值应为133,973或133973");
                        score7_4.setSolution("");
                        score7_4.setTotalScore(0.5);
                        score7_4.setWrongInfoTemplet("当前“统计数据”工作表D3单元格为{userValue}");
                        score7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_4.getResult());
                        totalScore += score7_4.getUserScore();
                        foreach (var w in score7_4.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表D4的值
                    try
                    {
                        ScorePoint score7_5 = new ScorePoint("7.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "D4", CheckPrs.CheckMode.Equal, true));
                        score7_5.setDescription("“统计数据”工作表中D4单元格的值应为7,390或7390");
                        score7_5.setSolution("");
                        score7_5.setTotalScore(0.5);
                        score7_5.setWrongInfoTemplet("当前“统计数据”工作表D4单元格为{userValue}");
                        score7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_5.getResult());
                        totalScore += score7_5.getUserScore();
                        foreach (var w in score7_5.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表D5的值
                    try
                    {
                        ScorePoint score7_6 = new ScorePoint("7.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "D5", CheckPrs.CheckMode.Equal, true));
                        score7_6.setDescription("“统计数据”工作表中D5单元格的值应为“广东省”");
                        score7_6.setSolution("");
                        score7_6.setTotalScore(0.5);
                        score7_6.setWrongInfoTemplet("当前“统计数据”工作表D5单元格为{userValue}");
                        score7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_6.getResult());
                        totalScore += score7_6.getUserScore();
                        foreach (var w in score7_6.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.7异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表D6的值
                    try
                    {
                        ScorePoint score7_7 = new ScorePoint("7.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "D6", CheckPrs.CheckMode.Equal, true));
                        score7_7.setDescription("“统计数据”工作表中D6单元格的值应为“西藏自治区”");
                        score7_7.setSolution("");
                        score7_7.setTotalScore(0.5);
                        score7_7.setWrongInfoTemplet("当前“统计数据”工作表D6单元格为{userValue}");
                        score7_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_7.getResult());
                        totalScore += score7_7.getUserScore();
                        foreach (var w in score7_7.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.8异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表D7的值
                    try
                    {
                        ScorePoint score7_8 = new ScorePoint("7.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "D7", CheckPrs.CheckMode.Equal, true));
                        score7_8.setDescription("“统计数据”工作表中D7单元格的值应为“广东省”");
                        score7_8.setSolution("");
                        score7_8.setTotalScore(0.5);
                        score7_8.setWrongInfoTemplet("当前“统计数据”工作表D7单元格为{userValue}");
                        score7_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_8.getResult());
                        totalScore += score7_8.getUserScore();
                        foreach (var w in score7_8.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.9异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表D8的值
                    try
                    {
                        ScorePoint score7_9 = new ScorePoint("7.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "D8", CheckPrs.CheckMode.Equal, true));
                        score7_9.setDescription("“统计数据”工作表中D8单元格的值应为“湖北省”");
                        score7_9.setSolution("");
                        score7_9.setTotalScore(0.5);
                        score7_9.setWrongInfoTemplet("当前“统计数据”工作表D8单元格为{userValue}");
                        score7_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_9.getResult());
                        totalScore += score7_9.getUserScore();
                        foreach (var w in score7_9.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.10异常!(" + e.Message + ")");
                    }

                    // 检查“统计数据”工作表D9的值
                    try
                    {
                        ScorePoint score7_10 = new ScorePoint("7.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "统计数据", "D9", CheckPrs.CheckMode.Equal, true));
                        score7_10.setDescription("“统计数据”工作表中D9单元格的值应为6");
                        score7_10.setSolution("");
                        score7_10.setTotalScore(0.5);
                        score7_10.setWrongInfoTemplet("当前“统计数据”工作表D9单元格为{userValue}");
                        score7_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score7_10.getResult());
                        totalScore += score7_10.getUserScore();
                        foreach (var w in score7_10.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.11异常!(" + e.Message + ")");
                    }

                    // 检查“透视分析”工作表是否存在
                    try
                    {
                        // From here on the points read the pivot-table sheet. 8.1 first confirms
                        // that the sheet exists.
                        ScorePoint score8_1 = new ScorePoint("8.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "透视分析"));
                        score8_1.setDescription("“Excel.xlsx”工作簿中应包含“透视分析”工作表");
                        score8_1.setSolution("");
                        score8_1.setTotalScore(1);
                        score8_1.setWrongInfoTemplet("当前“透视分析”工作表不存在");
                        score8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_1.getResult());
                        totalScore += score8_1.getUserScore();
                        foreach (var w in score8_1.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }

                    // 检查“透视分析”工作表是否存在数据透视表
                    try
                    {
                        ScorePoint score8_2 = new ScorePoint("8.2",
                            CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc,ref JObject values)
                            {
                                // GetPivotTableLocation is called with an empty string and two
                                // false flags, and any returned content counts. values then holds
                                // a single chart key set to true; otherwise it stays empty.
                                if(GetPrs.GetPivotTableLocation(ref doc, "透视分析","",false, false).HasValues)
                                {
                                    values.Add("chart",true);
                                }
                            }
                            ,CheckPrs.CheckMode.Equal));
                        score8_2.setDescription("“透视分析”工作表中应包含数据透视表");
                        score8_2.setSolution("");
                        score8_2.setTotalScore(1);
                        score8_2.setWrongInfoTemplet("当前“透视分析”工作表不包含数据透视表");
                        score8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_2.getResult());
                        totalScore += score8_2.getUserScore();
                        foreach (var w in score8_2.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }

                    // 检查行标签的值
                    try
                    {
                        // CheckPivotTableRowField is passed 1 and 1 under Equal. The description
                        // asks for the region field as the row label.
                        ScorePoint score8_3 = new ScorePoint("8.3", CheckPrs.CheckPivotTableRowField(ref user_doc,ref answer_doc,
                            "透视分析",1,1,CheckPrs.CheckMode.Equal));
                        score8_3.setDescription("“透视分析”工作表中应将“地区”字段设置为数据透视表的行标签");
                        score8_3.setSolution("");
                        score8_3.setTotalScore(0.5);
                        score8_3.setWrongInfoTemplet("当前“透视分析”工作表中数据透视表行标签不是“地区”");
                        score8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_3.getResult());
                        totalScore += score8_3.getUserScore();
                        foreach (var w in score8_3.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }

                    // 检查数据透视表第一个字段的值
                    try
                    {
                        // Points 8.4 to 8.6 share one call shape and differ only in the last
                        // integer, 1, 2 and 3. These match the first, second and third value items
                        // named in their descriptions.
                        ScorePoint score8_4 = new ScorePoint("8.4", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc,
                            "透视分析",1,1,CheckPrs.CheckMode.Equal, null));
                        score8_4.setDescription("“透视分析”工作表中“值”字段的第一项应为“求和项:2010年人口数”");
                        score8_4.setSolution("");
                        score8_4.setTotalScore(0.5);
                        score8_4.setWrongInfoTemplet("当前“透视分析”工作表中数据透视表“值”字段的第一项设置错误");
                        score8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_4.getResult());
                        totalScore += score8_4.getUserScore();
                        foreach (var w in score8_4.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }

                    // 检查数据透视表第二个字段的值
                    try
                    {
                        ScorePoint score8_5 = new ScorePoint("8.5", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc,
                            "透视分析", 1, 2, CheckPrs.CheckMode.Equal, null));
                        score8_5.setDescription("“透视分析”工作表中“值”字段的第二项应为“求和项:2010年比重”");
                        score8_5.setSolution("");
                        score8_5.setTotalScore(0.5);
                        score8_5.setWrongInfoTemplet("当前“透视分析”工作表中数据透视表“值”字段的第二项设置错误");
                        score8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_5.getResult());
                        totalScore += score8_5.getUserScore();
                        foreach (var w in score8_5.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }

                    // 检查数据透视表第三个字段的值
                    try
                    {
                        ScorePoint score8_6 = new ScorePoint("8.6", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc,
                            "透视分析", 1, 3, CheckPrs.CheckMode.Equal, null));
                        score8_6.setDescription("“透视分析”工作表中“值”字段的第三项应为“求和项:人口增长数”");
                        score8_6.setSolution("");
                        score8_6.setTotalScore(0.5);
                        score8_6.setWrongInfoTemplet("当前“透视分析”工作表中数据透视表“值”字段的第三项设置错误");
                        score8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_6.getResult());
                        totalScore += score8_6.getUserScore();
                        foreach (var w in score8_6.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + e.Message + ")");
                    }

                    // 检查数据透视表筛选所依据的值字段
                    try
                    {
                        ScorePoint score8_7 = new ScorePoint("8.7",
                            CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc, delegate(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc,ref JObject values)
                            {
                                // Points 8.7 to 8.10 read the pivot XML directly. The worksheet is
                                // found by name, and only the first PivotTablePart of that sheet
                                // is examined.
                                var worksheet = Common.GetWorksheet(ref doc, "透视分析");
                                if (worksheet != null)
                                {
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                                    {
                                        // index defaults to 0, so when the pivot table has no
                                        // filters the name of the first data field is still
                                        // recorded. Point 8.10, by contrast, starts at -1 and
                                        // records nothing when no sort reference is found.
                                        int index = 0;
                                        var def = worksheetPart.PivotTableParts.FirstOrDefault().PivotTableDefinition;
                                        if (def != null && def.PivotFilters != null)
                                        {
                                            var filter = def.PivotFilters.Elements<PivotFilter>().FirstOrDefault();
                                            // Writes the filter's measure field to the console,
                                            // and the same text is then parsed as a data-field
                                            // position. For example, a MeasureField of 1 selects
                                            // the second DataField.
                                            System.Console.WriteLine(filter.MeasureField.ToString());
                                            index = int.Parse(filter.MeasureField.ToString());
                                        }
                                        if (worksheetPart.PivotTableParts.Count() >= 1)
                                        {
                                            // DataFields is read again from the first pivot part.
                                            // ElementAt(index) picks the data field at that
                                            // position, and its Name is stored as dataFieldName.
                                            var datafield = worksheetPart.PivotTableParts.ElementAt(0).PivotTableDefinition.DataFields;
                                            if (datafield != null && datafield.Count() >= index)
                                            {
                                                var dataname = datafield.Elements<DataField>().ElementAt(index);
                                                values.Add("dataFieldName", dataname.Name.ToString());
                                            }
                                        }
                                    }
                                }
                            },CheckPrs.CheckMode.Equal));
                        score8_7.setDescription("“透视分析”工作表中对数据透视表进行筛选依据的值字段应为“求和项：2010年人口数（万人）”");
                        score8_7.setSolution("");
                        score8_7.setTotalScore(1);
                        score8_7.setWrongInfoTemplet("当前“透视分析”工作表中，数据透视表的筛选依据的值字段设置错误");
                        score8_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_7.getResult());
                        totalScore += score8_7.getUserScore();
                        foreach (var w in score8_7.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.7异常!(" + e.Message + ")");
                    }

                    // 检查数据透视表筛选所作为筛选条件的值
                    try
                    {
                        ScorePoint score8_8 = new ScorePoint("8.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                var worksheet = Common.GetWorksheet(ref doc, "透视分析");
                                if (worksheet != null)
                                {
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                                    {
                                        var def = worksheetPart.PivotTableParts.FirstOrDefault().PivotTableDefinition;
                                        if (def != null && def.PivotFilters != null)
                                        {
                                            // Only the first PivotFilter is examined, and within
                                            // its AutoFilter only the first FilterColumn and that
                                            // column's first CustomFilter. A missing AutoFilter,
                                            // column or custom filter leaves values empty.
                                            var filter = def.PivotFilters.Elements<PivotFilter>().FirstOrDefault();
                                            System.Console.WriteLine(filter.AutoFilter);
                                            AutoFilter autofilter = filter.AutoFilter;
                                            if (autofilter != null)
                                            {
                                                FilterColumn fc = autofilter.Elements<FilterColumn>().FirstOrDefault();
                                                if(fc != null)
                                                {
                                                    var customfilter = fc.CustomFilters.Elements<CustomFilter>().FirstOrDefault();
                                                    if(customfilter != null)
                                                    {
                                                        // The operator and the value are stored as text
                                                        // under the keys operator and Val. The description's
                                                        // target condition is greater than 5000.
                                                        values.Add("operator", customfilter.Operator.Value.ToString());
                                                        values.Add("Val", customfilter.Val.Value.ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        score8_8.setDescription("“透视分析”工作表中对数据透视表进行筛选作为筛选条件的值应为“大于5000”");
                        score8_8.setSolution("");
                        score8_8.setTotalScore(0.5);
                        score8_8.setWrongInfoTemplet("当前“透视分析”工作表中，数据透视表的筛选条件的值设置错误");
                        score8_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_8.getResult());
                        totalScore += score8_8.getUserScore();
                        foreach (var w in score8_8.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.8异常!(" + e.Message + ")");
                    }

                    // 检查数据透视表排序
                    try
                    {
                        ScorePoint score8_9 = new ScorePoint("8.9",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                var worksheet = Common.GetWorksheet(ref doc, "透视分析");
                                if (worksheet != null)
                                {
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                                    {
                                        var def = worksheetPart.PivotTableParts.FirstOrDefault().PivotTableDefinition;
                                        if (def != null && def.PivotFields != null)
                                        {
                                            // The sort order comes from the first pivot field
                                            // only. A field without a SortType attribute adds
                                            // nothing, so an unsorted table yields empty values.
                                            var pivotfield = def.PivotFields.Elements<PivotField>().FirstOrDefault();
                                            if(pivotfield != null)
                                            {
                                                if(pivotfield.SortType != null)
                                                {
                                                    values.Add("sortType", pivotfield.SortType.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        score8_9.setDescription("“透视分析”工作表中对数据透视表应进行降序排序");
                        score8_9.setSolution("");
                        score8_9.setTotalScore(0.5);
                        score8_9.setWrongInfoTemplet("当前“透视分析”工作表中，数据透视表未进行降序排序");
                        score8_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_9.getResult());
                        totalScore += score8_9.getUserScore();
                        foreach (var w in score8_9.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.9异常!(" + e.Message + ")");
                    }

                    // 检查数据透视表排序依据的字段
                    try
                    {
                        ScorePoint score8_10 = new ScorePoint("8.10",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                // -1 means no sort reference was found; only the walk below can
                                // set a real position.
                                int index = -1;
                                var worksheet = Common.GetWorksheet(ref doc, "透视分析");
                                if (worksheet != null)
                                {
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    if (worksheetPart.PivotTableParts.Count() >= 1 && worksheetPart != null)
                                    {
                                        var def = worksheetPart.PivotTableParts.FirstOrDefault().PivotTableDefinition;
                                        if(def != null)
                                        {
                                            var pivotfield = def.PivotFields;
                                            if (pivotfield != null)
                                            {
                                                // The sort's data field is found by walking
                                                // AutoSortScope → PivotArea → PivotAreaReferences →
                                                // first PivotAreaReference → first FieldItem, and
                                                // that item's Val becomes the index. A missing level
                                                // at any step leaves index at -1.
                                                var autosort = pivotfield.Elements<PivotField>().FirstOrDefault().AutoSortScope;
                                                if(autosort != null)
                                                {
                                                    var pivotarea = autosort.Elements<PivotArea>().FirstOrDefault();
                                                    if(pivotarea != null)
                                                    {
                                                        var fieldref = pivotarea.Elements<PivotAreaReferences>().FirstOrDefault();
                                                        if(fieldref != null)
                                                        {
                                                            var fr = fieldref.Elements<PivotAreaReference>().FirstOrDefault().Elements<FieldItem>().FirstOrDefault();
                                                            if(fr != null)
                                                            {
                                                                index = Int32.Parse(fr.Val.ToString());
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // A non-negative index is required before DataFields
                                            // is read, so a table sorted without an AutoSortScope
                                            // records no dataFieldName. For example, a Val of 0
                                            // selects the first DataField and stores its Name.
                                            if (worksheetPart.PivotTableParts.Count() >= 1 && index >= 0)
                                            {
                                                var datafield = def.DataFields;
                                                if (datafield != null && datafield.Count() >= index)
                                                {
                                                    var dataname = datafield.Elements<DataField>().ElementAt(index);
                                                    values.Add("dataFieldName", dataname.Name.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        score8_10.setDescription("“透视分析”工作表中对数据透视表进行排序依据的字段应为“求和项：2010年人口数（万人）”");
                        score8_10.setSolution("");
                        score8_10.setTotalScore(1);
                        score8_10.setWrongInfoTemplet("当前“透视分析”工作表中，数据透视表排序字段设置错误");
                        score8_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_10.getResult());
                        totalScore += score8_10.getUserScore();
                        foreach (var w in score8_10.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.10异常!(" + e.Message + ")");
                    }

                    // 检查数据透视表数据区域格式
                    try
                    {
                        ScorePoint score8_11 = new ScorePoint("8.11",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
                            {
                                // C4:C14 is 11 cells. The first cell whose format code contains
                                // 0.00% sets the single key NumberFormat and the loop stops, so
                                // one matching cell is enough and further matches never add a
                                // duplicate key.
                                var result = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "C4:C14" });
                                foreach (KeyValuePair<string, JToken> kvp in result)
                                {
                                    if (kvp.Value.ToString().Contains("0.00%"))
                                    {
                                        values.Add("NumberFormat", true);
                                        break;
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                        score8_11.setDescription("“透视分析”工作表中C列数据区域单元格的数字格式应设置为百分比并保留两位小数");
                        score8_11.setSolution("");
                        score8_11.setTotalScore(1);
                        score8_11.setWrongInfoTemplet("当前“透视分析”工作表中数据透视表C列未调整数字格式");
                        score8_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score8_11.getResult());
                        totalScore += score8_11.getUserScore();
                        foreach (var w in score8_11.getWrongInfo()) wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.11异常!(" + e.Message + ")");
                    }
                    // The answer workbook is closed inside its own branch after the last point,
                    // and the field is set to null so the next call starts without it.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user workbook is closed whether or not the answer file opened, and its field
                // is cleared the same way.
                user_doc.Close();
                user_doc = null;
            }
            // data and Count use equivalent tests on result, so they are always present or absent
            // together.
            if (result.Any())
            {
                results.Add("data", result);
            }
            // OpenDocErrors appears only when OpenDoc yielded messages for one of the workbooks.
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo appears only when some point reported feedback or threw.
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score is always present and is 0 when nothing was scored, and Style is always the
            // text Table. A caller can rely on these two keys even when neither file opened.
            results.Add("Score", totalScore);
            
            results.Add("Style", "Table");
            return results;
        }
    }
}
