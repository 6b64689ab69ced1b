// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): what a paragraph or a style
// needs from its document to resolve inherited formatting (styles, document defaults, theme fonts,
// numbering), read with DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;

namespace Pelbelio.Doc.Formatting
{
    internal class DocumentContext
    {
        private readonly MainDocumentPart part;
        private readonly Dictionary<string, W.Style> stylesById = new Dictionary<string, W.Style>();
        private Dictionary<W.Paragraph, string> listTexts;

        internal DocumentContext(MainDocumentPart part)
        {
            this.part = part;
            W.Styles styles = part?.StyleDefinitionsPart?.Styles;
            if (styles != null)
            {
                foreach (W.Style s in styles.Elements<W.Style>())
                {
                    if (s.StyleId?.Value != null && !stylesById.ContainsKey(s.StyleId.Value))
                    {
                        stylesById.Add(s.StyleId.Value, s);
                    }
                }
            }
        }

        /// <summary>
        /// The context of the document an element belongs to (empty when it belongs to none).
        /// </summary>
        internal static DocumentContext Of(OpenXmlElement element)
        {
            W.Document root = element.Ancestors<W.Document>().FirstOrDefault();
            return new DocumentContext(root?.MainDocumentPart);
        }

        internal IEnumerable<W.Style> AllStyles => stylesById.Values;

        internal IEnumerable<W.Paragraph> BodyParagraphs()
        {
            W.Body body = part?.Document?.Body;
            if (body == null)
            {
                return Enumerable.Empty<W.Paragraph>();
            }
            // A drawing's fallback copy holds the same text boxes again.
            return body.Descendants<W.Paragraph>().Where(p => !p.Ancestors<AlternateContentFallback>().Any());
        }

        internal W.Style StyleById(string id)
        {
            W.Style s;
            return id != null && stylesById.TryGetValue(id, out s) ? s : null;
        }

        internal W.Style DefaultParagraphStyle()
        {
            return stylesById.Values.FirstOrDefault(s => s.Type?.Value == W.StyleValues.Paragraph && s.Default?.Value == true);
        }

        /// <summary>
        /// The style and the styles it is based on, nearest first.
        /// </summary>
        internal List<W.Style> StyleChain(W.Style style)
        {
            List<W.Style> chain = new List<W.Style>();
            while (style != null && !chain.Contains(style))
            {
                chain.Add(style);
                style = StyleById(style.BasedOn?.Val?.Value);
            }
            return chain;
        }

        internal W.Style ParagraphStyleOf(W.Paragraph p)
        {
            string id = p.ParagraphProperties?.ParagraphStyleId?.Val?.Value;
            return StyleById(id) ?? DefaultParagraphStyle();
        }

        private W.DocDefaults DocDefaults => part?.StyleDefinitionsPart?.Styles?.DocDefaults;

        internal OpenXmlElement DefaultParagraphProperties => DocDefaults?.ParagraphPropertiesDefault?.ParagraphPropertiesBaseStyle;

        internal OpenXmlElement DefaultRunProperties => DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle;

        /// <summary>
        /// The typeface a theme font reference stands for: the theme's major or minor font of that
        /// script; for East Asian text with no typeface of its own, the font given for the script
        /// of the document's East Asian language.
        /// </summary>
        internal string ThemeFont(W.ThemeFontValues themeFont, string eastAsiaLang)
        {
            A.FontScheme scheme = part?.ThemePart?.Theme?.ThemeElements?.FontScheme;
            if (scheme == null)
            {
                return null;
            }
            string name = themeFont.ToString();
            OpenXmlCompositeElement font = name.StartsWith("Major") ? (OpenXmlCompositeElement)scheme.MajorFont : scheme.MinorFont;
            if (font == null)
            {
                return null;
            }
            if (name.EndsWith("EastAsia"))
            {
                string typeface = font.GetFirstChild<A.EastAsianFont>()?.Typeface?.Value;
                if (!string.IsNullOrEmpty(typeface))
                {
                    return typeface;
                }
                string script = ScriptOf(eastAsiaLang ?? part?.DocumentSettingsPart?.Settings?.GetFirstChild<W.ThemeFontLanguages>()?.EastAsia?.Value);
                return font.Elements<A.SupplementalFont>().FirstOrDefault(f => f.Script?.Value == script)?.Typeface?.Value;
            }
            if (name.EndsWith("Bidi"))
            {
                return font.GetFirstChild<A.ComplexScriptFont>()?.Typeface?.Value;
            }
            return font.GetFirstChild<A.LatinFont>()?.Typeface?.Value;
        }

        private static string ScriptOf(string lang)
        {
            lang = (lang ?? "zh-CN").ToLowerInvariant();
            if (lang.StartsWith("ja")) return "Jpan";
            if (lang.StartsWith("ko")) return "Hang";
            if (lang == "zh-tw" || lang == "zh-hk" || lang == "zh-mo") return "Hant";
            return "Hans";
        }

        /// <summary>
        /// The list label (e.g. "一、" or "1.2") of a body paragraph, "" when it has none. Labels are
        /// counted once for the whole body, list by list, in document order.
        /// </summary>
        internal string ListText(W.Paragraph p)
        {
            if (listTexts == null)
            {
                listTexts = new ListCounter(this, part?.NumberingDefinitionsPart?.Numbering).Count(BodyParagraphs());
            }
            string text;
            return listTexts.TryGetValue(p, out text) ? text : string.Empty;
        }

        /// <summary>
        /// The numbering (numId, ilvl) of a paragraph: its own, else its style chain's.
        /// </summary>
        internal void NumberingOf(W.Paragraph p, out int numId, out int ilvl)
        {
            numId = 0;
            ilvl = -1;
            W.NumberingProperties numPr = p.ParagraphProperties?.NumberingProperties;
            if (numPr?.NumberingId != null)
            {
                numId = numPr.NumberingId.Val?.Value ?? 0;
                ilvl = numPr.NumberingLevelReference?.Val?.Value ?? -1;
            }
            foreach (W.Style s in StyleChain(ParagraphStyleOf(p)))
            {
                W.NumberingProperties sNumPr = s.StyleParagraphProperties?.NumberingProperties;
                if (numId == 0 && numPr?.NumberingId == null && sNumPr?.NumberingId != null)
                {
                    numId = sNumPr.NumberingId.Val?.Value ?? 0;
                }
                if (ilvl < 0 && sNumPr?.NumberingLevelReference != null)
                {
                    ilvl = sNumPr.NumberingLevelReference.Val?.Value ?? 0;
                }
            }
            if (ilvl < 0)
            {
                ilvl = 0;
            }
        }

        /// <summary>
        /// The paragraph properties of the numbering level a paragraph uses, or null.
        /// </summary>
        internal OpenXmlElement NumberingLevelProperties(W.Paragraph p)
        {
            int numId, ilvl;
            NumberingOf(p, out numId, out ilvl);
            W.Level level = new ListCounter(this, part?.NumberingDefinitionsPart?.Numbering).Level(numId, ilvl);
            return level?.PreviousParagraphProperties;
        }
    }
}
