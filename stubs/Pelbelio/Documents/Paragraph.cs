// Part of the Pelbelio.Doc stand-in (see stubs/Pelbelio/Document.cs): a paragraph read from its
// Open XML element: visible text (field results, not field codes), style name, list label, fields,
// and its effective formats (direct formatting first, then numbering, style chain and defaults).
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using Pelbelio.Doc.Collections;
using Pelbelio.Doc.Formatting;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Pelbelio.Doc.Documents
{
    public class Paragraph : DocumentObject
    {
        private readonly W.Paragraph element;
        private readonly DocumentContext context;
        private string text;
        private List<string> codes;

        /// <summary>
        /// Wraps a paragraph of an open WordprocessingDocument; formats are resolved through the
        /// document the paragraph belongs to.
        /// </summary>
        public Paragraph(W.Paragraph paragraph) : this(paragraph, DocumentContext.Of(paragraph))
        {
        }

        internal Paragraph(W.Paragraph paragraph, DocumentContext context)
        {
            element = paragraph;
            this.context = context;
        }

        /// <summary>
        /// The text as shown: run text and tabs, with the results of fields and without their codes
        /// or deleted text; text of text boxes anchored in the paragraph is not part of it.
        /// </summary>
        public string Text
        {
            get
            {
                if (text == null)
                {
                    Read();
                }
                return text;
            }
        }

        /// <summary>
        /// The name of the paragraph's style (the default paragraph style when it names none).
        /// </summary>
        public string StyleName => context.ParagraphStyleOf(element)?.StyleName?.Val?.Value ?? string.Empty;

        /// <summary>
        /// The list label the paragraph shows, e.g. "一、" or "1.1"; "" when it is not numbered.
        /// </summary>
        public string ListText => context.ListText(element);

        public ParagraphFormat Format => new ParagraphFormat(new[] { element.ParagraphProperties, context.NumberingLevelProperties(element) }
            .Concat(context.StyleChain(context.ParagraphStyleOf(element)).Select(s => (OpenXmlElement)s.StyleParagraphProperties))
            .Concat(new[] { context.DefaultParagraphProperties }));

        /// <summary>
        /// The paragraph's own character format (its paragraph mark), then its style chain's.
        /// </summary>
        public CharacterFormat CharacterFormat => new CharacterFormat(new OpenXmlElement[] { element.ParagraphProperties?.ParagraphMarkRunProperties }
            .Concat(context.StyleChain(context.ParagraphStyleOf(element)).Select(s => (OpenXmlElement)s.StyleRunProperties))
            .Concat(new[] { context.DefaultRunProperties }), context);

        /// <summary>
        /// The fields that begin in the paragraph, in order of their beginning (an outer field before
        /// the fields nested in it), both complex fields (w:fldChar/w:instrText) and simple ones
        /// (w:fldSimple).
        /// </summary>
        public FieldCodeCollection FieldCodes
        {
            get
            {
                if (codes == null)
                {
                    Read();
                }
                return new FieldCodeCollection(codes.Select(c => new Field.FieldCode(c)).ToList());
            }
        }

        /// <summary>
        /// Reads the text and the field codes in one pass. Text inside the code part of a field (a
        /// nested field's result there included) is not shown; instruction text goes to every open
        /// field that is still in its code part.
        /// </summary>
        private void Read()
        {
            StringBuilder sb = new StringBuilder();
            List<StringBuilder> found = new List<StringBuilder>();
            // Open complex fields, innermost last; true while still in their code part.
            List<KeyValuePair<StringBuilder, bool>> open = new List<KeyValuePair<StringBuilder, bool>>();
            foreach (OpenXmlElement e in OwnDescendants())
            {
                W.FieldChar fieldChar = e as W.FieldChar;
                if (fieldChar?.FieldCharType != null)
                {
                    W.FieldCharValues type = fieldChar.FieldCharType.Value;
                    if (type == W.FieldCharValues.Begin)
                    {
                        StringBuilder code = new StringBuilder();
                        found.Add(code);
                        open.Add(new KeyValuePair<StringBuilder, bool>(code, true));
                    }
                    else if (open.Count > 0 && type == W.FieldCharValues.Separate)
                    {
                        open[open.Count - 1] = new KeyValuePair<StringBuilder, bool>(open[open.Count - 1].Key, false);
                    }
                    else if (open.Count > 0 && type == W.FieldCharValues.End)
                    {
                        open.RemoveAt(open.Count - 1);
                    }
                }
                else if (e is W.FieldCode)
                {
                    foreach (var field in open.Where(f => f.Value))
                    {
                        field.Key.Append(e.InnerText);
                    }
                }
                else if (e is W.SimpleField simple)
                {
                    found.Add(new StringBuilder(simple.Instruction?.Value ?? string.Empty));
                }
                else if (open.Any(f => f.Value))
                {
                    continue;
                }
                else if (e is W.Text)
                {
                    sb.Append(e.InnerText);
                }
                else if (e is W.TabChar)
                {
                    sb.Append('\t');
                }
            }
            text = sb.ToString();
            codes = found.Select(c => c.ToString().Trim()).ToList();
        }

        /// <summary>
        /// The paragraph's descendants in document order, leaving out paragraphs nested in it (text
        /// boxes) and a drawing's fallback copy.
        /// </summary>
        private IEnumerable<OpenXmlElement> OwnDescendants()
        {
            return element.Descendants().Where(e => !(e is W.Paragraph)
                && e.Ancestors<W.Paragraph>().First() == element
                && !e.Ancestors<AlternateContentFallback>().Any());
        }
    }
}
