// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): a style of the document, and
// a paragraph style with its effective formats (the style, the styles it is based on, then the
// document defaults).
using System.Linq;
using Pelbelio.Doc.Formatting;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Pelbelio.Doc.Documents
{
    public class Style : DocumentObject
    {
        internal Style()
        {
        }
    }

    public class ParagraphStyle : Style
    {
        internal ParagraphStyle(W.Style style, DocumentContext context)
        {
            var chain = context.StyleChain(style);
            ParagraphFormat = new ParagraphFormat(chain.Select(s => (DocumentFormat.OpenXml.OpenXmlElement)s.StyleParagraphProperties)
                .Concat(new[] { context.DefaultParagraphProperties }));
            CharacterFormat = new CharacterFormat(chain.Select(s => (DocumentFormat.OpenXml.OpenXmlElement)s.StyleRunProperties)
                .Concat(new[] { context.DefaultRunProperties }), context);
        }

        public ParagraphFormat ParagraphFormat { get; }

        public CharacterFormat CharacterFormat { get; }
    }
}
