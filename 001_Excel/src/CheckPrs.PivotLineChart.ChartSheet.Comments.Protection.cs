/*
 * Compares one property at a time between a user's spreadsheet and a reference spreadsheet. The
 * properties cover pivot line charts, chart sheets, trendlines, printer settings, conditional
 * formatting, comments, wrap text, protection, slicer caches and sheet tabs. Each method calls the
 * matching GetPrs reader once per document with identical arguments, so both readings describe the
 * same location. It then walks the reference reading's keys and marks each one true or false by
 * whether the user reading has that key with the same string form. The returned object bundles a
 * property label, both raw readings and those per-key verdicts. The methods share no state, so
 * they can be called in any order.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using O = DocumentFormat.OpenXml;
using X = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;

namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// Reads the line-chart type of one line chart inside a pivot chart on the named sheet and
        /// compares it with the reference. chartOrder picks the chart, lineChartOrder picks the
        /// line chart within it, and isPivotSource is passed unchanged to both reads. Only
        /// CheckMode.Equal fills the verdicts; any other mode returns both readings with an empty
        /// "result" object.
        /// </summary>
        public static JObject CheckLineChartTypeInPivotChart(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder, int lineChartOrder, CheckMode mode = CheckMode.Equal, bool isPivotSource = true)
        {
            JObject result = new JObject();
            // The user reading comes first, but the two reads are independent, because neither
            // result feeds the other.
            JObject userResult = GetPrs.GetLineChartTypeInPivotChart(ref user_doc, sheetName, chartOrder, lineChartOrder, isPivotSource);
            JObject refResult = GetPrs.GetLineChartTypeInPivotChart(ref ref_doc, sheetName, chartOrder, lineChartOrder, isPivotSource);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                // The loop runs over the reference keys only. Keys that appear only in the user
                // reading get no verdict, and an empty reference reading yields an empty "result".
                // Each reference key is unique, so checkResult.Add never receives the same key
                // twice.
                foreach (var kvp in refResult)
                {
                    // The indexer gives null for a missing key, which short-circuits to false.
                    // Otherwise the two values are compared as text. For example, ref
                    // {"type":"line","smooth":"1"} and user {"type":"line"} give type true and
                    // smooth false. An integer 1 and a string "1" both print as "1", so they
                    // match. Nested objects print as JSON, so their property order affects the
                    // match.
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            // The "property" label names what was checked for whoever reads the result. Its
            // spelling and casing are part of the output, so changing it changes what consumers
            // see.
            result.Add("property", "lineChartTypeInPivotChart");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the axis position reported for one line chart inside a pivot chart, found by
        /// sheet, chart order and line-chart order. The comparison is key by key over the reference
        /// reading, as in the method above. Modes other than Equal leave the verdicts empty.
        /// </summary>
        public static JObject CheckAxisPositionOfLineChartInPivotChart(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder, int lineChartOrder, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetAxisPositionOfLineChartInPivotChart(ref user_doc, sheetName, chartOrder, lineChartOrder);
            JObject refResult = GetPrs.GetAxisPositionOfLineChartInPivotChart(ref ref_doc, sheetName, chartOrder, lineChartOrder);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "axisPositionOfLineChartInPivotChart");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the tab colour of a chart sheet and is the only method here that also handles
        /// CheckMode.Has. In Equal mode every reference key is compared as elsewhere. In Has mode
        /// the reference reading is still taken and returned but plays no part in the verdict.
        /// </summary>
        public static JObject CheckTabColorOfChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetTabColorOfChartSheet(ref user_doc, sheetName);
            JObject refResult = GetPrs.GetTabColorOfChartSheet(ref ref_doc, sheetName);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }
            else if (mode == CheckMode.Has)
            {
                // The reader writes "tabColor", empty when no RGB tab colour is set.
                if (userResult["tabColor"] != null && userResult["tabColor"].ToString() != "")
                {
                    // Has mode records its single verdict under "color", not under the reader's
                    // "tabColor" key. Code that reads the verdicts must therefore look up a
                    // different key in each mode.
                    checkResult.Add("color", true);
                }
                else
                {
                    // A missing key and an empty string both land here. For example, a user
                    // reading of {"tabColor":""} gives {"color":false}.
                    checkResult.Add("color", false);
                }
            }

            result.Add("property", "TabColor");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the title of a chart on a chart sheet. chartOrder defaults to 1, so callers may
        /// omit it when the sheet has a single chart of interest. Only Equal mode produces
        /// verdicts.
        /// </summary>
        public static JObject CheckChartTitleInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetChartTitleInChartSheet(ref user_doc, sheetName, chartOrder);
            JObject refResult = GetPrs.GetChartTitleInChartSheet(ref ref_doc, sheetName, chartOrder);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "chartTitleInChartSheet");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the title of the value axis chosen by axisPosition on the chart picked by
        /// chartOrder. The position string is handed to the reader unchanged for both documents, so
        /// both readings refer to the same axis.
        /// </summary>
        public static JObject CheckTitleOfValueAxisInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder, string axisPosition, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetTitleOfValueAxisInChartSheet(ref user_doc, sheetName, chartOrder, axisPosition);
            JObject refResult = GetPrs.GetTitleOfValueAxisInChartSheet(ref ref_doc, sheetName, chartOrder, axisPosition);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "titleOfValueAxisInChartSheet");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the orientation of the value-axis title for the axis named by axisPosition.
        /// Verdicts follow the reference keys, and non-Equal modes leave "result" empty.
        /// </summary>
        public static JObject CheckTitleOrientationOfValueAxisInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder, string axisPosition, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetTitleOrientationOfValueAxisInChartSheet(ref user_doc, sheetName, chartOrder, axisPosition);
            JObject refResult = GetPrs.GetTitleOrientationOfValueAxisInChartSheet(ref ref_doc, sheetName, chartOrder, axisPosition);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "titleOrientationOfValueAxisInChartSheet");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the scaling settings of the value axis named by axisPosition. Every key the
        /// reader returns for the reference becomes one verdict. A scaling field the user has but
        /// the reference lacks is therefore not judged.
        /// </summary>
        public static JObject CheckScalingOfValueAxisInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder, string axisPosition, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetScalingOfValueAxisInChartSheet(ref user_doc, sheetName, chartOrder, axisPosition);
            JObject refResult = GetPrs.GetScalingOfValueAxisInChartSheet(ref ref_doc, sheetName, chartOrder, axisPosition);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "scalingOfValueAxisInChartSheet");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares trendline settings of the chart picked by chartOrder on a chart sheet. The next
        /// method reads trendlines by sheet name only, through a different reader.
        /// </summary>
        public static JObject CheckTrendlineInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetTrendlineInChartSheet(ref user_doc, sheetName, chartOrder);
            JObject refResult = GetPrs.GetTrendlineInChartSheet(ref ref_doc, sheetName, chartOrder);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "trendlineInChartSheet");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares trendline settings located by sheet name alone, with no chart order, using
        /// GetPrs.GetTrendline for both documents. Only Equal mode fills the verdicts.
        /// </summary>
        public static JObject CheckTrendline(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetTrendline(ref user_doc, sheetName);
            JObject refResult = GetPrs.GetTrendline(ref ref_doc, sheetName);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "trendline");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the printer settings of the named sheet as reported by the reader. Any value
        /// the reader returns as a nested object is matched by its whole JSON text.
        /// </summary>
        public static JObject CheckPrinterSettingsOfSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetPrinterSettingsOfSheet(ref user_doc, sheetName);
            JObject refResult = GetPrs.GetPrinterSettingsOfSheet(ref ref_doc, sheetName);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "printerSettingsOfSheet");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the direction setting of a chart sheet. There is no mode parameter, so the
        /// key-by-key comparison always runs.
        /// </summary>
        public static JObject CheckChartSheetDirection(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetChartsheetDirection(ref user_doc, sheetName);
            JObject refResult = GetPrs.GetChartsheetDirection(ref ref_doc, sheetName);
            JObject checkResult = new JObject();

            // This loop is unconditional, unlike the mode-gated loops above. It is the same
            // pattern used by every later method in this class.
            foreach (var kvp in refResult)
            {
                if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                {
                    checkResult.Add(kvp.Key, true);
                }
                else
                {
                    checkResult.Add(kvp.Key, false);
                }
            }

            result.Add("property", "sheetDirection");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the conditional formatting rule that uses operator theOperator on the range
        /// sqref of the named sheet. Both strings are passed to the reader unchanged for each
        /// document, so the rule picked in each file is chosen by the same range and operator.
        /// </summary>
        public static JObject CheckCellConditionalFormattingRuleByOperator(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, string theOperator, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetCellConditionalFormattingRuleByOperator(ref user_doc, sheetName, sqref, theOperator);
            JObject refResult = GetPrs.GetCellConditionalFormattingRuleByOperator(ref ref_doc, sheetName, sqref, theOperator);
            JObject checkResult = new JObject();
            if (mode == CheckMode.Equal)
            {
                foreach (var kvp in refResult)
                {
                    if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                    {
                        checkResult.Add(kvp.Key, true);
                    }
                    else
                    {
                        checkResult.Add(kvp.Key, false);
                    }
                }
            }

            result.Add("property", "CellConditionalFormattingRule");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the comment text attached to the cell at reference on the named sheet. The
        /// comparison always runs, since there is no mode parameter. A key the user reading lacks
        /// gives false rather than an error.
        /// </summary>
        public static JObject CheckCellComment(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetCellCommentText(ref user_doc, sheetName, reference);
            JObject refResult = GetPrs.GetCellCommentText(ref ref_doc, sheetName, reference);
            JObject checkResult = new JObject();
            // compare result
            foreach (var kvp in refResult)
            {
                if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                {
                    checkResult.Add(kvp.Key, true);
                }
                else
                {
                    checkResult.Add(kvp.Key, false);
                }
            }

            result.Add("property", "CellComment");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the text colour of the comment on the cell at reference. The comparison is key
        /// by key over the reference reading and takes no mode.
        /// </summary>
        public static JObject CheckCellCommentColor(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetCellCommentTextColor(ref user_doc, sheetName, reference);
            JObject refResult = GetPrs.GetCellCommentTextColor(ref ref_doc, sheetName, reference);
            JObject checkResult = new JObject();
            // compare result
            foreach (var kvp in refResult)
            {
                if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                {
                    checkResult.Add(kvp.Key, true);
                }
                else
                {
                    checkResult.Add(kvp.Key, false);
                }
            }

            result.Add("property", "CellCommentColor");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the wrap-text setting of the cell at reference on the named sheet. The verdict
        /// is true only when the user reading's value prints the same as the reference one.
        /// </summary>
        public static JObject CheckCellWrapText(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetCellWrapText(ref user_doc, sheetName, reference);
            JObject refResult = GetPrs.GetCellWrapText(ref ref_doc, sheetName, reference);
            JObject checkResult = new JObject();
            // compare result
            foreach (var kvp in refResult)
            {
                if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                {
                    checkResult.Add(kvp.Key, true);
                }
                else
                {
                    checkResult.Add(kvp.Key, false);
                }
            }

            result.Add("property", "CellWrapText");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares the cell-level protection flags of the cell at reference. Each flag the reader
        /// reports for the reference file gets its own true or false.
        /// </summary>
        public static JObject CheckCellProtection(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetCellProtection(ref user_doc, sheetName, reference);
            JObject refResult = GetPrs.GetCellProtection(ref ref_doc, sheetName, reference);
            JObject checkResult = new JObject();
            // compare result
            foreach (var kvp in refResult)
            {
                if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                {
                    checkResult.Add(kvp.Key, true);
                }
                else
                {
                    checkResult.Add(kvp.Key, false);
                }
            }

            result.Add("property", "Protection");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares protection of the whole sheet. Only sheetName is passed to
        /// GetPrs.GetSheetProtection, and the verdicts follow the reference reading's keys.
        /// </summary>
        public static JObject CheckSheetProtection(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference=null)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetSheetProtection(ref user_doc, sheetName);
            JObject refResult = GetPrs.GetSheetProtection(ref ref_doc, sheetName);
            JObject checkResult = new JObject();
            // compare result
            foreach (var kvp in refResult)
            {
                if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                {
                    checkResult.Add(kvp.Key, true);
                }
                else
                {
                    checkResult.Add(kvp.Key, false);
                }
            }

            result.Add("property", "SheetProtection");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }

        /// <summary>
        /// Compares slicer cache information for the workbook as a whole; no sheet name is taken.
        /// An empty reference reading gives an empty "result" object.
        /// </summary>
        public static JObject CheckSlicerCachePart(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetSlicerCachePart(ref user_doc);
            JObject refResult = GetPrs.GetSlicerCachePart(ref ref_doc);
            JObject checkResult = new JObject();
            // compare result
            foreach (var kvp in refResult)
            {
                if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                {
                    checkResult.Add(kvp.Key, true);
                }
                else
                {
                    checkResult.Add(kvp.Key, false);
                }
            }

            result.Add("property", "SlicerCachePart");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            result.Add("result", checkResult);

            return result;
        }
        /// <summary>
        /// Compares the workbook-level setting for showing sheet tabs, read from each document with
        /// no sheet argument.
        /// </summary>
        public static JObject CheckShowSheetTabs(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc)
        {
            JObject result = new JObject();
            JObject userResult = GetPrs.GetShowSheetTabs(ref user_doc);
            JObject refResult = GetPrs.GetShowSheetTabs(ref ref_doc);
            JObject checkResult = new JObject();
            // compare result
            foreach (var kvp in refResult)
            {
                // A value present in both readings but printed differently, such as "true" against
                // "false", gives false for that key.
                if (userResult[kvp.Key] != null && userResult[kvp.Key].ToString() == kvp.Value.ToString())
                {
                    checkResult.Add(kvp.Key, true);
                }
                else
                {
                    checkResult.Add(kvp.Key, false);
                }
            }

            result.Add("property", "ShowSheetTabs");
            result.Add("user", userResult);
            result.Add("reference", refResult);
            // "result" is added last. The output keys therefore appear in the order property,
            // user, reference, result, which is the same order every method in this class uses.
            result.Add("result", checkResult);

            return result;
        }

    }
}
