/*
 * Each private method answers a yes/no question about the Word package in doc: paragraph spacing
 * and indents, drop caps, header and footer options, page layout, table contents and styles,
 * pictures, text boxes, linked objects, SmartArt, watermarks, fields, run formatting and chart
 * types. Every method reads from doc.MainDocumentPart or its related parts and shares no other
 * state. Most positional arguments are 1-based and are compared with a count before ElementAt, so
 * an order past the end gives false. A missing element or attribute also gives false. Values are
 * compared as their XML text.
 */
using System;
using Newtonsoft.Json.Linq;

using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using V = DocumentFormat.OpenXml.Vml;
using O = DocumentFormat.OpenXml.Vml.Office;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using PageSize = DocumentFormat.OpenXml.Wordprocessing.PageSize;
using PageMargin = DocumentFormat.OpenXml.Wordprocessing.PageMargin;
using DW14 = DocumentFormat.OpenXml.Office2010.Word;
using Wp14 = DocumentFormat.OpenXml.Office2010.Word.Drawing;


namespace ZalbeTo
{
    partial class Word
    { 
          private bool CheckLineSpace(int paraOrder, string value)
        {
            var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            // Elements<Paragraph> takes only direct children of the body, so paragraphs inside
            // tables or text boxes are not counted toward paraOrder.
            if (paras.Count() < paraOrder)
            {
                return false;
            }

            var paraProp = paras.ElementAt(paraOrder - 1).ParagraphProperties;
            if (paraProp == null)
            {
                return false;
            }

            var spacingB = paraProp.SpacingBetweenLines;
            if (spacingB == null || spacingB.Line == null)
            {
                return false;
            }

            // Line is in 240ths of a line for automatic spacing, so 480 gives "2" and 360 gives
            // "1.5".
            var mul = (int.Parse(spacingB.Line.ToString())/240.0).ToString();
            // The comparison is on text, so the caller must pass the exact formatting
            // double.ToString produces: 1.5 must be "1.5", not "1.50", and the current culture's
            // decimal separator applies.
            return mul == value;
        }

        private bool CheckParaIndent(int paraOrder, double indent)
        {

            var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            if (paras.Count() < paraOrder)
            {
                return false;
            }

            var paraProp = paras.ElementAt(paraOrder - 1).ParagraphProperties;
            if (paraProp == null)
            {
                return false;
            }

            var indentation = paraProp.Indentation;
            if (indentation == null || indentation.LeftChars == null)
            {
                return false;
            }

            // LeftChars is compared raw, in hundredths of a character as OOXML stores it, so an
            // indent of two characters must be passed as 200.
            return double.Parse(indentation.LeftChars.ToString()) == indent;
        }

    private bool CheckDropCap(int line) {
        // Descendants searches the whole body, tables included, in document order.
        var paraProps = doc.MainDocumentPart.Document.Body.Descendants<ParagraphProperties>();       
        if(paraProps.Count() == 0)
        {
            return false;
        }

        foreach (var prop in paraProps)
        {
            var frame = prop.FrameProperties;
            if (frame != null && frame.DropCap != null)
            {
                // Only the first properties element that has a DropCap decides the result; its
                // Lines count must equal line.
                return int.Parse(frame.Lines.ToString()) == line;
            }
        }
        return false;
    }

    private bool CheckHeaderFooter(int type)
    {
        // Type 0 asks whether a TitlePage element appears anywhere in the document, which sets a
        // separate first-page header. Type 1 asks whether the settings contain EvenAndOddHeaders.
        // Any other type returns false.
        if (type == 0)
        {
            var titlePages = doc.MainDocumentPart.Document.Descendants<TitlePage>();
            if(titlePages.Count() > 0 ) {
                return true;
            }
        }else if(type == 1){
            var docSetting = doc.MainDocumentPart.DocumentSettingsPart.Settings;
            if (docSetting == null) {
                return false;
            }
            var odd = docSetting.Elements<EvenAndOddHeaders>();
            if(odd.Count()>0) {
                return true;
            }
        }  

        return false;
    }

    private bool CheckOrientation(int sectionOrder, string value)
    {
        // SectionProperties come in document order: section breaks held in paragraph properties
        // come first, and the body-level one for the last section comes at the end.
        var props = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>();
        if (props.Count() < sectionOrder) {
            return false;
        }
        var sectionProp = props.ElementAt(sectionOrder - 1);
        var pageSize = sectionProp.Elements<PageSize>().FirstOrDefault();
        if(pageSize == null || pageSize.Orient == null)
        {
            return false;
        }

        // Orient must match the attribute text exactly, for example "landscape".
        return pageSize.Orient.ToString() == value;
    }


