/*
 * Reads formatting facts from an open spreadsheet package with the Open XML SDK and returns each
 * as a Newtonsoft JObject. The chart readers find a sheet with Common.GetWorksheet, take a chart
 * part from Common.GetChartPart, then walk down through Chart, PlotArea and BarChart elements. The
 * other methods read workbook-level parts: the theme, the shared string table, the stylesheet's
 * cell styles and fills, and a sheet's VML drawing. The methods share no state and can be called
 * in any order, and most return an empty object when a part they check for is absent.
 */
using System.Linq;
using System.Xml;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Excel
{
    public partial class GetPrs
    {
        // 获取图表柱形图系列填充色、系列轮廓、分类间距
        public static JObject GetChartBarChartShapeProperties(ref SpreadsheetDocument doc, string sheetName, bool isFill, bool isOutLine, bool isGapWidth)
        {
            JObject res = new JObject();
            Worksheet wk = Common.GetWorksheet(ref doc, sheetName);
            // A sheet without a drawings part cannot hold a chart, so the method stops here before
            // any chart lookup.
            if (wk == null || wk.WorksheetPart.DrawingsPart == null)
            {
                return res;
            }
            ChartPart cp = Common.GetChartPart(wk, 1);
            if (cp == null)
            {
                return res;
            }
            var chart = cp.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
            if (!chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().Any())
            {
                return res;
            }
            var plotArea = chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
            // Needs at least two bar-chart groups, and the second must have child elements. For
            // example, a plot area with a single BarChart returns the empty object.
            if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().Count() <= 1 || !plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().ElementAt(1).Any())
            {
                return res;
            }
            // The second group supplies the fill and outline checks, while the first supplies only
            // the gap width used for comparison.
            var barChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().ElementAt(1); // 柱形图系列格式
            var barPrChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().ElementAt(0); // 分类间距
            // The non-short-circuit & runs the descendant search even when isFill is false, but
            // the result matches &&. The key is only a presence flag holding the string "true".
            if (barChart.Descendants<NoFill>().Any() & isFill)
            {
                res.Add("ChartBarChartHasNoFill", "true");
            }
            // Reports the first hex colour found in document order anywhere under the second
            // group, whichever shape property holds it.
            if (barChart.Descendants<RgbColorModelHex>().Any() & isOutLine)
            {
                res.Add("RgbColorModelHex", barChart.Descendants<RgbColorModelHex>().First().Val.ToString());
            }
            // Because & binds tighter than &&, this reads as: first-group gap exists &&
            // (second-group gap exists & isGapWidth).
            if (barPrChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.GapWidth>().Any() && barChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.GapWidth>().Any() & isGapWidth)
            {
                // Only a strictly larger first-group gap adds a key. For example, 150 against 50
                // yields "big", while equal values or 50 against 150 add nothing.
                if (barPrChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.GapWidth>().First().Val > barChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.GapWidth>().First().Val)
                {
                    res.Add("GapWidth", "big");
                }
            }
            return res;
        }
        // 获取图表柱形图系列填充色、系列轮廓、分类间距
        public static JObject GetChartBarChartShapePropertiesValue(ref SpreadsheetDocument doc, string sheetName, bool isFill, bool isOutLine, bool isGapWidth)
        {
            JObject res = new JObject();
            Worksheet wk = Common.GetWorksheet(ref doc, sheetName);
            if (wk == null || wk.WorksheetPart.DrawingsPart == null)
            {
                return res;
            }
            ChartPart cp = Common.GetChartPart(wk, 1);
            if (cp == null)
            {
                return res;
            }
            var chart = cp.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
            if (!chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().Any())
            {
                return res;
            }
            var plotArea = chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
            if (!plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().Any())
            {
                return res;
            }
            // Unlike the method above, this one reads the first bar-chart group and needs only one
            // to exist.
            var barChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().ElementAt(0);// 柱形图系列格式
            if (barChart.Descendants<SolidFill>().Any() & isFill)
            {
                // Takes the first solid fill in document order under the group, so a series fill
                // is read before any later data-point fill.
                var solidFill = barChart.Descendants<SolidFill>().First();// 填充色
                if (solidFill.RgbColorModelHex != null)
                {
                    res.Add("ChartBarChartSolidFill_rgbColorModelHex", ((solidFill.RgbColorModelHex.Val)).ToString());
                }
                // Luminance modulation is reported only when it sits under a scheme colour. A fill
                // given only as a hex colour adds just the first key.
                if (solidFill.SchemeColor != null && solidFill.SchemeColor.Elements<LuminanceModulation>().Any())
                {
                    var lum = solidFill.SchemeColor.Elements<LuminanceModulation>().First();
                    res.Add("ChartBarChartSolidFill_luminanceModulation", ((lum.Val)).ToString());
                }
            }
            if (barChart.Descendants<DocumentFormat.OpenXml.Drawing.Outline>().Any() & isOutLine)
            {
                var outLine = barChart.Descendants<DocumentFormat.OpenXml.Drawing.Outline>().First();
                // Requires the outline to have a direct solid-fill child and a scheme colour
                // somewhere beneath it. The value written is the scheme colour of that first solid
                // fill.
                if (outLine.Elements<SolidFill>().Any() && outLine.Descendants<SchemeColor>().Any())//轮廓线
                {
                    res.Add("ChartBarChartOutlineSolidFill", ((outLine.Elements<SolidFill>().First().SchemeColor.Val)).ToString());
                }
            }
            if (barChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.GapWidth>().Any() & isGapWidth)
            {
                // The raw gap-width number is returned as text, for example "150".
                res.Add("GapWidthValue", ((barChart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.GapWidth>().First().Val)).ToString());
            }
            return res;
        }
        // 获取工作表主题名称
        public static JObject GetSheetThemName(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject res = new JObject();
            ThemePart tp = doc.WorkbookPart.ThemePart;
            // The value is the name of the first colour scheme in the theme elements, not the name
            // of the theme element itself.
            res.Add("name", (tp.Theme.ThemeElements.Descendants<ColorScheme>().FirstOrDefault().Name).ToString());
            return res;
        }
        // 获取工作表共享字符串数量
        public static JObject GetSheetSharedString(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject res = new JObject();
            SharedStringTablePart sst = doc.WorkbookPart.SharedStringTablePart;
            if (sst == null)
            {
                return res;
            }
            // These are the count attributes stored on the table, copied as text and not recounted
            // from its items.
            res.Add("count", sst.SharedStringTable.Count.InnerText);
            res.Add("uniqueCount", sst.SharedStringTable.UniqueCount.InnerText);
            return res;
        }
        // 获取工作电子表标题样式
        public static JObject GetSheetTitleStyle(ref SpreadsheetDocument doc, string sheetName, string title)
        {
            // 9999 marks "no cell style matched"; if it is still set after the loop, the result
            // stays empty.
            int param = 9999;
            JObject res = new JObject();
            Stylesheet style = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
            // Matching is an exact, case-sensitive comparison on the display name, and the first
            // match wins.
            foreach (var name in style.CellStyles.Elements<CellStyle>())
            {
                if (((string)name.Name) == title)
                {
                    // The style's format id is a position in CellStyleFormats, which is read by
                    // index just below.
                    param = int.Parse(name.FormatId.ToString());
                    break;
                }
            }
            if (param != 9999)
            {
                var headLine2 = style.CellStyleFormats.Elements<CellFormat>().ElementAt(param);
                // The alignment keys are read only through Alignment, so a style format without
                // an Alignment element adds neither key.
                if (headLine2.Alignment != null && headLine2.Alignment.Horizontal != null)
                {
                    res.Add("Horizontal", headLine2.Alignment.Horizontal.ToString());
                }
                if (headLine2.Alignment != null && headLine2.Alignment.Vertical != null)
                {
                    res.Add("Vertical ", headLine2.Alignment.Vertical.ToString());
                }
                if (int.Parse(headLine2.NumberFormatId.ToString()) != 0)
                {
                    res.Add("NumberFormatId", headLine2.NumberFormatId.ToString());
                }
                else
                {
                    res.Add("NumberFormatId", headLine2.NumberFormatId.ToString());
                }
                // Font index 0 is treated as the default font. For it only "fontId" is reported,
                // while any other index reports size, colour, name, bold and italic but no
                // "fontId".
                int fontId = int.Parse(headLine2.FontId.ToString());
                if (fontId != 0)
                {
                    // Fonts are indexed by position in the stylesheet's Fonts list.
                    var font123 = style.Fonts.Elements<Font>().ElementAt(fontId);
                    if (font123.Elements<FontSize>().Any())
                    {
                        var fontSz = font123.Elements<FontSize>().First();
                        res.Add("Font-sz", ((fontSz.Val)).ToString());
                    }
                    if (font123.Elements<Color>().Any())
                    {
                        var color = font123.Elements<Color>().First();
                        // If a colour carries both a theme and an rgb attribute, the second
                        // JObject.Add would meet an existing "Font-color" key, and Add throws an
                        // ArgumentException on duplicates.
                        if (color.Theme != null)
                        {
                            res.Add("Font-color", ((color.Theme)).ToString());
                        }
                        if (color.Rgb != null)
                        {
                            res.Add("Font-color", ((color.Rgb)).ToString());
                        }
                    }
                    if (font123.Elements<FontName>().Any())
                    {
                        res.Add("Font-fontName ", ((font123.Elements<FontName>().First().Val)).ToString());
                    }
                    // Bold and italic are stored as JSON booleans and depend only on whether the
                    // element exists, not on its val attribute.
                    if (font123.Elements<Bold>().Any())
                    {
                        res.Add("Bold ", true);
                    }
                    else
                    {
                        res.Add("Bold ", false);
                    }
                    if (font123.Elements<Italic>().Any())
                    {
                        res.Add("Italic ", true);
                    }
                    else
                    {
                        res.Add("Italic ", false);
                    }
                }
                else
                {
                    res.Add("fontId", fontId.ToString());
                }
                // Fill and border ids are reported as their index text whatever their value, for
                // example "0" for the default fill.
                int fillId = int.Parse(headLine2.FillId.ToString());
                if (fillId != 0)
                {
                    res.Add("fillId", fillId.ToString());
                }
                else
                {
                    res.Add("fillId", fillId.ToString());
                }
                int borderId = int.Parse(headLine2.BorderId.ToString());
                if (borderId != 0)
                {
                    res.Add("borderId", borderId.ToString());
                }
                else
                {
                    res.Add("borderId", borderId.ToString());
                }
                // The apply flags are added only when the attribute is written on the style
                // format, so a missing flag adds no key at all.
                if (headLine2.ApplyNumberFormat != null)
                {
                    res.Add("ApplyNumberFormat", headLine2.ApplyNumberFormat.ToString());
                }
                if (headLine2.ApplyFill != null)
                {
                    res.Add("ApplyFill", headLine2.ApplyFill.ToString());
                }
                if (headLine2.ApplyProtection != null)
                {
                    res.Add("ApplyProtection", headLine2.ApplyProtection.ToString());
                }
            }
            return res;
        }
        // 获取工作表指定批注状态
        public static JObject GetCommentsStatu(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject res = new JObject();
            Worksheet wk = Common.GetWorksheet(ref doc, sheetName);
            if (wk == null)
            {
                return res;
            }
            // Only the first VML drawing part of the sheet is examined.
            if (!wk.WorksheetPart.VmlDrawingParts.Any())
            {
                return res;
            }
            var comments = wk.WorksheetPart.VmlDrawingParts.First();
            XmlTextReader reader = new XmlTextReader(comments.GetStream());
            // With no resolver set, the reader does not fetch external resources referenced by the
            // VML.
            reader.XmlResolver = null;
            // Every v:shape element overwrites "show", so the result reflects the last shape in
            // the stream. If there is no shape at all, "show" is never set.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // The test compares the qualified name, so it matches only shapes written with
                    // the "v" prefix.
                    if (reader.Name == "v:shape")
                    {
                        // "visible" is tested before "hidden", so a style containing both yields
                        // true.
                        if (reader.GetAttribute("style").Contains("visibility:visible"))
                        {
                            res["show"] = true;
                        }
                        else if (reader.GetAttribute("style").Contains("visibility:hidden"))
                        {
                            res["show"] = false;
                        }
                        else
                        {
                            // A shape whose style sets no visibility is counted as shown.
                            res["show"] = true;
                        }
                    }
                }
            }
            return res;
        }
        // 获取单元格有背景色数量
        public static JObject GetCellFillNum(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject res = new JObject();
            Worksheet wk = Common.GetWorksheet(ref doc, sheetName);
            if (wk == null)
            {
                return res;
            }
            // Count() here is LINQ over the element's children. It counts every fill definition in
            // the workbook stylesheet rather than filled cells, and the sheet lookup only decides
            // whether an empty object is returned.
            Fills fills = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.Elements<Fills>().FirstOrDefault();
            res.Add("fillNum", fills.Count());
            return res;
        }
    }
}
