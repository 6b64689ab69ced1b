/*
 * Compares one property group at a time between a learner's workbook and a reference workbook:
 * sheet names, pivot table source, fields, names, display mode, style, location and field
 * grouping, plus chart data labels and the pivot chart anchor. Each Check method calls the
 * matching GetPrs getter on both documents with identical arguments. It then walks the reference
 * JObject's properties and records one boolean per key in a check object. It returns a JObject
 * holding a property label, both raw readings and that check object. The reference side alone
 * decides which keys get judged.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;//Nuget中下载对应Excel版本号
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;

namespace Excel
{
    public partial class CheckPrs
    {
        /// <summary>
        /// SheetName检查 —— 与参考答案比较 mode：Equal
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案xlsx文档</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="mode">比较模式：唯一选项为模式Equal</param>
        /// <returns>returnJSON ==="property": "SheetName", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckSheetName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, CheckMode mode = CheckMode.Equal)
        {
            // The result is filled in a fixed order (property, user, reference, result), so
            // consumers see the same layout from every Check method in this class.
            JObject result = new JObject();
            // Both documents are read with the same sheetName, so any key produced for one side
            // can be looked up on the other.
            JObject userSheet = GetPrs.GetSheetName(ref user_doc, sheetName);
            JObject refSheet = GetPrs.GetSheetName(ref ref_doc, sheetName);
            JObject check = new JObject();
            // Only Equal is handled. Any other CheckMode leaves check empty, but the user and
            // reference readings are still returned.
            if (mode == CheckMode.Equal)//模式1：检查用户输入与参考答案是否一致
            {
                // Keys come from the reference only. Example: reference {"a":"x","b":"y"} and user
                // {"a":"x","c":"z"} give check {"a":true,"b":false}. The user-only key "c" is
                // never judged.
                foreach (var pair in refSheet)
                {
                    // The null test runs first, so a key missing on the user side yields false
                    // instead of dereferencing null. The comparison is exact, case-sensitive text
                    // via ToString, so nested objects must match in their rendered JSON text.
                    if (userSheet[pair.Key] != null && userSheet[pair.Key].ToString() == pair.Value.ToString())
                        check.Add(pair.Key, true);
                    else
                        check.Add(pair.Key, false);
                }
            }
            // A fixed label lets a caller tell which check produced this object. Both overloads
            // use the same label, so the output does not show which overload ran.
            result.Add("property", "SheetName");
            result.Add("user", userSheet);
            result.Add("reference", refSheet);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// SheetName检查 —— 与参考答案比较 mode：Equal
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案xlsx文档</param>
        /// <param name="mode">比较模式：唯一选项为模式Equal</param>
        /// <returns>returnJSON ==="property": "SheetName", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckSheetName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, int beginNum, int endNum, CheckMode mode = CheckMode.Equal)
        {
            // Same comparison as the name-based overload. The only difference is that sheets are
            // selected through beginNum and endNum.
            JObject result = new JObject();
            // beginNum and endNum are forwarded unchanged to both getters. How the range is
            // interpreted, and its bounds, is decided inside GetPrs.GetSheetName.
            JObject userSheet = GetPrs.GetSheetName(ref user_doc, beginNum, endNum);
            JObject refSheet = GetPrs.GetSheetName(ref ref_doc, beginNum, endNum);
            JObject check = new JObject();
            // As in the other overload, modes other than Equal produce an empty check object.
            if (mode == CheckMode.Equal)//模式1：检查用户输入与参考答案是否一致
            {
                // The reference key set drives the loop. Keys the user reading has in excess are
                // reported under "user" but never scored.
                foreach (var pair in refSheet)//遍历JObject对象的属性
                {
                    if (userSheet[pair.Key] != null && userSheet[pair.Key].ToString() == pair.Value.ToString())
                        check.Add(pair.Key, true);
                    else
                        check.Add(pair.Key, false);
                }
            }
            result.Add("property", "SheetName");
            result.Add("user", userSheet);
            result.Add("reference", refSheet);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 访问XL的PivotTable数据源 用作检查 —— 与参考答案比较 mode: Equal / NotEqual；if no reference case, default to NotEqual
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案xlsx文档</param>
        /// <param name="sheetName">表名称</param>
        /// <param name="startCell">数据起始单元格</param>
        /// <param name="mode">比较模式：模式Equal / NotEqual</param>
        /// <returns>returnJSON ==="property": "PivotTableDataSource", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableDataSource(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string startCell = "", CheckMode mode = CheckMode.Equal)
        {
            // startCell defaults to an empty string, and that value is passed as-is to both
            // getters.
            JObject result = new JObject();
            JObject userPivotTable = GetPrs.GetPivotTableDataSource(ref user_doc, sheetName, startCell);
            // Both readings use the same sheetName and startCell, so their keys are expected to
            // correspond one to one.
            JObject refPivotTable = GetPrs.GetPivotTableDataSource(ref ref_doc, sheetName, startCell);
            JObject check = new JObject();
            // Only Equal and NotEqual are handled here. Any other mode, such as Has, falls through
            // and leaves check empty.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // Exact text match. Example: reference "Sheet1!$A$1:$C$10" against user
                        // "Sheet1!$A$1:$D$10" gives false.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() == pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                // NotEqual is for tasks where the user must change a value away from the
                // reference, such as extending a data source.
                case CheckMode.NotEqual:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // A key missing on the user side is false, not "different". Example:
                        // reference "A1:C10" and user "A1:D10" give true, while an absent user key
                        // gives false.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() != pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            result.Add("property", "PivotTableDataSource");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 访问PivotTable PageField 用作检查 —— 与参考答案比较 mode：Equal / NotEqual
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="pivotOrder">数据透视表序号 默认为1 表示第一个数据透视表</param>
        /// <param name="pageFieldOrder">页字段序号 pageField元素在worksheet part中的排列顺序 默认为1 表示第一个页字段 字段名 Country指的便是此 此页字段对应的cacheField为cacheField[0]</param>
        /// <param name="mode">比较模式：模式Equal / NotEqual</param>
        /// <returns>returnJSON ==="property": "PivotTablePageField", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTablePageField(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int pivotOrder = 1, int pageFieldOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // pivotOrder and pageFieldOrder are one-based positions per the parameter docs. They
            // are passed unchanged so both sides read the same pivot table and page field.
            JObject userPivotTable = GetPrs.GetPivotTablePageField(ref user_doc, sheetName, pivotOrder, pageFieldOrder);
            JObject refPivotTable = GetPrs.GetPivotTablePageField(ref ref_doc, sheetName, pivotOrder, pageFieldOrder);
            JObject check = new JObject();
            // The page, row and column field checks differ from the other checks only in how they
            // normalise text before comparing.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // Replace removes every ordinary space (U+0020) on both sides, but not
                        // tabs or other whitespace. Example: "Sum of Sales" and "Sumof Sales" both
                        // become "SumofSales" and match.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString().Replace(" ", "") == pair.Value.ToString().Replace(" ", ""))
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // Because spaces are stripped first, values that differ only in spacing
                        // count as equal here and so score false.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString().Replace(" ", "") != pair.Value.ToString().Replace(" ", ""))
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            result.Add("property", "PivotTablePageField");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 访问PivotTable RowField 用作检查 —— 与参考答案比较 mode：Equal / NotEqual
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="pivotOrder">数据透视表序号 默认为1 表示第一个数据透视表</param>
        /// <param name="rowFieldOrder">行字段序号 rowField元素在worksheet part中的排列顺序 默认为1 表示第一个行字段 字段名 Country指的便是此 此行字段对应的cacheField为cacheField[0]</param>
        /// <param name="mode">比较模式：模式Equal / NotEqual</param>
        /// <returns>returnJSON ==="property": "PivotTableRowField", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableRowField(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int pivotOrder = 1, int rowFieldOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // Same shape as the page field check, with rowFieldOrder selecting which row field
            // element is read on each side.
            JObject userPivotTable = GetPrs.GetPivotTableRowField(ref user_doc, sheetName, pivotOrder, rowFieldOrder);
            JObject refPivotTable = GetPrs.GetPivotTableRowField(ref ref_doc, sheetName, pivotOrder, rowFieldOrder);
            JObject check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // The same space stripping as for page fields applies. Example: "Country "
                        // and "Country" both reduce to "Country" and match.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString().Replace(" ", "") == pair.Value.ToString().Replace(" ", ""))
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // A missing user key or a match after stripping spaces both give false.
                        // Only a real textual difference gives true.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString().Replace(" ", "") != pair.Value.ToString().Replace(" ", ""))
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            result.Add("property", "PivotTableRowField");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 访问PivotTable ColField 用作检查 —— 与参考答案比较 mode：Equal / NotEqual
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="pivotOrder">数据透视表序号 默认为1 表示第一个数据透视表</param>
        /// <param name="colFieldOrder">列字段序号 colFieldt元素在worksheet part中的排列顺序 默认为1 表示第一个列字段 字段名 Period指的便是此 此列字段对应的cacheField为cacheField[1] 这是一个文本类型的数据 此外 列字段中出现Values时 将列字段的每个项目横向排开 -2代表Values</param>
        /// <param name="mode">比较模式：模式Equal / NotEqual</param>
        /// <returns>returnJSON ==="property": "PivotTableColField", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableColField(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int pivotOrder = 1, int colFieldOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // colFieldOrder selects the column field on each side. The parameter docs note that a
            // Values column field is represented by -2 in the file.
            JObject userPivotTable = GetPrs.GetPivotTableColField(ref user_doc, sheetName, pivotOrder, colFieldOrder);
            JObject refPivotTable = GetPrs.GetPivotTableColField(ref ref_doc, sheetName, pivotOrder, colFieldOrder);
            JObject check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // Unlike the page and row checks, this uses Trim. Trim drops leading and
                        // trailing whitespace of any kind but keeps inner spaces. Example: "
                        // Period " matches "Period", while "Per iod" does not.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString().Trim() == pair.Value.ToString().Trim())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // The same Trim normalisation applies in NotEqual, so differences only at
                        // the ends of the text do not count as a change.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString().Trim() != pair.Value.ToString().Trim())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            result.Add("property", "PivotTableColField");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 访问PivotTable DataField属性：field指向的字段名称 用作检查 —— 与参考答案比较 mode：Equal / Has / NotEqual
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="pivotOrder">数据透视表序号 默认为1 表示第一个数据透视表</param>
        /// <param name="dataFieldOrder">数据字段序号 dataField元素在worksheet part中的排列顺序 默认为1 表示第一个数据字段</param>
        /// <param name="mode">比较模式：模式Equal / Has / NotEqual 为Has时 判断用户答案是否包含在参考字符串中</param>
        /// <param name="refenceStr">参考字符串 供Has模式使用</param>
        /// <returns>returnJSON ==="property": "PivotTableDataField", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableDataField(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int pivotOrder = 1, int dataFieldOrder = 1, CheckMode mode = CheckMode.Equal, string refenceStr = null)
        {
            JObject result = new JObject();
            // dataFieldOrder picks the data field on both sides. The same pivot and field
            // positions are used so that the keys align.
            JObject userPivotTable = GetPrs.GetPivotTableDataField(ref user_doc, sheetName, pivotOrder, dataFieldOrder);
            JObject refPivotTable = GetPrs.GetPivotTableDataField(ref ref_doc, sheetName, pivotOrder, dataFieldOrder);
            JObject check = new JObject();
            // This is the only pivot check with three modes. Has compares against the caller's
            // refenceStr rather than against the reference workbook's value.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // Exact text match, with no space stripping or trimming, unlike the page,
                        // row and column field checks.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() == pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                case CheckMode.NotEqual://确保增加了数据源的所有列都被添加进了数据区域
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // True only when the key exists on the user side and its text differs from
                        // the reference value.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() != pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                case CheckMode.Has://数据源新增字段的范围+总和的数据源地址
                    // In Has mode the reference JObject supplies only the key list. Its values are
                    // never compared.
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // A key absent from the user reading is false before refenceStr is
                        // consulted.
                        if (userPivotTable[pair.Key] != null)
                        {
                            // Substring test of the user value inside refenceStr. Example:
                            // refenceStr "Sum of Sales;Sum of Profit" with user "Sum of Sales"
                            // gives true. A null refenceStr gives false, and an empty user value
                            // is contained in any non-null refenceStr.
                            if (refenceStr != null && refenceStr.Contains(userPivotTable[pair.Key].ToString()))
                                check.Add(pair.Key, true);
                            else
                                check.Add(pair.Key, false);
                        }
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            // Whatever mode ran, both raw readings are returned so the caller can show what was
            // actually found.
            result.Add("property", "PivotTableDataField");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);

            return result;//返回比较结果
        }

        /// <summary>
        /// 访问PivotTable DataField属性：name属性 用作检查 —— 与参考答案比较 mode：Equal / NotEqual
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="pivotOrder">数据透视表序号 默认为1 表示第一个数据透视表</param>
        /// <param name="dataFieldOrder">数据字段序号 dataField元素在worksheet part中的排列顺序 默认为1 表示第一个数据字段</param>
        /// <param name="mode">比较模式：模式Equal / NotEqual</param>
        /// <returns>returnJSON ==="property": "PivotTableDataFieldName", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableDataFieldName(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int pivotOrder = 1, int dataFieldOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // The name attribute of the selected data field is compared here. The field it points
            // to is checked by CheckPivotTableDataField.
            JObject userPivotTable = GetPrs.GetPivotTableDataFieldName(ref user_doc, sheetName, pivotOrder, dataFieldOrder);
            JObject refPivotTable = GetPrs.GetPivotTableDataFieldName(ref ref_doc, sheetName, pivotOrder, dataFieldOrder);
            JObject check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // Data field names are compared exactly, including spaces and case.
                        // Example: "Sum of Sales" and "Sum of  Sales" give false.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() == pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // A missing name on the user side scores false in NotEqual as well, so a
                        // renamed field is needed for true.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() != pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            result.Add("property", "PivotTableDataFieldName");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);

            return result;//返回比较结果
        }

        /// <summary>
        /// 访问PivotTable DataField属性：showDataAs = xlPercentOfTotal 汇总方式 用作检查 —— 与参考答案比较 mode：Equal / NotEqual
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="pivotOrder">数据透视表序号 默认为1 表示第一个数据透视表</param>
        /// <param name="dataFieldOrder">数据字段序号 dataField元素在worksheet part中的排列顺序 默认为1 表示第一个数据字段</param>
        /// <param name="mode">比较模式：模式Equal / NotEqual</param>
        /// <returns>returnJSON ==="property": "PivotTableDataFieldShowAs", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableDataFieldShowAs(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int pivotOrder = 1, int dataFieldOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // The display mode of the selected data field is read from both documents with
            // identical pivot and field positions.
            JObject userPivotTable = GetPrs.GetPivotTableDataFieldShowAs(ref user_doc, sheetName, pivotOrder, dataFieldOrder);
            JObject refPivotTable = GetPrs.GetPivotTableDataFieldShowAs(ref ref_doc, sheetName, pivotOrder, dataFieldOrder);
            JObject check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // The display mode is compared as exact text, so any difference in the
                        // stored value counts as a mismatch.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() == pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // NotEqual is true only when the user's stored display mode differs from
                        // the reference's and is present.
                        if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() != pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            result.Add("property", "PivotTableDataFieldShowAs");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 检查数据透视表的外观 —— 与参考答案比较 mode：Equal / Has)
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="pivotOrder">数据透视表序号 默认为1 表示第一个数据透视表</param>
        /// <param name="showstyleName">是否需要具体检查使用样式名称</param>
        /// <param name="showRowStripes">是否需要检查镶边行</param>
        /// <param name="showColStripes">是否需要检查镶边列</param>
        /// <param name="mode">比较模式：模式Equal / Has Has --只输出对表格样式设置情况的描述，用于客观检查，不和参考表格对比</param>
        /// <returns>returnJSON ==="property": "PivotTableStyle", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableStyle(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int pivotOrder = 1, CheckMode mode = CheckMode.Equal, bool showstyleName = true, bool showRowStripes = false, bool showColStripes = false)
        {
            JObject result = new JObject();
            // The three show flags are forwarded identically to both getters, so both sides are
            // read with the same options.
            JObject userPivotTable = GetPrs.GetPivotTableStyle(ref user_doc, sheetName, pivotOrder, showstyleName, showRowStripes, showColStripes);
            JObject refPivotTable = GetPrs.GetPivotTableStyle(ref ref_doc, sheetName, pivotOrder, showstyleName, showRowStripes, showColStripes);
            JObject check = new JObject();
            // Equal and Has are the modes handled. NotEqual or any other mode yields an empty
            // check.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        // Each style key the reference reading contains must match the user's
                        // value as exact text.
                        if (userPivotTable[pair.Key] != null
                            &&
                            userPivotTable[pair.Key].ToString() == pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                // Has tests presence only. A user key with any value, even one different from the
                // reference, scores true, and the reference value is ignored.
                case CheckMode.Has:
                    foreach (var pair in refPivotTable)//遍历JObject对象的属性
                    {
                        if (userPivotTable[pair.Key] != null)
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            result.Add("property", "PivotTableStyle");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 检查数据透视表的定位信息 —— 与参考答案比较 mode：Equal
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="startCell">透视表所在数据透视表区域左上单元格xxx Location元素 ref属性 </param>
        /// <param name="isShowDrill">是否显示明细数据 - 相当于用户界面中的启用显示明细</param>
        /// <param name="isShowError">是否对具有错误值的单元格显示自定义错误值 - 相当于用户界面中的对于错误值，显示取消选中的复选框</param>
        /// <param name="mode">比较模式：唯一选项为模式Equal</param>
        /// <returns>returnJSON ==="property": "PivotTableLocation", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableLocation(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string startCell = "", bool isShowDrill = false, bool isShowError = false, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // isShowDrill and isShowError are passed unchanged to both getters, so both locations
            // are read with the same option set.
            JObject userPivotTable = GetPrs.GetPivotTableLocation(ref user_doc, sheetName, startCell, isShowDrill, isShowError);
            JObject refPivotTable = GetPrs.GetPivotTableLocation(ref ref_doc, sheetName, startCell, isShowDrill, isShowError);
            JObject check = new JObject();
            // Location supports only Equal. Other modes leave check empty while still returning
            // both readings.
            if (mode == CheckMode.Equal)
            {
                foreach (var pair in refPivotTable)//遍历JObject对象的属性
                {
                    // Exact text comparison per key. Example: reference "A3:D20" against user
                    // "A3:D21" gives false.
                    if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() == pair.Value.ToString())
                        check.Add(pair.Key, true);
                    else
                        check.Add(pair.Key, false);
                }
            }
            result.Add("property", "PivotTableLocation");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 获取数据透视表 分组字段信息 —— 与参考答案比较 mode：Equal)
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="cacheFieldName">字段名称 此处需要检查的是'分组区域'</param>
        /// <param name="pivotOrder">数据透视表序号 默认为1 表示第一个数据透视表</param>
        /// <param name="mode">比较模式：模式Equal--比较用户答案和参考答案之间的信息</param>
        /// <returns>returnJSON ==="property": "PivotTableFieldGroup", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotTableFieldGroupInCacheField(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, string cacheFieldName, int pivotOrder = 1, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // cacheFieldName names the cache field whose grouping is read. It is used for both
            // documents together with pivotOrder.
            JObject userPivotTable = GetPrs.GetPivotTableFieldGroupInCacheField(ref user_doc, sheetName, cacheFieldName, pivotOrder);
            JObject refPivotTable = GetPrs.GetPivotTableFieldGroupInCacheField(ref ref_doc, sheetName, cacheFieldName, pivotOrder);
            JObject check = new JObject();
            // Only Equal is handled, so any other mode returns an empty check object.
            if (mode == CheckMode.Equal)
            {
                foreach (var pair in refPivotTable)//遍历JObject对象的属性
                {
                    // Group definitions are compared by their text. Any difference in a rendered
                    // grouping value yields false for that key.
                    if (userPivotTable[pair.Key] != null && userPivotTable[pair.Key].ToString() == pair.Value.ToString())
                        check.Add(pair.Key, true);
                    else
                        check.Add(pair.Key, false);
                }
            }
            result.Add("property", "PivotTableFieldGroup");
            result.Add("user", userPivotTable);
            result.Add("reference", refPivotTable);
            result.Add("result", check);
            return result;//返回比较结果
        }

        /// <summary>
        /// 检查XL的 dLbl元素设置 数据标签 —— 与参考答案比较 mode：Equal / NotEqual；if no reference case, default to NotEqual
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="chartOrder">图表序号 第一张为1</param>
        /// <param name="dlbPos">数据标签位置在相应数据点上的位置 true -- 直接</param>
        /// <param name="showLegendKey">是否显示图例项标示</param>
        /// <param name="showValue">是否显示值</param>
        /// <param name="showCategoryName">是否显示分类名称</param>
        /// <param name="showSeriesName">是否显示系列名称</param>
        /// <param name="showPercent">是否显示百分比 对饼图 环形图有效</param>
        /// <param name="showBubbleSize">是否显示气泡图大小 对气泡图可用</param>
        /// <param name="showLeaderLines">是否显示引导线 对剥离后的饼图或者环形图有效</param>
        /// <param name="numberingFormat">是否检查数据标签的数字格式</param>
        /// <param name="Separator">是否检查数据标签的分隔符</param>
        /// <param name="mode">比较模式</param>
        /// <returns>returnJSON ==="property": "chartDataLabels", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckChartDataLabels(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, Boolean dlbPos = false, bool showLegendKey = false, bool showValue = false, Boolean showCategoryName = false, bool showSeriesName = false, Boolean showPercent = false, Boolean showBubbleSize = false, Boolean showLeaderLines = false, bool numberingFormat = false, bool Separator = false, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // All ten flags are forwarded to both getters in the same order, so the two readings
            // use the same option set. chartOrder is one-based per its parameter doc.
            JObject userChart = GetPrs.GetChartDataLabels(ref user_doc, sheetName, chartOrder, dlbPos, showLegendKey, showValue, showCategoryName, showSeriesName, showPercent, showBubbleSize, showLeaderLines, numberingFormat, Separator);
            JObject refChart = GetPrs.GetChartDataLabels(ref ref_doc, sheetName, chartOrder, dlbPos, showLegendKey, showValue, showCategoryName, showSeriesName, showPercent, showBubbleSize, showLeaderLines, numberingFormat, Separator);
            JObject check = new JObject();
            // Equal and NotEqual are handled. Other modes return an empty check.
            switch (mode)
            {
                case CheckMode.Equal:
                    foreach (var pair in refChart)//遍历JObject对象的属性
                    {
                        // Exact text match per data label key, with no whitespace normalisation.
                        if (userChart[pair.Key] != null && userChart[pair.Key].ToString() == pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
                case CheckMode.NotEqual:
                    foreach (var pair in refChart)//遍历JObject对象的属性
                    {
                        // True only when the key exists for the user and its text differs from the
                        // reference.
                        if (userChart[pair.Key] != null && userChart[pair.Key].ToString() != pair.Value.ToString())
                            check.Add(pair.Key, true);
                        else
                            check.Add(pair.Key, false);
                    }
                    break;
            }
            // This label starts in lower case, unlike the pivot table labels, so consumers must
            // match it exactly.
            result.Add("property", "chartDataLabels");
            result.Add("user", userChart);
            result.Add("reference", refChart);
            result.Add("result", check);
            return result;//返回比较结果
        }
        /// <summary>
        /// 检查XL的 扩展图表 数据透视图的偏移位置指示器 从扩展列表中确定用户是否通过“链接到源数据”更为恰当的方式生成透视图 若是则返回false 若用户采用引用数据透视报表方式 则对尾部信息的读取将异常 -- 统一返回true mode：Equal / IsBigThanOrigin
        /// </summary>
        /// <param name="user_doc">用户答案xlsx文档</param>
        /// <param name="ref_doc">参考答案</param>
        /// <param name="sheetName">要比较的sheet名称</param>
        /// <param name="chartOrder">图表序号 第一张为1</param>
        /// <param name="originRow">起始行索引值 从0开始</param>
        /// <param name="mode">比较模式</param>
        /// <returns>returnJSON ==="property": "pivotChartFromMarker", "user": {property: value}, "reference": {property: value}, "result": {property: boolValue}</returns>
        public static JObject CheckPivotChartFromMarker(ref SpreadsheetDocument user_doc, ref SpreadsheetDocument ref_doc, string sheetName, int chartOrder = 1, int originRow = 0, CheckMode mode = CheckMode.Equal)
        {
            JObject result = new JObject();
            // originRow is not passed to the getter. It is used only by the IsBigThanOrigin branch
            // below.
            JObject userChart = GetPrs.GetPivotChartFromMarker(ref user_doc, sheetName, chartOrder);
            JObject refChart = GetPrs.GetPivotChartFromMarker(ref ref_doc, sheetName, chartOrder);
            JObject check = new JObject();
            switch (mode)
            {
                case CheckMode.Equal:
                    {
                        foreach (var pair in refChart)//遍历JObject对象的属性
                        {
                            // In Equal mode the anchor values must match the reference's as exact
                            // text.
                            if (userChart[pair.Key] != null && userChart[pair.Key].ToString() == pair.Value.ToString())
                                check.Add(pair.Key, true);
                            else
                                check.Add(pair.Key, false);
                        }
                    }
                    break;
                // IsBigThanOrigin judges only the user's value against originRow. The reference
                // reading supplies just the key list.
                case CheckMode.IsBigThanOrigin:
                    {
                        foreach (var pair in refChart)//遍历JObject对象的属性
                        {
                            // int.Parse runs only after the null check. Non-integer text throws a
                            // FormatException that leaves this method. The test is strictly
                            // greater: with originRow 0, a user value of 0 gives false and 3 gives
                            // true.
                            if (userChart[pair.Key] != null && int.Parse(userChart[pair.Key].ToString()) > originRow)
                                check.Add(pair.Key, true);
                            else
                                check.Add(pair.Key, false);
                        }
                    }
                    break;
            }
            // Like the chart data label check, this label is lower case and distinct from every
            // pivot table label.
            result.Add("property", "pivotChartFromMarker");
            result.Add("user", userChart);
            result.Add("reference", refChart);
            result.Add("result", check);
            return result;//返回比较结果
        }
    }
}