    private bool CheckHeaderText(string text, int headerOrder = 0)
    {
        // Every header part is searched, and a substring match in any of them is enough.
        foreach (var headerPart in doc.MainDocumentPart.HeaderParts)
        {
            var h = headerPart.Header;
            if (h != null && h.InnerText.Contains(text)) {
                return true;
            }
        }
        return false;
    }

  private bool CheckGutter(int type, string value = "")
        {
            var gut = doc.MainDocumentPart.DocumentSettingsPart.Settings.Elements<GutterAtTop>();
            // Type 0 requires GutterAtTop to be absent, type 1 requires it to be present, and any
            // other type fails before the width is checked.
            if (type == 0)
            {
                if (gut.Count() > 0)
                {
                    return false;
                }
            }
            else if (type == 1)
            {
                if (gut.Count() == 0)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (value.Length > 0)
            {
                // Only the first SectionProperties in document order is checked for the gutter
                // width.
                var sectionPro = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().FirstOrDefault();
                if (sectionPro == null)
                {
                    return false;
                }

                var mar = sectionPro.Elements<PageMargin>().FirstOrDefault();
                if (mar == null || mar.Gutter == null)
                {
                    return false;
                }
                // Gutter is in twips, so dividing by 1440 gives inches and multiplying by 2.54
                // gives centimetres. For example, 567 twips gives 1.000125 cm, which is within
                // 0.01 of "1".
                return Math.Abs(double.Parse(mar.Gutter.ToString())/ 1440 * 2.54 - double.Parse(value)) < 0.01;              
            }

            return true;
        }

    private bool CheckCellText(int tableOrder, int rowOrder, int colOrder, string text)
    {
        var table = doc.MainDocumentPart.Document.Body.Elements<Table>();
        if (table.Count() < tableOrder ){
            return false;
        }

        var rows = table.ElementAt(tableOrder - 1).Elements<TableRow>();
        if (rows.Count() < rowOrder) {
            return false;
        }

        // Cells are counted as TableCell elements in the row, so a cell spanning several grid
        // columns counts as one column here.
        var cells = rows.ElementAt(rowOrder-1).Elements<TableCell>();
        if (cells.Count() < colOrder) {
            return false;
        }

        string innerText = cells.ElementAt(colOrder - 1).InnerText.ToString();
        // The check is a substring match against all text in the cell, across all of its
        // paragraphs.
        return innerText.Contains(text);
    }

    private bool CheckCellAlign(int tableOrder, int rowOrder, int colOrder, string value)
    {
        var table = doc.MainDocumentPart.Document.Body.Elements<Table>();
        if (table.Count() < tableOrder)
        {
            return false;
        }

        var rows = table.ElementAt(tableOrder - 1).Elements<TableRow>();
        if (rows.Count() < rowOrder)
        {
            return false;
        }

        var cells = rows.ElementAt(rowOrder - 1).Elements<TableCell>();
        if (cells.Count() < colOrder)
        {
            return false;
        }

        // Only the cell's first paragraph is checked, and its Justification value must equal
        // value, for example "center".
        var para = cells.ElementAt(colOrder - 1).Elements<Paragraph>().FirstOrDefault();
        if (para == null || para.ParagraphProperties == null)
        {
            return false;
        }

        var jus = para.ParagraphProperties.Elements<Justification>().FirstOrDefault();
        if(jus == null)
        {
            return false;
        }

        return jus.Val.ToString() == value;
    }

    private bool CheckInsertPic(int picNum = 1, string picName = "")
        {
            // With no picName, picNum is a minimum count of pictures. With a picName, picNum is
            // ignored and any picture whose non-visual name matches is enough.
            var pictures = doc.MainDocumentPart.Document.Body.Descendants<Drawing.Pictures.Picture>();
            if (picName == "")
            {
                return pictures.Count() >= picNum;
            }
            else
            {
                foreach (var pic in pictures)
                {
                    var properties = pic.Descendants<Drawing.Pictures.NonVisualDrawingProperties>().FirstOrDefault();
                    if(properties != null && properties.Name != null)
                    {
                        if (properties.Name.ToString() == picName)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

   private bool CheckTextBox(int boxOrder, string text)
        {
            // Only VML text boxes are counted, in document order.
            var listBox = doc.MainDocumentPart.Document.Body.Descendants<V.TextBox>();
            if(listBox.Count() < boxOrder)
            {
                return false;
            }

            return listBox.ElementAt(boxOrder - 1).InnerText.Contains(text);
        }


        private bool CheckQuoteExcel(string excelName)
        {
            // Only the first embedded object in the body is checked.
            var embeds = doc.MainDocumentPart.Document.Body.Descendants<EmbeddedObject>();
            if(embeds.Count() == 0 )
            {
                return false;
            }

            var ole = embeds.First().Elements<O.OleObject>().FirstOrDefault();
            if (ole == null || ole.Id == null)
            {
                return false;
            }
            // The OLE object's relationship id is looked up among the external relationships only,
            // so the Excel file must be linked by URI rather than stored in the package.
            var rid = (string)ole.Id;

            var ers = doc.MainDocumentPart.ExternalRelationships;
            foreach (var er in ers)
            {
                if (er.Id == rid)
                {
                    return er.Uri.ToString().Contains(excelName);
                }
            }

            return false;
        }

       private bool CheckSmartArt(string textStr, int pointCount = 0)
        {
            // Only the first diagram data part is read.
            var dpart = doc.MainDocumentPart.DiagramDataParts.FirstOrDefault();
            if (dpart == null)
            {
                return false;
            }

            var pointList = dpart.DataModelRoot.PointList;
            if (pointList == null)
            {
                return false;
            }

            // Split does not trim, so "A, B" expects a node whose text is " B".
            var arry = textStr.Split(',');
            int count = 0;
            foreach (var point in pointList.Elements<Drawing.Diagrams.Point>())
            {
                // Only points with no Type attribute are counted, and these are the ones that hold
                // node text.
                if (point.Type == null)
                {
                    // When pointCount is positive, text is ignored and every such point is
                    // counted.
                    if (pointCount > 0)
                    {
                        count++;
                    }
                    else
                    {
                        string s = point.InnerText;
                        // A node is counted when its whole text equals one entry of the list. For
                        // "A,B,C" with nodes A, B and C, count reaches 3, which equals the list
                        // length.
                        if (arry.Contains(s))
                        {
                            count++;
                        }
                    }
                }
            }

            if (pointCount > 0)
            {
                return count == pointCount;
            }
            return count == arry.Count();
        }

        private bool CheckWaterMark(int type, string value = "", string value1 = "")
        {
            var headerPart = doc.MainDocumentPart.HeaderParts;
            if (headerPart.Count() == 0)
            {
                return false;
            }

            // Only the first header part and the first VML picture and shape in it are examined.
            var head1 = headerPart.First().Header;

            var pic = head1.Descendants<Picture>().FirstOrDefault();
            if (pic == null)
            {
                return false;
            }

            var shape = pic.Elements<V.Shape>().FirstOrDefault();
            if(shape == null)
            {
                return false;
            }

            //文本型 
            if (type == 0)
            {
                var textPath = shape.Elements<V.TextPath>().FirstOrDefault();
                if (textPath == null || textPath.String == null)
                {
                    return false;
                }
                return textPath.String.ToString() == value;
            }//旋转
            else if (type == 1)
            {
                if (shape.Style == null)
                {
                    return false;
                }
                // The rotation check only looks for the word in the style string; the angle is not
                // read.
                return shape.Style.ToString().Contains("rotation");
            }
            else if (type == 2) //图片型
            {
                var imgData = shape.Elements<V.ImageData>().FirstOrDefault();
                if (imgData == null)
                {
                    return false;
                }

                // An empty value skips the title check. Any non-empty value1 requires BlackLevel
                // or Gain to be set, but their values are not compared.
                if (value != "")
                {
                    if (imgData.Title == null || imgData.Title.ToString() != value)
                    {
                        return false;
                    }
                }


                if (value1 != "")
                {
                    if (imgData.BlackLevel == null && imgData.Gain == null)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        private bool CheckField(int fieldOrder, string value)
        {
            var list = doc.MainDocumentPart.Document.Body.Descendants<SimpleField>();
            // The SimpleField at fieldOrder is tried first. If it is absent or does not contain
            // value, the fallback below accepts any complex field code in the body, regardless of
            // order.
            if ((list.Count() >= fieldOrder) && list.ElementAt(fieldOrder - 1).InnerText.Contains(value)) {
                return true;
            }

            var fields = doc.MainDocumentPart.Document.Body.Descendants<FieldCode>();
            foreach (var field in fields)
            {
                if (field.InnerText.Contains(value))
                {
                    return true;
                }
            }

            return false;
        }

        private bool CheckParaText(int paraOrder, string text, int type, string value = "")
        {
            var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            if (paras.Count() < paraOrder) {
                return false;
            }

            // Only runs that are direct children of the paragraph are examined, so runs inside
            // hyperlinks are skipped.
            var runs = paras.ElementAt(paraOrder - 1).Elements<Run>();
            foreach (var run in runs){
                RunProperties pro = run.RunProperties;
                if (pro == null) {
                    continue;
                }
                // Type 0 is bold, 1 italic, 2 underline and 3 colour. Types 2 and 3 also need a
                // non-empty value to compare against the underline style or colour hex.
                if(pro.Elements<Bold>().Count() > 0 && type == 0){
                    // The first run with the requested formatting decides the result, and later
                    // runs are never examined. The run's text must be contained in text: for text
                    // "Hello World", a bold run "Hello" gives true.
                    return text.Contains(run.InnerText.ToString());
                }else if(pro.Elements<Italic>().Count()>0 && type == 1){
                    return text.Contains(run.InnerText.ToString());
                }else if(
                    pro.Elements<Underline>().Count() > 0 
                    && type ==2 
                    &&value != ""){                 
                    return text.Contains(run.InnerText.ToString()) 
                    && pro.Elements<Underline>().First().Val.ToString() == value;
                }else if(pro.Elements<Color>().Count() > 0 && type == 3 && value != ""){
                    return text.Contains(run.InnerText.ToString()) 
                    && pro.Elements<Color>().First().Val.ToString() == value;
                }
            }

            return false;
        }

        private bool CheckTable(int tableOrder, int rows, int cols, int rowOrder = 1)
        {
            var tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            if (tables.Count() < tableOrder) {
                return false;
            }

            var rowlist = tables.ElementAt(tableOrder - 1).Elements<TableRow>();
            // The column count is read from the row at rowOrder, so tables with uneven rows can be
            // checked row by row.
            var collist = rowlist.ElementAt(rowOrder - 1).Elements<TableCell>();

            return rowlist.Count() == rows && collist.Count() == cols;
        }

        private bool CheckTableStyle(int tableOrder, int rowOrder = 0, int colOrder = 0, string style = "")
        {
            var tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            if (tables.Count() < tableOrder) {
                return false;
            }

            var tableProps = tables.ElementAt(tableOrder - 1).Elements<TableProperties>().FirstOrDefault();
            // A table style reference is required before any branch runs, including the Shading
            // and Fill checks.
            if(tableProps == null || tableProps.TableStyle == null) {
                return false;
            }

            if (style == "Shading")
            {
                if(tableProps.Shading != null)
                {
                    return true;
                }
                return false;
            }
            else if (style == "Fill")
            {
                // Fill checks the shading of the single cell at rowOrder and colOrder, and a fill
                // of "auto" does not count.
                TableCell cell = GetCell(tableOrder, rowOrder, colOrder);
                if (cell.TableCellProperties.Shading != null && cell.TableCellProperties.Shading.Fill.ToString() != "auto")
                {
                    return true;
                }
                return false;
            }

            var styleId = tableProps.TableStyle.Val.ToString();
            Style tableStyle = GetStyleById(styleId);
            if (tableStyle == null)
            {
                // With no expected style, a style id that does not resolve is treated as a
                // success.
                if (style == "")
                {
                    return true;
                }
                return false;
            }

            var sName = tableStyle.Elements<StyleName>().FirstOrDefault();
            if (sName == null)
            {
                if (style == "")
                {
                    return true;
                }
                return false;
            }
            if (style != "")
            {
                return sName.Val.ToString() == style;
            }
            // With no expected style, any named style other than "Table Grid" counts as applied.
            return sName.Val.ToString() != "Table Grid";
        }

    private bool CheckChartType(int chartOrder, string value)
    {
        // Charts are taken in the order of the main part's chart parts, and only the first Chart
        // in the ChartSpace is examined.
        var charts = doc.MainDocumentPart.ChartParts;
        if(charts.Count() < chartOrder)
        {
            return false;
        }

        var chart = charts.ElementAt(chartOrder - 1).ChartSpace.Elements<Chart>().FirstOrDefault();
        if(chart == null || chart.PlotArea == null)
        {
            return false;
        }

        var plot = chart.PlotArea;
        // The expected names are case-sensitive as written: "LineChart", "barChart" and
        // "pieChart". Any other value returns false.
        if(value == "LineChart" && plot.Elements<Drawing.Charts.LineChart>().Count() > 0)
        {
            return true;
        }else if(value == "barChart" && plot.Elements<Drawing.Charts.BarChart>().Count() > 0)
        {
            return true;
        }else if (value == "pieChart" && plot.Elements<Drawing.Charts.PieChart>().Count() > 0)
        {
            return true;
        }

        return false;
    }


    }

}
