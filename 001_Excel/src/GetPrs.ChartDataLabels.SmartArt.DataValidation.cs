/*
 * Reads facts from a spreadsheet package with the Open XML SDK and returns each answer as a small
 * JObject. It can report the scheme colour of text in a chart sheet's user shapes, chosen data
 * label settings of a chart, and the anchor row of a pivot chart. It can also report the SmartArt
 * layout, text and hyperlinks at a given anchor box, and the data validation rule for a cell
 * reference. Each method finds the sheet by name, walks from the worksheet or chart sheet into its
 * drawing, chart or diagram parts, and adds a key only when the matching element exists. A missing
 * sheet, part or element leaves the object empty, so callers test for keys rather than expect a
 * fixed shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using X14 = DocumentFormat.OpenXml.Office2010.Excel;
using Main = DocumentFormat.OpenXml.Spreadsheet;

using Shape = DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape;
using RelativeAnchorSize = DocumentFormat.OpenXml.Drawing.ChartDrawing.RelativeAnchorSize;
using TwoCellAnchor = DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor;
using FromMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker;
using NonVisualShapeProperties = DocumentFormat.OpenXml.Drawing.NonVisualShapeProperties;
using NonVisualShapeDrawingProperties = DocumentFormat.OpenXml.Drawing.NonVisualShapeDrawingProperties;
using ShapeProperties = DocumentFormat.OpenXml.Drawing.ShapeProperties;
using ShapeStyle = DocumentFormat.OpenXml.Drawing.ShapeStyle;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取图表工作表中,用户形状内文本的主题颜色
        /// </summary>
        public static JObject GetSchemeColorOfUserShapesInChartSheet(ref SpreadsheetDocument doc, string sheetName, string text)
        {
            JObject jo = new JObject();
            // The sheet name is compared with exact, case-sensitive string equality, and the first
            // sheet with that name is used.
            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s =>
            {
                return s.Name.ToString() == sheetName;
            }).FirstOrDefault();

            if (sheet == null)
            {
                return jo;
            }
            // The sheet's Id is the relationship id from the workbook part to the sheet's own
            // part, so it can be resolved with GetPartById.
            string rId = sheet.Id.ToString();

            OpenXmlPart part = doc.WorkbookPart.GetPartById(rId);
            // Only chart sheets are handled; a name that resolves to an ordinary worksheet part
            // falls through and returns the empty object.
            if (part.GetType().ToString().Contains("ChartsheetPart"))
            {
                // Only the first chart part under the chart sheet's drawing is examined.
                var cp = ((ChartsheetPart)part).DrawingsPart.ChartParts.FirstOrDefault();/*取出图表*/
                if (cp != null)
                {
                    if (cp.ChartDrawingPart != null)
                    {
                        ChartDrawingPart cdp = cp.ChartDrawingPart;
                        if (cdp.UserShapes != null)
                        {
                            var us = cdp.UserShapes;
                            // Only shapes placed with relative anchors are visited; user shapes
                            // under any other anchor type are not looked at.
                            if (us.Elements<RelativeAnchorSize>().Any())
                            {
                                foreach (RelativeAnchorSize ras in us.Elements<RelativeAnchorSize>())
                                {
                                    if (ras.Elements<Shape>().Any())
                                    {
                                        // Only the first shape inside each anchor is tested
                                        // against the text.
                                        var shape = ras.Elements<Shape>().FirstOrDefault();
                                        // The match is a substring search over all text of the
                                        // shape, but the colour comes only from the first run of
                                        // the first paragraph. If several shapes match, the first
                                        // one that yields a scheme colour is reported.
                                        if (shape.InnerText.Contains(text))
                                        {
                                            if (shape.TextBody != null)
                                            {
                                                if (shape.TextBody.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Drawing.Run run = shape.TextBody.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Drawing.Run>().FirstOrDefault();
                                                    if (run != null)
                                                    {
                                                        if (run.RunProperties != null)
                                                        {
                                                            if (run.RunProperties.Elements<SolidFill>().Any())
                                                            {
                                                                SolidFill sf = run.RunProperties.Elements<SolidFill>().FirstOrDefault();
                                                                // The presence check keeps the first colour found,
                                                                // because JObject.Add throws on a duplicate key when
                                                                // a later matching shape also has a scheme colour.
                                                                if (sf.SchemeColor != null && jo["schemeColor"] == null)
                                                                {
                                                                    // The stored value is the text of the scheme colour
                                                                    // attribute, for example accent1, not a resolved RGB
                                                                    // value.
                                                                    jo.Add("schemeColor", sf.SchemeColor.Val.ToString());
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
                        }
                    }
                }
            }
            // If no shape matches, or the matching run has no solid scheme fill, the object stays
            // empty.
            return jo;
        }

        /// <summary>
        /// 获取图表中dataLabels的值
        /// </summary>
        public static JObject GetChartDataLabels(ref SpreadsheetDocument doc, string sheetName, int chartOrder
                , bool dlbPos = false, bool showLegendKey = false, bool showValue = false, bool showCategoryName = false
                , bool showSeriesName = false, bool showPercent = false, bool showBubbleSize = false, bool showLeaderLines = false
                , bool numberingFormat = false, bool separator = false)
        {
            var jo = new JObject();
            // A null chart part for the sheet and order yields the empty object.
            var singleChart = Common.GetChartPart(Common.GetWorksheet(ref doc, sheetName), chartOrder);
            if (singleChart == null)
            {
                return jo;
            }
            var chart = singleChart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
            if (chart != null)
            {
                // In chart XML the plot area may start with a layout element followed by the
                // chart-type groups, so the element at index 1 is the first chart group when a
                // layout is present. Descendants returns the first dLbls in document order, so a
                // series-level label block is found before the group-level block that follows the
                // series.
                var dl = chart.PlotArea.ChildElements.ElementAt(1).Descendants<DataLabels>().FirstOrDefault();
                if (dl != null)
                {
                    // Each flag opts into one key, and a key is added only if its element is
                    // present in the label block. For example, passing only showValue: true on
                    // labels holding a showVal element gives {"showValue": ...} with its attribute
                    // text.
                    if (dlbPos && dl.Elements<DataLabelPosition>().Any())
                    {
                        jo.Add("dataLabelPos", dl.Elements<DataLabelPosition>().First().Val.ToString());
                    }

                    if (showLegendKey && dl.Elements<ShowLegendKey>().Any())
                    {
                        jo.Add("showLegendKey", dl.Elements<ShowLegendKey>().First().Val.ToString());
                    }
                    if (showValue && dl.Elements<ShowValue>().Any())
                    {
                        jo.Add("showValue", dl.Elements<ShowValue>().First().Val.ToString());
                    }
                    if (showCategoryName && dl.Elements<ShowCategoryName>().Any())
                    {
                        jo.Add("showCategoryName", dl.Elements<ShowCategoryName>().First().Val.ToString());
                    }

                    if (showSeriesName && dl.Elements<ShowSeriesName>().Any())
                    {
                        jo.Add("showSeriesName", dl.Elements<ShowSeriesName>().First().Val.ToString());
                    }

                    if (showPercent && dl.Elements<ShowPercent>().Any())
                    {
                        jo.Add("showPercent", dl.Elements<ShowPercent>().First().Val.ToString());
                    }

                    if (showBubbleSize && dl.Elements<ShowBubbleSize>().Any())
                    {
                        jo.Add("showBubbleSize", dl.Elements<ShowBubbleSize>().First().Val.ToString());
                    }

                    if (showLeaderLines && dl.Elements<ShowLeaderLines>().Any())
                    {
                        jo.Add("showLeaderLines", dl.Elements<ShowLeaderLines>().First().Val.ToString());
                    }

                    if (numberingFormat && dl.Elements<DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat>().Any())
                    {
                        // For the number format, the reported value is its format code string, not
                        // the source-linked flag.
                        jo.Add("numberingFormat", dl.Elements<DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat>().First().FormatCode.ToString());
                    }
                    // The separator is a text element, so its inner text is reported, and the key
                    // is capitalised as Separator, unlike the other keys.
                    if (separator && 
                       dl.Elements<Separator>().Any()
                        )
                    {
                        jo.Add("Separator", dl.Elements<Separator>().First().Text.ToString());
                    }


                }
            }
            // With no chart element or no data label block, the object is returned empty.
            return jo;


        }
        /// <summary>
        /// 获取MS Excel数据透视图marker Id
        /// </summary>
        /// <param name="chartOrder">数据透视图顺序</param>
        /// <returns>成功：Marker id 失败：空对象</returns>
        public static JObject GetPivotChartFromMarker(ref SpreadsheetDocument doc, string sheetName, int chartOrder)
        {
            // The result holds at most one key, rowId, taken from the matched anchor's
            // from-marker.
            JObject jo = new JObject();
            // Get the worksheet.
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);

            // Get drawings part
            if (worksheet != null)
            {
                DrawingsPart drawingsPart = worksheet.WorksheetPart.DrawingsPart;
                // Without a drawing part the worksheet has no charts, and the object stays empty.
                if ((drawingsPart != null) && (drawingsPart.ChartParts != null))
                {
                    string foundId = "";

                    // A chart counts as a pivot chart when its chart space has a pivotSource
                    // child. The query is deferred and is re-evaluated by both Count and
                    // ElementAt.
                    IEnumerable<ChartPart> pivotChartParts =
                        drawingsPart.ChartParts.Where(cp =>
                            cp.ChartSpace.Elements<PivotSource>().Count() > 0);

                    // chartOrder is 1-based among pivot charts only. For example, with three pivot
                    // charts, chartOrder 2 selects element 1, while chartOrder 4 leaves foundId
                    // empty.
                    if (pivotChartParts.Count() >= chartOrder)
                    {
                        ChartPart pivotChartPart = pivotChartParts.ElementAt(chartOrder - 1);

                        // Get the relation Id.
                        foundId = drawingsPart.GetIdOfPart(pivotChartPart);
                    }

                    IEnumerable<TwoCellAnchor> pivotChartAnchors =
                        drawingsPart.WorksheetDrawing.Elements<TwoCellAnchor>();

                    // An empty foundId means no pivot chart at that position, so no anchor is
                    // searched.
                    if (foundId != "")
                    {
                        // The fresh anchor has no from-marker, so if no anchor refers to the chart
                        // the check below fails and the object stays empty.
                        TwoCellAnchor pivotChartAnchor = new TwoCellAnchor();

                        foreach (TwoCellAnchor anchor in pivotChartAnchors)
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.ChartReference chartRef =
                                anchor.Descendants<DocumentFormat.OpenXml.Drawing.Charts.ChartReference>().FirstOrDefault();

                            // The first anchor whose chart reference carries the pivot chart's
                            // relationship id is taken.
                            if ((chartRef != null) && (chartRef.Id == foundId))
                            {
                                pivotChartAnchor = anchor;
                                break;
                            }
                        }

                        if (pivotChartAnchor.FromMarker != null)
                        {
                            FromMarker fm = pivotChartAnchor.FromMarker;
                            // The row is copied as the marker's text, which in drawing XML is a
                            // zero-based row index, so row 5 in the grid appears as 4.
                            jo.Add("rowId", fm.RowId.Text);
                        }

                    }
                }
            }
            return jo;
        }
        /// <summary>
        /// 获取指定坐标上存在的图形的类型，如果不存在返回空对象
        /// </summary>
        public static JObject GetSmartArtType(ref SpreadsheetDocument doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow)
        {
            JObject jo = new JObject();
            // The result can hold smartArtPosition, smartArtType and smartArtText. The last two
            // depend on finding a matching anchor with diagram relationship ids.
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            string dataPartId = "";
            string layoutPartId = "";
            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
            {
                DrawingsPart drawingsPart = worksheet.WorksheetPart.DrawingsPart;
                if (drawingsPart.WorksheetDrawing != null)
                {
                    IEnumerable<TwoCellAnchor> smartArtAnchors =
                        worksheet.WorksheetPart.DrawingsPart.WorksheetDrawing
                        .Elements<TwoCellAnchor>();
                    // Every two-cell anchor in the drawing is tested, not only SmartArt frames,
                    // and each marker's column and row text is parsed as an integer.
                    foreach (TwoCellAnchor anchor in smartArtAnchors)
                    {
                        int anchorFromColumn =
                            int.Parse(anchor.FromMarker.ColumnId.InnerText.ToString());
                        int anchorFromRow =
                            int.Parse(anchor.FromMarker.RowId.InnerText.ToString());
                        int anchorToColumn =
                            int.Parse(anchor.ToMarker.ColumnId.InnerText.ToString());
                        int anchorToRow =
                            int.Parse(anchor.ToMarker.RowId.InnerText.ToString());

                        // The caller passes 1-based columns and rows while markers are zero-based.
                        // For example, fromMarkerCol 2 and fromMarkerRow 3 match a from-marker at
                        // column 1, row 2, and both corners must match exactly.
                        if (anchorFromColumn == fromMarkerCol-1 && anchorFromRow == fromMarkerRow-1
                            && anchorToColumn == toMarkerCol-1 && anchorToRow == toMarkerRow-1)
                        {
                            jo.Add("smartArtPosition",true);
                            // The relIds element of a SmartArt graphic frame names the layout and
                            // data parts by relationship id from the drawing part.
                            RelationshipIds relationshipIds = anchor.Descendants<RelationshipIds>().First();
                            layoutPartId = relationshipIds.LayoutPart.ToString();
                            dataPartId = relationshipIds.DataPart.ToString();

                        }
                    }
                }
                if (layoutPartId != "")
                {
                    // Only the first category of the layout definition's category list is read.
                    Category smartArtLayout =
                            (worksheet.WorksheetPart.DrawingsPart.GetPartById(layoutPartId)
                            as DiagramLayoutDefinitionPart).LayoutDefinition.Elements<CategoryList>().First().Elements<Category>().First();

                    // Type and priority are joined with no separator. For example, type list with
                    // priority 400 gives list400.
                    jo.Add("smartArtType", smartArtLayout.Type.ToString()
                        + smartArtLayout.Priority.ToString());
                }
                if (dataPartId != "")
                {
                    string text = "";
                    var dataRoot = (worksheet.WorksheetPart.DrawingsPart.GetPartById(dataPartId)
                        as DiagramDataPart).DataModelRoot;
                    if (dataRoot.PointList != null)
                    {
                        var points = dataRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>();
                        // Text is built only when the data model has at least two points, and then
                        // only from the first two, concatenated with nothing between them. With
                        // fewer points the key is still added with an empty string.
                        if (points.Count() >= 2)
                        {
                            /*文本值是按顺序排列*/
                            DocumentFormat.OpenXml.Drawing.Diagrams.Point pt = points.First();
                            text += pt.InnerText;

                            pt = points.ElementAt(1);
                            text += pt.InnerText;
                        }
                    }
                    // This key is present whenever a data part id was found, even if the text is
                    // empty.
                    jo.Add("smartArtText", text);

                }
            }
            return jo;
        }
        /// <summary>
        /// 获取SmartArt图形中是否存在超链接,返回一个超链接的个数或一个超链接
        /// </summary>
        public static JObject GetSmartArtHyperLink(ref SpreadsheetDocument doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow, string paraText = "")
        {
            // The result holds one of two keys, depending on paraText: hyperlinkString when it is
            // non-empty, hyperlinkCount when it is empty.
            JObject jo = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            string dataPartId = "";
            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
            {
                DrawingsPart drawingsPart = worksheet.WorksheetPart.DrawingsPart;
                if (drawingsPart.WorksheetDrawing != null)
                {
                    IEnumerable<TwoCellAnchor> smartArtAnchors =
                        worksheet.WorksheetPart.DrawingsPart.WorksheetDrawing
                        .Elements<TwoCellAnchor>();
                    foreach (TwoCellAnchor anchor in smartArtAnchors)
                    {
                        int anchorFromColumn =
                            int.Parse(anchor.FromMarker.ColumnId.InnerText.ToString());
                        int anchorFromRow =
                            int.Parse(anchor.FromMarker.RowId.InnerText.ToString());
                        int anchorToColumn =
                            int.Parse(anchor.ToMarker.ColumnId.InnerText.ToString());
                        int anchorToRow =
                            int.Parse(anchor.ToMarker.RowId.InnerText.ToString());

                        // The anchor box is matched exactly as in GetSmartArtType, with 1-based
                        // input against zero-based markers, but the loop stops at the first match.
                        if (anchorFromColumn == fromMarkerCol-1 && anchorFromRow == fromMarkerRow-1
                            && anchorToColumn == toMarkerCol-1 && anchorToRow == toMarkerRow-1)
                        {
                            RelationshipIds relationshipIds = anchor.Descendants<RelationshipIds>().First();
                            dataPartId = relationshipIds.DataPart.ToString();

                            break;
                        }
                    }
                }
                if (dataPartId != "")
                {
                    string hyperLink = "";
                    DiagramDataPart diagramDataPart = (worksheet.WorksheetPart
                                    .DrawingsPart.GetPartById(dataPartId)
                                    as DiagramDataPart);

                    // These are the diagram data part's hyperlink relationships, which hold the
                    // link targets that hyperlinks in the diagram refer to.
                    IEnumerable<HyperlinkRelationship> hlRelations =
                        diagramDataPart.HyperlinkRelationships;

                    // A non-empty paraText is a substring to look for in link targets, not in the
                    // visible text of the SmartArt.
                    if (paraText.Length > 0)
                    {

                        foreach (HyperlinkRelationship hlRelation in hlRelations)
                        {
                            hyperLink = hlRelation.Uri.ToString();
                            // The first target containing paraText is reported. If none contains
                            // it, the object stays empty.
                            if (hyperLink.Contains(paraText))
                            {
                                jo.Add("hyperlinkString", hyperLink);
                                break;
                            }
                        }
                    }
                    else
                    {
                        var pts = diagramDataPart.DataModelRoot.PointList;
                        // The count is of click hyperlink elements anywhere in the point list, so
                        // two points linking to the same target count as two.
                        jo.Add("hyperlinkCount", pts.Descendants<HyperlinkOnClick>().Count());
                    }
                }
            }
            return jo;
        }

        /// <summary>
        /// 获取数据验证：正常返回一组数据验证；否则返回空对象
        /// </summary>
        public static JObject GetSheetDataValidation(ref SpreadsheetDocument doc, string sheetName, string sqReference)
        {
            // Keys type, operator, formula1 and formula2 each appear only when the rule carries
            // that attribute or element.
            JObject jo = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName); ;
            if (worksheet != null)
            {
                if (worksheet.Elements<DataValidations>().Any())
                {

                    // Only the first dataValidations block is searched, its rules are tested in
                    // document order, and the first rule that matches ends the loop.
                    foreach (DataValidation dvItem in worksheet.Elements<DataValidations>().First())
                    {
                        // The match is a substring test on the space-separated reference list
                        // that must not cut into a longer cell name. Example: "J20" matches a
                        // rule on "J2:J20", but "A1" matches no rule on "A10" or "BA1:BA5".
                        if (System.Text.RegularExpressions.Regex.IsMatch(dvItem.SequenceOfReferences.ToString(), "(?<![A-Z0-9])" + System.Text.RegularExpressions.Regex.Escape(sqReference) + "(?![0-9])"))
                        {
                            // The text comes from the attribute as written, for example list or
                            // decimal. The matching regex is case-sensitive, so a lower-case
                            // reference such as a1 does not match A1.
                            if (dvItem.Type != null)
                            {
                                jo.Add("type", dvItem.Type.ToString());
                            }
                            if ((dvItem.Operator != null))
                            {
                                jo.Add("operator", dvItem.Operator.ToString());
                            }
                            if (dvItem.Formula1 != null)
                            {
                                // The formula is returned as stored, for example a list source or
                                // a bound such as 10, with no evaluation.
                                jo.Add("formula1", dvItem.Formula1.Text);
                            }
                            if (dvItem.Formula2 != null)
                            {
                                jo.Add("formula2", dvItem.Formula2.Text);
                            }
                            // Without a matching rule, the loop ends with the object still empty.
                            break;
                        }
                    }
                }
            }
            return jo;
        }

        /// <summary>
        /// 获取数据验证：返回第一个与给定区域相交的数据验证；
        /// 否则返回空对象
        /// </summary>
        public static JObject GetSheetDataValidations(ref SpreadsheetDocument doc, string sheetName, string sqReference)
        {
            // This returns the same keys as GetSheetDataValidation, so callers can use either
            // method with the same result handling.
            JObject jo = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName); ;
            if (worksheet != null)
            {
                if (worksheet.Elements<DataValidations>().Any())
                {

                    foreach (DataValidation dvItem in worksheet.Elements<DataValidations>().First())
                    {
                        // Whether a rule applies is decided by Common.isInRange, given the rule's
                        // reference list first and the requested area second; the first rule it
                        // accepts is reported.
                        if (Common.isInRange(dvItem.SequenceOfReferences.ToString(), sqReference))
                        {
                            if (dvItem.Type != null)
                            {
                                jo.Add("type", dvItem.Type.ToString());
                            }
                            if ((dvItem.Operator != null))
                            {
                                jo.Add("operator", dvItem.Operator.ToString());
                            }
                            if (dvItem.Formula1 != null)
                            {
                                jo.Add("formula1", dvItem.Formula1.Text);
                            }
                            if (dvItem.Formula2 != null)
                            {
                                jo.Add("formula2", dvItem.Formula2.Text);
                            }
                            // Only one rule is reported even if several satisfy the range test.
                            break;
                        }
                    }
                }
            }
            return jo;
        }

    }
}
