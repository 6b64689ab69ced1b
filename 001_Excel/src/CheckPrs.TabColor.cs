/*
 * Checks a worksheet's tab colour, reading it from the user and reference workbooks by sheet name
 * and sheetOrder through GetPrs.GetTabColor. It returns both readings with a true/false map.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// Defaults to Has, unlike the chart and formula checks, which default to Equal. In Equal
        /// mode it compares each reference property as exact text.
        /// </summary>
        public static JObject CheckTabColor(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int sheetOrder, CheckMode mode = CheckMode.Has)
        {
            JObject result = new JObject();

            JObject user_tabcolor = GetPrs.GetTabColor(ref user_doc, sheetName, sheetOrder);
            JObject ref_tabcolor = GetPrs.GetTabColor(ref ref_doc, sheetName, sheetOrder);

            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_tabcolor)
                    {
                        if (user_tabcolor[kvp.Key] != null && user_tabcolor[kvp.Key].ToString() == kvp.Value.ToString())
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
                    // Has ignores the reference reading and writes the single key "color". The
                    // result is true if the user reading has either "color" or "themeColor", so a
                    // theme-coloured tab passes just like an explicit one.
                    if ((user_tabcolor["color"] != null) || (user_tabcolor["themeColor"] != null))
                        res.Add("color", true);
                    else
                        res.Add("color", false);
                    break;
            }

            result.Add("property", "TabColor");
            result.Add("user", user_tabcolor);
            result.Add("reference", ref_tabcolor);
            result.Add("result", res);
            return result;
        }
    }
}
