/*
 * Grades a workbook whose sheets are named 1月 through 12月 by reading formulas, cell values, table
 * styles, column widths, alignments and number formats through GetPrs, and writing what it finds
 * into a JObject the caller passes in. Each method first reads its ranges, then copies or judges
 * each returned entry into values under the same key, so the caller learns the outcome from which
 * keys exist and whether they hold true, false or a copied value. The methods share no state with
 * one another and can run in any order. Most writes go through JObject.Add, which throws on a key
 * that is already present, so each call needs a values object that does not yet hold any key it
 * will produce.
 */
using System;

using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using Drawing = DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Validation;
using System.Linq;

namespace Excel.Questions
{
    partial class question_143452 
    { 
        /// <summary>
        /// Field initializers give each instance its own empty JSON containers, so nothing carries
        /// over from one instance to another.
        /// </summary>
        private JObject results = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();


        /// <summary>
        /// The field initializers already create the containers, so the constructor has nothing
        /// left to set up.
        /// </summary>
        public question_143452()
        {

        }



        #region 检查
        /// <summary>
        /// Collects January's formula cells in B2:C17. Formulas and values are read over the same
        /// range, and a value is copied into values only when the formula lookup holds a non-null
        /// entry under that value's key.
        /// </summary>
        public void CheckJanuaryFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Formulas are fetched once before the loop and then looked up by key, instead of
            // being queried again for each cell.
            var f = GetPrs.GetCellFormula(ref doc, "1月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "1月","B2:C17",true))
            {
                // A null entry skips the cell, so values ends up holding only cells that passed
                // and never a false marker for the ones that did not.
                if (f[d.Key] != null)
                {
                    // Add throws if values already has this key, so values must arrive without any
                    // key this range yields.
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// February repeats the January routine on sheet 2月 over the same B2:C17 range, with the
        /// same duplicate-key rule.
        /// </summary>
        public void CheckFebruaryFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "2月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "2月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// March runs the same formula-cell collection on sheet 3月, B2:C17.
        /// </summary>
        public void CheckMarchFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "3月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "3月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// April runs the same formula-cell collection on sheet 4月, B2:C17.
        /// </summary>
        public void CheckAprilFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "4月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "4月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// May runs the same formula-cell collection on sheet 5月, B2:C17.
        /// </summary>
        public void CheckMayFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "5月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "5月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// June runs the same formula-cell collection on sheet 6月, B2:C17.
        /// </summary>
        public void CheckJuneFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "6月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "6月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// July runs the same formula-cell collection on sheet 7月, B2:C17.
        /// </summary>
        public void CheckJulyFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "7月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "7月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// August runs the same formula-cell collection on sheet 8月, B2:C17.
        /// </summary>
        public void CheckAugustFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "8月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "8月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// September differs from the other months in two ways. Its range runs to row 21 instead of
        /// 17, and each formula cell's value, not its key, becomes the property name, set to true.
        /// </summary>
        public void CheckSeptemberFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "9月", "B2:C21");
            foreach (var d in GetPrs.GetCellValue(ref doc, "9月", "B2:C21",true))
            {
                if (f[d.Key] != null)
                {
                    // The indexer assignment overwrites instead of throwing, so cells holding
                    // equal values collapse into one entry. For example, 120 in B5 and 120 in C9
                    // leave a single "120": true.
                    values[d.Value.ToString()] = true;
                }
            }
        }

        /// <summary>
        /// October returns to the usual pattern on sheet 10月: values keyed as returned, B2:C17,
        /// added with Add.
        /// </summary>
        public void CheckOctoberFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "10月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "10月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// November runs the same formula-cell collection on sheet 11月, B2:C17.
        /// </summary>
        public void CheckNovemberFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "11月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "11月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// December runs the same formula-cell collection on sheet 12月, B2:C17.
        /// </summary>
        public void CheckDecemberFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "12月", "B2:C17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "12月", "B2:C17",true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }

        /// <summary>
        /// Sets values["name"] to true when the table style found on 9月 is TableStyleLight1. It
        /// tries range A1:S21 first and then A1:R21, so a table of either width passes. If neither
        /// lookup matches, no name key is written at all.
        /// </summary>
        public void CheckSeptemberTableStyle(ref SpreadsheetDocument doc, ref JObject values)
        {
             var n = GetPrs.GetTableStyleName(ref doc, "9月", "A1:S21");
             var m = GetPrs.GetTableStyleName(ref doc, "9月", "A1:R21");
            // The null test must come first because calling ToString on a missing name would
            // throw.
            if (n["name"]!=null&& n["name"].ToString() == "TableStyleLight1")
            {
                values.Add("name",true);
            }
            // Checking that values["name"] is still null keeps this second Add from running after
            // the first one succeeded, which would throw on the duplicate key.
            if (values["name"] == null && m["name"] != null && m["name"].ToString() == "TableStyleLight1")
            {
                values.Add("name", true);
            }
        }

        /// <summary>
        /// Checks January's layout by reading column widths, the alignment results for row 17
        /// (A17:R17) and the number formats of D16:R16, then merging all three into values.
        /// </summary>
        public void CheckJanuaryFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "1月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "1月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "1月", new string[] { "D16:R16" });

