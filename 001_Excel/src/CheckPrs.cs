/*
 * Grades a user's spreadsheet against a reference spreadsheet, one property at a time. Each check
 * reads the same property from both documents through GetPrs, walks the keys of the reference
 * object (or of the user object in the text-and-format check), and records a true or false verdict
 * per key in an "item" object. Most checks return an object with "property", "user", "reference"
 * and "result" entries. The whole verdict sits under "result", so callers can read the outcome
 * without knowing how it was measured. CheckSavingAs only tests that both documents were opened.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel
{
    public partial class CheckPrs
    {


        /// <summary>
        /// Checks that both the saved document and its source document are present.
        /// </summary>
        /// <param name="user_doc">user_doc </param>
        /// <param name="user_doc_source">user_doc_source</param>
        /// <returns>savingAs: bool </returns>
        public static JObject CheckSavingAs(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument user_doc_source)
        {
            // The ref parameters are never reassigned here, so the caller's documents come back
            // unchanged. The reply holds only "result", with a single "savingAs" flag.
            JObject result = new JObject();
            JObject item = new JObject();
            // Only null is tested: two opened documents pass even if their contents are identical
            // or unrelated.
            if (user_doc != null && user_doc_source != null)
                item.Add("savingAs", true);
            else
                item.Add("savingAs", false);

            result.Add("result", item);
            return result;
        }

        /// <summary>
        /// Compares the tab properties of a sheet with the reference document.
        /// </summary>
        /// <param name="user_doc">user_doc</param>
        /// <param name="ref_doc">ref_doc</param>
        /// <param name="sheetName">sheetName</param>
        /// <param name="sheetOrder">sheetOrder</param>
        /// <param name="attrs">attrs</param>
        public static JObject CheckTabProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int sheetOrder, List<string> attrs = null, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // Both documents are read with the same sheet name, order and attribute list, so the
            // keys of the two objects line up for the comparison below.
            JObject UserTabProperties = GetPrs.GetTabProperties(ref user_doc, sheetName, sheetOrder, attrs);
            JObject ReferenceTabProperties = GetPrs.GetTabProperties(ref ref_doc, sheetName, sheetOrder, attrs);
            JObject item = new JObject();

            // Only Equal is handled; any other mode leaves "item" empty, and the caller gets no
            // verdict keys at all.
            if (mode == CheckMode.Equal)
            {
                foreach (var i in ReferenceTabProperties)
                {
                    // Verdicts follow the reference keys: a key missing from the user object
                    // fails, and keys only the user has are ignored. Values are compared as text,
                    // so "FF0000" and "ff0000" would not match.
                    if (UserTabProperties[i.Key] != null && UserTabProperties[i.Key].ToString() == i.Value.ToString())
                        item.Add(i.Key, true);
                    else
                        item.Add(i.Key, false);
                }
            }
            // The label is "TabColor" whatever attributes were asked for in attrs.
            result.Add("property", "TabColor");
            result.Add("user", UserTabProperties);
            result.Add("reference", ReferenceTabProperties);
            result.Add("result", item);
            return result;
        }


        /// <summary>
        /// Compares the page orientation of a sheet with the reference document.
        /// </summary>
        /// <param name="user_doc">user_doc</param>
        /// <param name="ref_doc">ref_doc</param>
        /// <param name="sheetName">sheetName</param>
        public static JObject CheckSheetDirection(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName)
        {
            JObject result = new JObject();
            // Unlike its neighbours this check takes no mode and always grades by text equality.
            JObject UserSheetDirection = GetPrs.GetSheetDirection(ref user_doc, sheetName);
            JObject ReferenceSheetDirection = GetPrs.GetSheetDirection(ref ref_doc, sheetName);

            JObject item = new JObject();

            // Each reference key becomes one verdict; a missing user key counts as a mismatch.
            foreach (var i in ReferenceSheetDirection)
            {
                if (UserSheetDirection[i.Key] != null && UserSheetDirection[i.Key].ToString() == i.Value.ToString())
                    item.Add(i.Key, true);
                else
                    item.Add(i.Key, false);
            }

            result.Add("property", "sheetDirection");
            result.Add("user", UserSheetDirection);
            result.Add("reference", ReferenceSheetDirection);
            result.Add("result", item);
            return result;
        }

        /// <summary>
        /// Compares the visibility state of a sheet with the reference document.
        /// </summary>
        /// <param name="user_doc">user_doc</param>
        /// <param name="ref_doc">ref_doc</param>
        /// <param name="sheetName">sheetName</param>
        public static JObject CheckSheetState(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // Both documents are read by sheet name only, so the same sheet is compared in each.
            JObject UserSheetState = GetPrs.GetSheetState(ref user_doc, sheetName);
            JObject ReferenceSheetState = GetPrs.GetSheetState(ref ref_doc, sheetName);

            JObject item = new JObject();

            // Modes other than Equal produce an empty "result" object.
            if (mode == CheckMode.Equal)
            {
                foreach (var i in ReferenceSheetState)
                {
                    if (UserSheetState[i.Key] != null && UserSheetState[i.Key].ToString() == i.Value.ToString())
                        item.Add(i.Key, true);
                    else
                        item.Add(i.Key, false);
                }
            }
            result.Add("property", "sheetState");
            result.Add("user", UserSheetState);
            result.Add("reference", ReferenceSheetState);
            result.Add("result", item);
            return result;
        }

        /// <summary>
        /// Checks the number format of a cell against the reference document according to the mode.
        /// </summary>
        /// <param name="user_doc">user_doc</param>
        /// <param name="ref_doc">ref_doc</param>
        /// <param name="sheetName">sheetName</param>
        /// <param name="reference">reference</param>
        /// <param name="mode">mode</param>
        public static JObject CheckCellNumberingFormatCode(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal, List<string> array = null,string originalNumberingFormat = null)
        {
            JObject result = new JObject();
            // The single reference is wrapped in an array so the multi-cell reader can be reused;
            // its keys are then whatever GetPrs uses for that cell.
            JObject UserCellNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref user_doc, sheetName, new string[] { reference });
            JObject ReferenceCellNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref ref_doc, sheetName, new string[] { reference });

            JObject item = new JObject();
            // Modes without a case here (such as Smaller or Greater) fall through and return an
            // empty "result".
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var i in ReferenceCellNumberingFormatCode)
                    {
                        // Equal passes only when the user cell has a format and its text matches
                        // the reference format exactly.
                        if (UserCellNumberingFormatCode[i.Key] != null && UserCellNumberingFormatCode[i.Key].ToString() == i.Value.ToString())
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var i in ReferenceCellNumberingFormatCode)
                    {
                        // NotEqual still needs the user format to exist: a missing user cell fails
                        // rather than counting as different.
                        if (UserCellNumberingFormatCode[i.Key] != null && UserCellNumberingFormatCode[i.Key].ToString() != i.Value.ToString())
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                    }
                    break;
                case CheckMode.Has:
                    foreach (var i in ReferenceCellNumberingFormatCode)
                    {
                        // Has ignores the reference value and only checks that the user side
                        // returned something for the key.
                        if (UserCellNumberingFormatCode[i.Key] != null)
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                    }
                    break;
                case CheckMode.Between:
                    foreach (var i in ReferenceCellNumberingFormatCode)
                    {
                        if (UserCellNumberingFormatCode[i.Key] != null)
                        {
                            // Between here means membership, not a range: the user format must
                            // appear verbatim in array. With array null every key fails. For
                            // example, array ["0.00", "0.0%"] passes a user format "0.0%".
                            if (array != null && array.Contains(UserCellNumberingFormatCode[i.Key].ToString()))
                                item.Add(i.Key, true);
                            else
                                item.Add(i.Key, false);
                        }
                        else
                            item.Add(i.Key, false);
                    }
                    break;
                case CheckMode.IsChanged:
                    foreach (var i in ReferenceCellNumberingFormatCode)
                    {
                        // IsChanged compares against originalNumberingFormat rather than the
                        // reference document. If originalNumberingFormat is null, any present user
                        // format counts as changed, because a non-null string never equals null.
                        if (UserCellNumberingFormatCode[i.Key] != null && UserCellNumberingFormatCode[i.Key].ToString() != originalNumberingFormat)
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                    }
                    break;
            }
            // The label is the method name, so callers can tell this check apart from the ones
            // labelled "CellNumberingFormat".
            result.Add("property", "CheckCellNumberingFormatCode");
            result.Add("user", UserCellNumberingFormatCode);
            result.Add("reference", ReferenceCellNumberingFormatCode);
            result.Add("result", item);
            return result;
        }
        /// <summary>
        /// Checks that a cell's number format and text match one of the expected pairs.
        /// </summary>
        public static JObject CheckCellTextAndFormatCode(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, JObject array, CheckMode mode = CheckMode.Has)
        {
            JObject result = new JObject();
            // The reference format is read only to be echoed back; the grading below uses the user
            // cell alone.
            JObject UserCell = GetPrs.GetCellsNumberingFormatCode(ref user_doc, sheetName, new string[] { reference });
            JObject ReferenceCell = GetPrs.GetCellsNumberingFormatCode(ref ref_doc, sheetName, new string[] { reference });
            // The cell value is looked up later under the same keys as the format codes, so both
            // readers must key the cell the same way.
            JObject UserCellValue = GetPrs.GetCellValue(ref user_doc, sheetName, reference, true);
            JObject item = new JObject();
            if (mode == CheckMode.Has)
            {
                // This loop walks the user object rather than the reference one, since the
                // expected answers come from array.
                foreach (var i in UserCell)
                {
                    if (UserCell[i.Key] != null && UserCellValue[i.Key] != null)
                    {
                        foreach (var j in array)
                        {
                            // Each entry of array pairs a format code (key) with the text the cell
                            // must show (value). For example, the entry "0.00" : "3.50" passes
                            // only a cell formatted "0.00" whose text is "3.50". The first
                            // matching pair ends the inner search.
                            if (UserCell[i.Key].ToString() == j.Key.ToString() && UserCellValue[i.Key].ToString() == j.Value.ToString())
                            {
                                item.Add("单元格式和内容正确", true);
                                break;
                            }
                        }
                    }
                }
                // When no pair matched, or the user cell had no format or value, the fixed key is
                // added as false, so the result always carries it.
                if (item["单元格式和内容正确"] == null)
                    item.Add("单元格式和内容正确", false);
            }
            result.Add("property", "CellTextAndFormatCode");
            result.Add("user_FormatCode", UserCell);
            result.Add("user_text", UserCellValue);
            // The expected pairs are reported as "reference" in place of the reference document's
            // data.
            result.Add("reference", array);
            result.Add("result", item);

            return result;
        }
        /// <summary>
        /// Compares a part of a cell's number format with the reference document.
        /// </summary>
        /// <param name="user_doc">user_doc</param>
        /// <param name="ref_doc">ref_doc</param>
        /// <param name="sheetName">sheetName</param>
        /// <param name="reference">reference</param>
        /// <param name="startIndex">startIndex</param>
        /// <param name="length">length</param>
        public static JObject CheckCellNumberingFormatCode(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, int startIndex, int length)
        {
            JObject result = new JObject();
            // Both sides are read with the same startIndex and length, so only the selected part
            // of each format is compared.
            JObject UserCellNumberingFormatCode = GetPrs.GetCellNumberingFormatCode(ref user_doc, sheetName, reference, startIndex, length);
            JObject ReferenceCellNumberingFormatCode = GetPrs.GetCellNumberingFormatCode(ref ref_doc, sheetName, reference, startIndex, length);

            JObject item = new JObject();


            // Same grading as the Equal mode above: reference keys drive the loop, and text must
            // match exactly.
            foreach (var i in ReferenceCellNumberingFormatCode)
            {
                if (UserCellNumberingFormatCode[i.Key] != null && UserCellNumberingFormatCode[i.Key].ToString() == i.Value.ToString())
                    item.Add(i.Key, true);
                else
                    item.Add(i.Key, false);
            }
            result.Add("property", "CellNumberingFormat");
            result.Add("user", UserCellNumberingFormatCode);
            result.Add("reference", ReferenceCellNumberingFormatCode);
            result.Add("result", item);
            return result;
        }
        /// <summary>
        /// Checks that a cell differing from the reference does not hold the given reference value.
        /// </summary>
        public static JObject CheckCellvalueErr(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, string type)
        {
            JObject result = new JObject();
            // Values are read from both documents for the same cell, so each reference key has a
            // counterpart on the user side.
            JObject UserCellValue = GetPrs.GetCellValue(ref user_doc, sheetName, reference, true);
            JObject ReferenceCellValue = GetPrs.GetCellValue(ref ref_doc, sheetName, reference, true);

            JObject item = new JObject();


            foreach (var i in ReferenceCellValue)
            {
                // A cell that matches the reference, or is absent on the user side, passes; only a
                // differing cell is examined further.
                if (UserCellValue[i.Key] != null && UserCellValue[i.Key].ToString() != i.Value.ToString())
                {
                    // A differing cell fails only when the reference holds exactly the text in
                    // type. For example, with type "#DIV/0!", a reference "#DIV/0!" against a user
                    // "12" fails, while a reference "7" against a user "12" passes.
                    if (i.Value.ToString() == type)
                        item.Add(i.Key, false);
                    else
                        item.Add(i.Key, true);
                }
                else
                    item.Add(i.Key, true);
            }
            result.Add("property", "CheckCellvalueErr");
            result.Add("user", UserCellValue);
            result.Add("reference", ReferenceCellValue);
            result.Add("result", item);
            return result;
        }
        /// <summary>
        /// Compares the number format of a cell, ignoring everything from the first '_'.
        /// </summary>
        public static JObject CheckCellNumberWithDecimalDigits(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference)
        {
            JObject result = new JObject();
            JObject UserCellNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref user_doc, sheetName, new string[] { reference });
            JObject ReferenceCellNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref ref_doc, sheetName, new string[] { reference });
            JObject item = new JObject();


            foreach (var i in ReferenceCellNumberingFormatCode)
            {
                // Only the text before the first '_' is compared, so padding after it is ignored.
                // For example, "#,##0.00_ " and "#,##0.00" both reduce to "#,##0.00" and pass.
                // Split always returns at least one element, so FirstOrDefault yields the prefix
                // and not null.
                if (UserCellNumberingFormatCode[i.Key] != null && UserCellNumberingFormatCode[i.Key].ToString().Split('_').FirstOrDefault() == i.Value.ToString().Split('_').FirstOrDefault())
                    item.Add(i.Key, true);
                else
                    item.Add(i.Key, false);
            }
            result.Add("property", "CellNumberingFormat");
            result.Add("user", UserCellNumberingFormatCode);
            result.Add("reference", ReferenceCellNumberingFormatCode);
            result.Add("result", item);
            return result;
        }
        /// <summary>
        /// Checks that the number format of each cell shows the given number of decimal digits.
        /// </summary>
        public static JObject CheckCellsNumberWithDecimalDigit(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int digit, params string[] references)
        {
            JObject result = new JObject();
            JObject UserCellNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref user_doc, sheetName, references);
            JObject ReferenceCellNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref ref_doc, sheetName, references);
            JObject item = new JObject();

            // The expected decimal digits become a regex pattern. With digit 2 the pattern is
            // "0\.00$", and a format "#,##0.00_ " is cut to "#,##0.00", which ends in "0.00" and
            // matches. With digit 0 the whole part before '_' must end in "0" and hold no '.'.
            String d = digit > 0 ? "0\\." : "^[^.]*0";
            for (int i = 0; i < digit; i++)
                d += "0";

            foreach (var i in ReferenceCellNumberingFormatCode)
            {
                // A cell with no user format fails outright; the regex below is never tried on it.
                if (UserCellNumberingFormatCode[i.Key] != null)
                {
                    String ufc = UserCellNumberingFormatCode[i.Key].ToString().Split('_').FirstOrDefault();
                    // The pattern is anchored at the end, so the decimals have to sit at the end of the
                    // part before '_'.
                    if (System.Text.RegularExpressions.Regex.IsMatch(ufc, d + "$"))
                        item.Add(i.Key, true);
                    else
                        item.Add(i.Key, false);
                }
                else
                    item.Add(i.Key, false);
            }
            result.Add("property", "CellNumberingFormat");
            result.Add("user", UserCellNumberingFormatCode);
            result.Add("reference", ReferenceCellNumberingFormatCode);
            result.Add("result", item);
            return result;
        }
        /// <summary>
        /// Checks that the number format of a cell uses a thousands separator.
        /// </summary>
        public static JObject CheckCellNumberThousandsSeparator(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference)
        {
            JObject result = new JObject();
            JObject UserCellNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref user_doc, sheetName, new string[] { reference });
            JObject ReferenceCellNumberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref ref_doc, sheetName, new string[] { reference });
            JObject item = new JObject();

            // In a regex ',' and '#' are ordinary characters, so this pattern looks for the
            // literal text "#,##0".
            String d = "#,##0";
            foreach (var i in ReferenceCellNumberingFormatCode)
            {
                if (UserCellNumberingFormatCode[i.Key] != null)
                {
                    String ufc = UserCellNumberingFormatCode[i.Key].ToString().Split('_').FirstOrDefault();
                    // The match is not anchored, so the separator may sit anywhere before the
                    // first '_'. For example, "#,##0.00_ " passes, while "0.00" and "#0.00" fail.
                    if (System.Text.RegularExpressions.Regex.IsMatch(ufc, d))
                        item.Add(i.Key, true);
                    else
                        item.Add(i.Key, false);
                }
                else
                    item.Add(i.Key, false);
            }
            result.Add("property", "CellNumberingFormat");
            result.Add("user", UserCellNumberingFormatCode);
            result.Add("reference", ReferenceCellNumberingFormatCode);
            result.Add("result", item);
            return result;
        }
        /// <summary>
        /// Compares the decimal digits of a cell with the reference document.
        /// </summary>
        public static JObject CheckCellDecimalDigits(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference)
        {
            JObject result = new JObject();
            // Decimal digits come already worked out from GetPrs for both documents, so this
            // method only compares the two results as text.
            JObject UserCellNumberingFormatCode = GetPrs.GetCellDecimalDigits(ref user_doc, sheetName, reference);
            JObject ReferenceCellNumberingFormatCode = GetPrs.GetCellDecimalDigits(ref ref_doc, sheetName, reference);
            JObject item = new JObject();

            foreach (var i in ReferenceCellNumberingFormatCode)
            {
                // A missing user entry fails, as in the other equality checks.
                if (UserCellNumberingFormatCode[i.Key] != null && UserCellNumberingFormatCode[i.Key].ToString() == i.Value.ToString())
                    item.Add(i.Key, true);
                else
                    item.Add(i.Key, false);
            }
            result.Add("property", "CellDecimalDigits");
            result.Add("user", UserCellNumberingFormatCode);
            result.Add("reference", ReferenceCellNumberingFormatCode);
            result.Add("result", item);
            return result;
        }
        /// <summary>
        /// Compares a part of a cell's number format, ignoring everything from the first '_'.
        /// </summary>
        public static JObject CheckCellNumberWithDecimalDigits(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, int startIndex = 0, int length = 7)
        {
            JObject result = new JObject();
            // Called with four arguments, C# picks the other overload, because it needs no
            // defaults. This one runs only when startIndex or length is given, and it then reads
            // the first 7 units from index 0 unless told otherwise.
            JObject UserCellNumberingFormatCode = GetPrs.GetCellNumberingFormatCode(ref user_doc, sheetName, reference, startIndex, length);
            JObject ReferenceCellNumberingFormatCode = GetPrs.GetCellNumberingFormatCode(ref ref_doc, sheetName, reference, startIndex, length);
            JObject item = new JObject();


            foreach (var i in ReferenceCellNumberingFormatCode)
            {
                // The parts are further cut at the first '_', so a part such as "0.00_ 0" compares
                // as "0.00".
                if (UserCellNumberingFormatCode[i.Key] != null && UserCellNumberingFormatCode[i.Key].ToString().Split('_').FirstOrDefault() == i.Value.ToString().Split('_').FirstOrDefault())
                    item.Add(i.Key, true);
                else
                    item.Add(i.Key, false);
            }
            result.Add("property", "CellNumberingFormat");
            result.Add("user", UserCellNumberingFormatCode);
            result.Add("reference", ReferenceCellNumberingFormatCode);
            result.Add("result", item);
            return result;
        }

        /// <summary>
        /// Checks column widths against the reference document according to the mode.
        /// </summary>
        /// <param name="user_doc">user_doc</param>
        /// <param name="ref_doc">ref_doc</param>
        /// <param name="sheetName">sheetName</param>
        /// <param name="min">min</param>
        /// <param name="max">max</param>
        /// <param name="mode">mode</param>
        public static JObject CheckColumnWidth(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int min, int max, CheckMode mode = CheckMode.Equal, double minWidth = 1, double maxWidth = 40)
        {
            JObject result = new JObject();
            // Both documents are read with identical column bounds and the same extra argument, so
            // the widths come back under matching keys.
            JObject UserColumnWidth = GetPrs.GetColumnWidth(ref user_doc, sheetName, min, max, 8.375); ;
            JObject ReferenceColumnWidth = GetPrs.GetColumnWidth(ref ref_doc, sheetName, min, max, 8.375); ;


            JObject item = new JObject();

            // This mode grades the total only. It sums the user widths of the columns the
            // reference reports, skipping those the user lacks, and adds no per-column keys, since
            // the switch below has no case for it.
            if (mode == CheckMode.IsBigThanOrigin)
            {
                Double TotalWidth = 0;
                foreach (var i in ReferenceColumnWidth)
                {
                    if (UserColumnWidth[i.Key] != null)
                        TotalWidth += Double.Parse(UserColumnWidth[i.Key].ToString());
                }
                // The total must stay strictly below maxWidth. For example, with user widths 12
                // and 20 the total is 32, which passes the default limit of 40; widths 25 and 15
                // give exactly 40 and fail.
                if (TotalWidth < maxWidth)
                    item.Add("CountWidth", true);
                else
                    item.Add("CountWidth", false);
            }

            // NotEqual sums the same way but passes whenever the total differs from maxWidth,
            // using exact double comparison.
            if (mode == CheckMode.NotEqual)
            {
                Double TotalWidth = 0;
                foreach (var i in ReferenceColumnWidth)
                {
                    if (UserColumnWidth[i.Key] != null)
                        TotalWidth += Double.Parse(UserColumnWidth[i.Key].ToString());
                }
                // Because the comparison is exact, a total of 40.0 against the default limit
                // fails, while 39.99 passes.
                if (TotalWidth != maxWidth)
                    item.Add("ChangeCountWidth", true);
                else
                    item.Add("ChangeCountWidth", false);
            }

            // Per-column verdicts are added here only for the modes listed below; Has and the two
            // total-only modes leave just their total key, if any. Double.Parse throws on width
            // text that is not a number.
            foreach (var i in ReferenceColumnWidth)
            {
                switch (mode)
                {
                    case CheckMode.Smaller:
                        // Smaller and Greater are strict: a user width equal to the reference
                        // fails both.
                        if (UserColumnWidth[i.Key] != null && Double.Parse(UserColumnWidth[i.Key].ToString()) < Double.Parse(i.Value.ToString()))
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                        break;
                    case CheckMode.Equal:

                        // Equal allows a gap of less than 0.5. For example, a user width of 10.2
                        // against a reference of 10.6 passes (gap 0.4), while 10.0 against 10.6
                        // fails (gap 0.6).
                        if (UserColumnWidth[i.Key] != null && Math.Abs(Double.Parse(UserColumnWidth[i.Key].ToString()) - Double.Parse(i.Value.ToString())) < 0.5)
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                        break;
                    case CheckMode.Greater:
                        if (UserColumnWidth[i.Key] != null && Double.Parse(UserColumnWidth[i.Key].ToString()) > Double.Parse(i.Value.ToString()))
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                        break;
                    case CheckMode.Between:
                        // Between is inclusive at both ends, so with the defaults a width of
                        // exactly 1 or 40 passes. The reference width plays no part.
                        if (UserColumnWidth[i.Key] != null && Double.Parse(UserColumnWidth[i.Key].ToString()) >= minWidth && Double.Parse(UserColumnWidth[i.Key].ToString()) <= maxWidth)
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                        break;
                    case CheckMode.IsChanged:
                        // IsChanged compares each user width with minWidth, not with the reference
                        // width, using exact equality.
                        if (UserColumnWidth[i.Key] != null && Double.Parse(UserColumnWidth[i.Key].ToString()) != minWidth)
                            item.Add(i.Key, true);
                        else
                            item.Add(i.Key, false);
                        break;
                }
            }
            // With mode IsBigThanOrigin or NotEqual the "result" object holds a single total key
            // rather than one key per column.
            result.Add("property", "ColumnWidth");
            result.Add("user", UserColumnWidth);
            result.Add("reference", ReferenceColumnWidth);
            result.Add("result", item);
            return result;

        }
        /// <summary>
        /// Checks whether any column width differs from the reference document.
        /// </summary>
        /// <param name="user_doc">user_doc</param>
        /// <param name="ref_doc">ref_doc</param>
        /// <param name="sheetName">sheetName</param>
        /// <param name="min">min</param>
        /// <param name="max">max</param>
        /// <param name="mode">mode</param>
        public static JObject CheckColumnWidthIschange(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int min, int max, CheckMode mode = CheckMode.IsChanged, double minWidth = 1, double maxWidth = 40)
        {
            JObject result = new JObject();
            // The widths are read with the same arguments as in CheckColumnWidth, so the two
            // methods see the same values.
            JObject UserColumnWidth = GetPrs.GetColumnWidth(ref user_doc, sheetName, min, max, 8.375); ;
            JObject ReferenceColumnWidth = GetPrs.GetColumnWidth(ref ref_doc, sheetName, min, max, 8.375); ;

            JObject item = new JObject();

            // For any other mode the loop is skipped, and the check reports no change.
            if (mode == CheckMode.IsChanged)
            {
                foreach (var i in ReferenceColumnWidth)
                {
                    // Widths are compared as text, so "10" and "10.0" would count as a change. The
                    // first difference stops the search, so at most one "change" key is added.
                    if (UserColumnWidth[i.Key] != null && UserColumnWidth[i.Key].ToString() != i.Value.ToString())
                    {
                        item.Add("change", true);
                        break;
                    }
                }
            }

            // HasValues is false only when no difference was found (or the mode was not
            // IsChanged), which guarantees the result always holds a "change" key.
            if (!item.HasValues)
                item.Add("change", false);


            result.Add("property", "ColumnWidth");
            result.Add("user", UserColumnWidth);
            result.Add("reference", ReferenceColumnWidth);
            result.Add("result", item);
            return result;

        }
    }
}
