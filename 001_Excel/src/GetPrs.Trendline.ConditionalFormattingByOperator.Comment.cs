/*
 * Reads selected properties from a spreadsheet package without changing it and returns them as a
 * JObject keyed by property name. Every method first finds a sheet by its display name, either
 * through the workbook's Sheets list and the part that its relationship id resolves to, or through
 * Common.GetWorksheet, and returns an empty JObject when no sheet is found. The chart and
 * printer-settings readers only inspect related parts. The conditional-formatting readers pick one
 * rule from the worksheet XML and look up its differential format in the workbook stylesheet. The
 * comment reader joins the text runs of one cell comment.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Formula = DocumentFormat.OpenXml.Spreadsheet.Formula;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// 表示获取Excel单个worksheet的Trendline的值
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="sheetName">对应的worksheet名称</param>
        public static JObject GetTrendline(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jObj = new JObject();
            // Sheet names are compared by exact, case-sensitive string equality, and the first
            // matching Sheet entry is used.
            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (sheet == null)
                return jObj;

            // The Sheet element holds only a relationship id, and GetPartById resolves it to the
            // part that holds the sheet content, which can be a worksheet, a chartsheet or another
            // part type.
            string relationshipId = sheet.Id.ToString();
            OpenXmlPart openXmlPart = doc.WorkbookPart.GetPartById(relationshipId);
            // Testing the runtime type name by substring lets chartsheets and other sheet kinds
            // skip to an empty result instead of failing at the cast below.
            if (openXmlPart.GetType().ToString().Contains("WorksheetPart"))
            {
                WorksheetPart worksheetPart = (WorksheetPart)openXmlPart;
                if (worksheetPart.DrawingsPart != null)
                {
                    // Only the first chart part of the drawing is inspected, so on a sheet with
                    // several charts the rest are not read.
                    ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.FirstOrDefault();
                    if (chartPart != null)
                    {
                        // Descendants searches the whole chart space, so a trendline on any series
                        // in this chart part is found, and the first one in document order is
                        // reported.
                        IEnumerable<Trendline> trendlines = chartPart.ChartSpace.Descendants<Trendline>();
                        if (trendlines.Any())
                        {
                            Trendline trendline = trendlines.First();
                            // Each child element is optional in the chart XML, so a key is added
                            // only when its element is present; a trendline with only a type
                            // yields a single trendlineType entry.
                            if (trendline.TrendlineType != null)
                                jObj.Add("trendlineType", trendline.TrendlineType.Val.ToString());
                            if (trendline.DisplayRSquaredValue != null)
                                jObj.Add("displayRSquaredValue", trendline.DisplayRSquaredValue.Val.ToString());
                            if (trendline.DisplayEquation != null)
                                jObj.Add("displayEquation", trendline.DisplayEquation.Val.ToString());
                        }
                    }
                }
            }
            // The result is empty when the sheet has no drawing, no chart part or no trendline.
            return jObj;
        }

        /// <summary>
        /// 表示获取Excel单个worksheet的PrinterSettings值（如果该worksheet有PrinterSets,那么它将拥有一个printerSettingsPart）
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="sheetName">对应的worksheet名称</param>
        public static JObject GetPrinterSettingsOfSheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jObj = new JObject();
            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (sheet == null)
                return jObj;

            string relationshipId = sheet.Id.ToString();
            OpenXmlPart openXmlPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (openXmlPart.GetType().ToString().Contains("WorksheetPart"))
            {
                WorksheetPart worksheetPart = (WorksheetPart)openXmlPart;
                // Any count of printer settings parts above zero sets the flag to true.
                if (worksheetPart.SpreadsheetPrinterSettingsParts.Any())
                {
                    jObj.Add("hasPrinterSettingsPart", true);
                }
            }

            // The flag is also written as false when the relationship points to something other
            // than a worksheet, so every result has this key except the early empty return for an
            // unknown sheet name.
            if (jObj["hasPrinterSettingsPart"] == null)
                jObj.Add("hasPrinterSettingsPart", false);

            return jObj;
        }

        /// <summary>
        /// 表示获取单个chartSheet的PageOrientation值
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="sheetName">对应的chartSheet名称</param>
        public static JObject GetChartsheetDirection(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jObj = new JObject();
            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (sheet == null)
                return jObj;

            string relationshipId = sheet.Id.ToString();
            OpenXmlPart openXmlPart = doc.WorkbookPart.GetPartById(relationshipId);
            // Only chartsheet parts are read here, so a worksheet with an embedded chart returns
            // an empty object.
            if (openXmlPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                ChartsheetPart chartsheetPart = (ChartsheetPart)openXmlPart;
                if (chartsheetPart.Chartsheet != null)
                {
                    Chartsheet chartsheet = chartsheetPart.Chartsheet;
                    if (chartsheet.ChartSheetPageSetup != null)
                    {
                        ChartSheetPageSetup chartsheetPageSetup = chartsheet.ChartSheetPageSetup;
                        // pageOrientation is added only when the chartsheet, its page setup and
                        // the orientation attribute all exist.
                        if (chartsheetPageSetup.Orientation != null)
                        {
                            jObj.Add("pageOrientation", chartsheetPageSetup.Orientation.ToString());
                        }
                    }
                }
            }
            return jObj;
        }

        /// <summary>
        /// 表示返回比较符号包含theOperator且优先级最高的ConditionalFormattingRule
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="sheetName">对应的worksheet名称</param>
        /// <param name="sqref">Excel区域</param>
        /// <param name="theOperator">比较符号包含theOperator</param>
        public static JObject GetCellConditionalFormattingRuleByOperator(ref SpreadsheetDocument doc, string sheetName, string sqref, string theOperator)
        {
            JObject jObj = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // The operator test is a substring match on the attribute text, so passing "Equal"
                // matches "notEqual", "greaterThanOrEqual" and "lessThanOrEqual". Rules without an
                // operator attribute are skipped, and the search covers every rule in the
                // worksheet.
                IEnumerable<ConditionalFormattingRule> rules = worksheet.Descendants<ConditionalFormattingRule>().Where(cfr => cfr.Operator != null && cfr.Operator.ToString().Contains(theOperator));
                if (rules.Any())
                {
                    // A smaller priority number takes precedence in conditional formatting, so the
                    // loop keeps the minimum: for matching rules with priorities 3, 1 and 2 the
                    // value ends at 1.
                    int priotity = int.Parse(rules.First().Priority.ToString());
                    foreach (ConditionalFormattingRule cfr in rules)
                    {
                        int tmp = int.Parse(cfr.Priority.ToString());
                        if (tmp < priotity)
                        {
                            priotity = tmp;
                        }
                    }
                    // Matching the priority text against the minimum selects the rule, and when
                    // two rules share that minimum the first in document order is taken.
                    ConditionalFormattingRule rule = rules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                    if (rule.Type != null)
                    {
                        string tmp = rule.Type.ToString();
                        jObj.Add("type", tmp);
                    }
                    if (rule.Operator != null)
                    {
                        string tmp = rule.Operator.ToString();
                        jObj.Add("operator", tmp);
                    }
                    if (rule.Rank != null)
                    {
                        jObj.Add("rank", rule.Rank.ToString());
                    }
                    if (rule.Elements<Formula>().Any())
                    {
                        // Formulas are numbered by position, so a rule with two formula children
                        // produces the keys formula0 and formula1.
                        for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                        {
                            string tmp = rule.Elements<Formula>().ElementAt(i).Text;
                            jObj.Add("formula" + i, tmp);
                        }
                    }
                    if (rule.FormatId != null)
                    {
                        // FormatId is a zero-based index into the stylesheet's differential
                        // formats, so a value of 2 selects the third DifferentialFormat; ElementAt
                        // throws when the index is past the end of that list.
                        int tmp = int.Parse(rule.FormatId.ToString());
                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        if (stylesheet.DifferentialFormats!=null)
                        {
                            DifferentialFormat dfFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(tmp);
                            // The fill's background color is reported as its RGB text or its theme
                            // index, depending on which attribute is set.
                            if (dfFormat.Descendants<BackgroundColor>().Any())
                            {
                                if (dfFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                {
                                    jObj.Add("backgroundColor", dfFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                }
                                if (dfFormat.Descendants<BackgroundColor>().First().Theme != null)
                                {
                                    jObj.Add("backgroundColor", dfFormat.Descendants<BackgroundColor>().First().Theme.ToString());
                                }
                            }
                            if (dfFormat.Descendants<Color>().Any())
                            {
                                // The first Color descendant in document order is used, reported
                                // under fontColor for its RGB and under colorTheme for its theme
                                // index.
                                Color color = dfFormat.Descendants<Color>().First();
                                if (color.Rgb != null)
                                {
                                    jObj.Add("fontColor", color.Rgb.ToString());
                                }
                                if (color.Theme != null)
                                {
                                    jObj.Add("colorTheme", color.Theme.ToString());
                                }
                            }
                            if (dfFormat.Descendants<PatternFill>().Any())
                            {
                                // The pattern fill's background RGB is stored under its own
                                // patternFill key, separate from backgroundColor.
                                PatternFill patternFill = dfFormat.Descendants<PatternFill>().First();
                                if (patternFill.BackgroundColor!=null && patternFill.BackgroundColor.Rgb!=null)
                                {
                                    jObj.Add("patternFill", patternFill.BackgroundColor.Rgb.ToString());
                                }
                            }
                        }
                    }
                }
            }
            // An empty object here means that no worksheet was found or that no rule's operator
            // contained theOperator.
            return jObj;
        }


        /// <summary>
        /// 表示返回比较符号包含theOperator且优先级最高的ConditionalFormattingRule
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="sheetName">对应的worksheet名称</param>
        /// <param name="sqref">Excel区域</param>
        /// <param name="theOperator">比较符号包含theOperator</param>
        public static JObject GetCellConditionalFormattingRuleByOperators(ref SpreadsheetDocument doc, string sheetName, string sqref, string theOperator)
        {
            // Follows the same steps and produces the same keys as
            // GetCellConditionalFormattingRuleByOperator: rules are matched by operator substring,
            // the one with the smallest priority number is chosen, and its type, operator, rank,
            // numbered formulas and differential format colors are copied into the result.
            JObject jObj = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                IEnumerable<ConditionalFormattingRule> rules = worksheet.Descendants<ConditionalFormattingRule>().Where(cfr => cfr.Operator != null && cfr.Operator.ToString().Contains(theOperator));
                if (rules.Any())
                {
                    // Starting from the first rule's priority, the loop lowers the value whenever
                    // a smaller one appears, so with priorities 5 and 4 the rule with 4 is chosen.
                    int priotity = int.Parse(rules.First().Priority.ToString());
                    foreach (ConditionalFormattingRule cfr in rules)
                    {
                        int tmp = int.Parse(cfr.Priority.ToString());
                        if (tmp < priotity)
                        {
                            priotity = tmp;
                        }
                    }
                    ConditionalFormattingRule rule = rules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                    if (rule.Type != null)
                    {
                        string tmp = rule.Type.ToString();
                        jObj.Add("type", tmp);
                    }
                    if (rule.Operator != null)
                    {
                        string tmp = rule.Operator.ToString();
                        jObj.Add("operator", tmp);
                    }
                    if (rule.Rank != null)
                    {
                        jObj.Add("rank", rule.Rank.ToString());
                    }
                    if (rule.Elements<Formula>().Any())
                    {
                        for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                        {
                            string tmp = rule.Elements<Formula>().ElementAt(i).Text;
                            jObj.Add("formula" + i, tmp);
                        }
                    }
                    if (rule.FormatId != null)
                    {
                        // As above, FormatId counts differential formats from zero.
                        int tmp = int.Parse(rule.FormatId.ToString());
                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        if (stylesheet.DifferentialFormats != null)
                        {
                            DifferentialFormat dfFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(tmp);
                            if (dfFormat.Descendants<BackgroundColor>().Any())
                            {
                                if (dfFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                {
                                    jObj.Add("backgroundColor", dfFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                }
                                if (dfFormat.Descendants<BackgroundColor>().First().Theme != null)
                                {
                                    jObj.Add("backgroundColor", dfFormat.Descendants<BackgroundColor>().First().Theme.ToString());
                                }
                            }
                            if (dfFormat.Descendants<Color>().Any())
                            {
                                Color color = dfFormat.Descendants<Color>().First();
                                if (color.Rgb != null)
                                {
                                    jObj.Add("fontColor", color.Rgb.ToString());
                                }
                                if (color.Theme != null)
                                {
                                    jObj.Add("colorTheme", color.Theme.ToString());
                                }
                            }
                            if (dfFormat.Descendants<PatternFill>().Any())
                            {
                                PatternFill patternFill = dfFormat.Descendants<PatternFill>().First();
                                if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                {
                                    jObj.Add("patternFill", patternFill.BackgroundColor.Rgb.ToString());
                                }
                            }
                        }
                    }
                }
            }
            return jObj;
        }

        /// <summary>
        /// Returns the text of the comment anchored at one cell under commentText, or an empty
        /// object when the sheet, the comments part or a comment for that reference is missing.
        /// </summary>
        public static JObject GetCellCommentText(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            JObject jObj = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // The comments part hangs off the worksheet's own part, and when the sheet has
                // none the result stays empty.
                WorksheetCommentsPart commentsPart = worksheet.WorksheetPart.WorksheetCommentsPart;
                if (commentsPart != null)
                {
                    // The reference is compared as exact text with the comment's ref attribute, so
                    // "B2" matches but "b2" or "$B$2" does not.
                    Comment comment = commentsPart.Comments.CommentList.Elements<Comment>().Where(c => c.Reference.ToString() == reference).FirstOrDefault();
                    if (comment != null && comment.CommentText != null)
                    {
                        // The text is rebuilt from its formatted runs in order, so a comment whose
                        // text holds only a plain text element and no runs gives an empty string
                        // here.
                        IEnumerable<Run> runs = comment.CommentText.Descendants<Run>();
                        string tmpResult = "";
                        for (int i = 0; i < runs.Count(); i++)
                        {
                            Run run = runs.ElementAt(i);
                            tmpResult += run.InnerText;
                        }
                        // Only text that contains a colon can carry an author prefix, so the
                        // author lookup is skipped otherwise.
                        if(tmpResult.Contains(":"))
                        {
                            string author = "";
                            if (comment.AuthorId != null && commentsPart.Comments.Authors != null)
                            {
                                // AuthorId is a zero-based index into the authors list, and
                                // ElementAtOrDefault returns null for an index past the end, which
                                // leaves author empty so no prefix is removed.
                                Author commentAuthor = commentsPart.Comments.Authors.Elements<Author>().ElementAtOrDefault((int)comment.AuthorId.Value);
                                if (commentAuthor != null && commentAuthor.Text != null)
                                    author = commentAuthor.Text;
                            }
                            // A leading "author:" prefix (the author name Excel prefixes to a
                            // comment) is removed, then every newline. With "Ann:\nCheck totals"
                            // this yields "Check totals". Other colons in the text are kept.
                            if (author != "" && tmpResult.StartsWith(author + ":", StringComparison.Ordinal))
                                tmpResult = tmpResult.Substring(author.Length + 1);
                            jObj.Add("commentText", tmpResult.Replace("\n", ""));
                        }
                        else
                        {
                            // Text without a colon only has its line feeds removed, and any
                            // carriage returns stay in the result.
                            jObj.Add("commentText", tmpResult.Replace("\n", ""));
                        }
                    }
                }
            }
            // No commentText key is written when no comment matches, so callers must test for the
            // key rather than for an empty string.
            return jObj;
        }
    }
}
