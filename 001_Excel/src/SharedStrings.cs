/*
 * Turns raw names and values into the text shown in grading messages, using three lookup objects
 * filled in the constructor. formatCodeTable maps number-format ids, as strings, to their format
 * code text, and keyTable maps property names to display labels. valueTable starts empty and
 * nothing here fills it. Each lookup relies on the JObject indexer returning null for a missing
 * name, then falls back to the input itself, or to the empty label for blank input.
 */
using Newtonsoft.Json.Linq;

namespace Excel
{
    public class SharedStrings
    {
        private JObject formatCodeTable = new JObject();
        private JObject keyTable = new JObject();
        private JObject valueTable = new JObject();

        public SharedStrings()
        {
            // The ids are not contiguous; any id not listed here reaches the fallback in
            // GetFormatCode.
            formatCodeTable.Add("0", "常规");
            formatCodeTable.Add("1", "0");
            formatCodeTable.Add("2", "0.00");
            formatCodeTable.Add("3", "#,##0");
            formatCodeTable.Add("4", "#,##0.00");
            formatCodeTable.Add("9", "0%");
            formatCodeTable.Add("10", "0.00%");
            formatCodeTable.Add("11", "0.00E+00");
            formatCodeTable.Add("12", "# ?/?");
            formatCodeTable.Add("13", "# ??/??");
            formatCodeTable.Add("14", "mm-dd-yy");
            formatCodeTable.Add("15", "d-mmm-yy");
            formatCodeTable.Add("16", "d-mmm");
            formatCodeTable.Add("17", "mmm-yy");
            formatCodeTable.Add("18", "h:mm AM/PM");
            formatCodeTable.Add("19", "h:mm:ss AM/PM");
            formatCodeTable.Add("20", "h:mm");
            formatCodeTable.Add("21", "h:mm:ss");
            formatCodeTable.Add("22", "m/d/yy h:mm");
            formatCodeTable.Add("31", "yyyy\"年\"m\"月\"d\"日\"");
            formatCodeTable.Add("37", "#,##0 ;(#,##0)");
            formatCodeTable.Add("38", "#,##0 ;[Red](#,##0)");
            formatCodeTable.Add("39", "#,##0.00;(#,##0.00)");
            formatCodeTable.Add("40", "#,##0.00;[Red](#,##0.00)");
            formatCodeTable.Add("45", "mm:ss");
            formatCodeTable.Add("46", "[h]:mm:ss");
            formatCodeTable.Add("47", "mmss.0");
            formatCodeTable.Add("48", "##0.0E+0");
            formatCodeTable.Add("49", "文本");

            // 详细属性表
            keyTable.Add("width", "宽度");
            keyTable.Add("height", "高度");
        }

        /// <summary>
        /// A listed id returns its format text: "2" gives "0.00". Any other id, such as "5", gives
        /// "5(未知格式)".
        /// </summary>
        public string GetFormatCode(string id)
        {
            if (null != formatCodeTable[id])
            {
                return formatCodeTable[id].ToString();
            }

            return id + "(未知格式)";
        }

        /// <summary>
        /// null or "" give the empty label, "width" gives 宽度, and an unlisted name such as "color"
        /// comes back unchanged.
        /// </summary>
        public string GetKey(string key)
        {
            if (null == key || "" == key)
            {
                return "空";
            }

            if (null != keyTable[key])
            {
                return keyTable[key].ToString();
            }

            return key;
        }

        /// <summary>
        /// Like GetKey, but the text "none" also counts as blank. Because valueTable is empty,
        /// every other value comes back unchanged.
        /// </summary>
        public string GetValue(string value)
        {
            if (null == value || "" == value || "none" == value)
            {
                return "空";
            }

            if (null != valueTable[value])
            {
                return valueTable[value].ToString();
            }

            return value;
        }
    }
}
