/*
 * Helpers that inspect a Word document through the Open XML SDK and report what they find. They
 * locate elements (top-level body elements, text boxes, diagram points, sections), copy formatting
 * into caller-supplied JObject maps, Base64-encode or hash embedded images, convert points to
 * centimetres, expand row/column cell references and resolve an East Asian theme font name. The
 * two GetImageHash overloads produce 64-character bit strings that ImageSimilar and
 * ImageSimilarRate compare. GetSectionProperties relies on GetSectionIndex, and
 * GetParagraphRunProperties relies on TrimBlank. The methods keep no state between calls; every
 * input comes in as an argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using DiagramPoint = DocumentFormat.OpenXml.Drawing.Diagrams.Point;
using System.Drawing;
using DocumentFormat.OpenXml.Office2010.Word;
using Word.Utils;

namespace Word
{
    public partial class Common
    {
        /// <summary>
        /// Returns true as soon as any Word 2010 text-effect element (outline, shadow, fill, 3D,
        /// reflection or glow) appears anywhere under the paragraph, at any depth. Shadow is
        /// written with its full namespace because the Wordprocessing namespace, also imported, has
        /// its own Shadow type.
        /// </summary>
        public static bool ParagraphHasArtWordStyle(Paragraph p)
        {
            return p.Descendants<TextOutlineEffect>().Any() ||
                    p.Descendants<DocumentFormat.OpenXml.Office2010.Word.Shadow>().Any() ||
                    p.Descendants<FillTextEffect>().Any() ||
                    p.Descendants<Properties3D>().Any() ||
                    p.Descendants<Reflection>().Any() ||
                    p.Descendants<Glow>().Any();
        }

        /// <summary>
        /// Encodes the image part's bytes as Base64 in chunks and returns either the whole text or
        /// a shortened preview of it.
        /// </summary>
        public static string GetImageData(ImagePart imagePart)
        {
            StringBuilder Recard = new StringBuilder();//Base64加密的结果
            // The chunk size of 255 is a multiple of 3, so each full chunk encodes without '='
            // padding and the pieces join into one continuous Base64 text.
            Byte[] buffer = new Byte[255];
            Stream stream = imagePart.GetStream();
            int Size = 255;
            while (stream.Read(buffer, 0, Size) != 0)
            {
                Recard.Append(Convert.ToBase64String(buffer));
                // The next buffer is sized to whatever is left in the stream, capped at 255, so
                // the last chunk is not padded with unused bytes.
                Size = (stream.Length - stream.Position) >= 255 ? 255 : (int)(stream.Length - stream.Position);
                buffer = new Byte[Size];
            }
            string data = Recard.ToString();
            // Long results keep only their first and last 256 characters with "..." between them,
            // so a 1000-character encoding comes back as 256 + 3 + 256 = 515 characters.
            if(data.Length > 256)
            {
                return data.Substring(0, 256) + "..." + data.Substring(data.Length - 256);
            }
            else
            {
                return data;
            }
        }

        /// <summary>
        /// Filters the body's direct children (paragraphs, tables and so on, but not nested
        /// elements) whose text contains para_key, then lets ElementAt choose the one at
        /// para_index. Returns null when the document has no body.
        /// </summary>
        public static OpenXmlElement GetOpenXmlElement(ref WordprocessingDocument doc, string para_key, int para_index)
        {
            Body body = doc.MainDocumentPart.Document.Body;
            if (body != null)
            {
                IEnumerable<OpenXmlElement> paragraphs = from o in body.Elements<OpenXmlElement>()
                                                        where o.InnerText.Contains(para_key)
                                                        select o;
                return ElementAt<OpenXmlElement>(ref paragraphs, para_index);
            }
            return null;
        }

        /// <summary>
        /// Computes an average hash: the image is shrunk to 8x8 and turned to gray, and each of the
        /// 64 pixels becomes '1' if it is at least the mean gray and '0' otherwise. The result is a
        /// 64-character string for ImageSimilar or ImageSimilarRate.
        /// </summary>
        public static string GetImageHash(ImagePart imagePart)
        {
            Image img = Image.FromStream(imagePart.GetStream()).GetThumbnailImage(8,8, () => false, IntPtr.Zero);
            Bitmap bitMap = new Bitmap(img);
            byte[] GrayValues = new byte[img.Width * img.Height];
            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    System.Drawing.Color color = bitMap.GetPixel(i, j);
                    // Weighted gray value out of 100; for example, the colour (100, 150, 200)
                    // gives (3000 + 8850 + 2200) / 100 = 140, and pure red (255, 0, 0) gives 76.
                    byte grayValue = (byte)((color.R * 30 + color.G * 59 + color.B * 11) / 100);
                    // Pixels are stored column by column: x selects a block of Height entries and
                    // y is the offset inside that block.
                    GrayValues[i * img.Height + j] = grayValue;
                }
            }
            // The average is recomputed on every pass, but only the value from the last pass is
            // used, which is the integer-divided mean Sum / 64 of all gray values.
            byte TotalAverage = 0;
            int Sum = 0;
            for (int i = 0; i < GrayValues.Length; i++)
            {
                Sum += GrayValues[i];
                TotalAverage = Convert.ToByte(Sum / GrayValues.Length);
            }
            char[] HashString = new char[GrayValues.Length];
            for (int i = 0; i < GrayValues.Length; i++)
            {
                // A pixel exactly at the mean counts as '1', so a flat single-colour image hashes
                // to 64 ones.
                if (GrayValues[i] < TotalAverage)
                {
                    HashString[i] = '0';
                }
                else
                {
                    HashString[i] = '1';
                }
            }
            return new string(HashString);
        }

        /// <summary>
        /// Same hash as the ImagePart overload, but read from a file. A missing file yields "",
        /// which both similarity checks treat as not similar. The using declarations dispose the
        /// source image, the thumbnail and the bitmap when the method returns.
        /// </summary>
        public static string GetImageHash(string file_path)
        {
            if(!File.Exists(file_path))
            {
                return "";
            }
            using Image sourceImg = Image.FromFile(file_path);
            using Image img = sourceImg.GetThumbnailImage(8, 8, () => false, IntPtr.Zero);
            using Bitmap bitMap = new Bitmap(img);
            byte[] GrayValues = new byte[img.Width * img.Height];
            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    System.Drawing.Color color = bitMap.GetPixel(i, j);
                    byte grayValue = (byte)((color.R * 30 + color.G * 59 + color.B * 11) / 100);
                    // The thumbnail is 8x8, so Width equals Height and this index gives the same
                    // column-by-column layout as the other overload.
                    GrayValues[i * img.Width + j] = grayValue;
                }
            }
            byte TotalAverage = 0;
            int Sum = 0;
            for (int i = 0; i < GrayValues.Length; i++)
            {
                Sum += GrayValues[i];
                TotalAverage = Convert.ToByte(Sum / GrayValues.Length);
            }
            char[] HashString = new char[GrayValues.Length];
            for (int i = 0; i < GrayValues.Length; i++)
            {
                if (GrayValues[i] < TotalAverage)
                {
                    HashString[i] = '0';
                }
                else
                {
                    HashString[i] = '1';
                }
            }
            return new string(HashString);
        }

        /// <summary>
        /// Counts the positions where two hash strings differ (Hamming distance) and accepts at
        /// most 16 differences. For 64-character hashes this is a 25% limit. Empty strings and
        /// strings of different lengths return false.
        /// </summary>
        public static bool ImageSimilar(string img_a, string img_b)
        {
            if (img_a == "" || img_b == "" || img_a.Length != img_b.Length) return false;
            int diffs = 0;
            for (int i = 0; i < img_a.Length; i++)
            {
                if (img_a[i] != img_b[i])
                {
                    diffs++;
                }
            }
            return diffs <= 16;
        }

        /// <summary>
        /// Same comparison as ImageSimilar, but the limit is a share of the string length rather
        /// than a fixed count. For 64 characters, 16 differences give 16 / 64 = 0.25 and still
        /// pass, while 17 fail.
        /// </summary>
        public static bool ImageSimilarRate(string img_a, string img_b)
        {
            if (img_a == "" || img_b == "" || img_a.Length != img_b.Length) return false;
            double diffs = 0;
            for (int i = 0; i < img_a.Length; i++)
            {
                if (img_a[i] != img_b[i])
                {
                    diffs++;
                }
            }
            if (diffs / (double)(img_a.Length) <= 0.25)
                return true;
            return false;
        }

        /// <summary>
        /// Searches every text box in the body, at any depth. In Text mode the text box's text must
        /// contain text as a plain substring; any other mode treats text as a regular expression.
        /// ElementAt then picks the match at index.
        /// </summary>
        public static TextBoxContent GetTextBoxContent(ref WordprocessingDocument doc, string text, int index = 1, Common.MatchMode mode=MatchMode.Text)
        {
            IEnumerable<TextBoxContent> textBoxContents;
            if (mode == MatchMode.Text)
            {
                textBoxContents = from t in doc.MainDocumentPart.Document.Body.Descendants<TextBoxContent>()
                                    where t.InnerText.Contains(text)
                                    select t;
            }
            else
            {
                textBoxContents = from t in doc.MainDocumentPart.Document.Body.Descendants<TextBoxContent>()
                                    where Regex.IsMatch(t.InnerText, text)
                                    select t;
            }
            return ElementAt<TextBoxContent>(ref textBoxContents, index);
        }

        /// <summary>
        /// Removes all whitespace, including spaces inside the text, so "a b\n c" becomes "abc".
        /// The Length check means str must not be null.
        /// </summary>
        public static string TrimBlank(string str)
        {
            if (str.Length > 0)
            {
                str = Regex.Replace(str, @"\s", "");
            }
            return str;
        }
        /// <summary>
        /// A point is 1/72 inch and an inch is 2.54 cm; for example, 72 pt gives 2.54 and 28.35 pt
        /// rounds to 1.00 with the default two digits.
        /// </summary>
        public static double Point2CM(double point, int digits = 2)
        {
            return Math.Round(point / 72d * 2.54, digits);
        }

        /// <summary>
        /// Finds a SmartArt diagram drawing through GetDrawing and follows the data-part
        /// relationship id in its RelationshipIds to the diagram's data model. It returns the first
        /// point whose text contains point_text. The result is null when the drawing, the
        /// relationship, the data part or its point list is absent, or when no point matches.
        /// </summary>
        public static A.Diagrams.Point GetDiagramDataPoint(ref WordprocessingDocument doc, string drawing_type, int drawing_index, string point_text)
        {
            Drawing drawing = GetDrawing(ref doc, drawing_type, drawing_index);
            if (drawing != null && drawing.Descendants<A.Diagrams.RelationshipIds>().Any())
            {
                A.Diagrams.RelationshipIds relationshipIds = drawing.Descendants<A.Diagrams.RelationshipIds>().First();
                if (relationshipIds.DataPart != null)
                {
                    // The relationship id is resolved against the main document part, which is
                    // where the drawing's relationships live.
                    DiagramDataPart dataModelPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(relationshipIds.DataPart.ToString());
                    if (dataModelPart != null && dataModelPart.DataModelRoot != null && dataModelPart.DataModelRoot.PointList != null)
                    {
                        return dataModelPart.DataModelRoot.PointList.Elements<A.Diagrams.Point>().Where(p => p.InnerText.Contains(point_text)).FirstOrDefault();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a JObject keyed by each run's text, with the run's properties (filtered by
        /// ele_list through GetChildAttributes) as the value. Only direct Run children of the
        /// paragraph are examined, and runs without RunProperties are skipped.
        /// </summary>
        public static JObject GetParagraphRunProperties(Paragraph p, List<string> runs, List<string> ele_list)
        {
            JObject result = new JObject();
            IEnumerable<Run> runElements = p.Elements<Run>();
            foreach (Run run in runElements)
            {
                if (runs.Count > 0)
                {
                    foreach (string r in runs)
                    {
                        // With patterns given, a run is kept if its text matches any of the
                        // regular expressions. A run that matches several patterns is processed
                        // once for each match, into the same key.
                        if (Regex.IsMatch(run.InnerText, r) && run.RunProperties != null)
                        {
                            JObject j = new JObject();
                            GetChildAttributes(run.RunProperties, ele_list, ref j);
                            // Runs with identical text share one key, so a later run overwrites an
                            // earlier one.
                            result[run.InnerText] = j;
                        }
                    }
                }
                else
                {
                    // With no patterns, only runs that contain something other than whitespace are
                    // reported.
                    if (TrimBlank(run.InnerText) != "" && run.RunProperties != null)
                    {
                        JObject j = new JObject();
                        GetChildAttributes(run.RunProperties, ele_list, ref j);
                        result[run.InnerText] = j;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gives the 1-based position of sectPr among all section properties in the body, in
        /// document order. If sectPr is not found, IndexOf returns -1 and the result is 0.
        /// </summary>
        public static int GetSectionIndex(ref WordprocessingDocument doc, SectionProperties sectPr)
        {
            return doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().ToList().IndexOf(sectPr) + 1;
        }

        /// <summary>
        /// Fills values with the attributes of the section properties named in ele_list. Nothing is
        /// written when sectPr is null.
        /// </summary>
        public static void GetSectionProperties(ref WordprocessingDocument doc, SectionProperties sectPr, List<string> ele_list, ref JObject values)
        {
            if (sectPr != null)
            {
                // A continuous section takes its layout from an earlier section, so the method
                // resolves the section just before it by index and recurses. A chain of continuous
                // sections is walked back until a section of another type is reached.
                if (new MyOpenXmlElement(sectPr).Element("type").Value("val") == "continuous")
                {
                    int prevSectPrIndex = GetSectionIndex(ref doc, sectPr) - 1;
                    Console.WriteLine(prevSectPrIndex);
                    GetSectionProperties(ref doc, GetSectionProperties(ref doc, prevSectPrIndex), ele_list, ref values);
                }
                else
                {
                    GetChildAttributes(sectPr, ele_list, ref values);
                }
            }
        }

        /// <summary>
        /// Climbs from the element to its Document ancestor and returns the package that owns it.
        /// First throws when the element is not attached under a Document, and the cast yields null
        /// if the package is not a WordprocessingDocument.
        /// </summary>
        public static WordprocessingDocument Document(OpenXmlElement child)
        {
            return child.Ancestors<Document>().First().MainDocumentPart.OpenXmlPackage as WordprocessingDocument;
        }

        /// <summary>
        /// Parses row/column references such as "R2C3" or "r2c3:R3C4" (input is upper-cased first)
        /// into CellRef values. A range expands row by row, so "R2C3:R3C4" gives (2,3), (2,4),
        /// (3,3), (3,4). A range whose start lies after its end gives an empty list.
        /// </summary>
        public static List<CellRef> GetCellReference(string reference)
        {
            List<CellRef> cells = new List<CellRef>();
            reference = reference.ToUpper();
            if (reference.Contains(":"))
            {
                string startRef = reference.Split(':').First().Trim();
                int startR = startRef.Find(@"R\d+", RegexOptions.IgnoreCase).Remove(0, 1).ToInt();
                int startC = startRef.Find(@"C\d+", RegexOptions.IgnoreCase).Remove(0, 1).ToInt();
                string endRef = reference.Split(':').Last().Trim();
                int endR = endRef.Find(@"R\d+", RegexOptions.IgnoreCase).Remove(0, 1).ToInt();
                int endC = endRef.Find(@"C\d+", RegexOptions.IgnoreCase).Remove(0, 1).ToInt();
                for (int r = startR; r <= endR; r++)
                {
                    for (int c = startC; c <= endC; c++)
                    {
                        cells.Add(new CellRef(r, c));
                    }
                }
            }
            else
            {
                int r = reference.Find(@"R\d+", RegexOptions.IgnoreCase).Remove(0, 1).ToInt();
                int c = reference.Find(@"C\d+", RegexOptions.IgnoreCase).Remove(0, 1).ToInt();
                cells.Add(new CellRef(r, c));
            }
            return cells;
        }

        /// <summary>
        /// Resolves the East Asian font name when the first RunFonts under the paragraph properties
        /// names a theme font instead of an explicit East Asian font. It looks in the theme's major
        /// or minor font collection and takes the supplemental font whose script is "Hans". If that
        /// leaves rFonts_eastAsia null or empty, the same lookup is repeated with the RunFonts in
        /// the style part's document defaults.
        /// </summary>
        public static void GetEastAsiaThemeFont(ref WordprocessingDocument doc, ParagraphProperties pPr, ref JObject values)
        {
            RunFonts runFonts = pPr.Descendants<RunFonts>().FirstOrDefault();
            if (runFonts != null && runFonts.EastAsia == null && runFonts.EastAsiaTheme != null)
            {
                // Theme font names containing "Major" are resolved from the theme's major
                // (heading) font set, and names containing "Minor" from its minor (body) font set.
                if (runFonts.EastAsiaTheme.Value.ToString().Contains("Major"))
                {
                    DocumentFormat.OpenXml.Drawing.MajorFont? majorFont = doc.MainDocumentPart.ThemePart?.Theme.Descendants<DocumentFormat.OpenXml.Drawing.MajorFont>().FirstOrDefault();
                    if(majorFont != null)
                    {
                        DocumentFormat.OpenXml.Drawing.SupplementalFont? fontThemes = majorFont.Elements<DocumentFormat.OpenXml.Drawing.SupplementalFont>().Where(s => s.Script.InnerText == "Hans").FirstOrDefault();
                        if (fontThemes != null)
                        {
                            values[$"rFonts_eastAsia"] = fontThemes.Typeface?.Value?.ToString();
                        }
                    }
                }
                if(runFonts.EastAsiaTheme.Value.ToString().Contains("Minor"))
                {
                    DocumentFormat.OpenXml.Drawing.MinorFont? minorFont = doc.MainDocumentPart.ThemePart?.Theme?.Descendants<DocumentFormat.OpenXml.Drawing.MinorFont>().FirstOrDefault();
                    if(minorFont != null)
                    {
                        DocumentFormat.OpenXml.Drawing.SupplementalFont? fontThemes = minorFont.Elements<DocumentFormat.OpenXml.Drawing.SupplementalFont>().Where(s => s.Script.InnerText == "Hans").FirstOrDefault();
                        if (fontThemes != null)
                        {
                            values[$"rFonts_eastAsia"] = fontThemes.Typeface?.Value?.ToString();
                        }                       
                    }
                }
            }

            // The fallback depends only on what values holds at this point. A missing JObject key
            // reads as null, so the document defaults are consulted whenever no non-empty
            // rFonts_eastAsia entry exists, whether or not the paragraph step ran.
            if (values[$"rFonts_eastAsia"] == null || values[$"rFonts_eastAsia"].ToString() == "")
            {
                StyleDefinitionsPart? stylePart = doc.MainDocumentPart.StyleDefinitionsPart;
                if(stylePart != null && stylePart.Styles != null)
                {
                    DocDefaults? docDefaults = stylePart.Styles.DocDefaults;
                    if(docDefaults != null)
                    {
                        RunFonts? documentDefaultRunFonts = docDefaults.Descendants<RunFonts>().FirstOrDefault();
                        if (documentDefaultRunFonts != null && documentDefaultRunFonts.EastAsia == null && documentDefaultRunFonts.EastAsiaTheme != null)
                        {
                            if (documentDefaultRunFonts.EastAsiaTheme.Value.ToString().Contains("Major"))
                            {
                                DocumentFormat.OpenXml.Drawing.MajorFont? majorFont = doc.MainDocumentPart.ThemePart?.Theme.Descendants<DocumentFormat.OpenXml.Drawing.MajorFont>().FirstOrDefault();
                                if (majorFont != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.SupplementalFont? fontThemes = majorFont.Elements<DocumentFormat.OpenXml.Drawing.SupplementalFont>().Where(s => s.Script.InnerText == "Hans").FirstOrDefault();
                                    if (fontThemes != null)
                                    {
                                        values[$"rFonts_eastAsia"] = fontThemes.Typeface?.Value?.ToString();
                                    }
                                }
                            }
                            if (documentDefaultRunFonts.EastAsiaTheme.Value.ToString().Contains("Minor"))
                            {
                                DocumentFormat.OpenXml.Drawing.MinorFont? minorFont = doc.MainDocumentPart.ThemePart?.Theme?.Descendants<DocumentFormat.OpenXml.Drawing.MinorFont>().FirstOrDefault();
                                if (minorFont != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.SupplementalFont? fontThemes = minorFont.Elements<DocumentFormat.OpenXml.Drawing.SupplementalFont>().Where(s => s.Script.InnerText == "Hans").FirstOrDefault();
                                    if (fontThemes != null)
                                    {
                                        values[$"rFonts_eastAsia"] = fontThemes.Typeface?.Value?.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
             
            }
        }
        


    }
}
