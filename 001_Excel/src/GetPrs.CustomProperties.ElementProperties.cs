/*
 * Reads formatting and structure facts from an open spreadsheet package and returns them as JSON
 * objects, keyed by cell reference, row number, property name or searched string. Most methods
 * find a worksheet or part through Common helpers. Cell-level methods then follow index links from
 * a cell's StyleIndex into the stylesheet's CellFormats, and from there into Fonts, Fills,
 * Borders, theme colours or differential formats. Filling the JSON with attributes is handed to
 * Common.GetChildAttributes together with the caller's element list, so that list decides what is
 * reported. Every method takes the document by ref and builds a new JObject, and a missing sheet
 * or part gives an empty or partial object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using W = DocumentFormat.OpenXml.Wordprocessing;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;


namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// Callback shape used by GetCustomProperties: the callee fills the result object it is
        /// given. Inside this class the name hides System.Func.
        /// </summary>
        public delegate void Func(ref SpreadsheetDocument doc, ref JObject values);

        /// <summary>
        /// Builds one string per cell in reference, shaped "&lt;pattern&gt;
        /// &lt;left&gt;|&lt;right&gt;|&lt;top&gt;|&lt;bottom&gt;". Each side is the border style
        /// text with the theme colour index appended with no separator. For example, pattern text P
        /// and a left border with style text S and theme 1 give "P S1|none|none|none".
        /// </summary>
        public static JObject GetHasFillBorderstyle(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            JObject result = new JObject();
            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                foreach (var refer in Common.GetCellReferences(reference))
                {
                    // Each side keeps "none" when the cell has no style, or when the stylesheet
                    // has no Borders element or the format has no FillId.
                    string leftStyle = "none", rightStyle = "none", topStyle = "none", bottomStyle = "none";
                    // -1 marks "no fill id read"; such cells, including missing ones, take the
                    // else branch and report the pattern as "none".
                    int filled = -1;
                    var cell = Common.GetCell(ref ws, refer);
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int sid = int.Parse(cell.StyleIndex.ToString());
                        // StyleIndex is a zero-based position in cellXfs; a value past the end
                        // makes ElementAt throw.
                        CellFormat cf = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(sid);
                        int borderId = int.Parse(stylesheet.CellFormats.Elements<CellFormat>().ElementAt(sid).BorderId.ToString());
                        // Borders and fill are read together, so a format with a fill but no
                        // Borders element in the stylesheet reports its pattern as "none".
                        if (stylesheet.Borders != null && cf.FillId != null)
                        {

                            // BorderId is also a zero-based position, here in the borders list.
                            var borders = stylesheet.Borders.Elements<Border>().ElementAt(borderId);
                            filled = int.Parse(cf.FillId.ToString());
                            if (borders.LeftBorder != null && borders.LeftBorder.Style != null)
                            {
                                leftStyle = borders.LeftBorder.Style.ToString();
                            }
                            if (borders.LeftBorder != null && borders.LeftBorder.Color != null && borders.LeftBorder.Color.Theme != null)
                            {
                                leftStyle += borders.LeftBorder.Color.Theme.ToString();
                            }
                            if (borders.RightBorder != null && borders.RightBorder.Style != null)
                            {
                                rightStyle = borders.RightBorder.Style.ToString();
                            }
                            if (borders.RightBorder != null && borders.RightBorder.Color != null && borders.RightBorder.Color.Theme != null)
                            {
                                rightStyle += borders.RightBorder.Color.Theme.ToString();
                            }
                            if (borders.TopBorder != null && borders.TopBorder.Style != null)
                            {
                                topStyle = borders.TopBorder.Style.ToString();
                            }
                            if (borders.TopBorder != null && borders.TopBorder.Color != null && borders.TopBorder.Color.Theme != null)
                            {
                                topStyle += borders.TopBorder.Color.Theme.ToString();
                            }
                            if (borders.BottomBorder != null && borders.BottomBorder.Style != null)
                            {
                                bottomStyle = borders.BottomBorder.Style.ToString();
                            }
                            if (borders.BottomBorder != null && borders.BottomBorder.Color != null && borders.BottomBorder.Color.Theme != null)
                            {
                                bottomStyle += borders.BottomBorder.Color.Theme.ToString();
                            }
                        }
                    }
                    if (filled != -1)
                    {
                        // ElementAt on Fills counts every child element by position, and the
                        // result is cast to Fill.
                        Fill fill = (Fill)stylesheet.Fills.ElementAt(filled);
                        // A fill with no PatternFill child adds no entry at all for this
                        // reference.
                        if (fill.PatternFill != null)
                        {
                            result.Add(refer, fill.PatternFill.PatternType.ToString()+" "+leftStyle + "|" + rightStyle + "|" + topStyle + "|" + bottomStyle);
                        }
                    }
                    else
                    {
                        // JObject.Add throws if the same reference key was already added.
                        result.Add(refer, "none" + " " + leftStyle + "|" + rightStyle + "|" + topStyle + "|" + bottomStyle);
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Runs the callback on an empty object and returns it. A null callback gives an empty
        /// object. Because the object is passed by ref, a callback that assigns a new instance has
        /// that instance returned.
        /// </summary>
        public static JObject GetCustomProperties(ref SpreadsheetDocument doc, Func myDelegate)
        {
            JObject result = new JObject();
            if (myDelegate != null)
            {
                myDelegate(ref doc, ref result);
            }
            return result;
        }

        /// <summary>
        /// Reports, for each string in array, whether it occurs anywhere in the raw bytes of the
        /// VBA project part. A workbook without that part returns an empty object rather than false
        /// for each name.
        /// </summary>
        public static JObject GetVbaProjectAttribute(ref SpreadsheetDocument doc, JArray array)
        {
            JObject result = new JObject();
            VbaProjectPart vbaProej = doc.WorkbookPart.VbaProjectPart;
            if (vbaProej != null)
            {
                Stream s = vbaProej.GetStream();
                byte[] b = new byte[s.Length];
                // The loop keeps reading until the buffer is full or Read returns 0, since one
                // Read call may return fewer bytes than asked for.
                int n = 0, r;
                while (n < b.Length && (r = s.Read(b, n, b.Length - n)) > 0) n += r;
                // The stream is rewound so that later readers of the same part start at the
                // beginning.
                s.Seek(0, System.IO.SeekOrigin.Begin);
                //文本方式查字符串
                string source = System.Text.Encoding.Default.GetString(b);
                // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on
                // .NET Core, so matches on non-ASCII names depend on the runtime.
                foreach (var namee in array)
                {
                    if (source.Contains(namee.ToString()))
                    {
                        result.Add(namee.ToString(), true);
                    }
                    else
                    {
                        result.Add(namee.ToString(), false);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// For each item, takes the first defined name whose name contains item as a substring and
        /// reports its formula text. For example, "Filter" matches "_xlnm._FilterDatabase". Items
        /// with no match are left out, and a repeated item makes Add throw.
        /// </summary>
        public static JObject GetFilterData(ref SpreadsheetDocument doc, List<string> name)
        {
            JObject result = new JObject();
            foreach (var item in name)
            {
                DefinedName data = doc.WorkbookPart.Workbook.Descendants<DefinedName>().Where(s => s.Name.ToString().Contains(item)).FirstOrDefault();
                if (data != null)
                {
                    result.Add(item,data.InnerText.ToString());
                }
            }
            return result;
        }


        /// <summary>
        /// chartOrder is 1-based and counts chart parts in the drawing part's enumeration order. A
        /// value of 0 or one past the count gives a null part and an empty result. A chart without
        /// a PlotArea makes First throw.
        /// </summary>
        public static JObject GetChartLines(ref SpreadsheetDocument doc, string sheetName, int chartOrder)
        {
            JObject result = new JObject();
            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null && ws.WorksheetPart.DrawingsPart != null)
            {
                ChartPart chartPart = ws.WorksheetPart.DrawingsPart.ChartParts.ElementAtOrDefault(chartOrder - 1);
                if (chartPart != null)
                {
                    C.PlotArea plotArea = chartPart.ChartSpace.Descendants<C.PlotArea>().First();
                    // hasHMajorGridLines looks only at the first category axis. The key is absent
                    // when the plot area has no category axis.
                    if (plotArea.Elements<C.CategoryAxis>().Any())
                    {
                        if (plotArea.Elements<C.CategoryAxis>().First().Descendants<C.MajorGridlines>().Any())
                        {
                            result.Add("hasHMajorGridLines", true);
                        }
                        else
                        {
                            result.Add("hasHMajorGridLines", false);
                        }
                    }
                    if (plotArea.Elements<C.ValueAxis>().Any())
                    {
                        C.ValueAxis valueAxis = plotArea.Elements<C.ValueAxis>().First();

                        // NOFill is true when the first value axis has no major gridlines.
                        // Otherwise it is true only if the gridline outline holds a NoFill. It is
                        // left out when the gridlines carry no shape properties with an outline.
                        if (valueAxis.Descendants<C.MajorGridlines>().Any())
                        {
                            C.ChartShapeProperties spPr = valueAxis.MajorGridlines?.ChartShapeProperties;
                            if (spPr != null && spPr.Descendants<A.Outline>().Any())
                            {
                                if (spPr.Descendants<A.Outline>().First().Descendants<A.NoFill>().Any())
                                {
                                    result.Add("NOFill", true);
                                }
                                else
                                {
                                    result.Add("NOFill", false);
                                }
                            }

                        }
                        else
                        {
                            result.Add("NOFill", true);
                        }
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Returns the attributes Common.GetChildAttributes collects from the worksheet element for
        /// ele_list, starting at level 1; an unknown sheet gives an empty object.
        /// </summary>
        public static JObject GetWorksheetProperties(ref SpreadsheetDocument doc, string sheetName, List<string> ele_list)
        {
            JObject result = new JObject();
            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                Common.GetChildAttributes(ws, ele_list, ref result, 1);
            }
            return result;
        }

        /// <summary>
        /// Looks only at the first chart part on the sheet. The chart, its legend and its plot area
        /// all write into the same result object.
        /// </summary>
        public static JObject GetChartProperties(ref SpreadsheetDocument doc, string sheetName, List<string> ele_list)
        {
            JObject result = new JObject();
            var part = Common.GetWorksheetPart(ref doc, sheetName);
            var chartpart = part?.DrawingsPart?.ChartParts.FirstOrDefault()?.ChartSpace?.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
            if (chartpart != null)
            {
                Common.GetChildAttributes(chartpart, ele_list, ref result, 1);
                if (chartpart.Legend != null)
                {
                    Common.GetChildAttributes(chartpart.Legend, ele_list, ref result, 1);
                }
                if (chartpart.PlotArea != null)
                {
                    Common.GetChildAttributes(chartpart.PlotArea, ele_list, ref result, 1);
                }
                // The indexer assigns rather than adds, so "title" replaces any value stored under
                // that key by the calls above. InnerText joins all text nodes under the title.
                if (ele_list.Contains("title"))
                {
                    if (chartpart.Title != null)
                    {
                        result["title"] = chartpart.Title.InnerText;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Each range string is expanded into row numbers by Common.GetRowRange. Every row number
        /// gets an entry keyed by its text, and a row absent from the sheet maps to an empty
        /// object. A row named in two ranges makes Add throw.
        /// </summary>
        public static JObject GetRowProperties(ref SpreadsheetDocument doc, string sheetName, List<string> ele_list, params string[] ranges)
        {
            JObject result = new JObject();
            foreach (var orow in ranges)
            {
                foreach (var row in Common.GetRowRange(orow))
                {
                    JObject result1 = new JObject();
                    var row1 = Common.GetRow(ref doc, sheetName, row);
                    if (row1 != null)
                    {
                        Common.GetChildAttributes(row1, ele_list, ref result1, 1);
                    }
                    result.Add(row.ToString(), result1);
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike GetRowProperties, cells that do not exist are left out of the result. The "font",
        /// "fill", "border" and "fill_…Color" arguments are passed so that keys taken from each
        /// style part can be kept apart inside one cell's object.
        /// </summary>
        public static JObject GetCellProperties(ref SpreadsheetDocument doc, string sheetName, List<string> ele_list, params string[] references)
        {
            JObject result = new JObject();
            foreach (var reference in references)
            {
                foreach (string reference1 in Common.GetCellReferences(reference))
                {
                    Cell cell = Common.GetCell(ref doc, sheetName, reference1);
                    if (cell != null)
                    {
                        JObject result1 = new JObject();
                        Common.GetChildAttributes(cell, ele_list, ref result1, 1);

                        if (cell.StyleIndex != null)
                        {
                            // The format's attributes go in first, then those of the font, fill
                            // and border it points to. Each id is a zero-based position in its
                            // list.
                            int styleid = int.Parse(cell.StyleIndex.ToString());
                            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            CellFormat cellf = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleid);
                            Common.GetChildAttributes(cellf, ele_list, ref result1, 1);

                            int fontid = int.Parse(cellf.FontId.ToString());
                            if (stylesheet.Fonts != null)
                            {
                                Font font = stylesheet.Fonts.Elements<Font>().ElementAt(fontid);
                                Common.GetChildAttributes(font, ele_list, ref result1, 1, "font");

                            }

                            int fillid = int.Parse(cellf.FillId.ToString());
                            if (stylesheet.Fills != null)
                            {
                                Fill fill = stylesheet.Fills.Elements<Fill>().ElementAt(fillid);
                                Common.GetChildAttributes(fill, ele_list, ref result1, 1, "fill");
                                // Theme colours for the fill are looked up only when the fill has
                                // a BackgroundColor element.
                                if (fill.Descendants<BackgroundColor>().Any())
                                {
                                    var fg = fill.Descendants<ForegroundColor>().First();
                                    if (fg.Theme != null)
                                    {
                                        // The theme index picks the child of the colour scheme by
                                        // position; indexes 0 to 3 swap each light and dark pair
                                        // against document order. A missing ThemePart throws here.
                                        Common.GetChildAttributes(doc.WorkbookPart.ThemePart.Theme.ThemeElements.ColorScheme.ElementAt(ThemeColorPosition(int.Parse(fg.Theme))), ele_list, ref result1, 1, "fill_fgColor");
                                    }
                                    // The background colour is resolved through the same position
                                    // mapping as the foreground colour above.
                                    var bg = fill.Descendants<BackgroundColor>().First();
                                    if (bg.Theme != null)
                                    {
                                        Common.GetChildAttributes(doc.WorkbookPart.ThemePart.Theme.ThemeElements.ColorScheme.ElementAt(ThemeColorPosition(int.Parse(bg.Theme))), ele_list, ref result1, 1, "fill_bgColor");
                                    }
                                }

                            }

                            int borderid = int.Parse(cellf.BorderId.ToString());
                            if (stylesheet.Borders != null)
                            {
                                Border border = stylesheet.Borders.Elements<Border>().ElementAt(borderid);
                                Common.GetChildAttributes(border, ele_list, ref result1, 1, "border");

                            }
                        }


                        result.Add(reference1, result1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Expands sqref through Common.GetLongReferences. For each reference, it gathers the rules
        /// of every conditionalFormatting block whose sqref covers that reference according to
        /// Common.isInRange. References that no rule covers are left out.
        /// </summary>
        public static JObject GetCellConditionalFormattingRule(ref SpreadsheetDocument doc, string sheetName, string sqref, List<string> ele_list)
        {
            JObject result = new JObject();
            var sqrefs = Common.GetLongReferences(sqref);
            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                foreach (var refer in sqrefs)
                {
                    IEnumerable<ConditionalFormatting> cfs = ws.Elements<ConditionalFormatting>().Where(f => Common.isInRange(f.SequenceOfReferences.ToString(), refer));
                    var cfrs = new List<ConditionalFormattingRule>();
                    foreach (var cf in cfs)
                    {
                        cfrs.AddRange(cf.Elements<ConditionalFormattingRule>());
                    }
                    // Only one rule is reported per reference: the one with the smallest Priority
                    // value. A rule with no Priority attribute comes last.
                    var cfr = cfrs.OrderBy(c => c.Priority == null).ThenBy(c => c.Priority).FirstOrDefault();
                    if (cfr != null)
                    {
                        JObject result1 = new JObject();
                        Common.GetChildAttributes(cfr, ele_list, ref result1, 1);
                        // FormatId is a zero-based index into the stylesheet's dxfs list. Its
                        // attributes are merged into the same object as the rule's.
                        if (cfr.FormatId != null)
                        {
                            var dfid = int.Parse(cfr.FormatId.ToString());
                            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (stylesheet.DifferentialFormats != null)
                            {
                                var df = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(dfid);
                                Common.GetChildAttributes(df, ele_list, ref result1, 1);
                            }
                        }
                        result.Add(refer, result1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Maps a theme colour index to a child position in the colour scheme: 0→1, 1→0, 2→3, 3→2.
        /// Indexes of 4 and above, such as 5→5, pass through unchanged.
        /// </summary>
        private static int ThemeColorPosition(int theme)
        {
            return theme < 4 ? theme ^ 1 : theme;
        }
    }
}
