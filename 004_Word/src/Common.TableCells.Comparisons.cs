/*
 * Looks up tables, rows, cells and a cell's first paragraph in a Word document, and compares flat
 * or nested JObject property maps key by key. Each comparison walks the keys of both objects and
 * stores one boolean per key in a result JObject. It then folds those booleans: every key must
 * pass for Equals, TotalNotEquals, Greater, GreaterOrEqual, SmallerOrEqual and Smaller, while one
 * passing key is enough for NotEquals and HasValues. The overloads taking a ref result hand that
 * per-key map back to the caller. Nested objects are compared by recursing into the overload
 * without a result map.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;

namespace Word
{
    public partial class Common
    {
        /// <summary>
        /// Gets a table through GetTable, then takes the row at tr_index from its direct TableRow
        /// children with ElementAt. A null table gives null rather than an exception. Rows inside a
        /// nested table are not direct children, so they are never counted.
        /// </summary>
        public static TableRow GetTableRow(ref WordprocessingDocument doc, int tbl_index, int tr_index)
        {
            Table table = GetTable(ref doc, tbl_index);

            if (table != null)
            {
                IEnumerable<TableRow> rows = table.Elements<TableRow>();
                return ElementAt<TableRow>(ref rows, tr_index);
            }
            return null;
        }

        /// <summary>
        /// Builds on GetTableRow, so a missing table or row both come back as null. The cell index
        /// counts only TableCell elements that are direct children of the row.
        /// </summary>
        public static TableCell GetTableCell(ref WordprocessingDocument doc, int tbl_index, int tr_index, int tc_index)
        {
            TableRow tableRow = GetTableRow(ref doc, tbl_index, tr_index);

            if (tableRow != null)
            {
                IEnumerable<TableCell> cells = tableRow.Elements<TableCell>();
                return ElementAt<TableCell>(ref cells, tc_index);
            }
            return null;
        }

        /// <summary>
        /// Runs the same row and cell lookup as GetTableCell and then returns the first Paragraph
        /// that is a direct child of the cell. It returns null when the table, row or cell is
        /// missing, or when the cell holds no direct paragraph.
        /// </summary>
        public static Paragraph GetTableCellParagraph(ref WordprocessingDocument doc, int tbl_index, int tr_index, int tc_index)
        {
            TableRow tableRow = GetTableRow(ref doc, tbl_index, tr_index);

            if (tableRow != null)
            {
                IEnumerable<TableCell> cells = tableRow.Elements<TableCell>();
                TableCell tableCell = ElementAt<TableCell>(ref cells, tc_index);
                if (tableCell != null)
                {
                    return tableCell.Elements<Paragraph>().FirstOrDefault();
                }
            }
            return null;
        }

        /// <summary>
        /// Two empty objects count as equal. Numeric-looking values match within a tolerance, and
        /// any other value must match as text.
        /// </summary>
        public static bool Equals(JObject a, JObject b)
        {
            JObject result = new JObject();

            // This early return only applies when both sides are empty. An empty object against a
            // non-empty one falls through, and the non-empty side's keys then fail because the
            // other side lacks them.
            if (!a.HasValues && !b.HasValues)
            {
                return true;
            }

            // A key that exists on only one side gets false, because the other side's lookup is
            // null. A key on both sides is judged again in the second loop, which overwrites the
            // entry with the same verdict, so the result holds the union of both key sets.
            foreach (KeyValuePair<string, JToken> e in a)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    // Nested objects recurse with the same rules, including the number tolerance
                    // and the special handling of color keys.
                    result[e.Key] = (b[e.Key] != null && Common.Equals(e.Value.ToObject<JObject>(), b[e.Key].ToObject<JObject>()));
                }
                else if (!e.Key.Contains("color") && IsDouble(e.Value.ToString()))
                {
                    // The difference is rounded to two places before the check. For example,
                    // 12.004 against 12.0 gives 0.004, which rounds to 0.00 and passes. A width of
                    // 5.08 against 5.0 gives 0.08, which fails the normal 0.01 limit but passes
                    // the 0.1 limit used for shape_width and shape_height.
                    double d = (e.Key.Equals("shape_width") || e.Key.Equals("shape_height")) ? 0.1 : 0.01;
                    result[e.Key] = (b[e.Key] != null && Math.Round(Math.Abs(String2Double(e.Value.ToString()) - String2Double(b[e.Key].ToString())), 2) <= d);
                }
                else
                {
                    // Keys containing "color" land here even when the value is all digits, so
                    // "000080" and "80" differ. Numbers that IsDouble rejects are also compared as
                    // exact text.
                    result[e.Key] = (b[e.Key] != null && b[e.Key].ToString() == e.Value.ToString());
                }
            }

            // Mirror pass over b. Its main effect is to mark keys that appear only in b as false.
            foreach (KeyValuePair<string, JToken> e in b)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = (a[e.Key] != null && Common.Equals(a[e.Key].ToObject<JObject>(), e.Value.ToObject<JObject>()));
                }
                else if (!e.Key.Contains("color") && IsDouble(e.Value.ToString()))
                {
                    double d = (e.Key.Equals("shape_width") || e.Key.Equals("shape_height")) ? 0.1 : 0.01;
                    result[e.Key] = (a[e.Key] != null && Math.Round(Math.Abs(String2Double(e.Value.ToString()) - String2Double(a[e.Key].ToString())), 2) <= d);
                }
                else
                {
                    result[e.Key] = (a[e.Key] != null && a[e.Key].ToString() == e.Value.ToString());
                }
            }

            // Folds the map: the first false entry makes the whole comparison false.
            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same rules as the two-argument Equals, but every per-key verdict is written into the
        /// caller's result. Entries already in result before the call are also checked by the final
        /// loop. The "result" key is written only when both objects are empty.
        /// </summary>
        public static bool Equals(JObject a, JObject b, ref JObject result)
        {
            if (!a.HasValues && !b.HasValues)
            {
                result["result"] = true;
                return true;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = (b[e.Key] != null && Common.Equals(e.Value.ToObject<JObject>(), b[e.Key].ToObject<JObject>()));
                }
                else if (e.Key.Equals("image_hash"))
                {
                    // Only this top-level overload treats image_hash and source_hash specially.
                    // Inside nested objects the recursion uses the two-argument Equals, where
                    // these keys fall back to the number or text rule.
                    result[e.Key] = (b[e.Key] != null && ImageSimilar(b[e.Key].ToString(), e.Value.ToString()));
                }
                else if (e.Key.Equals("source_hash"))
                {
                    result[e.Key] = (b[e.Key] != null && ImageSimilarRate(b[e.Key].ToString(), e.Value.ToString()));
                }
                else if (!e.Key.Contains("color") && IsDouble(e.Value.ToString()))
                {
                    double d = (e.Key.Equals("shape_width") || e.Key.Equals("shape_height")) ? 0.1 : 0.01;
                    result[e.Key] = (b[e.Key] != null && Math.Round(Math.Abs(String2Double(e.Value.ToString()) - String2Double(b[e.Key].ToString())), 2) <= d);
                }
                else
                {
                    result[e.Key] = (b[e.Key] != null && b[e.Key].ToString() == e.Value.ToString());
                }
            }

            foreach (KeyValuePair<string, JToken> e in b)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = (a[e.Key] != null && Common.Equals(a[e.Key].ToObject<JObject>(), e.Value.ToObject<JObject>()));
                }
                else if (e.Key.Equals("image_hash"))
                {
                    result[e.Key] = (a[e.Key] != null && ImageSimilar(a[e.Key].ToString(), e.Value.ToString()));
                }
                else if (e.Key.Equals("source_hash"))
                {
                    result[e.Key] = (a[e.Key] != null && ImageSimilarRate(a[e.Key].ToString(), e.Value.ToString()));
                }
                else if (!e.Key.Contains("color") && IsDouble(e.Value.ToString()))
                {
                    double d = (e.Key.Equals("shape_width") || e.Key.Equals("shape_height")) ? 0.1 : 0.01;
                    result[e.Key] = (a[e.Key] != null && Math.Round(Math.Abs(String2Double(e.Value.ToString()) - String2Double(a[e.Key].ToString())), 2) <= d);
                }
                else
                {
                    result[e.Key] = (a[e.Key] != null && a[e.Key].ToString() == e.Value.ToString());
                }
            }

            // A false entry anywhere in result makes the whole comparison false. That includes
            // entries the caller put there before the call.
            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks that every value in obj matches the first value, which is taken as the reference.
        /// An empty object is reported as false, not as trivially equal.
        /// </summary>
        public static bool SelfEqual(JObject obj, ref JObject result)
        {
            if (!obj.HasValues)
            {
                result["result"] = false;
                return false;
            }

            // Only the first entry's value is captured, and the loop breaks right away.
            JToken PreitemValue = null;
            foreach (KeyValuePair<string, JToken> item in obj)
            {
                PreitemValue = item.Value;
                break;
            }

            // The first entry is compared with itself as well, which always passes. Object values
            // are compared through the two-argument Equals, so they keep its color and shape-size
            // rules.
            foreach (KeyValuePair<string, JToken> item in obj)
            {
                if (item.Value.Type == JTokenType.Object)
                {
                    result[item.Key] = Common.Equals(PreitemValue.ToObject<JObject>(), item.Value.ToObject<JObject>());
                }
                else if (IsDouble(item.Value.ToString()))
                {
                    // Only the tolerance of 0.01 applies here, with no color exception and no
                    // wider limit for shape sizes. IsDouble is tested on the current value alone,
                    // yet both values go through String2Double.
                    result[item.Key] = (Math.Round(Math.Abs(String2Double(PreitemValue.ToString()) - String2Double(item.Value.ToString())), 2) <= 0.01);
                }
                else
                {
                    result[item.Key] = (PreitemValue.ToString() == item.Value.ToString());
                }
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when at least one key differs, comparing all values as exact text with no
        /// number tolerance, so "12" and "12.0" differ. Two empty objects give false.
        /// </summary>
        public static bool NotEquals(JObject a, JObject ref_obj)
        {
            JObject result = new JObject();

            if (!a.HasValues && !ref_obj.HasValues)
            {
                return false;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    // A key missing from ref_obj counts as a difference here. This verdict
                    // survives, because the second loop never visits that key.
                    result[e.Key] = (ref_obj[e.Key] == null || NotEquals(e.Value.ToObject<JObject>(), ref_obj[e.Key].ToObject<JObject>()));
                }
                else
                {
                    result[e.Key] = (ref_obj[e.Key] == null || ref_obj[e.Key].ToString() != e.Value.ToString());
                }
            }

            foreach (KeyValuePair<string, JToken> e in ref_obj)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    // A key that exists only in ref_obj is set to false, so it never counts as a
                    // difference. Keys on both sides are judged again with the same text rule. For
                    // example, a={x:1,y:2} against ref_obj={x:1} returns true, while a={x:1}
                    // against ref_obj={x:1,y:2} returns false.
                    result[e.Key] = (a[e.Key] != null && NotEquals(a[e.Key].ToObject<JObject>(), e.Value.ToObject<JObject>()));
                }
                else
                {
                    result[e.Key] = (a[e.Key] != null && a[e.Key].ToString() != e.Value.ToString());
                }
            }

            // Any single true entry is enough to report a difference.
            foreach (KeyValuePair<string, JToken> r in result)
            {
                if ((Boolean)r.Value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same logic as the two-argument NotEquals, but with the per-key map given back to the
        /// caller. Because the result is true as soon as any entry is true, a true entry that the
        /// caller put in result beforehand makes the call return true.
        /// </summary>
        public static bool NotEquals(JObject a, JObject ref_obj, ref JObject result)
        {
            if (!a.HasValues && !ref_obj.HasValues)
            {
                result["result"] = false;
                return false;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = (ref_obj[e.Key] == null || NotEquals(e.Value.ToObject<JObject>(), ref_obj[e.Key].ToObject<JObject>()));
                }
                else
                {
                    result[e.Key] = (ref_obj[e.Key] == null || ref_obj[e.Key].ToString() != e.Value.ToString());
                }
            }

            foreach (KeyValuePair<string, JToken> e in ref_obj)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = (a[e.Key] != null && NotEquals(a[e.Key].ToObject<JObject>(), e.Value.ToObject<JObject>()));
                }
                else
                {
                    result[e.Key] = (a[e.Key] != null && a[e.Key].ToString() != e.Value.ToString());
                }
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if ((Boolean)r.Value)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Requires every key to differ, rather than any key as in NotEquals. A key that exists
        /// only in ref_obj is set to false, so it makes the result false. Nested objects count as
        /// differing when NotEquals finds any difference inside them.
        /// </summary>
        public static bool TotalNotEquals(JObject a, JObject ref_obj)
        {
            JObject result = new JObject();

            // Two empty objects give false, which is the same outcome NotEquals has for this case.
            if (!a.HasValues && !ref_obj.HasValues)
            {
                return false;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = (ref_obj[e.Key] == null || NotEquals(e.Value.ToObject<JObject>(), ref_obj[e.Key].ToObject<JObject>()));
                }
                else
                {
                    result[e.Key] = (ref_obj[e.Key] == null || ref_obj[e.Key].ToString() != e.Value.ToString());
                }
            }

            foreach (KeyValuePair<string, JToken> e in ref_obj)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = (a[e.Key] != null && NotEquals(a[e.Key].ToObject<JObject>(), e.Value.ToObject<JObject>()));
                }
                else
                {
                    result[e.Key] = (a[e.Key] != null && a[e.Key].ToString() != e.Value.ToString());
                }
            }

            // Unlike NotEquals, one non-differing key is enough to return false here. For example,
            // a={x:1,y:2} against ref_obj={x:3,y:2} is false because y matches.
            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True only when a is strictly greater than b on every key present in either object. A key
        /// missing on one side fails the check. Two empty objects give false.
        /// </summary>
        public static bool Greater(JObject a, JObject b)
        {
            JObject result = new JObject();
            // A new SharedStrings is created on each call, and it is used only for its GetFontSize
            // conversion of sz_val values.
            SharedStrings sharedStrings = new SharedStrings();

            if (!a.HasValues && !b.HasValues)
            {
                return false;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = b[e.Key] != null && Common.Greater(e.Value.ToObject<JObject>(), b[e.Key].ToObject<JObject>());
                }
                else if (e.Key == "sz_val")
                {
                    // For sz_val, both values are passed through GetFontSize before the
                    // comparison, instead of going through String2Double.
                    result[e.Key] = b[e.Key] != null && sharedStrings.GetFontSize(e.Value.ToString()) > sharedStrings.GetFontSize(b[e.Key].ToString());
                }
                else
                {
                    // All other plain values are converted with String2Double, with no tolerance.
                    // Equal values such as 10 and 10 fail.
                    result[e.Key] = (b[e.Key] != null && String2Double(e.Value.ToString()) > String2Double(b[e.Key].ToString()));
                }
            }
            // Mirror pass over b, keeping a on the left side of the test. Its main effect is to
            // mark keys that exist only in b as false.
            foreach (KeyValuePair<string, JToken> e in b)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = a[e.Key] != null && Common.Greater(a[e.Key].ToObject<JObject>(), e.Value.ToObject<JObject>());
                }
                else if (e.Key == "sz_val")
                {
                    result[e.Key] = a[e.Key] != null && sharedStrings.GetFontSize(a[e.Key].ToString()) > sharedStrings.GetFontSize(e.Value.ToString());
                }
                else
                {
                    result[e.Key] = (a[e.Key] != null && String2Double(a[e.Key].ToString()) > String2Double(e.Value.ToString()));
                }
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same rules as the two-argument Greater, with the per-key verdicts written into the
        /// caller's result.
        /// </summary>
        public static bool Greater(JObject a, JObject b, ref JObject result)
        {
            SharedStrings sharedStrings = new SharedStrings();

            if (!a.HasValues && !b.HasValues)
            {
                result["result"] = false;
                return false;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    // Nested objects go to the two-argument Greater, so their keys do not appear
                    // in the caller's result map.
                    result[e.Key] = b[e.Key] != null && Common.Greater(e.Value.ToObject<JObject>(), b[e.Key].ToObject<JObject>());
                }
                else if (e.Key == "sz_val")
                {
                    result[e.Key] = b[e.Key] != null && sharedStrings.GetFontSize(e.Value.ToString()) > sharedStrings.GetFontSize(b[e.Key].ToString());
                }
                else
                {
                    result[e.Key] = (b[e.Key] != null && String2Double(e.Value.ToString()) > String2Double(b[e.Key].ToString()));
                }
            }
            foreach (KeyValuePair<string, JToken> e in b)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    result[e.Key] = a[e.Key] != null && Common.Greater(a[e.Key].ToObject<JObject>(), e.Value.ToObject<JObject>());
                }
                else if (e.Key == "sz_val")
                {
                    result[e.Key] = a[e.Key] != null && sharedStrings.GetFontSize(a[e.Key].ToString()) > sharedStrings.GetFontSize(e.Value.ToString());
                }
                else
                {
                    result[e.Key] = (a[e.Key] != null && String2Double(a[e.Key].ToString()) > String2Double(e.Value.ToString()));
                }
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each key passes when a is greater than b, or when the two are closer than 0.01. Unlike
        /// Equals, the difference is not rounded first and there is no rule for color or shape
        /// keys.
        /// </summary>
        public static bool GreaterOrEqual(JObject a, JObject b)
        {
            JObject result = new JObject();

            if (!a.HasValues && !b.HasValues)
            {
                return true;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                // For example, 4.995 against 5.0 differs by 0.005 and passes, while 4.98 against
                // 5.0 differs by 0.02 and fails. Values are read only through String2Double, with
                // no branch for nested objects.
                result[e.Key] = (b[e.Key] != null &&
                    (String2Double(e.Value.ToString()) > String2Double(b[e.Key].ToString()) || Math.Abs(String2Double(e.Value.ToString()) - String2Double(b[e.Key].ToString())) < 0.01));
            }
            foreach (KeyValuePair<string, JToken> e in b)
            {
                result[e.Key] = (a[e.Key] != null &&
                    (String2Double(a[e.Key].ToString()) > String2Double(e.Value.ToString()) || Math.Abs(String2Double(a[e.Key].ToString()) - String2Double(e.Value.ToString())) < 0.01));
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same check as the two-argument GreaterOrEqual, but the per-key booleans are given back
        /// to the caller. Two empty objects write "result" as true.
        /// </summary>
        public static bool GreaterOrEqual(JObject a, JObject b, ref JObject result)
        {
            if (!a.HasValues && !b.HasValues)
            {
                result["result"] = true;
                return true;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                result[e.Key] = (b[e.Key] != null &&
                    (String2Double(e.Value.ToString()) > String2Double(b[e.Key].ToString()) || Math.Abs(String2Double(e.Value.ToString()) - String2Double(b[e.Key].ToString())) < 0.01));
            }
            foreach (KeyValuePair<string, JToken> e in b)
            {
                result[e.Key] = (a[e.Key] != null &&
                    (String2Double(a[e.Key].ToString()) > String2Double(e.Value.ToString()) || Math.Abs(String2Double(a[e.Key].ToString()) - String2Double(e.Value.ToString())) < 0.01));
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Mirror of GreaterOrEqual: each key passes when a is smaller than b, or when they are
        /// within 0.01 of each other. A key present on only one side fails.
        /// </summary>
        public static bool SmallerOrEqual(JObject a, JObject b)
        {
            JObject result = new JObject();

            if (!a.HasValues && !b.HasValues)
            {
                return true;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                // For example, 5.004 against 5.0 passes through the tolerance, and 3 against 5
                // passes as strictly smaller.
                result[e.Key] = (b[e.Key] != null &&
                    (String2Double(e.Value.ToString()) < String2Double(b[e.Key].ToString()) || Math.Abs(String2Double(e.Value.ToString()) - String2Double(b[e.Key].ToString())) < 0.01));
            }
            foreach (KeyValuePair<string, JToken> e in b)
            {
                result[e.Key] = (a[e.Key] != null &&
                    (String2Double(a[e.Key].ToString()) < String2Double(e.Value.ToString()) || Math.Abs(String2Double(a[e.Key].ToString()) - String2Double(e.Value.ToString())) < 0.01));
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same check as the two-argument SmallerOrEqual, with the per-key map given back to the
        /// caller.
        /// </summary>
        public static bool SmallerOrEqual(JObject a, JObject b, ref JObject result)
        {
            if (!a.HasValues && !b.HasValues)
            {
                result["result"] = true;
                return true;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                result[e.Key] = (b[e.Key] != null &&
                    (String2Double(e.Value.ToString()) < String2Double(b[e.Key].ToString()) || Math.Abs(String2Double(e.Value.ToString()) - String2Double(b[e.Key].ToString())) < 0.01));
            }
            foreach (KeyValuePair<string, JToken> e in b)
            {
                result[e.Key] = (a[e.Key] != null &&
                    (String2Double(a[e.Key].ToString()) < String2Double(e.Value.ToString()) || Math.Abs(String2Double(a[e.Key].ToString()) - String2Double(e.Value.ToString())) < 0.01));
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Requires a to be strictly smaller than b on every key, with no tolerance and no handling
        /// for nested objects or font sizes.
        /// </summary>
        public static bool Smaller(JObject a, JObject b, ref JObject result)
        {
            // Unlike Greater, two empty objects give true here, and nothing is written to result
            // on this path.
            if (!a.HasValues && !b.HasValues)
            {
                return true;
            }

            foreach (KeyValuePair<string, JToken> e in a)
            {
                result[e.Key] = (b[e.Key] != null && String2Double(e.Value.ToString()) < String2Double(b[e.Key].ToString()));
            }
            foreach (KeyValuePair<string, JToken> e in b)
            {
                result[e.Key] = (a[e.Key] != null && String2Double(a[e.Key].ToString()) < String2Double(e.Value.ToString()));
            }

            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (!(Boolean)r.Value)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when at least one entry holds something. That means a nested object with
        /// any entries, or any other value whose text is not empty.
        /// </summary>
        public static bool HasValues(JObject obj, ref JObject result)
        {
            if (!obj.HasValues)
            {
                result["result"] = false;
                return false;
            }
            foreach (KeyValuePair<string, JToken> e in obj)
            {
                if (e.Value.Type == JTokenType.Object)
                {
                    // A nested object counts by its own HasValues, meaning whether it has any
                    // entries, not by whether those entries are themselves non-empty.
                    result[e.Key] = e.Value.ToObject<JObject>().HasValues;
                }
                else
                {
                    result[e.Key] = (e.Value.ToString() != "");
                }
            }

            // Uses any-true folding, so one filled entry is enough. Any true entry already in the
            // caller's result also makes the call return true.
            foreach (KeyValuePair<string, JToken> r in result)
            {
                if ((Boolean)r.Value)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
