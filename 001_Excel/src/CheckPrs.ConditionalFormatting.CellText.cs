/*
 * Compares one property of a worksheet between two spreadsheet documents, a user document and a
 * reference document. Each method asks a matching GetPrs reader for the same sheet and range in
 * both documents, then walks the keys of the reference result and records per key whether the user
 * value passes. The test is exact string equality, a numeric tolerance, a sign match or a list
 * lookup, depending on the CheckMode and the flags. Every method returns the same four-part
 * JObject, keyed "property", "user", "reference" and "result", and shares no state with the
 * others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Validation;
using Newtonsoft.Json.Linq;

namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// 验证单元格条件格式的属性参数（比如：priority、dxf.....）
        /// </summary>
        public static JObject CheckCellConditionalFormattingRule(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, bool checkFormula = true, CheckMode mode = CheckMode.Equal, JArray refFormulas = null)
        {
            // The result envelope is built here and filled at the end, so "user" and "reference"
            // are always present even when the mode skips the comparison loop.
            JObject cellConditionalFormattingRule = new JObject();
            // Both documents are read with identical arguments, so the two returned objects use
            // the same key names and can be matched key by key.
            JObject userDic = GetPrs.GetCellConditionalFormattingRule(ref user_doc, sheetName, sqref, checkFormula);
            JObject refDic = GetPrs.GetCellConditionalFormattingRule(ref ref_doc, sheetName, sqref, checkFormula);
            JObject resultDic = new JObject();       //比对结果
            if (mode == CheckMode.Equal)
            {
                // Only keys in the reference result are judged: user keys that the reference lacks
                // are ignored, and a reference key with no user counterpart becomes false. The
                // refFormulas parameter is not read in this method.
                foreach (var pair in refDic)
                {
                    // Because && binds tighter than ||, a key named "priority" is marked true
                    // whatever the user holds, even when the user has no such key. Every other key
                    // needs a non-null user value whose string form equals the reference string
                    // exactly.
                    if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString() || pair.Key.ToString() == "priority")
                    {
                        resultDic.Add(pair.Key, true);
                    }
                    else
                    {
                        resultDic.Add(pair.Key, false);
                    }
                }
            }
            // The label is a fixed string, so results from this method and the next two carry the
            // same "property" value and cannot be told apart by it alone.
            cellConditionalFormattingRule.Add("property", "CellConditionalFormattingRule");     //属性名
            cellConditionalFormattingRule.Add("user", userDic);
            cellConditionalFormattingRule.Add("reference", refDic);
            cellConditionalFormattingRule.Add("result", resultDic);

            return cellConditionalFormattingRule;
        }

        /// <summary>
        /// 验证单元格条件格式的属性参数（比如：priority、dxf.....）
        /// </summary>
        public static JObject CheckCellConditionalFormattingRuleExt(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, string Operator, string Formula, CheckMode mode = CheckMode.Equal, JArray refFormulas = null)
        {
            // Same flow as the previous method, but both documents are read through
            // GetCellConditionalFormattingRuleExt with the caller's Operator and Formula, so only
            // the reader differs.
            JObject cellConditionalFormattingRule = new JObject();
            JObject userDic = GetPrs.GetCellConditionalFormattingRuleExt(ref user_doc, sheetName, sqref, Operator, Formula);
            JObject refDic = GetPrs.GetCellConditionalFormattingRuleExt(ref ref_doc, sheetName, sqref, Operator, Formula);
            JObject resultDic = new JObject();       //比对结果
            // Only CheckMode.Equal fills the result. Any other mode returns an empty "result"
            // object beside the two raw readings.
            if (mode == CheckMode.Equal)
            {
                foreach (var pair in refDic)
                {
                    // As above, the "priority" key always passes through operator precedence, and
                    // all other keys need an exact string match.
                    if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString() || pair.Key.ToString() == "priority")
                    {
                        resultDic.Add(pair.Key, true);
                    }
                    else
                    {
                        resultDic.Add(pair.Key, false);
                    }
                }
            }
            cellConditionalFormattingRule.Add("property", "CellConditionalFormattingRule");     //属性名
            cellConditionalFormattingRule.Add("user", userDic);
            cellConditionalFormattingRule.Add("reference", refDic);
            cellConditionalFormattingRule.Add("result", resultDic);

            return cellConditionalFormattingRule;
        }

        /// <summary>
        /// 验证单元格条件格式的属性参数（比如：priority、dxf.....）
        /// </summary>
        public static JObject CheckCellConditionalFormat(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, string Formula, CheckMode mode = CheckMode.Equal, JArray refFormulas = null)
        {
            // This variant reads through GetCellConditionalFormattingRuleAllExtra with one Formula
            // argument. The comparison rules match the two methods above, including the
            // unconditional pass for "priority".
            JObject cellConditionalFormattingRule = new JObject();
            JObject userDic = GetPrs.GetCellConditionalFormattingRuleAllExtra(ref user_doc, sheetName, sqref, Formula);
            JObject refDic = GetPrs.GetCellConditionalFormattingRuleAllExtra(ref ref_doc, sheetName, sqref, Formula);
            JObject resultDic = new JObject();       //比对结果
            if (mode == CheckMode.Equal)
            {
                foreach (var pair in refDic)
                {
                    if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString() || pair.Key.ToString() == "priority")
                    {
                        resultDic.Add(pair.Key, true);
                    }
                    else
                    {
                        resultDic.Add(pair.Key, false);
                    }
                }
            }
            cellConditionalFormattingRule.Add("property", "CellConditionalFormattingRule");     //属性名
            cellConditionalFormattingRule.Add("user", userDic);
            cellConditionalFormattingRule.Add("reference", refDic);
            cellConditionalFormattingRule.Add("result", resultDic);

            return cellConditionalFormattingRule;
        }

        /// <summary>
        /// 额外方法，为了省下出题目的时候选数据的时间，所以改成所有属性都要对比
        /// </summary>
        public static JObject CheckCellConditionalFormattingRuleExtra(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, CheckMode mode = CheckMode.Equal, List<string> refFormulas = null, bool isSpecial = false, bool isPriority = false, bool isTint = false)
        {
            // isSpecial and isPriority are passed unchanged to the reader for both documents, so
            // they shape which keys exist. isTint only affects the Has comparison below.
            JObject cellConditionalFormattingRule = new JObject();
            JObject userDic = GetPrs.GetCellConditionalFormattingRuleExtra(ref user_doc, sheetName, sqref, isSpecial, isPriority);
            JObject refDic = GetPrs.GetCellConditionalFormattingRuleExtra(ref ref_doc, sheetName, sqref, isSpecial, isPriority);
            JObject resultDic = new JObject();       //比对结果

            // Equal and Has are the only handled modes. For any other CheckMode the switch does
            // nothing and "result" stays empty.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refDic)
                    {
                        // Unlike the three methods above, Equal mode here gives "priority" no
                        // special treatment, so it must match like any other key.
                        if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString())
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                    }
                    break;
                case CheckMode.Has:

                    foreach (var pair in refDic)
                    {
                        // In Has mode, a reference key that the user result lacks is false before
                        // any per-key rule is tried.
                        if (userDic[pair.Key] != null)
                        {
                            switch (pair.Key)
                            {
                                // For "formula0" the reference document's own formula is not
                                // compared. The user formula must appear in the caller's
                                // refFormulas list, and a null list makes the key false.
                                case "formula0":
                                    if (refFormulas != null)
                                    {
                                        // List<string>.Contains uses exact, case-sensitive string
                                        // equality, so a user formula that differs only in spacing
                                        // or case from every entry fails.
                                        if (refFormulas.Contains(userDic[pair.Key].ToString()))
                                        {
                                            resultDic.Add(pair.Key, true);
                                        }
                                        else
                                        {
                                            resultDic.Add(pair.Key, false);
                                        }
                                    }
                                    else
                                    {
                                        resultDic.Add(pair.Key, false);
                                    }
                                    break;
                                // A font colour passes when it equals the reference value, or when
                                // it is one of the two fixed strings accepted in the fallback
                                // below.
                                case "fontColor":
                                    if (userDic[pair.Key].ToString() == pair.Value.ToString())
                                    {
                                        resultDic.Add(pair.Key, true);
                                    }
                                    else
                                    {
                                        // The fallback is checked against the user value only, so
                                        // either of these two strings passes whatever the
                                        // reference colour is.
                                        if (userDic[pair.Key].ToString() == "FF9C5700" ||
                                            userDic[pair.Key].ToString() == "FF9C6500")
                                        {
                                            resultDic.Add(pair.Key, true);
                                        }
                                        else
                                        {
                                            resultDic.Add(pair.Key, false);
                                        }
                                    }
                                    break;
                                case "patternFill_Tint"://patternFill_Tint
                                    // The tint key can only pass when isTint is set. Without it
                                    // the key is false, even when the two values are identical.
                                    if (isTint)
                                    {
                                        // Only the sign is compared, and both strings must parse
                                        // as doubles. For example, user -0.25 and reference -0.5
                                        // give 0.125 > 0, so true. User 0.4 and reference -0.5
                                        // give -0.2, so false. A zero on either side gives 0,
                                        // which is also false.
                                        if (double.Parse(userDic[pair.Key].ToString()) * double.Parse(pair.Value.ToString()) >
                                            0)
                                        {
                                            resultDic.Add(pair.Key, true);
                                        }
                                        else
                                        {
                                            resultDic.Add(pair.Key, false);
                                        }
                                    }
                                    else
                                    {
                                        resultDic.Add(pair.Key, false);
                                    }
                                    break;
                                // The theme key passes whenever the user result has it, whatever
                                // its value.
                                case "patternFill_Theme":
                                    resultDic.Add(pair.Key, true);
                                    break;
                                // Every other key falls back to exact string equality with the
                                // reference value.
                                default:
                                    if (userDic[pair.Key].ToString() == pair.Value.ToString())
                                    {
                                        resultDic.Add(pair.Key, true);
                                    }
                                    else
                                    {
                                        resultDic.Add(pair.Key, false);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                    }
                    break;
            }
            cellConditionalFormattingRule.Add("property", "CellConditionalFormattingRule");     //属性名
            cellConditionalFormattingRule.Add("user", userDic);
            cellConditionalFormattingRule.Add("reference", refDic);
            cellConditionalFormattingRule.Add("result", resultDic);

            return cellConditionalFormattingRule;
        }

        /// <summary>
        /// 额外方法，为了省下出题目的时候选数据的时间，所以改成所有属性都要对比
        /// </summary>
        public static JObject CheckCellConditionalFormattingRuleExtralv2(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, CheckMode mode = CheckMode.Equal, List<string> refFormulas = null, bool isSpecial = false, bool isPriority = false, bool isTint = false,bool isContains = true)
        {
            JObject cellConditionalFormattingRule = new JObject();
            // isContains is passed to GetCellConditionalFormattingRuleExtras along with the other
            // reader flags. The Has branch here is an else-if chain, so a key takes only the first
            // rule that applies.
            JObject userDic = GetPrs.GetCellConditionalFormattingRuleExtras(ref user_doc, sheetName, sqref, isSpecial, isPriority, isContains);
            JObject refDic = GetPrs.GetCellConditionalFormattingRuleExtras(ref ref_doc, sheetName, sqref, isSpecial, isPriority, isContains);
            JObject resultDic = new JObject();       //比对结果

            switch (mode)
            {
                case CheckMode.Equal:
                    // Equal mode is the same plain key-by-key string comparison as in
                    // CheckCellConditionalFormattingRuleExtra.
                    foreach (var pair in refDic)
                    {
                        if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString())
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                    }
                    break;
                case CheckMode.Has:
                    foreach (var pair in refDic)
                    {
                        // An exact match passes first. This means every later branch, including
                        // the font-colour and tint rules, only runs for keys that already differ
                        // or that the user lacks.
                        if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString())//如果相等可以直接添加true
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else if (pair.Key == "formula0" && refFormulas != null)
                        {

                            // Each entry in refFormulas is compared to the user formula as a
                            // string, and a match adds true for the key.
                            foreach (string formula0 in refFormulas)//多个里面只要有一个相等，就是true
                            {
                                // A missing user formula adds false and leaves the loop at once.
                                if (userDic[pair.Key] == null)
                                {
                                    resultDic.Add(pair.Key, false);
                                    break;
                                }
                                if (formula0.ToString() == userDic[pair.Key].ToString())
                                {
                                    resultDic.Add(pair.Key, true);
                                }

                            }
                            // If no entry matched, or refFormulas is empty so the loop never ran,
                            // the key is still absent here and is set to false. This keeps one
                            // entry per reference key.
                            if (resultDic["formula0"] == null)
                            {
                                resultDic.Add("formula0", false);
                            }
                        }
                        else if (pair.Key == "fontColor" && userDic[pair.Key]!=null)          //字体颜色兼容两个
                        {
                            // This branch is reached only for a non-null font colour that differs
                            // from the reference. It accepts only the two fixed strings,
                            // independent of the reference value.
                            if (userDic[pair.Key].ToString() == "FF9C5700" || userDic[pair.Key].ToString() == "FF9C6500")
                            {
                                resultDic.Add(pair.Key, true);
                            }
                            else
                            {
                                resultDic.Add(pair.Key, false);
                            }
                        }
                        else if (isTint)
                        {
                            // When isTint is set, every differing key that the branches above did
                            // not claim is judged here. The tint key uses a sign test, the theme
                            // key passes, and anything else is false.
                            if (pair.Key == "patternFill_Tint")//patternFill_Tint
                            {
                                if (userDic[pair.Key] != null && pair.Value!=null)
                                {
                                    // Same sign test as in
                                    // CheckCellConditionalFormattingRuleExtra. For example, user
                                    // 0.6 and reference 0.8 give 0.48 > 0, so true, even though
                                    // the exact match above failed.
                                    if (double.Parse(userDic[pair.Key].ToString()) * double.Parse(pair.Value.ToString()) > 0)
                                    {
                                        resultDic.Add(pair.Key, true);
                                    }
                                    else
                                    {
                                        resultDic.Add(pair.Key, false);
                                    }
                                }
                                else
                                {
                                    resultDic.Add(pair.Key, false);
                                }

                            }
                            else if (pair.Key == "patternFill_Theme")
                            {
                                // In this version the theme key passes only under isTint, and only
                                // after failing an exact match.
                                resultDic.Add(pair.Key, true);
                            }
                            else
                            {
                                resultDic.Add(pair.Key, false);
                            }
                        }
                        else
                        {
                            // Without isTint, any key that is neither equal nor handled by the
                            // formula or font-colour rules is false.
                            resultDic.Add(pair.Key, false);
                        }
                    }
                    break;
            }
            cellConditionalFormattingRule.Add("property", "CellConditionalFormattingRule");     //属性名
            cellConditionalFormattingRule.Add("user", userDic);
            cellConditionalFormattingRule.Add("reference", refDic);
            cellConditionalFormattingRule.Add("result", resultDic);

            return cellConditionalFormattingRule;
        }


        /// <summary>
        /// 额外方法，不需要验证priority
        /// </summary>
        public static JObject CheckCellConditionalFormattingAllRuleExtra(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, bool isSpecial, CheckMode mode = CheckMode.Equal)
        {
            JObject cellConditionalFormattingRule = new JObject();
            // The last argument is fixed to false for both documents, so the caller cannot turn
            // the reader's priority option on. Only isSpecial and the mode vary.
            JObject userDic = GetPrs.GetCellConditionalFormattingRuleEveryCell(ref user_doc, sheetName, sqref, isSpecial, false);
            JObject refDic = GetPrs.GetCellConditionalFormattingRuleEveryCell(ref ref_doc, sheetName, sqref, isSpecial, false);
            JObject resultDic = new JObject();       //比对结果
            if (mode == CheckMode.Equal)
            {
                foreach (var pair in refDic)
                {
                    if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString())
                    {
                        resultDic.Add(pair.Key, true);
                    }
                    else
                    {
                        resultDic.Add(pair.Key, false);
                    }
                }
            }
            // This method has its own label in "property", unlike the first three methods, which
            // share one.
            cellConditionalFormattingRule.Add("property", "CellConditionalFormattingAllRuleExtra");     //属性名
            cellConditionalFormattingRule.Add("user", userDic);
            cellConditionalFormattingRule.Add("reference", refDic);
            cellConditionalFormattingRule.Add("result", resultDic);

            return cellConditionalFormattingRule;

        }

        public static JObject CheckCellsConditionalFormatting(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, List<string> sqref, List<string> formatRules, CheckMode mode = CheckMode.Equal)
        {

            JObject cellConditionalFormattingRule = new JObject();
            // This reader takes a list of ranges and a list of format rules. Whatever keys it
            // returns for the reference document decide which entries appear in "result".
            JObject userDic = GetPrs.GetCellConditionalFormatting(ref user_doc, sheetName, sqref, formatRules);
            JObject refDic = GetPrs.GetCellConditionalFormatting(ref ref_doc, sheetName, sqref, formatRules);
            JObject resultDic = new JObject();       //比对结果
            // Only Equal mode compares, using exact string equality for each reference key.
            if (mode == CheckMode.Equal)
            {
                foreach (var pair in refDic)
                {
                    if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString())
                    {
                        resultDic.Add(pair.Key, true);
                    }
                    else
                    {
                        resultDic.Add(pair.Key, false);
                    }
                }
            }
            cellConditionalFormattingRule.Add("property", "cellsConditionalFormats");     //属性名
            cellConditionalFormattingRule.Add("user", userDic);
            cellConditionalFormattingRule.Add("reference", refDic);
            cellConditionalFormattingRule.Add("result", resultDic);

            return cellConditionalFormattingRule;
        }

        /// <summary>
        /// 验证单元格条件格式的属性参数（比如：priority、dxf.....）
        /// </summary>
        public static JObject CheckConditionalFormattingRule(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, string type = "",bool bottom = false, CheckMode mode = CheckMode.Equal)
        {
            
            JObject cellConditionalFormattingRule = new JObject();
            // type and bottom are handed to GetConditionalFormattingRule for both documents. The
            // comparison is the plain exact-match loop with no special treatment for "priority".
            JObject userDic = GetPrs.GetConditionalFormattingRule(ref user_doc, sheetName, sqref,type,bottom);
            JObject refDic = GetPrs.GetConditionalFormattingRule(ref ref_doc, sheetName, sqref,type,bottom);
            JObject resultDic = new JObject();       //比对结果
            if (mode == CheckMode.Equal)
            {
                foreach (var pair in refDic)
                {
                    if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString() )
                    {
                        resultDic.Add(pair.Key, true);
                    }
                    else
                    {
                        resultDic.Add(pair.Key, false);
                    }
                }
            }
            cellConditionalFormattingRule.Add("property", "conditionalFormattingRule");     //属性名
            cellConditionalFormattingRule.Add("user", userDic);
            cellConditionalFormattingRule.Add("reference", refDic);
            cellConditionalFormattingRule.Add("result", resultDic);

            return cellConditionalFormattingRule;
        }


        /// <summary>
        /// 验证单元格值属性参数
        /// </summary>
        public static JObject CheckCellValue(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject cellValue = new JObject();
            // The reader is always called with true here. CheckCellText lets the caller choose
            // this flag instead.
            JObject userDic = GetPrs.GetCellValue(ref user_doc, sheetName, reference,true);
            JObject refDic = GetPrs.GetCellValue(ref ref_doc, sheetName, reference,true);
            JObject resultDic = new JObject();       //比对结果

            // The mode is tested inside the loop, so every reference key goes through the same
            // branch. A mode other than Equal or NotEqual leaves "result" empty.
            foreach (var pair in refDic)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        // If either side is an empty string, the values are compared as text. Two
                        // empty values pass, and an empty value against a non-empty one fails, so
                        // an empty cell never reaches the numeric parse below.
                        if (userDic[pair.Key]!=null && (userDic[pair.Key].ToString() == "" || pair.Value.ToString() == ""))
                        {
                            if (userDic[pair.Key].ToString() == pair.Value.ToString())
                            {
                                resultDic.Add(pair.Key, true);
                            }
                            else
                            {
                                resultDic.Add(pair.Key,false);
                            }
                        }
                        else
                        {
                            // Otherwise the user value passes when it is not the literal "#N/A"
                            // and lies within 0.1 of the reference. Both values are then expected
                            // to parse as doubles. For example, 3.14 against 3.2 differs by 0.06,
                            // so true. 3.0 against 3.2 differs by 0.2, so false.
                            if (userDic[pair.Key] != null && userDic[pair.Key].ToString() != "#N/A" && Math.Abs(double.Parse(userDic[pair.Key].ToString()) - double.Parse(pair.Value.ToString())) < 0.1)
                            {
                                resultDic.Add(pair.Key, true);
                            }
                            else
                            {
                                resultDic.Add(pair.Key,false);
                            }
                        }
                        
                        break;
                    case CheckMode.NotEqual:
                        // NotEqual needs the numbers to differ by more than 0.1, and both values
                        // must parse as doubles. A difference of exactly 0.1 fails in both modes.
                        if (userDic[pair.Key] != null && Math.Abs(double.Parse(userDic[pair.Key].ToString()) - double.Parse(pair.Value.ToString())) > 0.1)
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                        break;
                }
            }
            cellValue.Add("property", "CellValue");     //属性名
            cellValue.Add("user", userDic);
            cellValue.Add("reference", refDic);
            cellValue.Add("result", resultDic);

            return cellValue;
        } 
        
        
        /// <summary>
        /// 验证单元格文本属性参数
        /// </summary>
        public static JObject CheckCellText(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal, bool isNumber = true)
        {
            JObject cellText = new JObject();
            // isNumber is passed straight to the shared cell-value reader, so the same reader
            // serves both numeric and text checks.
            JObject userDic = GetPrs.GetCellValue(ref user_doc, sheetName, reference,isNumber);
            JObject refDic = GetPrs.GetCellValue(ref ref_doc, sheetName, reference,isNumber);
            JObject resultDic = new JObject();       //比对结果
            foreach (var pair in refDic)
            {
               
                switch (mode)
                {
                    case CheckMode.Equal:
                        // Only the space character is removed before comparing, so "A B" equals
                        // "AB". Tabs, line breaks and letter case still count.
                        if (userDic[pair.Key]!=null && userDic[pair.Key].ToString().Replace(" ","") == pair.Value.ToString().Replace(" ",""))
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        // NotEqual uses the same space-stripped text and passes when the two texts
                        // differ. A missing user value is false.
                        if (userDic[pair.Key]!=null && userDic[pair.Key].ToString().Replace(" ", "") != pair.Value.ToString().Replace(" ", ""))
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                        break;
                    case CheckMode.Has:
                        // Has ignores the reference value and only requires some non-whitespace
                        // user text. For example, a cell holding "  " fails, and "x" passes.
                        if (userDic[pair.Key] != null && !string.IsNullOrWhiteSpace(userDic[pair.Key].ToString()))
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                        break;
                }
            }
            cellText.Add("property", "CellText");     //属性名
            cellText.Add("user", userDic);
            cellText.Add("reference", refDic);
            cellText.Add("result", resultDic);

            return cellText;
        }

        /// <summary>
        /// 验证单元格文本属性参数
        /// </summary>
        public static JObject CheckCellAddText(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string addText, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject cellText = new JObject();
            // The reader receives addText and the reference range plus a fixed 0, with the same
            // arguments for both documents.
            JObject userDic = GetPrs.GetCellAddValue(ref user_doc, sheetName, addText, reference, 0);
            JObject refDic = GetPrs.GetCellAddValue(ref ref_doc, sheetName, addText, reference, 0);
            JObject resultDic = new JObject();       //比对结果
            foreach (var pair in refDic)
            {
                if (mode == CheckMode.Equal)
                {
                    // Comparison ignores space characters only, as in CheckCellText. Any mode
                    // other than Equal leaves "result" empty.
                    if (userDic[pair.Key] != null && userDic[pair.Key].ToString().Replace(" ", "") ==
                        pair.Value.ToString().Replace(" ", ""))
                    {
                        resultDic.Add(pair.Key, true);
                    }
                    else
                    {
                        resultDic.Add(pair.Key, false);
                    }
                }
            }
            cellText.Add("property", "CellAddText");     //属性名
            cellText.Add("user", userDic);
            cellText.Add("reference", refDic);
            cellText.Add("result", resultDic);

            return cellText;
        }

        
        /// <summary>
        /// 验证单元格内容属性参数
        /// </summary>
        public static JObject CheckCellContent(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject cellContent = new JObject();
            // Both documents are read through GetCellContent with a fixed 0, so their keys line
            // up.
            JObject userDic = GetPrs.GetCellContent(ref user_doc, sheetName, reference,0);
            JObject refDic = GetPrs.GetCellContent(ref ref_doc, sheetName, reference,0);
            JObject resultDic = new JObject();       //比对结果

            foreach (var pair in refDic)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        // Content is compared as exact strings, without the space stripping or
                        // numeric tolerance used by the value and text checks.
                        if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString())
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        // NotEqual passes only when a user value exists and differs, so a missing
                        // user key is false in both modes.
                        if (userDic[pair.Key] != null && userDic[pair.Key].ToString() != pair.Value.ToString())
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                        break;
                }
            }
            cellContent.Add("property", "CellContent");     //属性名
            cellContent.Add("user", userDic);
            cellContent.Add("reference", refDic);
            cellContent.Add("result", resultDic);

            return cellContent;
        }







        /// <summary>
        /// 验证单元格文本方向属性参数
        /// </summary>
        public static JObject CheckCellTextDirection(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject cellTextDirection = new JObject();
            // The text-direction reader is called with only the sheet and reference, and its keys
            // drive the loop below.
            JObject userDic = GetPrs.GetCellTextDirection(ref user_doc, sheetName, reference);
            JObject refDic = GetPrs.GetCellTextDirection(ref ref_doc, sheetName, reference);
            JObject resultDic = new JObject();       //比对结果

            foreach (var pair in refDic)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        // Direction values are compared as exact strings. A missing user key fails
                        // under both Equal and NotEqual, and other modes leave "result" empty.
                        if (userDic[pair.Key] != null && userDic[pair.Key].ToString() == pair.Value.ToString())
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        if (userDic[pair.Key] != null && userDic[pair.Key].ToString() != pair.Value.ToString())
                        {
                            resultDic.Add(pair.Key, true);
                        }
                        else
                        {
                            resultDic.Add(pair.Key, false);
                        }
                        break;
                }
            }
            // The returned object has the same four-key shape as every other check here, so
            // callers can handle all results uniformly.
            cellTextDirection.Add("property", "CellTextDirection");     //属性名
            cellTextDirection.Add("user", userDic);
            cellTextDirection.Add("reference", refDic);
            cellTextDirection.Add("result", resultDic);

            return cellTextDirection;
        }
    }
}
