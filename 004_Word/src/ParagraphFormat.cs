/*
 * Names paragraph properties by kind: fonts, bold and italic, indents, spacing, line spacing,
 * punctuation, style and text.
 */
namespace Word
{
    public enum ParagraphFormat
    {
        FontCN, FontEN, FontSize, Bold, Italic,
        LeftIndent, LeftCharsIndent, RightIndent, RightCharsIndent,
        FirstLineIndent, FirstLineCharsIndent, HangingIndent, HangingCharsIndent,
        BeforeSpacing, BeforeLinesSpacing, BeforeAutoSpacing,
        AfterSpacing, AfterLinesSpacing, AfterAutoSpacing,
        LineSpacing, LineSpacingRule, OverflowPunctuation, StyleName,
        Text, ListText,
        /// <summary>
        /// FontEA reuses FontCN's value, so both names are the same member.
        /// </summary>
        FontEA = FontCN
    }
}