            // Every width gets an entry, true or false. The number-format loop below differs and
            // records only passes.
            foreach (var _column in columnWidth1)
            {
                // Passes when the width is within 0.20 of 8. For example, 8.15 is off by 0.15 and
                // passes, 8.375 is off by 0.375 and fails, and 7.8 is off by exactly 0.2 and fails
                // because the bound is strict. A value that is not a number makes double.Parse
                // throw.
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            // Alignment results are copied unchanged, so their keys and values are whatever
            // GetCellAlignment produced.
            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                // Accepts a format with at least two decimal zeros but not three. "0.00" and
                // "#,##0.00" pass, while "0.000" and "0.0" fail. A cell that fails adds no key, so
                // its absence marks the failure.
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// February runs the January layout check on sheet 2月 with the same columns, rows,
        /// tolerance and format test.
        /// </summary>
        public void CheckFebruaryFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "2月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "2月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "2月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
                
            }
        }

        /// <summary>
        /// March runs the same layout check on sheet 3月: widths near 8, alignment of A17:R17 and
        /// two-decimal formats in D16:R16.
        /// </summary>
        public void CheckMarchFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "3月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "3月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "3月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// April runs the same layout check on sheet 4月.
        /// </summary>
        public void CheckAprilFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "4月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "4月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "4月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// May runs the same layout check on sheet 5月.
        /// </summary>
        public void CheckMayFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "5月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "5月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "5月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// June runs the same layout check on sheet 6月.
        /// </summary>
        public void CheckJuneFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "6月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "6月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "6月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// July runs the same layout check on sheet 7月.
        /// </summary>
        public void CheckJulyFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "7月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "7月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "7月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// August runs the same layout check on sheet 8月.
        /// </summary>
        public void CheckAugustFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "8月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "8月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "8月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// September's last row sits four rows lower than in the other months, so alignment reads
        /// A21:R21 and number formats read D20:R20. This matches the B2:C21 range of its formula
        /// check.
        /// </summary>
        public void CheckSeptemberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "9月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "9月", "A21:R21", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "9月", new string[] { "D20:R20" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// October's layout check matches the others except for one step: a passing number format
        /// stores the format code itself instead of true.
        /// </summary>
        public void CheckOctoberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "10月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "10月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "10月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    // The stored value is the format code as read, such as "0.00", so a caller
                    // testing these keys for true finds a string instead.
                    values.Add(_d.Key, _d.Value);
                }
            }
        }

        /// <summary>
        /// November runs the standard layout check on sheet 11月, where a passing format is recorded
        /// as true.
        /// </summary>
        public void CheckNovemberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "11月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "11月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "11月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// December runs the standard layout check on sheet 12月.
        /// </summary>
        public void CheckDecemberFormat(ref SpreadsheetDocument doc, ref JObject values)
        {
            var columnWidth1 = GetPrs.GetColumnWidth(ref doc, "12月", 1, 18, 8.375);
            var right1 = GetPrs.GetCellAlignment(ref doc, "12月", "A17:R17", true, true);
            var p1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "12月", new string[] { "D16:R16" });

            foreach (var _column in columnWidth1)
            {
                if (Math.Abs(double.Parse(_column.Value.ToString()) - 8) < 0.20)
                {
                    values.Add(_column.Key, true);
                }
                else
                {
                    values.Add(_column.Key, false);
                }
            }

            foreach (var _right in right1)
            {
                values.Add(_right.Key, _right.Value);
            }

            foreach (var _d in p1)
            {
                if (_d.Value.ToString().Contains("0.00") && !_d.Value.ToString().Contains("0.000"))
                {
                    values.Add(_d.Key, true);
                }
            }
        }

        /// <summary>
        /// Collects January's formula cells in column P, rows 2 through 17. It uses the same
        /// lookup-and-copy steps as the monthly formula checks, so values must not already hold any
        /// of these keys.
        /// </summary>
        public void CheckJanuaryTotalFormulas(ref SpreadsheetDocument doc, ref JObject values)
        {
            var f = GetPrs.GetCellFormula(ref doc, "1月", "P2:P17");
            foreach (var d in GetPrs.GetCellValue(ref doc, "1月", "P2:P17", true))
            {
                if (f[d.Key] != null)
                {
                    values.Add(d.Key, d.Value);
                }
            }
        }




        #endregion
    }
}
