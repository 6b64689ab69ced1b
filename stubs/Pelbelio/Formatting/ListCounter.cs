// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): computes the list labels
// (Paragraph.ListText) from numbering.xml, counting the numbered paragraphs in document order.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Pelbelio.Doc.Formatting
{
    internal class ListCounter
    {
        private readonly DocumentContext context;
        private readonly W.Numbering numbering;

        internal ListCounter(DocumentContext context, W.Numbering numbering)
        {
            this.context = context;
            this.numbering = numbering;
        }

        /// <summary>
        /// The level definition used by list numId at level ilvl (a level override first), or null.
        /// </summary>
        internal W.Level Level(int numId, int ilvl)
        {
            W.NumberingInstance num = Instance(numId);
            if (num == null)
            {
                return null;
            }
            W.Level over = num.Elements<W.LevelOverride>().FirstOrDefault(o => o.LevelIndex?.Value == ilvl)?.Level;
            if (over != null)
            {
                return over;
            }
            int absId = num.AbstractNumId?.Val?.Value ?? -1;
            W.AbstractNum abs = numbering.Elements<W.AbstractNum>().FirstOrDefault(a => a.AbstractNumberId?.Value == absId);
            return abs?.Elements<W.Level>().FirstOrDefault(l => l.LevelIndex?.Value == ilvl);
        }

        private W.NumberingInstance Instance(int numId)
        {
            if (numbering == null || numId == 0)
            {
                return null;
            }
            return numbering.Elements<W.NumberingInstance>().FirstOrDefault(n => n.NumberID?.Value == numId);
        }

        private int Start(int numId, int ilvl)
        {
            W.LevelOverride over = Instance(numId)?.Elements<W.LevelOverride>().FirstOrDefault(o => o.LevelIndex?.Value == ilvl);
            if (over?.StartOverrideNumberingValue?.Val != null)
            {
                return over.StartOverrideNumberingValue.Val.Value;
            }
            return Level(numId, ilvl)?.StartNumberingValue?.Val?.Value ?? 0;
        }

        internal Dictionary<W.Paragraph, string> Count(IEnumerable<W.Paragraph> paragraphs)
        {
            Dictionary<W.Paragraph, string> texts = new Dictionary<W.Paragraph, string>();
            Dictionary<int, int?[]> counters = new Dictionary<int, int?[]>();
            foreach (W.Paragraph p in paragraphs)
            {
                int numId, ilvl;
                context.NumberingOf(p, out numId, out ilvl);
                W.Level level = Level(numId, ilvl);
                if (level == null || ilvl > 8)
                {
                    continue;
                }
                int?[] c;
                if (!counters.TryGetValue(numId, out c))
                {
                    c = new int?[9];
                    counters.Add(numId, c);
                }
                c[ilvl] = c[ilvl].HasValue ? c[ilvl] + 1 : Start(numId, ilvl);
                for (int deeper = ilvl + 1; deeper < 9; deeper++)
                {
                    // A level restarts after any higher level unless its lvlRestart says otherwise
                    // (0: never; n: only after levels 1..n, counted from 1).
                    int? restart = Level(numId, deeper)?.LevelRestart?.Val?.Value;
                    if (restart == null || ilvl < restart.Value)
                    {
                        c[deeper] = null;
                    }
                }
                bool legal = level.IsLegalNumberingStyle != null && level.IsLegalNumberingStyle.Val?.Value != false;
                string pattern = level.LevelText?.Val?.Value ?? string.Empty;
                texts[p] = Regex.Replace(pattern, "%([1-9])", m =>
                {
                    int l = m.Groups[1].Value[0] - '1';
                    int value = c[l] ?? Start(numId, l);
                    W.NumberFormatValues fmt = Level(numId, l)?.NumberingFormat?.Val?.Value ?? W.NumberFormatValues.Decimal;
                    return Format(value, legal && l < ilvl ? W.NumberFormatValues.Decimal : fmt);
                });
                if (level.NumberingFormat?.Val?.Value == W.NumberFormatValues.None)
                {
                    texts[p] = string.Empty;
                }
            }
            return texts;
        }

        private const string ChineseDigits = "〇一二三四五六七八九";
        private const string LegalDigits = "零壹贰叁肆伍陆柒捌玖";

        internal static string Format(int n, W.NumberFormatValues fmt)
        {
            switch (fmt)
            {
                case W.NumberFormatValues.UpperRoman: return Roman(n);
                case W.NumberFormatValues.LowerRoman: return Roman(n).ToLowerInvariant();
                case W.NumberFormatValues.UpperLetter: return Letter(n);
                case W.NumberFormatValues.LowerLetter: return Letter(n).ToLowerInvariant();
                case W.NumberFormatValues.DecimalZero: return n < 10 ? "0" + n : n.ToString(CultureInfo.InvariantCulture);
                case W.NumberFormatValues.DecimalFullWidth:
                case W.NumberFormatValues.DecimalFullWidth2:
                    return new string(n.ToString(CultureInfo.InvariantCulture).Select(d => (char)(d - '0' + '０')).ToArray());
                case W.NumberFormatValues.DecimalEnclosedCircle:
                case W.NumberFormatValues.DecimalEnclosedCircleChinese:
                    return n >= 1 && n <= 20 ? ((char)('①' + n - 1)).ToString() : n.ToString(CultureInfo.InvariantCulture);
                case W.NumberFormatValues.ChineseCounting:
                case W.NumberFormatValues.ChineseCountingThousand:
                case W.NumberFormatValues.JapaneseCounting:
                case W.NumberFormatValues.TaiwaneseCounting:
                case W.NumberFormatValues.TaiwaneseCountingThousand:
                    return Chinese(n, "零一二三四五六七八九", "十百千");
                case W.NumberFormatValues.ChineseLegalSimplified:
                    return Chinese(n, LegalDigits, "拾佰仟");
                case W.NumberFormatValues.IdeographDigital:
                case W.NumberFormatValues.TaiwaneseDigital:
                    return new string(n.ToString(CultureInfo.InvariantCulture).Select(d => ChineseDigits[d - '0']).ToArray());
                case W.NumberFormatValues.IdeographTraditional:
                    return n >= 1 && n <= 10 ? "甲乙丙丁戊己庚辛壬癸"[n - 1].ToString() : n.ToString(CultureInfo.InvariantCulture);
                case W.NumberFormatValues.IdeographZodiac:
                    return n >= 1 && n <= 12 ? "子丑寅卯辰巳午未申酉戌亥"[n - 1].ToString() : n.ToString(CultureInfo.InvariantCulture);
                case W.NumberFormatValues.None:
                    return string.Empty;
                default:
                    return n.ToString(CultureInfo.InvariantCulture);
            }
        }

        private static string Roman(int n)
        {
            if (n <= 0)
            {
                return n.ToString(CultureInfo.InvariantCulture);
            }
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] marks = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                for (; n >= values[i]; n -= values[i])
                {
                    sb.Append(marks[i]);
                }
            }
            return sb.ToString();
        }

        private static string Letter(int n)
        {
            // Word repeats the letter: A..Z, AA..ZZ, AAA..
            if (n <= 0)
            {
                return n.ToString(CultureInfo.InvariantCulture);
            }
            return new string((char)('A' + (n - 1) % 26), (n - 1) / 26 + 1);
        }

        /// <summary>
        /// Chinese counting below 10000: 一, 十, 十一, 二十, 一百零五, 一千零一十.
        /// </summary>
        private static string Chinese(int n, string digits, string units)
        {
            if (n <= 0 || n >= 10000)
            {
                return n.ToString(CultureInfo.InvariantCulture);
            }
            StringBuilder sb = new StringBuilder();
            int[] parts = { n / 1000, n / 100 % 10, n / 10 % 10, n % 10 };
            bool zero = false;
            for (int i = 0; i < 4; i++)
            {
                if (parts[i] == 0)
                {
                    zero = sb.Length > 0;
                    continue;
                }
                if (zero)
                {
                    sb.Append(digits[0]);
                    zero = false;
                }
                sb.Append(digits[parts[i]]);
                if (i < 3)
                {
                    sb.Append(units[2 - i]);
                }
            }
            string s = sb.ToString();
            // 10 to 19 read 十, 十一 .. 十九 (the legal form keeps 壹拾).
            if (n >= 10 && n < 20 && digits[1] == '一')
            {
                s = s.Substring(1);
            }
            return s;
        }
    }
}
