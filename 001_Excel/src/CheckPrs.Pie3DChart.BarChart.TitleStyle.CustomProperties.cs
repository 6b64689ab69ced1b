/*
 * Grades a user's spreadsheet against a reference spreadsheet, one property group at a time. The
 * groups are the selected tab, pie and bar charts, chart shapes, themes, shared strings, title
 * styles, comments, cell fills and borders, custom properties, VBA attributes, filters and
 * worksheet properties. Each public Check method calls the matching GetPrs getter on both
 * documents with identical arguments. It then builds a result object that scores each reference
 * key true or false, or in a few modes copies values. The methods share no state and can be called
 * in any order, and every one returns a four-key object: property label, user values, reference
 * values and result.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Office.Drawing;
using DocumentFormat.OpenXml.Office2010.ExcelAc;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing;

namespace Excel
{
    public partial class CheckPrs
    {
        // 比较判断结果
        public static JObject CheckCurrentTabSelected(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc)
        {
            // This check takes no sheet name, so both getter calls receive only the document.
            JObject ret = new JObject();
            // 获取
            JObject user_dic = GetPrs.GetCurrentTabSelected(ref user_doc);
            JObject ref_dic = GetPrs.GetCurrentTabSelected(ref ref_doc);

            JObject result = new JObject();
            // 比较判断
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                // Both sides are compared by their ToString text. A JSON integer 12 and a string
                // "12" therefore match, while nested objects compare as whole formatted JSON text.
                // The null test must come first, because the JObject indexer returns null for a
                // missing key and calling ToString on null would throw.
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }
            // This label is what a consumer sees under "property". It need not equal the method
            // name, as the fillNum and CellBorderStyle labels further down show.
            ret.Add("property", "CurrentTabSelected");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);
            return ret;

        }


        public static JObject CheckPie3DChart(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName)
        {
            JObject ret = new JObject();
            // Both getter calls receive the same sheet name, so the two documents are read through
            // the same lookup.
            JObject user_dic = GetPrs.GetPie3DChart(ref user_doc, sheetName);
            JObject ref_dic = GetPrs.GetPie3DChart(ref ref_doc, sheetName);

            JObject result = new JObject();
            // The scoring follows the tab check above: reference keys only, with equality judged
            // on string form.
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "Pie3DChart");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }


        public static JObject CheckPie3DChartDataLabels(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName)
        {
            JObject ret = new JObject();
            // Data labels come from their own getter, so their keys are scored in a separate
            // result from the chart keys above.
            JObject user_dic = GetPrs.GetPie3DChartDataLabels(ref user_doc, sheetName);
            JObject ref_dic = GetPrs.GetPie3DChartDataLabels(ref ref_doc, sheetName);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "Pie3DChartDataLabels");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }



        public static JObject CheckChartNumOfBarChart(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName)
        {
            JObject ret = new JObject();
            // Whatever values the getter reports are compared as text. A reported 2 on one side
            // against 3 on the other scores that key false.
            JObject user_dic = GetPrs.GetChartNumOfBarChart(ref user_doc, sheetName);
            JObject ref_dic = GetPrs.GetChartNumOfBarChart(ref ref_doc, sheetName);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "ChartNumOfBarChart");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        public static JObject CheckChartBarChartShapeProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, bool isFill = false, bool isOutLine = false, bool isGapWidth = false)
        {
            JObject ret = new JObject();
            // The three flags go unchanged to both getters, so both documents are extracted with
            // the same options. Which keys appear in result depends on those flags.
            JObject user_dic = GetPrs.GetChartBarChartShapeProperties(ref user_doc, sheetName, isFill, isOutLine, isGapWidth);
            JObject ref_dic = GetPrs.GetChartBarChartShapeProperties(ref ref_doc, sheetName, isFill, isOutLine, isGapWidth);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "ChartBarChartShapeProperties");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        public static JObject CheckChartBarChartShapePropertiesValue(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, bool isFill = false, bool isOutLine = false, bool isGapWidth = false)
        {
            JObject ret = new JObject();
            // This check takes the same flags as the previous one but uses a different getter. Its
            // output is labelled ChartBarChartShapePropertiesValue.
            JObject user_dic = GetPrs.GetChartBarChartShapePropertiesValue(ref user_doc, sheetName, isFill, isOutLine, isGapWidth);
            JObject ref_dic = GetPrs.GetChartBarChartShapePropertiesValue(ref ref_doc, sheetName, isFill, isOutLine, isGapWidth);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "ChartBarChartShapePropertiesValue");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }


        public static JObject CheckChartShapeProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, bool isBlipFill = false)
        {
            JObject ret = new JObject();
            // isBlipFill is passed to both sides alike, so the set of keys compared is decided by
            // the same option for each document.
            JObject user_dic = GetPrs.GetChartShapeProperties(ref user_doc, sheetName, isBlipFill);
            JObject ref_dic = GetPrs.GetChartShapeProperties(ref ref_doc, sheetName, isBlipFill);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "ChartShapeProperties");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        public static JObject CheckSheetThemName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.IsChanged)
        {
            JObject ret = new JObject();
            JObject user_dic = GetPrs.GetSheetThemName(ref user_doc, sheetName);
            JObject ref_dic = GetPrs.GetSheetThemName(ref ref_doc, sheetName);

            JObject result = new JObject();
            // Only IsChanged mode fills result. Any other mode returns an empty result next to the
            // user and reference data.
            if (mode == CheckMode.IsChanged)
            {
                foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
                {
                    // Here the reference value is never read: it supplies only the key names. A
                    // key scores true when the user has it and its text is anything other than
                    // "Office". For example, a user value "Custom" scores true, while "Office" or
                    // a missing key scores false.
                    if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() != "Office")
                    {
                        result.Add(keyValuePair.Key, true);
                    }
                    else
                    {
                        result.Add(keyValuePair.Key, false);
                    }
                }
            }

            ret.Add("property", "SheetThemName");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        public static JObject CheckSheetSharedString(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject ret = new JObject();
            JObject user_dic = GetPrs.GetSheetSharedString(ref user_doc, sheetName);
            JObject ref_dic = GetPrs.GetSheetSharedString(ref ref_doc, sheetName);

            JObject result = new JObject();
            // Only Equal mode is handled, and other modes leave result empty.
            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
                {
                    if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                    {
                        result.Add(keyValuePair.Key, true);
                    }
                    else
                    {
                        result.Add(keyValuePair.Key, false);
                    }
                }
            }

            // The label drops the Sheet prefix and reads SharedString.
            ret.Add("property", "SharedString");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }


        public static JObject CheckSheetTitleStyle(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string title)
        {
            JObject ret = new JObject();
            // The title string is forwarded to both getters, so the same title is looked up in
            // each document.
            JObject user_dic = GetPrs.GetSheetTitleStyle(ref user_doc, sheetName, title);
            JObject ref_dic = GetPrs.GetSheetTitleStyle(ref ref_doc, sheetName, title);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "TitleStyle");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }
        /// <summary>
        /// 选择性检查表格标题样式
        /// </summary>
        /// <param name="e">选择性</param>
        public static JObject CheckSheetTitleStyleValue(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string title, Titlestyle e)
        {
            JObject ret = new JObject();
            JObject user_dic = GetPrs.GetSheetTitleStyle(ref user_doc, sheetName, title);
            JObject ref_dic = GetPrs.GetSheetTitleStyle(ref ref_doc, sheetName, title);

            JObject result = new JObject();
            // Only the style chosen by e is checked, so result holds at most one key. An enum
            // value with no case below leaves result empty.
            switch (e)
            {
                case Titlestyle.Font_sz:
                    // Only the user side is null-tested. If the reference lacks this key, ToString
                    // is called on null and a NullReferenceException is thrown. If the user lacks
                    // it, the key scores false.
                    if (user_dic["Font-sz"] != null && user_dic["Font-sz"].ToString() == ref_dic["Font-sz"].ToString())
                    {
                        result.Add("Font-sz", true);
                    }
                    else
                    {
                        result.Add("Font-sz", false);
                    }
                    break;
                case Titlestyle.Font_fontName:
                    // This key includes a trailing space and must match the getter's key character
                    // for character. When the user side has no such key, the short-circuit returns
                    // false before the reference is read.
                    if (user_dic["Font-fontName "] != null && user_dic["Font-fontName "].ToString() == ref_dic["Font-fontName "].ToString())
                    {
                        result.Add("Font-fontName ", true);
                    }
                    else
                    {
                        result.Add("Font-fontName ", false);
                    }
                    break;
                case Titlestyle.Font_color:
                    if (user_dic["Font-color"] != null && user_dic["Font-color"].ToString() == ref_dic["Font-color"].ToString())
                    {
                        result.Add("Font-color", true);
                    }
                    else
                    {
                        result.Add("Font-color", false);
                    }
                    break;
                case Titlestyle.Bold:
                    // The Bold key also carries a trailing space, and the same exact-match rule
                    // applies.
                    if (user_dic["Bold "] != null && user_dic["Bold "].ToString() == ref_dic["Bold "].ToString())
                    {
                        result.Add("Bold ", true);
                    }
                    else
                    {
                        result.Add("Bold ", false);
                    }
                    break;
                case Titlestyle.Horizontal:
                    if (user_dic["Horizontal"] != null && user_dic["Horizontal"].ToString() == ref_dic["Horizontal"].ToString())
                    {
                        result.Add("Horizontal", true);
                    }
                    else
                    {
                        result.Add("Horizontal", false);
                    }
                    break;
            }

            // This output shares the TitleStyle label with the full title check. The two differ
            // only in how many keys their result holds.
            ret.Add("property", "TitleStyle");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        public static JObject CheckCommentsStatu(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName)
        {
            JObject ret = new JObject();
            // Comment state is read per sheet from each document and scored key by key with the
            // shared equality rule.
            JObject user_dic = GetPrs.GetCommentsStatu(ref user_doc, sheetName);
            JObject ref_dic = GetPrs.GetCommentsStatu(ref ref_doc, sheetName);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "CommentsStatu");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        public static JObject CheckCellFillNum(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName)
        {
            JObject ret = new JObject();
            JObject user_dic = GetPrs.GetCellFillNum(ref user_doc, sheetName);
            JObject ref_dic = GetPrs.GetCellFillNum(ref ref_doc, sheetName);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            // The label is fillNum, not the method name, so consumers must look for that string.
            ret.Add("property", "fillNum");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        // cell属性
        public static JObject CheckHasFillBorderstyle(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject ret = new JObject();
            // The cell reference is forwarded to both getters, so the same cell address is
            // inspected in each document.
            JObject user_dic = GetPrs.GetHasFillBorderstyle(ref user_doc, sheetName, reference);
            JObject ref_dic = GetPrs.GetHasFillBorderstyle(ref ref_doc, sheetName, reference);

            JObject result = new JObject();

            // 判断逻辑
            switch (mode)
            {
                // Equal mode scores a key true when the user's text matches the reference's text.
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
                    {
                        if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                        {
                            result.Add(keyValuePair.Key, true);
                        }
                        else
                        {
                            result.Add(keyValuePair.Key, false);
                        }
                    }
                    break;
                // NotEqual mode scores a key true only when the user has it and its text differs.
                // A missing key still scores false, so absence never counts as a change.
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
                    {
                        if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() != keyValuePair.Value.ToString())
                        {
                            result.Add(keyValuePair.Key, true);
                        }
                        else
                        {
                            result.Add(keyValuePair.Key, false);
                        }
                    }
                    break;
                // Has mode ignores the reference value entirely. A key scores true whenever the
                // user has it, even with a different value. Modes other than these three return an
                // empty result.
                case CheckMode.Has:
                    foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
                    {
                        if (user_dic[keyValuePair.Key] != null)
                        {
                            result.Add(keyValuePair.Key, true);
                        }
                        else
                        {
                            result.Add(keyValuePair.Key, false);
                        }
                    }
                    break;
            }
            // The label is CellBorderStyle, even though the getter also reports fill data.
            ret.Add("property", "CellBorderStyle");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }


        public static JObject CheckCustomProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, GetPrs.Func func, CheckPrs.CheckMode mode = CheckMode.Equal)
        {
            JObject ret = new JObject();
            // The same func is handed to both getters, so each document's custom properties are
            // selected the same way.
            JObject user_dic = GetPrs.GetCustomProperties(ref user_doc, func);
            JObject ref_dic = GetPrs.GetCustomProperties(ref ref_doc, func);

            JObject result = new JObject();

            
            switch (mode)
            {
                case CheckMode.Equal:
                    // Equal mode passes the comparison to Common.Equals, which receives result by
                    // reference and writes into it.
                    Common.Equals(user_dic,ref_dic,ref result);
                    break;
                case CheckMode.NotEqual:
                    // NotEqual mode follows the border check: true only for a present key whose
                    // text differs from the reference.
                    foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
                    {
                        if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() != keyValuePair.Value.ToString())
                        {
                            result.Add(keyValuePair.Key, true);
                        }
                        else
                        {
                            result.Add(keyValuePair.Key, false);
                        }
                    }
                    break;
                case CheckMode.Has:
                    // When the user side holds exactly one entry, that entry is copied into result
                    // with its own value instead of a boolean. For example, user {"k":"v"} yields
                    // result {"k":"v"}. The else below binds to the Common.Equals call, so any
                    // other count, including zero, falls back to the Equal-mode comparison.
                    if (user_dic.Count == 1)
                    {
                        foreach (KeyValuePair<string, JToken> keyValuePair in user_dic)
                        {
                            result.Add(keyValuePair.Key, keyValuePair.Value);
                        }
                    }else

                    Common.Equals(user_dic, ref_dic, ref result);
                    break;
            }

            ret.Add("property", "CustomProperties");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        public static JObject CheckVbaProjectAttribute(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, JArray jArray)
        {
            JObject ret = new JObject();
            // The same jArray goes to both getters, so both documents are queried for the same
            // attribute list.
            JObject user_dic = GetPrs.GetVbaProjectAttribute(ref user_doc, jArray);
            JObject ref_dic = GetPrs.GetVbaProjectAttribute(ref ref_doc, jArray);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "VbaProjectAttribute");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }

        public static JObject CheckFilterData(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, List<string> name)
        {
            JObject ret = new JObject();
            // The same list of names is passed to both sides, and each reference key is then
            // scored with the shared equality rule.
            JObject user_dic = GetPrs.GetFilterData(ref user_doc, name);
            JObject ref_dic = GetPrs.GetFilterData(ref ref_doc, name);

            JObject result = new JObject();
            foreach (KeyValuePair<string, JToken> keyValuePair in ref_dic)
            {
                if (user_dic[keyValuePair.Key] != null && user_dic[keyValuePair.Key].ToString() == keyValuePair.Value.ToString())
                {
                    result.Add(keyValuePair.Key, true);
                }
                else
                {
                    result.Add(keyValuePair.Key, false);
                }
            }

            ret.Add("property", "FilterData");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }


        public static JObject CheckWorksheetProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc,string sheetName, List<string> ele_list)
        {
            JObject ret = new JObject();
            // Both getters receive the same sheet name and element list, so the compared keys come
            // from identical requests.
            JObject user_dic = GetPrs.GetWorksheetProperties(ref user_doc, sheetName,ele_list);
            JObject ref_dic = GetPrs.GetWorksheetProperties(ref ref_doc, sheetName, ele_list);

            JObject result = new JObject();
            // This check has no mode parameter and always passes the comparison to Common.Equals.
            Common.Equals(user_dic, ref_dic, ref result);


            ret.Add("property", "WorksheetProperties");
            ret.Add("user", user_dic);
            ret.Add("reference", ref_dic);
            ret.Add("result", result);

            return ret;
        }
    }
}
