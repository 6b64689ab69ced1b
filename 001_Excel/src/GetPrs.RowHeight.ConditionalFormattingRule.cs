/*
 * Reads row heights and conditional formatting details from one worksheet of an Open XML
 * spreadsheet and returns them as JSON objects, keyed by row number or by target reference. Row
 * heights come from each row's own height, or else from the sheet's default height or 13.5. Both
 * conditional formatting readers work in two passes: first each ConditionalFormatting block
 * becomes a summary holding its sqref, the lowest priority among the rules it considers, and
 * details of that rule and its differential format. Then, for each target reference, the matching
 * summary with the lowest priority is copied, stripped of sqref and priority, and stored under
 * that target. The Ext variant considers only rules whose operator and a formula equal given
 * strings, and reports pattern fill details instead of color flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;

using DocumentFormat.OpenXml.Spreadsheet;


using Newtonsoft.Json.Linq;

namespace Excel
{
    public partial class GetPrs
    {
        #region GetPr

        /// <summary>
        /// Adds one property per row index from min to max inclusive, keyed by the index as a
        /// string; if min is greater than max, or the sheet is not found, the object is empty.
        /// Example: min 1, max 3, where only row 2 has Height 20.126, gives
        /// {"1":13.5,"2":20.13,"3":13.5} on a sheet with no default height.
        /// </summary>
        public static JObject GetRowHeight(ref SpreadsheetDocument doc, string sheetName, int min, int max)
        {
            var newJo = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                // This fallback, and a sheet default read below, are stored unrounded, unlike
                // explicit row heights.
                double defaultHeight = 13.5;
                var sfp = ws.SheetFormatProperties;
                if (sfp != null && sfp.DefaultRowHeight != null)
                {
                    defaultHeight = double.Parse(sfp.DefaultRowHeight.ToString());
                }
                for (int i = min; i <= max; i++)
                {
                    // Rows are matched by comparing the string forms of RowIndex and i, and every
                    // Row descendant is scanned again for each index, so the cost grows with range
                    // size times row count.
                    var row = ws.Descendants<Row>().Where(r => r.RowIndex.ToString() == i.ToString()).FirstOrDefault();
                    if (row != null && row.Height != null)
                    {
                        // Math.Round with two digits rounds midpoints to even.
                        newJo.Add(i.ToString(), Math.Round(double.Parse(row.Height.ToString()), 2));
                    }
                    else
                    {
                        newJo.Add(i.ToString(), defaultHeight);
                    }
                }
            }

            return newJo;
        }

        /// <summary>
        /// Returns one entry per target reference; with checkFormula false, no formula keys are
        /// written.
        /// </summary>
        public static JObject GetCellConditionalFormattingRule(ref SpreadsheetDocument doc, string sheetName, string sqref, bool checkFormula = true)
        {
            var newJo = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {

                // Only ConditionalFormatting elements that are direct children of the worksheet
                // are read.
                var cfs = ws.Elements<ConditionalFormatting>();
                var targetSqrefs = Common.GetLongReferences(sqref);

                var cf2 = new List<JObject>();
                foreach (ConditionalFormatting cf in cfs)
                {
                    var newJO = new JObject();
                    newJO.Add("sqref", cf.SequenceOfReferences.ToString());


                    var cfr = cf.Elements<ConditionalFormattingRule>();
                    // A lower Priority value takes precedence, so the minimum is kept. Example:
                    // rules with priorities 3, 1 and 2 give 1.
                    int priority = int.MaxValue;
                    foreach (ConditionalFormattingRule s in cfr)
                    {
                        if (int.Parse(s.Priority.ToString()) < priority)
                        {
                            priority = int.Parse(s.Priority.ToString());
                        }
                    }
                    newJO.Add("priority", priority);


                    // If several rules share the lowest priority, the first in document order is
                    // described.
                    var s1 = cfr.Where(c => c.Priority.ToString() == priority.ToString()).FirstOrDefault();

                    if (s1.Type != null)
                    {
                        var type = s1.Type.ToString();
                        newJO.Add("type", type);
                    }

                    if (s1.Operator != null)
                    {
                        var Operator = s1.Operator.ToString();
                        newJO.Add("operator", Operator);
                    }

                    if (s1.Rank != null)
                    {
                        newJO.Add("rank", s1.Rank.ToString());
                    }

                    if (checkFormula && s1.Elements<Formula>().Any())
                    {
                        // Formulas are keyed formula0, formula1 and so on, in element order.
                        for (int i = 0; i < s1.Elements<Formula>().Count(); i++)
                        {
                            var f = s1.Elements<Formula>().ElementAt(i).Text;

                            newJO.Add("formula" + i.ToString(), f);
                        }
                        

                    }
                    


                    // FormatId is a zero-based index into the stylesheet's DifferentialFormats;
                    // FormatId 2 selects the third dxf.
                    if (s1.FormatId != null)
                    {
                        var formatId = int.Parse(s1.FormatId.ToString());
                        var stylesPart = doc.WorkbookPart.WorkbookStylesPart;
                        var stylesheet = stylesPart.Stylesheet;
                        if (stylesheet.DifferentialFormats != null)
                        {
                            var a = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);

                            // Only the fact that a background color is set, by Rgb or Theme, is
                            // reported as the string "true"; the color value itself is not.
                            if (a.Descendants<BackgroundColor>().Any())
                            {
                                var color = a.Descendants<BackgroundColor>().First() as BackgroundColor;

                                if (color.Rgb != null || color.Theme != null)
                                {

                                    newJO.Add("backgroundColor", "true");
                                }
                            }

                            // Takes the first Color descendant in document order; BackgroundColor
                            // and ForegroundColor are separate types and are not matched here.
                            if (a.Descendants<Color>().Any())
                            {
                                var color = a.Descendants<Color>().First() as Color;

                                if (color.Rgb != null || color.Theme != null)
                                {

                                    newJO.Add("color", "true");
                                }
                            }

                            if (a.NumberingFormat != null && a.NumberingFormat.FormatCode != null)
                            {
                                newJO.Add("formatCode", a.NumberingFormat.FormatCode.ToString());
                            }

                        }


                    }


                    cf2.Add(newJO);
                }


                // Second pass: picks, for each target reference, the block summary that applies to
                // it.
                foreach (var targetSqref in targetSqrefs)
                {
                    var newJO = new JObject();

                    foreach (var cf in cf2)
                    {
                        // Only summaries for which Common.isInRange accepts the block's sqref and
                        // the target are considered.
                        if (Common.isInRange(cf["sqref"].ToString(), targetSqref.ToString()))
                        {
                            // The first accepted summary is taken, and later ones replace it only
                            // with a strictly lower priority, so on a tie the earlier block wins.
                            if (!newJO.HasValues)
                            {
                                // A copy is taken so that removing keys below leaves the summaries
                                // in cf2 unchanged for later targets.
                                newJO = new JObject(cf);
                            }
                            else
                            {
                                if (int.Parse(cf["priority"].ToString()) < int.Parse(newJO["priority"].ToString()))
                                {
                                    newJO = new JObject(cf);
                                }
                            }
                        }
                    }
                    // The internal keys are removed; a target with no accepted block gets an empty
                    // object.
                    if (newJO["sqref"] != null)
                    {
                        newJO.Remove("sqref");
                    }
                    if (newJO["priority"] != null)
                    {
                        newJO.Remove("priority");
                    }
                    newJo.Add(targetSqref, newJO);
                }
            }

            return newJo;
        }


        /// <summary>
        /// Like GetCellConditionalFormattingRule, but within each block only rules whose Operator
        /// and one of their formulas equal the given strings are considered.
        /// </summary>
        public static JObject GetCellConditionalFormattingRuleExt(ref SpreadsheetDocument doc, string sheetName, string sqref, string Operator, string Formula)
        {
            var newJo = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {

                var cfs = ws.Elements<ConditionalFormatting>();
                var targetSqrefs = Common.GetLongReferences(sqref);

                var cf2 = new List<JObject>();
                foreach (ConditionalFormatting cf in cfs)
                {
                    var newJO = new JObject();
                    newJO.Add("sqref", cf.SequenceOfReferences.ToString());


                    var cfr = cf.Elements<ConditionalFormattingRule>();
                    var cfr2 = new List<ConditionalFormattingRule>();
                    // A rule is added once for each of its formulas that matches, so it can appear
                    // more than once; that does not change the minimum priority found below.
                    foreach (var cfrr in cfr)
                    {
                        if (cfrr.Operator != null)
                        {
                            if (cfrr.Elements<Formula>().Any())
                            {
                                for (int i = 0; i < cfrr.Elements<Formula>().Count(); i++)
                                {
                                    var f = cfrr.Elements<Formula>().ElementAt(i).Text;
                                    if (cfrr.Operator.ToString() == Operator && f == Formula)
                                    {
                                        cfr2.Add(cfrr);
                                    }
                                }
                            }
                        }
                    }



                    // When no rule in the block matched, priority stays int.MaxValue and s1 is
                    // null, so the summary has only sqref and priority; it loses against any block
                    // that did match.
                    int priority = int.MaxValue;
                    for (int i = 0; i < cfr2.Count; i++)
                    {
                        if (int.Parse(cfr2[i].Priority.ToString()) < priority)
                        {
                            priority = int.Parse(cfr2[i].Priority.ToString());
                        }
                    }
                    newJO.Add("priority", priority);


                    var s1 = cfr2.Where(c => c.Priority.ToString() == priority.ToString()).FirstOrDefault();
                    if (s1 != null)
                    {
                        if (s1.Type != null)
                        {
                            var type = s1.Type.ToString();
                            newJO.Add("type", type);
                        }


                        if (s1.FormatId != null)
                        {
                            var formatId = int.Parse(s1.FormatId.ToString());
                            var stylesPart = doc.WorkbookPart.WorkbookStylesPart;
                            var stylesheet = stylesPart.Stylesheet;
                            if (stylesheet.DifferentialFormats != null)
                            {
                                var a = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);

                                // Only the first PatternFill of the differential format is read.
                                if (a.Descendants<PatternFill>().Any())
                                {
                                    var patternFill = a.Descendants<PatternFill>().First();
                                    if (patternFill.PatternType != null)
                                    {
                                        newJO.Add("patternFill_patternType", patternFill.PatternType.ToString());
                                    }

                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                    {
                                        newJO.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                    }
                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                    {
                                        var tint = patternFill.BackgroundColor.Tint;
                                        // The tint is rounded to two digits, so -0.249977 becomes
                                        // -0.25.
                                        newJO.Add("patternFill_Tint", Math.Round(tint.Value, 2));
                                    }
                                }
                            }
                        }
                    }



                    cf2.Add(newJO);
                }


                // Same selection as in GetCellConditionalFormattingRule: the lowest priority among
                // accepted blocks, with ties kept by the earlier block.
                foreach (var targetSqref in targetSqrefs)
                {
                    var jo = new JObject();


                    foreach (var cf in cf2)
                    {

                        if (Common.isInRange(cf["sqref"].ToString(), targetSqref.ToString()))
                        {
                            if (!jo.HasValues)
                            {
                                jo = new JObject(cf);
                            }
                            else
                            {
                                if (int.Parse(cf["priority"].ToString()) < int.Parse(jo["priority"].ToString()))
                                {
                                    jo = new JObject(cf);
                                }
                            }
                        }
                    }
                    if (jo["sqref"] != null)
                    {
                        jo.Remove("sqref");
                    }
                    if (jo["priority"] != null)
                    {
                        jo.Remove("priority");
                    }
                    newJo.Add(targetSqref, jo);
                }
            }
            return newJo;
        }

        #endregion

    }
}
