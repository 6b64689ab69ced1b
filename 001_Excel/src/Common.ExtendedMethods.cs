/*
 * String extension that passes its input, pattern and options unchanged to Regex.IsMatch and
 * returns that result.
 */
namespace Excel
{
    internal static class ExtendedMethods
    {
        /// <summary>
        /// 判定字符串是否匹配某正则
        /// </summary>
        public static bool IsMatch(this string input, string pattern, System.Text.RegularExpressions.RegexOptions option)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(input, pattern, option);
        }
    }
}
