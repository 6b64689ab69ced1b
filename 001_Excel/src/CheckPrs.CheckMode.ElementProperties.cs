/*
 * Compares one kind of property read from a user's spreadsheet with the same property read from a
 * reference spreadsheet. Each Check method calls the matching GetPrs getter once per document with
 * identical sheet, element-list and cell or range arguments. It then hands both JObjects to
 * Common.Equals, or, for charts in Has mode, tests the user object alone. The two inputs and the
 * verdict are wrapped in one JObject under the keys property, user, reference and result. The
 * methods keep no shared state, so they can be called in any order.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// Smaller is pinned to -1, so the later members count up from it: Equal is 0, Greater 1,
        /// NotEqual 2, and so on up to IsBigThanOrigin at 6.
        /// </summary>
        public enum CheckMode
        {
            Smaller = -1,
            Equal,
            Greater,
            NotEqual,
            Between,
            Has,
            IsChanged,
            IsBigThanOrigin
        }

        /// <summary>
        /// Both documents are read with the same sheet name and element list, so the two chart
        /// objects line up key for key before the mode decides how to judge them.
        /// </summary>
        public static JObject CheckChartProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
            List<string> ele_list, CheckMode mode = CheckMode.Equal)
        {
            JObject prs_jo = new JObject();
            JObject user = GetPrs.GetChartProperties(ref user_doc, sheetName, ele_list);
            JObject reference = GetPrs.GetChartProperties(ref ref_doc, sheetName, ele_list);
            JObject result = new JObject();

            switch (mode)
            {
                case CheckMode.Equal:
                    Common.Equals(user, reference, ref result);
                    break;
                case CheckMode.Has:
                    // Has ignores the reference and only asks whether the user's chart object
                    // holds any content, so an empty object {} yields result: false.
                    result.Add("result", user.HasValues);
                    break;
            }
            
            // The reference object is still read and reported in Has mode even though the verdict
            // does not use it.
            prs_jo.Add("property", "ChartProperties");
            prs_jo.Add("user", user);
            prs_jo.Add("reference", reference);
            prs_jo.Add("result", result);
            return prs_jo;
        }

        /// <summary>
        /// The same ranges array goes to both getters, so both sides describe the same rows; with
        /// no ranges given, params passes an empty array to each.
        /// </summary>
        public static JObject CheckRowProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
            List<string> ele_list, params string[] ranges)
        {
            var json = new JObject();
            var user = GetPrs.GetRowProperties(ref user_doc, sheetName, ele_list, ranges);
            var reference = GetPrs.GetRowProperties(ref ref_doc, sheetName, ele_list, ranges);
            var result = new JObject();
            // result is passed by ref so Common.Equals can fill or replace it before it is
            // attached to the output.
            Common.Equals(user, reference, ref result);
            json.Add("property", "RowProperties");
            json.Add("user", user);
            json.Add("reference", reference);
            json.Add("result", result);
            return json;
        }

        /// <summary>
        /// Each entry in references names a cell that is read from both documents with the same
        /// element list, keeping the two results comparable.
        /// </summary>
        public static JObject CheckCellProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, List<string> ele_list, params string[] references)
        {
            var json = new JObject();
            var user = GetPrs.GetCellProperties(ref user_doc, sheetName, ele_list, references);
            var reference = GetPrs.GetCellProperties(ref ref_doc, sheetName, ele_list, references);
            var result = new JObject();
            Common.Equals(user, reference, ref result);
            json.Add("property", "CellProperties");
            json.Add("user", user);
            json.Add("reference", reference);
            json.Add("result", result);
            return json;
        }

        /// <summary>
        /// sqref picks the conditional-formatting target on both sheets, so both sides are read for
        /// the same range.
        /// </summary>
        public static JObject CheckCellConditionalFormattingRule(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, List<string> ele_list)
        {
            var json = new JObject();
            var user = GetPrs.GetCellConditionalFormattingRule(ref user_doc,sheetName, sqref, ele_list);
            var reference = GetPrs.GetCellConditionalFormattingRule(ref ref_doc, sheetName, sqref, ele_list);
            var result = new JObject();
            Common.Equals(user, reference, ref result);
            json.Add("property", "ChartProperties");
            json.Add("user", user);
            json.Add("reference", reference);
            json.Add("result", result);
            return json;
        }

        public static JObject CheckCellValueAndFormula(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference)
        {
            var json = new JObject();
            var user = GetPrs.GetCellValueAndFormula(ref user_doc, sheetName, reference);
            // The local is named ref_cell because the parameter name reference already holds the
            // cell address.
            var ref_cell = GetPrs.GetCellValueAndFormula(ref ref_doc, sheetName, reference);
            var result = new JObject();
            Common.Equals(user, ref_cell, ref result);
            json.Add("property", "CellValueAndFormula");
            json.Add("user", user);
            json.Add("reference", ref_cell);
            json.Add("result", result);
            return json;
        }

        /// <summary>
        /// The same formula text goes to both documents, so the comparison reflects how each cell
        /// relates to that one formula rather than to the other file's own formula.
        /// </summary>
        public static JObject CheckCellValueAndContainsFormula(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, string formula = "")
        {
            var json = new JObject();
            var user = GetPrs.GetCellValueAndContainsFormula(ref user_doc, sheetName, reference, formula);
            var ref_cell = GetPrs.GetCellValueAndContainsFormula(ref ref_doc, sheetName, reference, formula);
            var result = new JObject();
            Common.Equals(user, ref_cell, ref result);
            json.Add("property", "CellValueAndContainsFormula");
            json.Add("user", user);
            json.Add("reference", ref_cell);
            json.Add("result", result);
            return json;
        }

        /// <summary>
        /// Works like the method above, with GetCellContainsFormula as the getter and
        /// CellContainsFormula as the property label.
        /// </summary>
        public static JObject CheckCellContainsFormula(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, string formula = "")
        {
            var json = new JObject();
            var user = GetPrs.GetCellContainsFormula(ref user_doc, sheetName, reference, formula);
            var ref_cell = GetPrs.GetCellContainsFormula(ref ref_doc, sheetName, reference, formula);
            var result = new JObject();
            Common.Equals(user, ref_cell, ref result);
            json.Add("property", "CellContainsFormula");
            json.Add("user", user);
            json.Add("reference", ref_cell);
            json.Add("result", result);
            return json;
        }
   
    }
}
