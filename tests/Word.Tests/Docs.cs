/*
 * Writes a small Word package to disk and returns its path. The package holds a style part with a
 * default Normal style and two heading styles built by one helper, a body of two styled
 * paragraphs, and A4 section properties whose left margin the caller can change. Once the package
 * is closed, the file's write time can be moved forward so the file reads as edited.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Tests
{
    /// <summary>
    /// Builds a small A4 document for the tests: styles Normal, heading 1 and heading 2, one heading
    /// paragraph of each, and the body's section properties.
    /// </summary>
    public static class Docs
    {
        /// <summary>
        /// leftMargin is in twentieths of a point, like the other page values. Passing edited as
        /// false leaves the write time as the save left it.
        /// </summary>
        public static string Create(string dir, string name, int leftMargin = 1814, bool edited = true)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            // The using block has to end before the write time is changed below, because closing
            // the package is what writes the file.
            using (var doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = new Styles(
                    new Style(new StyleName { Val = "Normal" }, new StyleParagraphProperties(new Indentation { FirstLineChars = 200 }))
                    { Type = StyleValues.Paragraph, StyleId = "Normal", Default = true },
                    Heading("1", "heading 1", "FF0000"), Heading("2", "heading 2", "00B050"));
                // Width 11906 and height 16838 twentieths of a point give the A4 page. The
                // paragraphs use style ids "1" and "2", which match the StyleId of each heading
                // style.
                main.Document = new Document(new Body(Para("目标", "1"), Para("业务要点", "2"),
                    new SectionProperties(new PageSize { Width = 11906U, Height = 16838U },
                        new PageMargin { Top = 1417, Bottom = 1417, Left = (uint)leftMargin, Right = 1814U })));
            }
            // Common.Open(checkEdited: true) takes a file whose write time equals its creation time
            // as unedited.
            if (edited)
            {
                // Two minutes past now keeps the write time apart from the creation time.
                File.SetLastWriteTime(path, DateTime.Now.AddMinutes(2));
            }
            return path;
        }

        /// <summary>
        /// The id doubles as the heading level: OutlineLevel is id minus one, so "1" gets level 0.
        /// The id must parse as an integer, or int.Parse throws. FontSize 44 is in half-points,
        /// which is 22 pt.
        /// </summary>
        static Style Heading(string id, string name, string color)
        {
            return new Style(new StyleName { Val = name }, new BasedOn { Val = "Normal" },
                new StyleParagraphProperties(new KeepNext(), new SpacingBetweenLines { Before = "340", After = "330" }, new OutlineLevel { Val = int.Parse(id) - 1 }),
                new StyleRunProperties(new Color { Val = color }, new FontSize { Val = "44" }))
            { Type = StyleValues.Paragraph, StyleId = id };
        }

        static Paragraph Para(string text, string styleId)
        {
            return new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = styleId }), new Run(new Text(text)));
        }
    }
}
