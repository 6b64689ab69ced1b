/*
 * Grades one cell's formula against lists of accepted alternatives. GetPrs reads the user's
 * formula and picks this cell's entry out of refFormulas. Each reference property passes when the
 * user's value equals any one of its listed alternatives.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// Overload that takes a JArray of accepted formulas instead of a reference workbook, so
        /// several correct answers can be allowed.
        /// </summary>
        public static JObject CheckCellFormula(ref SpreadsheetDocument user_doc, string sheetName, string reference, JArray refFormulas)
        {
            JObject result = new JObject();

            JObject user_formula = GetPrs.GetCellFormula(ref user_doc, sheetName, reference);
            JObject ref_formula = GetPrs.GetReferenceFormula(reference, refFormulas);

            JObject res = new JObject();
            foreach (KeyValuePair<string, JToken> kvp in ref_formula)
            {
                if (user_formula[kvp.Key] != null)
                {
                    // Each reference value is read as an array of alternatives, and the first
                    // exact, case-sensitive match sets true and stops. For example,
                    // ["=SUM(A1:A3)","=A1+A2+A3"] against "=A1+A2+A3" is false after the first
                    // item and then true. An empty array adds no entry for that key.
                    foreach (JToken token in kvp.Value.ToObject<JArray>())
                    {
                        if (token.ToString().Equals(user_formula[kvp.Key].ToString()))
                        {
                            res[kvp.Key] = true;
                            break;
                        }
                        res[kvp.Key] = false;
                    }
                }
                else
                {
                    res[kvp.Key] = false;
                }
            }

            result.Add("property", "CellFormula");
            result.Add("user", user_formula);
            result.Add("reference", ref_formula);
            result.Add("result", res);
            return result;
        }
    }
}
