/*
 * Compares Excel workbook properties between a user document and a reference document, one kind of
 * property per method. Each method calls a matching GetPrs reader on both documents with the same
 * arguments and gets two JObjects mapping property keys to values. It then walks the reference
 * object's keys and records one boolean per key in a verdict object. The CheckMode picks the rule:
 * Equal compares string forms, Has only needs the key to exist in the user object, and NotEqual
 * needs the key to exist with a different value. A mode that a method does not handle leaves the
 * verdicts empty. Every method returns the same four entries: a property label, both raw objects,
 * and the verdicts.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// 判断Excel图表Sheet中用户自绘图形的颜色是否为RGBColorModelHex
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="text"></param>
        /// <param name="mode"></param>
        public static JObject CheckSolidFillOfUserShapesInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string text, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Collects the label, both raw property objects and the verdicts. It is filled only
            // after the switch, so the verdicts are complete when they are attached.
            JObject result = new JObject();
            // The same sheet name and text go to both lookups, so the user and reference objects
            // describe the same shape and their keys can be compared one to one.
            JObject user = GetPrs.GetSolidFillOfUserShapesInChartSheet(ref user_doc, sheetName, text);
            JObject reference = GetPrs.GetSolidFillOfUserShapesInChartSheet(ref ref_doc, sheetName, text);
            JObject checkResult = new JObject();
            // Only Equal and Has produce verdicts here. Any other mode reaches default, leaves
            // checkResult empty and still returns both raw objects.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    // The reference object decides which keys are judged. A key that exists only
                    // in the user object gets no verdict.
                    foreach (var item in reference)
                    {
                        // Indexing a JObject with a missing key gives null, so the null test runs
                        // first and a missing user key counts as false. Values are compared as
                        // strings with ordinal, case-sensitive equality: "FF0000" against "FF0000"
                        // gives true, and "ff0000" against "FF0000" gives false.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckPrs.CheckMode.Has:
                    foreach (var item in reference)
                    {
                        // In Has mode the user value is never read. Any value, even one that
                        // differs from the reference, counts as true as long as the key is
                        // present.
                        if (user[item.Key] != null)
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // The label tells the caller which check produced this entry, since every method
            // returns the same four-key shape.
            result.Add("property", "SolidFillOfUserShapeInChartSheet");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断Excel图表Sheet中用户自绘图形的主题色
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="text"></param>
        /// <param name="mode"></param>
        public static JObject CheckSchemeColorOfUserShapesInChartSheet(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string text, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Same flow as the solid-fill check, but both documents are read through the
            // scheme-colour reader for the given sheet and text.
            JObject result = new JObject();
            JObject user = GetPrs.GetSchemeColorOfUserShapesInChartSheet(ref user_doc, sheetName, text);
            JObject reference = GetPrs.GetSchemeColorOfUserShapesInChartSheet(ref ref_doc, sheetName, text);
            JObject checkResult = new JObject();
            // Equal and Has are handled exactly as in the solid-fill check. Other modes return an
            // empty verdict object.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // A missing user key fails the check. Otherwise the stored scheme values
                        // must have identical string forms.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckPrs.CheckMode.Has:
                    foreach (var item in reference)
                    {
                        // Presence alone passes here, so a shape whose key is present with a
                        // different value still scores true.
                        if (user[item.Key] != null)
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // This label differs from the solid-fill label only in its colour word, which lets
            // callers tell the two colour checks apart.
            result.Add("property", "SchemeColorOfUserShapeInChartSheet");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判SmartArt图类型
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="fromMarkerCol"></param>
        /// <param name="fromMarkerRow"></param>
        /// <param name="toMarkerCol"></param>
        /// <param name="toMarkerRow"></param>
        /// <param name="mode"></param>
        public static JObject CheckSmartArtType(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // The SmartArt is selected in both documents by the same sheet and the same four
            // marker coordinates, which are passed unchanged to each lookup.
            JObject result = new JObject();
            JObject user = GetPrs.GetSmartArtType(ref user_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            JObject reference = GetPrs.GetSmartArtType(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            JObject checkResult = new JObject();
            // Only Equal is supported. Any other mode yields an empty verdict object.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach ( var item in reference)
                    {
                        // Each reference key needs a user value with the same string form. A
                        // missing key gives false.
                        if (user[item.Key]!=null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        } 
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Labels this entry so callers can match it to the SmartArt type check.
            result.Add("property", "smartArtType");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断SamartArt超链接
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="fromMarkerCol"></param>
        /// <param name="fromMarkerRow"></param>
        /// <param name="toMarkerCol"></param>
        /// <param name="toMarkerRow"></param>
        /// <param name="paraText">SmartArt中的段落文本</param>
        /// <param name="mode"></param>
        public static JObject CheckSmartArtHyperLink(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow,string paraText="", CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // The optional paragraph text is passed unchanged to both lookups, together with the
            // sheet and the anchor coordinates. By default it is an empty string.
            JObject result = new JObject();
            JObject user = GetPrs.GetSmartArtHyperLink(ref user_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow, paraText);
            JObject reference = GetPrs.GetSmartArtHyperLink(ref ref_doc, sheetName, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow, paraText);
            JObject checkResult = new JObject();
            // Only Equal produces verdicts. Other modes return the raw objects with an empty
            // result.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // Hyperlink values must match exactly as strings. For example, a trailing
                        // slash in only one of the two documents gives false.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Label used by callers to identify the SmartArt hyperlink check.
            result.Add("property", "smartArtHyperLink");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="sqReference"></param>
        /// <param name="mode"></param>
        /// <param name="jArray">需检查的类型属性值（检查值包含）</param>
        /// <param name="jArray1">需检查的公式属性值（检查值包含）</param>
        public static JObject CheckSheetDataValidation(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqReference, CheckMode mode = CheckMode.Equal, JArray jArray = null, JArray jArray1 = null)
        {
            // Reads the validation rule for the given sheet and cell range from both documents.
            // Two optional arrays can widen the match: jArray1 lists accepted formula1 strings,
            // and jArray lists values that replace the normal verdicts for custom-type rules.
            JObject result = new JObject();
            JObject user = GetPrs.GetSheetDataValidation(ref user_doc, sheetName,sqReference);
            JObject reference = GetPrs.GetSheetDataValidation(ref ref_doc, sheetName, sqReference);
            JObject checkResult = new JObject();
            // Only Equal is handled. Other modes skip both the per-key loop and the custom-type
            // override.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // Dollar signs are removed from both sides before comparing, so absolute
                        // and relative references match. For example, "$A$1:$A$5" and "A1:A5" both
                        // become "A1:A5" and score true.
                        if(user[item.Key] != null && user[item.Key].ToString().Replace("$", "") == item.Value.ToString().Replace("$", ""))
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else if (jArray1 != null && item.Key == "formula1" && user[item.Key] != null)
                        {
                            // Each alternative in jArray1 that equals the user's formula1 adds a
                            // true verdict. JObject.Add throws if the key is already present, so
                            // the alternatives are expected to be distinct strings.
                            foreach (JToken ban in jArray1)
                            {
                                if (user[item.Key] != null && user[item.Key].ToString() == ban.ToString())
                                {
                                    checkResult.Add(item.Key, true);
                                }
                            }
                            // If no alternative matched, no entry was added for the key, so it is
                            // recorded as false here.
                            if (checkResult[item.Key.ToString()] == null)
                            {
                                checkResult.Add(item.Key, false);
                            }
                        }
                        else
                        {
                            // Reached when the user lacks the key, or the key is not formula1 and
                            // the values differ, or no jArray1 was supplied.
                            checkResult.Add(item.Key, false);
                        }
                    }
                    // Runs after the per-key loop. When jArray is given and the user's rule type
                    // is "custom", the property-by-property verdicts are thrown away and replaced
                    // by value checks.
                    if(jArray != null && user["type"] != null && user["type"].ToString() == "custom")
                    {
                        // Clears every earlier verdict, so for custom rules the result holds only
                        // the keys listed in jArray.
                        checkResult.RemoveAll();
                        // Each entry of jArray becomes a result key named by its own text. It is
                        // true when any value in the user object has the same string form. For
                        // example, jArray ["custom"] with user type "custom" gives {"custom":
                        // true}.
                        foreach (JToken ban in jArray)
                        {
                            foreach (var item in user)
                            {
                                // Scans every user property, not just formulas. If two user
                                // properties both equal the same entry, the second Add throws
                                // because the key already exists.
                                if (user[item.Key] != null && user[item.Key].ToString() == ban.ToString())
                                {
                                    checkResult.Add(ban.ToString(), true);
                                }
                            }
                            // An entry that matched none of the user's values is recorded as
                            // false.
                            if (checkResult[ban.ToString()] == null)
                            {
                                checkResult.Add(ban.ToString(), false);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            // Label shared by callers that read this validation check.
            result.Add("property", "SheetDataValidation");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断EXCEL是否有数据验证异常警告（单个）
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="sqReference"></param>
        /// <param name="mode"></param>
        public static JObject CheckDataValidationWarning(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqReference, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Reads the warning settings of one validation range from both documents and compares
            // them key by key.
            JObject result = new JObject();
            JObject user = GetPrs.GetDataValidationWarning(ref user_doc, sheetName, sqReference);
            JObject reference = GetPrs.GetDataValidationWarning(ref ref_doc, sheetName, sqReference);
            JObject checkResult = new JObject();
            // Only Equal is handled. Other modes produce an empty verdict object.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // The warning properties must match as exact strings. A user document
                        // without the key scores false.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // This label is the same string used by the multi-range warning check, so callers
            // cannot tell the two apart by label alone.
            result.Add("property", "DataValidationWarnning");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断EXCEL是否有数据验证异常警告（多个）
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="sqReference"></param>
        /// <param name="mode"></param>
        public static JObject CheckDataValidationWarnings(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqReference, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Uses the plural reader, which takes the same sheet and range arguments. The
            // comparison below is identical to the single-range version.
            JObject result = new JObject();
            JObject user = GetPrs.GetDataValidationWarnings(ref user_doc, sheetName, sqReference);
            JObject reference = GetPrs.GetDataValidationWarnings(ref ref_doc, sheetName, sqReference);
            JObject checkResult = new JObject();
            // Only Equal is supported. Other modes return the raw objects with no verdicts.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // A key missing from the user object, or a different string form, gives
                        // false for that key.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Same label string as the single-range warning check.
            result.Add("property", "DataValidationWarnning");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }
        /// <summary>
        /// 判断EXCEL是否有数据验证：数据-有效性（序列来源-创建好）
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="sqReference"></param>
        /// <param name="formulas"></param>
        /// <param name="mode"></param>
        public static JObject CheckDataValidation(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqReference, JArray formulas, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Reads the same validation data as CheckSheetDataValidation, but judges formula keys
            // against a caller-supplied list instead of the reference values.
            JObject result = new JObject();
            JObject user = GetPrs.GetSheetDataValidation(ref user_doc, sheetName, sqReference);
            JObject reference = GetPrs.GetSheetDataValidation(ref ref_doc, sheetName, sqReference);
            JObject checkResult = new JObject();
            // Only Equal is handled. Other modes return an empty verdict object.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // Keys missing from the user object go straight to false in the else
                        // branch.
                        if(user[item.Key] != null)
                        {
                            // Any key whose name contains "formula", such as formula1 or formula2,
                            // is checked against the list. The reference value for that key is not
                            // consulted. formulas must not be null when such a key appears,
                            // because it is enumerated here.
                            if (item.Key.ToString().Contains("formula"))
                            {
                                foreach (JToken jToken in formulas)
                                {
                                    // The break stops at the first matching formula. Without it, a
                                    // second equal entry in the list would try to Add the same key
                                    // again, and JObject.Add throws in that case.
                                    if (user[item.Key].ToString() == jToken.ToString())
                                    {
                                        checkResult.Add(item.Key, true);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Non-formula keys use plain string equality with the reference
                                // value. Unlike CheckSheetDataValidation, dollar signs are not
                                // stripped.
                                if(user[item.Key].ToString() == reference[item.Key].ToString())
                                {
                                    checkResult.Add(item.Key, true);
                                }
                            }
                            // Neither branch adds a verdict on a mismatch, so a key with no entry
                            // yet is recorded as false here.
                            if (checkResult[item.Key] == null)
                            {
                                checkResult.Add(item.Key, false);
                            }
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            result.Add("property", "DataValidation");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断设置的冻结
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="mode"></param>
        public static JObject CheckPaneFrozen(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            // Reads the sheet-view properties of the named sheet from both documents. The same
            // reader also serves CheckSheetViewProperties, and only the label differs.
            JObject result = new JObject();
            JObject user = GetPrs.GetSheetViewProperties(ref user_doc,sheetName);
            JObject reference = GetPrs.GetSheetViewProperties(ref ref_doc, sheetName);
            JObject checkResult = new JObject();
            // Equal and NotEqual are handled. Any other mode yields an empty verdict object.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // The user value must exist and have the same string form as the reference
                        // value.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var item in reference)
                    {
                        // NotEqual scores true only when the user has the key and its value
                        // differs. A missing key is false in both modes, so absence never passes.
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // The label separates this check from CheckSheetViewProperties, which returns data of
            // the same shape from the same reader.
            result.Add("property", "paneFrozen");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断得到的SheetView设置(Sheet是否全选)
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="mode"></param>
        public static JObject CheckSheetViewProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            // Same reader and comparison as CheckPaneFrozen. Only the label in the output differs.
            JObject result = new JObject();
            JObject user = GetPrs.GetSheetViewProperties(ref user_doc, sheetName);
            JObject reference = GetPrs.GetSheetViewProperties(ref ref_doc, sheetName);
            JObject checkResult = new JObject();
            // Equal and NotEqual are supported. Other modes leave the verdicts empty.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // Equal needs the key to be present and to have an identical string form.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var item in reference)
                    {
                        // NotEqual needs the key to be present and to differ. For example, a
                        // reference "1" and a user "0" give true, and a missing user key gives
                        // false.
                        if (user[item.Key] != null && user[item.Key].ToString() != item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Label for the general sheet-view check.
            result.Add("property", "SheetViewProperties");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断Excel工作表名称定义
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="mode"></param>
        /// <param name="definedName"></param>
        public static JObject CheckDefinedName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc,string definedName, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Looks up a single name in each workbook by the given name string and compares the
            // properties returned.
            JObject result = new JObject();
            JObject user = GetPrs.GetDefinedName(ref user_doc, definedName);
            JObject reference = GetPrs.GetDefinedName(ref ref_doc, definedName);
            JObject checkResult = new JObject();
            // Only Equal is handled. Other modes return an empty verdict object.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // Each property of the reference's name entry must be present in the
                        // user's entry with the same string form.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Label for the single-name check.
            result.Add("property", "definedName");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断工作簿中的所有名称定义
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="mode"></param>
        public static JObject CheckDefinedNames(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Reads every defined name from each workbook without a filter. Each key of the
            // reference object is then judged on its own.
            JObject result = new JObject();
            JObject user = GetPrs.GetDefinedNames(ref user_doc);
            JObject reference = GetPrs.GetDefinedNames(ref ref_doc);
            JObject checkResult = new JObject();
            // Only Equal produces verdicts. Other modes return an empty result.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // Names the user workbook lacks give false. Names only the user defines
                        // are never checked, because iteration follows the reference.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Label for the whole-workbook name check.
            result.Add("property", "definedNames");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 按单元格区域判断名称定义
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="definedCellZone"></param>
        /// <param name="mode"></param>
        public static JObject CheckDefinedNameByCellZone(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string definedCellZone, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Looks up names in both workbooks by the given cell-zone string rather than by name,
            // then compares the returned properties.
            JObject result = new JObject();
            JObject user = GetPrs.GetDefinedNameByCellZone(ref user_doc, definedCellZone);
            JObject reference = GetPrs.GetDefinedNameByCellZone(ref ref_doc, definedCellZone);
            JObject checkResult = new JObject();
            // Only Equal is handled. Other modes return an empty verdict object.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // Each reference key must exist in the user object with an identical
                        // string form.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Label for the cell-zone name check.
            result.Add("property", "definedCellZone");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断模型表名
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="ModelTableName"></param>
        /// <param name="mode"></param>
        public static JObject CheckModelTableName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string ModelTableName, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Reads model table information for the given table name from both workbooks and
            // compares the results key by key.
            JObject result = new JObject();
            JObject user = GetPrs.GetModelTableName(ref user_doc, ModelTableName);
            JObject reference = GetPrs.GetModelTableName(ref ref_doc, ModelTableName);
            JObject checkResult = new JObject();
            // Only Equal produces verdicts. Other modes return the raw objects with no result
            // entries.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // A missing user key or a different string form gives false.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Label for the model table check.
            result.Add("property", "ModelTableName");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断模型关系
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="mode"></param>
        public static JObject CheckModelRelationship(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // Reads the model relationships of each whole workbook. There is no filter argument,
            // so every relationship key in the reference is judged.
            JObject result = new JObject();
            JObject user = GetPrs.GetModelRelationship(ref user_doc);
            JObject reference = GetPrs.GetModelRelationship(ref ref_doc);
            JObject checkResult = new JObject();
            // Only Equal is handled. Other modes produce an empty verdict object.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference)
                    {
                        // A relationship key must exist in the user object with the same string
                        // form as in the reference.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // The label written here is "ModelTableName", the same string CheckModelTableName
            // uses, so callers cannot tell the two checks apart by label.
            result.Add("property", "ModelTableName");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", checkResult);
            return result;
        }

        /// <summary>
        /// 判断得到表名
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <param name="mode"></param>
        public static JObject CheckTableName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckPrs.CheckMode mode = CheckPrs.CheckMode.Equal)
        {
            // The string parameter is named reference, so the reference document's object is held
            // in reference_obj. The output key "reference" still holds that object.
            JObject result = new JObject();
            // Both documents are queried with the same sheet name and range string, so the table
            // is found at the same location in each.
            JObject user = GetPrs.GetTableName(ref user_doc, sheetName, reference);
            JObject reference_obj = GetPrs.GetTableName(ref ref_doc, sheetName, reference);
            JObject checkResult = new JObject();
            // Only Equal is supported. Other modes return an empty verdict object.
            switch (mode)
            {
                case CheckPrs.CheckMode.Equal:
                    foreach (var item in reference_obj)
                    {
                        // The user's table properties must match the reference's as exact strings.
                        // A missing key gives false.
                        if (user[item.Key] != null && user[item.Key].ToString() == item.Value.ToString())
                        {
                            checkResult.Add(item.Key, true);
                        }
                        else
                        {
                            checkResult.Add(item.Key, false);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Label for the table-name check. The string argument itself is not included in the
            // output.
            result.Add("property", "TableName");
            result.Add("user", user);
            result.Add("reference", reference_obj);
            result.Add("result", checkResult);
            return result;
        }
    }
}
