/*
 * Compares one property of an Excel workbook under test against the same property of a reference
 * workbook, with one public static method per property: sparkline groups, page and print setup,
 * sheet tab order, cell text and formulas, sort state, pivot table data fields, chart legends,
 * slicers and pivot chart category axes. Most methods read the property from both documents
 * through the matching GetPrs method with identical arguments, so both JObjects share a key
 * layout. They then walk the reference object's keys and record one boolean per key. Most replies
 * carry a property label, the user values, the reference values and that result map.
 * CheckCellFormulaMatch and CheckSheetComparePosition read only the user document and judge it
 * against caller-supplied formulas or against a second sheet of the same workbook.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
namespace Excel
{
    /// <summary>
    /// 此类提供方法用于检查Excel文档属性
    /// </summary>
    public partial class CheckPrs
    {
       /// <summary>
       /// 比较Sparkline高低点方法
       /// </summary>
       /// <param name="user_doc">待测文档</param>
       /// <param name="ref_doc">比较文档</param>
       /// <param name="sheetName">对象工作表</param>
       /// <param name="mode">检查模式</param>
       /// <returns></returns>
        public static JObject CheckSparklineGroupHighOrLow(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            // rtn is the reply returned to the caller, and result collects the per-key verdicts
            // that go into it.
            JObject rtn = new JObject();

            // Both reads use the same sheetName, so the check expects the sheet to carry the same
            // name in both workbooks.
            JObject userPr = GetPrs.GetSparklineGroupHighOrLow(ref user_doc, sheetName);
            JObject refPr = GetPrs.GetSparklineGroupHighOrLow(ref ref_doc, sheetName);

            JObject result = new JObject();

            // Any mode other than Equal leaves result empty, so the caller still gets both value
            // sets but no verdict.
            if (mode == CheckMode.Equal)
            {
                // Only keys found in the reference object drive the loop. A key present only in
                // the user object is never judged, and each reference key yields exactly one
                // boolean.
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    // Values are compared by their ToString text with ordinal, case-sensitive
                    // string equality. A scalar compares by its plain value text and a nested
                    // object or array by its formatted JSON. A key absent from the user object
                    // gives false instead of an exception.
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // The label tells a consumer which check produced this record. The user and reference
            // objects are attached whole so both sides can be shown next to the verdict.
            rtn.Add("property", "SparklineGroupHighOrLow");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }


        /// <summary>
        ///  比较和检查Sparkline属性方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckSparklineGroupProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // Same read-both-then-compare flow as the high/low check, only the GetPrs reader
            // differs.
            JObject userPr = GetPrs.GetSparklineGroupProperties(ref user_doc, sheetName);
            JObject refPr = GetPrs.GetSparklineGroupProperties(ref ref_doc, sheetName);

            JObject result = new JObject();

            // As in the other Equal-only checks, any other mode returns an empty result map.
            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // Labels are plain literals with their own casing (this one starts lowercase, the
            // high/low one does not), so a consumer matching on the label must use the exact text.
            rtn.Add("property", "sparklineGroupProperties");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }



        /// <summary>
        /// 比较和检查工作表是否设置了页面匹配方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        /// <param name="isScale">是否调整输出比例</param>
        public static JObject CheckSheetSizeAdjust(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, bool isScale=false,CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // isScale goes unchanged to both reads, so user and reference are measured the same
            // way. It sits before mode in the parameter list, so positional callers must supply it
            // first.
            JObject userPr = GetPrs.GetSheetSizeAdjust(ref user_doc, sheetName, isScale);
            JObject refPr = GetPrs.GetSheetSizeAdjust(ref ref_doc, sheetName, isScale);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    // A reference key whose user counterpart is missing is recorded as false
                    // rather than skipped, so the result map always has as many entries as the
                    // reference object.
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // The label is sheetFitSize, not the method name, so consumers keyed on this text must
            // use it as written.
            rtn.Add("property", "sheetFitSize");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查单元格中是否包含固定公式
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="reference">对象单元格或者区域</param>
        /// <param name="refFormulas">包含的公式</param>
        /// <returns></returns>
        public static JObject CheckCellFormulaMatch(ref SpreadsheetDocument user_doc, string sheetName, string reference ,JArray refFormulas)
        {
            JObject rtn = new JObject();

            // Only the user document is read here. The expected formulas come from refFormulas,
            // which is only read and stored, never changed.
            JObject userPr = GetPrs.GetCellFormula(ref user_doc, sheetName, reference);

            JObject result = new JObject();
            JObject referenceObj = new JObject();

            // The reference text is expanded by Common.GetCellReferences into the list of
            // addresses checked one by one, and result is keyed by those addresses rather than by
            // the original range text.
            List<string> cellReferences = Common.GetCellReferences(reference);

            foreach (string rfreference in cellReferences)
            {
                // A cell with no entry in the user object skips the formula loop and falls to the
                // else branch below.
                if (userPr[rfreference] !=null)
                {
                    // Each candidate is tried in order. Example: user SUM($A$1:A3) and candidate
                    // SUM(A1:$A3) both become SUM(A1:A3) once every dollar sign is stripped, so
                    // absolute and relative references match. Apart from that, case and spacing
                    // must agree exactly.
                    foreach (var refFormula in refFormulas)
                    {
                        //去掉“$”符号
                        if (userPr[rfreference].ToString().Replace("$","") == refFormula.ToString().Replace("$",""))
                        {
                            // The whole candidate array, not just the matching formula, is stored
                            // under the cell. break stops at the first match so the cell's keys
                            // are added only once.
                            referenceObj.Add(rfreference, refFormulas);
                            result.Add(rfreference, true);
                            break;
                        }
                    }
                    // result has no entry for this cell exactly when no candidate matched, which
                    // is how a miss is detected after the loop.
                    if (result[rfreference] == null)
                    {
                        referenceObj.Add(rfreference, refFormulas);
                        result.Add(rfreference, false);
                    }
                }
                else
                {
                    // A cell absent from the user object counts as a miss and is still recorded
                    // with the candidate list. Every expanded address therefore ends up with one
                    // verdict.
                    referenceObj.Add(rfreference, refFormulas);
                    result.Add(rfreference, false);
                }
            }
            

            // reference here holds the per-cell candidate lists built above rather than values
            // read from a second workbook.
            rtn.Add("property", "CellFormulaMatch");
            rtn.Add("user", userPr);
            rtn.Add("reference", referenceObj);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查工作表纸张大小方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckPaperSize(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // The paper size is read from both documents for the same sheet and compared key by
            // key.
            JObject userPr = GetPrs.GetPaperSize(ref user_doc, sheetName);
            JObject refPr = GetPrs.GetPaperSize(ref ref_doc, sheetName);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // Record layout matches the other checks: label, user values, reference values,
            // per-key verdicts.
            rtn.Add("property", "paperSize");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查工作表打印网格线方法和工作表打印行/列标题方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <param name="isHor">是否是行</param>
        /// <param name="isVer">是否是隐藏</param>
        /// <returns></returns>
        public static JObject CheckSheetPrintOptions(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,bool isHor=true,bool isVer=true, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // isHor and isVer go unchanged to both reads, so whatever keys GetPrs returns for that
            // flag combination are compared the same way on both sides.
            JObject userPr = GetPrs.GetSheetPrintOptions(ref user_doc, sheetName, isHor, isVer);
            JObject refPr = GetPrs.GetSheetPrintOptions(ref ref_doc, sheetName, isHor, isVer);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    // Same text comparison as elsewhere: a missing user key or differing text
                    // gives false.
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }


            rtn.Add("property", "sheetPrintOptions");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查工作表位置带特定文本方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="reference">对象单元格或者区域</param>
        /// <param name="mode">检查模式</param>
        /// <param name="flag">是否和特定文本匹配还是包含特定文本</param>
        /// <returns></returns>
        public static JObject CheckSheetPositionAndText(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal,bool flag = false)
        {
            JObject rtn = new JObject();

            // reference and flag reach both reads unchanged, so the two documents are probed at
            // the same cells in the same matching manner.
            JObject userPr = GetPrs.GetSheetPositionAndText(ref user_doc, sheetName, reference,flag);
            JObject refPr = GetPrs.GetSheetPositionAndText(ref ref_doc, sheetName, reference,flag);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // This label is shared with CheckSheetPosition, so the label alone does not tell the
            // two checks apart.
            rtn.Add("property", "sheetPosition");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查工作表位置方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckSheetPosition(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // Only the sheet name is passed, so the comparison covers whatever position keys
            // GetPrs returns for that sheet.
            JObject userPr = GetPrs.GetSheetPosition(ref user_doc, sheetName);
            JObject refPr = GetPrs.GetSheetPosition(ref ref_doc, sheetName);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // Same label as the position-and-text check above.
            rtn.Add("property", "sheetPosition");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检测两张表之间的位置方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="sheetName1">前工作表</param>
        /// <param name="sheetName2">后工作表</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckSheetComparePosition(ref SpreadsheetDocument user_doc, string sheetName1,string sheetName2, CheckMode mode = CheckMode.Smaller)
        {
            JObject rtn = new JObject();
            // Both positions are read from the same user workbook, and no reference document takes
            // part.
            JObject userPr1 = GetPrs.GetSheetPosition(ref user_doc, sheetName1);
            JObject userPr2 = GetPrs.GetSheetPosition(ref user_doc, sheetName2);

            JObject result = new JObject();

            // The default mode here is Smaller, unlike the other checks. With any other mode
            // result stays empty.
            if (mode == CheckMode.Smaller)
            {
                // True only when the hasSheet texts agree and the first sheet's sheetTabPosition
                // plus one equals the second's, that is, the first tab sits directly before the
                // second. Example: positions 2 and 3 give true, while 2 and 4 or 3 and 2 give
                // false. int.Parse throws FormatException if a position is not integer text, and a
                // missing key makes the indexer return null so ToString throws.
                if (userPr1["hasSheet"].ToString() == userPr2["hasSheet"].ToString() && (int.Parse(userPr1["sheetTabPosition"].ToString())+1)==(int.Parse(userPr2["sheetTabPosition"].ToString())) )
                    result.Add("CheckSheetComparePosition", true);
                else
                    result.Add("CheckSheetComparePosition", false);

            }

            rtn.Add("property", "sheetPosition");
            // The sheet names become reply keys in place of user and reference. Add throws
            // ArgumentException if the two names are equal or if either equals property or result,
            // because JObject keys must be unique.
            rtn.Add(sheetName1, userPr1);
            rtn.Add(sheetName2, userPr2);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查单元格或区域环绕文本方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="reference">对象单元格或者区域</param>
        /// <param name="text">对象特定文本</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckCellReferenceWithText(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, string text, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // reference and text reach both reads unchanged, so only the document differs between
            // the two value sets.
            JObject userPr = GetPrs.GetCellReferenceWithText(ref user_doc, sheetName, reference, text);
            JObject refPr = GetPrs.GetCellReferenceWithText(ref ref_doc, sheetName, reference, text);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // The caller reads the verdicts from result, one per reference key.
            rtn.Add("property", "cellReferenceWithText");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查单元格中包含文本数量方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="reference">对象单元格或者区域</param>
        /// <param name="text">对象特定文本</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckCellCountWithText(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, string text, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // The count is gathered the same way from both workbooks for the given range and text.
            JObject userPr = GetPrs.GetCellCountWithText(ref user_doc, sheetName, reference, text);
            JObject refPr = GetPrs.GetCellCountWithText(ref ref_doc, sheetName, reference, text);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    // Counts are compared as text, so they match only when their string forms are
                    // identical.
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // Reply layout is the same as the other two-document checks.
            rtn.Add("property", "cellCountWithText");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查工作表排序对象方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckSheetSortState(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // Sort state is read from both documents before any comparison.
            JObject userPr = GetPrs.GetSheetSortState(ref user_doc, sheetName);
            JObject refPr = GetPrs.GetSheetSortState(ref ref_doc, sheetName);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                // Comparison is delegated to Common.Equals, which receives result by ref and fills
                // it. The key-by-key loop used by the other checks does not run here.
                Common.Equals(userPr, refPr, ref result);
            }

            rtn.Add("property", "sheetSortState");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查单元格文本是否无空格方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckTextInCellsWithoutSpace(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string text, string sqref, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // text and sqref reach both reads in the same order, so only the documents differ.
            JObject userPr = GetPrs.GetTextInCellsWithoutSpace(ref user_doc, sheetName,text, sqref);
            JObject refPr = GetPrs.GetTextInCellsWithoutSpace(ref ref_doc, sheetName, text, sqref);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    // A reference key missing on the user side is recorded as false.
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            rtn.Add("property", "textInCellsWithoutSpace");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查数据透视表数据字段求和项方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <param name="pivotOrder">透视表序号</param>
        /// <param name="dataFieldOrder">数据字段序号</param>
        /// <returns></returns>
        public static JObject CheckPivotTableDataFieldSubTotal(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int pivotOrder = 1, int dataFieldOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // pivotOrder and dataFieldOrder both default to 1 and are passed unchanged to both
            // reads, so the same pivot table and data field are selected in each document.
            JObject userPr = GetPrs.GetPivotTableDataFieldSubTotal(ref user_doc, sheetName, pivotOrder, dataFieldOrder);
            JObject refPr = GetPrs.GetPivotTableDataFieldSubTotal(ref ref_doc, sheetName, pivotOrder, dataFieldOrder);

            JObject result = new JObject();

            // Modes other than Equal and NotEqual match no case and leave result empty.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> item in refPr)
                    {
                        // Both sides are trimmed before comparing, so leading or trailing
                        // whitespace does not decide the verdict. For example, "Sum " and "Sum"
                        // match.
                        if (userPr[item.Key] != null && userPr[item.Key].ToString().Trim() == item.Value.ToString().Trim())
                            result.Add(item.Key, true);
                        else
                            result.Add(item.Key, false);
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> item in refPr)
                    {
                        // NotEqual is true only when the user value exists and differs after
                        // trimming. A missing user key gives false in both modes, so absence never
                        // counts as a difference.
                        if (userPr[item.Key] != null && userPr[item.Key].ToString().Trim() != item.Value.ToString().Trim())
                            result.Add(item.Key, true);
                        else
                            result.Add(item.Key, false);
                    }
                    break;
            }


            rtn.Add("property", "PivotTableDataFieldSubTotal");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检查图表图例位置方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="chartOrder">图表序号</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckChartLegendPosition(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,int chartOrder, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // chartOrder picks the chart on the sheet and is the same for both reads.
            JObject userPr = GetPrs.GetChartLegendPosition(ref user_doc, sheetName,chartOrder);
            JObject refPr = GetPrs.GetChartLegendPosition(ref ref_doc, sheetName, chartOrder);

            JObject result = new JObject();

            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> item in refPr)
                    {
                        if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                            result.Add(item.Key, true);
                        else
                            result.Add(item.Key, false);
                    }
                    break;
                // Has mode ignores the reference values. It only uses the reference keys to decide
                // which user keys to inspect.
                case CheckMode.Has:
                    foreach (KeyValuePair<string, JToken> item in refPr)
                    {
                        // A user value of none or an empty string gives false, and any other text
                        // gives true, even when it differs from the reference value.
                        if (userPr[item.Key] != null && userPr[item.Key].ToString() != "none" && userPr[item.Key].ToString() != "")
                            result.Add(item.Key, true);
                        else
                            result.Add(item.Key, false);
                    }
                    break;
            }
            

            rtn.Add("property", "ChartLegendPosition");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }


        /// <summary>
        /// 比较和检查切片器属性方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="mode">检查模式</param>
        /// <param name="isCache">切片器是否关联数据透视表或者数据透视表切片器</param>
        /// <param name="isColumnCount">是否包含列数</param>
        /// <param name="SliceName">切片器名称</param>
        /// <returns></returns>
        public static JObject CheckSlicersProperty(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,string SliceName,bool isCache=false,bool isColumnCount=false, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // SliceName, isCache and isColumnCount all reach both reads unchanged, so the same
            // slicer and the same optional properties are fetched on each side.
            JObject userPr = GetPrs.GetSlicersProperty(ref user_doc, sheetName,SliceName, isCache, isColumnCount);
            JObject refPr = GetPrs.GetSlicersProperty(ref ref_doc, sheetName,SliceName, isCache, isColumnCount);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    // Only reference keys are judged, so which slicer properties are checked
                    // depends on what the reference document yields.
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            rtn.Add("property", "SlicersProperty");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }


        /// <summary>
        /// 比较和检测分类轴数据中柱形图数据和数据图表中单元格是否相匹配
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="chartOrder">图表序号</param>
        /// <param name="barChartOrder">柱形图序号</param>
        /// <param name="mode">检查模式</param>
        /// <param name="barChartSeriesOrder">图表系列序号</param>
        /// <returns></returns>
        public static JObject CheckCategoryAxisDataOfBarChartInPivotChartExtra(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName,int chartOrder,int barChartOrder,int barChartSeriesOrder, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // The three order numbers choose chart, bar chart and series, and are the same for
            // both documents.
            JObject userPr = GetPrs.GetCategoryAxisDataOfBarChartInPivotChartExtra(ref user_doc, sheetName, chartOrder, barChartOrder, barChartSeriesOrder);
            JObject refPr = GetPrs.GetCategoryAxisDataOfBarChartInPivotChartExtra(ref ref_doc, sheetName, chartOrder, barChartOrder, barChartSeriesOrder);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // The label is identical to that of CheckCategoryAxisDataOfBarChartInPivotChart, so
            // consumers cannot tell these two checks apart by label.
            rtn.Add("property", "CategoryAxisDataOfBarChartInPivotChart");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }

        /// <summary>
        /// 比较和检测分类轴标题中柱形图数据和数据图表中集系列名称是否相匹配方法
        /// </summary>
        /// <param name="user_doc">待测文档</param>
        /// <param name="ref_doc">比较文档</param>
        /// <param name="sheetName">对象工作表</param>
        /// <param name="chartOrder">图表序号</param>
        /// <param name="barChartOrder">柱形图序号</param>
        /// <param name="barChartSeriesOrder">图表系列序号</param>
        /// <param name="mode">检查模式</param>
        /// <returns></returns>
        public static JObject CheckCategoryAxisDataOfBarChartInPivotChart(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder,int barChartOrder,int barChartSeriesOrder, CheckMode mode = CheckMode.Equal)
        {
            JObject rtn = new JObject();

            // Same chart, bar chart and series indexes are used for both documents, so the two
            // value sets describe the same series position.
            JObject userPr = GetPrs.GetCategoryAxisDataOfBarChartInPivotChart(ref user_doc,sheetName, chartOrder, barChartOrder, barChartSeriesOrder);
            JObject refPr = GetPrs.GetCategoryAxisDataOfBarChartInPivotChart(ref ref_doc,sheetName, chartOrder, barChartOrder, barChartSeriesOrder);

            JObject result = new JObject();

            if (mode == CheckMode.Equal)
            {
                foreach (KeyValuePair<string, JToken> item in refPr)
                {
                    if (userPr[item.Key] != null && userPr[item.Key].ToString() == item.Value.ToString())
                        result.Add(item.Key, true);
                    else
                        result.Add(item.Key, false);
                }
            }

            // The reply is shaped like the other checks, with user values, reference values and a
            // verdict per reference key.
            rtn.Add("property", "CategoryAxisDataOfBarChartInPivotChart");
            rtn.Add("user", userPr);
            rtn.Add("reference", refPr);
            rtn.Add("result", result);

            return rtn;
        }
    }
}
