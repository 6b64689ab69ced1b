/*
 * Locates drawings, pictures, section positions, headers and footers in the body of a Word
 * package's main document part through the Open XML SDK. Drawings are matched by the start of
 * their DocProperties name, optionally also by the text they contain, and are then picked by
 * position. Pictures are matched by their exact non-visual name. Section lookups count
 * SectionProperties elements under the body in document order, starting at 1. Header and footer
 * lookups look for a reference of the requested type in the section and then in earlier sections,
 * fall back to a "default" reference, and resolve the reference id to its part through the main
 * document part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using D = DocumentFormat.OpenXml.Drawing;
using DP = DocumentFormat.OpenXml.Drawing.Pictures;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Word.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Word
{
    public partial class Common
    {
        /// <summary>
        /// Keeps only drawings whose first DocProperties element has a name starting with
        /// drawing_type, and passes that lazy sequence to ElementAt with drawing_index, which
        /// defaults to 1. A missing body gives null.
        /// </summary>
        public static Drawing GetDrawing(ref WordprocessingDocument doc, string drawing_type, int drawing_index = 1)
        {
            var b = doc.MainDocumentPart.Document.Body;
            if (b != null)
            {
                // DocProperties is looked up again for each test, so the name check always reads
                // the first DocProperties under the drawing, not the one that matched an earlier
                // test.
                var drawing_all = b.Descendants<Drawing>()
                    .Where(d => d.Descendants<DW.DocProperties>().Any() && d.Descendants<DW.DocProperties>().First().Name != null && d.Descendants<DW.DocProperties>().First().Name.ToString().StartsWith(drawing_type));
                return ElementAt(ref drawing_all, drawing_index);
            }
            return null;
        }
        /// <summary>
        /// Returns the first item from MyDrawing.GetAll that satisfies predicate, or the default
        /// value when none does; it never touches the body directly.
        /// </summary>
        public static MyDrawing GetDrawing(WordprocessingDocument doc, Func<MyDrawing, bool> predicate)
        {
            return MyDrawing.GetAll(ref doc).Where(predicate).FirstOrDefault();
        }
        /// <summary>
        /// Same name-prefix filter as the overload above, but the drawing must also contain
        /// drawing_text somewhere in its InnerText, the joined text of all its descendants.
        /// drawing_index has no default here, which keeps this overload apart from the two-string
        /// call of the first one.
        /// </summary>
        public static Drawing GetDrawing(ref WordprocessingDocument doc, string drawing_type, string drawing_text, int drawing_index)
        {
            var b = doc.MainDocumentPart.Document.Body;
            if (b != null)
            {
                var drawing_all = b.Descendants<Drawing>()
                    .Where(d => d.Descendants<DW.DocProperties>().Any() && d.Descendants<DW.DocProperties>().First().Name != null && d.Descendants<DW.DocProperties>().First().Name.ToString().StartsWith(drawing_type) && d.InnerText.Contains(drawing_text));
                return ElementAt(ref drawing_all, drawing_index);
            }
            return null;
        }

        /// <summary>
        /// Anchor and Inline are checked separately, so a drawing that has both adds the attributes
        /// of each into the same values object, Anchor first.
        /// </summary>
        public static void GetDrawingProperties(Drawing drawing, List<string> ele_list, ref JObject values)
        {
            if (drawing.Anchor != null)
            {
                GetChildAttributes(drawing.Anchor, ele_list, ref values, 1, "");
            }
            if (drawing.Inline != null)
            {
                GetChildAttributes(drawing.Inline, ele_list, ref values, 1, "");
            }

        }

        /// <summary>
        /// Takes the first picture under the drawing chosen by name prefix and position, and
        /// returns null when no drawing matches or the drawing holds no picture.
        /// </summary>
        public static D.Pictures.Picture GetDrawingPicture(ref WordprocessingDocument doc, string drawing_type, int drawing_index)
        {
            var drawing=GetDrawing(ref doc, drawing_type, drawing_index);
            if (drawing != null)
            {
                return drawing.Descendants<D.Pictures.Picture>().FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// Matches the picture's non-visual drawing name exactly, with an ordinal, case-sensitive
        /// comparison, and returns the first such picture in body order, or null.
        /// </summary>
        public static D.Pictures.Picture GetPicture(ref WordprocessingDocument doc, string pic_name)
        {
            return doc.MainDocumentPart.Document.Body
                .Descendants<D.Pictures.Picture>()
                .Where(p => (p.NonVisualPictureProperties != null)
                  && (p.NonVisualPictureProperties.NonVisualDrawingProperties != null)
                  && (p.NonVisualPictureProperties.NonVisualDrawingProperties.Name != null)
                  && p.NonVisualPictureProperties.NonVisualDrawingProperties.Name.ToString().Equals(pic_name))
              .FirstOrDefault();

        }
        

        /// <summary>
        /// Returns the 1-based position, among all body SectionProperties, of the section that
        /// holds the paragraph found by text; it returns 0 when there is no body or no section is
        /// found. Example: with P2 holding section break A and the body ending with sectPr B, a
        /// target P1 gives 1 (A), and a target P3 gives 2 (B).
        /// </summary>
        public static int GetSectionIndexOfParagraph(ref WordprocessingDocument doc, string para_key, int para_index)
        {
            int sectPr_index = 0;
            SectionProperties sectionProperties = null;
            Paragraph para = GetParagraph(ref doc, para_key, para_index, MatchMode.Text);
            var body = doc.MainDocumentPart.Document.Body;
            if (body != null) {
                bool done_flag = false;
                // Scanning starts being relevant only once the target paragraph is reached. If
                // GetParagraph found nothing, no paragraph equals it, so the result stays 0.
                foreach (Paragraph p in body.Descendants<Paragraph>())
                {
                    if (p == para)
                    {
                        done_flag = true;
                    }
                    if (done_flag)
                    {
                        // A section break inside a paragraph closes the section at once, so the
                        // first one found at or after the target ends the search; the target's own
                        // break counts.
                        if (p.Descendants<SectionProperties>().Any())
                        {
                            sectionProperties = p.Descendants<SectionProperties>().First();
                            break;
                        }
                        else
                        if (p.NextSibling<SectionProperties>() != null)
                        {
                            // NextSibling of a type finds a later sibling of that type, which for
                            // a body-level paragraph is the body's closing sectPr. It is recorded
                            // without stopping, so a paragraph-level break found further on still
                            // replaces it.
                            sectionProperties = p.NextSibling<SectionProperties>();
                        }
                    }
                }
                // Paragraph-level breaks come before the body's closing sectPr in Descendants
                // order, so this count matches the section numbering used by the other lookups.
                if (sectionProperties != null)
                {
                    foreach (SectionProperties s in body.Descendants<SectionProperties>())
                    {
                        sectPr_index++;
                        if (s == sectionProperties)
                        {
                            break;
                        }
                    }
                }
            }
            return sectPr_index;
        }

        /// <summary>
        /// Counts every SectionProperties under the body, both those inside paragraphs and the
        /// closing one, so it equals the index of the last section.
        /// </summary>
        public static int GetSectionCount(ref WordprocessingDocument doc)
        {
            var body = doc.MainDocumentPart.Document.Body;
            if (body != null)
            {
                return body.Descendants<SectionProperties>().Count();
            }
            return 0;
        }
        /// <summary>
        /// The enum is mapped to the WordprocessingML type string. Then two backward walks run from
        /// the section's index down to 1: the first looks for that exact type, and the second, only
        /// if the first failed, looks for "default". This mirrors how a section without its own
        /// reference inherits the previous section's.
        /// </summary>
        public static Header GetHeader(SectionProperties sectPr, HeaderFooterType type)
        {
            WordprocessingDocument doc = Document(sectPr);
            HeaderReference headerReference = null;
            int sectPr_index = GetSectionIndex(ref doc, sectPr);
            int sectPr_tempIndex = sectPr_index;
            string type_s = "default";
            switch (type)
            {
                case HeaderFooterType.DefaultHeader:
                    type_s = "default";
                    break;
                case HeaderFooterType.OddHeader:
                    type_s = "odd";
                    break;
                case HeaderFooterType.EvenHeader:
                    type_s = "even";
                    break;
                case HeaderFooterType.FirstHeader:
                    type_s = "first";
                    break;
                default:
                    type_s = "default";
                    break;
            }
            // A first-page header is only given when this section itself declares one. Otherwise
            // it returns null at once, with no inheritance and no default fallback.
            if (type_s == "first" && sectPr.Descendants<HeaderReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals(type_s)).FirstOrDefault() == null)
            {
                return null;
            }
            while (headerReference == null)
            {
                // Post-decrement means the lookup uses the current index and then moves one
                // section back. Example: index 3 tries sections 3, 2 and 1 in turn.
                sectPr = GetSectionProperties(ref doc, sectPr_index--);
                if (sectPr != null)
                {
                    headerReference = sectPr.Elements<HeaderReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals(type_s))
                        .FirstOrDefault();
                }
                if (headerReference != null)
                {
                    break;
                }
                // The check runs after the lookup, so index 1 is still tried, and an index of 0 is
                // looked up once before the loop exits.
                if (sectPr_index <= 0)
                {
                    break;
                }
            }
            // This loop is reached only when no section up to the start had the requested type. It
            // restarts from the original index and accepts the nearest "default" reference
            // instead.
            while (headerReference == null)
            {
                sectPr = GetSectionProperties(ref doc, sectPr_tempIndex--);
                if (sectPr != null)
                {
                    headerReference = sectPr.Elements<HeaderReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals("default"))
                        .FirstOrDefault();
                }
                if (sectPr_tempIndex <= 0)
                {
                    break;
                }
            }
            // The reference id is a relationship id of the main document part, and GetPartById
            // resolves it to the header part whose Header is returned.
            if (headerReference != null && headerReference.Id != null)
            {
                return ((HeaderPart)(doc).MainDocumentPart.GetPartById(headerReference.Id.ToString())).Header;
            }
            return null;
        }
        /// <summary>
        /// sectPr_index counts sections from 1, and the type string is compared exactly against the
        /// reference's type. Lookup walks back to earlier sections and then falls back to
        /// "default", as in the SectionProperties overload, but has no first-page early exit.
        /// </summary>
        public static Header GetHeader(ref WordprocessingDocument doc, int sectPr_index = 1, string type = "default")
        {
            HeaderReference headerReference = null;
            if (sectPr_index < 0)
            {
                // A negative index counts from the end. Example: with 3 sections, -1 maps to 3 and
                // -3 to 1, while -4 maps to 0 and returns null.
                sectPr_index = GetSectionCount(ref doc) + 1 + sectPr_index;
                if (sectPr_index <= 0)
                {
                    return null;
                }
            }
            int sectPr_tempIndex = sectPr_index;
            // An index of 0 skips both loops, so the result is null.
            while (headerReference == null && sectPr_index > 0)
            {
                SectionProperties sectPr = GetSectionProperties(ref doc, sectPr_index--);
                if (sectPr != null)
                {
                    headerReference = sectPr.Elements<HeaderReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals(type))
                        .FirstOrDefault();
                }
            }
            while (headerReference == null && sectPr_tempIndex > 0)
            {
                SectionProperties sectPr = GetSectionProperties(ref doc, sectPr_tempIndex--);
                if (sectPr != null)
                {
                    headerReference = sectPr.Elements<HeaderReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals("default"))
                        .FirstOrDefault();
                }
            }
            if (headerReference != null && headerReference.Id != null)
            {
                return ((HeaderPart)(doc).MainDocumentPart.GetPartById(headerReference.Id.ToString())).Header;
            }
            return null;
        }
        /// <summary>
        /// Finds the section that closes the paragraph located by text, then searches that section
        /// and earlier ones, latest first, for a header reference of the given type. It returns
        /// null when the paragraph is not found.
        /// </summary>
        public static Header GetHeader(ref WordprocessingDocument doc, string para_key, int para_index = 1, string type = "default")
        {
            //( sectPr在paragraph结尾的一种特定形式 https://docs.microsoft.com/en-us/dotnet/api/documentformat.openxml.wordprocessing.sectionproperties?view=openxml-2.8.1 )
            List<SectionProperties> sectPrs = new List<SectionProperties>();
            IEnumerable<Paragraph> paraAll = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>();
            SectionProperties sectionProperties = null;
            Paragraph para = GetParagraph(ref doc, para_key, para_index, MatchMode.Text);
            if (para != null)
            {
                bool done_flag = false;
                bool done_flag2 = false;
                foreach (Paragraph p in paraAll)
                {
                    // A section break stored inside a paragraph closes its section. The first one
                    // found at or after the target paragraph owns that paragraph, so the scan stops
                    // there with done_flag2 set.
                    if (p.Descendants<SectionProperties>().Any())
                    {
                        sectPrs.Add(p.Descendants<SectionProperties>().First());
                        if (done_flag || p == para)
                        {
                            done_flag2 = true;
                            break;
                        }
                    }
                    if (p == para)
                    {
                        done_flag = true;
                    }
                }
                // Reached when no paragraph-level break closes the target's section; sectPrs then
                // holds only the breaks of earlier sections.
                if (!done_flag2)
                {
                    // For a body-level paragraph, the later sibling of this type is the body's
                    // closing sectPr, which is the section the paragraph belongs to.
                    sectionProperties = para.NextSibling<SectionProperties>();
                    if (sectionProperties != null)
                    {
                        sectPrs.Add(sectionProperties);
                    }
                    if (sectPrs.Count() == 0)
                    {
                        // This covers the case where neither an earlier break nor a following
                        // sectPr was found; the body's last direct sectPr is used as the only
                        // candidate.
                        sectPrs.Add(doc.MainDocumentPart.Document.Body.Elements<SectionProperties>().LastOrDefault());
                    }
                }
            }

            // The list is in document order, so reversing it puts the target's own section first,
            // then earlier sections. Example: breaks A (P2), B (P5) and target P3 give [A, B],
            // which is searched as B then A.
            sectPrs.Reverse();
            foreach (SectionProperties sectPr in sectPrs)
            {
                IEnumerable<HeaderReference> headerReferences = sectPr.Elements<HeaderReference>();
                // Without TitlePage the section shows no distinct first-page header, so "first"
                // becomes "default". The change to type also holds for every earlier section
                // checked after this one.
                if (type == "first" && !sectPr.Elements<TitlePage>().Any())
                {
                    type = "default";
                }
                foreach (HeaderReference headerReference in headerReferences)
                {
                    if ((string)headerReference.Type == type)
                    {
                        HeaderPart headerPart = (HeaderPart)doc.MainDocumentPart.GetPartById((string)headerReference.Id);
                        if (type == "first")
                        {
                            if (sectPr.Elements<TitlePage>().Any())
                            {
                                return headerPart.Header;
                            }
                            else
                            {
                                type = "default";
                            }
                        }
                        else
                        {
                            return headerPart.Header;
                        }
                    }
                }
            }
            return null;

        }
        /// <summary>
        /// Maps the enum to a type string, then walks back from the section's index to 1 for that
        /// type and, failing that, walks back again for "default". Unlike GetHeader, there is no
        /// early return for a missing first-page footer.
        /// </summary>
        public static Footer GetFooter(SectionProperties sectPr, HeaderFooterType type)
        {
            WordprocessingDocument doc = Document(sectPr);
            FooterReference footerReference = null;
            int sectPr_index = GetSectionIndex(ref doc, sectPr);
            int sectPr_tempIndex = sectPr_index;
            string type_s = "default";
            switch (type)
            {
                case HeaderFooterType.DefaultFooter:
                    type_s = "default";
                    break;
                case HeaderFooterType.OddFooter:
                    type_s = "odd";
                    break;
                case HeaderFooterType.EvenFooter:
                    type_s = "even";
                    break;
                case HeaderFooterType.FirstFooter:
                    type_s = "first";
                    break;
                default:
                    type_s = "default";
                    break;
            }
            // Post-decrement makes the lookup use the current index before stepping back. Because
            // the condition is tested first, an index of 0 or less skips the walk and ends with
            // null.
            while (footerReference == null && sectPr_index > 0)
            {
                sectPr = GetSectionProperties(ref doc, sectPr_index--);
                if (sectPr != null)
                {
                    footerReference = sectPr.Elements<FooterReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals(type_s))
                        .FirstOrDefault();
                }
            }
            // This loop runs only after the exact-type walk found nothing, and it restarts from
            // the original index looking for the nearest "default" footer.
            while (footerReference == null && sectPr_tempIndex > 0)
            {
                sectPr = GetSectionProperties(ref doc, sectPr_tempIndex--);
                if (sectPr != null)
                {
                    footerReference = sectPr.Elements<FooterReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals("default"))
                        .FirstOrDefault();
                }
            }
            if (footerReference != null && footerReference.Id != null)
            {
                return ((FooterPart)(doc).MainDocumentPart.GetPartById(footerReference.Id.ToString())).Footer;
            }
            return null;
        }
        /// <summary>
        /// The footer counterpart of the index-based GetHeader: it uses the same negative-index
        /// mapping, the same backward walk for the exact type string, and the same "default"
        /// fallback.
        /// </summary>
        public static Footer GetFooter(ref WordprocessingDocument doc, int sectPr_index = 1, string type = "default")
        {
            FooterReference footerReference = null;
            // Example: with 2 sections, -1 maps to 2 and -2 to 1, while -3 maps to 0 and returns
            // null.
            if (sectPr_index < 0)
            {
                sectPr_index = GetSectionCount(ref doc) + 1 + sectPr_index;
                if (sectPr_index <= 0)
                {
                    return null;
                }
            }
            int sectPr_tempIndex = sectPr_index;
            while (footerReference == null && sectPr_index > 0)
            {
                SectionProperties sectPr = GetSectionProperties(ref doc, sectPr_index--);
                if (sectPr != null)
                {
                    footerReference = sectPr.Elements<FooterReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals(type))
                        .FirstOrDefault();
                }
            }
            // It restarts from the original index so that the nearest "default" footer at or
            // before the requested section is chosen.
            while (footerReference == null && sectPr_tempIndex > 0)
            {
                SectionProperties sectPr = GetSectionProperties(ref doc, sectPr_tempIndex--);
                if (sectPr != null)
                {
                    footerReference = sectPr.Elements<FooterReference>().Where(f => (f.Type != null) && (f.Type).ToString().Equals("default"))
                        .FirstOrDefault();
                }
            }
            if (footerReference != null && footerReference.Id != null)
            {
                return ((FooterPart)(doc).MainDocumentPart.GetPartById(footerReference.Id.ToString())).Footer;
            }
            return null;
        }

    }
}
