/*
 * Holds fixed lookup tables that turn property keys and font sizes read from a Word document into
 * Chinese display labels, and that turn those font size labels back into numbers. The constructor
 * fills all three JObject tables once, and the getters only read them, so one instance can be
 * reused for many lookups. GetSharedString and GetFontSizeVal return the input itself, or a
 * suffixed form of it, when a key is not in a table. GetFontSize reverses GetFontSizeVal: it
 * accepts either a named size or a number ending in the point suffix that GetFontSizeVal appends,
 * so a value can round trip through both methods.
 */
using Newtonsoft.Json.Linq;

namespace Word
{
    public class SharedStrings
    {
        /// <summary>
        /// Maps property keys, mostly element and attribute names joined by underscores such as
        /// pgMar_top, to bracketed labels. Several keys share one label: sz_val, szCs_val and
        /// numbering_sz_val all give the same font size label, and pgMar_gutter and gutter give the
        /// same gutter label.
        /// </summary>
        JObject ss = new JObject();
        /// <summary>
        /// Maps a point size, written as a string, to its Chinese named font size; read only by
        /// GetFontSizeVal.
        /// </summary>
        JObject fontSizeVal = new JObject();
        /// <summary>
        /// Exact inverse of fontSizeVal, read only by GetFontSize; an entry added to one table
        /// needs its mirror in the other, or a named size will no longer convert back to the same
        /// number.
        /// </summary>
        JObject fontSize = new JObject();
        /// <summary>
        /// JObject.Add throws when the property name already exists, so every key added to a table
        /// here must be distinct, or construction fails.
        /// </summary>
        public SharedStrings()
        {
            ss.Add("width", "【宽度】");
            ss.Add("height", "【高度】");
            ss.Add("top", "顶端对齐");
            ss.Add("bottom", "底端对齐");
            ss.Add("left", "左对齐");
            ss.Add("right", "右对齐");
            ss.Add("center", "居中对齐");
            ss.Add("both", "两端对齐");
            ss.Add("header", "【页眉】");
            ss.Add("footer", "【页脚】");
            ss.Add("gutter", "【装订线】");
            ss.Add("landscape", "【横向】");
            ss.Add("anchor_behindDoc", "【图片处于文档之下】");
            ss.Add("b", "【加粗】");
            ss.Add("bodyPr_bIns", "【文本框下边距】");
            ss.Add("bodyPr_lIns", "【文本框左边距】");
            ss.Add("bodyPr_rIns", "【文本框右边距】");
            ss.Add("bodyPr_tIns", "【文本框上边距】");
            ss.Add("bottom_color", "【下框线颜色】");
            ss.Add("bottom_space", "【下框线间距】");
            ss.Add("bottom_val", "【下框线】");
            ss.Add("CategoryAxisMajorGridlines", "【主轴主要水平网格线】");
            ss.Add("CategoryAxisMinorGridlines", "【主轴次要水平网格线】");
            ss.Add("ValueAxisMajorGridlines", "【主轴主要垂直网格线】");
            ss.Add("ValueAxisMinorGridlines", "【主轴次要垂直网格线】");
            ss.Add("cNvPr_name", "【名称】");
            ss.Add("color_themeColor", "【字体主题】");
            ss.Add("color_val", "【字体颜色】");
            ss.Add("cols_num", "【栏目数量】");
            ss.Add("cols_space", "【栏间距】");
            ss.Add("cols_sep", "【栏目分隔线】");
            ss.Add("column_count", "【表格列数】");
            ss.Add("creator", "【作者】");
            ss.Add("docGrid_type", "【文档网格】");
            ss.Add("all_field_codes", "【域代码】");
            ss.Add("framePr_dropCap", "【首字下沉位置】");
            ss.Add("framePr_lines", "【首字下沉行数】");
            ss.Add("imagedata_blacklevel", "【图像亮度】");
            ss.Add("imagedata_gain", "【图像强度】");
            ss.Add("imagedata_title", "【图片名称】");
            ss.Add("ind_firstLineChars", "【首行缩进】");
            ss.Add("ind_hangingChars", "【悬挂缩进】");
            ss.Add("ind_leftChars", "【左侧缩进】");
            ss.Add("isLgl", "【正规形式编号】");
            ss.Add("jc_val", "【对齐方式】");
            ss.Add("keepNext", "【与下段同页】");
            ss.Add("lvlJc_val", "【编号对齐方式】");
            ss.Add("lvlText_val", "【编号格式】");
            ss.Add("name_val", "【段落样式】");
            ss.Add("numbering_ind_left", "【编号左侧缩进】");
            ss.Add("numbering_sz_val", "【字号】");
            ss.Add("numFmt_val", "【编号样式】");
            ss.Add("ofPieChart_ofPieType_val", "【饼图类型】");
            ss.Add("ofPieChart_ser_dLbls_dLblPos_val", "【饼图标签位置】");
            ss.Add("ofPieChart_ser_dLbls_showCatName_val", "【饼图标签类别名称】");
            ss.Add("ofPieChart_ser_dLbls_showVal_val", "【饼图标签值】");
            ss.Add("ofPieChart_ser_dLbls_showPercent_val", "【饼图标签百分比】");
            ss.Add("ofPieChart_ser_dLbls_showLeaderLines_val", "【饼图标签显示引导线】");
            ss.Add("ofPieChart_splitPos_val", "【饼图第二绘图区中的值】");
            ss.Add("outlineLvl_val", "【大纲级别】");
            ss.Add("Pages", "【页面数量】");
            ss.Add("pBdr_bottom_val", "【下框线样式】");
            ss.Add("pBdr_bottom_color", "【下框线颜色】");
            ss.Add("pBdr_bottom_sz", "【下框线宽度】");
            ss.Add("pBdr_bottom_space", "【下框线距正文间距】");
            ss.Add("pBdr_left_val", "【左框线样式】");
            ss.Add("pBdr_left_color", "【左框线颜色】");
            ss.Add("pBdr_left_sz", "【左框线宽度】");
            ss.Add("pBdr_left_space", "【左框线距正文间距】");
            ss.Add("pBdr_right_val", "【右框线样式】");
            ss.Add("pBdr_right_color", "【右框线颜色】");
            ss.Add("pBdr_right_sz", "【右框线宽度】");
            ss.Add("pBdr_right_space", "【右框线距正文间距】");
            ss.Add("pBdr_top_val", "【上框线样式】");
            ss.Add("pBdr_top_color", "【上框线颜色】");
            ss.Add("pBdr_top_sz", "【上框线宽度】");
            ss.Add("pBdr_top_space", "【上框线距正文间距】");
            ss.Add("pgNumType_fmt", "【页码格式】");
            ss.Add("pgNumType_start", "【起始页码】");
            ss.Add("pgMar_bottom", "【页面下边距】");
            ss.Add("pgMar_footer", "【页脚距边界】");
            ss.Add("pgMar_gutter", "【装订线】");
            ss.Add("pgMar_header", "【页眉距边界】");
            ss.Add("pgMar_left", "【页面左边距】");
            ss.Add("pgMar_right", "【页面右边距】");
            ss.Add("pgMar_top", "【页面上边距】");
            ss.Add("pgSz_h", "【页面高度】");
            ss.Add("pgSz_orient", "【页面方向】");
            ss.Add("pgSz_w", "【页面宽度】");
            ss.Add("positionH_align_text", "【水平对齐方式】");
            ss.Add("positionH_relativeFrom", "【水平相对于】");
            ss.Add("positionV_align_text", "【垂直对齐方式】");
            ss.Add("positionV_relativeFrom", "【垂直相对于】");
            ss.Add("rFonts_ascii", "【西文字体】");
            ss.Add("rFonts_eastAsia", "【中文字体】");
            ss.Add("row_count", "【表格行数】");
            ss.Add("sizeRelH_relativeFrom", "【相对宽度】");
            ss.Add("sizeRelV_relativeFrom", "【相对高度】");
            ss.Add("shape_mso-position-horizontal", "【图形水平对齐方式】");
            ss.Add("shape_mso-position-vertical", "【图形垂直对齐方式】");
            ss.Add("shape_width", "【图形宽度】");
            ss.Add("shd_val", "【底纹图案样式】");
            ss.Add("shd_color", "【底纹图案颜色】");
            ss.Add("snapToGrid_val", "【对齐到网格】");
            ss.Add("spacing_after", "【段后间距】");
            ss.Add("spacing_afterAutospacing", "【自动段后间距】");
            ss.Add("spacing_afterLines", "【段后间距】");
            ss.Add("spacing_before", "【段前间距】");
            ss.Add("spacing_beforeAutospacing", "【自动段前间距】");
            ss.Add("spacing_beforeLines", "【段前间距】");
            ss.Add("spacing_line", "【行距】");
            ss.Add("spacing_val", "【字符间距】");
            ss.Add("start_val", "【编号起始值】");
            ss.Add("suff_val", "【编号之后】");
            ss.Add("szCs_val", "【字号】");
            ss.Add("sz_val", "【字号】");
            ss.Add("tabs_tab_leader", "【制表位前导符】");
            ss.Add("tabs_tab_pos", "【制表位位置】");
            ss.Add("tabs_tab_val", "【制表位对齐方式】");
            ss.Add("tag_column_count", "【标签列数】");
            ss.Add("tag_h_span", "【标签横向跨度】");
            ss.Add("tag_row_count", "【标签行数】");
            ss.Add("tag_v_span", "【标签纵向跨度】");
            ss.Add("tblpPr_tblpXSpec", "【表格水平位置】");
            ss.Add("tblpPr_tblpYSpec", "【表格垂直相位置】");
            ss.Add("tblpPr_horzAnchor", "【表格水平相对于】");
            ss.Add("tblpPr_vertAnchor", "【表格垂直相对于】");
            ss.Add("tblW_type", "【表格度量单位】");
            ss.Add("tblW_w", "【表格指定宽度】");
            ss.Add("textpath_string", "【水印文字内容】");
            ss.Add("textpath_font-family", "【水印文字字体】");
            ss.Add("textpath_font-size", "【水印文字字号】");
            ss.Add("title", "【标题】");
            ss.Add("wrapNone", "【文字不环绕】");
            ss.Add("wrapSquare_wrapText", "【文字环绕方式】");
            ss.Add("wrap_type", "【环绕方式】");

            // From here to the end of ss the keys cover page background fill and shape position
            // and size; xfrm_ext_cx and xfrm_ext_cy reuse the same labels as width and height.
            ss.Add("background_fill_title", "【页面颜色】");
            ss.Add("background_fill_type", "【填充效果】");
            ss.Add("xfrm_off_x", "【水平起始位置】");
            ss.Add("xfrm_off_y", "【垂直起始位置】");
            ss.Add("xfrm_ext_cx", "【宽度】");
            ss.Add("xfrm_ext_cy", "【高度】");
            ss.Add("ellipse", "【椭圆形】");
            ss.Add("tile", "【纹理】");

            // Keys are matched as exact strings, so "12" finds 小四 but "12.0" or "12.00" does not
            // and falls through to the point suffix in GetFontSizeVal.
            fontSizeVal.Add("6.5", "小六");
            fontSizeVal.Add("7.5", "六号");
            fontSizeVal.Add("9", "小五");
            fontSizeVal.Add("10.5", "五号");
            fontSizeVal.Add("12", "小四");
            fontSizeVal.Add("14", "四号");
            fontSizeVal.Add("15", "小三");
            fontSizeVal.Add("16", "三号");
            fontSizeVal.Add("18", "小二");
            fontSizeVal.Add("22", "二号");
            fontSizeVal.Add("24", "小一");
            fontSizeVal.Add("26", "一号");
            fontSizeVal.Add("36", "小初");
            fontSizeVal.Add("42", "初号");

            // Values are stored as strings and parsed to double by GetFontSize, so "10.5" here
            // becomes 10.5.
            fontSize.Add("小六", "6.5");
            fontSize.Add("六号", "7.5");
            fontSize.Add("小五", "9");
            fontSize.Add("五号", "10.5");
            fontSize.Add("小四", "12");
            fontSize.Add("四号", "14");
            fontSize.Add("小三", "15");
            fontSize.Add("三号", "16");
            fontSize.Add("小二", "18");
            fontSize.Add("二号", "22");
            fontSize.Add("小一", "24");
            fontSize.Add("一号", "26");
            fontSize.Add("小初", "36");
            fontSize.Add("初号", "42");
        }

