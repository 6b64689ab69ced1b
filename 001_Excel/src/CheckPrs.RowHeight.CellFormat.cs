/*
 * Compares formatting read from a user workbook against a reference workbook, one property at a
 * time, and reports a pass/fail flag per key. Each Check method calls the matching GetPrs reader
 * twice, once per document, with the same sheet name and location arguments. It then walks the
 * reference JObject's keys and looks each one up in the user reading. A key missing on the user
 * side scores false, and a mode a method does not handle adds no flag at all. Every method returns
 * a JObject holding the property label, both raw readings, and the flag map under "result".
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
namespace Excel

{
    public partial class CheckPrs
    {
        
        /// <summary>
        /// Reads row heights for rows min..max from both workbooks and flags each reference row.
        /// Equal allows a tolerance below 0.5, so 15.3 against 15.0 passes (difference 0.3) and
        /// 15.6 against 15.0 fails (0.6). Between ignores the reference value and tests the user
        /// height against the inclusive range minWidth..maxWidth, which defaults to 1..40.
        /// IsChanged treats minWidth as the prior height and passes when the user height differs
        /// from it. Values are parsed from their string form, so a non-numeric reading throws
        /// FormatException.
        /// </summary>
        public static JObject CheckRowHeight(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int min, int max, CheckMode mode = CheckMode.Equal, double minWidth = 1, double maxWidth = 40)
        {
            JObject result = new JObject();
            // Both readings use the same sheetName and row bounds, so their keys line up for the
            // lookups below.
            JObject user = GetPrs.GetRowHeight(ref user_doc, sheetName, min, max);
            JObject reference = GetPrs.GetRowHeight(ref ref_doc, sheetName, min, max);
            JObject cdata = new JObject();
           
            // Iteration is driven by the reference keys only, so rows present only in the user
            // workbook appear under "user" but are never scored.
            foreach (var item in reference)
            {
                switch (mode)
                {
                    case CheckMode.Smaller:
                       // Strictly smaller, so equal heights fail. The null check comes first so
                       // that a row absent from the user reading short-circuits before
                       // double.Parse runs on it.
                       if(user[item.Key]!=null && double.Parse(user[item.Key].ToString())<double.Parse(item.Value.ToString()))
                        {
                            cdata.Add(item.Key,true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.Equal:
                        if (user[item.Key] != null &&  Math.Abs(double.Parse(user[item.Key].ToString()) - double.Parse(item.Value.ToString()) )< 0.5)
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.Greater:
                        // Strictly greater, mirroring Smaller; an equal height fails both modes.
                        if (user[item.Key] != null && double.Parse(user[item.Key].ToString()) > double.Parse(item.Value.ToString()) )
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.Between:
                        // Example with the defaults: a user height of 40 passes and 40.5 fails.
                        // The reference height plays no part in this branch.
                        if (user[item.Key] != null && double.Parse(user[item.Key].ToString()) >= minWidth && double.Parse(user[item.Key].ToString()) <= maxWidth)
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.IsChanged:
                        // Exact double inequality with no tolerance, so with minWidth left at 1,
                        // any user height other than exactly 1 counts as changed.
                        if (user[item.Key] != null && double.Parse(user[item.Key].ToString()) != minWidth)
                           
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }

                        break;
                }

            }
           // Both raw readings are returned alongside the flags, so a caller can show what was
           // compared and not only whether it matched.
           result.Add("property", "RowHeight");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", cdata);
            return result;


        }

        /// <summary>
        /// Compares font names for the cell or range named by reference, using ordinal string
        /// comparisons of each value's text form. Equal and NotEqual test each user value against
        /// the reference value under the same key. IsChanged ignores the reference value and passes
        /// when the user font differs from originalFont. With originalFont left empty, IsChanged
        /// passes for any present user value whose text is non-empty. Modes other than these three
        /// leave the flag map empty.
        /// </summary>
        public static JObject CheckCellFontName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference,string originalFont="",CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellFontName(ref user_doc, sheetName, reference);
            JObject ref_prs = GetPrs.GetCellFontName(ref ref_doc, sheetName, reference);
            JObject cdata = new JObject();

            // The mode switch sits outside the loop here, so each case runs its own pass over the
            // reference keys.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var item in ref_prs)
                    {
                        // NotEqual still needs the user key to exist: a font missing on the user
                        // side fails rather than counting as different.
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.IsChanged:
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() != originalFont)
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
            }
            result.Add("property", "CellFontName");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;


        }

        /// <summary>
        /// Compares font sizes, optionally narrowed by runKey, which is forwarded unchanged to both
        /// readers. Sizes are compared as doubles, so "11" and "11.0" are equal under Equal.
        /// IsBigThanOrigin and IsChanged ignore the reference size and test the user size against
        /// originFontSize, which defaults to 11. For example, a user size of 12 passes both modes,
        /// 11 passes neither, and 10 passes only IsChanged.
        /// </summary>
        public static JObject CheckCellFontSize(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, string originFontSize = "11", CheckMode mode = CheckMode.Equal,string runKey=null)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellFontSize(ref user_doc, sheetName, reference,runKey);
            JObject ref_prs = GetPrs.GetCellFontSize(ref ref_doc, sheetName, reference, runKey);
            JObject cdata = new JObject();
            foreach (var item in ref_prs)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        // Exact equality after parsing, with no tolerance, unlike the row-height
                        // check.
                        if (user[item.Key] != null && double.Parse(user[item.Key].ToString()) == double.Parse(item.Value.ToString()))
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        if (user[item.Key] != null && double.Parse(user[item.Key].ToString()) != double.Parse(item.Value.ToString()))
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.IsBigThanOrigin:
                        // originFontSize is parsed again for every key. An empty or non-numeric
                        // value throws FormatException here, but only when a user value exists,
                        // because of the short-circuit.
                        if (user[item.Key] != null && double.Parse(user[item.Key].ToString()) > double.Parse(originFontSize))
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.IsChanged:
                        if (user[item.Key] != null && double.Parse(user[item.Key].ToString()) != double.Parse(originFontSize))
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        
                        break;
                }

            }
            result.Add("property", "CellFontSize");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;

        }
        /// <summary>
        /// Follows the same pattern as the font-name check but over color readings. Equal and
        /// NotEqual compare text forms key by key, and IsChanged compares each present user color
        /// with originColor. The comparison is exact and case-sensitive, so two spellings of one
        /// color that differ only in letter case count as different.
        /// </summary>
        public static JObject CheckCellFontColor(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, string originColor = "",CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellFontColor(ref user_doc, sheetName, reference);
            JObject ref_prs = GetPrs.GetCellFontColor(ref ref_doc, sheetName, reference);
            JObject cdata = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.IsChanged:
                    foreach (var item in ref_prs)
                    {
                        // The reference value is not consulted in this branch; it only decides
                        // which keys get a flag.
                        if (user[item.Key] != null && user[item.Key].ToString() != originColor)
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
            }
            result.Add("property", "CellFontColor");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;


        }
        /// <summary>
        /// Compares bold readings by their text form. Only Equal is handled, so any other mode
        /// returns both readings with an empty result map.
        /// </summary>
        public static JObject CheckCellFontBold(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellFontBold(ref user_doc, sheetName, reference);
            JObject ref_prs = GetPrs.GetCellFontBold(ref ref_doc, sheetName, reference);
            JObject cdata = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (var item in ref_prs)
                {
                    if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                    {
                        cdata.Add(item.Key, true);
                    }
                    else
                    {
                        cdata.Add(item.Key, false);
                    }
                }
            }
            result.Add("property", "CellFontBold");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;
        }
       
        /// <summary>
        /// Compares alignment readings, with ishor and isver forwarded to both readers to choose
        /// which axes are read. Equal and NotEqual use string.Equals, which is the same ordinal
        /// comparison as ==. Has ignores the reference and passes when the user value is anything
        /// other than the literal "none|none".
        /// </summary>
        public static JObject CheckCellAlignment(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference,  CheckMode mode = CheckMode.Equal,bool ishor=true,bool isver=true)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellAlignment(ref user_doc, sheetName, reference,ishor,isver);
            JObject ref_prs = GetPrs.GetCellAlignment(ref ref_doc, sheetName, reference, ishor, isver);
            JObject cdata = new JObject();
            foreach (var item in ref_prs)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[item.Key] != null && user[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        if (user[item.Key] != null &&( user[item.Key].ToString().Equals(item.Value.ToString())==false))
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.Has:
                        // Exact match only: a user value whose text differs from the sentinel in
                        // either pipe-separated part passes.
                        if (user[item.Key] != null && user[item.Key].ToString() != "none|none" )
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                }

            }
            result.Add("property", "CellAlignment");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;
        }
       
        /// <summary>
        /// Horizontal-only counterpart of the alignment check, supporting only Equal and NotEqual;
        /// the reader takes no axis flags here. Any other mode, including Has, adds no flags.
        /// </summary>
        public static JObject CheckCellHorizontalAlignment(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellHorizontalAlignment(ref user_doc, sheetName, reference);
            JObject ref_prs = GetPrs.GetCellHorizontalAlignment(ref ref_doc, sheetName, reference);
            JObject cdata = new JObject();
            foreach (var item in ref_prs)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[item.Key] != null && user[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        if (user[item.Key] != null && (user[item.Key].ToString().Equals(item.Value.ToString()) == false))
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                }

            }
            result.Add("property", "CellHorizontalAlignment");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;
        }
       
        /// <summary>
        /// Compares named cell styles. Equal matches the reference style name exactly. Has and
        /// Between both ignore the reference. Has passes for any user style name other than the
        /// literal "常规". Between passes when the user style name contains the substring "着色", so in
        /// this method the mode name does not describe a numeric range.
        /// </summary>
        public static JObject CheckCellStyleName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference,  CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellStyleName(ref user_doc, sheetName, reference);
            JObject ref_prs = GetPrs.GetCellStyleName(ref ref_doc, sheetName, reference);
            JObject cdata = new JObject();
            foreach (var item in ref_prs)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.Has:
                        if (user[item.Key] != null && user[item.Key].ToString() != "常规")
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.Between:
                        if (user[item.Key] != null && user[item.Key].ToString().Contains("着色") )
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                }

            }
            result.Add("property", "CellStyleName");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;
        }
        
        /// <summary>
        /// Compares border readings, with isCheckFill forwarded to both readers so that both sides
        /// are read with the same option. Has passes unless the user value is exactly
        /// "none|none|none|none". Any difference from that four-part text, in any part, makes Has
        /// pass.
        /// </summary>
        public static JObject CheckCellBorderStyle(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference,CheckMode mode = CheckMode.Equal,bool isCheckFill=false)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellBorderStyle(ref user_doc, sheetName, reference,isCheckFill);
            JObject ref_prs = GetPrs.GetCellBorderStyle(ref ref_doc, sheetName, reference, isCheckFill);
            JObject cdata = new JObject();
            foreach (var item in ref_prs)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.Has:
                        if (user[item.Key] != null && user[item.Key].ToString() != "none|none|none|none")
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                }

            }
            result.Add("property", "CellBorderStyle");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;
        }
        /// <summary>
        /// Compares the reader's border-presence values by text, using Equal or NotEqual. The label
        /// written to the result is "WhetherCellHasBorder", not the method name.
        /// </summary>
        public static JObject CheckCellHasBorder(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellBorder(ref user_doc, sheetName, reference);
            JObject ref_prs = GetPrs.GetCellBorder(ref ref_doc, sheetName, reference);
            JObject cdata = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
            }
            result.Add("property", "WhetherCellHasBorder");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;
        }
        
        /// <summary>
        /// Compares pattern fill types by text. Has passes for any user value other than the
        /// literal "none". The label written to the result is "CellPatternStyle".
        /// </summary>
        public static JObject CheckCellPatternFillType(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference,  CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellPatternFillType(ref user_doc, sheetName, reference);
            JObject ref_prs = GetPrs.GetCellPatternFillType(ref ref_doc, sheetName, reference);
            JObject cdata = new JObject();
            foreach (var item in ref_prs)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                    case CheckMode.Has:
                        if (user[item.Key] != null && user[item.Key].ToString() != "none")
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                        break;
                }

            }
            result.Add("property", "CellPatternStyle");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;
        }
        /// <summary>
        /// Compares fill readings under four modes. Has only checks that the user reading contains
        /// each reference key, whatever its value. IsChanged works differently from the other
        /// modes. It stops at the first key whose user value differs from the reference and records
        /// only that key as true. If no key differs, it records a single entry "fill": false
        /// instead of per-key flags.
        /// </summary>
        public static JObject CheckCellHasFill(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            var user = GetPrs.GetCellFill(ref user_doc, sheetName, reference);
            JObject ref_prs = GetPrs.GetCellFill(ref ref_doc, sheetName, reference);
            JObject cdata = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.Has:
                    foreach (var item in ref_prs)
                    {
                        // Only presence is tested: a user value that equals or differs from the
                        // reference passes either way.
                        if (user[item.Key] != null )
                        {
                            cdata.Add(item.Key, true);
                        }
                        else
                        {
                            cdata.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.IsChanged:
                    // c counts down once per unchanged or missing key. Example with three
                    // reference keys: if the second one differs, the loop breaks with c at 2 and
                    // only that key is flagged. If none differ, c reaches 0 and the fill entry is
                    // added. An empty reference also leaves c at 0, so it reports fill as false.
                    int c = ref_prs.Count;
                    foreach (var item in ref_prs)
                    {
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            cdata.Add(item.Key, true);
                            // This break exits the foreach, not the switch, so later keys are
                            // never examined and get no flag.
                            break;
                        }
                        c--;
                    }
                    // c is non-zero only when the loop broke on a changed key, so exactly one of
                    // the two outcomes is recorded.
                    if (c == 0)
                    {
                        cdata.Add("fill", false);
                    }
                    break;
                    
                    

            }
            result.Add("property", "CellFill");
            result.Add("user", user);
            result.Add("reference", ref_prs);
            result.Add("result", cdata);
            return result;
        }


    }
}
