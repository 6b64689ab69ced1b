/*
 * Grades a Word exercise by opening three pairs of .docx files and scoring a fixed list of checks
 * against each pair, one file from the user folder and one from the answer folder per name. Check
 * handles the pairs in turn. For each pair it opens the user document first, opens the answer
 * document only if that worked, runs that group's checks, then closes both. Every check builds a
 * ScorePoint from a CheckPrs comparison, appends its result to data, adds its user score to
 * totalScore and copies its messages into wrongInfo, each inside its own try. The shared arrays
 * and the running score are packed into the returned JObject at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.InkML;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.CustomXmlDataProperties;
using DocumentFormat.OpenXml.CustomXmlSchemaReferences;
using DocumentFormat.OpenXml.VariantTypes;
using DocumentFormat.OpenXml.ExtendedProperties;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Vml.Office;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;
using TableCell = DocumentFormat.OpenXml.Wordprocessing.TableCell;
using TableStyle = DocumentFormat.OpenXml.Wordprocessing.TableStyle;
using Style = DocumentFormat.OpenXml.Wordprocessing.Style;
using GridColumn = DocumentFormat.OpenXml.Wordprocessing.GridColumn;
using Justification = DocumentFormat.OpenXml.Wordprocessing.Justification;
using Shape = DocumentFormat.OpenXml.Vml.Shape;

namespace Word.Questions
{
    /// <summary>
    /// Keeps its results in instance fields that Check fills and never clears. Each grading run
    /// therefore needs a fresh instance: a second Check on the same object would append to the
    /// earlier data and keep adding to totalScore.
    /// </summary>
    class question_143567
    {
        /// <summary>
        /// Response object that Check fills at the end. JObject.Add throws on a key that already
        /// exists, which is another reason one instance serves a single call.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Running sum of getUserScore over every point that completes without an exception; a
        /// point that throws adds nothing. The setTotalScore values used below add up to 30.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// File names looked up inside the user and answer folders. Each user name equals its
        /// answer name, so both sides of a pair are the same file in different folders.
        /// </summary>
        private const string user_file_1 = "List.docx";
        private const string answer_file_1 = "List.docx";
        private const string user_file_2 = "Word.docx";
        private const string answer_file_2 = "Word.docx";
        private const string user_file_3 = "请柬.docx";
        private const string answer_file_3 = "请柬.docx";
        /// <summary>
        /// Document handles that Common.Open fills through ref and Common.Close releases. Each pair
        /// is kept separate so each group of checks reads only its own two documents.
        /// </summary>
        WordprocessingDocument user_doc_1 = null; WordprocessingDocument answer_doc_1 = null;
        WordprocessingDocument user_doc_2 = null; WordprocessingDocument answer_doc_2 = null;
        WordprocessingDocument user_doc_3 = null; WordprocessingDocument answer_doc_3 = null;
        /// <summary>
        /// Reports the grader as usable and checks nothing.
        /// </summary>
        public string Availability() { return "available"; }//是否可用
        /// <summary>
        /// Takes the folder of the user's work and the folder of the reference answer;
        /// source_file_path is not read here. The returned object always holds Count, Score and
        /// Style, and holds data, OpenDocErrors and WrongInfo only when those arrays are non-empty.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // openDocErrors is passed by ref so Open can record why a file failed. When the user
            // List.docx does not open, every 1.x point is skipped: none appears in data and none
            // adds score.
            var user_process_1 = Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false);
            if (user_process_1)
            {
                // The answer file is opened only after the user file and is closed before it
                // below. If the answer does not open, the group is skipped but the user document
                // is still closed.
                var answer_process_1 = Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false);
                if (answer_process_1)
                {
                    #region 通用评分点
                    // Every point has the same shape: build it, set description, total score,
                    // marking mode and message template, then record result, score and messages.
                    // The catch keeps an exception in one point from ending the run and logs only
                    // a message for it.
                    try
                    {
                        // Passes when the first table has exactly 16 rows and 5 or 6 columns; 6 is
                        // the count once the numbering column asked for in 1.2.1 has been
                        // inserted. If either count comes back null, no key is written and values
                        // stays empty. Example: 16 rows and 6 columns give "16"=="16" and
                        // "6"=="6", so 行列数 becomes true.
                        ScorePoint point_1_1_1 = new ScorePoint("1.1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) => { JObject prs = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "row_count", "column_count" },true); if (prs["row_count"] != null && prs["column_count"] != null) { values["行列数"] = prs["row_count"].ToString() =="16" &&(prs["column_count"].ToString() == "5" || prs["column_count"].ToString() == "6"); } }, CheckPrs.Mode.EQUAL));
                        point_1_1_1.setDescription("List.docx中，以“1/4全角空格”分隔的文本应转换为5列16行的表格");
                        point_1_1_1.setSolution("");
                        point_1_1_1.setTotalScore(2);
                        point_1_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        point_1_1_1.setWrongInfoTemplet("当前未转换为5列16行的表格");
                        // The result, score and messages are read only after every setter above
                        // has run.
                        data.Add(point_1_1_1.getResult());
                        this.totalScore += point_1_1_1.getUserScore();
                        foreach (String wrongInfoCell in point_1_1_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.1.1异常" + e.Message); }

                    try
                    {
                        // values is replaced by what GetTableProperties returns for the first
                        // table, so the compared keys are tblW_w and tblW_type. The width is
                        // stripped of any percent sign and parsed; a value from 99 to 100 becomes
                        // true, and any other value stays as the raw string. Example: "100%"
                        // parses to 100 and becomes true, while "5000" is out of range and stays
                        // "5000". A width that is not a number throws and is logged by the catch.
                        ScorePoint point_1_1_2 = new ScorePoint("1.1.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetTableProperties(ref doc, 1, new List<String> { "tblW_w", "tblW_type" }, true); if (values["tblW_w"] != null) { double v = double.Parse(values["tblW_w"].ToString().Trim(new char[] { '%' })); if (v >= 99 && v <= 100) { values["tblW_w"] = true; } } }, CheckPrs.Mode.EQUAL));
                        point_1_1_2.setDescription("List.docx中，表格应与窗口同宽");
                        point_1_1_2.setSolution("");
                        point_1_1_2.setTotalScore(1);
                        point_1_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_1_2.setWrongInfoTemplet("当前未调整表格宽度与窗口同宽");
                        data.Add(point_1_1_2.getResult());
                        this.totalScore += point_1_1_2.getUserScore();
                        foreach (String wrongInfoCell in point_1_1_2.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.1.2异常!(" + e.Message + ")"); }

                    try
                    {
                        // The numeric arguments select which table cells to inspect. 1.2.1 to
                        // 1.2.4 share them unchanged, so all four points read the same cells. This
                        // point compares the numbering format, level text and start value with the
                        // answer file.
                        ScorePoint point_1_2_1 = new ScorePoint("1.2.1", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_1, ref answer_doc_1, 1, 2, 1, 16, 1, new List<string> { "numFmt_val", "lvlText_val", "start_val" },1, CheckPrs.Mode.EQUAL));
                        point_1_2_1.setDescription("List.docx中，应在表格最左侧插入一列，并填入自动编号1、2、3……");
                        point_1_2_1.setSolution("");
                        point_1_2_1.setTotalScore(1.5);
                        point_1_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_2_1.setWrongInfoTemplet("当前自动编号格式设置错误");
                        data.Add(point_1_2_1.getResult());
                        this.totalScore += point_1_2_1.getUserScore();
                        foreach (String wrongInfoCell in point_1_2_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.2.1异常" + e.Message); }

                    try
                    {
                        // Collects both the indent that comes from the numbering definition and
                        // the paragraph's own indent values. Each listed value is compared with
                        // the answer's.
                        ScorePoint point_1_2_2 = new ScorePoint("1.2.2", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_1, ref answer_doc_1, 1, 2, 1, 16, 1, new List<string> {"numbering_ind_left", "numbering_ind_firstLine", "ind_firstLine", "ind_hanging", "ind_left", "ind_right", "ind_firstLineChars", "ind_hangingChars" }, 1, CheckPrs.Mode.EQUAL));
                        point_1_2_2.setDescription("List.docx中，序号无缩进");
                        point_1_2_2.setSolution("");
                        point_1_2_2.setTotalScore(0.8);
                        point_1_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_2_2.setWrongInfoTemplet("当前序号缩进格式设置错误");
                        data.Add(point_1_2_2.getResult());
                        this.totalScore += point_1_2_2.getUserScore();
                        foreach (String wrongInfoCell in point_1_2_2.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.2.2异常" + e.Message); }

                    try
                    {
                        // suff_val is the numbering suffix setting and is compared as-is with the
                        // answer.
                        ScorePoint point_1_2_3 = new ScorePoint("1.2.3", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_1, ref answer_doc_1, 1, 2, 1, 16, 1, new List<string> { "suff_val"},1, CheckPrs.Mode.EQUAL));
                        point_1_2_3.setDescription("List.docx中，编号之后无分隔符");
                        point_1_2_3.setSolution("");
                        point_1_2_3.setTotalScore(0.8);
                        point_1_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_2_3.setWrongInfoTemplet("当前编号之后分隔符设置错误");
                        data.Add(point_1_2_3.getResult());
                        this.totalScore += point_1_2_3.getUserScore();
                        foreach (String wrongInfoCell in point_1_2_3.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.2.3异常" + e.Message); }

                    try
                    {
                        // Compares only jc_val, the paragraph justification of the same numbered
                        // cells.
                        ScorePoint point_1_2_4 = new ScorePoint("1.2.4", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_1, ref answer_doc_1, 1, 2, 1, 16, 1, new List<string> { "jc_val" }, 1, CheckPrs.Mode.EQUAL));
                        point_1_2_4.setDescription("List.docx中，自动编号应在单元格内居中显示");
                        point_1_2_4.setSolution("");
                        point_1_2_4.setTotalScore(0.8);
                        point_1_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_2_4.setWrongInfoTemplet("当前第{key}单元格对齐方式设置错误");
                        data.Add(point_1_2_4.getResult());
                        this.totalScore += point_1_2_4.getUserScore();
                        foreach (String wrongInfoCell in point_1_2_4.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.2.4异常" + e.Message); }

                    try
                    {
                        // Takes the first table directly under the body and the first table style
                        // reference inside it. It resolves that id to a Style through
                        // Common.GetStyleById and reads the style's name. Only a name other than
                        // "Table Grid" sets style to true. No table, no style, an unknown id or a
                        // style with no name all leave values empty. A StyleName whose Val is null
                        // throws and is logged by the catch.
                        ScorePoint point_1_3_1 = new ScorePoint("1.3.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) => { DocumentFormat.OpenXml.Wordprocessing.Table table = doc.MainDocumentPart?.Document?.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>()?.FirstOrDefault(); if (table != null) { TableStyle tableStyle = table.Descendants<DocumentFormat.OpenXml.Wordprocessing.TableStyle>()?.FirstOrDefault(); if (tableStyle != null && tableStyle.Val != null) { string tableStyleId = tableStyle.Val.ToString(); Style styleById = Common.GetStyleById(ref doc, tableStyleId); if (styleById != null && styleById.StyleName != null) { string styleNameValue = styleById.StyleName.Val.ToString(); if (styleNameValue != null && styleNameValue != "Table Grid") { values["style"] = true; } } } } }, CheckPrs.Mode.EQUAL));
                        point_1_3_1.setDescription("List.docx中，为表格应用一个内置的表格样式");
                        point_1_3_1.setSolution("");
                        point_1_3_1.setTotalScore(0.8);
                        point_1_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_3_1.setWrongInfoTemplet("当前未为表格应用一个内置的表格样式");
                        data.Add(point_1_3_1.getResult());
                        this.totalScore += point_1_3_1.getUserScore();
                        foreach (String wrongInfoCell in point_1_3_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.3.1异常" + e.Message); }

                    try
                    {
                        // Converts each grid column width from twips to centimetres: divide by
                        // 1440 twips per inch, multiply by 2.54, round to two places. Example:
                        // 1457 gives 1.0118 inches, which is 2.57 cm; that is in the listed set,
                        // so the column is skipped. 2000 gives 3.53 cm, so width is set true and
                        // the lambda returns at once. A missing table sets width false. A table
                        // whose columns all match the listed values adds no key.
                        ScorePoint point_1_3_2 = new ScorePoint("1.3.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) => { Table table = Common.GetTable(ref doc, 1); if (table != null) { IEnumerable<GridColumn> tableGridColumns = table.Descendants<GridColumn>(); if (tableGridColumns != null) { foreach (GridColumn tableGridColumn in tableGridColumns) { if (tableGridColumn != null && tableGridColumn.Width != null) { double width = (double.Parse(tableGridColumn.Width.ToString()) / 1440) * 2.54; width = Math.Round(width, 2); if (width.ToString() != "2.57" && width.ToString() != "2.56" && width.ToString() != "3.07") { values.Add("width", true); return; } } } } } else { values.Add("width", false); } }, CheckPrs.Mode.EQUAL));
                        point_1_3_2.setDescription("List.docx中，表格列宽应与默认值不同");
                        point_1_3_2.setSolution("");
                        point_1_3_2.setTotalScore(0.8);
                        point_1_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_3_2.setWrongInfoTemplet("当前未适当调整表格列宽");
                        data.Add(point_1_3_2.getResult());
                        this.totalScore += point_1_3_2.getUserScore();
                        foreach (String wrongInfoCell in point_1_3_2.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.3.2异常" + e.Message); }

                    try
                    {
                        // Walks every row and cell of the first table, looking only at each cell's
                        // first paragraph. Any RunFonts below that paragraph, in run or mark
                        // properties, with an East Asian font set makes 字体 true. The break leaves
                        // only the cell loop, so later rows may set the same key to true again,
                        // which does not change the outcome.
                        ScorePoint point_1_3_3 = new ScorePoint("1.3.3", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) => { DocumentFormat.OpenXml.Wordprocessing.Table table = doc.MainDocumentPart?.Document?.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>()?.FirstOrDefault(); if (table != null) { var rows = table.Elements<TableRow>(); if (rows != null) { for (int i = 1; i <= rows.Count(); i++) { var cells = rows.ElementAt(i - 1).Elements<TableCell>(); for (int j = 1; j <= cells.Count(); j++) { Paragraph paragraph = cells.ElementAt(j - 1).Elements<Paragraph>()?.FirstOrDefault(); if (paragraph != null) { RunFonts fonts = paragraph.Descendants<RunFonts>()?.FirstOrDefault(); if (fonts != null && fonts.EastAsia != null) { values["字体"] = true; break; } } } } } } }, CheckPrs.Mode.EQUAL));
                        point_1_3_3.setDescription("List.docx中，表格中的字体应与默认值不同");
                        point_1_3_3.setSolution("");
                        point_1_3_3.setTotalScore(0.8);
                        point_1_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_3_3.setWrongInfoTemplet("当前未调整表格字体");
                        data.Add(point_1_3_3.getResult());
                        this.totalScore += point_1_3_3.getUserScore();
                        foreach (String wrongInfoCell in point_1_3_3.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.3.3异常" + e.Message); }

                    try
                    {
                        // Same walk as 1.3.3, but on the first FontSize under each cell's first
                        // paragraph; a Val other than "28" sets 字号 true. Cells with no explicit
                        // size are ignored, so the key stays absent when no cell has a size
                        // written out.
                        ScorePoint point_1_3_4 = new ScorePoint("1.3.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) => { DocumentFormat.OpenXml.Wordprocessing.Table table = doc.MainDocumentPart?.Document?.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>()?.FirstOrDefault(); if (table != null) { var rows = table.Elements<TableRow>(); if (rows != null) { for (int i = 1; i <= rows.Count(); i++) { var cells = rows.ElementAt(i - 1).Elements<TableCell>(); for (int j = 1; j <= cells.Count(); j++) { Paragraph paragraph = cells.ElementAt(j - 1).Elements<Paragraph>()?.FirstOrDefault(); if (paragraph != null) { FontSize fontSize = paragraph.Descendants<FontSize>()?.FirstOrDefault(); if (fontSize != null && fontSize.Val != null) { if (fontSize.Val.ToString() != "28") { values["字号"] = true; break; } } } } } } } }, CheckPrs.Mode.EQUAL));
                        point_1_3_4.setDescription("List.docx中，表格中的字号应与默认值不同");
                        point_1_3_4.setSolution("");
                        point_1_3_4.setTotalScore(0.8);
                        point_1_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_3_4.setWrongInfoTemplet("当前未调整表格字号");
                        data.Add(point_1_3_4.getResult());
                        this.totalScore += point_1_3_4.getUserScore();
                        foreach (String wrongInfoCell in point_1_3_4.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.3.4异常" + e.Message); }

                    try
                    {
                        // Here the loops are zero-based and search the whole cell. A vertical
                        // alignment in the cell properties or a justification in any of its
                        // paragraphs both count. Vertical alignment is checked first; either one
                        // with non-empty text sets 对齐方式 true and ends the scan of that row. An
                        // element that is present but has a null Val throws and is logged by the
                        // catch.
                        ScorePoint point_1_3_5 = new ScorePoint("1.3.5", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) => { DocumentFormat.OpenXml.Wordprocessing.Table table = doc.MainDocumentPart?.Document?.Body?.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>()?.FirstOrDefault(); if (table != null) { var rows = table.Elements<TableRow>(); if (rows != null) { for (int i = 0; i < rows.Count(); i++) { var cells = rows.ElementAt(i).Elements<TableCell>(); for (int j = 0; j < cells.Count(); j++) { TableCellVerticalAlignment tableCellVerticalAlignment = cells.ElementAt(j).Descendants<TableCellVerticalAlignment>()?.FirstOrDefault(); Justification justification = cells.ElementAt(j).Descendants<Justification>()?.FirstOrDefault(); if (tableCellVerticalAlignment != null && tableCellVerticalAlignment.Val.ToString() != "") { values["对齐方式"] = true; break; } if (justification != null && justification.Val.ToString() != "") { values["对齐方式"] = true; break; } } } } } }, CheckPrs.Mode.EQUAL));
                        point_1_3_5.setDescription("List.docx中，表格中内容的对齐方式应与默认值不同");
                        point_1_3_5.setSolution("");
                        point_1_3_5.setTotalScore(0.8);
                        point_1_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_3_5.setWrongInfoTemplet("当前未适当调整表格的对齐方式");
                        data.Add(point_1_3_5.getResult());
                        this.totalScore += point_1_3_5.getUserScore();
                        foreach (String wrongInfoCell in point_1_3_5.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.3.5异常" + e.Message); }






                    #endregion
                    // The answer closes before the user file, the reverse of the opening order;
                    // both close only after every 1.x point has run.
                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }


            // Word.docx is handled the same way whether or not List.docx opened. Points 2.x and
            // 3.1.x all read this pair.
            var user_process_2 = Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false);
            if (user_process_2)
            {
                var answer_process_2 = Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false);
                if (answer_process_2)
                {
                    #region 通用评分点
                    try
                    {
                        // Finds the first paragraph whose text contains 请, the title; if there is
                        // none, values stays empty. Otherwise result holds whatever
                        // ParagraphHasArtWordStyle reports for that paragraph.
                        ScorePoint point_2_1_1 = new ScorePoint("2.1.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { Paragraph paragraph = Common.GetParagraph(ref doc, "请", 1, Common.MatchMode.Text); if (paragraph == null) { return; } values["result"] = Common.ParagraphHasArtWordStyle(paragraph); }, CheckPrs.Mode.EQUAL));
                        point_2_1_1.setDescription("Word.docx中，标题“请柬”二字应用任一文本效果");
                        point_2_1_1.setSolution("");
                        point_2_1_1.setTotalScore(1);
                        point_2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_1_1.setWrongInfoTemplet("当前未为标题“请柬”二字应用任一文本效果");
                        data.Add(point_2_1_1.getResult());
                        this.totalScore += point_2_1_1.getUserScore();
                        foreach (String wrongInfoCell in point_2_1_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.1.1异常" + e.Message); }

                    try
                    {
                        // values is replaced by the title paragraph's sz_val, which is then turned
                        // into a bool. It is true only when the value is present and GetFontSize
                        // of it is greater than 12. The && keeps GetFontSize from being called on
                        // a missing value.
                        ScorePoint point_2_1_2 = new ScorePoint("2.1.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetParagraphStyleProperties(ref doc, "请", 1, new List<string> { "sz_val" }, Common.MatchMode.Text);values["sz_val"] = values["sz_val"] != null&&new SharedStrings().GetFontSize(values["sz_val"].ToString()) > 12; }, CheckPrs.Mode.EQUAL));
                        point_2_1_2.setDescription("Word.docx中，标题“请柬”二字的字号应加大");
                        point_2_1_2.setSolution("");
                        point_2_1_2.setTotalScore(0.8);
                        point_2_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_1_2.setWrongInfoTemplet("当前请柬{key}未适当加大");
                        data.Add(point_2_1_2.getResult());
                        this.totalScore += point_2_1_2.getUserScore();
                        foreach (String wrongInfoCell in point_2_1_2.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.1.2异常" + e.Message); }

                    try
                    {
                        // The title's East Asian font becomes true when it is any font other than
                        // 宋体. With no rFonts_eastAsia at all, ToString is called on null, the
                        // lambda throws, and the catch records the message with no score added.
                        ScorePoint point_2_1_3 = new ScorePoint("2.1.3", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetParagraphStyleProperties(ref doc, "请", 1, new List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text);values["rFonts_eastAsia"] = values["rFonts_eastAsia"].ToString() != "宋体";}, CheckPrs.Mode.EQUAL));
                        point_2_1_3.setDescription("Word.docx中，标题“请柬”二字的字体应与默认值不同");
                        point_2_1_3.setSolution("");
                        point_2_1_3.setTotalScore(0.8);
                        point_2_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_1_3.setWrongInfoTemplet("当前请柬{key}未修改");
                        data.Add(point_2_1_3.getResult());
                        this.totalScore += point_2_1_3.getUserScore();
                        foreach (String wrongInfoCell in point_2_1_3.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.1.3异常" + e.Message); }

                    try
                    {
                        // A colour string other than "000000" becomes true. As in 2.1.3, a missing
                        // colour ends in the catch.
                        ScorePoint point_2_1_4 = new ScorePoint("2.1.4", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetParagraphStyleProperties(ref doc, "请", 1, new List<string> { "color_val" }, Common.MatchMode.Text);values["color_val"] = values["color_val"].ToString() != "000000";}, CheckPrs.Mode.EQUAL));
                        point_2_1_4.setDescription("Word.docx中，标题“请柬”二字的颜色应与默认值不同");
                        point_2_1_4.setSolution("");
                        point_2_1_4.setTotalScore(0.8);
                        point_2_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_1_4.setWrongInfoTemplet("当前请柬{key}未修改");
                        data.Add(point_2_1_4.getResult());
                        this.totalScore += point_2_1_4.getUserScore();
                        foreach (String wrongInfoCell in point_2_1_4.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.1.4异常" + e.Message); }

                    try
                    {
                        // Uses no lambda: CheckParagraphStyleProperties reads jc_val of the 请
                        // paragraph and compares it with the answer's.
                        ScorePoint point_2_1_5 = new ScorePoint("2.1.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc_2, ref answer_doc_2, "请", 1, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point_2_1_5.setDescription("Word.docx中，标题“请柬”二字应居中");
                        point_2_1_5.setSolution("");
                        point_2_1_5.setTotalScore(0.8);
                        point_2_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_1_5.setWrongInfoTemplet("当前请柬{key}设置错误");
                        data.Add(point_2_1_5.getResult());
                        this.totalScore += point_2_1_5.getUserScore();
                        foreach (String wrongInfoCell in point_2_1_5.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.1.5异常" + e.Message); }

                    try
                    {
                        // Gives two routes to each of 请 and 柬. The first is the title paragraph's
                        // field codes; the second is the text of all ruby content in the first
                        // body paragraph containing 请. The ruby step writes a key only when the
                        // field codes did not, because JObject.Add throws on an existing key. Two
                        // spellings of qǐng are accepted, the second with a different g character.
                        // A character found by neither route leaves its key absent.
                        ScorePoint point_2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,(ref WordprocessingDocument doc, ref JObject values) => { JObject prs = GetPrs.GetParagraphStyleProperties(ref doc, "请", 1, new List<string> { "all_field_codes" }, Common.MatchMode.Text); if (prs["all_field_codes"] != null && prs["all_field_codes"].ToString().Contains("qǐng")) { values.Add("请", true); }if (prs["all_field_codes"] != null && prs["all_field_codes"].ToString().Contains("jiǎn")) { values.Add("柬", true); } Paragraph paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains("请")).FirstOrDefault(); if (paragraph != null) { IEnumerable<RubyContent> rubyContents = paragraph.Descendants<RubyContent>(); String allText = ""; foreach (RubyContent rubyContent in rubyContents) { allText += rubyContent.InnerText; } if (values["请"] == null) { if (allText.Contains("qǐng") || allText.Contains("qǐnɡ")) { values.Add("请", true); } }if (values["柬"] == null) { if (allText.Contains("jiǎn")) { values.Add("柬", true); } } } }, CheckPrs.Mode.EQUAL));
                        point_2_2_1.setDescription("在Word.docx中，标题“请柬”二字上方应存在带声调的拼音");
                        point_2_2_1.setSolution("");
                        point_2_2_1.setTotalScore(1);
                        point_2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_2_1.setWrongInfoTemplet("当前拼音设置错误");
                        data.Add(point_2_2_1.getResult());
                        this.totalScore += point_2_2_1.getUserScore();
                        foreach (String wrongInfoCell in point_2_2_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.2.1异常" + e.Message); }

                    try
                    {
                        // Targets the paragraph found by 尊敬的. As in 2.1.4, a colour other than
                        // "000000" is true, and a missing colour is logged through the catch.
                        ScorePoint point_2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetParagraphStyleProperties(ref doc, "尊敬的", 1, new List<string> { "color_val" }, Common.MatchMode.Text);values["color_val"] = values["color_val"].ToString() != "000000"; }, CheckPrs.Mode.EQUAL));
                        point_2_3_1.setDescription("Word.docx中，请柬正文的颜色应与默认值不同");
                        point_2_3_1.setSolution("");
                        point_2_3_1.setTotalScore(0.8);
                        point_2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_3_1.setWrongInfoTemplet("当前正文段落“尊敬的...”{key}未修改");
                        data.Add(point_2_3_1.getResult());
                        this.totalScore += point_2_3_1.getUserScore();
                        foreach (String wrongInfoCell in point_2_3_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.3.1异常" + e.Message); }
                        try
                        {
                        // Same size test as 2.1.2 but with no null guard, so a missing sz_val
                        // throws and is logged through the catch.
                        ScorePoint point_2_3_2 = new ScorePoint("2.3.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetParagraphStyleProperties(ref doc, "尊敬的", 1, new List<string> { "sz_val" }, Common.MatchMode.Text);values["sz_val"] = new SharedStrings().GetFontSize(values["sz_val"].ToString()) > 12; }, CheckPrs.Mode.EQUAL));
                        point_2_3_2.setDescription("Word.docx中，请柬正文应加大字号");
                        point_2_3_2.setSolution("");
                        point_2_3_2.setTotalScore(0.8);
                        point_2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_3_2.setWrongInfoTemplet("当前正文段落“尊敬的...”{key}未适当加大");
                        data.Add(point_2_3_2.getResult());
                        this.totalScore += point_2_3_2.getUserScore();
                        foreach (String wrongInfoCell in point_2_3_2.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.3.2异常" + e.Message); }
                    try
                    {
                        // Compares the first-line indent, in character units, of the 本公司 paragraph
                        // with the answer's value.
                        ScorePoint point_2_3_3 = new ScorePoint("2.3.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc_2, ref answer_doc_2, "本公司", 1, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point_2_3_3.setDescription("Word.docx中，“本公司……宝贵时间光临。”该段落应设置首行缩进2字符");
                        point_2_3_3.setSolution("");
                        point_2_3_3.setTotalScore(1);
                        point_2_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_3_3.setWrongInfoTemplet("当前正文段落“本公司...”{key}设置错误");
                        data.Add(point_2_3_3.getResult());
                        this.totalScore += point_2_3_3.getUserScore();
                        foreach (String wrongInfoCell in point_2_3_3.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.3.3异常" + e.Message); }
                    try
                    {
                        // Maps each signature line's text to 1, the same value the
                        // single-paragraph calls pass after their search text. The jc_val of each
                        // listed paragraph is read for the comparison.
                        JObject paragraphs = new JObject { { "董事长：赵明远", 1 }, { "二〇一三年一月一十七日", 1 } };
                        ScorePoint point_2_4_1 = new ScorePoint("2.4.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_2, ref answer_doc_2, paragraphs, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point_2_4_1.setDescription("Word.docx中，落款中的两行文本应在页面的右侧居中显示");
                        point_2_4_1.setSolution("");
                        point_2_4_1.setTotalScore(1);
                        point_2_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        point_2_4_1.setWrongInfoTemplet("当前段落“{key}”对齐方式设置错误");
                        data.Add(point_2_4_1.getResult());
                        this.totalScore += point_2_4_1.getUserScore();
                        foreach (String wrongInfoCell in point_2_4_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.4.1异常" + e.Message); }

                    try
                    {
                        // Six agenda lines, each found by its time-range text, have the tab stop
                        // value in their paragraph properties read for comparison with the answer.
                        JObject paragraphs = new JObject { { "13:30~14:00", 1 }, { "14:00~14:20", 1 }, { "14:20~14:40", 1 }, { "14:40~16:40", 1 }, { "16:40~17:00", 1 }, { "17:00~19:00", 1 }};
                        ScorePoint point_2_5_1 = new ScorePoint("2.5.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_2, ref answer_doc_2, paragraphs, new List<string> { "tabs_tab_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point_2_5_1.setDescription("Word.docx中，在“附：联谊会流程”下方的时间和后续文本之间添加右对齐的制表符");
                        point_2_5_1.setSolution("");
                        point_2_5_1.setTotalScore(1.3);
                        point_2_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_5_1.setWrongInfoTemplet("当前时间“{key}”和后续文本之间未添加右对齐的制表符");
                        data.Add(point_2_5_1.getResult());
                        this.totalScore += point_2_5_1.getUserScore();
                        foreach (String wrongInfoCell in point_2_5_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.5.1异常" + e.Message); }
                    try
                    {
                        // Reads the properties of the default footer, passing -1 and "default" as
                        // given. text becomes true only when it contains the telephone string.
                        // jc_val is left raw and compared, so where the footer text is aligned
                        // also matters.
                        ScorePoint point_2_6_1 = new ScorePoint("2.6.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetFooterProperties(ref doc, -1, "default", new List<string> { "text", "jc_val" });values["text"] = values["text"] != null&&values["text"].ToString().Contains("Tel:86-010-88888888"); }, CheckPrs.Mode.EQUAL));
                        point_2_6_1.setDescription("Word.docx中，在请柬页脚右侧插入文档属性“Tel”");
                        point_2_6_1.setSolution("");
                        point_2_6_1.setTotalScore(1.5);
                        point_2_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_6_1.setWrongInfoTemplet("当前未在请柬页脚的右侧位置插入公司的联系电话");
                        data.Add(point_2_6_1.getResult());
                        this.totalScore += point_2_6_1.getUserScore();
                        foreach (String wrongInfoCell in point_2_6_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.6.1异常" + e.Message); }
                    try
                    {
                        // Scans every VML shape in the default header and reads the listed keys
                        // both from each shape's inline style string and from its child elements'
                        // attributes. All of them go into one values object, so with several
                        // shapes a later one can overwrite an earlier one's keys. A missing header
                        // leaves values empty.
                        ScorePoint point_2_7_1 = new ScorePoint("2.7.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { Header header = Common.GetHeader(ref doc, -1, "default"); if (header != null) { if (header != null && header.Descendants<Shape>().Any()) { foreach (Shape shape in header.Descendants<Shape>()) { if (shape.Style != null) { Common.GetStylesFromString(shape.LocalName, shape.Style.ToString(), new List<string> { "imagedata_gain", "imagedata_title", "shape_width", "shape_height" }, ref values); } Common.GetChildAttributes(shape, new List<string> { "imagedata_gain", "imagedata_title", "shape_width", "shape_height" }, ref values, 1, ""); } } } }, CheckPrs.Mode.EQUAL));
                        point_2_7_1.setDescription("Word.docx中，以“背景.jpg”的原始大小作为请柬的水印、并用冲蚀方式平铺整个页面背景");
                        point_2_7_1.setSolution("");
                        point_2_7_1.setTotalScore(1.5);
                        point_2_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_7_1.setWrongInfoTemplet("当前水印设置错误");
                        data.Add(point_2_7_1.getResult());
                        this.totalScore += point_2_7_1.getUserScore();
                        foreach (String wrongInfoCell in point_2_7_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点2.7.1异常" + e.Message); }
                    try
                    {
                        // Although numbered 3.1.1, this point reads the Word.docx pair. When the
                        // field codes of the 尊敬的 paragraph contain the name merge field,
                        // field_codes is replaced by exactly that text. Other fields in the same
                        // paragraph therefore do not stop it matching.
                        ScorePoint point_3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetParagraphAllFieldCodes(ref doc, "尊敬的", 1); if (values["field_codes"] != null && values["field_codes"].ToString().Contains("{MERGEFIELD姓名}")) { values["field_codes"] = "{MERGEFIELD姓名}"; } }, CheckPrs.Mode.EQUAL));
                        point_3_1_1.setDescription("Word.docx中，在“尊敬的”右侧插入姓名域");
                        point_3_1_1.setSolution("");
                        point_3_1_1.setTotalScore(2);
                        point_3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_3_1_1.setWrongInfoTemplet("当前“尊敬的”右侧未正确插入客户姓名");
                        data.Add(point_3_1_1.getResult());
                        this.totalScore += point_3_1_1.getUserScore();
                        foreach (String wrongInfoCell in point_3_1_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点3.1.1异常" + e.Message); }
                    try
                    {
                        // Accepts the gender IF field written either way round, testing 男 or
                        // testing 女, and turns either form into true. The patterns contain no
                        // spaces, so they only match code text returned in that compact form.
                        ScorePoint point_3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetParagraphAllFieldCodes(ref doc, "尊敬的", 1); if (values["field_codes"] != null) { if (values["field_codes"].ToString().Contains("IF{MERGEFIELD性别}=男先生女士") || values["field_codes"].ToString().Contains("IF{MERGEFIELD性别}=女女士先生")) { values["field_codes"] = true; } } }, CheckPrs.Mode.EQUAL));
                        point_3_1_2.setDescription("Word.docx中，根据性别添加“先生”或“女士”");
                        point_3_1_2.setSolution("");
                        point_3_1_2.setTotalScore(2);
                        point_3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_3_1_2.setWrongInfoTemplet("当前“尊敬的”右侧未正确插入客户性别");
                        data.Add(point_3_1_2.getResult());
                        this.totalScore += point_3_1_2.getUserScore();
                        foreach (String wrongInfoCell in point_3_1_2.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点3.1.2异常" + e.Message); }
                        
                    #endregion
                    // Closes the Word.docx pair in reverse order of opening, after the last 3.1.x
                    // point.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // The merged output file 请柬.docx is graded by 3.2.1 alone, again only when both of its
            // copies open.
            var user_process_3 = Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors, false);
            if (user_process_3)
            {
                var answer_process_3 = Common.Open(answer_file_path, answer_file_3, ref answer_doc_3, ref openDocErrors, false);
                if (answer_process_3)
                {
                    #region 通用评分点
                    try
                    {
                        // The ten recipient names expected in the merged output, each mapped to 1
                        // as in 2.4.1.
                        JObject paras = new JObject {{"张三",1},{"赵四",1},{"孙五",1},{"周六",1},{"吴七",1},{"郑八",1},{"冯九",1},{"陈十",1},{"何一",1},{"吕二",1}};
                        // Writes two keys. paras holds GetParagraphsExists for the ten names.
                        // count is the number of body paragraphs containing 本公司, which occurs once
                        // per generated invitation and is compared with the answer file's count.
                        // Example: an answer with ten invitations counts 10, so a user file with
                        // eleven copies differs.
                        ScorePoint point_3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref WordprocessingDocument doc, ref JObject values) => { values.Add("paras", GetPrs.GetParagraphsExists(ref doc, paras, Common.MatchMode.Text));values.Add("count", doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Where(p=>p.InnerText.Contains("本公司")).Count()); }, CheckPrs.Mode.EQUAL));
                        point_3_2_1.setDescription("请柬.docx中，应存在为北京和河北的客户生成请柬，共10页");
                        point_3_2_1.setSolution("");
                        point_3_2_1.setTotalScore(2);
                        point_3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_3_2_1.setWrongInfoTemplet("当前生成的请柬错误");
                        data.Add(point_3_2_1.getResult());
                        this.totalScore += point_3_2_1.getUserScore();
                        foreach (String wrongInfoCell in point_3_2_1.getWrongInfo()) { this.wrongInfo.Add(wrongInfoCell); }
                    }
                    catch (Exception e) { this.wrongInfo.Add("评分点1.7异常!(" + e.Message + ")"); }
                    #endregion
                    Common.Close(ref answer_doc_3);
                }
                Common.Close(ref user_doc_3);
            }











            // Empty arrays are left out of the result, so a caller must treat a missing data,
            // OpenDocErrors or WrongInfo key as empty.
            if (data.Any()) { result.Add("data", data); }//评分
            if (openDocErrors.Any()) { result.Add("OpenDocErrors", openDocErrors); }//异常
            if (wrongInfo.Any()) { result.Add("WrongInfo", wrongInfo); }//错误原因
            // Count is the number of recorded points, so it drops when a file fails to open or a
            // point throws. Score is the running total, and Style is a fixed tag.
            result.Add("Count", data.Count());
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
        /// <summary>
        /// Arrays filled during Check. data gets one result per completed point, openDocErrors gets
        /// whatever Open records, and wrongInfo gets messages from failing points plus the text of
        /// caught exceptions.
        /// </summary>
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
    }
}
