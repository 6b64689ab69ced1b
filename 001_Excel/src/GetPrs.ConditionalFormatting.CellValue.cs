/*
 * Reads worksheet data from an open SpreadsheetDocument and returns it as JObject results keyed by
 * cell or range reference. One group of methods finds the conditional-formatting block whose sqref
 * list contains a given reference. It then reports a chosen rule's type, rank and formula, and the
 * colors of the differential format its dxfId points at. Another group reads cell values,
 * resolving shared-string indexes through Common and rounding numeric text to two decimals, and
 * combines them with the results of GetCellFormula. Each method first looks up the worksheet
 * through Common.GetWorksheet and returns an empty or default-filled object when no sheet comes
 * back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;

namespace Excel
{
    public partial class GetPrs
    {
        #region 取条件格式相关
        /// <summary>
        /// 获取指定单元格区域的Top/Bottom条件格式规则
        /// </summary>
        /// <param name="sqref">单元格区域，例："A5:C12 D10 E1 F5:F13 G4:G17 G21 J1:J10"</param>
        public static JObject GetCellConditionalFormattingAllRuleExtra(ref SpreadsheetDocument doc,
            string sheetName, string sqref, int TypeEnum)
        {

            // Stays empty, so callers get {}, when the sheet, the block or a matching rule is
            // missing, or when TypeEnum is neither 1 nor 2.
            JObject j = new JObject();

            Worksheet Worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (Worksheet != null)
            {
                // The first block whose reference list contains sqref as whole space-separated
                // references is taken. Only that block's rules are
                // examined.
                ConditionalFormatting cf = Worksheet.Elements<ConditionalFormatting>().Where(c => (" " + c.SequenceOfReferences.ToString() + " ").Contains(" " + sqref + " ")).FirstOrDefault();
                if (cf != null)
                {
                    // TypeEnum 1 picks the first top10 rule with no bottom attribute (a top-N
                    // rule). TypeEnum 2 picks the first top10 rule that has the attribute at all,
                    // whatever its value. Only the one block found above is searched.
                    ConditionalFormattingRule cfhrule = null;
                    if (TypeEnum == 1)
                    {
                        cfhrule = cf.Elements<ConditionalFormattingRule>().Where(c => c.Type.ToString() == "top10" && c.Bottom == null).FirstOrDefault();
                        if (cfhrule != null)
                        {
                            j.Add("Type", "top10");
                        }
                    }
                    if (TypeEnum == 2)
                    {
                        cfhrule = cf.Elements<ConditionalFormattingRule>().Where(c => c.Type.ToString() == "top10" && c.Bottom != null).FirstOrDefault();
                        if (cfhrule != null)
                        {
                            j.Add("Type", "top10");
                            j.Add("Bottom", "1");
                        }
                    }
                    // Rank is the N of the top/bottom-N rule, returned as text, e.g. "10".
                    if (cfhrule != null && cfhrule.Rank != null)
                    {
                        j.Add("rank", cfhrule.Rank.ToString());
                    }
                    if (cfhrule != null && cfhrule.FormatId != null)
                    {
                        // dxfId is a zero-based position in the stylesheet's differential formats,
                        // so dxfId 2 selects the third dxf element; ElementAt throws if the index
                        // is past the end.
                        int formatId = int.Parse(cfhrule.FormatId.ToString());

                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        if (stylesheet.DifferentialFormats != null)
                        {
                            DifferentialFormat dxformat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);

                            // Takes the first bgColor found anywhere inside the dxf, which is
                            // normally the fill's; only an explicit RGB is reported here, never a
                            // theme index.
                            if (dxformat.Descendants<BackgroundColor>().Any() && ((ColorType)dxformat.Descendants<BackgroundColor>().First()).Rgb != null)
                            {
                                j.Add("backgroundColor", ((ColorType)dxformat.Descendants<BackgroundColor>().First()).Rgb.ToString());
                            }

                            // Descendants<Color> matches only color elements, not the fill's
                            // fgColor/bgColor, so this reads the dxf font color; both the RGB and
                            // the theme index are reported when present.
                            if (dxformat.Descendants<Color>().Any())
                            {
                                Color font = dxformat.Descendants<Color>().First();
                                if (((ColorType)font).Rgb != null)
                                {
                                    j.Add("fontColor", ((ColorType)font).Rgb.ToString());
                                }
                                if (((ColorType)font).Theme != null)
                                {
                                    j.Add("colorTheme", ((ColorType)font).Theme.ToString());
                                }
                            }

                            // Reads the bgColor child of the first patternFill; this can be the
                            // same element already reported as backgroundColor, so both keys may
                            // carry the same value.
                            if (dxformat.Descendants<PatternFill>().Any())
                            {
                                PatternFill pattern = dxformat.Descendants<PatternFill>().First();
                                if (pattern.BackgroundColor != null && ((ColorType)pattern.BackgroundColor).Rgb != null)
                                {
                                    j.Add("patternFill", ((ColorType)pattern.BackgroundColor).Rgb.ToString());
                                }
                            }


                        }


                    }

                }

            }
            return j;
        }

        #endregion

        /// <summary>
        /// 获取指定单元格区域的条件格式规则(Top/Bottom、公式、复合公式、位于2个数之间)
        /// </summary>
        /// <param name="sqref">单元格区域，例："A5:C12 D10 E1 F5:F13 G4:G17 G21 J1:J10"</param>
        public static JObject GetCellConditionalFormatting(ref SpreadsheetDocument doc,
            string sheetName, List<string> sqref, List<string> formatRules)
        {

            // Maps each requested reference to true or false. Keys are written inside the block
            // loop, so a reference gets a key only when the sheet has at least one
            // conditional-formatting block.
            JObject json = new JObject();

            Worksheet Worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (Worksheet != null)
            {
                foreach (ConditionalFormatting cf in Worksheet.Elements<ConditionalFormatting>())
                {
                    // The InnerText of sqref is the space-separated range list, e.g. "A5:C12 D10";
                    // Common.isInRange decides whether the requested reference belongs to it.
                    string range = cf.SequenceOfReferences.InnerText;
                    foreach (string reference in sqref)
                    {
                        // Reset for every reference and block pair, so only rules of the current
                        // block are tested for this reference.
                        List<string> rulesList = new List<string>();
                        if (Common.isInRange(range, reference))
                        {
                            // Each rule of the block becomes one descriptive string; these strings
                            // are rebuilt for every requested reference that falls inside the
                            // block.
                            foreach (ConditionalFormattingRule cfrule in cf.Elements<ConditionalFormattingRule>())
                            {
                                // Fields are appended with no separator, e.g. a top-5 rule starts
                                // as "type=top10rank=5" followed by any bottom, formula and color
                                // fields; formatRules are later matched as substrings of this
                                // whole string.
                                string ruleString = "";

                                if (cfrule.Type != null)
                                {
                                    ruleString += "type=" + cfrule.Type.ToString();
                                }
                                if (cfrule.Operator != null)
                                {
                                    ruleString += "operator=" + cfrule.Operator.ToString();
                                }
                                if (cfrule.Rank != null)
                                {
                                    ruleString += "rank=" + cfrule.Rank.ToString();
                                }
                                if (cfrule.Bottom != null)
                                {
                                    ruleString += "bottom=" + cfrule.Bottom.ToString();
                                }

                                // Every formula child is appended in document order, so a rule
                                // with two formulas contributes two formula= fields.
                                foreach (Formula formula in cfrule.Elements<Formula>())
                                {
                                    ruleString += "formula="+formula.Text;
                                }

                                if (cfrule.FormatId != null)
                                {
                                    // Same zero-based dxfId lookup as in
                                    // GetCellConditionalFormattingAllRuleExtra.
                                    int formatId = int.Parse(cfrule.FormatId.ToString());

                                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    if (stylesheet.DifferentialFormats != null)
                                    {
                                        DifferentialFormat dxformat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);

                                        // Unlike GetCellConditionalFormattingAllRuleExtra, this
                                        // also records the background's theme index.
                                        if (dxformat.Descendants<BackgroundColor>().Any())
                                        {
                                            if (((ColorType)dxformat.Descendants<BackgroundColor>().First()).Rgb != null)
                                            {
                                                ruleString += "backgroundcolor=" + ((ColorType)dxformat.Descendants<BackgroundColor>().First()).Rgb.ToString();
                                            }
                                            if (((ColorType)dxformat.Descendants<BackgroundColor>().First()).Theme != null)
                                            {
                                                ruleString += "backgroundcolorTheme=" + ((ColorType)dxformat.Descendants<BackgroundColor>().First()).Theme.ToString();

                                            }
                                        }

                                        if (dxformat.Descendants<Color>().Any())
                                        {
                                            Color font = dxformat.Descendants<Color>().First();
                                            if (((ColorType)font).Rgb != null)
                                            {
                                                ruleString += "fontcolor=" + ((ColorType)font).Rgb.ToString();
                                            }
                                            if (((ColorType)font).Theme != null)
                                            {
                                                ruleString += "colortheme=" + ((ColorType)font).Theme.ToString();
                                            }
                                        }

                                        if (dxformat.Descendants<PatternFill>().Any())
                                        {
                                            PatternFill pattern = dxformat.Descendants<PatternFill>().First();
                                            if (pattern.BackgroundColor != null && ((ColorType)pattern.BackgroundColor).Rgb != null)
                                            {
                                                ruleString += "patternfill=" + ((ColorType)pattern.BackgroundColor).Rgb.ToString();
                                            }
                                        }


                                    }


                                }

                                rulesList.Add(ruleString);
                            }
                        }
                        // A reference becomes true as soon as any rule string contains any
                        // pattern. The break only leaves the inner pattern loop, so later matches
                        // just set true again.
                        foreach (string rule in rulesList)
                        {
                            foreach (string formatRule in formatRules)
                            {
                                if (rule.Contains(formatRule))
                                {
                                    json[reference] = true;

                                    break;
                                }
                            }
                        }

                        // False is filled in only when no earlier block set the key, so a true
                        // from one block is never overwritten by a later block that does not
                        // match.
                        if (json[reference] == null)
                        {
                            json.Add(reference, false);
                        }

                    }






                }

            }

            return json;
        }


        /// <summary>
        /// 获取指定条件格式区域的规则
        /// </summary>
        /// <param name="sqref">指定的条件格式区域</param>
        /// <param name="type">条件格式类型（只能为Top10）</param>
        /// <param name="bottom">bool是否只获取Bottom的条件规则</param>
        public static JObject GetConditionalFormattingRule(ref SpreadsheetDocument doc, string sheetName, string sqref, string type, bool bottom)
        {
            JObject json = new JObject();

            Worksheet Worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (Worksheet != null)
            {
                //根据区域查找条件格式
                ConditionalFormatting cf = (from c in Worksheet.Elements<ConditionalFormatting>() where (" " + c.SequenceOfReferences.ToString() + " ").Contains(" " + sqref + " ") select c).FirstOrDefault<ConditionalFormatting>();
                if (cf != null)
                {
                    //获取类型（top10）的规则
                    IEnumerable<ConditionalFormattingRule> rules = from r in cf.Elements<ConditionalFormattingRule>() where r.Type.ToString() == type select r;
                    // rules is a deferred query, so Any() and each Where below enumerate the
                    // block's rules again.
                    if (rules.Any())
                    {
                        if (bottom)//Bottom为True时，返回TopX规则
                        {
                            // Bottom is tested for presence, not value, so any rule carrying a
                            // bottom attribute lands in this branch.
                            ConditionalFormattingRule topOrBottom = rules.Where(cfrule => cfrule.Bottom != null).FirstOrDefault();
                            if (topOrBottom != null)
                            {
                                // Set to 1 as soon as a rule is found, even if it has no rank or
                                // formula.
                                json.Add("conditionalFormattingRule", 1);
                                //Rank
                                if (topOrBottom.Rank != null)
                                {
                                    json.Add("rank", topOrBottom.Rank.ToString());
                                }
                                //公式
                                if (topOrBottom.Elements<Formula>().Any())
                                {
                                    // Only the first formula element is returned.
                                    string formula = topOrBottom.Elements<Formula>().FirstOrDefault().Text;
                                    json.Add("formula", formula);
                                }
                            }
                        }
                        else//Bottom为False时，返回其他规则（如相等于、不等于、复合公式等）
                        {
                            // Rules of the type that carry no bottom attribute are the only
                            // candidates here.
                            ConditionalFormattingRule notTopOrBottom = rules.Where(cfrule => cfrule.Bottom == null).FirstOrDefault();
                            if (notTopOrBottom != null)
                            {
                                json.Add("conditionalFormattingRule", 1);
                                //Rank
                                if (notTopOrBottom.Rank != null)
                                {
                                    json.Add("rank", notTopOrBottom.Rank.ToString());
                                }
                                //公式
                                if (notTopOrBottom.Elements<Formula>().Any())
                                {
                                    string formula = notTopOrBottom.Elements<Formula>().FirstOrDefault().Text;
                                    json.Add("formula", formula);
                                }
                            }
                        }
                    }
                }
            }

            // Guarantees the key exists: it is 0 when the sheet, the block, a rule of the type or
            // the requested bottom/top variant is missing.
            if (json["conditionalFormattingRule"] == null)
            {
                json.Add("conditionalFormattingRule", 0);
            }

            return json;
        }


        /// <summary>
        /// 获取单元格的值
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="sheetName">工作表名称</param>
        /// <param name="reference">目标单元格</param>
        /// <param name="isNumber">如果是读取数值，则做数据处理（numberformat 为名称时）</param>
        /// <returns></returns>
        public static JObject GetCellValue(ref SpreadsheetDocument doc, string sheetName, string reference, bool isNumber = true)
        {
            JObject json = new JObject();
            Worksheet Worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (Worksheet != null)
            {
                // Common.GetCellReferences expands the reference string into individual cell
                // names, which become the result keys in that order; JObject.Add throws if the
                // same name comes back twice.
                string[] references = Common.GetCellReferences(reference).ToArray();

                foreach (var m in references)
                {
                    var cell = Common.GetCell(ref Worksheet, m);
                    if (cell != null && cell.CellValue != null)
                    {
                        string res = cell.CellValue.Text;
                        // For shared-string cells the stored text is an index into the shared
                        // string table, e.g. "4" means the fifth entry, resolved through
                        // Common.GetSharedStrings; other data types keep their raw stored text.
                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                        {
                            res = Common.GetSharedStrings(ref doc, int.Parse(res));
                        }
                        // With isNumber set, numeric text becomes a double rounded to two places,
                        // e.g. "12.3456" gives 12.35. Text that double.Parse rejects under the
                        // current culture lands in the catch and is stored unchanged as a string.
                        if (isNumber)
                        {
                            try
                            {
                                json.Add(m, Math.Round(double.Parse(res), 2));
                            }
                            catch (Exception)
                            {
                                json.Add(m, res);
                            }
                        }
                        else
                        {
                            json.Add(m, res);
                        }


                    }
                    else
                    {
                        // Missing cells, and cells without a value element, still get a key with
                        // an empty string.
                        json.Add(m, "");
                    }
                }
            }

            return json;
        }

        /// <summary>
        /// 获取单元格的值和公式
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="sheetName">工作表名称</param>
        /// <param name="reference">目标单元格</param>
        /// <returns></returns>
        public static JObject GetCellValueAndFormula(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            JObject json = new JObject();

            // GetCellValue runs with isNumber true, so values arrive rounded to two decimals
            // wherever they parse as numbers.
            JObject valueResults = GetCellValue(ref doc, sheetName, reference);
            JObject formulaResults = GetCellFormula(ref doc, sheetName, reference);

            // Keys are expanded with the same Common.GetCellReferences call, so they line up with
            // both result objects; a key absent from either result yields a null token.
            string[] references = Common.GetCellReferences(reference).ToArray();
            foreach (var m in references)
            {
                // Each cell maps to a nested object holding "value" and "formula".
                json.Add(m, new JObject() {
                   {"value", valueResults[m]},
                   { "formula",   formulaResults[m]},
                });
            }

            return json;

        }

      

        /// <summary>
        /// 获取单元格的值和公式是否包含指定的公式
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="sheetName">工作表名称</param>
        /// <param name="reference">目标单元格</param>
        /// <param name="formula">指定公式</param>
        /// <returns></returns>
        public static JObject GetCellValueAndContainsFormula(ref SpreadsheetDocument doc,
            string sheetName, string reference, string formula)
        {
            JObject json = new JObject();

            JObject valueResults = GetCellValue(ref doc, sheetName, reference);
            JObject formulaResults = GetCellFormula(ref doc, sheetName, reference);
            string[] references = Common.GetCellReferences(reference).ToArray();
            foreach (var m in references)
            {
                // With a non-empty pattern, formula is true when the cell's formula text matches
                // it through IsMatch with IgnoreCase, e.g. pattern "sum" against "SUM(A1:A3)".
                // With an empty pattern, formula is true for any cell whose formula text is
                // non-empty.
                json.Add(m, new JObject() {
                    {"value",valueResults[m]},
                    { "formula",  formula != string.Empty ? formulaResults[m] != null && formulaResults[m].ToString().IsMatch(formula,RegexOptions.IgnoreCase) : !string.IsNullOrEmpty(formulaResults[m]?.ToString())},
                });
            }
            return json;
        }
        /// <summary>
        /// 获取单元格是否包含指定的公式
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="sheetName">工作表名称</param>
        /// <param name="reference">目标单元格</param>
        /// <param name="formula">指定公式</param>
        /// <returns></returns>
        public static JObject GetCellContainsFormula(ref SpreadsheetDocument doc, string sheetName,
         string reference, string formula)
        {
            JObject json = new JObject();
            JObject formulaResults = GetCellFormula(ref doc, sheetName, reference);
            string[] references = Common.GetCellReferences(reference).ToArray();
            foreach (var m in references)
            {
                // Same test as GetCellValueAndContainsFormula but without the value. A cell with
                // no formula result gives false whether the pattern is empty or not.
                json.Add(m, formula != string.Empty ? formulaResults[m] != null && formulaResults[m].ToString().IsMatch(formula,RegexOptions.IgnoreCase) : !string.IsNullOrEmpty(formulaResults[m]?.ToString()));
            }
            return json;
        }

        /// <summary>
        /// 获取单元格的值
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="sheetName">工作表名称</param>
        /// <param name="addText">单元格添加字符串</param>
        /// <param name="reference">目标单元格</param>
        /// <param name="sheetOrder">指定工作表位置</param>
        /// <returns></returns>
        public static JObject GetCellAddValue(ref SpreadsheetDocument doc, string sheetName, string addText, string reference, int sheetOrder = 0)
        {
            JObject json = new JObject();

            Worksheet Worksheet;
            // The name selects the sheet; a non-zero order is passed on, and Common.GetWorksheet
            // uses it only when the name is empty.
            if (sheetOrder == 0)
            {
                Worksheet = Common.GetWorksheet(ref doc, sheetName);
            }
            else
            {
                Worksheet = Common.GetWorksheet(ref doc, sheetName, sheetOrder);
            }


            if (Worksheet != null)
            {

                string[] references = Common.GetCellReferences(reference).ToArray();

                foreach (var m in references)
                {
                    var cell = Common.GetCell(ref Worksheet, m);
                    if (cell != null && cell.CellValue != null)
                    {
                        string res = cell.CellValue.Text;
                        // Shared-string cells are resolved through GetSharedStringsByIndexAndText
                        // with addText and false instead of GetSharedStrings; other cells keep
                        // their stored text.
                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                        {
                            res = Common.GetSharedStringsByIndexAndText(ref doc, int.Parse(res), addText, false);
                        }
                        // Rounding is always attempted here because there is no isNumber switch;
                        // non-numeric text falls back to the raw string.
                        try
                        {
                            json.Add(m, Math.Round(double.Parse(res), 2));
                        }
                        catch (Exception)
                        {
                            json.Add(m, res);
                        }

                    }
                    else
                    {
                        json.Add(m, "");
                    }
                }
            }

            return json;
        }

        /// <summary>
        /// 获取单元格的值
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="sheetName">工作表名称</param>
        /// <param name="reference">目标单元格</param>
        /// <param name="sheetOrder">指定工作表序号</param>
        public static JObject GetCellContent(ref SpreadsheetDocument doc, string sheetName, string reference, int sheetOrder = 0)
        {
            JObject json = new JObject();
            Worksheet Worksheet;
            // Worksheet selection matches GetCellAddValue: sheetOrder 0 uses the name-only lookup,
            // and any other value is passed on.
            if (sheetOrder == 0)
            {
                Worksheet = Common.GetWorksheet(ref doc, sheetName);
            }
            else
            {
                Worksheet = Common.GetWorksheet(ref doc, sheetName, sheetOrder);
            }


            if (Worksheet != null)
            {
                // References are expanded with Common.GetLongReferences instead of
                // GetCellReferences; each expanded name is a result key.
                string[] references = Common.GetLongReferences(reference).ToArray();

                foreach (var m in references)
                {
                    var cell = Common.GetCell(ref Worksheet, m);
                    // Unlike GetCellValue, missing cells and cells without a value get no key at
                    // all, so callers must treat an absent key as empty.
                    if (cell != null && cell.CellValue != null)
                    {
                        string res = cell.CellValue.Text;
                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                        {
                            res = Common.GetSharedStrings(ref doc, int.Parse(res));
                        }
                        try
                        {
                            // Same two-decimal rounding as GetCellValue, e.g. "7.005" parsed and
                            // rounded to two places, with the raw string kept when parsing fails.
                            json.Add(m, Math.Round(double.Parse(res), 2));
                        }
                        catch (Exception)
                        {
                            json.Add(m, res);
                        }
                    }
                }
            }

            return json;
        }




    }
}
