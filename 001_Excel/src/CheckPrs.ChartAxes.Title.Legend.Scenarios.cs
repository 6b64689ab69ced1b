/*
 * Compares chart and sheet properties of a user workbook against a reference workbook, one
 * property group per method. Each method calls the matching GetPrs reader twice with identical
 * arguments, once per document, so any difference in the outcome comes from the documents and not
 * from how the chart was located. The chart is found by sheet name plus an anchor range, a
 * position, a chart order, or nothing more for chart sheets. Every key of the reference object is
 * then checked against the user object and marked true or false. The output always has four keys:
 * "property" (a fixed label), "user", "reference" and "result" (the per-key map).
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Spreadsheet;


namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// Locates the chart by the four anchor marker coordinates on sheetName and compares its
        /// vertical major gridline properties. The documents are taken by ref and passed on by ref
        /// to GetPrs; this method never reassigns them.
        /// </summary>
        public static JObject CheckChartVMajorGridLines(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc,
            string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow,
            CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)

        {
            // Filled only at the end, after both reads and the comparison, so a throwing read
            // leaves nothing half-built for the caller.
            JObject result = new JObject();

            // Both reads get exactly the same sheet name and marker values, so the user and
            // reference charts are looked up the same way.
            JObject user_jo = GetPrs.GetChartVMajorGridLines(ref user_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            JObject ref_jo = GetPrs.GetChartVMajorGridLines(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            // Maps each reference key to a boolean. It stays empty when mode is anything other
            // than Equal, because Equal is the only mode this method handles.
            JObject user_ref_diff = new JObject();
            // Keys come only from the reference object, so the reference decides which properties
            // are graded. A key present only in user_jo is never reported, and an empty ref_jo
            // gives an empty result map.
            foreach (KeyValuePair<String, JToken> pair in ref_jo)
            {
                //缺省值：比较：user与ref是否相同
                if (mode == CheckPrs.CheckMode.Equal)
                {

                    // The JObject indexer gives null for a missing key, which counts as a
                    // mismatch. Values are compared by ToString(), so a JSON number 12 and a
                    // string "12" match. Nested objects or arrays compare by their full serialized
                    // text, so a different order of nested keys counts as a mismatch.
                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // The label is a fixed string naming the property group. It carries nothing about
            // which chart or anchor was read.
            result.Add("property", "VMajorGridLines");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            // The true/false map sits beside both raw objects, so a caller can show the actual
            // values next to each verdict.
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Same compare-by-reference-keys pattern as CheckChartVMajorGridLines, applied to the
        /// value axis of the chart at the given anchor range.
        /// </summary>
        public static JObject CheckChartValueAxis(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc,
           string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow,
           CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)

        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartValueAxis(ref user_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            JObject ref_jo = GetPrs.GetChartValueAxis(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            JObject user_ref_diff = new JObject();
            // Iterating ref_jo means a user chart with extra axis properties still passes, as long
            // as every reference key matches.
            foreach (KeyValuePair<String, JToken> pair in ref_jo)
            {
                //缺省值：比较：user与ref是否相同
                if (mode == CheckPrs.CheckMode.Equal)
                {

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // This label is also used by CheckChartValueAxisProperty and
            // CheckChartValueAxisDelete, so "property" alone does not tell which of the three
            // produced a result.
            result.Add("property", "ChartValueAxis");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Locates the chart by a single integer position instead of marker coordinates. The same
        /// position goes to both documents.
        /// </summary>
        public static JObject CheckChartValueAxisProperty(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, 
            string sheetName, int position, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartValueAxisProperty(ref user_doc, sheetName, position);
            JObject ref_jo = GetPrs.GetChartValueAxisProperty(ref ref_doc, sheetName, position);
            
            JObject user_ref_diff = new JObject();
            // With mode Equal, each reference key gets exactly one entry. JObject keys are unique,
            // so Add never sees a duplicate here.
            foreach (KeyValuePair<String, JToken> pair in ref_jo)
            {
                //缺省值：比较：user与ref是否相同
                if (mode == CheckPrs.CheckMode.Equal)
                {

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // Same "ChartValueAxis" label as CheckChartValueAxis, even though the chart is located
            // by position here.
            result.Add("property", "ChartValueAxis");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Chart-sheet counterpart of CheckChartValueAxisProperty. sheetName and position go
        /// unchanged to GetChartValueAxisPropertyInChartSheet for both documents.
        /// </summary>
        public static JObject CheckChartValueAxisPropertyInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc,
            string sheetName, int position, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartValueAxisPropertyInChartSheet(ref user_doc, sheetName, position);
            JObject ref_jo = GetPrs.GetChartValueAxisPropertyInChartSheet(ref ref_doc, sheetName, position);

            JObject user_ref_diff = new JObject();
            foreach (KeyValuePair<String, JToken> pair in ref_jo)
            {
                //缺省值：比较：user与ref是否相同
                if (mode == CheckPrs.CheckMode.Equal)
                {

                    // A user value of null under the same key also fails this test, because the
                    // null check runs before ToString() is called.
                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // Uses its own label, unlike the worksheet version, so chart-sheet results can be told
            // apart from worksheet results.
            result.Add("property", "ChartValueAxisInChartSheet");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Compares the delete setting of a value axis. chartOrder and postion both default to 1,
        /// and these values go unchanged to both reads.
        /// </summary>
        public static JObject CheckChartValueAxisDelete(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
            int chartOrder = 1, int postion = 1, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartValueAxisDelete(ref user_doc, sheetName, chartOrder, postion);
            JObject ref_jo = GetPrs.GetChartValueAxisDelete(ref ref_doc, sheetName, chartOrder, postion);
            
            JObject user_ref_diff = new JObject();
            // If the user chart has no matching axis and user_jo lacks the key, the entry is false
            // rather than an exception, thanks to the null check below.
            foreach (KeyValuePair<String, JToken> pair in ref_jo)
            {
                //缺省值：比较：user与ref是否相同
                if (mode == CheckPrs.CheckMode.Equal)
                {

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // Reported under the shared "ChartValueAxis" label.
            result.Add("property", "ChartValueAxis");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }
              
        /// <summary>
        /// Compares scenario data of a worksheet. scenarioNames defaults to null, and that value,
        /// null included, goes unchanged to both GetSheeetScenarios calls.
        /// </summary>
        public static JObject CheckSheeetScenarios(ref SpreadsheetDocument user_doc, 
            ref SpreadsheetDocument ref_doc,string sheetName, List<string> scenarioNames = null,
            CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)

        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetSheeetScenarios(ref user_doc, sheetName, scenarioNames);
            JObject ref_jo = GetPrs.GetSheeetScenarios(ref ref_doc, sheetName, scenarioNames);

            JObject user_ref_diff = new JObject();
            // Each key of the reference scenario object is checked on its own. One differing
            // scenario value therefore marks only its own key false, not the whole set.
            foreach (KeyValuePair<String, JToken> pair in ref_jo)
            {
                //缺省值：比较：user与ref是否相同
                if (mode == CheckPrs.CheckMode.Equal)
                {

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }
            
            // The label is "Scenarios" whatever names were requested, so the requested names are
            // visible only in the keys of "user" and "reference".
            result.Add("property", "Scenarios");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Compares the title of the chart at chartOrder on sheetName. isAutoTitleDeleted comes
        /// after mode in the parameter list, so a positional caller who sets it must also pass
        /// mode. Both reads receive the same flag.
        /// </summary>
        public static JObject CheckChartTitle(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,int chartOrder,
            CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal, bool isAutoTitleDeleted = false)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartTitle(ref user_doc, sheetName,chartOrder, isAutoTitleDeleted);
            JObject ref_jo = GetPrs.GetChartTitle(ref ref_doc, sheetName, chartOrder, isAutoTitleDeleted);

            JObject user_ref_diff = new JObject();
            // Comparison is by string form, so title text differing only in case or whitespace
            // counts as a mismatch.
            foreach (KeyValuePair<String, JToken> pair in ref_jo)
            {
                //缺省值：比较：user与ref是否相同
                if (mode == CheckPrs.CheckMode.Equal)
                {

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }
            
            result.Add("property", "ChartTitle");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Compares the cell-reference form of a chart title for the chart at chartOrder. This
        /// method has no default for chartOrder, so callers must supply it.
        /// </summary>
        public static JObject CheckChartTitleStringRef(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder,
        CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartTitleStringRef(ref user_doc, sheetName, chartOrder);
            JObject ref_jo = GetPrs.GetChartTitleStringRef(ref ref_doc, sheetName, chartOrder);

            JObject user_ref_diff = new JObject();
            // Here mode is tested once before the loop instead of on every pass. For the same
            // inputs the outcome is identical: Equal fills the map, any other mode leaves it
            // empty.
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // As in the methods above, a key missing from the user object yields false instead
                // of throwing.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // The label differs from "ChartTitle", so a caller can tell the reference check apart
            // from a plain title check.
            result.Add("property", "ChartTitleReference");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }


        /// <summary>
        /// Overload of CheckChartTitle that locates the chart by four anchor marker values rather
        /// than a chart order. Overload resolution picks it by argument count: four ints after
        /// sheetName select this one, and one int selects the chartOrder overload.
        /// </summary>
        public static JObject CheckChartTitle(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
          int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow,
                  CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartTitle(ref user_doc, sheetName,fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            JObject ref_jo = GetPrs.GetChartTitle(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            JObject user_ref_diff = new JObject();
            // Any mode other than Equal skips the loop, leaving "result" as an empty object while
            // "user" and "reference" are still filled.
            if (mode == CheckPrs.CheckMode.Equal)
            {
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // Shares the "ChartTitle" label with the chartOrder overload.
            result.Add("property", "ChartTitle");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Compares legend properties of the chart found at the anchor range.
        /// </summary>
        public static JObject CheckChartLegend(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
                    int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow,CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartLegend(ref user_doc, sheetName,fromMarkerCol,fromMarkerRow,toMarkerCol,toMarkerRow);
            JObject ref_jo = GetPrs.GetChartLegend(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            JObject user_ref_diff = new JObject();
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // Walking the reference keys means a legend setting present only in the user chart
                // goes unchecked and cannot cause a failure.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // Both CheckChartLegend overloads report under this same label.
            result.Add("property", "ChartLegend");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Overload that locates the legend's chart by order, defaulting to 1. A call with only the
        /// two documents and sheetName binds here, since the anchor overload requires four ints.
        /// </summary>
        public static JObject CheckChartLegend(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
            int chartOrder=1,  CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartLegend(ref user_doc, sheetName,chartOrder);
            JObject ref_jo = GetPrs.GetChartLegend(ref ref_doc, sheetName, chartOrder);

            JObject user_ref_diff = new JObject();
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // Each comparison reads user_jo by key, so the order of keys in the two objects
                // does not affect the verdicts.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // Same label as the anchor-based overload.
            result.Add("property", "ChartLegend");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// For a chart sheet, only sheetName is passed; no position or order is supplied to
        /// GetMajorTickMarkOfCategoryAxisInChartSheet.
        /// </summary>
        public static JObject CheckMajorTickMarkOfCategoryAxisInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
           CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetMajorTickMarkOfCategoryAxisInChartSheet(ref user_doc, sheetName);
            JObject ref_jo = GetPrs.GetMajorTickMarkOfCategoryAxisInChartSheet(ref ref_doc, sheetName);

            JObject user_ref_diff = new JObject();
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // A tick mark setting stored as a string value compares by that text alone, so two
                // different spellings of the same setting would not match.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }
            
            // Label naming the category-axis tick mark group for chart sheets.
            result.Add("property", "MajorTickMarkOfCategoryAxisInChartSheet");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Value-axis counterpart of CheckMajorTickMarkOfCategoryAxisInChartSheet, located by sheet
        /// name only.
        /// </summary>
        public static JObject CheckMajorTickMarkOfValueAxisInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
          CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetMajorTickMarkOfValueAxisInChartSheet(ref user_doc, sheetName);
            JObject ref_jo = GetPrs.GetMajorTickMarkOfValueAxisInChartSheet(ref ref_doc, sheetName);

            JObject user_ref_diff = new JObject();
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // Only the keys of ref_jo are graded; the count of entries in "result" always
                // equals the count of keys in ref_jo when mode is Equal.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }
           
            // Label kept distinct from the category-axis tick mark check.
            result.Add("property", "MajorTickMarkOfValueAxisInChartSheet");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Compares major gridlines of the value axis on a chart sheet, located by sheet name only.
        /// </summary>
        public static JObject CheckMajorGridLinesOfValueAxisInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
        CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetMajorGridLinesOfValueAxisInChartSheet(ref user_doc, sheetName);
            JObject ref_jo = GetPrs.GetMajorGridLinesOfValueAxisInChartSheet(ref ref_doc, sheetName);

            JObject user_ref_diff = new JObject();
            
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // Nested gridline formatting, if returned as an object, is compared as one
                // serialized block, so any inner difference flips the whole key to false.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }
            
            // Label naming the value-axis gridline group for chart sheets.
            result.Add("property", "MajorGridLinesOfValueAxisInChartSheet");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Category-axis counterpart of CheckMajorGridLinesOfValueAxisInChartSheet.
        /// </summary>
        public static JObject CheckMajorGridLinesOfCategoryAxisInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
        CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetMajorGridLinesOfCategoryAxisInChartSheet(ref user_doc, sheetName);
            JObject ref_jo = GetPrs.GetMajorGridLinesOfCategoryAxisInChartSheet(ref ref_doc, sheetName);

            JObject user_ref_diff = new JObject();
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // Same per-key string comparison. A reference key with no user counterpart yields
                // false.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同
                    
                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }
            
            // Label kept distinct from the value-axis gridline check.
            result.Add("property", "MajorGridLinesOfCategoryAxisInChartSheet");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Chart-sheet variant of the legend check. It is located by sheet name only, unlike the
        /// worksheet overloads of CheckChartLegend.
        /// </summary>
        public static JObject CheckChartLegendInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,
                    CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartLegendInChartSheet(ref user_doc, sheetName);
            JObject ref_jo = GetPrs.GetChartLegendInChartSheet(ref ref_doc, sheetName);

            JObject user_ref_diff = new JObject();
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // With mode Equal, every reference legend key produces one boolean entry, even
                // when the user legend is absent.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同

                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }

            // Separate label from "ChartLegend", so chart-sheet legend results stay
            // distinguishable.
            result.Add("property", "ChartLegendInChartSheet");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Compares series line properties of the chart on a chart sheet, located by sheet name
        /// only.
        /// </summary>
        public static JObject CheckChartSeriesLinesInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc,  string sheetName,
                    CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetChartSeriesLinesInChartSheet(ref user_doc, sheetName);
            JObject ref_jo = GetPrs.GetChartSeriesLinesInChartSheet(ref ref_doc, sheetName);
            JObject user_ref_diff = new JObject();
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // Verdicts depend only on ToString() output, so values differing in JSON type but
                // sharing a string form count as equal.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同
                    
                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }
            // The four output keys are added in the same order as in every other method, so
            // consumers can rely on a uniform shape.
            result.Add("property", "ChartSeriesLinesInChartSheet");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }

        /// <summary>
        /// Compares user shapes on a chart sheet. The same text argument goes to both reads, and
        /// how it is used to select shapes is left to GetTextOfUserShapesInChartSheet.
        /// </summary>
        public static JObject CheckTextOfUserShapesInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, 
            string sheetName,string text, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_jo = GetPrs.GetTextOfUserShapesInChartSheet(ref user_doc, sheetName,text);
            JObject ref_jo = GetPrs.GetTextOfUserShapesInChartSheet(ref ref_doc, sheetName, text);

            JObject user_ref_diff = new JObject();
            if (mode == CheckPrs.CheckMode.Equal)
            {
                // Only keys returned for the reference document are checked. Shapes reported only
                // for the user document add no entries.
                foreach (KeyValuePair<String, JToken> pair in ref_jo)
                {
                    //缺省值：比较：user与ref是否相同
                    if (user_jo[pair.Key] != null && user_jo[pair.Key].ToString() == pair.Value.ToString())
                    {
                        user_ref_diff.Add(pair.Key, true);
                    }
                    else
                    {
                        user_ref_diff.Add(pair.Key, false);
                    }
                }
            }
            // The label is fixed and does not include the text that was searched for.
            result.Add("property", "TextOfUserShapeInChartSheet");
            result.Add("user", user_jo);
            result.Add("reference", ref_jo);
            result.Add("result", user_ref_diff);
            return result;
        }
    }
}
