/*
 * Reads the conditional formatting rule that covers a range on a named sheet and returns its
 * settings as one flat JSON object. The sheet comes from Common.GetWorksheet, and the first
 * ConditionalFormatting block that Common.isInRange accepts for the given sqref is used. Within
 * it, the rule with the lowest priority number is chosen, and its type, data bar ShowValue,
 * operator, rank and formulas are copied out. The rule's FormatId is then followed into the
 * stylesheet's differential formats to read colors, bold, italic, pattern fill and borders. A key
 * is added only when its source value exists, so callers must test for each key, and an empty
 * object comes back when there is no sheet, no matching block or no rules.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// isSpecial leaves out the operator and formula keys but keeps type, rank and format keys,
        /// while isPriority adds the chosen priority under the key "priotity".
        /// </summary>
        public static JObject GetCellConditionalFormattingRuleExtra(ref SpreadsheetDocument doc, string sheetName, string sqref, bool isSpecial, bool isPriority = false)
        {
            JObject jresult = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // The block's whole sequence of references, which may list several ranges, is
                // passed as text to isInRange, and only the first accepted block in document order
                // is read.
                var conditionalFormattings = worksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRange(c.SequenceOfReferences.ToString(), sqref));
                var conditionalFormatting = conditionalFormattings.FirstOrDefault();
                if (conditionalFormatting != null)
                {
                    var conditionalFormattingRules = conditionalFormatting.Elements<ConditionalFormattingRule>();
                    if (conditionalFormattingRules.Any())
                    {

                        // The loop finds the smallest priority number, which is the rule applied
                        // first, so priorities 3, 1 and 2 give 1.
                        int priotity = int.Parse(conditionalFormattingRules.First().Priority.ToString());
                        foreach (var c in conditionalFormattingRules)
                        {
                            if (int.Parse(c.Priority.ToString()) < priotity)
                            {
                                priotity = int.Parse(c.Priority.ToString());
                            }
                        }
                        // The rule is matched by comparing priority text, and if several rules
                        // share the lowest number the first in document order is taken.
                        var conditionalFormattingRule = conditionalFormattingRules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                        if (isPriority)
                        {
                            // Callers must read this exact key spelling.
                            jresult.Add("priotity", priotity.ToString());
                        }
                        // ShowValue is read only inside this branch, so a rule without a type
                        // attribute yields neither the type nor the ShowValue key.
                        if (conditionalFormattingRule.Type != null)
                        {
                            var type = conditionalFormattingRule.Type.ToString();
                            jresult.Add("type", type);
                            if (conditionalFormattingRule.Elements<DataBar>().Any())
                            {
                                var dataBar = conditionalFormattingRule.Elements<DataBar>().FirstOrDefault();
                                if (dataBar.ShowValue != null)
                                {
                                    jresult.Add("ShowValue", dataBar.ShowValue.ToString());
                                }
                            }
                        }
                        // With isSpecial set, the operator is skipped even when the rule has one.
                        if (conditionalFormattingRule.Operator != null && !isSpecial)
                        {
                            var op = conditionalFormattingRule.Operator.ToString();
                            jresult.Add("operator", op);
                        }
                        if (conditionalFormattingRule.Rank != null)
                        {
                            jresult.Add("rank", conditionalFormattingRule.Rank.ToString());
                        }
                        // Formulas get keys numbered from zero in element order, so a rule with
                        // two formulas, such as a between rule, yields formula0 and formula1.
                        if (conditionalFormattingRule.Elements<Formula>().Any() && !isSpecial)
                        {
                            for (int f = 0; f < conditionalFormattingRule.Elements<Formula>().Count(); f++)
                            {
                                string formula = conditionalFormattingRule.Elements<Formula>().ElementAt(f).Text;
                                jresult.Add(("formula" + f.ToString()).ToString(), formula);
                            }
                        }
                        if (conditionalFormattingRule.FormatId != null)
                        {
                            // FormatId is a zero-based position in the differential formats list,
                            // so an id of 2 selects the third DifferentialFormat.
                            int fid = int.Parse(conditionalFormattingRule.FormatId.ToString());
                            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (stylesheet.DifferentialFormats != null)
                            {
                                var differential = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(fid);
                                // Descendants searches the whole format, so this finds the pattern
                                // fill's background color if there is one, and the same value can
                                // also appear below as patternFill_Rgb.
                                if (differential.Descendants<BackgroundColor>().Any() && differential.Descendants<BackgroundColor>().First().Rgb != null)
                                {
                                    jresult.Add("backgroundColor", differential.Descendants<BackgroundColor>().First().Rgb.ToString());
                                }
                                // The first Color element anywhere in the format is taken as the
                                // font color, and because border colors are Color elements too, a
                                // format with no font color can report a border color here.
                                if (differential.Descendants<Color>().Any())
                                {
                                    // The RGB and theme keys are added independently, so one, both
                                    // or neither may appear.
                                    var font = differential.Descendants<Color>().First();
                                    if (font.Rgb != null)
                                    {
                                        jresult.Add("fontColor", font.Rgb.ToString());
                                    }
                                    if (font.Theme != null)
                                    {
                                        jresult.Add("colorTheme", font.Theme.ToString());
                                    }
                                }

                                // The key is written only when a val attribute is present, so a
                                // bare bold element adds nothing.
                                if (differential.Descendants<Bold>().Any())//strong font
                                {
                                    var bold = differential.Descendants<Bold>().First();
                                    if (bold.Val != null)
                                    {
                                        jresult.Add("bold", bold.Val.ToString());
                                    }
                                }
                                // As with bold, a bare italic element without val adds no key.
                                if (differential.Descendants<Italic>().Any())//italic
                                {
                                    var italic = differential.Descendants<Italic>().First();
                                    if (italic.Val != null)
                                    {
                                        jresult.Add("italic", italic.Val.ToString());
                                    }
                                }

                                if (differential.Descendants<PatternFill>().Any())//PatternFill background color
                                {
                                    var patternFill = differential.Descendants<PatternFill>().First();
                                    // Each of the RGB, theme and tint keys checks BackgroundColor
                                    // for null on its own, so a fill with no background color adds
                                    // none of them.
                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                    {
                                        jresult.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                    }
                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                    {
                                        jresult.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                    }
                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                    {
                                        // Unlike the other values, the tint is stored as a JSON
                                        // number rather than a string.
                                        var tint = patternFill.BackgroundColor.Tint;
                                        // Tint is rounded to two decimals, so -0.249977111117893
                                        // becomes -0.25. Double.Parse uses the invariant culture,
                                        // matching the decimal point used in the file.
                                        jresult.Add("patternFill_Tint", Math.Round(Double.Parse(tint.InnerText, CultureInfo.InvariantCulture), 2));
                                    }
                                }
                                // Each border side's key is absent when the side is missing, holds
                                // the style text when one is set, and holds false when the side
                                // exists without a style, so callers must handle both a string and
                                // a boolean.
                                if (differential.Descendants<TopBorder>().Any())
                                {
                                    TopBorder b1 = differential.Descendants<TopBorder>().First();
                                    if (b1 != null && b1.Style != null)
                                    {
                                        jresult.Add("TopBorder style", b1.Style.ToString());
                                    }
                                    else
                                    {
                                        jresult.Add("TopBorder style", false);
                                    }
                                }
                                // Handled the same way as the top border.
                                if (differential.Descendants<BottomBorder>().Any())
                                {
                                    BottomBorder b1 = differential.Descendants<BottomBorder>().First();
                                    if (b1 != null && b1.Style != null)
                                    {
                                        jresult.Add("BottomBorder style", b1.Style.ToString());
                                    }
                                    else
                                    {
                                        jresult.Add("BottomBorder style", false);
                                    }
                                }
                                // Handled the same way as the top border.
                                if (differential.Descendants<LeftBorder>().Any())
                                {
                                    LeftBorder b1 = differential.Descendants<LeftBorder>().First();
                                    if (b1 != null && b1.Style != null)
                                    {
                                        jresult.Add("LeftBorder style", b1.Style.ToString());
                                    }
                                    else
                                    {
                                        jresult.Add("LeftBorder style", false);
                                    }
                                }
                                // Handled the same way as the top border.
                                if (differential.Descendants<RightBorder>().Any())
                                {
                                    RightBorder b1 = differential.Descendants<RightBorder>().First();
                                    if (b1 != null && b1.Style != null)
                                    {
                                        jresult.Add("RightBorder style", b1.Style.ToString());
                                    }
                                    else
                                    {
                                        jresult.Add("RightBorder style", false);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The object holds only the keys whose source values were found on the way down.
            return jresult;
        }
    }
}
