// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): the effective paragraph
// format, each value taken from the nearest level that sets it (direct formatting, numbering level,
// paragraph style and the styles it is based on, document defaults).
// Units: indents and spacings in points (twips / 20); the "Chars" indents in characters and the
// "Lines" spacings in lines (hundredths / 100); LineSpacing in points for every rule, so single
// line spacing (w:line 240, auto) is 12.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Pelbelio.Doc.Formatting
{
    public class ParagraphFormat
    {
        internal ParagraphFormat(IEnumerable<OpenXmlElement> levels)
        {
            List<OpenXmlElement> props = levels.Where(l => l != null).ToList();
            List<W.Indentation> ind = props.Select(l => l.GetFirstChild<W.Indentation>()).Where(i => i != null).ToList();
            List<W.SpacingBetweenLines> sp = props.Select(l => l.GetFirstChild<W.SpacingBetweenLines>()).Where(s => s != null).ToList();

            LeftIndent = Twips(ind.Select(i => i.Left?.Value ?? i.Start?.Value).FirstOrDefault(v => v != null));
            LeftCharsIndent = Hundredths(ind.Select(i => i.LeftChars?.Value ?? i.StartCharacters?.Value).FirstOrDefault(v => v != null));
            RightIndent = Twips(ind.Select(i => i.Right?.Value ?? i.End?.Value).FirstOrDefault(v => v != null));
            RightCharsIndent = Hundredths(ind.Select(i => i.RightChars?.Value ?? i.EndCharacters?.Value).FirstOrDefault(v => v != null));
            // A first-line indent and a hanging indent exclude each other: the nearest level that
            // sets either one gives both.
            W.Indentation first = ind.FirstOrDefault(i => i.FirstLine != null || i.Hanging != null);
            FirstLineIndent = Twips(first?.FirstLine?.Value);
            HangingIndent = Twips(first?.Hanging?.Value);
            W.Indentation firstChars = ind.FirstOrDefault(i => i.FirstLineChars != null || i.HangingChars != null);
            FirstLineCharsIndent = Hundredths(firstChars?.FirstLineChars?.Value);
            HangingCharsIndent = Hundredths(firstChars?.HangingChars?.Value);

            BeforeSpacing = Twips(sp.Select(s => s.Before?.Value).FirstOrDefault(v => v != null));
            BeforeLinesSpacing = Hundredths(sp.Select(s => s.BeforeLines?.Value).FirstOrDefault(v => v != null));
            BeforeAutoSpacing = sp.Select(s => s.BeforeAutoSpacing?.Value).FirstOrDefault(v => v != null) ?? false;
            AfterSpacing = Twips(sp.Select(s => s.After?.Value).FirstOrDefault(v => v != null));
            AfterLinesSpacing = Hundredths(sp.Select(s => s.AfterLines?.Value).FirstOrDefault(v => v != null));
            AfterAutoSpacing = sp.Select(s => s.AfterAutoSpacing?.Value).FirstOrDefault(v => v != null) ?? false;

            W.SpacingBetweenLines line = sp.FirstOrDefault(s => s.Line != null);
            LineSpacing = line == null ? 12f : Twips(line.Line.Value);
            W.LineSpacingRuleValues rule = line?.LineRule?.Value ?? W.LineSpacingRuleValues.Auto;
            LineSpacingRule = rule == W.LineSpacingRuleValues.Exact ? Doc.LineSpacingRule.Exactly
                : rule == W.LineSpacingRuleValues.AtLeast ? Doc.LineSpacingRule.AtLeast
                : Doc.LineSpacingRule.Multiple;

            // Punctuation may overflow the margin unless a level turns it off.
            W.OverflowPunctuation overflow = props.Select(l => l.GetFirstChild<W.OverflowPunctuation>()).FirstOrDefault(o => o != null);
            OverflowPunctuation = overflow == null || overflow.Val == null || overflow.Val.Value;
        }

        public float LeftIndent { get; }
        public float LeftCharsIndent { get; }
        public float RightIndent { get; }
        public float RightCharsIndent { get; }
        public float FirstLineIndent { get; }
        public float FirstLineCharsIndent { get; }
        public float HangingIndent { get; }
        public float HangingCharsIndent { get; }
        public float BeforeSpacing { get; }
        public float BeforeLinesSpacing { get; }
        public bool BeforeAutoSpacing { get; }
        public float AfterSpacing { get; }
        public float AfterLinesSpacing { get; }
        public bool AfterAutoSpacing { get; }
        public float LineSpacing { get; }
        public LineSpacingRule LineSpacingRule { get; }
        public bool OverflowPunctuation { get; }

        private static float Hundredths(int? value)
        {
            return (value ?? 0) / 100f;
        }

        /// <summary>
        /// Points from a twips measure ("240"), or from a measure with a unit ("12pt", "2cm").
        /// </summary>
        internal static float Twips(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return 0f;
            }
            string[] units = { "pt", "pc", "pi", "in", "cm", "mm" };
            float[] points = { 1f, 12f, 12f, 72f, 72f / 2.54f, 72f / 25.4f };
            for (int i = 0; i < units.Length; i++)
            {
                if (value.EndsWith(units[i], StringComparison.OrdinalIgnoreCase))
                {
                    return float.Parse(value.Substring(0, value.Length - 2), CultureInfo.InvariantCulture) * points[i];
                }
            }
            return float.Parse(value, CultureInfo.InvariantCulture) / 20f;
        }
    }
}
