// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): the effective character
// format, each value taken from the nearest level that sets it (direct run properties, style and
// the styles it is based on, document defaults). Theme font references are resolved through the
// document's theme.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Pelbelio.Doc.Formatting
{
    public class CharacterFormat
    {
        internal CharacterFormat(IEnumerable<OpenXmlElement> levels, DocumentContext context)
        {
            List<OpenXmlElement> props = levels.Where(l => l != null).ToList();
            List<W.RunFonts> fonts = props.Select(l => l.GetFirstChild<W.RunFonts>()).Where(f => f != null).ToList();
            string lang = props.Select(l => l.GetFirstChild<W.Languages>()?.EastAsia?.Value).FirstOrDefault(v => v != null);

            // A theme reference outranks a font name on the same level.
            W.RunFonts ea = fonts.FirstOrDefault(f => f.EastAsia != null || f.EastAsiaTheme != null);
            FontCN = ea?.EastAsiaTheme != null ? context.ThemeFont(ea.EastAsiaTheme.Value, lang) : ea?.EastAsia?.Value;
            W.RunFonts ascii = fonts.FirstOrDefault(f => f.Ascii != null || f.AsciiTheme != null);
            FontEN = ascii?.AsciiTheme != null ? context.ThemeFont(ascii.AsciiTheme.Value, lang) : ascii?.Ascii?.Value;
            FontCN = FontCN ?? string.Empty;
            FontEN = FontEN ?? string.Empty;

            // w:sz in half-points; 10 points when no level sets it.
            string size = props.Select(l => l.GetFirstChild<W.FontSize>()?.Val?.Value).FirstOrDefault(v => v != null);
            FontSizeCN = SizeName(size == null ? 20f : float.Parse(size, CultureInfo.InvariantCulture));

            W.Bold bold = props.Select(l => l.GetFirstChild<W.Bold>()).FirstOrDefault(b => b != null);
            Bold = bold != null && (bold.Val == null || bold.Val.Value);
            W.Italic italic = props.Select(l => l.GetFirstChild<W.Italic>()).FirstOrDefault(i => i != null);
            Italic = italic != null && (italic.Val == null || italic.Val.Value);
        }

        /// <summary>East Asian (Chinese) font name.</summary>
        public string FontCN { get; }

        /// <summary>Western (ASCII) font name.</summary>
        public string FontEN { get; }

        /// <summary>The Chinese size name (三号 = 16 pt), else the size in points ("11").</summary>
        public string FontSizeCN { get; }

        public bool Bold { get; }

        public bool Italic { get; }

        private static readonly float[] HalfPoints = { 84, 72, 52, 48, 44, 36, 32, 30, 28, 24, 21, 18, 15, 13, 11, 10 };
        private static readonly string[] Names = { "初号", "小初", "一号", "小一", "二号", "小二", "三号", "小三", "四号", "小四", "五号", "小五", "六号", "小六", "七号", "八号" };

        private static string SizeName(float halfPoints)
        {
            int i = System.Array.IndexOf(HalfPoints, halfPoints);
            return i >= 0 ? Names[i] : (halfPoints / 2f).ToString(CultureInfo.InvariantCulture);
        }
    }
}
