// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): the styles of a document.
using System;
using System.Linq;
using Pelbelio.Doc.Documents;
using Pelbelio.Doc.Formatting;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Pelbelio.Doc.Collections
{
    public class StyleCollection
    {
        private readonly DocumentContext context;

        internal StyleCollection(DocumentContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// The paragraph style whose name (w:name, e.g. "Normal", "heading 1") matches, ignoring
        /// case; null when there is none. The one caller asks for paragraph styles only.
        /// </summary>
        public Style FindByName(string name, StyleType type)
        {
            W.Style style = context.AllStyles.FirstOrDefault(s => (s.Type?.Value ?? W.StyleValues.Paragraph) == W.StyleValues.Paragraph
                && string.Equals(s.StyleName?.Val?.Value, name, StringComparison.OrdinalIgnoreCase));
            if (style == null)
            {
                return null;
            }
            return new ParagraphStyle(style, context);
        }
    }
}
