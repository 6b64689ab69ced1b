/*
 * Reads the conditional formatting rule that applies to a worksheet range and flattens its
 * settings into a JSON object keyed by property name. The worksheet comes from
 * Common.GetWorksheet, and the first conditionalFormatting block whose reference list matches
 * sqref is chosen. From that block it keeps the rule with the lowest priority number and copies
 * its type, data bar, operator, rank, bottom flag and formulas. It then follows the rule's format
 * id into the workbook stylesheet's differential formats to copy fill, colour, bold, italic and
 * border settings. A missing worksheet, block or rule list yields an empty object rather than an
 * error.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Color = DocumentFormat.OpenXml.Spreadsheet.Color;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取单元格指定条件属性
        /// </summary>
        /// <param name="isSpecial">是否为特殊条件格式</param>
        public static JObject GetCellConditionalFormattingRuleExtras(ref SpreadsheetDocument doc, string sheetName, string sqref, bool isSpecial, bool isPriority = false, bool isContain = true)
        {
            JObject resultJsonObj = new JObject();
            // When the sheet name is not found the result stays an empty JObject, so callers see
            // no keys rather than an exception.
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // 获取指定单元格的条件格式规则
                ConditionalFormatting conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), sqref)).FirstOrDefault();

                // With isContain false, the range match from the line above is discarded and
                // replaced by a substring test on the reference list that must not cut into a
                // longer cell name, so "A1" matches "A1:A24" but not "A10" or "BA1".
                if(!isContain)
                {
                    conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => System.Text.RegularExpressions.Regex.IsMatch(c.SequenceOfReferences.ToString(), "(?<![A-Z0-9])" + System.Text.RegularExpressions.Regex.Escape(sqref) + "(?![0-9])")).FirstOrDefault();
                }

                // No matching block, for example a range with no conditional formatting, also
                // returns the empty object.
                if (conditionalFormatting != null)
                {
                    IEnumerable<ConditionalFormattingRule> conditionalFormattingRules = conditionalFormatting.Elements<ConditionalFormattingRule>();
                    if(conditionalFormattingRules.Any())
                    {
                        // Starts from the first rule's priority and lowers it while scanning, so
                        // rules with priorities 3, 1 and 2 end with priotity = 1, the rule Excel
                        // evaluates first.
                        int priotity = int.Parse(conditionalFormattingRules.First().Priority.ToString());

                        foreach(var rule in conditionalFormattingRules)
                        {
                            if(int.Parse(rule.Priority.ToString()) < priotity)
                            {
                                priotity = int.Parse(rule.Priority.ToString());
                            }
                        }

                        // Priorities are compared as text here. If two rules share the lowest
                        // number, only the first in document order is read.
                        var conditionalFormattingRule = conditionalFormattingRules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                        // The priority is reported only on request and is stored under the key
                        // "priotity".
                        if (isPriority)
                        {
                            resultJsonObj.Add("priotity", priotity.ToString());
                        }               

                        // Data bar details are read only when the rule has a type attribute. Only
                        // the first dataBar and its first colour are used.
                        if (conditionalFormattingRule.Type != null)
                        {
                            string conditionFormatType = conditionalFormattingRule.Type.ToString();
                            resultJsonObj.Add("type", conditionFormatType);

                            if (conditionalFormattingRule.Elements<DataBar>().Any())
                            {
                                DataBar dataBar = conditionalFormattingRule.Elements<DataBar>().FirstOrDefault();
                                if (dataBar.ShowValue != null)
                                {
                                    resultJsonObj.Add("ShowValue", dataBar.ShowValue.ToString());
                                }
                                if(dataBar.Elements<Color>().Any())
                                {
                                    var color = dataBar.Elements<Color>().FirstOrDefault();
                                    if (color.Rgb != null)
                                    {
                                        // The colour's Rgb is copied as its stored hex text
                                        // without conversion.
                                        resultJsonObj.Add("databar_Rgb", color.Rgb.Value.ToString());
                                    }
                                }
                                
                            }
                        }
                        

                        // isSpecial suppresses both the operator and the formulas, so for those
                        // rules only type, rank, bottom and the style keys can appear.
                        if (conditionalFormattingRule.Operator != null && !isSpecial)
                        {
                            string conditionFormatOperator = conditionalFormattingRule.Operator.ToString();
                            resultJsonObj.Add("operator", conditionFormatOperator);
                        }

                        if (conditionalFormattingRule.Rank != null)
                        {
                            resultJsonObj.Add("rank", conditionalFormattingRule.Rank.ToString());
                        }

                        if (conditionalFormattingRule.Bottom != null)
                        {
                            resultJsonObj.Add("bottom", conditionalFormattingRule.Bottom.ToString());
                        }


                        if (conditionalFormattingRule.Elements<Formula>().Any() && !isSpecial)
                        {
                            // Each formula gets an index-suffixed key. A between rule with two
                            // formulas produces formula0 and formula1, in document order.
                            for(int i = 0; i < conditionalFormattingRule.Elements<Formula>().Count(); i++)
                            {
                                string conditionRuleValue = conditionalFormattingRule.Elements<Formula>().ElementAt(i).Text;               
                                resultJsonObj.Add("formula" + i, conditionRuleValue);
                            }
                        }

                        if (conditionalFormattingRule.FormatId != null)
                        {
                            // The format id is a zero-based position in the stylesheet's dxfs
                            // list, so dxfId 2 reads the third differential format.
                            int FormatId = int.Parse(conditionalFormattingRule.FormatId.ToString());
                            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            // Every style key below, including the final "font color"
                            // normalisation, is produced only when the workbook has a dxfs
                            // collection.
                            if (stylesheet.DifferentialFormats != null)
                            {
                                var differentialFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(FormatId);
                                // Searches the whole differential format for its first bgColor,
                                // not only a specific fill, and reports it only when it carries an
                                // Rgb.
                                if (differentialFormat.Descendants<BackgroundColor>().Any())
                                {
                                    if (differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                    {
                                        resultJsonObj.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                    }
                                }

                                // Takes the first color element anywhere under the format. Font
                                // comes before fill and border in a dxf, so this is usually the
                                // font colour, but with no font colour it can be a border's
                                // colour. bgColor and fgColor are different element types and
                                // never match here.
                                if(differentialFormat.Descendants<Color>().Any())
                                {
                                    var color = differentialFormat.Descendants<Color>().First();
                                    if (color.Rgb != null)
                                    {
                                        resultJsonObj.Add("fontColor", color.Rgb.ToString());
                                    }

                                    if (color.Theme != null)
                                    {
                                        resultJsonObj.Add("colorTheme", color.Theme.ToString());
                                    }
                                    
                                }

                                if(differentialFormat.Descendants<Bold>().Any())
                                {
                                    var bold = differentialFormat.Descendants<Bold>().First();
                                    if (bold.Val != null)
                                    {
                                        resultJsonObj.Add("bold", bold.Val.ToString());
                                    }
                                }

                                if(differentialFormat.Descendants<Italic>().Any())
                                {
                                    var italic = differentialFormat.Descendants<Italic>().First();
                                    if (italic.Val != null)
                                    {
                                        resultJsonObj.Add("italic", italic.Val.ToString());
                                    }
                                }

                                // Only the first patternFill is read. Each of its colours is
                                // checked for Rgb, Theme and Tint separately, so a theme colour
                                // yields a Theme key and no Rgb key.
                                if(differentialFormat.Descendants<PatternFill>().Any())
                                {
                                    var patternFill = differentialFormat.Descendants<PatternFill>().First();

                                    if(patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                    {
                                        resultJsonObj.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                    }

                                    if(patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                    {
                                        resultJsonObj.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                    }
                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                    {
                                        DoubleValue val= patternFill.BackgroundColor.Tint;
                                        // The background tint is stored as a number rounded to two
                                        // places. For example, -0.249977111117893 becomes -0.25,
                                        // while the foreground tint further down is kept as
                                        // unrounded text.
                                        resultJsonObj.Add("patternFill_Tint", Math.Round(val.Value, 2));
                                    }

                                    if (patternFill.PatternType != null)
                                    {
                                        resultJsonObj.Add("patternType", patternFill.PatternType.Value.ToString());
                                    }

                                    if(patternFill.ForegroundColor != null && patternFill.ForegroundColor.Rgb != null)
                                    {
                                        resultJsonObj.Add("patternFill_Forge_Rgb", patternFill.ForegroundColor.Rgb.ToString());
                                    }

                                    if(patternFill.ForegroundColor != null && patternFill.ForegroundColor.Theme != null)
                                    {
                                        resultJsonObj.Add("patternFill_Forge_Theme", patternFill.ForegroundColor.Theme.ToString());
                                    }

                                    if (patternFill.ForegroundColor != null && patternFill.ForegroundColor.Tint != null)
                                    {
                                        resultJsonObj.Add("patternFill_Forge_Tint", patternFill.ForegroundColor.Tint.ToString());
                                    }
                                }


                                // The four border sides follow the same rule. A side element that
                                // is absent adds no key, and a side present without a style
                                // attribute is reported as false instead of a style name.
                                if (differentialFormat.Descendants<TopBorder>().Any())
                                {
                                    var topBorder = differentialFormat.Descendants<TopBorder>().First();
                                    // topBorder cannot be null after First(), so only the Style
                                    // check decides the branch.
                                    if(topBorder != null && topBorder.Style != null)
                                    {
                                        resultJsonObj.Add("TopBorder style", topBorder.Style.ToString());
                                    }
                                    else
                                    {
                                        resultJsonObj.Add("TopBorder style", false);
                                    }
                                }

                                if (differentialFormat.Descendants<BottomBorder>().Any())
                                {
                                    var bottomBorder = differentialFormat.Descendants<BottomBorder>().First();
                                    if (bottomBorder != null && bottomBorder.Style != null)
                                    {
                                        resultJsonObj.Add("BottomBorder style", bottomBorder.Style.ToString());
                                    }
                                    else
                                    {
                                        resultJsonObj.Add("BottomBorder style", false);
                                    }
                                }

                                if (differentialFormat.Descendants<LeftBorder>().Any())
                                {
                                    var leftBorder = differentialFormat.Descendants<LeftBorder>().First();
                                    if (leftBorder != null && leftBorder.Style != null)
                                    {
                                        resultJsonObj.Add("LeftBorder style", leftBorder.Style.ToString());
                                    }
                                    else
                                    {
                                        resultJsonObj.Add("LeftBorder style", false);
                                    }
                                }

                                if (differentialFormat.Descendants<RightBorder>().Any())
                                {
                                    var rightBorder = differentialFormat.Descendants<RightBorder>().First();
                                    if (rightBorder != null && rightBorder.Style != null)
                                    {
                                        resultJsonObj.Add("RightBorder style", rightBorder.Style.ToString());
                                    }
                                    else
                                    {
                                        resultJsonObj.Add("RightBorder style", false);
                                    }
                                }

                                if (differentialFormat.Descendants<Font>().Any())
                                {
                                    // Builds the font colour by concatenating the theme index text
                                    // and the tint text with no separator. For example, theme 1
                                    // with tint -0.5 gives "1-0.5", and a font colour with neither
                                    // attribute gives "".
                                    string color = "";
                                    Font cfr = differentialFormat.Descendants<Font>().First();
                                    if (cfr != null && cfr.Color != null)
                                    {
                                        if (cfr.Color.Theme != null)
                                        {
                                            color += cfr.Color.Theme;
                                        }

                                        if (cfr.Color.Tint != null)
                                        {
                                            color += cfr.Color.Tint;
                                        }

                                        resultJsonObj.Add("font color", color);
                                    }
                                }
                                // Normalises "font color" so it always ends up present: missing,
                                // which happens when there is no font element or the font has no
                                // colour, or empty both become false.
                                if (resultJsonObj["font color"] == null)
                                {
                                    resultJsonObj.Add("font color", false);
                                }
                                else if (resultJsonObj["font color"] != null && resultJsonObj["font color"].ToString() == "")
                                {
                                    resultJsonObj["font color"] = false;
                                }
                            }
                        }
                    }
                }
            }

            // The object holds only the keys whose source attributes were present. Callers must
            // treat an absent key as "not set", except for the border sides and "font color",
            // which use false.
            return resultJsonObj;
        }
    }
}
