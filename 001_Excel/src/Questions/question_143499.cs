/*
 * Grades a submitted spreadsheet against a reference spreadsheet and returns a JSON report. Check
 * opens the user document first, and opens the answer document only if that worked. It then runs a
 * fixed sequence of score points, each in its own try/catch, so a point that throws adds one
 * exception line to wrongInfo and the later points still run. Each point builds a ScorePoint from
 * a CheckPrs call, most often CheckCustomProperties with an inline extractor that fills a JObject
 * from whichever document it is handed, and then adds its result, score and feedback to the shared
 * instance fields. Both documents are closed before the report is built from those fields, and the
 * fields are never cleared, so one instance serves one Check call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
namespace Excel.Questions
{
    /// <summary>
    /// Holds the two document handles and the accumulators that Check fills during a run;
    /// Availability uses none of them.
    /// </summary>
    class question_143499
    {
        /// <summary>
        /// The final report. Check adds its keys only after every score point has run, so it stays
        /// empty while the points run, and it is not reset between calls.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Gets one entry for each score point whose try block reached data.Add. A point that
        /// throws before that leaves no entry, so data.Count can be lower than the 31 points
        /// attempted.
        /// </summary>
        private JArray data = new JArray();

        /// <summary>
        /// Holds the messages returned by Common.OpenDoc for either document, in the order they
        /// were produced. They appear in the report under OpenDocErrors only when there is at least
        /// one.
        /// </summary>
        private JArray openDocErrors = new JArray();

        /// <summary>
        /// Holds two kinds of line, both in score-point order: feedback strings copied from each
        /// ScorePoint.getWrongInfo, and exception texts built in the catch blocks.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that complete. The setTotalScore weights set
        /// in Check add up to 30.0 over 31 points, and the D5 formula point at 5.0 is the largest
        /// single weight.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// The file name handed to Common.OpenDoc next to the caller's path for the user document.
        /// answer_file is used the same way for the answer document, and all three constants hold
        /// the same name.
        /// </summary>
        private const string user_file = "Excel.xlsx";

        private const string source_file = "Excel.xlsx";

        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Set through ref by Common.OpenDoc. Check treats a non-null value as an opened document,
        /// then closes it and sets it back to null at the end of the run.
        /// </summary>
        SpreadsheetDocument user_doc = null;

        SpreadsheetDocument source_doc = null;

        SpreadsheetDocument answer_doc = null;
        /// <summary>
        /// Returns a fixed status string that depends on no state and reads no file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Works in three stages: open the documents, run every score point in the fixed order
        /// below, then copy the accumulators into results. If the user document does not open, no
        /// point runs and the report holds only the open errors, Score 0 and Style.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            SharedStrings sharedStrings = new SharedStrings();
            //打开user_doc文档
            foreach (string docMsg in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Messages are collected whether or not the open succeeded. Success is judged
                // separately, by user_doc being non-null afterwards.
                openDocErrors.Add(docMsg);
            }
            // Without a user document there is nothing to grade, so the answer document is never
            // opened. The report then carries OpenDocErrors, Score 0 and Style only.
            if (user_doc != null)
            {
                //打开answer_doc文档
                foreach (string docMsg in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(docMsg);
                }

                // If the answer document fails to open, no point runs but the user document is
                // still closed below. Otherwise the points run in order, each reading both
                // documents through the ref fields; the extractors written here only read from
                // them.
                if (answer_doc != null)
                {
                    #region 2.1.1	为“差旅费报销”工作表的A1单元格内容应进行跨列居中对齐
                    // Every point has the same shape. It builds the ScorePoint and sets its texts,
                    // weight and marking mode. It then adds getResult to data, getUserScore to
                    // totalScore and each feedback string to wrongInfo. The try keeps a failure
                    // inside this point: its catch adds one line and the next point still runs.
                    try
                    {
                        // CheckCellAlignment gets both documents, the sheet name, the range A1:K1,
                        // CheckMode.Equal and two true flags, all passed as is. The same call
                        // shape is repeated for the other two title rows, with A1:F1 and A1:H1.
                        ScorePoint scorePoint1 = new ScorePoint("2.1.1", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "差旅费报销", "A1:K1", CheckPrs.CheckMode.Equal, true,true));
                        scorePoint1.setDescription("“差旅费报销”工作表A1单元格中的标题内容应设置为在A1:K1区域跨列居中对齐");
                        scorePoint1.setSolution(" ");
                        scorePoint1.setTotalScore(0.5);
                        scorePoint1.setWrongInfoTemplet("当前“差旅费报销”工作表A1单元格中的标题内容在A1:K1单元格区域中未设置跨列居中对齐");
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (string ss in scorePoint1.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        // The label in this message ("2.1") is a separate literal and does not
                        // follow the ScorePoint id "2.1.1". The other catch labels work the same
                        // way, so tie a message to its point by the code around it, not by the id.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 2.2创建自定义单元格“表格标题“
                    try
                    {
                        // Adds one key, named after the style, only when the workbook's named cell
                        // styles include "表格标题"; otherwise values stays empty. A stylesheet
                        // without a cellStyles element makes the member chain throw, and the point
                        // ends in the catch below.
                        ScorePoint scorePoint2_1 = new ScorePoint("2.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            List<CellStyle> cellStyles = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellStyles.Elements<CellStyle>().ToList();
                            foreach(CellStyle cellStyle in cellStyles)
                            {
                                if(cellStyle.Name == "表格标题")
                                {
                                    // The break stops at the first match, so a name listed twice
                                    // in cellStyles cannot add the same key twice.
                                    values.Add(cellStyle.Name, true);
                                    break;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint2_1.setDescription("“差旅费报销”工作表中应包含名为“表格标题”的单元格样式");
                        scorePoint2_1.setSolution(" ");
                        scorePoint2_1.setTotalScore(0.5);
                        scorePoint2_1.setWrongInfoTemplet("当前未创建名为“表格标题”的单元格样式。");
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_1.getResult());
                        totalScore += scorePoint2_1.getUserScore();
                        foreach (string ss in scorePoint2_1.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Follows two indexes to reach the style's font size. The named style's
                        // xfId picks an entry of cellStyleXfs, and that entry's fontId picks an
                        // entry of fonts. For example, xfId 2 selects the third cellStyleXfs
                        // entry; if its fontId is 5, the sixth font is read, and an sz of 16 there
                        // records "Font-sz" as "16".
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            IEnumerable<CellStyle> cellStyles = styleSheet.CellStyles.Elements<CellStyle>();
                            // -1 means no style named "表格标题" was found. It stays -1 when nothing
                            // matches, the whole lookup below is skipped, and values stays empty.
                            int index = -1;
                            foreach (CellStyle cellStyle in cellStyles)
                            {
                                if (cellStyle.Name == "表格标题")
                                {
                                    index = int.Parse(cellStyle.FormatId.ToString());
                                    break;
                                }
                            }
                            if(index > -1)
                            {
                                // ElementAt is zero-based and throws when xfId points past the
                                // list, so a bad index ends this point in its catch instead of
                                // recording a value.
                                CellFormat cellFormat = styleSheet.CellStyleFormats.Elements<CellFormat>().ElementAt(index);
                                int fondID = -1;
                                // A fontId is followed only if its text parses as an integer;
                                // otherwise no size key is added.
                                if(int.TryParse(cellFormat.FontId.ToString(), out fondID))
                                {
                                    Font font = styleSheet.Fonts.Elements<Font>().ElementAt(fondID);
                                    // Only the first sz element is read. A font with no explicit
                                    // sz adds nothing, so that style records no size key.
                                    if (font.Elements<FontSize>().Any())
                                        values.Add("Font-sz", font.Elements<FontSize>().First().Val.ToString());
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint2_2.setDescription("“差旅费报销”工作表中名为“表格标题”的单元格样式的字号应为16号");
                        scorePoint2_2.setSolution(" ");
                        scorePoint2_2.setTotalScore(0.5);
                        scorePoint2_2.setWrongInfoTemplet("当前未创建“表格标题”单元格样式，或者该样式未设置字号为16号。");
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_2.getResult());
                        totalScore += scorePoint2_2.getUserScore();
                        foreach (string ss in scorePoint2_2.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Uses the same two-step lookup as the size point but reads the font's
                        // first color element. A theme color is recorded as its theme index text
                        // and an explicit color as its rgb text, both under "Font-color", so the
                        // value recorded is whichever form the file stores.
                        ScorePoint scorePoint2_3 = new ScorePoint("2.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            IEnumerable<CellStyle> cellStyles = styleSheet.CellStyles.Elements<CellStyle>();
                            int index = -1;
                            foreach (CellStyle cellStyle in cellStyles)
                            {
                                if (cellStyle.Name == "表格标题")
                                {
                                    index = int.Parse(cellStyle.FormatId.ToString());
                                    break;
                                }
                            }
                            if (index > -1)
                            {
                                CellFormat cellFormat = styleSheet.CellStyleFormats.Elements<CellFormat>().ElementAt(index);
                                int fondID = -1;
                                if (int.TryParse(cellFormat.FontId.ToString(), out fondID))
                                {
                                    Font font = styleSheet.Fonts.Elements<Font>().ElementAt(fondID);
                                    if (font.Elements<Color>().Any())
                                    {
                                        if (font.Elements<Color>().First().Theme != null)
                                        {
                                            values.Add("Font-color", font.Elements<Color>().First().Theme.ToString());
                                        }
                                        if (font.Elements<Color>().First().Rgb != null)
                                        {
                                            values.Add("Font-color", font.Elements<Color>().First().Rgb.ToString());
                                        }
                                    }
                                }

                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint2_3.setDescription("“差旅费报销”工作表中名为“表格标题”的单元格样式的字体颜色应为标准蓝色");
                        scorePoint2_3.setSolution(" ");
                        scorePoint2_3.setTotalScore(0.5);
                        scorePoint2_3.setWrongInfoTemplet("当前未创建“表格标题”单元格样式，或者该样式未设置字体颜色为标准蓝色。");
                        scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_3.getResult());
                        totalScore += scorePoint2_3.getUserScore();
                        foreach (string ss in scorePoint2_3.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.3.1	为A1单元格创建“表格标题”单元格样式
                    try
                    {
                        // Passes the sheet, cell A1 and Equal mode to CheckCellStyleName. The
                        // named style's existence, size and color are graded separately above, so
                        // this point covers only its use on A1.
                        ScorePoint scorePoint2_4 = new ScorePoint("2.2.4", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "差旅费报销", "A1", CheckPrs.CheckMode.Equal));
                        scorePoint2_4.setDescription("“差旅费报销”工作表中A1单元格应应用“表格标题”样式");
                        scorePoint2_4.setSolution(" ");
                        scorePoint2_4.setTotalScore(0.5);
                        scorePoint2_4.setWrongInfoTemplet("当前“差旅费报销”工作表中没有为A1单元格应用“表格标题”样式。");
                        scorePoint2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_4.getResult());
                        totalScore += scorePoint2_4.getUserScore();
                        foreach (string ss in scorePoint2_4.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 2.4.1	调整第1行行高至少为18
                    try
                    {
                        // The only point that uses CheckMode.IsChanged instead of Equal. Rows 1
                        // through 1 and the numbers 18.00 and 40.00 are passed unchanged, and
                        // CheckRowHeight alone decides how they are applied.
                        ScorePoint scorePoint2_5 = new ScorePoint("2.2.5", CheckPrs.CheckRowHeight(ref user_doc, ref answer_doc, "差旅费报销", 1, 1, CheckPrs.CheckMode.IsChanged, 18.00,40.00));
                        scorePoint2_5.setDescription("“差旅费报销”工作表中第一行的行高应不等于18");
                        scorePoint2_5.setSolution(" ");
                        scorePoint2_5.setTotalScore(0.5);
                        scorePoint2_5.setWrongInfoTemplet("“差旅费报销”工作表中第一行未调整行高");
                        scorePoint2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_5.getResult());
                        totalScore += scorePoint2_5.getUserScore();
                        foreach (string ss in scorePoint2_5.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 2.7.1	在“差旅费报销”工作表的I3:I22单元格中应输入公式计算第一行记录的额定报销金额
                    try
                    {
                        // Collects the cached results of column I, rows 3 to 22, keyed by cell
                        // reference, but only for cells that hold a formula. A typed constant adds
                        // no key, and a formula cell with no cached value adds an empty string.
                        // The stored result is recorded rather than the formula text, so two
                        // different formulas that give the same cached values record the same
                        // thing.
                        ScorePoint scorePoint2_6 = new ScorePoint("2.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            // A missing sheet leaves values empty, so an absent sheet records
                            // nothing instead of reaching the catch.
                            if (ws != null)
                            {
                                foreach (string cell in Common.GetCellReferences("I3:I22"))
                                {
                                    Cell c = Common.GetCell(ref ws, cell);
                                    if (c != null)
                                    {
                                        //if I3:I22 contains formula
                                        String val = "";
                                        if (c.CellFormula != null)
                                        {
                                            if (c.CellValue != null)
                                            {
                                            val = c.CellValue.Text;
                                                // A cell typed as shared string stores an index, not
                                                // text. For example, <v>7</v> with t="s" is resolved
                                                // through Common.GetSharedStrings with index 7, so
                                                // text results are recorded as their text.
                                                if (c.DataType != null && c.DataType == CellValues.SharedString)
                                                {
                                                    val = Common.GetSharedStrings(ref doc, int.Parse(val));
                                                }
                                            }

                                            // The key is the cell reference string itself, so each
                                            // cell of the range that holds a formula gets its own
                                            // entry.
                                            values.Add(cell, val);
                                        }
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint2_6.setDescription("“差旅费报销”工作表的I3:I22区域应包含公式且单元格的值应与参考答案一致");
                        scorePoint2_6.setSolution(" ");
                        scorePoint2_6.setTotalScore(2.0);
                        scorePoint2_6.setWrongInfoTemplet("当前“差旅费报销”工作表中I3:I22未包含公式，或者单元格的值与参考答案不一致");
                        scorePoint2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_6.getResult());
                        totalScore += scorePoint2_6.getUserScore();
                        foreach (string ss in scorePoint2_6.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 2.8.1	在“差旅费报销”工作表的J3:J22单元格中应输入公式计算第一行记录的实际总价
                    try
                    {
                        ScorePoint scorePoint2_7 = new ScorePoint("2.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            if (ws != null)
                            {
                                foreach (string cell in Common.GetCellReferences("J3:J22"))
                                {
                                    Cell c = Common.GetCell(ref ws, cell);
                                    if (c != null)
                                    {
                                        //if J3:J22 contains formula
                                        String val = "";
                                        if (c.CellFormula != null)
                                        {
                                            if ((c.CellValue != null))
                                            {
                                                val = c.CellValue.Text;
                                                if (c.DataType != null && c.DataType == CellValues.SharedString)
                                                {
                                                    val = Common.GetSharedStrings(ref doc, int.Parse(val));
                                                }
                                            }

                                            values.Add(cell, val);
                                        }
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint2_7.setDescription("“差旅费报销”工作表的J3:J22区域应包含公式且单元格的值应与参考答案一致");
                        scorePoint2_7.setSolution(" ");
                        scorePoint2_7.setTotalScore(2.0);
                        scorePoint2_7.setWrongInfoTemplet("当前“差旅费报销”工作表中J3:J22区域未包含公式，或者单元格的值与参考答案不一致");
                        scorePoint2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_7.getResult());
                        totalScore += scorePoint2_7.getUserScore();
                        foreach (string ss in scorePoint2_7.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 2.9.1	在“差旅费报销”工作表的K3:K22单元格中应输入公式计算第一行记录的超支总额
                    try
                    {
                        // Uses the same extraction again over K3:K22, weighted 1.5.
                        ScorePoint scorePoint2_8 = new ScorePoint("2.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            if (ws != null)
                            {
                                foreach (string cell in Common.GetCellReferences("K3:K22"))
                                {
                                    Cell c = Common.GetCell(ref ws, cell);
                                    if (c != null)
                                    {
                                        //if K3:K22 contains formula
                                        String val = "";
                                        if (c.CellFormula != null)
                                        {
                                            if (c.CellValue != null)
                                            {
                                                val = c.CellValue.Text;
                                                if (c.DataType != null && c.DataType == CellValues.SharedString)
                                                {
                                                    val = Common.GetSharedStrings(ref doc, int.Parse(val));
                                                }
                                            }

                                            values.Add(cell, val);
                                        }
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint2_8.setDescription("“差旅费报销”工作表的K3:K22区域应包含公式且单元格的值应与参考答案一致");
                        scorePoint2_8.setSolution(" ");
                        scorePoint2_8.setTotalScore(1.5);
                        scorePoint2_8.setWrongInfoTemplet("当前“差旅费报销”工作表中K3:K22区域未包含公式，或者单元格的值与参考答案不一致");
                        scorePoint2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_8.getResult());
                        totalScore += scorePoint2_8.getUserScore();
                        foreach (string ss in scorePoint2_8.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 2.10.1	在汇总行的K23单元格中应输入公式计算所有记录的超支总额汇总
                    try
                    {
                        // Unlike the range points, K23 is recorded whether or not it holds a
                        // formula. A K23 cell that exists adds its cached value, or an empty
                        // string if it has none, and a missing cell adds no key. So a typed
                        // constant also records its value here.
                        ScorePoint scorePoint2_9 = new ScorePoint("2.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            if (ws != null)
                            {
                                Cell c = Common.GetCell(ref ws, "K23");
                                if (c != null)
                                {
                                    String val = "";
                                    if (c.CellValue != null)
                                    {
                                        val = c.CellValue.Text;
                                        if (c.DataType != null && c.DataType == CellValues.SharedString)
                                        {
                                            val = Common.GetSharedStrings(ref doc, int.Parse(val));
                                        }
                                    }

                                    values.Add("K23", val);

                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint2_9.setDescription("“差旅费报销”工作表中K23单元格的值应为79482");
                        scorePoint2_9.setSolution(" ");
                        scorePoint2_9.setTotalScore(0.5);
                        // {key} and {refValue} are placeholders in the template. The only key this
                        // extractor writes is "K23".
                        scorePoint2_9.setWrongInfoTemplet("当前“差旅费报销”工作表中{key}单元格的值不是{refValue}。");
                        scorePoint2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_9.getResult());
                        totalScore += scorePoint2_9.getUserScore();
                        foreach (string ss in scorePoint2_9.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + ex.Message + ")");
                    }

                    #endregion
                    #region 2.11.1	为“差旅费报销”工作表I3:I22区域内单元格创建条件格式
                    try
                    {
                        ScorePoint scorePoint2_10 = new ScorePoint("2.6.1", CheckPrs.CheckCellsConditionalFormatting(ref user_doc, ref answer_doc, "差旅费报销", new List<string>() { "I3", "I13", "I22" },
                            new List<string> { "type=expressionformula=$H3>$I3fontcolor=FFFF0000",
                                                "type=expressionformula=H3>I3fontcolor=FFFF0000",
                                                "type=expressionformula=$I3<$H3fontcolor=FFFF0000",
                                                "type=expressionformula=I3<H3fontcolor=FFFF0000",
                                                "type=expressionformula=H3>$I3fontcolor=FFFF0000",
                                                "type=expressionformula=$H3>I3fontcolor=FFFF0000",
                                                "type=expressionformula=$I3<H3fontcolor=FFFF0000",
                                                "type=expressionformula=I3<$H3fontcolor=FFFF0000",
                                                "type=expressionformula=$H3:$H22>$I3:$I22fontcolor=FFFF0000"}, CheckPrs.CheckMode.Equal));
                        scorePoint2_10.setDescription("“差旅费报销”工作表的I3:I22区域应使用条件格式且H列值大于对应I列值的单元格应应用标准红色字体");
                        scorePoint2_10.setSolution(" ");
                        scorePoint2_10.setTotalScore(1.5);
                        scorePoint2_10.setWrongInfoTemplet("当前“差旅费报销”工作表中I3:I22单元格中条件格式设置错误");
                        scorePoint2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_10.getResult());
                        totalScore += scorePoint2_10.getUserScore();
                        foreach (string ss in scorePoint2_10.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.11异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 2.12.1	为“差旅费报销”工作表A3:K22区域内单元格创建条件格式
                    try
                    {
                        // Finds two conditional-format blocks on the sheet: the first whose sqref
                        // satisfies Common.isInRangess against A3:K22, and the first whose sqref
                        // text contains I3:I22. Nothing is recorded unless both exist. From the
                        // first block it takes the rule with the smallest priority number and
                        // records that rule's type, operator, rank, formula matches and the look
                        // of its differential format.
                        ScorePoint scorePoint2_11 = new ScorePoint("2.7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            if (ws != null)
                            {
                                // Common.isInRangess decides what counts as inside A3:K22, and
                                // FirstOrDefault keeps the first block it accepts. When a sheet
                                // has several blocks, their order in the file decides which one is
                                // graded.
                                ConditionalFormatting conditionalFormatting=ws.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "A3:K22")).FirstOrDefault();
                                // Contains is a plain substring test on the sqref text, so
                                // "I3:I22" also matches inside a longer list such as "I3:I22
                                // K3:K22".
                                ConditionalFormatting conditionalFormatting2 = ws.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("I3:I22")).FirstOrDefault();

                                if (conditionalFormatting != null && conditionalFormatting2!=null )
                                {

                                    IEnumerable<ConditionalFormattingRule> conditionalFormattingRules = conditionalFormatting.Elements<ConditionalFormattingRule>();
                                    IEnumerable<ConditionalFormattingRule> conditionalFormattingRules2 = conditionalFormatting2.Elements<ConditionalFormattingRule>();
                                    if (conditionalFormattingRules.Any())
                                    {
                                        // Starts from the first rule's priority and lowers it to
                                        // the smallest number in the block. With rules at
                                        // priorities 3 and 2 this ends at 2, and the lookup below
                                        // then picks the rule whose priority text is "2".
                                        int priotity = int.Parse(conditionalFormattingRules.First().Priority.ToString());
                                        int priotity2 = int.Parse(conditionalFormattingRules2.First().Priority.ToString());
                                        foreach (var conditionalFormattingRule in conditionalFormattingRules)
                                        {
                                            if (int.Parse(conditionalFormattingRule.Priority.ToString()) < priotity)
                                                priotity = int.Parse(conditionalFormattingRule.Priority.ToString());
                                        }
                                        foreach (var conditionalFormattingRule in conditionalFormattingRules2)
                                        {
                                            if (int.Parse(conditionalFormattingRule.Priority.ToString()) < priotity)
                                                priotity2 = int.Parse(conditionalFormattingRule.Priority.ToString());
                                        }
                                        // Priorities are compared as text, so the rule is found by
                                        // matching its stored priority text to the decimal form of
                                        // the minimum.
                                        ConditionalFormattingRule rule = conditionalFormattingRules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        // In SpreadsheetML a lower priority number is evaluated
                                        // first. This flag therefore records that the I3:I22 rule
                                        // outranks the row rule, which the description ties to I7
                                        // keeping red text. For example, priority 1 on the I3:I22
                                        // rule and 2 on the A3:K22 rule records "priotity": true;
                                        // the reverse adds no key.
                                        if (priotity2<priotity)
                                            values.Add("priotity", true);
                                        #region type
                                        // Type is recorded for every rule that has one. The
                                        // dataBar branch adds a key only for data-bar rules and
                                        // adds nothing for other rule types.
                                        if (rule.Type != null)
                                        {
                                            string typestr = rule.Type.ToString();
                                            values.Add("type", typestr);
                                            if (rule.Elements<DataBar>().Any())
                                            {
                                                DataBar dataBar = rule.Elements<DataBar>().FirstOrDefault();
                                                if (dataBar.ShowValue != null)
                                                    values.Add("ShowValue", dataBar.ShowValue.ToString());

                                            }
                                        }
                                        #endregion
                                        #region  operator
                                        // In SpreadsheetML an operator belongs to cellIs rules and
                                        // a rank to top-N rules. For an expression rule both are
                                        // absent and neither key is added.
                                        if (rule.Operator!= null)
                                        {
                                            string typestr = rule.Operator.ToString();
                                            values.Add("operator", typestr);
                                        }
                                        #endregion
                                        #region
                                        if (rule.Rank!= null)                
                                            values.Add("rank", rule.Rank.ToString());
                                        #endregion
                                        #region formula
                                        // Each formula is compared as exact text, spacing
                                        // included, against two spellings of "$E3 minus $D3 is at
                                        // least 5", with and without outer parentheses. A match
                                        // records "formula" plus its position, so "$E3 -$D3>= 5"
                                        // as the first formula gives "formula0": true. Any other
                                        // spelling, even one that means the same, records nothing.
                                        if (rule.Elements<Formula>().Any())
                                        {
                                            for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                            {
                                                var formula = rule.Elements<Formula>().ElementAt(i);
                                                string test5 = formula.Text;
                                                if(test5== "($E3 -$D3)>= 5"|| test5== "$E3 -$D3>= 5")
                                                    values.Add("formula"+i.ToString(), true);
                                            }
                                        }
                                        #endregion
                                        // FormatId is the rule's dxfId, a zero-based index into
                                        // the workbook's differential formats; ElementAt throws if
                                        // it points past them. Every look-related key below comes
                                        // from that one dxf.
                                        if(rule.FormatId!=null)
                                        {
                                            var id = int.Parse(rule.FormatId.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            // A workbook with no differential formats records no
                                            // look keys, even when the rule names a dxfId.
                                            if (stylesheet.DifferentialFormats != null)
                                            {
                                                var diff = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(id);

                                                // BackgroundColor is searched for anywhere inside
                                                // the dxf, so the one inside its fill is found. Only
                                                // its rgb form is recorded here; its theme and tint
                                                // forms are read by the patternFill block further
                                                // down.
                                                if (diff.Descendants<BackgroundColor>().Any())
                                                {
                                                    if (diff.Descendants<BackgroundColor>().First().Rgb != null)
                                                        values.Add("backgroundColor", diff.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                }
                                                //fontColor,themeColor
                                                if (diff.Descendants<Color>().Any())
                                                {
                                                    // The font and the border sides both use the Color
                                                    // type, and a dxf lists its font before its border.
                                                    // So when the font has a color, that is the one
                                                    // taken here. rgb and theme go under separate keys
                                                    // so that either form can be compared.
                                                    Color color = diff.Descendants<Color>().First();
                                                    if (color.Rgb != null)
                                                        values.Add("fontColor", color.Rgb.ToString());
                                                    if (color.Theme != null)
                                                        values.Add("colorTheme", color.Theme.ToString());
                                                }
                                                //bold
                                                if(diff.Descendants<Bold>().Any())
                                                {
                                                    // Bold and italic keys are added only when the
                                                    // element carries a val attribute. A bare <b/> or
                                                    // <i/>, which means "on", adds no key.
                                                    Bold bold = diff.Descendants<Bold>().First();
                                                    if (bold.Val != null)
                                                        values.Add("bold", bold.Val.ToString());
                                                }
                                                //italic
                                                if (diff.Descendants<Italic>().Any())
                                                {
                                                    Italic italic = diff.Descendants<Italic>().First();
                                                    if (italic.Val != null)
                                                        values.Add("italic", italic.Val.ToString());
                                                }
                                                //colorTheme
                                                if (diff.Descendants<PatternFill>().Any())
                                                {
                                                    // Reads the pattern fill's background color in three
                                                    // forms. The tint is parsed and rounded to two
                                                    // decimals before it is stored, so
                                                    // -0.249977111117893 becomes -0.25, and tints that
                                                    // differ only after the second decimal record the
                                                    // same value.
                                                    PatternFill patternFill = diff.Descendants<PatternFill>().First();
                                                    if (patternFill.BackgroundColor != null&&patternFill.BackgroundColor.Rgb != null)
                                                        values.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                                        values.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                                    {
                                                        DoubleValue TintValue = patternFill.BackgroundColor.Tint;
                                                        values.Add("patternFill_Tint", Math.Round(double.Parse(TintValue), 2));
                                                    }
                                                }
                                                //TopBorder
                                                if (diff.Descendants<TopBorder>().Any())
                                                {
                                                    // A border side that has a style records that
                                                    // style's text, and a side present without a style
                                                    // records false. A side missing from the dxf records
                                                    // no key at all, so the three cases stay distinct.
                                                    // The same holds for the other three sides below.
                                                    TopBorder topBorder = diff.Descendants<TopBorder>().First();
                                                    if (topBorder != null && topBorder.Style != null)
                                                        values.Add("TopBorder style", topBorder.Style.ToString());
                                                    else
                                                        values.Add("TopBorder style", false);
                                                }
                                                //BottomBorder
                                                if (diff.Descendants<BottomBorder>().Any())
                                                {
                                                    BottomBorder bottomBorder = diff.Descendants<BottomBorder>().First();
                                                    if (bottomBorder != null && bottomBorder.Style != null)
                                                        values.Add("BottomBorder style", bottomBorder.Style.ToString());
                                                    else
                                                        values.Add("BottomBorder style", false);
                                                }
                                                //LeftBorder
                                                if (diff.Descendants<LeftBorder>().Any())
                                                {
                                                    LeftBorder leftBorder = diff.Descendants<LeftBorder>().First();
                                                    if (leftBorder != null && leftBorder.Style != null)
                                                        values.Add("LeftBorder style", leftBorder.Style.ToString());
                                                    else
                                                        values.Add("LeftBorder style", false);
                                                }
                                                //RightBorder
                                                if (diff.Descendants<RightBorder>().Any())
                                                {
                                                    RightBorder rightBorder = diff.Descendants<RightBorder>().First();
                                                    if (rightBorder != null && rightBorder.Style != null)
                                                        values.Add("RightBorder style", rightBorder.Style.ToString());
                                                    else
                                                        values.Add("RightBorder style", false);
                                                }
                                                //fontcolor                                   
                                                if(diff.Descendants<Font>().Any())
                                                {
                                                    // Builds one string from the font color's theme
                                                    // index followed directly by its tint, with no
                                                    // separator: theme 4 with tint 0.5 gives "40.5". A
                                                    // color given only as rgb adds an empty string here.
                                                    // The key "font color" is separate from "fontColor"
                                                    // above.
                                                    string ColorName = "";
                                                   Font font= diff.Descendants<Font>().First();
                                                    if(font!=null&&font.Color!=null)
                                                    {
                                                        if (font.Color.Theme != null)
                                                            ColorName = ColorName + font.Color.Theme.ToString();
                                                        if (font.Color.Tint != null)
                                                            ColorName = ColorName + font.Color.Tint.ToString();
                                                        values.Add("font color", ColorName);
                                                    }
                                                }


                                            }
                                        }
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint2_11.setDescription("“差旅费报销”工作表的A3:K22区域应使用条件格式且出差天数大于等于5天的记录行应应用标准绿色字体（I7单元格的字体颜色应为标准红色）");
                        scorePoint2_11.setSolution(" ");
                        scorePoint2_11.setTotalScore(2.0);
                        scorePoint2_11.setWrongInfoTemplet("当前“差旅费报销”工作表中A3:K22单元格中条件格式设置错误");
                        scorePoint2_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_11.getResult());
                        totalScore += scorePoint2_11.getUserScore();
                        foreach (string ss in scorePoint2_11.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.12异常!(" + ex.Message + ")");
                    }

                    #endregion
                    #region 3.1.1	为“费用合计”工作表的A1单元格创建“表格标题”单元格样式
                    try
                    {
                        // The same style-name check as on the first sheet, applied to A1 of the
                        // 费用合计 sheet.
                        ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "费用合计", "A1", CheckPrs.CheckMode.Equal));
                        scorePoint3_1.setDescription("“费用合计”工作表中A1单元格应应用“表格标题”单元格样式");
                        scorePoint3_1.setSolution(" ");
                        scorePoint3_1.setTotalScore(0.5);
                        scorePoint3_1.setWrongInfoTemplet("当前“费用合并”工作表中没有为A1单元格应用“表格标题”样式。");
                        scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_1.getResult());
                        totalScore += scorePoint3_1.getUserScore();
                        foreach (string ss in scorePoint3_1.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.2.1	为“费用合计”工作表的A1单元格内容创建跨列居中对齐
                    try
                    {
                        // The title alignment of 费用合计 is checked over A1:F1, with the same flags
                        // as the other title rows.
                        ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "费用合计", "A1:F1", CheckPrs.CheckMode.Equal, true,  true));
                        scorePoint3_2.setDescription("“费用合计”工作表中A1单元格的内容应设置为在A1:F1区域跨列居中对齐");
                        scorePoint3_2.setSolution(" ");
                        scorePoint3_2.setTotalScore(0.5);
                        scorePoint3_2.setWrongInfoTemplet("当前“费用合并”工作表A1单元格中的标题内容在A1:F1单元格区域中未设置跨列居中对齐");
                        scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_2.getResult());
                        totalScore += scorePoint3_2.getUserScore();
                        foreach (string ss in scorePoint3_2.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 3.3.1	为“车辆使用费报销”工作表A1单元格创建“表格标题”单元格样式
                    try
                    {
                        // The 车辆使用费报销 sheet gets the same pair of title checks: the style on A1
                        // here, and alignment over A1:H1 in the next point.
                        ScorePoint scorePoint3_3 = new ScorePoint("3.3", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "车辆使用费报销", "A1", CheckPrs.CheckMode.Equal));
                        scorePoint3_3.setDescription("“车辆使用费报销”工作表中A1单元格应应用“表格标题”单元格样式");
                        scorePoint3_3.setSolution(" ");
                        scorePoint3_3.setTotalScore(0.5);
                        scorePoint3_3.setWrongInfoTemplet("当前“车辆使用费报销”工作表中没有为A1单元格应用“表格标题”样式。");
                        scorePoint3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_3.getResult());
                        totalScore += scorePoint3_3.getUserScore();
                        foreach (string ss in scorePoint3_3.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 3.4.1	为“车辆使用费报销”工作表的A1单元格内容创建跨列居中对齐
                    try
                    {
                        ScorePoint scorePoint3_4 = new ScorePoint("3.4", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "车辆使用费报销", "A1:H1", CheckPrs.CheckMode.Equal, true,  true));
                        scorePoint3_4.setDescription("“车辆使用费报销”工作表中A1单元格的内容应设置为在A1:H1区域跨列居中对齐");
                        scorePoint3_4.setSolution(" ");
                        scorePoint3_4.setTotalScore(0.5);
                        scorePoint3_4.setWrongInfoTemplet("当前“车辆使用费报销”工作表A1单元格中的标题内容在A1:H1单元格区域中未设置跨列居中对齐");
                        scorePoint3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_4.getResult());
                        totalScore += scorePoint3_4.getUserScore();
                        foreach (string ss in scorePoint3_4.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }

                    #endregion
                    #region 4.1.1计算“费用合计”工作表中的C4单元格中的值与差旅费报销“工作表的K23单元格的值应一致
                    try
                    {
                        // Records C4's cached value only when the cell has both a formula and a
                        // cached value; otherwise the key is still added, with an empty string. So
                        // a typed constant in C4 records "", unlike K23 on the other sheet. A
                        // missing C4 cell records no key.
                        ScorePoint scorePoint4_1 = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "费用合计");
                            if (ws != null)
                            {
                                    Cell c = Common.GetCell(ref ws, "C4");
                                    if (c != null)
                                    {
                                        String val = "";
                                        if (c.CellFormula != null&&c.CellValue!=null)
                                        {
                                            val = c.CellValue.Text;
                                            if (c.DataType != null && c.DataType == CellValues.SharedString)
                                            {
                                                val = Common.GetSharedStrings(ref doc, int.Parse(val));
                                            }
                                        }
                                        values.Add("C4", val);
                                    }

                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint4_1.setDescription("“费用合计”工作表的C4单元格中应包含公式且单元格的值应为79482");
                        scorePoint4_1.setSolution(" ");
                        scorePoint4_1.setTotalScore(0.5);
                        scorePoint4_1.setWrongInfoTemplet("当前“费用合并”工作表中{key}单元格未包含公式，或者{key}单元格的值不是{refValue}。");
                        scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_1.getResult());
                        totalScore += scorePoint4_1.getUserScore();
                        foreach (string ss in scorePoint4_1.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 4.2.1	计算“费用合计”工作表中C5的值等于“车辆使用费报销”工作表的I15单元格的值与J15单元格的值
                    try
                    {
                        // Reads C5's formula and value through GetPrs, then copies each value
                        // entry whose key also appears in the formula object, turning the value
                        // into text. A C5 with no formula entries therefore adds nothing, whatever
                        // its value.
                        ScorePoint scorePoint4_2 = new ScorePoint("4.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject C5formula = GetPrs.GetCellFormula(ref doc, "费用合计", "C5");
                            // Writes the formula object to standard output; the score does not
                            // depend on it.
                            Console.WriteLine(C5formula);
                            JObject CellValue = GetPrs.GetCellValue(ref doc, "费用合计", "C5",true);
                            foreach (KeyValuePair<string, JToken> kv in CellValue)
                            {
                                if(C5formula[kv.Key]!=null)
                                    values.Add(kv.Key, kv.Value.ToString());
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint4_2.setDescription("“费用合计”工作表的C5单元格中应包含公式且单元格的值应为0");
                        scorePoint4_2.setSolution(" ");
                        scorePoint4_2.setTotalScore(0.5);
                        scorePoint4_2.setWrongInfoTemplet("当前“费用合并”工作表中{key}单元格未包含公式，或者{key}单元格的值不是{refValue}。");
                        scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_2.getResult());
                        totalScore += scorePoint4_2.getUserScore();
                        foreach (string ss in scorePoint4_2.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 4.3.1	在“费用合计”工作表的C6单元格应输入公式计算所有报销项目的总额
                    try
                    {
                        // The same formula-and-value extraction as for C4, applied to the grand
                        // total in C6.
                        ScorePoint scorePoint4_3 = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "费用合计");
                            if (ws != null)
                            {
                                Cell c = Common.GetCell(ref ws, "C6");
                                if (c != null)
                                {
                                    String val = "";
                                    if (c.CellFormula != null&&c.CellValue!=null)
                                    {
                                        val = c.CellValue.Text;
                                        if (c.DataType != null && c.DataType == CellValues.SharedString)
                                        {
                                            val = Common.GetSharedStrings(ref doc, int.Parse(val));
                                        }
                                    }
                                    values.Add("C6", val);
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint4_3.setDescription("“费用合计”工作表中C6单元格应包含函数且单元格的值应为79482");
                        scorePoint4_3.setSolution(" ");
                        scorePoint4_3.setTotalScore(0.5);
                        scorePoint4_3.setWrongInfoTemplet("当前“费用合并”工作表中C6单元格未包含函数，或者C6单元格的值错误");
                        scorePoint4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_3.getResult());
                        totalScore += scorePoint4_3.getUserScore();
                        foreach (string ss in scorePoint4_3.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 4.4.1	在“费用合计”工作表的D4单元格应创建超链接，创建的超链接应能链接到“差旅费报销”工作表的A3单元格
                    //超链接的文本应显示为“填写请点击！”。
                    try
                    {
                        // Looks only at the first hyperlinks block of the sheet and stops at the
                        // first entry whose reference is exactly "D4". The display text is
                        // accepted with either the full-width or the ASCII exclamation mark, so
                        // "填写请点击!" and "填写请点击！" both record true. The in-workbook location text is
                        // recorded as written.
                        ScorePoint scorePoint4_4 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "费用合计");
                            if(ws.Elements<Hyperlinks>().Any())
                            {
                                foreach (Hyperlink hyperlink in ws.Elements<Hyperlinks>().First())
                                {
                                    if (hyperlink.Reference == "D4")
                                    {
                                        if (hyperlink.Display.ToString() == "填写请点击！" || hyperlink.Display.ToString() == "填写请点击!")
                                            values.Add("hyperLink_Display", true);
                                        if (hyperlink.Location != null)
                                        {
                                            values.Add("hyperLink_Location", hyperlink.Location.ToString());
                                        }
                                        break;
                                    }
                                }
                            }
                            // If nothing was recorded, a placeholder key is added, so a missing or
                            // unmatched link still produces a key to compare.
                            if (!values.HasValues)
                                values.Add("hyperLink", "none");

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint4_4.setDescription("“费用合计”工作表D4单元格创建的超链接应显示为“填写请点击！”且单击超链接时应跳转到“差旅费报销”工作表的A3单元格");
                        scorePoint4_4.setSolution(" ");
                        scorePoint4_4.setTotalScore(1.5);
                        scorePoint4_4.setWrongInfoTemplet("当前“费用合并”工作表中D4单元格超链接文字显示错误，或者单击超链接时未跳转到“差旅费报销”工作表的A3单元格");
                        scorePoint4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_4.getResult());
                        totalScore += scorePoint4_4.getUserScore();
                        foreach (string ss in scorePoint4_4.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 4.5.1	在“费用合计”工作表的B2单元格应创建数据验证
                    try
                    {
                        // Gets the validation rule for B2 and records its type as is. formula1
                        // counts only when it contains no full-width comma and names all five
                        // departments; their order is free. For example, "市场部,物流部,财务部,行政部,采购部"
                        // records true, while the same list joined with "，" records false.
                        ScorePoint scorePoint4_5 = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject dataValidation= GetPrs.GetSheetDataValidation(ref doc, "费用合计", "B2");
                            Console.WriteLine(dataValidation);
                            if (dataValidation["type"] != null)
                                values.Add("type", dataValidation["type"]);
                            if (dataValidation["formula1"] != null&&!dataValidation["formula1"].ToString().Contains("，"))
                            {
                                if(dataValidation["formula1"].ToString().Contains("市场部") && dataValidation["formula1"].ToString().Contains("物流部")&& dataValidation["formula1"].ToString().Contains("财务部")&& dataValidation["formula1"].ToString().Contains("行政部")&& dataValidation["formula1"].ToString().Contains("采购部"))
                                {
                                    values.Add("formula1",true);
                                }
                                else
                                {
                                    values.Add("formula1", false);
                                }
                            }
                            else
                            {
                                values.Add("formula1", false);
                            }


                        }, CheckPrs.CheckMode.Equal));
                        scorePoint4_5.setDescription("“费用合计”工作表中B2单元格设置的数据有效性序列应为“市场部,物流部,财务部,行政部,采购部”");
                        scorePoint4_5.setSolution(" ");
                        scorePoint4_5.setTotalScore(1.5);
                        scorePoint4_5.setWrongInfoTemplet("当前“费用合并”工作表中B2单元格数据验证规则内容设置错误");
                        scorePoint4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_5.getResult());
                        totalScore += scorePoint4_5.getUserScore();
                        foreach (string ss in scorePoint4_5.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 4.5.2	“费用合计”工作表中B2单元格应选择“市场部”
                    try
                    {
                        // Passes B2, the Equal mode and a trailing true flag to CheckCellText.
                        // This point reads the cell itself, not the validation rule checked above.
                        ScorePoint scorePoint4_6 = new ScorePoint("4.4.2", CheckPrs.CheckCellText(ref user_doc,ref answer_doc,"费用合计","B2",CheckPrs.CheckMode.Equal, true));
                        scorePoint4_6.setDescription("“费用合计”工作表中B2单元格应最终显示文本“市场部”");
                        scorePoint4_6.setSolution(" ");
                        scorePoint4_6.setTotalScore(0.5);
                        scorePoint4_6.setWrongInfoTemplet("当前“费用合并”工作表中B2单元格最终显示文本不是“市场部”");
                        scorePoint4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_6.getResult());
                        totalScore += scorePoint4_6.getUserScore();
                        foreach (string ss in scorePoint4_6.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 4.6.1	在“费用合计”工作表的D5单元格应创建超链接公式，可以根据B2单元格的值自动进行判断（当B2单元格的内容为“行政部”或“物流部”时应链接到差旅费报销“工作表的A3单元格，显示的文本应为”填写请点击！“，
                    //当B2单元格的内容为“市场部”，“财务部”或“采购部”时应显示文本”无需填写！“）。
                    try
                    {
                        // The heaviest point, at 5.0, looks only at the D5 formula text and does
                        // not evaluate it. The text must mention HYPERLINK, IF and the target
                        // "#车辆使用费报销!A3". A match adds "D5": true; a miss, a cell without a formula
                        // or a missing D5 cell adds nothing. The department names inside the IF
                        // and the display strings are not examined.
                        ScorePoint scorePoint4_7 = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,(ref SpreadsheetDocument doc, ref JObject values)=> 
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "费用合计");
                            Cell c = Common.GetCell(ref ws, "D5");
                            if (c!=null&&c.CellFormula != null)
                            {
                                string testtt = c.CellFormula.Text;
                                if (testtt.Contains("HYPERLINK") && testtt.Contains("IF") && testtt.Contains("#车辆使用费报销!A3") && testtt.Contains("#车辆使用费报销!A3"))
                                    values.Add("D5", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint4_7.setDescription("“费用合计”工作表的D5单元格应包含函数公式且当B2单元格的内容为“行政部”或“物流部”时显示为单击时可以跳转到“车辆使用费报销”工作表的A3单元格的超链接，显示的文本应为“填写请点击！”；" +
                            "当B2单元格的内容为“市场部”，“财务部”或“采购部”时显示文本“无需填写！”");
                        scorePoint4_7.setSolution(" ");
                        scorePoint4_7.setTotalScore(5.0);
                        scorePoint4_7.setWrongInfoTemplet("当前“费用合并”工作表中D5单元格公式设置错误。");
                        scorePoint4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_7.getResult());
                        totalScore += scorePoint4_7.getUserScore();
                        foreach (string ss in scorePoint4_7.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")");
                    }

                    #endregion
                    #region 5.1.1	在“差旅费报销”工作表和“车辆使用费报销”工作表的A1:C1单元格区域内插入内置的左箭头形状

                    try
                    {
                        // For each of the two sheets, stores the JObject that GetChartPosition
                        // returns for argument 1 under the sheet's name, giving one nested object
                        // per sheet. The two names are fixed and distinct, so the Adds never
                        // collide.
                        ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            foreach (string sheetName in new string[] { "差旅费报销", "车辆使用费报销" })
                            {
                                JObject chartPosition= GetPrs.GetChartPosition(ref doc,sheetName, 1);
                                values.Add(sheetName, chartPosition);
                            }


                        }, CheckPrs.CheckMode.Equal));
                        scorePoint5_1.setDescription("“差旅费报销”工作表和“车辆使用费报销”工作表的A1:C1单元格区域应包含内置的左箭头形状");
                        scorePoint5_1.setSolution(" ");
                        scorePoint5_1.setTotalScore(0.5);
                        scorePoint5_1.setWrongInfoTemplet("当前“差旅费报销”或“车辆使用费报销”工作表中A1:C1单元格区域中未包含内置的左箭头形状");
                        scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_1.getResult());
                        totalScore += scorePoint5_1.getUserScore();
                        foreach (string ss in scorePoint5_1.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5.1.1	为所有内置的左箭头形状添加文本“返回主表”
                    try
                    {
                        // Uses the same per-sheet nesting, with GetChartTableHink called with
                        // false and the text "返回主表"; what those two arguments select is decided
                        // inside GetPrs.
                        ScorePoint scorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            foreach (string sheetName in new string[] { "差旅费报销", "车辆使用费报销" })
                            {
                                JObject chartPosition = GetPrs.GetChartTableHink(ref doc, sheetName,false,"返回主表");
                                values.Add(sheetName, chartPosition);
                            }


                        }, CheckPrs.CheckMode.Equal));
                        scorePoint5_2.setDescription("“差旅费报销”工作表和“车辆使用费报销”工作表的A1:C1单元格区域中内置的左箭头形状中应包含文本“返回主表”");
                        scorePoint5_2.setSolution(" ");
                        scorePoint5_2.setTotalScore(0.5);
                        scorePoint5_2.setWrongInfoTemplet("当前“差旅费报销”或“车辆使用费报销”工作表内置的左箭头形状未包含文本“返回主表”");
                        scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_2.getResult());
                        totalScore += scorePoint5_2.getUserScore();
                        foreach (string ss in scorePoint5_2.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 5.1.1	为所有内置的左箭头形状设置超链接
                    try
                    {
                        // For each of the two sheets, reads the non-visual properties of the first
                        // drawing object. If they carry a click hyperlink, it records a true flag
                        // and the URI of the relationship that the hyperlink id names. Both keys
                        // end with the sheet name, so the two sheets' entries stay separate.
                        ScorePoint scorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            foreach (string sheetName in new string[] { "差旅费报销", "车辆使用费报销" })
                            {
                                Worksheet ws = Common.GetWorksheet(ref doc, sheetName);

                                // A sheet that is missing or has no drawings part adds no keys for
                                // that sheet, and the loop moves on to the next one.
                                if(ws != null&& ws.WorksheetPart.DrawingsPart != null)
                                {
                                    DrawingsPart drawingsPart = ws.WorksheetPart.DrawingsPart;

                                    // Only prints the first hyperlink relationship's URI and id to
                                    // the console; it does not change the values recorded.
                                    if (drawingsPart.HyperlinkRelationships.Count() > 0)
                                    {
                                        Console.WriteLine(drawingsPart.HyperlinkRelationships.ElementAt(0).Uri.ToString());
                                        Console.WriteLine(drawingsPart.HyperlinkRelationships.ElementAt(0).Id);

                                    }
                                    if (drawingsPart.WorksheetDrawing != null)
                                    {
                                        // First() picks the earliest drawing object in the part,
                                        // so when there are several shapes only that one is
                                        // inspected. A drawing with no such objects throws, and
                                        // the point ends in the catch.
                                        var ss = ws.WorksheetPart.DrawingsPart.WorksheetDrawing.Descendants<Xdr.NonVisualDrawingProperties>().First();
                                        if (ss.HyperlinkOnClick != null)
                                        {
                                            values.Add("HyperlinkOnClick"+sheetName, true);
                                            string rId = ss.HyperlinkOnClick.Id.InnerText;
                                            // A click hyperlink stores only a relationship id; the
                                            // target is kept on the drawing part's hyperlink
                                            // relationships, so the id is looked up there to get
                                            // the URI.
                                            HyperlinkRelationship hyperlink = drawingsPart.HyperlinkRelationships.Where(c => c.Id == rId).First();
                                            if(hyperlink!= null)
                                            values.Add("HyperlinkOnClick_sheet"+ sheetName, hyperlink.Uri.ToString());
                                        }

                                    }
                                }
                            }


                        }, CheckPrs.CheckMode.Equal));
                        scorePoint5_3.setDescription("“差旅费报销”工作表和“车辆使用费报销”工作表的A1:C1单元格区域中内置的左箭头形状应设置超链接且在单击形状时应跳转到“费用合计”工作表的A1单元格");
                        scorePoint5_3.setSolution(" ");
                        scorePoint5_3.setTotalScore(1.5);
                        scorePoint5_3.setWrongInfoTemplet("当前“差旅费报销”或“车辆使用费报销”工作表中箭头形状未设置超链接，或者单击形状时未指向“费用合计”工作表的A1单元格");
                        scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_3.getResult());
                        totalScore += scorePoint5_3.getUserScore();
                        foreach (string ss in scorePoint5_3.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 6.1	在“差旅费报销”工作表中将I3:K22区域以及K23单元格设置为“锁定”状态
                    try
                    {
                        // For each cell in the rectangle I3:K23, which also includes I23 and J23,
                        // follows the cell's style index into cellXfs and records the text of the
                        // protection element's locked attribute. A cell with no style index adds
                        // no key. A style with no explicit locked setting records an empty string.
                        ScorePoint scorePoint6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            if (ws != null)
                            {
                                foreach (string cell in Common.GetCellReferences("I3:K23"))
                                {
                                    Cell c = Common.GetCell(ref ws, cell);
                                    if (c != null&&c.StyleIndex!=null)
                                    {
                                        int styleIndex= int.Parse(c.StyleIndex.ToString());
                                        // StyleIndex is a zero-based index into cellXfs; ElementAt
                                        // throws when it points past the list, and the point ends
                                        // in its catch.
                                        CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                                        if (cellFormat != null && cellFormat.Elements<Protection>().Any() && cellFormat.Elements<Protection>().FirstOrDefault().Locked != null)
                                        {

                                            string temp = cellFormat.Elements<Protection>().FirstOrDefault().Locked.ToString();
                                            values.Add(cell, temp);
                                        }
                                        else
                                        {
                                            values.Add(cell, "");
                                        }
                                    }

                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint6_1.setDescription("“差旅费报销”工作表中的I3:K22区域以及K23单元格内容应设置为“锁定”状态");
                        scorePoint6_1.setSolution(" ");
                        scorePoint6_1.setTotalScore(0.5);
                        scorePoint6_1.setWrongInfoTemplet("当前“差旅费报销”工作表中的I3:K22区域以及K23单元格内容未设置为“锁定”状态");
                        scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_1.getResult());
                        totalScore += scorePoint6_1.getUserScore();
                        foreach (string ss in scorePoint6_1.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 6.2	在“差旅费报销”工作表中将A3:H22区域以及中的单元格设置为“不锁定”状态
                    try
                    {
                        // The same locked-state extraction, applied to the input area A3:H22,
                        // which the description says must not be locked.
                        ScorePoint scorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            if (ws != null)
                            {
                                foreach (string cell in Common.GetCellReferences("A3:H22"))
                                {
                                    Cell c = Common.GetCell(ref ws, cell);
                                    if (c != null && c.StyleIndex != null)
                                    {
                                        int styleIndex = int.Parse(c.StyleIndex.ToString());
                                        CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                                        if (cellFormat != null && cellFormat.Elements<Protection>().Any() && cellFormat.Elements<Protection>().FirstOrDefault().Locked != null)
                                        {

                                            string temp = cellFormat.Elements<Protection>().FirstOrDefault().Locked.ToString();
                                            values.Add(cell, temp);
                                        }
                                        else
                                        {
                                            values.Add(cell, "");
                                        }
                                    }

                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint6_2.setDescription("“差旅费报销”工作表中的A3:H22区域不能设置为“锁定”状态");
                        scorePoint6_2.setSolution(" ");
                        scorePoint6_2.setTotalScore(0.5);
                        scorePoint6_2.setWrongInfoTemplet("当前“差旅费报销”工作表中的A3:H22区域设置为“锁定”状态");
                        scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_2.getResult());
                        totalScore += scorePoint6_2.getUserScore();
                        foreach (string ss in scorePoint6_2.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }



                    #endregion
                    #region 6.3	在“差旅费报销”工作表中将I3:K22区域以及K23单元格的内容设置为“隐藏”状态
                    try
                    {
                        // CheckCellProtection gets the same I3:K23 rectangle as the locked point,
                        // with no mode argument.
                        ScorePoint scorePoint6_3 = new ScorePoint("6.3", CheckPrs.CheckCellProtection(ref user_doc, ref answer_doc, "差旅费报销", "I3:K23"));
                        scorePoint6_3.setDescription("“差旅费报销”工作表中的I3:K22区域以及K23单元格的内容应设置为“隐藏”状态");
                        scorePoint6_3.setSolution(" ");
                        scorePoint6_3.setTotalScore(0.5);
                        scorePoint6_3.setWrongInfoTemplet("当前“差旅费报销”工作表中的I3:K22区域以及K23单元格的内容未设置为“隐藏”状态");
                        scorePoint6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_3.getResult());
                        totalScore += scorePoint6_3.getUserScore();
                        foreach (string ss in scorePoint6_3.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }



                    #endregion
                    #region 6.2	为“差旅费报销”工作表创建名为“123”的密码且密码保护后允许用户精确修改
                    try
                    {
                        // Records the sheetProtection element's password, sheet and objects
                        // attributes as text, using an empty string for each one that is absent.
                        // It also records "paw", which is true when algorithmName is missing,
                        // meaning the legacy password attribute is used rather than the
                        // algorithm-and-hash form. A sheet without protection records nothing.
                        ScorePoint scorePoint6_4 = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "差旅费报销");
                            if(ws!=null&&ws.Elements<SheetProtection>().Any())
                            {
                                if(ws.Elements<SheetProtection>().FirstOrDefault().Password!=null)
                                {
                                    string temp = ws.Elements<SheetProtection>().FirstOrDefault().Password.InnerText;
                                    values.Add("Password", temp);
                                }
                                else
                                {
                                    values.Add("Password", "");
                                }
                                if(ws.Elements<SheetProtection>().FirstOrDefault().Sheet!=null)
                                {
                                    string  Sheet= ws.Elements<SheetProtection>().FirstOrDefault().Sheet.InnerText;
                                    values.Add("Sheet", Sheet);
                                }
                                else
                                {
                                    values.Add("Sheet", "");
                                }
                                if(ws.Elements<SheetProtection>().FirstOrDefault().Objects!=null)
                                {
                                    string objects = ws.Elements<SheetProtection>().FirstOrDefault().Objects.InnerText;
                                    values.Add("Objects", objects);
                                }
                                else
                                {
                                    values.Add("Objects", "");
                                }
                                if (ws.Elements<SheetProtection>().FirstOrDefault().AlgorithmName == null)
                                    values.Add("paw", true);
                                else
                                    values.Add("paw", false);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint6_4.setDescription("“差旅费报销”工作表中应设置“保护工作表”");
                        scorePoint6_4.setSolution(" ");
                        scorePoint6_4.setTotalScore(0.5);
                        scorePoint6_4.setWrongInfoTemplet("当前“差旅费报销”工作表未设置保护工作表");
                        scorePoint6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_4.getResult());
                        totalScore += scorePoint6_4.getUserScore();
                        foreach (string ss in scorePoint6_4.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }



                    #endregion
                    #region 7.1	取消在“Excel.xlsx”工作簿中显示工作表标签且确保在打开工作簿时“费用合计”工作表为首个打开的工作表
                    try
                    {
                        ScorePoint scorePoint6_5 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads two workbook-level view settings: showSheetTabs from the first
                            // workbook view, and the first sheet, in workbook order, whose first
                            // sheet view has a tabSelected attribute.
                            Workbook workbook = doc.WorkbookPart.Workbook;

                            WorkbookView workbookView = workbook.Descendants<WorkbookView>().FirstOrDefault();
                            if(workbookView != null&& workbookView.ShowSheetTabs != null)
                            {
                                // Value.ToString() on a bool gives "True" or "False". So a
                                // workbook that hides tabs records "False", and one that never
                                // sets the attribute records no key.
                                values.Add("ShowSheetTabs", workbookView.ShowSheetTabs.Value.ToString());
                            }
                            // Sheets are visited in the workbook's listed order, and the loop
                            // stops at the first sheet that has tabSelected at all, recording its
                            // name and the attribute text. For example, with sheets A, B and C
                            // where only C has tabSelected="1", it records sheetName C and
                            // TabSelected "1". An earlier sheet with tabSelected="0" would be
                            // taken instead.
                            foreach (Sheet sheet in workbook.Sheets.Elements<Sheet>())
                            {
                                string sname = sheet.Name.ToString();
                                Worksheet ws = Common.GetWorksheet(ref doc, sname);
                                if (ws != null && ws.SheetViews != null)
                                {
                                    SheetView sheetView = ws.SheetViews.Elements<SheetView>().FirstOrDefault();
                                    if(sheetView != null && sheetView.TabSelected != null)
                                    {
                                        values.Add("sheetName", sname);
                                        values.Add("TabSelected", sheetView.TabSelected.ToString());
                                        break;
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint6_5.setDescription("“Excel.xlsx”工作簿中应设置取消显示工作表标签且活动工作表为“费用合计”");
                        scorePoint6_5.setSolution(" ");
                        scorePoint6_5.setTotalScore(1.0);
                        scorePoint6_5.setWrongInfoTemplet("当前“Excel.xlsx”工作簿未设置取消显示工作表标签，或者活动工作表不是“费用合计”");
                        scorePoint6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_5.getResult());
                        totalScore += scorePoint6_5.getUserScore();
                        foreach (string ss in scorePoint6_5.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }



                    #endregion

                    // The answer document is closed inside its own check, after the last point,
                    // because every extractor above reads it through the ref field.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user document is closed whether or not the answer document opened, and the
                // field is set to null.
                user_doc.Close();
                user_doc = null;
            }

            // The report keys are added only when they apply. data and Count appear when at least
            // one point produced a result, and OpenDocErrors and WrongInfo appear only when
            // non-empty. Score and Style are always present. If the user document could not be
            // opened, the report is OpenDocErrors, Score 0 and Style "Table".
            if (data.Any())
            {
                results.Add("data", data);
            }

            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }

            if (data.Count > 0)
            {
                // Count is the number of results in data, not the number of points attempted: if
                // two points throw before data.Add, it is 29, not 31.
                results.Add("Count", data.Count);
            }
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

    }
}