        /// <summary>
        /// Returns the display label for a property key, a placeholder for a missing value, or the
        /// key unchanged when it has no label.
        /// </summary>
        public string GetSharedString(string key)
        {
            // Null, empty and "none" all return the same placeholder, so a caller cannot tell
            // these three cases apart from the result.
            if (key == null || key == "" || key == "none") return "空(或未知)";
            // The JObject indexer returns null for a missing property instead of throwing, and the
            // lookup is case-sensitive, so "Left" does not match "left".
            if (ss[key] != null)
            {
                return ss[key].ToString();
            }
            // An unknown key comes back as is, for example "foo" gives "foo", so raw values such
            // as colors or numbers pass through unchanged.
            return key;
        }

        /// <summary>
        /// Turns a point size string into its named size, or into the number with the point suffix
        /// when the size has no name.
        /// </summary>
        public string GetFontSizeVal(string key)
        {
            // Returns the empty marker that GetFontSize turns back into 0.
            if (key == "") return "空";
            if (fontSizeVal[key] != null)
            {
                return fontSizeVal[key].ToString();
            }
            else
            {
                // For example "11" is not a named size, so it becomes "11磅", which GetFontSize
                // strips and parses back to 11.
                return key + "磅";
            }
        }

        /// <summary>
        /// Turns a label from GetFontSizeVal back into a point size; 0 stands for empty or
        /// unrecognised input.
        /// </summary>
        public double GetFontSize(string key)
        {
            // Matches the empty marker from GetFontSizeVal, so an empty size round trips to 0.
            if (key == "空") return 0;
            if (key.EndsWith("磅"))
            {
                // Replace removes every suffix character and the remainder goes to double.Parse,
                // so "11磅" gives 11, while text that is not a number throws FormatException.
                return double.Parse(key.Replace("磅", ""));
            }
            // A named size such as "五号" finds "10.5" in fontSize, which parses to 10.5.
            if (fontSize[key] != null)
            {
                return double.Parse(fontSize[key].ToString());
            }
            // Unknown labels also give 0, the same value as empty input.
            return 0d;
        }
    }
}
