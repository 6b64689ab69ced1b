/*
 * Compares one cell's formula properties between a user workbook and a reference workbook, reading
 * both with the same GetPrs.GetCellFormula call. It returns the two readings alongside a
 * per-property true/false map keyed by the reference's properties.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel
{
    public partial class CheckPrs
    {
        public static JObject CheckCellFormula(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal, string formula = null)
        {
            JObject result = new JObject();

            JObject user_formula = GetPrs.GetCellFormula(ref user_doc, sheetName, reference);
            JObject ref_formula = GetPrs.GetCellFormula(ref ref_doc, sheetName, reference);

            JObject res = new JObject();
            // Only Equal and Has are handled; any other mode returns an empty result map.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_formula)
                    {
                        // Exact, case-sensitive text comparison. A property the user lacks counts
                        // as false, and properties only the user has are ignored.
                        if (user_formula[kvp.Key] != null && user_formula[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
                case CheckMode.Has:
                    foreach (KeyValuePair<string, JToken> kvp in ref_formula)
                    {
                        if (user_formula[kvp.Key] != null)
                        {
                            if (formula != null)
                            {
                                // With a formula fragment given, Has passes when the user's text
                                // contains it: "SUM(" in "=SUM(A1:A3)" gives true. The reference
                                // value itself is never compared here, only its keys are used.
                                if (!user_formula[kvp.Key].ToString().Contains(formula))
                                    res.Add(kvp.Key, false);
                                else
                                    res.Add(kvp.Key, true);
                            }
                            else
                            {
                                // Without a fragment, Has only needs the property to exist on the
                                // user's side.
                                res.Add(kvp.Key, true);
                            }                            
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
            }

            result.Add("property", "CellFormula");
            result.Add("user", user_formula);
            result.Add("reference", ref_formula);
            result.Add("result", res);
            return result;
        }
    }
}
