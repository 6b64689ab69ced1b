/*
 * Grades a two-workbook spreadsheet exercise by comparing conditional formatting in a submitted
 * workbook with an answer workbook, and returns a JSON report. Check opens each user workbook
 * first, and opens its answer counterpart only if that succeeded. It then runs that pair's score
 * points and closes both documents before moving to the next pair. Each score point is built from
 * a CheckPrs comparison and given a description, a maximum score and an error template. Its
 * result, earned score and wrong-info lines go into shared instance fields. Two points use an
 * inline delegate that reads the winning conditional formatting rule on a range, and the
 * differential format it points to, into a flat JObject of keys.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Excel.Questions
{
    class question_149816
    {
        /// <summary>
        /// Running sum of getUserScore() over every score point that completed; with all three
        /// points fully earned it reaches 30 + 35 + 35 = 100. Like the JSON fields below, it is
        /// never reset, so a second Check on the same instance would add on top of the first run.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Report object returned by Check. JObject.Add throws when a key already exists, so a
        /// second Check on one instance would throw when it adds "Score" again.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point that ran without throwing, in the order 1.1, 1.2, 2.1; stored
        /// under "data" only when non-empty.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Messages yielded by Common.OpenDoc for every open attempt, user and answer files alike.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-info lines from the score points, plus one line for each score point that threw,
        /// with the exception message in parentheses.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// The user and answer names are the same; the two files differ only by the folder passed
        /// with them to Common.OpenDoc (user_file_path versus answer_file_path).
        /// </summary>
        const string user_file1 = "Excel1.xlsx";
        const string answer_file1 = "Excel1.xlsx";

        /// <summary>
        /// These hold open documents only while the first block runs: they are passed by ref to
        /// OpenDoc and CheckPrs, then closed and set back to null before Check moves on.
        /// </summary>
        SpreadsheetDocument user_doc1, answer_doc1;

        /// <summary>
        /// Second workbook pair, opened only after the first pair has been closed.
        /// </summary>
        const string user_file2 = "Excel2.xlsx";
        const string answer_file2 = "Excel2.xlsx";

        SpreadsheetDocument user_doc2, answer_doc2;

        /// <summary>
        /// Returns a fixed status string; it reads no state and does not depend on Check having
        /// run.
        /// </summary>
        public string Availability()
        {

            return "available";
        }

        /// <summary>
        /// Runs both workbook pairs in sequence and returns the report. A user file that fails to
        /// open means its answer file is never opened. Such a pair contributes only open errors and
        /// no score point entries.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 打开文档OpenDoc
            // OpenDoc reports problems as strings and sets user_doc1 through the ref parameter;
            // the null check that follows, not an exception, decides whether grading continues.
            foreach (string error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1)) openDocErrors.Add(error);
            if (user_doc1 != null)
            {
                // The answer workbook is opened only once the user workbook is available. If it
                // fails, both points of the first pair are skipped, and only OpenDocErrors records
                // why, not WrongInfo.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1)) openDocErrors.Add(error);
                if (answer_doc1 != null)
                {
                    // Each score point has its own try, so an exception in 1.1 becomes a wrongInfo
                    // line and 1.2 still runs against the same open documents.
                    try
                    {
                        // Checks the rule on sheet 主要城市降水量 over B2:M32, passing operator lessThan
                        // and value 15, and compares user and answer in Equal mode.
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckCellConditionalFormattingRuleExt(ref user_doc1, ref answer_doc1, "主要城市降水量", "B2:M32", "lessThan", "15", CheckPrs.CheckMode.Equal));
                        scorePoint1_1.setDescription("Excel1.xlsx中，在B2:M32单元格区域中将值小于15的单元格设置为“黄色填充深黄色文本");
                        scorePoint1_1.setSolution("");
                        // Maximum points for this item; the three items in Check add up to 100.
                        scorePoint1_1.setTotalScore(30);
                        scorePoint1_1.setWrongInfoTemplet("当前“主要城市降水量”工作表B2:M32单元格区域的条件格式未设置正确");
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result, earned score and wrong-info lines are read only after all
                        // the setters above have been applied.
                        result.Add(scorePoint1_1.getResult());
                        totalScore += scorePoint1_1.getUserScore();
                        // The point's wrong-info lines are copied one by one into the shared
                        // array, so all points report into one list.
                        foreach (string wW in scorePoint1_1.getWrongInfo()) wrongInfo.Add(wW);
                    }
                    catch (Exception e)
                    {
                        // The message carries the point id so the report shows which item failed;
                        // no score is added for a point that threw.
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // The delegate below is the extractor for this point: it takes a document
                        // and a JObject and adds keys describing one conditional formatting rule.
                        // The same delegate is passed together with the user and answer documents
                        // and CheckMode.Equal, so one set of rules describes both sides. A key the
                        // delegate skips on one side is simply absent from that side's object.
                        ScorePoint scorePoint1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1,
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // If the sheet is missing, nothing is added and values stays
                                // empty.
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "主要城市降水量");
                                if (worksheet != null)
                                {
                                    var conditionalFormattings = worksheet.Elements<ConditionalFormatting>();
                                    // Matching is a plain substring test on the sqref text.
                                    // "N2:N32" and a list such as "B2:M32 N2:N32" both match; a
                                    // range written differently, for example "N2:N31", does not.
                                    // The first matching block in sheet order is used.
                                    var sequenceOfReferences = conditionalFormattings.Where(c => c.SequenceOfReferences.ToString().Contains("N2:N32")).FirstOrDefault();
                                    if (sequenceOfReferences != null)
                                    {
                                        IEnumerable<ConditionalFormattingRule> conditionalFormattingRule = sequenceOfReferences.Elements<ConditionalFormattingRule>();
                                        // A formatting block with no rules adds no keys.
                                        if (conditionalFormattingRule.Any())
                                        {
                                            // Seeds the search with the first rule's priority. If
                                            // that rule has no priority attribute, Priority is
                                            // null and the call throws; the surrounding catch then
                                            // reports an exception for this point.
                                            int priotity = Int32.Parse(conditionalFormattingRule.First().Priority.ToString());
                                            //查找优先级最大的条件格式！
                                            foreach (ConditionalFormattingRule c in conditionalFormattingRule)
                                            {

                                                // In SpreadsheetML a smaller priority number takes
                                                // precedence, so keeping the minimum selects the
                                                // rule that wins. Example: priorities 3, 1, 2 leave
                                                // priotity at 1.
                                                if (Int32.Parse(c.Priority.ToString()) < priotity)
                                                {
                                                    priotity = Int32.Parse(c.Priority.ToString());
                                                }
                                            }
                                            // Finds that rule again by comparing priority text;
                                            // when two rules share the minimum, the first in
                                            // document order is taken. The minimum came from one
                                            // of these rules, so a match exists.
                                            var cfaf = conditionalFormattingRule.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                            // type is recorded only when set, and the data bar
                                            // check is nested under it, so a rule with no type
                                            // never yields ShowValue.
                                            if (cfaf.Type != null)
                                            {
                                                string type = cfaf.Type.ToString();
                                                values.Add("type", type);

                                                // Only for data bar rules: records whether the cell
                                                // value is shown beside the bar, as the ShowValue
                                                // attribute text.
                                                if (cfaf.Elements<DataBar>().Any())
                                                {
                                                    var rgba = cfaf.Elements<DataBar>().FirstOrDefault();
                                                    if (rgba.ShowValue != null)
                                                    {
                                                        values.Add("ShowValue", rgba.ShowValue.ToString());
                                                    }
                                                }


                                            }
                                            // Operator and rank are each stored only when present,
                                            // never as an empty value, so a side that lacks one
                                            // simply has no such key.
                                            if (cfaf.Operator != null)
                                            {
                                                string strOperator = cfaf.Operator.ToString();
                                                values.Add("operator", strOperator);
                                            }



                                            if (cfaf.Rank != null)
                                            {
                                                values.Add("rank", cfaf.Rank.ToString());
                                            }

                                            // Each formula child gets its own key, formula0,
                                            // formula1 and so on, holding the raw text, so user
                                            // and answer must have the same formulas in the same
                                            // order.
                                            if (cfaf.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < cfaf.Elements<Formula>().Count(); i++)
                                                {
                                                    string formula = cfaf.Elements<Formula>().ElementAt(i).Text;
                                                    values.Add("formula" + i.ToString(), formula);
                                                }
                                            }


                                            // FormatId is the zero-based index of the rule's
                                            // differential format in the stylesheet's dxfs list.
                                            // ElementAt throws when the index is past the end, and
                                            // the exception lands in this point's catch.
                                            if (cfaf.FormatId != null)
                                            {
                                                int formatId = Int32.Parse(cfaf.FormatId.ToString());
                                                Stylesheet style = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                // Without a dxfs list no formatting keys are added,
                                                // so only type, ShowValue, operator, rank and
                                                // formula keys take part in the comparison.
                                                if (style.DifferentialFormats != null)
                                                {
                                                    DifferentialFormat df = style.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                    // Takes the first BackgroundColor anywhere under the
                                                    // dxf and records only its RGB form; theme and tint
                                                    // forms are picked up further down under the
                                                    // patternFill keys.
                                                    if (df.Descendants<BackgroundColor>().Any() && df.Descendants<BackgroundColor>().First().Rgb != null)
                                                    {
                                                        values.Add("backgroundColor", df.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                    }
                                                    // Uses the first Color element in document order
                                                    // under the dxf; its RGB and theme index go under
                                                    // separate keys, so either kind of colour can be
                                                    // compared.
                                                    if (df.Descendants<Color>().Any())
                                                    {
                                                        var co = df.Descendants<Color>().First();
                                                        if (co.Rgb != null)
                                                        {
                                                            values.Add("fontColor", co.Rgb.ToString());
                                                        }
                                                        if (co.Theme != null)
                                                        {
                                                            values.Add("colorTheme", co.Theme.ToString());
                                                        }
                                                    }
                                                    // Bold and italic store the val attribute text only
                                                    // when it is given; an element with no val adds no
                                                    // key.
                                                    if (df.Descendants<Bold>().Any())
                                                    {
                                                        var bo = df.Descendants<Bold>().First();
                                                        if (bo.Val != null)
                                                        {
                                                            values.Add("bold", bo.Val.ToString());
                                                        }
                                                    }
                                                    if (df.Descendants<Italic>().Any())
                                                    {
                                                        var it = df.Descendants<Italic>().First();
                                                        if (it.Val != null)
                                                        {
                                                            values.Add("italic", it.Val.ToString());
                                                        }
                                                    }
                                                    // Fill keys come from the pattern fill's background
                                                    // colour: RGB, theme index and tint, each under its
                                                    // own key and each optional. A theme colour with a
                                                    // lighter shade is stored as a theme index plus tint
                                                    // rather than as RGB.
                                                    if (df.Descendants<PatternFill>().Any())
                                                    {
                                                        var pi = df.Descendants<PatternFill>().First();
                                                        if (pi.BackgroundColor != null && pi.BackgroundColor.Rgb != null)
                                                        {
                                                            values.Add("patternFill_Rgb", pi.BackgroundColor.Rgb.ToString());
                                                        }
                                                        if (pi.BackgroundColor != null && pi.BackgroundColor.Theme != null)
                                                        {
                                                            values.Add("patternFill_Theme", pi.BackgroundColor.Theme.ToString());
                                                        }
                                                        if (pi.BackgroundColor != null && pi.BackgroundColor.Tint != null)
                                                        {
                                                            var t = pi.BackgroundColor.Tint;
                                                            // The tint is parsed to a double and rounded to two
                                                            // places, so 0.5999938962981048 becomes 0.6 and long
                                                            // stored digits compare as the same shade.
                                                            values.Add("patternFill_Tint", Math.Round(double.Parse(t), 2));
                                                        }
                                                    }
                                                    // For each border side that exists, its style text
                                                    // is recorded. A side element with no style is
                                                    // stored as false, so an unstyled side still shows
                                                    // up as a key.
                                                    if (df.Descendants<TopBorder>().Any())
                                                    {
                                                        var to = df.Descendants<TopBorder>().First();
                                                        if (to != null && to.Style != null)
                                                        {
                                                            values.Add("TopBorder style", to.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("TopBorder style", false);
                                                        }

                                                    }
                                                    if (df.Descendants<BottomBorder>().Any())
                                                    {
                                                        var bo = df.Descendants<BottomBorder>().First();
                                                        if (bo != null && bo.Style != null)
                                                        {
                                                            values.Add("BottomBorder style", bo.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("BottomBorder style", false);
                                                        }

                                                    }
                                                    if (df.Descendants<LeftBorder>().Any())
                                                    {
                                                        var le = df.Descendants<LeftBorder>().First();
                                                        if (le != null && le.Style != null)
                                                        {
                                                            values.Add("LeftBorder style", le.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("LeftBorder style", false);
                                                        }
                                                    }
                                                    if (df.Descendants<RightBorder>().Any())
                                                    {
                                                        var ri = df.Descendants<RightBorder>().First();
                                                        if (ri != null && ri.Style != null)
                                                        {
                                                            values.Add("RightBorder style", ri.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("RightBorder style", false);
                                                        }
                                                    }
                                                    // Concatenates theme index and tint text with no
                                                    // separator; for example theme 9 and tint 0.5 give
                                                    // "90.5". When the font has a colour with neither
                                                    // part set, the key is still added with an empty
                                                    // string.
                                                    if (df.Descendants<Font>().Any())
                                                    {
                                                        var s = "";
                                                        var fontSz = df.Descendants<Font>().First();
                                                        if (fontSz != null && fontSz.Color != null)
                                                        {

                                                            if (fontSz.Color.Theme != null)
                                                            {
                                                                s += fontSz.Color.Theme.ToString();
                                                            }
                                                            if (fontSz.Color.Tint != null)
                                                            {
                                                                s += fontSz.Color.Tint.ToString();
                                                            }
                                                            values.Add("font color", s);
                                                        }
                                                    }


                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint1_2.setDescription("Excel1.xlsx中，在N2:N32单元格区域设置条件格式实心填充数据条");
                        scorePoint1_2.setSolution("");
                        scorePoint1_2.setTotalScore(35);
                        scorePoint1_2.setWrongInfoTemplet("当前“主要城市降水量”工作表的“N2:N32”单元格区域的条件格式未设置正确。");
                        scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint1_2.getResult());
                        totalScore += scorePoint1_2.getUserScore();
                        foreach (string wW in scorePoint1_2.getWrongInfo()) wrongInfo.Add(wW);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }

                    // The answer workbook is closed before the user workbook, and both fields are
                    // nulled, so the first pair's files are released before the second pair is
                    // opened into separate fields.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }

                user_doc1.Close();
                user_doc1 = null;
            }

            // The second pair follows the same open, score and close pattern, and runs however the
            // first pair went.
            foreach (string error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2)) openDocErrors.Add(error);
            if (user_doc2 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2)) openDocErrors.Add(error);
                if (answer_doc2 != null)
                {
                    try
                    {
                        // Point 2.1 uses the same kind of extractor as point 1.2, on workbook 2,
                        // with a different sheet, range test and formula handling.
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Sheet 销售情况; as in point 1.2, a missing sheet leaves values
                                // empty.
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "销售情况");
                                if (worksheet != null)
                                {
                                    var conditionalFormattings = worksheet.Elements<ConditionalFormatting>();
                                    // Here the range test is handed to Common.isInRangess with the
                                    // block's sqref text and A3:F83, and the first block for which
                                    // it returns true is used.
                                    var sequenceOfReferences = conditionalFormattings.Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "A3:F83")).FirstOrDefault();
                                    if (sequenceOfReferences != null)
                                    {
                                        IEnumerable<ConditionalFormattingRule> conditionalFormattingRule = sequenceOfReferences.Elements<ConditionalFormattingRule>();
                                        if (conditionalFormattingRule.Any())
                                        {
                                            // The same minimum-priority selection as in point 1.2
                                            // picks the rule that takes precedence.
                                            int priotity = Int32.Parse(conditionalFormattingRule.First().Priority.ToString());
                                            //查找优先级最大的条件格式！
                                            foreach (ConditionalFormattingRule c in conditionalFormattingRule)
                                            {

                                                if (Int32.Parse(c.Priority.ToString()) < priotity)
                                                {
                                                    priotity = Int32.Parse(c.Priority.ToString());
                                                }
                                            }
                                            var cfaf = conditionalFormattingRule.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                            if (cfaf.Type != null)
                                            {
                                                string type = cfaf.Type.ToString();
                                                values.Add("type", type);

                                                if (cfaf.Elements<DataBar>().Any())
                                                {
                                                    var rgba = cfaf.Elements<DataBar>().FirstOrDefault();
                                                    if (rgba.ShowValue != null)
                                                    {
                                                        values.Add("ShowValue", rgba.ShowValue.ToString());
                                                    }
                                                }
                                                if (cfaf.Elements<ConditionalFormattingRuleExtensionList>().Any())
                                                {
                                                    ConditionalFormattingRuleExtensionList colorSclae = cfaf.Elements<ConditionalFormattingRuleExtensionList>().First();
                                                }


                                            }
                                            if (cfaf.Operator != null)
                                            {
                                                string strOperator = cfaf.Operator.ToString();
                                                values.Add("operator", strOperator);
                                            }



                                            if (cfaf.Rank != null)
                                            {
                                                values.Add("rank", cfaf.Rank.ToString());
                                            }

                                            // Formulas are not stored as text here: a formula key
                                            // is set to true only when the text matches one of
                                            // three odd-row forms, and is left out otherwise. A
                                            // formula in any other form therefore gives no key for
                                            // that index.
                                            if (cfaf.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < cfaf.Elements<Formula>().Count(); i++)
                                                {
                                                    string formula = cfaf.Elements<Formula>().ElementAt(i).Text;
                                                    // Accepts an ISODD(ROW()) test anywhere in the
                                                    // formula text.
                                                    if (formula.Contains("ISODD(ROW())"))
                                                    {
                                                        values.Add("formula" + i.ToString(), true);
                                                    }
                                                    else if (formula.Contains("MOD(ROW(),2)=1"))
                                                    {
                                                        // Also accepts the MOD(ROW(),2)=1 form, which uses
                                                        // the row of each cell being formatted.
                                                        values.Add("formula" + i.ToString(), true);
                                                    }
                                                    else if (formula.Contains("MOD(ROW(A")&&formula.Contains("),2)=1"))
                                                    {
                                                        // For MOD(ROW(Ax),2)=1, checks that the anchored row
                                                        // is odd. Example: "MOD(ROW(A3),2)=1" split on '('
                                                        // gives "MOD", "ROW", "A3),2)=1". Element 2 cut at
                                                        // ')' is "A3", removing A leaves 3, and 3 % 2 == 1,
                                                        // so the key is set. With A4 the remainder is 0 and
                                                        // the key is left out.
                                                        if (Int32.Parse(Regex.Replace(formula.Split('(')[2].Split(')')[0], "A", ""))% 2==1)
                                                        {
                                                            values.Add("formula" + i.ToString(), true);
                                                        }
                                                    }
                                                }
                                            }


                                            // From here the differential format is read exactly as
                                            // in point 1.2, under the same key names, so fill
                                            // theme and tint decide whether the odd-row colour
                                            // matches.
                                            if (cfaf.FormatId != null)
                                            {
                                                int formatId = Int32.Parse(cfaf.FormatId.ToString());
                                                Stylesheet style = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                if (style.DifferentialFormats != null)
                                                {
                                                    DifferentialFormat df = style.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                    if (df.Descendants<BackgroundColor>().Any() && df.Descendants<BackgroundColor>().First().Rgb != null)
                                                    {
                                                        values.Add("backgroundColor", df.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                    }
                                                    if (df.Descendants<Color>().Any())
                                                    {
                                                        var co = df.Descendants<Color>().First();
                                                        if (co.Rgb != null)
                                                        {
                                                            values.Add("fontColor", co.Rgb.ToString());
                                                        }
                                                        if (co.Theme != null)
                                                        {
                                                            values.Add("colorTheme", co.Theme.ToString());
                                                        }
                                                    }
                                                    if (df.Descendants<Bold>().Any())
                                                    {
                                                        var bo = df.Descendants<Bold>().First();
                                                        if (bo.Val != null)
                                                        {
                                                            values.Add("bold", bo.Val.ToString());
                                                        }
                                                    }
                                                    if (df.Descendants<Italic>().Any())
                                                    {
                                                        var it = df.Descendants<Italic>().First();
                                                        if (it.Val != null)
                                                        {
                                                            values.Add("italic", it.Val.ToString());
                                                        }
                                                    }
                                                    if (df.Descendants<PatternFill>().Any())
                                                    {
                                                        var pi = df.Descendants<PatternFill>().First();
                                                        if (pi.BackgroundColor != null && pi.BackgroundColor.Rgb != null)
                                                        {
                                                            values.Add("patternFill_Rgb", pi.BackgroundColor.Rgb.ToString());
                                                        }
                                                        if (pi.BackgroundColor != null && pi.BackgroundColor.Theme != null)
                                                        {
                                                            values.Add("patternFill_Theme", pi.BackgroundColor.Theme.ToString());
                                                        }
                                                        if (pi.BackgroundColor != null && pi.BackgroundColor.Tint != null)
                                                        {
                                                            var t = pi.BackgroundColor.Tint;
                                                            values.Add("patternFill_Tint", Math.Round(double.Parse(t), 2));
                                                        }
                                                    }
                                                    if (df.Descendants<TopBorder>().Any())
                                                    {
                                                        var to = df.Descendants<TopBorder>().First();
                                                        if (to != null && to.Style != null)
                                                        {
                                                            values.Add("TopBorder style", to.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("TopBorder style", false);
                                                        }

                                                    }
                                                    if (df.Descendants<BottomBorder>().Any())
                                                    {
                                                        var bo = df.Descendants<BottomBorder>().First();
                                                        if (bo != null && bo.Style != null)
                                                        {
                                                            values.Add("BottomBorder style", bo.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("BottomBorder style", false);
                                                        }

                                                    }
                                                    if (df.Descendants<LeftBorder>().Any())
                                                    {
                                                        var le = df.Descendants<LeftBorder>().First();
                                                        if (le != null && le.Style != null)
                                                        {
                                                            values.Add("LeftBorder style", le.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("LeftBorder style", false);
                                                        }
                                                    }
                                                    if (df.Descendants<RightBorder>().Any())
                                                    {
                                                        var ri = df.Descendants<RightBorder>().First();
                                                        if (ri != null && ri.Style != null)
                                                        {
                                                            values.Add("RightBorder style", ri.Style.ToString());
                                                        }
                                                        else
                                                        {
                                                            values.Add("RightBorder style", false);
                                                        }
                                                    }
                                                    if (df.Descendants<Font>().Any())
                                                    {
                                                        var s = "";
                                                        var fontSz = df.Descendants<Font>().First();
                                                        if (fontSz != null && fontSz.Color != null)
                                                        {

                                                            if (fontSz.Color.Theme != null)
                                                            {
                                                                s += fontSz.Color.Theme.ToString();
                                                            }
                                                            if (fontSz.Color.Tint != null)
                                                            {
                                                                s += fontSz.Color.Tint.ToString();
                                                            }
                                                            values.Add("font color", s);
                                                        }
                                                    }


                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint2_1.setDescription("Excel2.xlsx中，在A3:F83单元格区域设置条件格式，奇数行填充颜色为水绿色，个性色5，淡色60%");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(35);
                        scorePoint2_1.setWrongInfoTemplet("当前“销售情况”工作表的A3:F83数据区域的条件格式未设置正确");
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint2_1.getResult());
                        totalScore += scorePoint2_1.getUserScore();
                        foreach (string wW in scorePoint2_1.getWrongInfo()) wrongInfo.Add(wW);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    // As in the first pair, the answer workbook is closed first and both fields
                    // are cleared once the point has run or failed.
                    answer_doc2.Close();
                    answer_doc2 = null;
                }

                user_doc2.Close();
                user_doc2 = null;
            }


            #endregion




            // "data" is added only when at least one point produced a result, so a run in which
            // every open failed has no data key.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // OpenDocErrors and WrongInfo are likewise written only when they hold at least one
            // entry.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of score points that ran to completion, at most 3, and is left
            // out when it is zero.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score and Style are always written, so even a run that opened no documents returns
            // Score 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

    }
}
