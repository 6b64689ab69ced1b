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
        /// The style of that type whose name (w:name, e.g. "Normal", "heading 1") matches, ignoring
        /// case; null when there is none.
        /// </summary>
        public Style FindByName(string name, StyleType type)
        {
            W.StyleValues wanted = type == StyleType.Character ? W.StyleValues.Character
                : type == StyleType.Table ? W.StyleValues.Table
                : type == StyleType.Numbering ? W.StyleValues.Numbering
                : W.StyleValues.Paragraph;
            W.Style style = context.AllStyles.FirstOrDefault(s => (s.Type?.Value ?? W.StyleValues.Paragraph) == wanted
                && string.Equals(s.StyleName?.Val?.Value, name, StringComparison.OrdinalIgnoreCase));
            if (style == null)
            {
                return null;
            }
            return type == StyleType.Paragraph ? new ParagraphStyle(style, context) : new Style();
        }
    }
}
