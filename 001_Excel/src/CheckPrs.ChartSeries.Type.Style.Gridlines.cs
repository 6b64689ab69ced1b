/*
 * Compares chart properties of a user workbook against a reference workbook. Each check reads the
 * same property from both documents with a matching GetPrs reader, then walks the reference
 * object's properties and records, per property, whether the user's value passes the selected
 * mode. Each returns an object holding a property label, both raw readings and that true/false
 * map, so callers see what was found as well as the verdict. Equal compares case-sensitive text, a
 * property missing on the user's side is false, and properties only the user has are ignored. A
 * mode a method does not handle leaves the map empty.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// Compares the readings of GetPrs.GetChartSeriesReference for the named sheet. Only Equal
        /// is handled, so any other mode gives an empty map while both readings are still returned.
        /// </summary>
        public static JObject CheckChartSeriesReference(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_chartDataReference = GetPrs.GetChartSeriesReference(ref user_doc, sheetName);
            JObject ref_chartDataReference = GetPrs.GetChartSeriesReference(ref ref_doc, sheetName);

            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_chartDataReference)
                    {
                        // A reference value of "Sheet1!$B$2:$B$5" passes only against identical
                        // user text; "sheet1!$B$2:$B$5" fails because the comparison is
                        // case-sensitive.
                        if (user_chartDataReference[kvp.Key] != null && user_chartDataReference[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
            }

            result.Add("property", "ChartSeriesReference");
            result.Add("user", user_chartDataReference);
            result.Add("reference", ref_chartDataReference);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Same flow as the series-reference check, applied to the readings of
        /// GetPrs.GetChartSeriesText. It reports under the label "ChartSeriesText".
        /// </summary>
        public static JObject CheckChartSeriesText(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_chartSeriesText = GetPrs.GetChartSeriesText(ref user_doc, sheetName);
            JObject ref_chartSeriesText = GetPrs.GetChartSeriesText(ref ref_doc, sheetName);

            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_chartSeriesText)
                    {
                        if (user_chartSeriesText[kvp.Key] != null && user_chartSeriesText[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
            }

            result.Add("property", "ChartSeriesText");
            result.Add("user", user_chartSeriesText);
            result.Add("reference", ref_chartSeriesText);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Selects the chart by chartOrder, which defaults to 1, and passes the same number to both
        /// readers so that the charts at that position in each workbook are compared. The label is
        /// "chartType", shared with the marker overload below.
        /// </summary>
        public static JObject CheckChartType(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_chartType = GetPrs.GetChartType(ref user_doc, sheetName, chartOrder);
            JObject ref_chartType = GetPrs.GetChartType(ref ref_doc, sheetName, chartOrder);

            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_chartType)
                    {
                        if (user_chartType[kvp.Key] != null && user_chartType[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
            }

            result.Add("property", "chartType");
            result.Add("user", user_chartType);
            result.Add("reference", ref_chartType);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Overload that locates the chart by four anchor numbers (from column and row, to column
        /// and row) instead of by order. The same four values go to both documents, so the
        /// reference and user charts are looked up at the same anchor.
        /// </summary>
        public static JObject CheckChartType(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int fromMarkerCol, int fromMarKerRow, int toMarkerCol, int toMarkerRow, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject user_chartType = GetPrs.GetChartType(ref user_doc, sheetName, fromMarkerCol, fromMarKerRow, toMarkerCol, toMarkerRow);
            JObject ref_chartType = GetPrs.GetChartType(ref ref_doc, sheetName, fromMarkerCol, fromMarKerRow, toMarkerCol, toMarkerRow);

            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_chartType)
                    {
                        if (user_chartType[kvp.Key] != null && user_chartType[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
            }

            result.Add("property", "chartType");
            result.Add("user", user_chartType);
            result.Add("reference", ref_chartType);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Chart-sheet variant of the type check, again selected by chartOrder. It adds a Has mode
        /// next to Equal.
        /// </summary>
        public static JObject CheckChartTypeInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_chartType = GetPrs.GetChartTypeInChartSheet(ref user_doc, sheetName, chartOrder);
            JObject ref_chartType = GetPrs.GetChartTypeInChartSheet(ref ref_doc, sheetName, chartOrder);

            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_chartType)
                    {
                        if (user_chartType[kvp.Key] != null && user_chartType[kvp.Key].ToString() == kvp.Value.ToString())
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
                    foreach (KeyValuePair<string, JToken> kvp in ref_chartType)
                    {
                        // Has counts a property as passing whenever the user reading contains it;
                        // the value is not compared with the reference.
                        if (user_chartType[kvp.Key] != null && user_chartType[kvp.Key].ToString() != null)
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
            }

            result.Add("property", "chartTypeInChartSheet");
            result.Add("user", user_chartType);
            result.Add("reference", ref_chartType);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Compares the style readings of GetPrs.GetChartStyleInChartSheet for a chart sheet. Only
        /// Equal is handled.
        /// </summary>
        public static JObject CheckChartStyleInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_chartStyle = GetPrs.GetChartStyleInChartSheet(ref user_doc, sheetName);
            JObject ref_chartStyle = GetPrs.GetChartStyleInChartSheet(ref ref_doc, sheetName);

            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_chartStyle)
                    {
                        if (user_chartStyle[kvp.Key] != null && user_chartStyle[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
            }

            result.Add("property", "chartStyleInChartSheet");
            result.Add("user", user_chartStyle);
            result.Add("reference", ref_chartStyle);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// isSchemeColor is forwarded unchanged to both readers, so both style readings are taken
        /// the same way. This is the one check in the file that handles three modes: Equal,
        /// NotEqual and Has.
        /// </summary>
        public static JObject CheckChartStyle(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal, bool isSchemeColor = false)
        {
            JObject result = new JObject();

            JObject user_style = GetPrs.GetChartStyle(ref user_doc, sheetName, isSchemeColor);
            JObject ref_style = GetPrs.GetChartStyle(ref ref_doc, sheetName, isSchemeColor);
            
            JObject res = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> kvp in ref_style)
                    {
                        if (user_style[kvp.Key] != null && user_style[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> kvp in ref_style)
                    {
                        // NotEqual passes only when the user has the property and its text
                        // differs; reference "accent1" against user "accent2" gives true. A
                        // missing user property gives false rather than counting as different.
                        if ((user_style[kvp.Key] != null) && (user_style[kvp.Key].ToString() != kvp.Value.ToString()))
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
                    foreach (KeyValuePair<string, JToken> kvp in ref_style)
                    {
                        // Has checks only that the property exists on the user's side, whatever
                        // its value.
                        if (user_style[kvp.Key] != null)
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                    }
                    break;
            }

            result.Add("property", "chartStyle");
            result.Add("user", user_style);
            result.Add("reference", ref_style);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Here the switch sits inside the loop, so with a mode other than Equal the loop still
        /// runs over every reference property but adds nothing. isMarker defaults to true and is
        /// passed identically to both readers, as are the four anchor numbers.
        /// </summary>
        public static JObject CheckChartCategoryAxisDataReference(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow, CheckMode mode = CheckMode.Equal, bool isMarker = true)
        {
            JObject result = new JObject();

            JObject user_data = GetPrs.GetChartCategoryAxisDataReference(ref user_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow, isMarker);
            JObject ref_data = GetPrs.GetChartCategoryAxisDataReference(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow, isMarker);

            JObject res = new JObject();
            foreach (KeyValuePair<string, JToken> kvp in ref_data)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user_data[kvp.Key] != null && user_data[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                        break;
                }
            }

            result.Add("property", "ChartCategoryAxisDataReference");
            result.Add("user", user_data);
            result.Add("reference", ref_data);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Compares the readings of GetPrs.GetChartValuesReference for the chart found by the four
        /// anchor numbers. It uses the same per-property Equal test as the category-axis check, and
        /// other modes leave the map empty.
        /// </summary>
        public static JObject CheckChartValuesReference(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_data = GetPrs.GetChartValuesReference(ref user_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            JObject ref_data = GetPrs.GetChartValuesReference(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            JObject res = new JObject();
            foreach (KeyValuePair<string, JToken> kvp in ref_data)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user_data[kvp.Key] != null && user_data[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                        break;
                }
            }

            result.Add("property", "ChartValuesReference");
            result.Add("user", user_data);
            result.Add("reference", ref_data);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Compares the readings of GetPrs.GetChartHMajorGridLines for the chart at the given
        /// anchor. A property the user reading lacks is false.
        /// </summary>
        public static JObject CheckChartHMajorGridLines(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_data = GetPrs.GetChartHMajorGridLines(ref user_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            JObject ref_data = GetPrs.GetChartHMajorGridLines(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            JObject res = new JObject();
            foreach (KeyValuePair<string, JToken> kvp in ref_data)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user_data[kvp.Key] != null && user_data[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                        break;
                }
            }

            result.Add("property", "HMajorGridLines");
            result.Add("user", user_data);
            result.Add("reference", ref_data);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Overload that selects the chart by chartOrder instead of anchors. It reports under the
        /// same "HMajorGridLines" label as the marker version.
        /// </summary>
        public static JObject CheckChartHMajorGridLines(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_data = GetPrs.GetChartHMajorGridLines(ref user_doc, sheetName, chartOrder);
            JObject ref_data = GetPrs.GetChartHMajorGridLines(ref ref_doc, sheetName, chartOrder);

            JObject res = new JObject();
            foreach (KeyValuePair<string, JToken> kvp in ref_data)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user_data[kvp.Key] != null && user_data[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                        break;
                }
            }

            result.Add("property", "HMajorGridLines");
            result.Add("user", user_data);
            result.Add("reference", ref_data);
            result.Add("result", res);
            return result;
        }

        /// <summary>
        /// Reads GetPrs.GetChartLines rather than the major-gridline reader, yet reports under the
        /// label "HMajorGridLines". The property field alone therefore does not tell this check
        /// apart from the two above.
        /// </summary>
        public static JObject CheckChartGridLines(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user_data = GetPrs.GetChartLines(ref user_doc, sheetName, chartOrder);
            JObject ref_data = GetPrs.GetChartLines(ref ref_doc, sheetName, chartOrder);

            JObject res = new JObject();
            foreach (KeyValuePair<string, JToken> kvp in ref_data)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user_data[kvp.Key] != null && user_data[kvp.Key].ToString() == kvp.Value.ToString())
                        {
                            res.Add(kvp.Key, true);
                        }
                        else
                        {
                            res.Add(kvp.Key, false);
                        }
                        break;
                }
            }

            result.Add("property", "HMajorGridLines");
            result.Add("user", user_data);
            result.Add("reference", ref_data);
            result.Add("result", res);
            return result;
        }
    }
}
