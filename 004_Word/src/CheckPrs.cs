/*
 * Compares one Word document against a reference document, property by property, and reports the
 * outcome as JSON. Each public Check method calls the same GetPrs reader once per document with
 * identical arguments. A Mode value, where the method takes one, then picks a comparison. That
 * comparison is either a Common helper that fills a result object or an inline loop over the
 * reference keys. Most methods return a JObject with the keys property, user, reference and
 * result, so the raw values travel with the verdict. The file, header/footer and caller-logic
 * checks return only property and result, and a mode that a method's switch does not list leaves
 * result empty.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static Word.Common;
using static Word.GetPrs;

namespace Word
{
    /// 获取 Word 文档中不同元素的属性集合，并通过指定的选项进行比较检查
    public class CheckPrs
    {
        public enum Mode //检查器模式
        {
            EQUAL, //等于检查器
            NOT_EQUAL,//不等于检查器
            GREATER,//大于检查器
            GREATEROREQUAL, //大于等于检查器
            SMALLER,    //小于检查器
            SMALLEROREQUAL,//小于等于检查器
            /// <summary>
            /// Checkers answer this mode in several output shapes. The Common HasValues helper
            /// fills result from the user values alone. CheckTableProperties,
            /// CheckAllTableCellProperties and a few others store a single boolean under the key
            /// result. CheckTableCellParagraphProperties stores it under has, and the range
            /// overload of CheckTableCellsParagraphProperties gives one boolean per reference key.
            /// </summary>
            HASVALUES,//是否有值
            /// <summary>
            /// Wherever this mode is handled, only the user values are passed to SelfEqual. The
            /// reference document is still read and reported, but it plays no part in the verdict.
            /// </summary>
            SELFEQUAL,//自身相等检查器
            GREATERTHANVALUE, // 大于检查器
            /// <summary>
            /// Handled only by the CheckParagraphText overload that locates a paragraph by key,
            /// which forwards its custom_str argument to CustomCompare.
            /// </summary>
            CUSTOM,//自定义

        }

        /// <summary>
        /// Word's values for style properties that a style does not set.
        /// </summary>
        static readonly Dictionary<string, string> StyleDefaults = new Dictionary<string, string> { { "jc_val", "left" } };

        /// 获取样式属性集合、参考文件的样式属性集合
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="styleName">样式名称</param>
        /// <param name="ele_list">样式属性集合</param>
        /// <param name="ignore_numbering">忽略编号</param>
        /// <param name="mode">检查模式</param>
        public static JObject CheckStyleProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string styleName, List<string> ele_list, bool ignore_numbering = true, Mode mode = Mode.EQUAL, bool useDefaultIfMissing = false)
        {
            // The style name, property list and numbering flag are the same for both reads, so any
            // difference in the output comes from the documents themselves rather than from the
            // query.
            var obj = new JObject();
            // The documents are passed by reference into GetPrs, so a reader that assigns a new
            // document to its parameter also changes the caller's variable.
            var user_prs = GetStyleProperties(ref user_doc, styleName, ele_list, ignore_numbering);
            var ref_prs = GetStyleProperties(ref ref_doc, styleName, ele_list, ignore_numbering);
            // The defaults are filled before the switch and before the values are added to the
            // output. The reported user and reference objects therefore show the filled-in value,
            // not an absent key. Only keys that appear both in ele_list and in StyleDefaults are
            // touched, which with this table means jc_val alone.
            if (useDefaultIfMissing)
            {
                // A property the style leaves out takes Word's default, so a missing alignment
                // compares equal to an explicit "left".
                foreach (var key in ele_list.Where(k => StyleDefaults.ContainsKey(k)))
                {
                    // A key is filled only where the indexer gives null, that is, where the style
                    // omits the property. An explicit value is kept as it is. So a user style with
                    // center against a reference with no alignment compares center with left and
                    // differs, while a missing user value against an explicit left now matches.
                    if (user_prs[key] == null) user_prs[key] = StyleDefaults[key];
                    if (ref_prs[key] == null) ref_prs[key] = StyleDefaults[key];
                }
            }
            var result = new JObject();
            // SMALLER, GREATER and the other modes have no case here, so for them result stays an
            // empty object.
            switch (mode)
            {
                case Mode.EQUAL:
                    // Common.Equals receives result by reference. Whatever object result refers to
                    // after the call is the one stored under the result key.
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    // Only the user values are inspected; ref_prs is still read and reported but
                    // does not affect the verdict.
                    HasValues(user_prs, ref result);
                    break;
            }
            // Both value sets are kept beside the verdict, so a caller can show which value made a
            // key fail, not only that it failed.
            obj.Add("property", "StyleProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        /// <summary>
        /// 获取样式属性集合、参考文件的样式属性集合
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="styleNames">样式名称</param>
        /// <param name="ele_list">样式属性集合</param>
        /// <param name="ignore_numbering">忽略编号</param>
        /// <param name="mode">检查模式</param>
        public static JObject CheckStylesProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, List<string> styleNames, List<string> ele_list, bool ignore_numbering = true, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            var user_prs = GetStylesProperties(ref user_doc, styleNames, ele_list, ignore_numbering);
            var ref_prs = GetStylesProperties(ref ref_doc, styleNames, ele_list, ignore_numbering);
            var result = new JObject();
            // Only EQUAL and NOT_EQUAL are compared. HASVALUES, which the single-style version
            // accepts, yields an empty result here.
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "StyleProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        /// <summary>
        /// 判断是否有对编号和样式的链接
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="styleId">样式id</param>
        /// <param name="isStart">开始值</param>
        /// <param name="isNumfmt">数据格式</param>
        /// <param name="islvlSuff">后缀</param>
        /// <param name="islvlText">级别文本</param>
        /// <param name="islvlJustification">缩进调整</param>
        /// <param name="mode">比较模式</param>
        /// <returns></returns>
        public static JObject CheckNumberingLinkToStyle(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string styleId, bool isStart = true,  //开始值
            bool isNumfmt = true, //数据格式
            bool islvlSuff = true, //后缀
            bool islvlText = true, //级别文本
            bool islvlJustification = true //缩进调整
            , Mode mode = Mode.EQUAL,
            bool useNumLvlCustomProperties = true, bool compareNumberingIndent = false, bool useParagraphIndentInfoOnlyFromStyle = false,
            bool compareRelativeForFirstLineCharsIndent = false, bool comparePictureBullet = false)
        {
            // The style is named by styleId here, and the same id is looked up in both documents.
            // A style that exists in only one of them therefore shows up as a difference in the
            // value sets rather than as a skipped check.
            JObject obj = new JObject();
            // The five flags choose which level attributes GetNumberingLinkToStyle reads. Turning
            // one off removes it from both value sets, so it is neither checked nor reported. The
            // options after mode are those of GetNumberingLinkToStyle.
            var user_prs = GetNumberingLinkToStyle(ref user_doc, styleId, isStart, isNumfmt, islvlSuff, islvlText, islvlJustification,
                useNumLvlCustomProperties, compareNumberingIndent, useParagraphIndentInfoOnlyFromStyle, compareRelativeForFirstLineCharsIndent, comparePictureBullet);
            var ref_prs = GetNumberingLinkToStyle(ref ref_doc, styleId, isStart, isNumfmt, islvlSuff, islvlText, islvlJustification,
                useNumLvlCustomProperties, compareNumberingIndent, useParagraphIndentInfoOnlyFromStyle, compareRelativeForFirstLineCharsIndent, comparePictureBullet);
            JObject result = new JObject();
            // Only equality and inequality are offered for numbering links; GREATER and the other
            // ordering modes give an empty result.
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "StyleProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        /// <summary>
        /// Takes no mode: the two value sets that GetOfficeMath returns for the same prevParaKey go
        /// through Common.Equals on every call.
        /// </summary>
        public static JObject CheckOfficeMath(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string prevParaKey) 
        {
            JObject obj = new JObject();
            var user_prs = GetOfficeMath(ref user_doc, prevParaKey);
            var ref_prs = GetOfficeMath(ref ref_doc, prevParaKey);
            JObject result = new JObject();        
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "OfficeMath");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        /// <summary>
        /// 对段落文本进行比较比较，目前只比较左右缩进和首行文本
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">模板文件</param>
        /// <param name="paraOrder">段落的序号</param>
        public static JObject CheckParagraphText(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, int paraOrder, Mode mode = Mode.EQUAL)
        {
            // Compares with inline loops instead of the Common helpers, and each loop is driven by
            // the reference values. Every reference key gets one boolean, keys found only in the
            // user document are ignored, and an empty reference set gives an empty result.
            JObject obj = new JObject();
            var user_style = GetPrs.GetParagraphText(ref user_doc, paraOrder);
            var ref_style = GetPrs.GetParagraphText(ref ref_doc, paraOrder);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_style)
                    {
                        // Values are compared as text through ToString, so a number 12 and a
                        // string "12" match. A key the user document lacks gives false. For a
                        // nested object, ToString yields formatted JSON, so two objects match only
                        // when their serialized text, property order included, is identical.
                        if(user_style[item.Key]!=null&& user_style[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
                case Mode.NOT_EQUAL:
                    foreach (var item in ref_style)
                    {
                        // NOT_EQUAL is not the exact opposite of EQUAL here. A key missing from
                        // the user values is false in both modes, so only a value that is present
                        // and different counts as true.
                        if (user_style[item.Key] != null && !user_style[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "ParagraphText");
            obj.Add("user", user_style);
            obj.Add("reference", ref_style);
            obj.Add("result", result);
            return obj;

        }
        /// <summary>
        /// 对表格列文本进行比较比较
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">模板文件</param>
        /// <param name="tableOrder">表格的序号</param>
        /// <param name="columnOrder">表格列的序号</param>
        public static JObject CheckTableColumnData(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,string text="", int tableOrder = 1, int columnOrder = 1,
            Mode mode = Mode.EQUAL)
        {
            // The same text argument, table number and column number are used for both documents;
            // the table and column numbers default to 1.
            JObject obj = new JObject();
            var user_style = GetPrs.GetTableColumnData(ref user_doc, text, tableOrder, columnOrder);
            var ref_style = GetPrs.GetTableColumnData(ref ref_doc, text, tableOrder, columnOrder);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_style)
                    {
                        // No trimming or case folding is done, so a user value "Total" against a
                        // reference "Total " (with a trailing space) is false, and "total" against
                        // "Total" is false too.
                        if (user_style[item.Key] != null && user_style[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
                case Mode.NOT_EQUAL:
                    foreach (var item in ref_style)
                    {
                        if (user_style[item.Key] != null && !user_style[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "TableColumnData");
            obj.Add("user", user_style);
            obj.Add("reference", ref_style);
            obj.Add("result", result);
            return obj;

        }
        /// <summary>
        /// 对表格行文本进行比较比较
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">模板文件</param>
        /// <param name="tableOrder">表格的序号</param>
        /// <param name="rowOrder">表格行的序号</param>
        public static JObject CheckTableRowData(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,string text="", int tableOrder = 1, int rowOrder = 1,
            Mode mode = Mode.EQUAL)
        {
            // The row counterpart of CheckTableColumnData. Unlike the column and paragraph checks,
            // its loops accept partial text matches, as the conditions below show.
            JObject obj = new JObject();
            var user_style = GetPrs.GetTableRowData(ref user_doc, text, tableOrder, rowOrder);
            var ref_style = GetPrs.GetTableRowData(ref ref_doc,text, tableOrder, rowOrder);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_style)
                    {
                        // A value passes when either string contains the other, so a user value
                        // "Sales Report Q1" matches a reference "Sales Report", and the reverse
                        // order also matches. The middle clause stops an empty user value from
                        // passing: an empty string is contained in every string, so without it a
                        // blank cell would match any nonempty reference. When the reference is
                        // empty too, the clause lets the pair through and the two empty strings
                        // match.
                        if (user_style[item.Key] != null 
                            && (user_style[item.Key].ToString() != "" || item.Value.ToString() == "")
                            && (user_style[item.Key].ToString().Contains(item.Value.ToString())
                            || item.Value.ToString().Contains(user_style[item.Key].ToString()))     //判断是否包含或者被包含，兼容年份不同问题
                            )
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
                case Mode.NOT_EQUAL:
                    foreach (var item in ref_style)
                    {
                        // True needs a user value that is present and that neither contains nor is
                        // contained in the reference. Because an empty string is contained in any
                        // string, a blank value on either side gives false. For example, "Region
                        // A" against "Region B" gives true, but "Region" against "Region B" gives
                        // false.
                        if (user_style[item.Key] != null && !user_style[item.Key].ToString().Contains(item.Value.ToString())
                            && !item.Value.ToString().Contains(user_style[item.Key].ToString()))     //判断是否包含或者被包含，兼容年份不同问题
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "TableRowData");
            obj.Add("user", user_style);
            obj.Add("reference", ref_style);
            obj.Add("result", result);
            return obj;

        }

        ///对样式的统计
        public static JObject CheckStyleCounts(ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc,
            List<string> regexPatterns=null, Mode mode = Mode.EQUAL)
        {
            // regexPatterns defaults to null and is handed unchanged to GetStyleCounts for both
            // documents, so that reader decides what a null list selects.
            JObject obj = new JObject();

            var user_prs = GetStyleCounts(ref user_doc, regexPatterns);
            var ref_prs = GetStyleCounts(ref ref_doc, regexPatterns);

            var result = new JObject();
            // Only EQUAL is listed; any other mode returns the counts with an empty result.
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        // Counts are compared as text, so there is no tolerance or ordering: 3
                        // against 3 is true, while 4 against 3 is false just as 2 against 3 is.
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }

            obj.Add("property", "styleCounts");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        /// <summary>
        /// 获取进行合并的第一个行，以此行为基础开始合并
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="text">单元格文本</param>
        /// <param name="tableOrder"></param>
        /// <param name="rowOrder"></param>
        /// <returns></returns>
        public static JObject CheckTableRowMerge(ref WordprocessingDocument user_doc,
                                ref WordprocessingDocument ref_doc,
                                string text,
                                int tableOrder = 1,
                                int rowOrder = 1,
                                Mode mode = Mode.EQUAL)
        {
            // Reads GetTableRowMerge for the same text, table and row in both documents. Each
            // reference key is marked true when the user value has identical text.
            JObject obj = new JObject();
            JObject user_prs = GetPrs.GetTableRowMerge(ref user_doc, text, tableOrder, rowOrder);
            JObject ref_prs = GetPrs.GetTableRowMerge(ref ref_doc, text, tableOrder, rowOrder);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "TableRowMerge");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        /// <summary>
        /// type defaults to an empty string and is passed unchanged to GetBreakCount for both
        /// documents. Only EQUAL is compared, through Common.Equals.
        /// </summary>
        public static JObject CheckBreakCount(ref WordprocessingDocument user_doc,
           ref WordprocessingDocument ref_doc,
           string type = "", Mode mode = Mode.EQUAL)
        {
            JObject obj = new JObject();
            var user_prs = GetPrs.GetBreakCount(ref user_doc, type);
            var ref_prs = GetPrs.GetBreakCount(ref ref_doc, type);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
            }

            obj.Add("property", "BreakCount");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDocProperties(ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc,
            List<string> properties
           , Mode mode = Mode.EQUAL)
        {
            // The properties list chooses which document properties are read and is the same for
            // both documents. Only EQUAL is listed, so any other mode leaves result empty.
            JObject obj = new JObject();
            var user_prs = GetDocProperties(ref user_doc, properties);
            var ref_prs = GetDocProperties(ref ref_doc, properties);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
            }

            obj.Add("property", "docTitleProperty");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        /// <summary>
        /// blankLineCounts is used only by the SMALLER case, as a fixed upper limit. EQUAL ignores
        /// it and compares the two documents' values through Common.Equals.
        /// </summary>
        public static JObject CheckBlankLineCounts(ref WordprocessingDocument user_doc,
           ref WordprocessingDocument ref_doc,
           int blankLineCounts=2, Mode mode = Mode.EQUAL)
        {
            JObject obj = new JObject();
            var user_prs = GetBlankLineCounts(ref user_doc);
            var ref_prs = GetBlankLineCounts(ref ref_doc);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SMALLER:                
                    foreach (var item in ref_prs)
                    {
                        // Here the reference document supplies only the keys. Each user value is
                        // parsed and accepted when it is at most blankLineCounts, so with the
                        // default of 2, values 0, 1 and 2 give true and 3 gives false. int.Parse
                        // throws FormatException for a user value that is not an integer. A key
                        // missing from the user values gives false.
                        if (user_prs[item.Key] != null && int.Parse(user_prs[item.Key].ToString()) <= blankLineCounts)
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }

            obj.Add("property", "blackLineCounts");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckCommentCounts(ref WordprocessingDocument user_doc,
          ref WordprocessingDocument ref_doc, Mode mode = Mode.EQUAL)
        {
            // GetCommentCounts takes no selector, so both documents are read in full the same way.
            // Only EQUAL is compared, by text for each reference key.
            JObject obj = new JObject();
            var user_prs = GetCommentCounts(ref user_doc);
            var ref_prs = GetCommentCounts(ref ref_doc);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        // A reference key absent from the user counts is false. A key that only
                        // the user document has adds nothing to result.
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }

            obj.Add("property", "commentCounts");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckLineProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, 
            int shapeIndex, List<string> elementsList, Mode mode = Mode.EQUAL) 
        {
            // shapeIndex picks the shape and elementsList the attributes to read, both the same
            // for the two documents. Only EQUAL is compared.
            JObject obj = new JObject();
            var user_prs = GetLineProperties(ref user_doc, shapeIndex, elementsList);
            var ref_prs = GetLineProperties(ref ref_doc, shapeIndex, elementsList);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
            }

            obj.Add("property", "lineProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckLineChartSeries(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
          int chartIndex, Mode mode = Mode.EQUAL)
        {
            // chartIndex has no default here, while CheckBarChartSeries defaults it to 1. The
            // series values of that chart in both documents go through Common.Equals under EQUAL.
            JObject obj = new JObject();
            var user_prs = GetPrs.GetLineChartSeries(ref user_doc, chartIndex); 
            var ref_prs = GetPrs.GetLineChartSeries(ref ref_doc, chartIndex);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
            }

            obj.Add("property", "LineChartSeries");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckBarChartSeries(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
                                 int chartIndex=1, Mode mode = Mode.EQUAL)
        {
            // Same shape as CheckLineChartSeries but reads through GetBarChartSeries; with no
            // chartIndex given, 1 is passed for both documents.
            JObject obj = new JObject();
            var user_prs = GetPrs.GetBarChartSeries(ref user_doc, chartIndex);
            var ref_prs = GetPrs.GetBarChartSeries(ref ref_doc, chartIndex);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
            }

            obj.Add("property", "BarChartSeries");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckLeftValueAxisTitle(ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc, int chartOrder = 1, Mode mode = Mode.EQUAL)
        {
            // Reads what GetLeftValueAxisTitle returns for chart chartOrder, default 1, in each
            // document. Each reference key is then matched against the user value by exact text.
            JObject obj = new JObject();
            var user_prs = GetLeftValueAxisTitle(ref user_doc, chartOrder);
            var ref_prs = GetLeftValueAxisTitle(ref ref_doc, chartOrder);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "LeftValueAxisTitle");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckRightValueAxisTitle(ref WordprocessingDocument user_doc,
           ref WordprocessingDocument ref_doc, int chartOrder = 1, Mode mode = Mode.EQUAL)
        {
            // Mirrors CheckLeftValueAxisTitle using GetRightValueAxisTitle. The two share the same
            // inline loop, so a change to the matching rule has to be made in both to keep them
            // consistent.
            JObject obj = new JObject();
            var user_prs = GetRightValueAxisTitle(ref user_doc, chartOrder);
            var ref_prs = GetRightValueAxisTitle(ref ref_doc, chartOrder);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "RightValueAxisTitle");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckChartCategoryAxisData(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
         int chartOrder = 1, Mode mode = Mode.EQUAL)
        {
            // Compares the values of GetChartCategoryAxisData key by key. Values present only in
            // the reference fail, while extra user values are not reported as failures.
            JObject obj = new JObject();
            var user_prs = GetChartCategoryAxisData(ref user_doc, chartOrder);
            var ref_prs = GetChartCategoryAxisData(ref ref_doc, chartOrder);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "chartCategoryAxisData");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckChartValueAxis(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
        int chartOrder = 1,int position=1, Mode mode = Mode.EQUAL)
        {
            // position, default 1, goes to GetChartValueAxis together with chartOrder and is
            // identical for both documents, so the check always compares the same axis slot in the
            // two charts.
            JObject obj = new JObject();
            var user_prs = GetChartValueAxis(ref user_doc, chartOrder, position);
            var ref_prs = GetChartValueAxis(ref ref_doc, chartOrder, position);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "chartValueAxis");
            obj.Add("user", user_prs); 
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckCustomDocumentProperty(ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc, string name, Mode mode = Mode.EQUAL)
        {
            // Looks up one custom document property by name in both documents. The loop compares
            // with == on strings, which is the same ordinal, case-sensitive comparison as the
            // Equals calls in the other loops.
            JObject obj = new JObject();
            var user_prs = GetCustomDocumentProperty(ref user_doc, name);
            var ref_prs = GetCustomDocumentProperty(ref ref_doc, name);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString() == item.Value.ToString())
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "customDocumentProperty");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphsWithSpecifiedStyle(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string style_name)
        {
            // Takes no mode: the values that GetParagraphsWithSpecifiedStyle returns for
            // style_name in the two documents always go through Common.Equals.
            JObject obj = new JObject();
            var user_prs = GetPrs.GetParagraphsWithSpecifiedStyle(ref user_doc, style_name);
            var ref_prs = GetPrs.GetParagraphsWithSpecifiedStyle(ref ref_doc, style_name);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "ParagraphsWithSpecifiedStyle");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphTextFootnote(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string para_key, int para_index = 1)
        {
            // para_key and para_index, default 1, select the paragraph in each document, and the
            // footnote values read for it are compared through Common.Equals.
            JObject obj = new JObject();
            var user_prs = GetPrs.GetParagraphTextFootnote(ref user_doc, para_key, para_index);
            var ref_prs = GetPrs.GetParagraphTextFootnote(ref ref_doc, para_key, para_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "ParagraphTextFootnote");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckFootnoteNumberingFormat(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,int sectPr_index=1)
        {
            // sectPr_index defaults to 1 and is passed to GetFootnoteNumberingFormat for both
            // documents, so both reads address the same section position.
            JObject obj = new JObject();
            var user_prs = GetPrs.GetFootnoteNumberingFormat(ref user_doc, sectPr_index);
            var ref_prs = GetPrs.GetFootnoteNumberingFormat(ref ref_doc, sectPr_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "FootnoteNumberingFormat");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckFootnoteParagraphProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string footnote_key, List<string> ele_list)
        {
            // footnote_key and ele_list are forwarded unchanged for both documents; there is no
            // mode, so only equality is checked.
            JObject obj = new JObject();
            var user_prs = GetPrs.GetFootnoteParagraphProperties(ref user_doc, footnote_key, ele_list);
            var ref_prs = GetPrs.GetFootnoteParagraphProperties(ref ref_doc, footnote_key, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "FootnoteParagraphProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckBlankCount(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, bool EAhalf_width = true, bool Enhalf_width = true)
        {
            // The two flags are forwarded to GetBlankCount for both documents and are not used
            // here otherwise. There is no mode parameter: every reference key is matched by exact
            // text against the user value.
            JObject obj = new JObject();
            var user_prs = GetPrs.GetBlankCount(ref user_doc, EAhalf_width, Enhalf_width);
            var ref_prs = GetPrs.GetBlankCount(ref ref_doc, EAhalf_width, Enhalf_width);
            var result = new JObject();
            foreach (var item in ref_prs)
            {
                if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                {
                    result.Add(item.Key, true);
                }
                else
                {
                    result.Add(item.Key, false);
                }
            }
            obj.Add("property", "BlankCount");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphStyleProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string para_key, int para_index, List<string> ele_list, MatchMode match_mode = MatchMode.Text, CheckPrs.Mode mode = Mode.EQUAL)
        {
            // match_mode tells GetParagraphStyleProperties how para_key locates the paragraph,
            // while mode picks the comparison; the two are independent. GREATER sends both value
            // sets to the Common Greater helper.
            var obj = new JObject();
            var user_prs = GetPrs.GetParagraphStyleProperties(ref user_doc, para_key, para_index, ele_list, match_mode);
            var ref_prs = GetPrs.GetParagraphStyleProperties(ref ref_doc, para_key, para_index, ele_list, match_mode);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.GREATER:
                    Greater(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphStyleProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="user_doc">用户文件</param>
        /// <param name="ref_doc">参考文件</param>
        /// <param name="paras">段落</param>
        /// <param name="ele_list">要获取的段落的属性</param>
        /// <returns></returns>
        public static JObject CheckParagraphsStyleProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, JObject paras, List<string> ele_list, MatchMode match_mode = MatchMode.Text, Mode mode = Mode.EQUAL)
        {
            // The paras object lists the paragraphs to read. The same object and property list are
            // used for both documents, so both value sets answer the same request.
            var obj = new JObject();
            var user_prs = GetPrs.GetParagraphsStyleProperties(ref user_doc, paras, ele_list, match_mode);
            var ref_prs = GetPrs.GetParagraphsStyleProperties(ref ref_doc, paras, ele_list, match_mode);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.GREATER:
                    Greater(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphsStyleProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }


        public static JObject CheckParagraphsStyleProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string style_name,
           List<string> ele_list, List<string> black_list = null, CheckPrs.Mode mode = Mode.EQUAL)
        {
            // This overload selects paragraphs by style name and passes black_list, default null,
            // unchanged for both documents. It has no HASVALUES case, so that mode gives an empty
            // result here even though the paras overload supports it.
            var obj = new JObject();
            var user_prs = GetPrs.GetParagraphsStyleProperties(ref user_doc, style_name, ele_list, black_list);
            var ref_prs = GetPrs.GetParagraphsStyleProperties(ref ref_doc, style_name, ele_list, black_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.GREATER:
                    Greater(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphsStyleProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckRunProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string run_text, int para_index, string cond_code, int run_index, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            // run_text, para_index, cond_code and run_index are forwarded in the same order for
            // both documents. Only EQUAL, NOT_EQUAL and GREATER produce a result.
            var obj = new JObject();
            var user_prs = GetPrs.GetRunProperties(ref user_doc, run_text, para_index, cond_code, run_index, ele_list);
            var ref_prs = GetPrs.GetRunProperties(ref ref_doc, run_text, para_index, cond_code, run_index, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.GREATER:
                    Greater(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "RunProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphText(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string para_key, int para_index = 1, MatchMode matchMode = MatchMode.Text, Mode checkMode = Mode.EQUAL, string custom_str = "")
        {
            // Unlike the paragraph-number overload, this one locates the paragraph by key and
            // match mode and compares through the Common helpers rather than an inline loop. The
            // mode parameter is therefore named checkMode to keep it apart from matchMode.
            var obj = new JObject();
            var user_prs = GetPrs.GetParagraphText(ref user_doc, para_key, para_index, matchMode);
            var ref_prs = GetPrs.GetParagraphText(ref ref_doc, para_key, para_index, matchMode);
            var result = new JObject();
            switch (checkMode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.CUSTOM:
                    // custom_str, empty by default, is read only by this case; the other modes
                    // ignore it.
                    CustomCompare(user_prs, ref_prs, custom_str, ref result);
                    break;
            }
            obj.Add("property", "ParagraphText");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckSectionProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string para_key, int para_index, List<string> ele_list, MatchMode mode = MatchMode.Text)
        {
            // The parameter named mode here is a MatchMode that locates the paragraph, not a
            // comparison mode; the comparison is fixed to Common.Equals.
            var obj = new JObject();
            var user_prs = GetPrs.GetSectionProperties(ref user_doc, para_key, para_index, ele_list, mode);
            var ref_prs = GetPrs.GetSectionProperties(ref ref_doc, para_key, para_index, ele_list, mode);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "SectionProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckSectionProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, int sectPr_index, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Selects the section by sectPr_index instead of by paragraph. Unlike the paragraph
            // overload, it lets HASVALUES test the user values on their own.
            var user_prs = GetPrs.GetSectionProperties(ref user_doc, sectPr_index, ele_list);
            var ref_prs = GetPrs.GetSectionProperties(ref ref_doc, sectPr_index, ele_list);
            var result = new JObject();           
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "SectionProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckTableProperties(ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc,
            int tbl_index, List<string> ele_list, Mode mode = Mode.EQUAL, bool ignore_style_numbering = true, bool scanAll = false)
        {
            var obj = new JObject();
            // ignore_style_numbering comes after mode here; GetTableProperties takes it after ele_list.
            // The same value is used for both documents; scanAll is passed to the table lookup.
            var user_prs = GetPrs.GetTableProperties(ref user_doc, tbl_index, ele_list, ignore_style_numbering, scanAll: scanAll);
            var ref_prs = GetPrs.GetTableProperties(ref ref_doc, tbl_index, ele_list, ignore_style_numbering, scanAll: scanAll);

            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    // HASVALUES stores one boolean under the key result rather than one per
                    // property. It is true when the user value set has at least one child, so an
                    // empty set gives false whatever the reference holds.
                    result["result"] = ((JToken)user_prs).HasValues;
                    break;
            }
            obj.Add("property", "TableProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckTableRowProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
           int tbl_index, int tr_index, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // tbl_index and tr_index select the same table and row in both documents.
            // GREATEROREQUAL hands both value sets to GreaterOrEqual, so the reference acts as the
            // lower bound.
            var user_prs = GetPrs.GetTableRowProperties(ref user_doc, tbl_index, tr_index, ele_list);
            var ref_prs = GetPrs.GetTableRowProperties(ref ref_doc, tbl_index, tr_index, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.GREATEROREQUAL:
                    GreaterOrEqual(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "TableRowProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckTableRowProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
                int tbl_index, List<int> tbl_rows, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Takes a list of row numbers, and the same list is used for both documents. SELFEQUAL
            // hands only the user values to SelfEqual, so it checks the listed rows against each
            // other rather than against the reference.
            var user_prs = GetPrs.GetTableRowProperties(ref user_doc, tbl_index, tbl_rows, ele_list);
            var ref_prs = GetPrs.GetTableRowProperties(ref ref_doc, tbl_index, tbl_rows, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.GREATEROREQUAL:
                    GreaterOrEqual(user_prs, ref_prs, ref result);
                    break;
                case Mode.SELFEQUAL:
                    SelfEqual(user_prs, ref result);
                    break;
                case Mode.GREATER:
                    break;
            }
            obj.Add("property", "TableRowProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckTableCellProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
           int tbl_index, int tr_index, int tc_index, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // One cell is addressed by table, row and cell index, identical in both documents.
            // HASVALUES goes through the Common helper, so its output shape follows that helper.
            var user_prs = GetPrs.GetTableCellProperties(ref user_doc, tbl_index, tr_index, tc_index, ele_list);
            var ref_prs = GetPrs.GetTableCellProperties(ref ref_doc, tbl_index, tr_index, tc_index, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "TableCellProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }


        public static JObject CheckTableCellsProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
            int tbl_index, int from_row, int from_column, int to_row, int to_column, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // The range is passed to GetTableCellsProperties as from_row, from_column, to_row,
            // to_column, in that order and unchanged for both documents. SELFEQUAL compares the
            // user cells of the range among themselves.
            var user_prs = GetPrs.GetTableCellsProperties(ref user_doc, tbl_index, from_row, from_column, to_row, to_column, ele_list);
            var ref_prs = GetPrs.GetTableCellsProperties(ref ref_doc, tbl_index, from_row, from_column, to_row, to_column, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SELFEQUAL:
                    SelfEqual(user_prs, ref result);
                    break;
            }
            obj.Add("property", "TableCellsProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckTableCellsProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
            int tbl_index, Dictionary<int,int> cells, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // cells is a Dictionary, so each key can appear once; two requests that share a key
            // cannot both be made in one call, and the later assignment of a key replaces the
            // earlier one.
            var user_prs = GetPrs.GetTableCellsProperties(ref user_doc, tbl_index, cells, ele_list);
            var ref_prs = GetPrs.GetTableCellsProperties(ref ref_doc, tbl_index, cells, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SELFEQUAL:
                    SelfEqual(user_prs, ref result);
                    break;
            }
            obj.Add("property", "TableCellsProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        /// <summary>
        /// 获取文档中多个单元格属性
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="ele_list"></param>
        /// <param name="mode"></param>
        /// <param name="cellRefs">表格单元格列表</param>
        /// <returns></returns>
        public static JObject CheckTableCellsProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
           int tbl_index, List<string> ele_list, Mode mode, params string[] cellRefs)
        {
            // mode has no default because cellRefs is a params array and must come last. Callers
            // therefore write the mode explicitly and then list the cell references, all of which
            // are used unchanged for both documents.
            var obj = new JObject();
            var user_prs = GetPrs.GetTableCellsProperties(ref user_doc, tbl_index, ele_list,cellRefs);
            var ref_prs = GetPrs.GetTableCellsProperties(ref ref_doc, tbl_index, ele_list, cellRefs);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SELFEQUAL:
                    SelfEqual(user_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "TableCellsProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckTableCellParagraphProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
          int tbl_index, int tr_index, int tc_index, List<string> ele_list, int para_index = 1, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // para_index, default 1, picks a paragraph inside the addressed cell, the same
            // position in both documents.
            var user_prs = GetPrs.GetTableCellParagraphProperties(ref user_doc, tbl_index, tr_index, tc_index, ele_list, para_index);
            var ref_prs = GetPrs.GetTableCellParagraphProperties(ref ref_doc, tbl_index, tr_index, tc_index, ele_list, para_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    // HASVALUES writes a single key, has, instead of per-property results. It is
                    // true whenever the user value set has any child, whatever the reference
                    // holds.
                    if(((JToken)user_prs).HasValues)
                    {
                        result.Add("has", true);
                    }
                    else
                    {
                        result.Add("has", false);
                    }
                    break;
            }
            obj.Add("property", "TableCellParagraphProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckTableCellsParagraphProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
            int tbl_index, List<string> ele_list, Mode mode, params string[] cellRefs)
        {
            var obj = new JObject();
            // Mirrors the params overload of CheckTableCellsProperties but reads paragraph
            // properties of the listed cells through GetTableCellsParagraphProperties.
            var user_prs = GetPrs.GetTableCellsParagraphProperties(ref user_doc, tbl_index, ele_list, cellRefs);
            var ref_prs = GetPrs.GetTableCellsParagraphProperties(ref ref_doc, tbl_index, ele_list, cellRefs);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SELFEQUAL:
                    SelfEqual(user_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "TableCellsProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckTableCellsParagraphProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
           int tbl_index, int from_row, int from_column, int to_row, int to_column, List<string> ele_list, int para_index = 1, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // The range overload compares inline rather than through the Common helpers. Its pass
            // and fail rules are the text comparisons in the loops below, driven by the reference
            // keys.
            var user_prs = GetPrs.GetTableCellsParagraphProperties(ref user_doc, tbl_index,
                                       from_row, from_column, to_row, to_column, ele_list, para_index);
            var ref_prs = GetPrs.GetTableCellsParagraphProperties(ref ref_doc, tbl_index,
                                       from_row, from_column, to_row, to_column, ele_list, para_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
                case Mode.NOT_EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && !user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }break;
                case Mode.HASVALUES:
                    foreach (var item in ref_prs)
                    {
                        // HASVALUES is checked per key: a reference key is true when the user has
                        // that key with non-empty text. The reference thus decides which keys are
                        // checked, but its values are never compared.
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString() !="")
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "TableCellsParagraphProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckTableCellsParagraphProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
           int tbl_index, Dictionary<int, int> cells, List<string> ele_list, int para_index = 1)
        {
            var obj = new JObject();
            // Takes no mode: the cells chosen by the dictionary are read with the same para_index,
            // default 1, and compared only through Common.Equals.
            var user_prs = GetPrs.GetTableCellsParagraphProperties(ref user_doc, tbl_index, cells, ele_list, para_index);
            var ref_prs = GetPrs.GetTableCellsParagraphProperties(ref ref_doc, tbl_index, cells, ele_list, para_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "TableCellsParagraphProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckAllTableCellText(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
                   int tbl_index)
        {
            var obj = new JObject();
            // Reads GetAllTableCellText for table tbl_index in both documents and compares the two
            // value sets with Common.Equals; there is no mode.
            var user_prs = GetPrs.GetAllTableCellText(ref user_doc, tbl_index);
            var ref_prs = GetPrs.GetAllTableCellText(ref ref_doc, tbl_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "AllTableCellText");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckTableCellText(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
                      int tbl_index, int from_row, int from_column, int to_row, int to_column)
        {
            var obj = new JObject();
            // The cell range is given as row, column, row, column and is forwarded unchanged to
            // both reads; the comparison is fixed to equality.
            var user_prs = GetPrs.GetTableCellText(ref user_doc, tbl_index, from_row, from_column,
                                      to_row, to_column);
            var ref_prs = GetPrs.GetTableCellText(ref ref_doc, tbl_index, from_row, from_column,
                                      to_row, to_column);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "TableCellText");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckAllTableCellProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
          int tbl_index, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // HASVALUES behaves as in CheckTableProperties: a single boolean under result, true
            // when the user value set has any child.
            var user_prs = GetPrs.GetAllTableCellProperties(ref user_doc, tbl_index, ele_list);
            var ref_prs = GetPrs.GetAllTableCellProperties(ref ref_doc, tbl_index, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    result["result"] = ((JToken)user_prs).HasValues;
                    break;
            }
            obj.Add("property", "AllTableCellProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckBreakType(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string para_key, int para_index)
        {
            var obj = new JObject();
            // para_key and para_index locate the paragraph in each document, and the values from
            // GetBreakType are compared only for equality.
            var user_prs = GetPrs.GetBreakType(ref user_doc, para_key, para_index);
            var ref_prs = GetPrs.GetBreakType(ref ref_doc, para_key, para_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "BreakType");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckDocGridLineCount(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, int sectPr_index = 1)
        {
            var obj = new JObject();
            // sectPr_index defaults to 1 and addresses the same section position in both
            // documents; the values go through Common.Equals.
            var user_prs = GetPrs.GetDocGridLineCount(ref user_doc, sectPr_index);
            var ref_prs = GetPrs.GetDocGridLineCount(ref ref_doc, sectPr_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "DocGridLineCount");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphTextWidth(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string para_key, int para_index = 1)
        {
            var obj = new JObject();
            // para_index defaults to 1. The text width values from GetParagraphTextWidth for the
            // two documents must be equal for a pass.
            var user_prs = GetPrs.GetParagraphTextWidth(ref user_doc, para_key, para_index);
            var ref_prs = GetPrs.GetParagraphTextWidth(ref ref_doc, para_key, para_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "ParagraphTextWidth");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphsTextWidth(ref WordprocessingDocument user_doc,
                ref WordprocessingDocument ref_doc, JObject paras)
        {
            var obj = new JObject();
            // The plural form takes a paras object and reads every listed paragraph's width in one
            // call per document, then compares the two sets with Common.Equals.
            var user_prs = GetPrs.GetParagraphsTextWidth(ref user_doc, paras);
            var ref_prs = GetPrs.GetParagraphsTextWidth(ref ref_doc, paras);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "ParagraphsTextWidth");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckSettings(ref WordprocessingDocument user_doc,
                                ref WordprocessingDocument ref_doc, List<string> ele_list)
        {
            var obj = new JObject();
            // ele_list selects the settings to read; the same list is used for both documents, and
            // there is no mode, so only equality is checked.
            var user_prs = GetPrs.GetSettings(ref user_doc, ele_list);
            var ref_prs = GetPrs.GetSettings(ref ref_doc, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "Settings");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckHeaderProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, int sectPr_index, string type, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // type is forwarded as a plain string for both documents, and sectPr_index selects the
            // section. Only EQUAL is listed in the switch.
            var user_prs = GetPrs.GetHeaderProperties(ref user_doc, sectPr_index, type, ele_list);
            var ref_prs = GetPrs.GetHeaderProperties(ref ref_doc, sectPr_index, type, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "HeaderProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckHeaderProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string para_key, int para_index, string type, List<string> ele_list)
        {
            var obj = new JObject();
            // This overload finds the section through a paragraph (para_key, para_index) instead
            // of a section index, and compares with Common.Equals without a mode.
            var user_prs = GetPrs.GetHeaderProperties(ref user_doc, para_key, para_index, type, ele_list);
            var ref_prs = GetPrs.GetHeaderProperties(ref ref_doc, para_key, para_index, type, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "HeaderProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckHeaderOrFooterProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string para_key, int para_index, string type, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Reads through GetHeaderOrFooterProperties, so type decides which of the two parts is
            // read. Only EQUAL and NOT_EQUAL are compared.
            var user_prs = GetPrs.GetHeaderOrFooterProperties(ref user_doc,
                para_key, para_index, type, ele_list);
            var ref_prs = GetPrs.GetHeaderOrFooterProperties(ref ref_doc,
                para_key, para_index, type, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "HeaderOrFooterProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckHeaderOrFooterProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, int sectPr_index, string type, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // The section-index form of the previous check adds HASVALUES, which inspects only the
            // user values.
            var user_prs = GetPrs.GetHeaderOrFooterProperties(ref user_doc, 
                                    sectPr_index, type, ele_list);
            var ref_prs = GetPrs.GetHeaderOrFooterProperties(ref ref_doc,
                                    sectPr_index, type, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "HeaderOrFooterProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDiagramData(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index)
        {
            var obj = new JObject();
            // drawing_type and drawing_index select the drawing in both documents; its values from
            // GetDiagramData are compared for equality only.
            var user_prs = GetPrs.GetDiagramData(ref user_doc, drawing_type, drawing_index);
            var ref_prs = GetPrs.GetDiagramData(ref ref_doc, drawing_type, drawing_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "DiagramData");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDiagramDataPointProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index, string point_text, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // point_text picks one data point inside the selected drawing, and ele_list the
            // attributes read for it in both documents.
            var user_prs = GetPrs.GetDiagramDataPointProperties(ref user_doc, drawing_type, drawing_index, point_text, ele_list);
            var ref_prs = GetPrs.GetDiagramDataPointProperties(ref ref_doc, drawing_type, drawing_index, point_text, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "DiagramDataPointProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckDiagramDataPointsProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index, List<string> point_texts, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Takes a list of point texts instead of one and passes it whole to
            // GetDiagramDataPointsProperties. Only EQUAL and NOT_EQUAL are compared.
            var user_prs = GetPrs.GetDiagramDataPointsProperties(ref user_doc, drawing_type, drawing_index, point_texts, ele_list);
            var ref_prs = GetPrs.GetDiagramDataPointsProperties(ref ref_doc, drawing_type, drawing_index, point_texts, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "DiagramDataPointProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckDiagramLayout(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index)
        {
            var obj = new JObject();
            // Takes no mode: the values from GetDiagramLayout for the selected drawing are always
            // compared with Common.Equals.
            var user_prs = GetPrs.GetDiagramLayout(ref user_doc, drawing_type, drawing_index);
            var ref_prs = GetPrs.GetDiagramLayout(ref ref_doc, drawing_type, drawing_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "DiagramLayout");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDiagramStyle(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Besides equality and inequality, HASVALUES lets a caller test only that the user
            // drawing has style values, with the reference ignored.
            var user_prs = GetPrs.GetDiagramStyle(ref user_doc, drawing_type, drawing_index);
            var ref_prs = GetPrs.GetDiagramStyle(ref ref_doc, drawing_type, drawing_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "DiagramStyle");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDiagramColors(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Same mode set as CheckDiagramStyle, reading through GetDiagramColors for the drawing
            // chosen by type and index.
            var user_prs = GetPrs.GetDiagramColors(ref user_doc, drawing_type, drawing_index);
            var ref_prs = GetPrs.GetDiagramColors(ref ref_doc, drawing_type, drawing_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "DiagramColors");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDrawingPictureProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index, List<string> ele_list)
        {
            var obj = new JObject();
            // Reads the ele_list attributes of the selected drawing's picture in both documents
            // and compares them for equality only.
            var user_prs = GetPrs.GetDrawingPictureProperties(ref user_doc, drawing_type, drawing_index, ele_list);
            var ref_prs = GetPrs.GetDrawingPictureProperties(ref ref_doc, drawing_type, drawing_index, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "DrawingPictureProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckSectionIndexOfParagraphs(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, JObject paras, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // paras lists the paragraphs whose section positions are read. SELFEQUAL checks the
            // user positions among themselves, for example that all listed paragraphs share one
            // section, without looking at the reference.
            var user_prs = GetPrs.GetSectionIndexOfParagraphs(ref user_doc, paras);
            var ref_prs = GetPrs.GetSectionIndexOfParagraphs(ref ref_doc, paras);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SELFEQUAL:
                    SelfEqual(user_prs, ref result);
                    break;
            }
            obj.Add("property", "SectionIndexOfParagraphs");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckFooterProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, int sectPr_index, string type, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Footer counterpart of the section-index CheckHeaderProperties, with NOT_EQUAL added.
            var user_prs = GetPrs.GetFooterProperties(ref user_doc, sectPr_index, type, ele_list);
            var ref_prs = GetPrs.GetFooterProperties(ref ref_doc, sectPr_index, type, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "FooterProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckFooterProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, string para_key, int para_index, string type, List<string> ele_list)
        {
            var obj = new JObject();
            // Finds the section through a paragraph and compares the footer values only for
            // equality.
            var user_prs = GetPrs.GetFooterProperties(ref user_doc, para_key, para_index, type, ele_list);
            var ref_prs = GetPrs.GetFooterProperties(ref ref_doc, para_key, para_index, type, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "FooterProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphsRunText(ref WordprocessingDocument user_doc,
                         ref WordprocessingDocument ref_doc, JObject paras, MatchMode mode = MatchMode.Text)
        {
            var obj = new JObject();
            // The parameter named mode is a MatchMode used by GetParagraphsRunText to locate the
            // paragraphs in paras; the comparison itself is fixed to Common.Equals.
            var user_prs = GetPrs.GetParagraphsRunText(ref user_doc, paras, mode);
            var ref_prs = GetPrs.GetParagraphsRunText(ref ref_doc, paras, mode);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "ParagraphsRunText");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphExists(ref WordprocessingDocument user_doc,
                         ref WordprocessingDocument ref_doc, string para_key, int para_index, MatchMode mode = MatchMode.Text)
        {
            var obj = new JObject();
            // Whether the paragraph exists in each document is read the same way for both. A
            // paragraph missing from both documents therefore compares equal and passes.
            var user_prs = GetPrs.GetParagraphExists(ref user_doc, para_key, para_index, mode);
            var ref_prs = GetPrs.GetParagraphExists(ref ref_doc, para_key, para_index, mode);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "ParagraphExists");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphsExists(ref WordprocessingDocument user_doc,
                 ref WordprocessingDocument ref_doc, JObject paras, MatchMode mode = MatchMode.Text)
        {
            var obj = new JObject();
            // Plural form over a paras object, using the same MatchMode for every listed paragraph
            // in both documents.
            var user_prs = GetPrs.GetParagraphsExists(ref user_doc, paras, mode);
            var ref_prs = GetPrs.GetParagraphsExists(ref ref_doc, paras, mode);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "ParagraphsExists");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckMatchedStyleNames(ref WordprocessingDocument user_doc,
                       ref WordprocessingDocument ref_doc, string pattern)
        {
            var obj = new JObject();
            // pattern is passed unchanged to GetMatchedStyleNames for both documents, and the two
            // sets of matched names must be equal.
            var user_prs = GetPrs.GetMatchedStyleNames(ref user_doc, pattern);
            var ref_prs = GetPrs.GetMatchedStyleNames(ref ref_doc, pattern);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "MatchedStyleNames");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckExtendedProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // SMALLEROREQUAL sends both value sets to SmallerOrEqual, so the reference values act
            // as upper bounds for the user values.
            var user_prs = GetPrs.GetExtendedProperties(ref user_doc, ele_list);
            var ref_prs = GetPrs.GetExtendedProperties(ref ref_doc, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SMALLEROREQUAL:
                    SmallerOrEqual(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ExtendedProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckTableCellParagraphFieldCodes(ref WordprocessingDocument user_doc,
                      ref WordprocessingDocument ref_doc, int tbl_index, int tr_index, int tc_index, int para_index)
        {
            var obj = new JObject();
            // The cell is addressed by table, row and cell index, and para_index then picks the
            // paragraph whose field codes are read in both documents.
            var user_prs = GetPrs.GetTableCellParagraphFieldCodes(ref user_doc, tbl_index, tr_index, tc_index, para_index);
            var ref_prs = GetPrs.GetTableCellParagraphFieldCodes(ref ref_doc, tbl_index, tr_index, tc_index, para_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "TableCellParagraphFieldCodes");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckSdtContent(ref WordprocessingDocument user_doc,
                     ref WordprocessingDocument ref_doc, int sdtBlockIndex, string alias)
        {
            var obj = new JObject();
            // sdtBlockIndex and alias select the content control in each document, and its content
            // is compared with Common.Equals.
            var user_prs = GetPrs.GetSdtContent(ref user_doc, sdtBlockIndex, alias);
            var ref_prs = GetPrs.GetSdtContent(ref ref_doc, sdtBlockIndex, alias);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "SdtContent");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckSdtProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, int sdtblock_index, string alias, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Reads the ele_list properties of the selected content control; only EQUAL and
            // NOT_EQUAL are compared.
            var user_prs = GetPrs.GetSdtProperties(ref user_doc, sdtblock_index, alias, ele_list);
            var ref_prs = GetPrs.GetSdtProperties(ref ref_doc, sdtblock_index, alias, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "SdtProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckSdtsContent(ref WordprocessingDocument user_doc,
                      ref WordprocessingDocument ref_doc, int sdtblock_index, List<string> alias_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Takes a list of aliases instead of one and reads the content of each within the
            // block chosen by sdtblock_index.
            var user_prs = GetPrs.GetSdtsContent(ref user_doc, sdtblock_index, alias_list);
            var ref_prs = GetPrs.GetSdtsContent(ref ref_doc, sdtblock_index, alias_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "SdtsContent");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckAllPlainTextSdtAlias(ref WordprocessingDocument user_doc,
                      ref WordprocessingDocument ref_doc, int sdtBlockIndex)
        {
            var obj = new JObject();
            // Reads the aliases that GetAllPlainTextSdtAlias returns for block sdtBlockIndex in
            // both documents and compares the two sets for equality.
            var user_prs = GetPrs.GetAllPlainTextSdtAlias(ref user_doc, sdtBlockIndex);
            var ref_prs = GetPrs.GetAllPlainTextSdtAlias(ref ref_doc, sdtBlockIndex);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "AllPlainTextSdtAlias");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckChartProperties(ref WordprocessingDocument user_doc,
                      ref WordprocessingDocument ref_doc, int chartIndex, List<string> ele_list)
        {
            var obj = new JObject();
            // chartIndex and ele_list are used unchanged for both documents; the check has no
            // mode.
            var user_prs = GetPrs.GetChartProperties(ref user_doc, chartIndex, ele_list);
            var ref_prs = GetPrs.GetChartProperties(ref ref_doc, chartIndex, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "ChartProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckWatermarkProperties(ref WordprocessingDocument user_doc,
             ref WordprocessingDocument ref_doc, string para_key, int para_index, string type, List<string> ele_list)
        {
            var obj = new JObject();
            // The watermark is located through a paragraph and a type string, both forwarded
            // unchanged, and the ele_list values must be equal.
            var user_prs = GetPrs.GetWatermarkProperties(ref user_doc, para_key, para_index, type, ele_list);
            var ref_prs = GetPrs.GetWatermarkProperties(ref ref_doc, para_key, para_index, type, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "WatermarkProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDrawingTextBoxContent(ref WordprocessingDocument user_doc,
             ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index)
        {
            var obj = new JObject();
            // Compares the text box content of the selected drawing with Common.Equals; there is
            // no mode.
            var user_prs = GetPrs.GetDrawingTextBoxContent(ref user_doc, drawing_type, drawing_index);
            var ref_prs = GetPrs.GetDrawingTextBoxContent(ref ref_doc, drawing_type, drawing_index);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "DrawingTextBoxContent");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDrawingTextBoxProperties(ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc, string drawing_type, string drawing_text, int drawing_index, List<string> ele_list)
        {
            var obj = new JObject();
            // The arguments are forwarded as drawing_type, drawing_text, drawing_index, ele_list,
            // so the text comes before the index here, unlike the content check above.
            var user_prs = GetPrs.GetDrawingTextBoxProperties(ref user_doc, drawing_type, drawing_text, drawing_index, ele_list);
            var ref_prs = GetPrs.GetDrawingTextBoxProperties(ref ref_doc, drawing_type, drawing_text, drawing_index, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "DrawingTextBoxProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckDiagramDrawingShapeProperties(ref WordprocessingDocument user_doc,
    ref WordprocessingDocument ref_doc,  int shape_index, List<string> ele_list)
        {
            var obj = new JObject();
            // shape_index and ele_list select the shape and attributes read through
            // GetDiagramDrawingShapeProperties for both documents.
            var user_prs = GetPrs.GetDiagramDrawingShapeProperties(ref user_doc, shape_index, ele_list);
            var ref_prs = GetPrs.GetDiagramDrawingShapeProperties(ref ref_doc, shape_index, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "DiagramDrawingShapeProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckWordsCount(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, List<string> words, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // words is the same list for both documents, so the two value sets cover the same
            // words. NOT_EQUAL passes when the user counts differ from the reference.
            var user_prs = GetPrs.GetWordsCount(ref user_doc, words);
            var ref_prs = GetPrs.GetWordsCount(ref ref_doc, words);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "WordsCount");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckChartGridlines(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, int chart_index, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // chart_index selects the chart, and its gridline values are compared for equality or
            // inequality.
            var user_prs = GetPrs.GetChartGridlines(ref user_doc, chart_index);
            var ref_prs = GetPrs.GetChartGridlines(ref ref_doc, chart_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ChartGridlines");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphFieldCodes(ref WordprocessingDocument user_doc,
                      ref WordprocessingDocument ref_doc, string para_key, int para_index, string field_result, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // This overload identifies the field by its result text, field_result, while the next
            // one uses a numeric field_index.
            var user_prs = GetPrs.GetParagraphFieldCodes(ref user_doc, para_key, para_index, field_result);
            var ref_prs = GetPrs.GetParagraphFieldCodes(ref ref_doc, para_key, para_index, field_result);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphFieldCodes");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphFieldCodes(ref WordprocessingDocument user_doc,
                      ref WordprocessingDocument ref_doc, string para_key, int para_index, int field_index, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // field_index selects a field by position within the located paragraph, the same
            // position in both documents.
            var user_prs = GetPrs.GetParagraphFieldCodes(ref user_doc, para_key, para_index, field_index);
            var ref_prs = GetPrs.GetParagraphFieldCodes(ref ref_doc, para_key, para_index, field_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphsFieldCodes");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphFieldResult(ref WordprocessingDocument user_doc,
                      ref WordprocessingDocument ref_doc, string para_key, int para_index, int field_index, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Reads the field result rather than the code for the field at field_index; only EQUAL
            // and NOT_EQUAL are compared.
            var user_prs = GetPrs.GetParagraphFieldResult(ref user_doc, para_key, para_index, field_index);
            var ref_prs = GetPrs.GetParagraphFieldResult(ref ref_doc, para_key, para_index, field_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphsFieldResult");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphAllFieldCodes(ref WordprocessingDocument user_doc,
                     ref WordprocessingDocument ref_doc, string para_key, int para_index, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Reads every field code GetParagraphAllFieldCodes returns for the located paragraph,
            // so the check passes only when the full sets match under EQUAL.
            var user_prs = GetPrs.GetParagraphAllFieldCodes(ref user_doc, para_key, para_index);
            var ref_prs = GetPrs.GetParagraphAllFieldCodes(ref ref_doc, para_key, para_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphAllFieldCodes");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphsAllFieldCodes(ref WordprocessingDocument user_doc,
                     ref WordprocessingDocument ref_doc, JObject paras, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Plural form taking a paras object; the same object drives both reads.
            var user_prs = GetPrs.GetParagraphsAllFieldCodes(ref user_doc, paras);
            var ref_prs = GetPrs.GetParagraphsAllFieldCodes(ref ref_doc, paras);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphsAllFieldCodes");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckParagraphAllFieldResult(ref WordprocessingDocument user_doc,
                     ref WordprocessingDocument ref_doc, string para_key, int para_index, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Field result counterpart of CheckParagraphAllFieldCodes for a single located
            // paragraph.
            var user_prs = GetPrs.GetParagraphAllFieldResult(ref user_doc, para_key, para_index);
            var ref_prs = GetPrs.GetParagraphAllFieldResult(ref ref_doc, para_key, para_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphAllFieldResult");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphsAllFieldResult(ref WordprocessingDocument user_doc,
                     ref WordprocessingDocument ref_doc, JObject paras, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Field result counterpart of CheckParagraphsAllFieldCodes for the paragraphs listed
            // in paras.
            var user_prs = GetPrs.GetParagraphsAllFieldResult(ref user_doc, paras);
            var ref_prs = GetPrs.GetParagraphsAllFieldResult(ref ref_doc, paras);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphsAllFieldResult");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckPieChartCategoryAxisData(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
           int chart_index, bool categroy = true, bool val = true, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // The two flags, categroy and val, both true by default, are forwarded to
            // GetPieChartCategoryAxisData for both documents. Turning one off changes what both
            // value sets contain, not how they are compared.
            var user_prs = GetPrs.GetPieChartCategoryAxisData(ref user_doc, chart_index, categroy, val);
            var ref_prs = GetPrs.GetPieChartCategoryAxisData(ref ref_doc, chart_index, categroy, val);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "PieChartCategoryAxisData");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckEndnotes(ref WordprocessingDocument user_doc,
                         ref WordprocessingDocument ref_doc, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // GetEndnotes takes no selector, so the endnotes of the two whole documents are
            // compared.
            var user_prs = GetPrs.GetEndnotes(ref user_doc);
            var ref_prs = GetPrs.GetEndnotes(ref ref_doc);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "Endnotes");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckEndnoteProperties(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // ele_list chooses the endnote properties read in both documents; only EQUAL and
            // NOT_EQUAL give a result.
            var user_prs = GetPrs.GetEndnoteProperties(ref user_doc, ele_list);
            var ref_prs = GetPrs.GetEndnoteProperties(ref ref_doc, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "EndnoteProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckEndnotesParagraphProperties(ref WordprocessingDocument user_doc,
                       ref WordprocessingDocument ref_doc, JObject paras, List<string> ele_list)
        {
            var obj = new JObject();
            // This overload takes a paras object and has no mode, so the listed endnote paragraphs
            // are compared for equality only.
            var user_prs = GetPrs.GetEndnotesParagraphProperties(ref user_doc, paras, ele_list);
            var ref_prs = GetPrs.GetEndnotesParagraphProperties(ref ref_doc, paras, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "EndnotesParagraphProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckEndnotesParagraphProperties(ref WordprocessingDocument user_doc,
                       ref WordprocessingDocument ref_doc, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Without paras, GetEndnotesParagraphProperties reads with ele_list alone; NOT_EQUAL
            // is available here.
            var user_prs = GetPrs.GetEndnotesParagraphProperties(ref user_doc,ele_list);
            var ref_prs = GetPrs.GetEndnotesParagraphProperties(ref ref_doc,ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "EndnotesParagraphProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckDrawingProperties(ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc, string drawing_type, int drawing_index, List<string> ele_list,
            Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // SMALLEROREQUAL treats the reference values as upper bounds for the selected
            // drawing's properties.
            var user_prs = GetPrs.GetDrawingProperties(ref user_doc, drawing_type, drawing_index, ele_list);
            var ref_prs = GetPrs.GetDrawingProperties(ref ref_doc, drawing_type, drawing_index, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SMALLEROREQUAL:
                    SmallerOrEqual(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "DrawingProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckDrawingProperties(WordprocessingDocument user_doc, WordprocessingDocument ref_doc, Func<Utils.MyDrawing, bool> predicate, List<string> ele_list,
           Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // The predicate picks the drawing instead of type and index, and the same predicate
            // runs against both documents. These documents are passed by value, so
            // GetDrawingProperties cannot replace the caller's variables.
            var user_prs = GetPrs.GetDrawingProperties(user_doc, predicate, ele_list);
            var ref_prs = GetPrs.GetDrawingProperties(ref_doc, predicate, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SMALLEROREQUAL:
                    SmallerOrEqual(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "DrawingProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckDrawingProperties(ref WordprocessingDocument user_doc,
                       ref WordprocessingDocument ref_doc, string drawing_type,string drawing_text, int drawing_index, List<string> ele_list,
                       Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Adds drawing_text to the type and index selection, in the order type, text, index
            // for both documents.
            var user_prs = GetPrs.GetDrawingProperties(ref user_doc, drawing_type, drawing_text, drawing_index, ele_list);
            var ref_prs = GetPrs.GetDrawingProperties(ref ref_doc, drawing_type, drawing_text, drawing_index, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.SMALLEROREQUAL:
                    SmallerOrEqual(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "DrawingProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckShapeProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string shape_id, string shape_text, int shape_index,
            List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // shape_id, shape_text and shape_index together select the shape; they are passed
            // unchanged to both reads.
            var user_prs = GetPrs.GetShapeProperties(ref user_doc, shape_id, shape_text, shape_index, ele_list);
            var ref_prs = GetPrs.GetShapeProperties(ref ref_doc, shape_id, shape_text, shape_index, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;  
            }
            obj.Add("property", "ShapeProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckTextBoxContentProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,string text, int textbox_index,
            List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // text and textbox_index select the text box, and ele_list the properties read from
            // its content in both documents.
            var user_prs = GetPrs.GetTextBoxContentProperties(ref user_doc, text, textbox_index, ele_list);
            var ref_prs = GetPrs.GetTextBoxContentProperties(ref ref_doc, text,textbox_index, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "TextBoxContentProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckOpenXmlElementProperties(
            ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc, string para_key, int para_index, string ele_localName, int ele_index, Common.Direction direction,
            List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // The element is found from a paragraph by local name, index and direction, the same
            // way in both documents, and ele_list picks its properties.
            var user_prs = GetPrs.GetOpenXmlElementProperties(ref user_doc,para_key, para_index, ele_localName,ele_index, direction, 
                ele_list);
            var ref_prs = GetPrs.GetOpenXmlElementProperties(ref ref_doc, para_key, para_index, ele_localName, ele_index, direction, 
                ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    // HASVALUES gives one boolean under result, true when the user element yielded
                    // any property values.
                    result["result"] = ((JToken)user_prs).HasValues;
                    break;
            }
            obj.Add("property", "OpenXmlElementProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        /// <summary>
        /// 判断指定段落是否含有OpenXmlElement
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="direction"></param>
        /// <param name="ele_list"></param>
        /// <param name="match_mode"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static JObject CheckOpenXmlElementExists(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string para_key, int para_index, Direction direction, List<string> ele_list, MatchMode match_mode = MatchMode.Text, CheckPrs.Mode mode = CheckPrs.Mode.EQUAL)
        {
            var obj = new JObject();
            // match_mode locates the paragraph, and direction with ele_list says which
            // neighbouring or contained elements to look for. Both documents use identical
            // arguments.
            var user_prs = GetPrs.GetOpenXmlElementExists(ref user_doc,
                                        para_key, para_index, direction, ele_list, match_mode);
            var ref_prs = GetPrs.GetOpenXmlElementExists(ref ref_doc,
                                        para_key, para_index,direction, ele_list, match_mode);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "OpenXmlElementExists");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        /// <summary>
        /// 判断指定OpenXmlElement是否含有OpenXmlElement
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="user_elem"></param>
        /// <param name="ref_elem"></param>
        /// <param name="direction"></param>
        /// <param name="ele_list"></param>
        /// <param name="match_mode"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static JObject CheckOpenXmlElementExists(ref WordprocessingDocument user_doc, 
            ref WordprocessingDocument ref_doc, OpenXmlElement user_elem,OpenXmlElement ref_elem, Direction direction, List<string> ele_list, MatchMode match_mode = MatchMode.Text, CheckPrs.Mode mode = CheckPrs.Mode.EQUAL)
        {
            var obj = new JObject();
            // Each element is paired with its own document: user_elem is read with user_doc and
            // ref_elem with ref_doc, so the two must come from the matching documents.
            var user_prs = GetPrs.GetOpenXmlElementExists(ref user_doc,
                                        user_elem, direction, ele_list, match_mode);
            var ref_prs = GetPrs.GetOpenXmlElementExists(ref ref_doc,
                                      ref_elem, direction, ele_list, match_mode);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "OpenXmlElementExists");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        /// <summary>
        /// 检查多个段落指定方向是否含有指定的OpenXmlElement
        /// </summary>
        /// <param name="user_doc"></param>
        /// <param name="ref_doc"></param>
        /// <param name="paras"></param>
        /// <param name="direction"></param>
        /// <param name="ele_list"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static JObject CheckOpenXmlElementExists(ref WordprocessingDocument user_doc,
                        ref WordprocessingDocument ref_doc, JObject paras, Direction direction, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Plural form over a paras object; it has no MatchMode parameter, so
            // GetOpenXmlElementExists is called without one.
            var user_prs = GetPrs.GetOpenXmlElementExists(ref user_doc,paras,direction, ele_list);
            var ref_prs = GetPrs.GetOpenXmlElementExists(ref ref_doc, paras, direction, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "OpenXmlElementExists");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckOpenXmlElementDescendants(OpenXmlElement user_ele, OpenXmlElement ref_ele, List<string> descendants_list, Mode mode = Mode.HASVALUES)
        {
            var obj = new JObject();
            // Works directly on two elements with no documents involved. It defaults to HASVALUES,
            // unlike the other checks, so by default it reports whether the user element has any
            // of the listed descendants.
            var user_prs = GetPrs.GetOpenXmlElementDescendants(user_ele,descendants_list);
            var ref_prs = GetPrs.GetOpenXmlElementDescendants(ref_ele,descendants_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    result["result"] = ((JToken)user_prs).HasValues;
                    break;
            }
            obj.Add("property", "OpenXmlElementDescendants");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }


        public static JObject CheckCatalogFieldCodes(ref WordprocessingDocument user_doc,
                      ref WordprocessingDocument ref_doc, string para_key, int para_index, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Besides equality, HASVALUES reports whether any field code was found for the user
            // paragraph, as a single boolean under result.
            var user_prs = GetPrs.GetCatalogFieldCodes(ref user_doc, para_key, para_index);
            var ref_prs = GetPrs.GetCatalogFieldCodes(ref ref_doc, para_key, para_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    result["result"] = ((JToken)user_prs).HasValues;
                    break;
                    
            }
            obj.Add("property", "CatalogFieldCodes");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckDocumentBackgroundProperties(ref WordprocessingDocument user_doc,
                         ref WordprocessingDocument ref_doc, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // ele_list picks the background properties read from both documents; HASVALUES
            // inspects only the user values.
            var user_prs = GetPrs.GetDocumentBackgroundProperties(ref user_doc, ele_list);
            var ref_prs = GetPrs.GetDocumentBackgroundProperties(ref ref_doc, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }
            obj.Add("property", "DocumentBackgroundProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphTabsProperties(ref WordprocessingDocument user_doc,
                       ref WordprocessingDocument ref_doc, string para_key, int para_index,Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Takes no ele_list: GetParagraphTabsProperties decides which tab values are read for
            // the located paragraph.
            var user_prs = GetPrs.GetParagraphTabsProperties(ref user_doc, para_key, para_index);
            var ref_prs = GetPrs.GetParagraphTabsProperties(ref ref_doc, para_key, para_index);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphTabsProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckParagraphsTabsProperties(ref WordprocessingDocument user_doc,
                                    ref WordprocessingDocument ref_doc, JObject paras, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Plural form over a paras object with the same two comparison modes.
            var user_prs = GetPrs.GetParagraphsTabsProperties(ref user_doc, paras);
            var ref_prs = GetPrs.GetParagraphsTabsProperties(ref ref_doc, paras);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ParagraphsTabsProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckOpenXmlElementProperties(OpenXmlElement user_ele, OpenXmlElement ref_ele, string using_str, string code_str, List<string> ele_list = null,
            Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // using_str and code_str are passed unchanged to GetOpenXmlElementProperties for each
            // element. ele_list defaults to null, and that null is forwarded as well.
            var user_prs = GetPrs.GetOpenXmlElementProperties(user_ele, using_str, code_str,ele_list);
            var ref_prs = GetPrs.GetOpenXmlElementProperties(ref_ele, using_str, code_str,ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "OpenXmlElementProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckOpenXmlElementProperties(WordprocessingDocument user_doc, WordprocessingDocument ref_doc, string using_str, string code_str, object arg0=null,
           Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // The document-level form passes the same using_str, code_str and arg0 to both reads.
            // arg0 defaults to null and is forwarded as is.
            var user_prs = GetPrs.GetOpenXmlElementProperties(user_doc, using_str, code_str, arg0);
            var ref_prs = GetPrs.GetOpenXmlElementProperties(ref_doc, using_str, code_str,arg0);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "OpenXmlElementProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckFileExists(string file_path, string file_name)
        {
            var obj = new JObject();
            var result = new JObject();
            // The two strings are joined by plain concatenation, so file_path must end with a
            // directory separator. A folder C:\out\ with name a.docx gives C:\out\a.docx, while
            // C:\out gives C:\outa.docx. File.Exists returns false rather than throwing for an
            // empty, invalid or inaccessible path, so such input reads as a missing file.
            result.Add("result", System.IO.File.Exists(file_path + file_name));
            obj.Add("property", "FileExists");
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckThemeProperties(ref WordprocessingDocument user_doc,
                ref WordprocessingDocument ref_doc, List<string> ele_list, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // ele_list selects the theme properties read from both documents; only EQUAL and
            // NOT_EQUAL are compared.
            var user_prs = GetPrs.GetThemeProperties(ref user_doc, ele_list);
            var ref_prs = GetPrs.GetThemeProperties(ref ref_doc, ele_list);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "ThemeProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckIsParagraphsInDifferentSection(ref WordprocessingDocument user_doc,
                         ref WordprocessingDocument ref_doc, JObject paras, MatchMode match_mode = MatchMode.Text, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Both documents are asked whether the paragraphs in paras fall into different
            // sections, using the same match_mode. EQUAL then passes when both give the same
            // answers.
            var user_prs = GetPrs.IsParagraphsInDifferentSection(ref user_doc, paras, match_mode);
            var ref_prs = GetPrs.IsParagraphsInDifferentSection(ref ref_doc, paras, match_mode);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
            }
            obj.Add("property", "IsParagraphsInDifferentSection");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckNoHeaderFooter(Header header)
        {
            var obj = new JObject();
            // The verdict comes straight from GetPrs.NoHeaderFooter and is stored as the result
            // value. There is no reference document, so the output has no user or reference key.
            var result = GetPrs.NoHeaderFooter(header);
            obj.Add("property", "NoHeaderFooter");
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckNoHeaderFooter(Footer footer)
        {
            var obj = new JObject();
            // Footer overload: the same output shape as the header version, with the verdict taken
            // from GetPrs.NoHeaderFooter for the footer.
            var result = GetPrs.NoHeaderFooter(footer);
            obj.Add("property", "NoHeaderFooter");
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckNoHeaderFooter(SectionProperties sectPr, Common.HeaderFooterType type)
        {
            var obj = new JObject();
            // Section form: the section and the header or footer type are handed to
            // GetPrs.NoHeaderFooter, and its verdict becomes the result value.
            var result = GetPrs.NoHeaderFooter(sectPr, type);
            obj.Add("property", "NoHeaderFooter");
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckCustomProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, Func func, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // The same func drives both reads through GetCustomProperties. This overload accepts
            // six modes: EQUAL, NOT_EQUAL, HASVALUES, SMALLEROREQUAL, SMALLER and GREATER.
            var user_prs = GetPrs.GetCustomProperties(ref user_doc, func);
            var ref_prs = GetPrs.GetCustomProperties(ref ref_doc, func);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
                case Mode.SMALLEROREQUAL:
                    SmallerOrEqual(user_prs, ref_prs, ref result);
                    break;
                case Mode.SMALLER:
                    Smaller(user_prs, ref_prs, ref result);
                    break;
                case Mode.GREATER:
                    // Numbers are compared by size; other values (e.g. the flags of 154998's 9.1)
                    // must equal the reference value.
                    foreach (var item in ref_prs) {
                        // The conditional applies after both TryParse calls. With user 12 and
                        // reference 10, both parse and 12 > 10 gives true. With 10 against 10 the
                        // result is false because the test is strict. With abc against abc neither
                        // parses, so the values are compared as text and give true. A user key
                        // missing from the values gives false before any parsing.
                        if (user_prs[item.Key] != null && (double.TryParse(user_prs[item.Key].ToString(), out var userValue)
                            && double.TryParse(item.Value.ToString(), out var refValue)
                            ? userValue > refValue : user_prs[item.Key].ToString() == item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }

            obj.Add("property", "CustomProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckCustomProperties(Func2 func)
        {
            var obj = new JObject();
            var result = new JObject();
            // The null-conditional call means a null func leaves result as an empty object instead
            // of throwing. func receives result by reference, so it may fill it or replace it; the
            // object result refers to afterwards is the one added.
            func?.Invoke(ref result);
            obj.Add("property", "CustomProperties");
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckPageSetupProperties(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, List<string> ele_list)
        {
            var obj = new JObject();
            // ele_list selects the page setup values read from both documents; there is no mode,
            // so only equality is checked.
            var user_prs = GetPrs.GetPageSetupProperties(ref user_doc, ele_list);
            var ref_prs = GetPrs.GetPageSetupProperties(ref ref_doc, ele_list);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "PageSetupProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckAxisPositionOfLineChartInPivotChart(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc,
          int chartOrder, string axisPos)
        {
            var obj = new JObject();
            // chartOrder and axisPos are forwarded unchanged to
            // GetAxisPositionOfLineChartInPivotChart for both documents, and the results must be
            // equal.
            var user_prs = GetPrs.GetAxisPositionOfLineChartInPivotChart(ref user_doc, chartOrder, axisPos);
            var ref_prs = GetPrs.GetAxisPositionOfLineChartInPivotChart(ref ref_doc, chartOrder, axisPos);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "PageSetupProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }


        public static JObject CheckChartValueAxisTickMark(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string drawing_type,
          int chartIndex, int position)
        {
            var obj = new JObject();
            // drawing_type, chartIndex and position select the axis whose tick mark values are
            // read; the comparison is fixed to equality.
            var user_prs = GetPrs.GetChartValueAxisTickMark(ref user_doc, drawing_type, chartIndex, position);
            var ref_prs = GetPrs.GetChartValueAxisTickMark(ref ref_doc, drawing_type, chartIndex, position);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "PageSetupProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckMarkerOfLineChartInChart(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string drawing_type,
         int chartIndex, bool isSymbol = true, bool isSize = true, bool isSolidFill = true)
        {
            var obj = new JObject();
            // The three flags, all true by default, choose which marker attributes
            // GetMarkerOfLineChartInChart reads. An attribute that is turned off drops out of both
            // value sets.
            var user_prs = GetPrs.GetMarkerOfLineChartInChart(ref user_doc, drawing_type, chartIndex,  isSymbol,  isSize,  isSolidFill);
            var ref_prs = GetPrs.GetMarkerOfLineChartInChart(ref ref_doc, drawing_type, chartIndex, isSymbol, isSize, isSolidFill);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "PageSetupProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }
        public static JObject CheckOverlapOfBarChartInChart(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string drawing_type,
         int chartIndex, int barcharOrder)
        {
            var obj = new JObject();
            // barcharOrder selects the bar chart inside the chart at chartIndex, and the overlap
            // values of the two documents must be equal.
            var user_prs = GetPrs.GetOverlapOfBarChartInChart(ref user_doc, drawing_type, chartIndex, barcharOrder);
            var ref_prs = GetPrs.GetOverlapOfBarChartInChart(ref ref_doc, drawing_type, chartIndex, barcharOrder);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "PageSetupProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckChartColor(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string drawing_type,
         int chartIndex)
        {
            var obj = new JObject();
            // Reads the colour values GetChartColor returns for the selected chart and compares
            // them with Common.Equals.
            var user_prs = GetPrs.GetChartColor(ref user_doc, drawing_type, chartIndex);
            var ref_prs = GetPrs.GetChartColor(ref ref_doc, drawing_type, chartIndex);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "PageSetupProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckChartBlipFill(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, string drawing_type,
         int chartIndex)
        {
            var obj = new JObject();
            // Reads the fill values GetChartBlipFill returns for the selected chart; there is no
            // mode, so only equality is checked.
            var user_prs = GetPrs.GetChartBlipFill(ref user_doc, drawing_type, chartIndex);
            var ref_prs = GetPrs.GetChartBlipFill(ref ref_doc, drawing_type, chartIndex);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "PageSetupProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        // GetBarChartSeriesText
        public static JObject CheckBarChartSeriesText(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, int chartOrder = 1, Mode mode = Mode.EQUAL)
        {
            var obj = new JObject();
            // Each reference key is matched by exact text against the user value; only EQUAL is
            // listed, so any other mode returns an empty result.
            var user_prs = GetPrs.GetBarChartSeriesText(ref user_doc, chartOrder);
            var ref_prs = GetPrs.GetBarChartSeriesText(ref ref_doc, chartOrder);
            var result = new JObject();
            switch (mode)
            {
                case Mode.EQUAL:
                    foreach (var item in ref_prs)
                    {
                        if (user_prs[item.Key] != null && user_prs[item.Key].ToString().Equals(item.Value.ToString()))
                        {
                            result.Add(item.Key, true);
                        }
                        else
                        {
                            result.Add(item.Key, false);
                        }
                    }
                    break;
            }
            obj.Add("property", "chartCategoryAxisData");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }


        // GetTableColumnWidth
        public static JObject CheckTableColumnWidth(ref WordprocessingDocument user_doc, ref WordprocessingDocument ref_doc, int tbl_index, List<int> columns)
        {
            var obj = new JObject();
            // columns lists the column numbers read from table tbl_index, the same list for both
            // documents, and the widths must match through Common.Equals.
            var user_prs = GetPrs.GetTableColumnWidth(ref user_doc, tbl_index, columns);
            var ref_prs = GetPrs.GetTableColumnWidth(ref ref_doc, tbl_index, columns);
            var result = new JObject();
            Common.Equals(user_prs, ref_prs, ref result);
            obj.Add("property", "PageSetupProperties");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        // GetTableStyle
        public static JObject CheckTableStyle(
            ref WordprocessingDocument user_doc,
            ref WordprocessingDocument ref_doc,
            int tbl_index = 1, CheckPrs.Mode checkMode = CheckPrs.Mode.EQUAL)
        {
            var obj = new JObject();
            // tbl_index defaults to 1. HASVALUES reports whether the user table has style values,
            // with the reference ignored.
            var user_prs = GetPrs.GetTableStyle(ref user_doc, tbl_index);
            var ref_prs = GetPrs.GetTableStyle(ref ref_doc, tbl_index);
            var result = new JObject();
            switch (checkMode)
            {
                case Mode.EQUAL:
                    Common.Equals(user_prs, ref_prs, ref result);
                    break;
                case Mode.NOT_EQUAL:
                    NotEquals(user_prs, ref_prs, ref result);
                    break;
                case Mode.HASVALUES:
                    HasValues(user_prs, ref result);
                    break;
            }


            obj.Add("property", "ParagraphText");
            obj.Add("user", user_prs);
            obj.Add("reference", ref_prs);
            obj.Add("result", result);
            return obj;
        }

        public static JObject CheckCustomProperties(DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc, DocumentFormat.OpenXml.Packaging.WordprocessingDocument ref_doc, Func<DocumentFormat.OpenXml.Packaging.WordprocessingDocument, DocumentFormat.OpenXml.Packaging.WordprocessingDocument, JObject> func)
        {
            var obj = new JObject();
            // func gets both documents and its return value becomes result directly. Unlike the
            // Func2 overload, a null func is not guarded, so invoking it throws
            // NullReferenceException. The documents are passed by value here, so func cannot
            // replace the caller's document variables.
            var result = func(user_doc, ref_doc);
            obj.Add("property", "CustomProperties");
            obj.Add("result", result);
            return obj;
        }
    }

}
