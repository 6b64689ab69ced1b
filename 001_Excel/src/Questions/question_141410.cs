/*
 * Grades a submitted workbook against a reference workbook for one spreadsheet exercise and
 * returns the outcome as a JSON object. Check opens the user document first and the answer
 * document second, both through OpenDoc, and collects any open errors. Only when both documents
 * are open does it run 27 score points in a fixed order, each inside its own try/catch. Each point
 * builds a comparison from a CheckPrs helper or from an inline delegate that reads properties out
 * of a document. It then appends its result, adds its user score and copies its messages into
 * instance fields, which are read back when the report is assembled at the end.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using static Excel.Common;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps one grading run's report in instance fields. None of them is reset inside Check, so a
    /// second call on the same object starts with the arrays and the total left by the first call.
    /// </summary>
    class question_141410
    {
        /// <summary>
        /// Report returned by Check. Keys are added only after every score point has run, so it
        /// stays empty while the checks execute.
        /// </summary>
        private  Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Holds one entry per score point that got as far as result.Add, in the order the points
        /// run. Its length is later written under "Count".
        /// </summary>
        private  Newtonsoft.Json.Linq.JArray result = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Error strings yielded by OpenDoc for either file. Its contents also decide what
        /// CheckFileOpened reports, so it must be filled before score point 1.1 is built, which is
        /// why both OpenDoc loops come first in Check.
        /// </summary>
        private  Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Messages from each score point's getWrongInfo, plus one entry per caught exception. Each
        /// exception entry is built from a prefix, the exception message and a closing parenthesis.
        /// </summary>
        private  Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that complete. The maxima passed to
        /// setTotalScore across all 27 points add up to 30, for example 0.5 for point 1.1 and 2 for
        /// each of 2.2.1, 2.3.1 and 2.4.1.
        /// </summary>
        private  double totalScore = 0;
        /// <summary>
        /// Name given to OpenDoc together with user_file_path. answer_file holds the same text, so
        /// across the two calls the arguments differ only in their path parameter.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Filled by OpenDoc through its ref parameter. A null value after that call is how Check
        /// decides the file was not opened, and the field is set back to null after closing.
        /// </summary>
        private  DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        private  DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only once user_doc is non-null, and closed and nulled inside that branch after
        /// the last score point.
        /// </summary>
        private  DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a constant and touches no state, so it can be called before Check or without
        /// ever calling it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass and returns the report. The user document is opened first,
        /// and the answer document only if that succeeded. Each document is closed at the end of
        /// its own block, and the report keys are filled last from whatever the fields then hold.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc yields error strings and assigns user_doc through ref. Each yielded string
            // is copied, so open failures reach the report under "OpenDocErrors".
            foreach (string item in OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(item);
            }

            // Without a user document no score point runs. The report then holds only "Score" of
            // 0, "Style" and, if OpenDoc produced any, "OpenDocErrors".
            if (user_doc != null)
            {

                // The answer document is opened only after the user one, so its errors follow the
                // user's errors in openDocErrors.
                foreach (string item in OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(item);
                }


                // If the answer file fails to open, no point is graded, but the user document is
                // still closed further down.
                if (answer_doc != null)
                {
                    // Each score point follows the same shape. It builds a ScorePoint from a check
                    // result, sets its texts and maximum, then appends the result, adds the score
                    // and copies the messages. An exception anywhere in the block skips only the
                    // remaining steps of that point and is recorded in wrongInfo, so later points
                    // still run.
                    try
                    {
                        // CheckFileOpened runs against both documents. Both get "File": true only when neither
                        // file reported an open error, so a failed open of either file makes this
                        // point fail.
                        ScorePoint scorePoint1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal));
                        scorePoint1.setDescription("“Excel素材.xlsx”文件应另存为“Excel.xlsx”");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(0.5);
                        scorePoint1.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is appended before the score is added. A block that throws
                        // after this line therefore still has its entry counted under "Count" but
                        // contributes no score.
                        result.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        // Each string from getWrongInfo is added one by one, so wrongInfo stays a
                        // flat array of strings instead of holding nested arrays.
                        foreach (string item in scorePoint1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // The prefix names the point and the exception message follows it. A
                        // failure of this check thus becomes one wrongInfo line instead of ending
                        // the run.
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the 31 cells B2:B32 (rows 2 to 32) of 各省市选票抽样率 between the two
                        // documents in Equal mode. The solution text fills them by VLOOKUP over
                        // 各省市选票数!$H$2:$I$32, which also spans 31 rows.
                        ScorePoint scorePoint2 = new ScorePoint("2.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "各省市选票抽样率", "B2:B32", CheckPrs.CheckMode.Equal,true));
                        scorePoint2.setDescription("“各省市选票抽样率”工作表中，B2:B32区域单元格的数值应与参考答案一致");
                        // This solution text covers the whole second task. Points 2.3.1, 2.4.1 and
                        // 2.4.2 set "同上。" and refer back to it.
                        scorePoint2.setSolution(
                        "(1)步骤1:单击“考生文件夹”按钮，打开考生文件夹，双击打开“Excel素材.xlsx”,步骤2:执行“文件”->“另存为”命令，在“另存为”对话框中，将文件名改为“Excel.xlsx”，单击“保存”按钮。(2)步骤1:在“各省市选票数”工作表的H2单元格中输入“=VLOOKUP(A2,省市代码!$A$2:$B$32,2,0)”，在I2单元格中输入“=SUM(B2:E2)”，选中H2:I2，并拖动填充柄往下进行填充。步骤2:在“各省市抽样数”工作表的F2单元格中输入“=VLOOKUP(A2,省市代码!$A$2:$B$32,2,0)”，在G2单元格中输入“=SUM(B2:D2)”，选中F2:G2，并拖动填充柄往下进行填充。步骤3:在“各省市选票抽样率”工作表B2单元格中输入“=VLOOKUP(A2,各省市选票数!$H$2:$I$32,2,0)”,C2单元格中输入“=VLOOKUP(各省市选票抽样率!A2,各省市抽样数!$F$2:$G$32,2,0)”, D2单元格中输入“=C2/B2”，选中B2:D2，并拖动填充柄往下进行填充。选中D列并右击，选择“设置单元格格式”，设置为“百分比”，保留两位小数，单击“确定”按钮。");
                        scorePoint2.setTotalScore(2);
                        scorePoint2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2.setWrongInfoTemplet("当前“各省市选票抽样率”工作表中，B列“选票数”的统计结果有误");
                        result.Add(scorePoint2.getResult());
                        totalScore += scorePoint2.getUserScore();
                        foreach (string item in scorePoint2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Same comparison as point 2.2.1, moved to column C, again 31 cells from
                        // C2 to C32.
                        ScorePoint scorePoint3 = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "各省市选票抽样率", "C2:C32", CheckPrs.CheckMode.Equal,true));
                        scorePoint3.setDescription("“各省市选票抽样率”工作表中，C2:C32区域单元格的数值应与参考答案一致");
                        scorePoint3.setSolution("同上。");
                        scorePoint3.setTotalScore(2);
                        scorePoint3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3.setWrongInfoTemplet("当前“各省市选票抽样率”工作表中，C列“抽样数”的统计结果有误");
                        result.Add(scorePoint3.getResult());
                        totalScore += scorePoint3.getUserScore();
                        foreach (string item in scorePoint3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }


                    try
                    {
                        // In the solution, column D holds the rate C/B. Its 31 cells D2:D32 are
                        // compared by value here, while the number format of the same range is
                        // graded separately in point 2.4.2.
                        ScorePoint scorePoint4 = new ScorePoint("2.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "各省市选票抽样率", "D2:D32", CheckPrs.CheckMode.Equal,true));
                        scorePoint4.setDescription("“各省市选票抽样率”工作表中，D2:D32区域单元格的数值应与参考答案一致");
                        scorePoint4.setSolution("同上。");
                        scorePoint4.setTotalScore(2);
                        scorePoint4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4.setWrongInfoTemplet("当前“各省市选票抽样率”工作表中,D列“抽样率”的计算结果有误");
                        result.Add(scorePoint4.getResult());
                        totalScore += scorePoint4.getUserScore();
                        foreach (string item in scorePoint4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Grades the number format of D2:D32 with an inline extractor that runs on
                        // each document. Only cells whose format code qualifies get a key, so the
                        // extracted object lists the passing cells, and a cell with the wrong
                        // format simply has no entry.
                        ScorePoint scorePoint5 = new ScorePoint("2.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The pairs yielded here carry the cell key and its format code as the
                            // value. The keys are reused unchanged as the keys of values.
                            foreach (var item in GetPrs.GetCellsNumberingFormatCode(ref doc, "各省市选票抽样率", new[] { "D2:D32" }))
                            {
                                // Accepts codes that show a percent sign with exactly two
                                // decimals. "0.00%" passes. "0%" fails because it lacks "0.00",
                                // "0.000%" fails because it contains "0.000", and "0.00" fails
                                // because it lacks "%".
                                if (item.Value.ToString().Contains("%") && item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                {
                                    values.Add(item.Key, true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        scorePoint5.setDescription("“各省市选票抽样率”工作表中，D2:D32区域单元格格式应设置为百分比样式，并保留2位小数");
                        scorePoint5.setSolution("同上。");
                        scorePoint5.setTotalScore(0.5);
                        scorePoint5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5.setWrongInfoTemplet("当前“各省市选票抽样率”工作表中,D列“抽样率”的数字格式未设置为百分比并保留2位小数");
                        result.Add(scorePoint5.getResult());
                        totalScore += scorePoint5.getUserScore();
                        foreach (string item in scorePoint5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }



                    try
                    {
                        // Uses Has mode rather than Equal on A1:D32 of 各省市选票抽样率, a block of 4
                        // columns by 32 rows, 128 cells.
                        ScorePoint scorePoint6 = new ScorePoint("3.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "各省市选票抽样率", "A1:D32", CheckPrs.CheckMode.Has));
                        scorePoint6.setDescription("“各省市选票抽样率”工作表中，数据区域A1:D32应套用一种美观的表格格式");
                        scorePoint6.setSolution("步骤1:光标定位在“各省市选票抽样率”工作表的有效数据区域内，按Ctrl+A全选，执行“开始”->“套用表格样式”，任选一种表格样式。");
                        scorePoint6.setTotalScore(0.8);
                        scorePoint6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6.setWrongInfoTemplet("当前“各省市选票抽样率”工作表中数据区域 “A1:D32”未套用一种样式");
                        result.Add(scorePoint6.getResult());
                        totalScore += scorePoint6.getUserScore();
                        foreach (string item in scorePoint6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Grades highlighting in D2:D32 in two ways. It first looks for
                        // conditional formatting rules of three kinds (top 1, bottom 1 and above
                        // average) and compares the fill and font colours of their differential
                        // formats. If that path adds nothing to values, it falls back to reading
                        // the direct fill and font colours of fixed cells. Either path writes keys
                        // among "condition", "backcolor" and "fontcolor".
                        ScorePoint scorePoint9 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The worksheet is looked up by sheet name. A null worksheet skips the
                            // rule path entirely and leaves values empty.
                            Worksheet worksheet = GetWorksheet(ref doc, "各省市选票抽样率");

                            if (worksheet != null)
                            {
                                // Matching is a substring test on the sqref text, so a block whose
                                // references read "D2:D32 F2:F32" also qualifies. Only the first
                                // such block in document order is inspected.
                                ConditionalFormatting conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("D2:D32")).FirstOrDefault();

                                if (conditionalFormatting != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> rules = conditionalFormatting.Elements<ConditionalFormattingRule>();

                                    // A block without rules adds nothing here, which later routes
                                    // grading to the direct-format fallback.
                                    if (rules.Any())
                                    {
                                        // Each variable holds the lowest priority number seen for
                                        // one rule kind, starting at 99. In SpreadsheetML a lower
                                        // priority value is applied first, so the minimum is the
                                        // rule that wins for that kind. For example, two top-1
                                        // rules with priorities 4 and 2 leave priotityTop at 2.
                                        int priotityTop = 99;
                                        int priotityBot = 99;
                                        int priotityAboveAverage = 99;
                                        foreach (var rule in rules)
                                        {
                                            Console.WriteLine(rule.Type.Value);
                                            if (rule.Type != null)
                                            {
                                                // A top-N rule counts as top only when it has no
                                                // Bottom attribute at all and has a rank. If a
                                                // Bottom attribute is present, whatever its value,
                                                // the rule goes on to the next test instead.
                                                if (rule.Type.Value == ConditionalFormatValues.Top10 && rule.Bottom == null && rule.Rank != null)
                                                {
                                                    // Only rank 1 is collected, matching the solution
                                                    // step that changes 10 to 1. A Top10 rule with any
                                                    // other rank falls through, fails the later type
                                                    // tests and is ignored.
                                                    if (rule.Rank.Value == 1)
                                                    {
                                                        // Priority is formatted to text and then parsed. A
                                                        // rule without a Priority attribute yields an empty
                                                        // string, int.Parse throws, and the catch of this
                                                        // point records the message.
                                                        if (int.Parse($"{rule.Priority}") < priotityTop)
                                                        {
                                                            priotityTop = int.Parse($"{rule.Priority}");
                                                        }

                                                        // continue keeps a rule that has already been
                                                        // classified from being tested again below.
                                                        continue;
                                                    }
                                                }
                                            }

                                            if (rule.Type != null)
                                            {
                                                // Bottom-N rules are recognised by a present Bottom
                                                // attribute together with rank 1, and are tracked
                                                // separately in priotityBot.
                                                if (rule.Type.Value == ConditionalFormatValues.Top10 && rule.Bottom != null && rule.Rank != null)
                                                {
                                                    if (rule.Rank.Value == 1)
                                                    {
                                                        if (int.Parse($"{rule.Priority}") < priotityBot)
                                                        {
                                                            priotityBot = int.Parse($"{rule.Priority}");
                                                        }

                                                        continue;
                                                    }
                                                }
                                            }

                                            if (rule.Type != null)
                                            {
                                                // Every rule of type AboveAverage is collected here.
                                                // Its aboveAverage and stdDev attributes are not
                                                // read, so a below-average rule of this type is
                                                // treated the same way.
                                                if (rule.Type.Value == ConditionalFormatValues.AboveAverage && int.Parse($"{rule.Priority}") < priotityAboveAverage)
                                                {
                                                    priotityAboveAverage = int.Parse($"{rule.Priority}");
                                                }
                                            }
                                        }

                                        // Each kind is mapped back to a rule through its winning
                                        // priority, compared as text. A kind never seen keeps 99,
                                        // so its lookup succeeds only if some rule really has
                                        // priority 99. When two rules share a priority, the first
                                        // one in the block is taken.
                                        ConditionalFormattingRule top = rules.Where(c => $"{c.Priority}" == $"{priotityTop}").FirstOrDefault();
                                        ConditionalFormattingRule bot = rules.Where(c => $"{c.Priority}" == $"{priotityBot}").FirstOrDefault();
                                        ConditionalFormattingRule aboveAverage = rules.Where(c => $"{c.Priority}" == $"{priotityAboveAverage}").FirstOrDefault();

                                        // All three kinds must be present. If any is missing,
                                        // nothing is added here and values stays empty, which
                                        // sends grading to the fallback below.
                                        if (aboveAverage != null && bot != null && top != null)
                                        {
                                            values.Add("condition", true);
                                            // FormatId is the dxfId that links a rule to its
                                            // differential format. All three must be set before
                                            // the colours can be compared.
                                            if (top.FormatId != null && bot.FormatId != null && aboveAverage.FormatId != null)
                                            {
                                                int formatId1 = int.Parse($"{top.FormatId}");
                                                int formatId2 = int.Parse($"{bot.FormatId}");
                                                int formatId3 = int.Parse($"{aboveAverage.FormatId}");
                                                // The stylesheet is read from the document being
                                                // graded, because a dxfId points into that same
                                                // workbook's own styles part.
                                                Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                                                // Without a DifferentialFormats list no colour key
                                                // is written, so this path then contributes only
                                                // "condition".
                                                if (stylesheet.DifferentialFormats != null)
                                                {
                                                    // dxfId is a zero-based index into the
                                                    // DifferentialFormats list, so a formatId1 of 0
                                                    // selects the first dxf element. An index past the
                                                    // end makes ElementAt throw, and the catch of this
                                                    // point records it.
                                                    DifferentialFormat differentialFormat1 = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId1);
                                                    DifferentialFormat differentialFormat2 = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId2);
                                                    DifferentialFormat differentialFormat3 = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId3);
                                                    // Each colour signature concatenates the Rgb, Theme
                                                    // and Tint attributes of the first BackgroundColor
                                                    // in that dxf, skipping absent ones. A dxf without a
                                                    // background colour leaves its signature empty.
                                                    string color1 = "";
                                                    string color2 = "";
                                                    string color3 = "";
                                                    // For example, a fill given only as rgb FFFFC7CE
                                                    // yields "FFFFC7CE". A fill given as a theme plus a
                                                    // tint yields the theme number followed by the tint
                                                    // text.
                                                    if (differentialFormat1.Descendants<BackgroundColor>().Any())
                                                    {
                                                        if (differentialFormat1.Descendants<BackgroundColor>().First().Rgb != null)
                                                        {
                                                            color1 += differentialFormat1.Descendants<BackgroundColor>().First().Rgb;
                                                        }

                                                        if (differentialFormat1.Descendants<BackgroundColor>().First().Theme != null)
                                                        {
                                                            color1 += differentialFormat1.Descendants<BackgroundColor>().First().Theme;
                                                        }

                                                        if (differentialFormat1.Descendants<BackgroundColor>().First().Tint != null)
                                                        {
                                                            color1 += differentialFormat1.Descendants<BackgroundColor>().First().Tint;
                                                        }
                                                    }


                                                    if (differentialFormat2.Descendants<BackgroundColor>().Any())
                                                    {
                                                        if (differentialFormat2.Descendants<BackgroundColor>().First().Rgb != null)
                                                        {
                                                            color2 += differentialFormat2.Descendants<BackgroundColor>().First().Rgb;
                                                        }

                                                        if (differentialFormat2.Descendants<BackgroundColor>().First().Theme != null)
                                                        {
                                                            color2 += differentialFormat2.Descendants<BackgroundColor>().First().Theme;
                                                        }

                                                        if (differentialFormat2.Descendants<BackgroundColor>().First().Tint != null)
                                                        {
                                                            color2 += differentialFormat2.Descendants<BackgroundColor>().First().Tint;
                                                        }
                                                    }

                                                    if (differentialFormat3.Descendants<BackgroundColor>().Any())
                                                    {
                                                        if (differentialFormat3.Descendants<BackgroundColor>().First().Rgb != null)
                                                        {
                                                            color3 += differentialFormat3.Descendants<BackgroundColor>().First().Rgb;
                                                        }

                                                        if (differentialFormat3.Descendants<BackgroundColor>().First().Theme != null)
                                                        {
                                                            color3 += differentialFormat3.Descendants<BackgroundColor>().FirstOrDefault().Theme;
                                                        }

                                                        if (differentialFormat3.Descendants<BackgroundColor>().First().Tint != null)
                                                        {
                                                            color3 += differentialFormat3.Descendants<BackgroundColor>().First().Tint;
                                                        }
                                                    }

                                                    Console.WriteLine(color3);
                                                    Console.WriteLine(color2);
                                                    Console.WriteLine(color1);

                                                    // backcolor is true only when the three signatures
                                                    // are pairwise different. Two rules with no
                                                    // background colour both give "" and count as equal,
                                                    // so the key becomes false. Signatures "FFFFC7CE",
                                                    // "FFFFEB9C" and "FFC6EFCE" give true.
                                                    if (color3 == color2 || color3 == color1 || color1 == color2)
                                                    {
                                                        values.Add("backcolor", false);
                                                    }
                                                    else
                                                    {
                                                        values.Add("backcolor", true);
                                                    }

                                                    // Font colour signatures are built the same way,
                                                    // from the Color of the first Font in each dxf. A
                                                    // Font without Color leaves its signature empty.
                                                    string color5 = "";
                                                    string color6 = "";
                                                    string color7 = "";
                                                    if (differentialFormat1.Descendants<Font>().Any())
                                                    {
                                                        Font f1 = differentialFormat1.Descendants<Font>().First();
                                                        if (f1 != null && f1.Color != null)
                                                        {
                                                            if (f1.Color.Rgb != null)
                                                            {
                                                                color5 += f1.Color.Rgb;
                                                            }

                                                            if (f1.Color.Theme != null)
                                                            {
                                                                color5 += f1.Color.Theme;
                                                            }

                                                            if (f1.Color.Tint != null)
                                                            {
                                                                color5 += f1.Color.Tint;
                                                            }
                                                        }
                                                    }

                                                    if (differentialFormat2.Descendants<Font>().Any())
                                                    {
                                                        Font f1 = differentialFormat2.Descendants<Font>().First();
                                                        if (f1 != null && f1.Color != null)
                                                        {
                                                            if (f1.Color.Rgb != null)
                                                            {
                                                                color6 += f1.Color.Rgb;
                                                            }

                                                            if (f1.Color.Theme != null)
                                                            {
                                                                color6 += f1.Color.Theme;
                                                            }

                                                            if (f1.Color.Tint != null)
                                                            {
                                                                color6 += f1.Color.Tint;
                                                            }
                                                        }
                                                    }

                                                    if (differentialFormat3.Descendants<Font>().Any())
                                                    {
                                                        Font f1 = differentialFormat3.Descendants<Font>().First();
                                                        if (f1 != null && f1.Color != null)
                                                        {
                                                            if (f1.Color.Rgb != null)
                                                            {
                                                                color7 += f1.Color.Rgb;
                                                            }

                                                            if (f1.Color.Theme != null)
                                                            {
                                                                color7 += f1.Color.Theme;
                                                            }

                                                            if (f1.Color.Tint != null)
                                                            {
                                                                color7 += f1.Color.Tint;
                                                            }
                                                        }
                                                    }

                                                    // fontcolor follows the same pairwise-distinct rule.
                                                    // For example, if two of the dxfs change only the
                                                    // fill, both give empty font signatures and the key
                                                    // becomes false.
                                                    if (color7 == color6 || color7 == color5 || color5 == color6)
                                                    {
                                                        values.Add("fontcolor", false);
                                                    }
                                                    else
                                                    {
                                                        values.Add("fontcolor", true);
                                                    }

                                                }

                                            }
                                            else
                                            {
                                                values.Add("condition", false);
                                            }
                                        }
                                    }
                                }
                            }


                            // The direct-format fallback runs whenever the rule path added no key,
                            // for example when the sheet has no block for D2:D32 or one of the
                            // three rule kinds is missing. It then judges the colours each cell
                            // actually carries.
                            if (!values.HasValues)
                            {

                                // Holds the font colours of D2:D32 keyed by cell reference, read
                                // below through keys such as "D12".
                                JObject cc = GetPrs.GetCellFontColor(ref doc, "各省市选票抽样率", "D2:D32");
                                JObject cellValue = new JObject();
                                if (worksheet != null)
                                {
                                    // Builds a map from each cell reference in D2:D32 to its fill
                                    // colour text. The default "none" stays for cells with no
                                    // style, no fills list or no RGB foreground colour.
                                    foreach (string reference in GetCellReferences("D2:D32"))
                                    {
                                        string bgcolor = "none";
                                        Cell cell = GetCell(ref worksheet, reference);

                                        if (cell != null && cell.StyleIndex != null)
                                        {
                                            // StyleIndex points into CellFormats, and that entry's
                                            // FillId points into Fills. Both are zero-based
                                            // positions read with ElementAt, so StyleIndex 5 with
                                            // FillId 2 selects the sixth cell format and the third
                                            // fill.
                                            int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                            Console.WriteLine(cellFormatIndex);
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            int formatFillId = int.Parse(stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex).FillId.ToString());
                                            Console.WriteLine(formatFillId);
                                            // A missing Fills list keeps the "none" default for
                                            // that cell.
                                            if (stylesheet.Fills != null)
                                            {
                                                Fill fill = stylesheet.Fills.Elements<Fill>().ElementAt(formatFillId);

                                                if (fill.PatternFill != null)
                                                {
                                                    if (fill.PatternFill.BackgroundColor != null)
                                                    {
                                                        // Only the RGB of the pattern fill's ForegroundColor
                                                        // is recorded, because in a solid pattern fill the
                                                        // visible colour sits in fgColor. A theme-based
                                                        // colour therefore leaves the cell at "none".
                                                        if (fill.PatternFill.ForegroundColor.Rgb != null)
                                                        {
                                                            Console.WriteLine(fill.PatternFill.ForegroundColor.Rgb);
                                                            bgcolor = fill.PatternFill.ForegroundColor.Rgb.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Each reference gets an entry even when its cell is
                                        // missing or unstyled. The fixed-cell lookups below then
                                        // see "none" for such cells.
                                        cellValue.Add(reference, bgcolor);
                                    }
                                }

                                // D12, D15 and D22 must hold three distinct fill texts. When they
                                // do, "condition" is set true; otherwise no key is added.
                                string dd12color = cellValue["D12"].ToString();
                                string dd15color = cellValue["D15"].ToString();
                                string dd22color = cellValue["D22"].ToString();
                                if (dd12color != dd15color && dd15color != dd22color && dd22color != dd12color)
                                {
                                    values.Add("condition", true);
                                    // backcolor also needs D20, D25, D27, D29 and D31 to share
                                    // D12's fill and D30 to share D22's. Any mismatch leaves the
                                    // key absent rather than false.
                                    if (cellValue["D20"].ToString() == dd12color && cellValue["D25"].ToString() == dd12color && cellValue["D27"].ToString() == dd12color && cellValue["D29"].ToString() == dd12color && cellValue["D31"].ToString() == dd12color && cellValue["D30"].ToString() == cellValue["D22"].ToString())
                                    {
                                        values.Add("backcolor", true);
                                    }
                                }

                                // Font colours get the same test on the same cells, with D30
                                // matched to D22. Only a full pass adds "fontcolor".
                                string ff12color = cc["D12"].ToString();
                                string ff15color = cc["D15"].ToString();
                                string ff22color = cc["D22"].ToString();
                                if (ff12color != ff15color && ff15color != ff22color && ff22color != ff12color && cc["D20"].ToString() == ff12color && cc["D25"].ToString() == ff12color && cc["D27"].ToString() == ff12color && cc["D29"].ToString() == ff12color && cc["D31"].ToString() == ff12color && cc["D30"].ToString() == ff22color)
                                {
                                    values.Add("fontcolor", true);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        scorePoint9.setDescription("“各省市选票抽样率”工作表中，应以三种不同的字体颜色和单元格底纹在“抽样率”列分别标记出最高值、最低值和高于平均抽样率值的单元格");
                        scorePoint9.setSolution("步骤1:选中D列，执行“开始”->“条件格式”->“项目选取规则”->“值最大的10项”，将“10”修改为“1”，单击“确定”按钮。步骤2:执行“开始”->“条件格式”->“项目选取规则”->“值最小的10项”，将“10”修改为“1”，设置为“黄填充色深黄色文本”，单击“确定”按钮。步骤3:执行“开始”->“条件格式”->“项目选取规则”->“高于平均值”，设置为“绿填充色深绿色文本”，单击“确定”按钮。步骤4:执行“开始”->“条件格式”->“管理规则”，选中“前1个”规则，连续单击两次“上移”按钮，单击“确定”按钮。");
                        scorePoint9.setTotalScore(2);
                        scorePoint9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint9.setWrongInfoTemplet("当前“各省市选票抽样率”工作表中，未以三种不同的字体颜色和单元格底纹在“抽样率”列分别标记出最高值、最低值和高于平均抽样率值的单元格");
                        result.Add(scorePoint9.getResult());
                        totalScore += scorePoint9.getUserScore();
                        foreach (string item in scorePoint9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Takes the values of B3:B66 (64 cells) but keeps only cells that also
                        // appear in the formula map, so a name typed as plain text drops out. For
                        // example, if B5 holds text without a formula, the user object lacks B5
                        // while the answer's object has it.
                        ScorePoint scorePoint10 = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "候选人得票情况", "B3:B66", true);
                            // Used only as a set of keys for the filter below; the formula texts
                            // themselves are never compared.
                            JObject cellFormula = GetPrs.GetCellFormula(ref doc, "候选人得票情况", "B3:B66");
                            foreach (var item in cellValue)
                            {
                                if (cellFormula[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        scorePoint10.setDescription("“候选人得票情况”工作表中，应在B3:B66区域使用公式填写候选人姓名，且单元格的数值与参考答案一致");
                        scorePoint10.setSolution(
                         "步骤1:在“候选人得票情况”工作表的B3单元格中输入“=VLOOKUP(A3,候选人编号!$A$2:$B$65,2,0)”，使用填充柄进行填充，并选择“不带格式填充”。");
                        scorePoint10.setTotalScore(1.5);
                        scorePoint10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint10.setWrongInfoTemplet("当前“候选人得票情况”工作表中，B列“姓名”未使用公式或填入的结果有误");
                        result.Add(scorePoint10.getResult());
                        totalScore += scorePoint10.getUserScore();
                        foreach (string item in scorePoint10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares C3:AG4 in Equal mode: 31 columns (C is column 3, AG is column
                        // 33) by 2 rows, 62 cells.
                        ScorePoint scorePoint12 = new ScorePoint("4.3.1", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票情况", "C3:AG4", CheckPrs.CheckMode.Equal));
                        scorePoint12.setDescription("“候选人得票情况”工作表中，C3:AG66区域单元格的数值应与参考答案一致");
                        scorePoint12.setSolution(
                        "步骤1:新建一个新的工作表，例如Sheet1，光标定位在Sheet1工作表A1单元格中，执行“数据”->“合并计算”，分别在“引用位置”中将“第一阶段结果”、“第二阶段结果”和“第三阶段结果”中的数据引用进来，并分别单击“添加”按钮，勾选“首行”和“最左列”，单击“确定”按钮。步骤2:在行号2上右击，选择“插入”，插入新的一行。可以确认第一行的代码和“省市代码”中的代码顺序是一致的，在“省市代码”中选中B2:B32并右击选择“复制”，在Sheet1中B2单元格中右击选择“粘贴选项”->“转置”。步骤3:在“候选人得票情况”工作表中的C3单元格中输入“=INDEX(Sheet1!$B$3:$AF$66, MATCH($A3, Sheet1!$A$3:$A$66,0),MATCH(C$2,Sheet1!$B$2:$AF$2,0))”，拖动填充柄填充至AG，使用填充柄向下填充。");
                        scorePoint12.setTotalScore(2);
                        scorePoint12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint12.setWrongInfoTemplet("当前“候选人得票情况”工作表中，各候选人在每个省市的得票情况统计结果，存在错误");
                        result.Add(scorePoint12.getResult());
                        totalScore += scorePoint12.getUserScore();
                        foreach (string item in scorePoint12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception s)
                    {
                        wrongInfo.Add("评分点4.2异常(" + s.Message + ")");
                    }


                    try
                    {
                        // Compares AH3:AH21, 19 cells of column AH, in Equal mode.
                        ScorePoint scorePoint13 = new ScorePoint("4.3.2", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票情况", "AH3:AH21", CheckPrs.CheckMode.Equal));
                        scorePoint13.setDescription("“候选人得票情况”工作表中，AH3:AH66区域单元格的数值应与参考答案一致");
                        scorePoint13.setSolution("步骤1:在AH3工作表中输入“=SUM(C3:AG3)”，使用填充柄往下填充。");
                        scorePoint13.setTotalScore(1);
                        scorePoint13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint13.setWrongInfoTemplet("当前“候选人得票情况”工作表中，AH列各候选人总票数的计算结果错误");
                        result.Add(scorePoint13.getResult());
                        totalScore += scorePoint13.getUserScore();
                        foreach (string item in scorePoint13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }


                    try
                    {
                        // A one-cell range, so only the header text of AI1 is compared.
                        ScorePoint scorePoint14 = new ScorePoint("4.4.1", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票情况", "AI1:AI1", CheckPrs.CheckMode.Equal));
                        scorePoint14.setDescription("“候选人得票情况”工作表中，AI1单元格中的文本内容应为排名");
                        scorePoint14.setSolution("步骤6:在AI3单元格中输入“=RANK(AH3, $AH$3:$AH$66)”，使用填充柄往下进行填充。选中AH列，执行“开始”->“格式刷”，并单击AI列，完成格式的复制。在AI1单元格中输入“排名”。");
                        scorePoint14.setTotalScore(0.2);
                        scorePoint14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint14.setWrongInfoTemplet("当前“候选人得票情况”工作表中，AI1单元格中的内容未设置为“排名”");
                        result.Add(scorePoint14.getResult());
                        totalScore += scorePoint14.getUserScore();
                        foreach (string item in scorePoint14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Grades the rank column AI3:AI11 (9 cells). Values are kept only for
                        // cells that carry a formula, so typed-in ranks drop out. Formulas are
                        // read from the sheet XML directly, so cells that belong to a shared
                        // formula count as well as cells with their own formula text.
                        ScorePoint scorePoint15 = new ScorePoint("4.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // This call supplies the values that end up in values. The formula map
                            // built below only filters its keys.
                            JObject cellValue = GetPrs.GetCellContent(ref doc, "候选人得票情况", "AI3:AI11", 0);
                            Worksheet worksheet = GetWorksheet(ref doc, "候选人得票情况");
                            JObject cellFormula = new JObject();


                            if (worksheet != null)
                            {
                                string formulaValue = "";
                                // In SpreadsheetML a shared formula stores its text only in its
                                // first cell; the other cells carry an empty f element of type
                                // shared. GetSharedFormula supplies the stored texts keyed by
                                // range, so they can be matched to those cells.
                                JObject shareFormula = GetSharedFormula(ref worksheet, "AI3:AI11");
                                foreach (string reference in GetLongReferences("AI3:AI11"))
                                {
                                    Cell cell = GetCell(ref worksheet, reference);
                                    if (cell != null && cell.CellFormula != null)
                                    {
                                        CellFormula cellFormulaHere = cell.CellFormula;
                                        // A non-empty Text means the cell holds its own formula
                                        // text, as a master cell or an unshared formula does.
                                        if (cellFormulaHere.Text != "")
                                        {
                                            formulaValue = cellFormulaHere.Text;
                                        }
                                        else if (cellFormulaHere.FormulaType != null && cellFormulaHere.FormulaType == CellFormulaValues.Shared)
                                        {
                                            foreach (var item in shareFormula)
                                            {
                                                string keyHere = item.Key;
                                                string alphaA = keyHere.Split(':').First().Substring(0, 1);
                                                // Row bounds come from the key text after its first
                                                // two characters. For key "AI3:AI11", numheerA is
                                                // "3" and numheerB is "11". For reference "AI7",
                                                // numHere is "7", which falls inside that range.
                                                string numheerA = keyHere.Split(':').First().Substring(2);
                                                string numheerB = keyHere.Split(':').Last().Substring(2);
                                                string alphaC = reference.Substring(0, 2);
                                                string numHere = reference.Substring(2);
                                                if (alphaC.Equals(alphaA) && int.Parse(numHere) >= int.Parse(numheerA) && int.Parse(numHere) <= int.Parse(numheerB))
                                                {
                                                    formulaValue = item.Value.ToString();
                                                    foreach (string refer in GetCellReferenceOfFormula(formulaValue))
                                                    {
                                                        string refer1 = refer.Replace(refer.Substring(1), reference.Substring(1));
                                                        formulaValue = formulaValue.Replace(refer, refer1);
                                                    }

                                                    break;
                                                }
                                            }
                                        }
                                        // An entry is added for each cell that has a CellFormula
                                        // element, whatever text formulaValue holds. Only the
                                        // presence of the key matters to the filter below.
                                        cellFormula.Add(reference, formulaValue);
                                    }
                                }
                            }

                            // Copies each content value whose cell has a formula entry. Cells
                            // without one are left out of values entirely.
                            foreach (var item in cellValue)
                            {
                                if (cellFormula[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }
                            , CheckPrs.CheckMode.Equal));
                        scorePoint15.setDescription("“候选人得票情况”工作表中，应在AI3:AI66区域使用公式计算各候选人的总票数排名，且单元格的数值应与参考答案一致");
                        scorePoint15.setSolution("步骤6:在AI3单元格中输入“=RANK(AH3, $AH$3:$AH$66)”，使用填充柄往下进行填充。选中AH列，执行“开始”->“格式刷”，并单击AI列，完成格式的复制。在AI1单元格中输入“排名”。");
                        scorePoint15.setTotalScore(1.5);
                        scorePoint15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint15.setWrongInfoTemplet("当前“候选人得票情况”工作表中，AI3:AI66区域未使用公式计算或计算结果错误");
                        result.Add(scorePoint15.getResult());
                        totalScore += scorePoint15.getUserScore();
                        foreach (string item in scorePoint15.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Compares the frozen-pane setup of 候选人得票情况. The solution freezes at C3,
                        // which keeps rows 1–2 and columns A–B in place.
                        ScorePoint scorePoint16 = new ScorePoint("4.5.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "候选人得票情况", CheckPrs.CheckMode.Equal));
                        scorePoint16.setDescription("“候选人得票情况”工作表中，应锁定工作表的前两行和前两列");
                        scorePoint16.setSolution("步骤7:将光标定位到C3单元格中，执行“视图”->“冻结窗格”->“冻结拆分窗格”。");
                        scorePoint16.setTotalScore(1);
                        scorePoint16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint16.setWrongInfoTemplet("当前“候选人得票情况”工作表中，工作表的前两行和前两列未锁定");
                        result.Add(scorePoint16.getResult());
                        totalScore += scorePoint16.getUserScore();
                        foreach (string item in scorePoint16.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Checks in Equal mode that a sheet named 候选人得票率 exists. The later points
                        // on this sheet look it up by the same name.
                        ScorePoint scorePoint17 = new ScorePoint("5.1", CheckPrs.CheckSheetName(ref user_doc, ref answer_doc, "候选人得票率", CheckPrs.CheckMode.Equal));
                        scorePoint17.setDescription("“Excel.xlsx”中，应存在新工作表“候选人得票率”");
                        scorePoint17.setSolution(
                        "步骤1:在“候选人得票情况”工作表标签上右击选择“移动或复制”，选择“(移至最后)”，勾选“建立副本”，单击“确定”按钮。步骤2:在“候选人得票情况(2)”工作表标签上右击选择“重命名”，命名为“候选人得票率”，按回车键。步骤3:在C1单元格中，将“情况”修改为“率”，按回车键。");
                        scorePoint17.setTotalScore(1);
                        scorePoint17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint17.setWrongInfoTemplet("当前未创建“候选人得票情况”的副本，或者新创建副本的表名“候选人得票情况 (2)”未修改为“候选人得票率”。");
                        result.Add(scorePoint17.getResult());
                        totalScore += scorePoint17.getUserScore();
                        foreach (string item in scorePoint17.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares only the text of C1.
                        ScorePoint scorePoint18 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "候选人得票率", "C1", CheckPrs.CheckMode.Equal, true));
                        scorePoint18.setDescription("“候选人得票率”工作表中，表头文字“候选人在各地区的得票情况”应更改为“候选人在各地区的得票率”");
                        scorePoint18.setSolution(
                        "步骤1:在“候选人得票情况”工作表标签上右击选择“移动或复制”，选择“(移至最后)”，勾选“建立副本”，单击“确定”按钮。步骤2:在“候选人得票情况(2)”工作表标签上右击选择“重命名”，命名为“候选人得票率”，按回车键。步骤3:在C1单元格中，将“情况”修改为“率”，按回车键。");
                        scorePoint18.setTotalScore(0.5);
                        scorePoint18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint18.setWrongInfoTemplet("当前“候选人得票率”的表头文字未修改为“候选人在各地区的得票率”");
                        result.Add(scorePoint18.getResult());
                        totalScore += scorePoint18.getUserScore();
                        foreach (string item in scorePoint18.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Compares the full block C3:AG66: 31 columns by 64 rows, 1984 cells.
                        ScorePoint scorePoint19 = new ScorePoint("6.1.1", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "C3:AG66", CheckPrs.CheckMode.Equal));
                        scorePoint19.setDescription("“候选人得票率”工作表中，C3:AG66区域单元格的数值应与参考答案一致 ");
                        scorePoint19.setSolution("步骤1:选中C3:AG66区域按delete键删除数据，在C3单元格中输入“=候选人得票情况!C3/INDEX(各省市选票抽样率!$C$2:$C$32,MATCH(C$2,各省市选票抽样率!$A$2:$A$32,0))”，拖动填充柄往右填充至AG3单元格，并双击填充柄向下进行填充。");
                        scorePoint19.setTotalScore(2);
                        scorePoint19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint19.setWrongInfoTemplet("当前“候选人得票率”工作表中，各候选人在不同地区的得票率的计算结果错误");
                        result.Add(scorePoint19.getResult());
                        totalScore += scorePoint19.getUserScore();
                        foreach (string item in scorePoint19.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Grades the number format of C3:AG4 (62 cells). It resolves each cell's
                        // format code from the stylesheet and keeps only cells whose code shows a
                        // percentage with two decimals.
                        ScorePoint scorePoint20 = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet worksheet = GetWorksheet(ref doc, "候选人得票率");
                            JObject rate = new JObject();
                            if (worksheet != null)
                            {
                                foreach (string reference in GetLongReferences("C3:AG4"))
                                {
                                    Cell cell = GetCell(ref worksheet, reference);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                        // StyleIndex selects a CellFormats entry. Its
                                        // NumberFormatId is first looked up among the custom
                                        // NumberingFormats, and ids not found there go to
                                        // SharedStrings.GetFormatCode. The id is kept as text
                                        // because both lookups compare or pass it as a string.
                                        string numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex).NumberFormatId.ToString();

                                        if (stylesheet.NumberingFormats != null)
                                        {
                                            NumberingFormat numberingFormat = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId).FirstOrDefault();

                                            if (numberingFormat != null)
                                            {
                                                string formatCode = numberingFormat.FormatCode.ToString();

                                                // Multi-section codes keep the first and the last
                                                // section, each trimmed of trailing spaces, ')',
                                                // '_', '\' and ';', and then joined. For example
                                                // "0.00%_);(0.00%)" becomes "0.00%" plus "(0.00%",
                                                // giving "0.00%(0.00%", which still passes the
                                                // filter.
                                                if (formatCode.Split(';').Length > 1)
                                                {
                                                    formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray()) + formatCode.Split(';').Last().TrimEnd(" )_\\;".ToArray());
                                                }
                                                else
                                                {
                                                    // A single-section code is only trimmed, so
                                                    // "0.00%_)" becomes "0.00%".
                                                    formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                                }

                                                rate.Add(reference, formatCode);

                                            }
                                            else
                                            {
                                                // When the id has no custom entry, the code comes
                                                // from GetFormatCode and only its first section is
                                                // kept. The same happens when the stylesheet has no
                                                // custom list at all.
                                                SharedStrings sharedStrings = new SharedStrings();
                                                string formatCode = sharedStrings.GetFormatCode(numFmtId);
                                                formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                                rate.Add(reference, formatCode);
                                            }
                                        }
                                        else
                                        {
                                            SharedStrings sharedStrings = new SharedStrings();
                                            string formatCode = sharedStrings.GetFormatCode(numFmtId);
                                            formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                            rate.Add(reference, formatCode);
                                        }
                                    }
                                }

                                // Only passing cells get a key, so a cell formatted "0.0%" or left
                                // at General is simply absent from values.
                                foreach (var item in rate)
                                {
                                    if (item.Value.ToString().Contains("%") && item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }
                        }
            , CheckPrs.CheckMode.Equal));
                        scorePoint20.setDescription("“候选人得票率”工作表中，C3:AG66区域单元格格式应为百分比样式，并保留两位小数 ");
                        scorePoint20.setSolution("步骤1:选中C3:AG66区域按delete键删除数据，在C3单元格中输入“=候选人得票情况!C3/INDEX(各省市选票抽样率!$C$2:$C$32,MATCH(C$2,各省市选票抽样率!$A$2:$A$32,0))”，拖动填充柄往右填充至AG3单元格，并双击填充柄向下进行填充。");
                        scorePoint20.setTotalScore(0.5);
                        scorePoint20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint20.setWrongInfoTemplet("当前“候选人得票率”工作表中，C3:AG66单元格的数字格式未设置为百分比样式，并保留两位小数");
                        result.Add(scorePoint20.getResult());
                        totalScore += scorePoint20.getUserScore();
                        foreach (string item in scorePoint20.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares only the header cell AH1.
                        ScorePoint scorePoint21 = new ScorePoint("6.2.1", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "AH1", CheckPrs.CheckMode.Equal));
                        scorePoint21.setDescription("“候选人得票率”工作表中，列标题“总票数”应修改为“总得票率”");
                        scorePoint21.setSolution(
                        "步骤1:在列号AH上右击选择“设置单元格格式”，设置为百分比，保留两位小数，单击“确定”按钮。在AH1单元格中将内容修改为“总得票率”。");
                        scorePoint21.setTotalScore(0.5);
                        scorePoint21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint21.setWrongInfoTemplet("当前“候选人得票率”工作表中，AH1单元格内容未修改为“总得票率”");
                        result.Add(scorePoint21.getResult());
                        totalScore += scorePoint21.getUserScore();
                        foreach (string item in scorePoint21.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the 64 values of AH3:AH66.
                        ScorePoint scorePoint22 = new ScorePoint("6.2.2", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "AH3:AH66", CheckPrs.CheckMode.Equal));
                        scorePoint22.setDescription("“候选人得票率”工作表中，AH3:AH66区域单元格的数值应与参考答案一致");
                        scorePoint22.setSolution(
                      "步骤1:在列号AH上右击选择“设置单元格格式”，设置为百分比，保留两位小数，单击“确定”按钮。在AH1单元格中将内容修改为“总得票率”。");
                        scorePoint22.setTotalScore(1.5);
                        scorePoint22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint22.setWrongInfoTemplet("当前“候选人得票率”工作表中，AH列单元格数值与参考答案不一致");
                        result.Add(scorePoint22.getResult());
                        totalScore += scorePoint22.getUserScore();
                        foreach (string item in scorePoint22.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Same format extraction as in point 6.1.2, applied to the 64 cells
                        // AH3:AH66.
                        ScorePoint scorePoint23 = new ScorePoint("6.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet worksheet = GetWorksheet(ref doc, "候选人得票率");
                            JObject rate = new JObject();
                            if (worksheet != null)
                            {
                                foreach (string reference in GetLongReferences("AH3:AH66"))
                                {
                                    Cell cell = GetCell(ref worksheet, reference);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        int cellFormatIndex = int.Parse(cell.StyleIndex.ToString());
                                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                        string numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatIndex).NumberFormatId.ToString();

                                        if (stylesheet.NumberingFormats != null)
                                        {
                                            NumberingFormat numberingFormat = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId).FirstOrDefault();

                                            if (numberingFormat != null)
                                            {
                                                string formatCode = numberingFormat.FormatCode.ToString();

                                                if (formatCode.Split(';').Length > 1)
                                                {
                                                    formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray()) + formatCode.Split(';').Last().TrimEnd(" )_\\;".ToArray());
                                                }
                                                else
                                                {
                                                    formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                                }

                                                rate.Add(reference, formatCode);

                                            }
                                            else
                                            {
                                                SharedStrings sharedStrings = new SharedStrings();
                                                string formatCode = sharedStrings.GetFormatCode(numFmtId);
                                                formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                                rate.Add(reference, formatCode);
                                            }
                                        }
                                        else
                                        {
                                            SharedStrings sharedStrings = new SharedStrings();
                                            string formatCode = sharedStrings.GetFormatCode(numFmtId);
                                            formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                            rate.Add(reference, formatCode);
                                        }
                                    }
                                }

                                foreach (var item in rate)
                                {
                                    if (item.Value.ToString().Contains("%") && item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }
                        }
            , CheckPrs.CheckMode.Equal));
                        scorePoint23.setDescription("“候选人得票率”工作表中，AH3:AH66区域单元格应为百分比样式，并保留两位小数");
                        scorePoint23.setSolution("步骤1:选中C3:AG66区域按delete键删除数据，在C3单元格中输入“=候选人得票情况!C3/INDEX(各省市选票抽样率!$C$2:$C$32,MATCH(C$2,各省市选票抽样率!$A$2:$A$32,0))”，拖动填充柄往右填充至AG3单元格，并双击填充柄向下进行填充。");
                        scorePoint23.setTotalScore(0.5);
                        scorePoint23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint23.setWrongInfoTemplet("当前“候选人得票率”工作表中，AH3:AH66单元格的数字格式未设置为百分比样式，并保留两位小数");
                        result.Add(scorePoint23.getResult());
                        totalScore += scorePoint23.getUserScore();
                        foreach (string item in scorePoint23.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares only the header cell AI1.
                        ScorePoint scorePoint24 = new ScorePoint("6.3.1", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "AI1", CheckPrs.CheckMode.Equal));
                        scorePoint24.setDescription("“候选人得票率”工作表中，列标题“排名”应修改为“得票率最高的地区”");
                        scorePoint24.setSolution(
                       "步骤1:将AI1单元格的内容修改为“得票率最高的地区”。在AI3单元格中输入“=INDEX($C$2:$AG$2,MATCH(MAX(C3:AG3),C3:AG3,0))”，并双击填充柄进行填充。");
                        scorePoint24.setTotalScore(0.5);
                        scorePoint24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint24.setWrongInfoTemplet("当前“候选人得票率”工作表中，AI1单元格内容未修改为“得票率最高的地区”。");
                        result.Add(scorePoint24.getResult());
                        totalScore += scorePoint24.getUserScore();
                        foreach (string item in scorePoint24.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the 64 values of AI3:AI66. The solution fills them with
                        // INDEX/MATCH over the row 2 headers.
                        ScorePoint scorePoint25 = new ScorePoint("6.3.2", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "候选人得票率", "AI3:AI66", CheckPrs.CheckMode.Equal));
                        scorePoint25.setDescription("“候选人得票率”工作表中，AI3:AI66区域单元格的数值应与参考答案一致");
                        scorePoint25.setSolution("步骤1:将AI1单元格的内容修改为“得票率最高的地区”。在AI3单元格中输入“=INDEX($C$2:$AG$2,MATCH(MAX(C3:AG3),C3:AG3,0))”，并双击填充柄进行填充。");
                        scorePoint25.setTotalScore(1.5);
                        scorePoint25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint25.setWrongInfoTemplet("当前“候选人得票率”工作表中，AI3:AI66单元格的内容未计算正确。");
                        result.Add(scorePoint25.getResult());
                        totalScore += scorePoint25.getUserScore();
                        foreach (string item in scorePoint25.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Accepted spellings of the rule formula. RANK without a third argument
                        // ranks in descending order, as an explicit 0 does. For whole-number
                        // ranks, "<3" and "<=2" select the same cells, so the four strings state
                        // one condition.
                        List<string> formats = new List<string>
                        {
                          "RANK(C3,$C$3:$AG$3)<3",
                          "RANK(C3,$C$3:$AG$3,0)<=2",
                          "RANK(C3,$C$3:$AG$3)<=2",
                          "RANK(C3,$C$3:$AG$3,0)<3"
                        };
                        // Checks C3:AG66 of 候选人得票率 in Has mode against the accepted formulas. The
                        // four trailing booleans are passed through as they stand.
                        ScorePoint scorePoint26 = new ScorePoint("6.4.1", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "候选人得票率", "C3:AG66", CheckPrs.CheckMode.Has, formats, false, false, false, true));
                        scorePoint26.setDescription("“候选人得票率”工作表中，每个候选人得票率最高的两个地区的单元格应使用标准黄色字体、标准红色背景色填充");
                        scorePoint26.setSolution(
                       "步骤1:选中C3:AG3，执行“开始”->“条件格式”->“新建规则”，选择“使用公式确定要设置格式的单元格”，公式为“=RANK(C3,$C3:$AG3)<3”，单击“格式”按钮，设置字体为标准黄色，填充色为标准红色，连续两次单击“确定”按钮，双击填充柄向下进行填充。");
                        scorePoint26.setTotalScore(1);
                        scorePoint26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint26.setWrongInfoTemplet("当前“候选人得票率”工作表中，未设置条件格式，或者满足条件的单元格未设置为“标准黄色字体、标准红色背景色填充”。");
                        result.Add(scorePoint26.getResult());
                        totalScore += scorePoint26.getUserScore();
                        foreach (string item in scorePoint26.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Extracts facts about the first chart: a "Type" object, plus the category
                        // and value reference formulas of the first bar series in the first chart
                        // part.
                        ScorePoint scorePoint27 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Asks GetChartType for chart 1 on this sheet and stores the returned
                            // object whole under "Type".
                            JObject type = GetPrs.GetChartType(ref doc, "候选人得票率", 1);
                            values.Add("Type", type);
                            Worksheet worksheet = GetWorksheet(ref doc, "候选人得票率");
                            // Each nesting level guards one possibly missing piece: drawing part,
                            // chart part, chart, plot area, bar chart, series and data elements. A
                            // sheet without a chart still gets "Type" but no "cate" or "val".
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                            {
                                // Only the first chart part is read for the series formulas.
                                var chartSpace = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                if (chartSpace != null && chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                {
                                    var chart = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                    if (chart.PlotArea != null)
                                    {
                                        var plotArea = chart.PlotArea;
                                        if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().Any())
                                        {
                                            var activePlotArea = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().FirstOrDefault();
                                            if (activePlotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().Any())
                                            {
                                                // Only the first series is read, which fits a chart
                                                // built from one name column and one value column.
                                                var barChartSeries = activePlotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().FirstOrDefault();
                                                if (barChartSeries.Elements<DocumentFormat.OpenXml.Drawing.Charts.CategoryAxisData>().Any() && barChartSeries.Elements<DocumentFormat.OpenXml.Drawing.Charts.Values>().Any())
                                                {
                                                    var categoryAxisData = barChartSeries.Elements<DocumentFormat.OpenXml.Drawing.Charts.CategoryAxisData>().First();
                                                    var chartValues = barChartSeries.Elements<DocumentFormat.OpenXml.Drawing.Charts.Values>().First();
                                                    if (categoryAxisData != null && chartValues != null)
                                                    {
                                                        // Only string-referenced categories and
                                                        // number-referenced values are read. The formula
                                                        // text is stored unchanged for comparison.
                                                        if (categoryAxisData.StringReference != null && categoryAxisData.StringReference.Formula != null)
                                                        {
                                                            values.Add("cate", categoryAxisData.StringReference.Formula.InnerText);
                                                        }

                                                        if (chartValues.NumberReference != null && chartValues.NumberReference.Formula != null)
                                                        {
                                                            values.Add("val", chartValues.NumberReference.Formula.InnerText);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
            , CheckPrs.CheckMode.Equal));
                        scorePoint27.setDescription("“候选人得票率”工作表中，应存在一个以候选人“姓名”和“总得票率”为数据源的簇状柱形图");
                        scorePoint27.setSolution(
                       "步骤1:选中B3:B66，按住ctrl的同时选中AH3:AH66执行“插入”->“柱形图”->“簇状柱形图”。步骤2:在图表中单击选中“系列1”，执行“设计”->“选择数据”->“编辑”，“系列名称”单击选中AH1单元格，连续两次单击“确定”按钮。步骤3:单击柱形图，执行“布局”->“数据标签”->“数据标签外”，关闭对话框。拖动图表边框适当放大。步骤4:保存并关闭文档。");
                        scorePoint27.setTotalScore(2);
                        scorePoint27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint27.setWrongInfoTemplet("当前“候选人得票率”工作表中未插入图表，或者插入的图表的类型不是“簇状柱形图”");
                        result.Add(scorePoint27.getResult());
                        totalScore += scorePoint27.getUserScore();
                        foreach (string item in scorePoint27.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Uses Between mode on chart 1, with the bounds 0, 66, 0 and 35 passed as
                        // they stand.
                        ScorePoint scorePoint28 = new ScorePoint("7.2", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "候选人得票率", 1, CheckPrs.CheckMode.Between, 0, 66, 0, 35));
                        scorePoint28.setDescription("“候选人得票率”工作表中，簇状柱形图应置于所有数据区域下方");
                        scorePoint28.setSolution(
                       "步骤1:选中B3:B66，按住ctrl的同时选中AH3:AH66执行“插入”->“柱形图”->“簇状柱形图”。步骤2:在图表中单击选中“系列1”，执行“设计”->“选择数据”->“编辑”，“系列名称”单击选中AH1单元格，连续两次单击“确定”按钮。步骤3:单击柱形图，执行“布局”->“数据标签”->“数据标签外”，关闭对话框。拖动图表边框适当放大。步骤4:保存并关闭文档。");
                        scorePoint28.setTotalScore(0.5);
                        scorePoint28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint28.setWrongInfoTemplet("当前“候选人得票率”工作表中未插入图表，或者插入的图表位置不在所有数据区域下方");
                        result.Add(scorePoint28.getResult());
                        totalScore += scorePoint28.getUserScore();
                        foreach (string item in scorePoint28.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Compares the series name text of the chart on 候选人得票率. The solution sets
                        // this name from AH1.
                        ScorePoint scorePoint29 = new ScorePoint("7.3", CheckPrs.CheckChartSeriesText(ref user_doc, ref answer_doc, "候选人得票率", CheckPrs.CheckMode.Equal));
                        scorePoint29.setDescription("“候选人得票率”工作表中，簇状柱形图的数据系列名称应为“总得票率”");
                        scorePoint29.setSolution("同上。");
                        scorePoint29.setTotalScore(0.5);
                        scorePoint29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint29.setWrongInfoTemplet("当前“候选人得票率”工作表中未插入图表，或者插入的图表的数据系列名称不是“总得票率”");
                        result.Add(scorePoint29.getResult());
                        totalScore += scorePoint29.getUserScore();
                        foreach (string item in scorePoint29.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Checks the data labels of chart 1 in Equal mode, with the boolean flags
                        // passed as they stand.
                        ScorePoint scorePoint30 = new ScorePoint("7.4", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "候选人得票率", 1, true, false, true, true, true, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                        scorePoint30.setDescription("“候选人得票率”工作表中，簇状柱形图的数据标签应仅包含值，并显示在柱状图上方");
                        scorePoint30.setSolution("同上。");
                        scorePoint30.setTotalScore(0.5);
                        scorePoint30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint30.setWrongInfoTemplet("当前“候选人得票率”工作表中未插入图表，或者插入的图表的数据标签未设置为数据标签仅包含值，或未显示在柱状图上方");
                        result.Add(scorePoint30.getResult());
                        totalScore += scorePoint30.getUserScore();
                        foreach (string item in scorePoint30.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常(" + e.Message + ")");
                    }


                    // The answer document is closed and released once all points have run.
                    // Exceptions inside the points were caught, so a graded run reaches this line.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // The user document is closed here whether or not the answer file opened, so a
                // failed answer file still releases the user file.
                user_doc.Close();
                user_doc = null;

            }

            // "data" is added only if at least one point reached result.Add.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // "OpenDocErrors" and "WrongInfo" appear only when non-empty, so a clean run's report
            // has neither key.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count equals the number of entries in result. It is 27 when every point reaches
            // result.Add and fewer when a point throws before that line; for example, one point
            // failing in its check call gives 26.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score and Style are always written, so even a run in which no file opened reports a
            // Score of 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// Extractor for point 1.1 that ignores the doc argument. Its value comes only from the
        /// openDocErrors field, so it means something only after both OpenDoc loops have run, as
        /// they have by the time point 1.1 is built.
        /// </summary>
        private void CheckFileOpened(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Any entry from either file gives false, and an empty list gives true.
            if (openDocErrors.Any())
            {
                values.Add("File", false);
            }
            else
            {
                values.Add("File", true);
            }
        }
    }
}
