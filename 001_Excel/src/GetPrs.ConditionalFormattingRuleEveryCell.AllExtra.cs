/*
 * Reads conditional-formatting rules from a named worksheet and turns their settings and
 * differential formats into JSON. The first method finds the block whose sqref text equals the
 * argument exactly. It takes that block's rule with the lowest priority number and copies the
 * rule's type, operator, rank and formulas, plus the colors, font flags, fill and border styles of
 * its differential format, into one flat object. The second method scores every block by its
 * lowest-priority rule among those whose formula matches. For each reference from
 * Common.GetLongReferences it keeps the in-range block with the lowest priority and stores that
 * block's type and fill under the reference. Both methods read a rule's FormatId as a zero-based
 * index into the stylesheet's DifferentialFormats.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// Returns an empty object when the sheet is not found or no block's sqref matches.
        /// isSpecial drops the operator and formula keys, and isPriority adds the chosen priority
        /// under the key "priotity".
        /// </summary>
        public static JObject GetCellConditionalFormattingRuleEveryCell(ref SpreadsheetDocument doc, string sheetName, string sqref, Boolean isSpecial, Boolean isPriority = false)
        {
            JObject jsonCF = new JObject();
            // When Common.GetWorksheet gives null, nothing is read and the empty object is
            // returned.
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                //取条件格式规则
                IEnumerable<ConditionalFormatting> conditionalFormatings = worksheet.Elements<ConditionalFormatting>();
                List<string> list = Common.GetLongReferences(sqref);

                if (conditionalFormatings != null)
                {
                    foreach (ConditionalFormatting conditionalFormatting in conditionalFormatings)
                    {
                        // The match is an exact text compare on the whole sqref, so "A1:B2 C3" and
                        // "C3 A1:B2" count as different blocks. Keys are added with JObject.Add,
                        // which throws on a repeated key, so a second block with the same sqref
                        // text would fail on its first shared key.
                        if (conditionalFormatting != null && conditionalFormatting.SequenceOfReferences.ToString() == sqref)
                        {
                            IEnumerable<X.ConditionalFormattingRule> conditionalFormattingRules = conditionalFormatting.Elements<X.ConditionalFormattingRule>();
                            if (conditionalFormattingRules.Any())
                            {
                                // 取优先级最高的rule
                                int priotity = int.Parse(conditionalFormattingRules.First().Priority.ToString());
                                // Lower numbers win: for priorities 3, 1 and 2 the loop leaves 1.
                                // Priority is parsed from its text, so every rule in the block
                                // needs a priority attribute.
                                foreach (X.ConditionalFormattingRule conditionalFormattingRuleTemp in conditionalFormattingRules)
                                {
                                    if (int.Parse(conditionalFormattingRuleTemp.Priority.ToString()) < priotity)
                                    {
                                        priotity = int.Parse(conditionalFormattingRuleTemp.Priority.ToString());
                                    }
                                }
                                // The rule is found by comparing its priority text with the
                                // minimum; if two rules share it, the first in document order is
                                // taken.
                                X.ConditionalFormattingRule conditionalFormattingRule = conditionalFormattingRules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                if (isPriority)
                                {
                                    jsonCF.Add("priotity", priotity.ToString());
                                }
                                if (conditionalFormattingRule.Type != null)
                                {
                                    //data bar的存储方式和其他type不一样
                                    string type = conditionalFormattingRule.Type.ToString();
                                    jsonCF.Add("type", type);
                                    // For a data bar only its ShowValue flag is copied; the bar's
                                    // colors and value objects are not read.
                                    if (conditionalFormattingRule.Elements<DataBar>().Any())
                                    {
                                        DataBar dataBar = conditionalFormattingRule.Elements<DataBar>().FirstOrDefault();
                                        if (dataBar.ShowValue != null)
                                        {
                                            jsonCF.Add("ShowValue", dataBar.ShowValue.ToString());
                                        }
                                    }
                                }
                                if (conditionalFormattingRule.Operator != null && !isSpecial)
                                {
                                    string _operator = conditionalFormattingRule.Operator.ToString();
                                    jsonCF.Add("operator", _operator);
                                }
                                if (conditionalFormattingRule.Rank != null)
                                {
                                    jsonCF.Add("rank", conditionalFormattingRule.Rank.ToString());
                                }
                                // Formulas are stored as formula0, formula1 and so on in element
                                // order, so a rule with two formulas yields both keys.
                                if (conditionalFormattingRule.Elements<Formula>().Any() && !isSpecial)
                                {
                                    for (int i = 0; i < conditionalFormattingRule.Elements<Formula>().Count(); i++)
                                    {
                                        string formula = conditionalFormattingRule.Elements<Formula>().ElementAt(i).Text;
                                        jsonCF.Add("formula" + i, formula);
                                    }
                                }
                                if (conditionalFormattingRule.FormatId != null)
                                {
                                    // FormatId is a zero-based position in DifferentialFormats:
                                    // dxfId 2 reads the third DifferentialFormat element.
                                    int fId = int.Parse(conditionalFormattingRule.FormatId.ToString());
                                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    if (stylesheet.DifferentialFormats != null)
                                    {
                                        DifferentialFormat differentialFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(fId);
                                        // BackgroundColor is a separate element type from Color,
                                        // so this reads the fill's background color, not the font
                                        // color.
                                        if (differentialFormat.Descendants<BackgroundColor>().Any() && differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                        {
                                            jsonCF.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                        }
                                        // Takes the first Color descendant in document order and
                                        // reports it as fontColor, with its rgb and theme each
                                        // added only when present.
                                        if (differentialFormat.Descendants<Color>().Any())
                                        {
                                            Color fontColor = differentialFormat.Descendants<Color>().First();
                                            if (fontColor.Rgb != null)
                                            {
                                                jsonCF.Add("fontColor", fontColor.Rgb.ToString());
                                            }
                                            if (fontColor.Theme != null)
                                            {
                                                jsonCF.Add("colorTheme", fontColor.Theme.ToString());
                                            }
                                        }
                                        // Only an explicit val attribute is copied; a bold element
                                        // without val adds no key. The italic check below follows
                                        // the same rule.
                                        if (differentialFormat.Descendants<Bold>().Any() && differentialFormat.Descendants<Bold>().First().Val != null)
                                        {
                                            jsonCF.Add("bold", differentialFormat.Descendants<Bold>().First().Val.ToString());
                                        }
                                        if (differentialFormat.Descendants<Italic>().Any() && differentialFormat.Descendants<Italic>().First().Val != null)
                                        {
                                            jsonCF.Add("italic", differentialFormat.Descendants<Italic>().First().Val.ToString());
                                        }
                                        // The fill color is read through
                                        // PatternFill.BackgroundColor; rgb, theme and tint each
                                        // add a key only when that attribute is present.
                                        if (differentialFormat.Descendants<PatternFill>().Any())
                                        {
                                            PatternFill patternFill = differentialFormat.Descendants<PatternFill>().First();
                                            if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                            {
                                                jsonCF.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                            }
                                            if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                            {
                                                jsonCF.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                            }
                                            if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                            {
                                                DoubleValue dblResult = patternFill.BackgroundColor.Tint;
                                                // The tint text is parsed with the invariant culture
                                                // and rounded to two places, so -0.249977111117893
                                                // is stored as the number -0.25.
                                                jsonCF.Add("patternFill_Tint", Math.Round(double.Parse(dblResult, System.Globalization.CultureInfo.InvariantCulture), 2));
                                            }
                                        }
                                        if (differentialFormat.Descendants<TopBorder>().Any())
                                        {
                                            TopBorder topBorder = differentialFormat.Descendants<TopBorder>().First();
                                            // A border side that is present but has no style is
                                            // stored as false instead of a style name; a side that
                                            // is absent adds no key at all. The same pattern
                                            // repeats for the bottom, left and right sides.
                                            if (topBorder != null && topBorder.Style != null)
                                            {
                                                jsonCF.Add("TopBorder style", topBorder.Style.ToString());
                                            }
                                            else
                                            {
                                                jsonCF.Add("TopBorder style", false);
                                            }
                                        }
                                        if (differentialFormat.Descendants<BottomBorder>().Any())
                                        {
                                            BottomBorder bottomBorder = differentialFormat.Descendants<BottomBorder>().First();
                                            if (bottomBorder != null && bottomBorder.Style != null)
                                            {
                                                jsonCF.Add("BottomBorder style", bottomBorder.Style.ToString());
                                            }
                                            else
                                            {
                                                jsonCF.Add("BottomBorder style", false);
                                            }
                                        }
                                        if (differentialFormat.Descendants<LeftBorder>().Any())
                                        {
                                            LeftBorder leftBorder = differentialFormat.Descendants<LeftBorder>().First();
                                            if (leftBorder != null && leftBorder.Style != null)
                                            {
                                                jsonCF.Add("LeftBorder style", leftBorder.Style.ToString());
                                            }
                                            else
                                            {
                                                jsonCF.Add("LeftBorder style", false);
                                            }
                                        }
                                        if (differentialFormat.Descendants<RightBorder>().Any())
                                        {
                                            RightBorder rightBorder = differentialFormat.Descendants<RightBorder>().First();
                                            if (rightBorder != null && rightBorder.Style != null)
                                            {
                                                jsonCF.Add("RightBorder style", rightBorder.Style.ToString());
                                            }
                                            else
                                            {
                                                jsonCF.Add("RightBorder style", false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return jsonCF;
        }

        /// <summary>
        /// Formula is the text that a rule formula must equal; a rule whose formula is
        /// MOD(ROW(A1),2)=1 is also accepted. The result maps each reference from
        /// Common.GetLongReferences(sqref) to the winning block's type and fill, or to an empty
        /// object when no block is in range.
        /// </summary>
        public static JObject GetCellConditionalFormattingRuleAllExtra(ref SpreadsheetDocument doc, string sheetName, string sqref, string Formula)
        {
            JObject jsonCF = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                //取条件格式规则
                IEnumerable<ConditionalFormatting> conditionalFormatings = worksheet.Elements<ConditionalFormatting>();
                List<string> list = Common.GetLongReferences(sqref);
                List<JObject> jsonResultListTemp = new List<JObject>();
                // Unlike the first method, every block on the sheet is scanned regardless of
                // sqref; the sqref argument only supplies the references to report.
                foreach (ConditionalFormatting conditionalFormatting in conditionalFormatings)
                {
                    // Every block gets an entry, even one with no matching rule, so it can still
                    // be compared later with the default priority.
                    JObject jsonTemp = new JObject();
                    jsonTemp.Add("sqref", conditionalFormatting.SequenceOfReferences.ToString());
                    IEnumerable<X.ConditionalFormattingRule> conditionalFormattingRules = conditionalFormatting.Elements<X.ConditionalFormattingRule>();
                    List<X.ConditionalFormattingRule> conditionalFormattingRuleList = new List<X.ConditionalFormattingRule>();
                    foreach (X.ConditionalFormattingRule rule in conditionalFormattingRules)
                    {
                        // A rule is added once for each formula that matches, so it can appear
                        // twice in the list; that does not change the minimum found below.
                        if (rule.Elements<Formula>().Any())
                        {
                            for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                            {
                                string formula = rule.Elements<Formula>().ElementAt(i).Text;
                                if (formula == Formula || formula == "MOD(ROW(A1),2)=1")
                                {
                                    conditionalFormattingRuleList.Add(rule);
                                }
                            }
                        }
                    }
                    // 找出优先级最高的rule
                    int priority = 99;
                    // Priority starts at 99, so a block with no matching rule keeps 99 and its
                    // lookup below returns null. Its entry then holds only sqref and priority.
                    for (int i = 0; i < conditionalFormattingRuleList.Count(); i++)
                    {
                        if (int.Parse(conditionalFormattingRuleList[i].Priority.ToString()) < priority)
                        {
                            priority = int.Parse(conditionalFormattingRuleList[i].Priority.ToString());
                        }
                    }
                    jsonTemp.Add("priority", priority);

                    // The priority text is compared with the minimum, and a tie goes to the first
                    // rule collected.
                    X.ConditionalFormattingRule conditionalFormattingRule = conditionalFormattingRuleList.Where(c => c.Priority.ToString() == priority.ToString()).FirstOrDefault();
                    if (conditionalFormattingRule != null && conditionalFormattingRule.Type != null)
                    {
                        string type = conditionalFormattingRule.Type.ToString();
                        jsonTemp.Add("type", type);
                    }
                    if (conditionalFormattingRule != null && conditionalFormattingRule.FormatId != null)
                    {
                        int fId = int.Parse(conditionalFormattingRule.FormatId.ToString());
                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        if (stylesheet.DifferentialFormats != null)
                        {
                            // The same zero-based dxf index is used as in the first method.
                            DifferentialFormat differentialFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(fId);
                            if (differentialFormat.Descendants<PatternFill>().Any())
                            {
                                PatternFill patternFill = differentialFormat.Descendants<PatternFill>().First();
                                // PatternType is copied as its text, for example solid.
                                if (patternFill.PatternType != null)
                                {
                                    jsonTemp.Add("patternFill_patternType", patternFill.PatternType.ToString());
                                }
                                if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                {
                                    jsonTemp.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                }
                                if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                {
                                    // Tint is kept as its raw text here, unlike the rounded number
                                    // in the first method.
                                    jsonTemp.Add("patternFill_Tint", patternFill.BackgroundColor.Tint.ToString());
                                }
                            }
                        }
                    }
                    jsonResultListTemp.Add(jsonTemp);
                }
                // Each reference is scored separately against every block entry. Among the blocks
                // that Common.isInRange accepts for this reference, the one with the lowest
                // priority wins, and an earlier block keeps a tie because the compare is strict.
                foreach (string refString in list)
                {
                    JObject json = new JObject();
                    foreach (JObject jsonTemp in jsonResultListTemp)
                    {
                        if (Common.isInRange(jsonTemp["sqref"].ToString(), refString.ToString()))
                        {
                            // Entries always carry sqref and priority, so an empty json means no
                            // block has been taken for this reference yet.
                            if (!json.HasValues)
                            {
                                // The entry is copied because sqref and priority are removed
                                // below, and the same block entry may be chosen again for other
                                // references.
                                json = new JObject(jsonTemp);
                            }
                            else
                            {
                                if (int.Parse(jsonTemp["priority"].ToString()) < int.Parse(json["priority"].ToString()))
                                    json = new JObject(jsonTemp);
                            }
                        }
                    }
                    // Strips the bookkeeping keys so that only type and fill data are returned.
                    if (json["sqref"] != null)
                    {
                        json.Remove("sqref");
                    }
                    if (json["priority"] != null)
                    {
                        json.Remove("priority");
                    }
                    // JObject.Add throws on a repeated key, so the reference list must not contain
                    // the same reference twice.
                    jsonCF.Add(refString, json);
                }
            }
            return jsonCF;
        }
    }
}
