/*
 * Compares spreadsheet properties between a user workbook and a reference workbook, or between two
 * regions of one workbook, and reports a pass or fail for each property. Every public method calls
 * the matching GetPrs reader once per side with identical arguments and receives a flat JObject
 * whose keys name the inspected properties. It then walks the keys of the reference-side object
 * and writes true or false under the same key into a verdict object, using the comparison chosen
 * by the CheckMode. The returned JObject carries four entries: a property label, the user values,
 * the reference values and that per-key verdict map.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// 检查图表题名称是否相同
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="sheetName">子表名称</param>
        /// <param name="mode">模式
        /// Equal 必须相同</param>
        /// <param name="isName">是否检查名称</param>
        /// <param name="isProperties">是否检查 标题属性设置</param>
        /// <returns></returns>
        public static JObject CheckChartTableName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal, bool isName = true, bool isProperties = true)
        {
            // Verdicts are built only from keys the reference side produced. A key that appears
            // only in the user object never reaches the verdict map and affects nothing.
            JObject result = new JObject();
 
            
            // Both reads get the same sheet name and flags, so any difference between the two
            // objects comes from the documents rather than from the arguments. isName and
            // isProperties are forwarded unchanged, and both documents are passed on by reference
            // as this method received them.
            JObject user = GetPrs.GetChartTableName(ref user_doc, sheetName, isName, isProperties);
            JObject reference = GetPrs.GetChartTableName(ref ref_doc, sheetName, isName, isProperties);

            // prs_check maps each reference key to a bool in the reference object's key order. Add
            // cannot meet a duplicate key here, because the enumerated JObject holds each key only
            // once.
            JObject prs_check = new JObject();
            // Only Equal is handled. Any other mode skips the loop and leaves prs_check empty, so
            // the caller gets an empty verdict map rather than an exception.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> keyValue in reference)
                    {
                        // Values are compared by their text form, so JSON types are not
                        // distinguished: an integer 3 on one side and the string "3" on the other
                        // both print as "3" and pass, while "Sales" against "Sales " fails on the
                        // trailing space. A key missing from the user object reads as null and
                        // fails.
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
            }

            // The label names this check inside the returned object. The user and reference
            // objects are returned exactly as the readers produced them, so a caller can show what
            // was compared next to the verdicts.
            result.Add("property", "ChartTableName");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", prs_check);
            return result;
        }
        /// <summary>
        /// 检查图表题的超链接设置是否相同
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="sheetName">子表名称</param>
        /// <param name="mode">模式
        /// Equal 必须相同</param>
        /// <param name="isHyperlinkOnClick">超链接类型是否为ClickHL</param>
        /// <returns></returns>
        public static JObject CheckChartTableHink(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal, bool isHyperlinkOnClick = false,string runText=null)
        {
            JObject result = new JObject();
            // isHyperlinkOnClick and runText are forwarded to both reads unchanged, and runText
            // defaults to null. Because the same values reach both sides, neither document is
            // queried differently from the other.
            JObject user = GetPrs.GetChartTableHink(ref user_doc, sheetName, isHyperlinkOnClick,runText);
            JObject reference = GetPrs.GetChartTableHink(ref ref_doc, sheetName, isHyperlinkOnClick, runText);


            JObject prs_check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    // Uses the same exact text comparison as the chart title check: each reference
                    // key passes only when the user object has that key with an identical string
                    // form.
                    foreach (KeyValuePair<string, JToken> keyValue in reference)
                    {
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
            }
            result.Add("property", "CheckChartTableHink");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", prs_check);
            return result;
        }
        /// <summary>
        /// Works like CheckChartTableHink but reads through GetPrs.GetChartTableHinks and takes no
        /// runText argument. The verdicts again cover only the reference-side keys, and only Equal
        /// mode produces any.
        /// </summary>
        public static JObject CheckChartTableHinks(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal, bool isHyperlinkOnClick = false)
        {
            JObject result = new JObject();
            // Both documents are read with the same sheet name and hyperlink flag, so the two
            // objects differ only by what the files contain.
            JObject user = GetPrs.GetChartTableHinks(ref user_doc, sheetName, isHyperlinkOnClick);
            JObject reference = GetPrs.GetChartTableHinks(ref ref_doc, sheetName, isHyperlinkOnClick);


            JObject prs_check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> keyValue in reference)
                    {
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
            }
            result.Add("property", "CheckChartTableHink");
            result.Add("user", user);
            result.Add("reference", reference);
            result.Add("result", prs_check);
            return result;
        }


        /// <summary>
        /// 检查表格样式名
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="sheetName">子表名称</param>
        /// <param name="reference">用户修改的区域范围</param>
        /// <param name="mode">模式
        /// Equal 只读样式和被修改样式必须相同
        /// NotEqual 只读样式和被修改样式必须不同
        /// Has 被修改样式必须有设置样式
        /// Between 被修改样式必须是中号样式
        /// IsBigThanOrigin 被修改样式必须是中号样式或浅色15至21样式
        /// </param>
        /// <returns></returns>
        public static JObject CheckTableStyleName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Has)
        {
            JObject result = new JObject();
            // reference is a cell range string handed to the reader for both documents, so the
            // user's table style is looked up in the same range on the same sheet as the reference
            // style.
            JObject user = GetPrs.GetTableStyleName(ref user_doc, sheetName, reference);
            JObject orginal = GetPrs.GetTableStyleName(ref ref_doc, sheetName, reference);

            JObject prs_check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> keyValue in orginal)
                    {
                        // Unlike the plain Equal checks, a user value of "none" fails even when
                        // the reference also reads "none", so two unstyled ranges do not count as
                        // a match. "TableStyleMedium2" on both sides passes.
                        if (user[keyValue.Key] != null && (!user[keyValue.Key].ToString().Equals("none")) && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> keyValue in orginal)
                    {
                        // NotEqual passes when the user has a style other than "none" whose name
                        // differs from the reference text. For example, a reference of
                        // "TableStyleLight9" passes against a user value of "TableStyleMedium2"
                        // and fails against "none".
                        if (user[keyValue.Key] != null && (!user[keyValue.Key].ToString().Equals("none")) && user[keyValue.Key].ToString() != keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
                case CheckMode.Has:
                    foreach (KeyValuePair<string, JToken> keyValue in orginal)
                    {
                        // Has looks only at the user value; the reference value supplies nothing
                        // but the key. Any style name other than "none" passes, whatever the
                        // reference holds.
                        if (!user[keyValue.Key].ToString().Equals("none"))
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
                case CheckMode.Between:
                    foreach (KeyValuePair<string, JToken> keyValue in orginal)
                    {
                        // Between is a substring test on the user value: "TableStyleMedium7"
                        // passes, while "TableStyleLight9" and "TableStyleDark3" fail. The
                        // reference value is used only for its key.
                        if (user[keyValue.Key].ToString().Contains("Medium"))
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
             
                case CheckMode.IsBigThanOrigin:
                    foreach (KeyValuePair<string, JToken> keyValue in orginal)
                    {
                        // Accepts any Medium style plus the seven light styles numbered 15 through
                        // 21: "TableStyleLight18" passes, while "TableStyleLight14" and
                        // "TableStyleDark1" fail. The test is Contains rather than equality, so
                        // any user value that embeds one of these names also passes.
                        if (user[keyValue.Key].ToString().Contains("Medium")
                            || user[keyValue.Key].ToString().Contains("TableStyleLight15")
                            || user[keyValue.Key].ToString().Contains("TableStyleLight16")
                            || user[keyValue.Key].ToString().Contains("TableStyleLight17")
                            || user[keyValue.Key].ToString().Contains("TableStyleLight18")
                             || user[keyValue.Key].ToString().Contains("TableStyleLight19")
                              || user[keyValue.Key].ToString().Contains("TableStyleLight20")
                               || user[keyValue.Key].ToString().Contains("TableStyleLight21")
                            )
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
                 
            }
            // The reference-side object goes under "reference" even though its variable is named
            // orginal. This keeps the same four-entry shape as the other checks.
            result.Add("property", "TableStyleName");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }
        /// <summary>
        /// 检查表格中是否有对行内容的隔行填充肤色
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="sheetName">子表名称</param>
        /// <param name="reference">检查的表格区域</param>
        /// <param name="mode">
        /// Equal 区域内必须有对行内容的隔行填充肤色</param>
        /// <returns></returns>
        public static JObject CheckTableRowStripes(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // The row-stripe reads use the same sheet and range on both sides. Each reference key
            // passes only when the user value prints identically, so whatever stripe state the
            // reference records for that range, the user must record the same.
            JObject user = GetPrs.GetTableRowStripes(ref user_doc, sheetName, reference);
            JObject orginal = GetPrs.GetTableRowStripes(ref ref_doc, sheetName, reference);

            JObject prs_check = new JObject();
            // Only Equal yields verdicts here; any other mode returns an empty verdict map.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> keyValue in orginal)
                    {
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;

            }
            result.Add("property", "TableRowStripes");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }
        /// <summary>
        /// 检查表格样式名
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="sheetName1">指定表格的子表名称</param>
        /// <param name="sheetName2">与之对比的表格的子表名称</param>
        /// <param name="reference1">用户修改的指定表格区域范围</param>
        /// <param name="reference2">用户修改的与之对比的表格区域范围</param>
        /// <param name="mode">模式
        /// Equal 指定表格的样式名必须与对比表格相同
        /// NotEqual 指定表格的样式名必须与对比表格不相同
        /// </param>
        /// <returns></returns>
        public static JObject CheckTableStyleName(ref SpreadsheetDocument user_doc, string sheetName1, string sheetName2, string reference1, string reference2, CheckMode mode = CheckMode.NotEqual)
        {
            JObject result = new JObject();
            // Both objects come from user_doc: the specified range on sheetName1 and the contrast
            // range on sheetName2. This overload therefore compares two tables inside one workbook
            // instead of comparing against a reference file.
            JObject specified = GetPrs.GetTableStyleName(ref user_doc, sheetName1, reference1);
            JObject contrast = GetPrs.GetTableStyleName(ref user_doc, sheetName2, reference2);

            JObject prs_check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> keyValue in contrast)
                    {
                        // Equal requires the specified table to carry a real style name that
                        // matches the contrast table's text. If both read "none" the check fails,
                        // so two unstyled tables never count as matching. Iteration runs over the
                        // contrast table's keys.
                        if ((!specified[keyValue.Key].ToString().Equals("none")) && specified[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> keyValue in contrast)
                    {
                        // NotEqual requires both tables to be styled and their names to differ.
                        // "TableStyleMedium2" against "TableStyleLight1" passes, but the check
                        // fails if either side is "none", even though the texts then differ.
                        if (specified[keyValue.Key] != null && specified[keyValue.Key].ToString() != keyValue.Value.ToString() && (!specified[keyValue.Key].ToString().Equals("none")) && (!keyValue.Value.ToString().Equals("none")))
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
            }
            // The specified table's values go under "user" and the contrast table's under
            // "reference". Callers reading this result therefore see the same entry names as in
            // the two-document checks.
            result.Add("property", "TableStyleName");
            result.Add("user", specified);
            result.Add("reference", contrast);
            result.Add("result", prs_check);
            return result;
        }
        /// <summary>
        /// 检查表中是否有筛选按钮
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="sheetName">子表名称</param>
        /// <param name="reference">用户检查区域</param>
        /// <param name="mode">模式
        /// Equal 表中必须有筛选按钮</param>
        /// <returns></returns>
        public static JObject CheckTableAutoFilter(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // The filter-button state is read for the same range in both documents. Under Equal,
            // each reference key passes only on identical text.
            JObject user = GetPrs.GetTableAutoFilter(ref user_doc, sheetName, reference);
            JObject orginal = GetPrs.GetTableAutoFilter(ref ref_doc, sheetName, reference);

            JObject prs_check = new JObject();


            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                // Here the mode switch sits inside the loop. With an unhandled mode the loop still
                // runs but adds nothing, so prs_check stays empty, the same outcome as when the
                // switch wraps the loop.
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                      
                }
            }
            result.Add("property", "TableAutoFilter");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }

        /// <summary>
        /// 检查表格设置
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="sheetName">子表名称</param>
        /// <param name="reference">用户检查区域</param>
        /// <param name="mode">模式
        /// Equal 表中必须有筛选按钮</param>
        /// <returns></returns>
        public static JObject CheckSheetAutoFilter(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal,bool isCustomFilter=false,int colId=-1)
        {
            JObject result = new JObject();
            // isCustomFilter and colId reach both reads unchanged, and colId defaults to -1. Both
            // sides receive the same values, so the arguments never cause differences between the
            // two objects.
            JObject user = GetPrs.GetSheetAutoFilter(ref user_doc, sheetName, reference, isCustomFilter, colId);
            JObject orginal = GetPrs.GetSheetAutoFilter(ref ref_doc, sheetName, reference, isCustomFilter, colId);

            JObject prs_check = new JObject();


            // Each reference key is judged on its own: one mismatching key marks only that key
            // false and leaves the others unaffected.
            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;

                }
            }
            result.Add("property", "SheetAutoFilter");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }

        /// <summary>
        /// Compares filter settings for a list of column ids between the two documents, passing the
        /// same list instance to both reads. Unlike CheckSheetAutoFilter, mode is the last
        /// parameter here and comes after isCustomFilter, which matters when arguments are passed
        /// by position.
        /// </summary>
        public static JObject CheckSheetFilter(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, List<int> colIds, bool isCustomFilter = false, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            JObject user = GetPrs.GetSheetFilters(ref user_doc, sheetName, isCustomFilter, colIds);
            JObject orginal = GetPrs.GetSheetFilters(ref ref_doc, sheetName, isCustomFilter, colIds);
          

            JObject prs_check = new JObject();


            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;

                }
            }
            result.Add("property", "SheetAutoFilter");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }
        /// <summary>
        /// Compares one sheet's hidden-column information between the documents. Equal passes each
        /// reference key whose user text matches. NotEqual passes only when the user has the key
        /// and its text differs, so a key missing on the user side fails under both modes.
        /// </summary>
        public static JObject CheckHiddenColumns(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user = GetPrs.GetHiddenColumns(ref user_doc, sheetName);
            JObject orginal = GetPrs.GetHiddenColumns(ref ref_doc, sheetName);

            JObject prs_check = new JObject();
           

            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        // NotEqual inverts only the text comparison. Because a missing user key
                        // still fails, NotEqual is not simply the negation of Equal.
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() != keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                }
            }
            result.Add("property", "HiddenColumns");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }

        /// <summary>
        /// rowId and rowID are both forwarded unchanged to each read, and rowID defaults to -1.
        /// Since mode comes after them, a caller who wants NotEqual must supply rowID or use a
        /// named argument.
        /// </summary>
        public static JObject CheckHiddenRow(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int rowId, int rowID = -1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user = GetPrs.GetHiddenRow(ref user_doc, sheetName, rowId, rowID);
            JObject orginal = GetPrs.GetHiddenRow(ref ref_doc, sheetName, rowId, rowID);

            JObject prs_check = new JObject();


            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        // If the reference holds false and the user holds true, the texts "False"
                        // and "True" differ and this passes. Identical texts fail, and so does a
                        // key missing on the user side.
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() != keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                }
            }
            result.Add("property", "HiddenRow");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }
        // type 0 row ,1 col
        public static JObject CheckHiddenRowOrCol(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int type, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            // type is forwarded as given to both reads; this method does not check its value. Only
            // Equal produces verdicts.
            JObject user = GetPrs.GetHiddenRowOrCol(ref user_doc, sheetName, type);
            JObject orginal = GetPrs.GetHiddenRowOrCol(ref ref_doc, sheetName, type);

            JObject prs_check = new JObject();


            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                       
                }
            }
            result.Add("property", "HiddenRowOrCol");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }
          /// <summary>
        /// 检查是否设置行/列迷你图
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="sheetName">子表名称</param>
        /// <param name="sqref">图表所在区域</param>
        /// <param name="mode">模式
        /// Equal 图表所在区域必须相同</param>
        /// <returns></returns>
        public static JObject CheckSparklineProperties(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string sqref, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // sqref is forwarded identically to both reads, so both documents are queried for the
            // same sparkline location.
            JObject user = GetPrs.GetSparklineProperties(ref user_doc, sheetName, sqref);
            JObject orginal = GetPrs.GetSparklineProperties(ref ref_doc, sheetName, sqref);

            JObject prs_check = new JObject();
           
            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                    case CheckMode.NotEqual:
                        // As in the hidden-column check, a user object lacking the key fails here
                        // too. A key can therefore fail under both Equal and NotEqual.
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() != keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                }
            }
            result.Add("property", "SparklineProperties");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }

        /// <summary>
        /// Compares merge information for one range on one sheet. Only Equal is supported, and any
        /// other mode returns an empty verdict map.
        /// </summary>
        public static JObject CheckCellMerged(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string reference, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();


            JObject user = GetPrs.GetCellMerged(ref user_doc, sheetName, reference);
            JObject orginal = GetPrs.GetCellMerged(ref ref_doc, sheetName, reference);

            JObject prs_check = new JObject();


            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                switch (mode)
                {
                    case CheckMode.Equal:
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                        break;
                      
                }
            }
            result.Add("property", "CellMerged");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }

        /// <summary>
        /// Takes no sheet or range, because GetSheetCounts receives only the document. The per-key
        /// texts are then compared under Equal or NotEqual.
        /// </summary>
        public static JObject CheckSheetCounts(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();

            JObject user = GetPrs.GetSheetCounts(ref user_doc);
            JObject orginal = GetPrs.GetSheetCounts(ref ref_doc);

            JObject prs_check = new JObject();
          
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (KeyValuePair<string, JToken> keyValue in orginal)
                    {
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (KeyValuePair<string, JToken> keyValue in orginal)
                    {
                        // If the reference reports 3 and the user 4, the texts "3" and "4" differ,
                        // so NotEqual passes where Equal would fail.
                        if (user[keyValue.Key] != null && user[keyValue.Key].ToString() != keyValue.Value.ToString())
                        {
                            prs_check.Add(keyValue.Key, true);
                        }
                        else
                        {
                            prs_check.Add(keyValue.Key, false);
                        }
                    }
                    break;
            }
            result.Add("property", "SheetCounts");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }

        /// <summary>
        /// Has no mode parameter and always uses the exact text comparison. The same sheet name is
        /// looked up in both documents.
        /// </summary>
        public static JObject CheckSheetExist(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName)
        {
            JObject result = new JObject();

            JObject user = GetPrs.GetSheetExist(ref user_doc, sheetName);
            JObject orginal = GetPrs.GetSheetExist(ref ref_doc, sheetName);

            JObject prs_check = new JObject();

            // Without a switch, every reference key is judged by equality of its text, and a key
            // missing on the user side fails.
            foreach (KeyValuePair<string, JToken> keyValue in orginal)
            {
                if (user[keyValue.Key] != null && user[keyValue.Key].ToString() == keyValue.Value.ToString())
                {
                    prs_check.Add(keyValue.Key, true);
                }
                else
                {
                    prs_check.Add(keyValue.Key, false);
                }
            }



            // Returns the same four-entry shape as the other checks, labelled SheetExist.
            result.Add("property", "SheetExist");
            result.Add("user", user);
            result.Add("reference", orginal);
            result.Add("result", prs_check);
            return result;
        }
    }

}
