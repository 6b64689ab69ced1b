/*
 * Grades a candidate's Word exercise by opening three candidate documents and their matching
 * answer documents with the Open XML SDK, running a fixed series of scoring points on each pair
 * and packing the outcome into one JSON object. Check visits the groups in order: the ticket-table
 * file, then the personal-ticket file, then the WPS text file. Each group runs only when both its
 * candidate and answer file open. Every point builds a ScorePoint from a CheckPrs call, and
 * several pass C# source text or a lambda that reads values from a WordprocessingDocument. Each
 * point's JSON goes into data, its score into totalScore and its messages into wrongInfo, and
 * these shared collections are assembled into the returned result at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Word.Utils;
using Newtonsoft.Json.Linq;
using V = DocumentFormat.OpenXml.Vml;

namespace Word.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields, which Check fills step by step and reads back
    /// when it builds the returned object.
    /// </summary>
    class question_143085
    {
        /// <summary>
        /// Running sum of getUserScore over every point that finishes without an exception. Check
        /// only adds to it and never resets it, so a second call on the same instance starts from
        /// the first call's total.
        /// </summary>
        double totalScore = 0;
        #region 文件参数的相关设置

        /// <summary>
        /// Candidate file names, each looked up under user_file_path. Each pairs with the answer
        /// constant of the same suffix, and the names are identical on both sides, so only the
        /// folder tells the two files apart.
        /// </summary>
        private const string user_file = "准考证.docx";
        private const string user_file1 = "个人准考证.docx";
        private const string user_file2 = "WPS文字.docx";

        /// <summary>
        /// Answer file names, opened from answer_file_path. They match user_file, user_file1 and
        /// user_file2 one for one, and Check opens each only after its candidate counterpart has
        /// opened.
        /// </summary>
        private const string answer_file = "准考证.docx";
        private const string answer_file1 = "个人准考证.docx";
        private const string answer_file2 = "WPS文字.docx";
        #endregion
        #region 内部使用的参数
        /// <summary>
        /// Handles that Common.Open fills through ref and Common.Close releases. Each pair, such as
        /// user_doc1 with answer_doc1, is open only inside its own group in Check, and the points
        /// of a group use only that group's pair.
        /// </summary>
        WordprocessingDocument user_doc = null;
        WordprocessingDocument user_doc1 = null;
        WordprocessingDocument user_doc2 = null;
        WordprocessingDocument answer_doc = null;
        WordprocessingDocument answer_doc1 = null;
        WordprocessingDocument answer_doc2 = null;
        /// <summary>
        /// data collects each point's getResult JSON in execution order. openDocErrors is passed by
        /// ref into every Common.Open call. wrongInfo gathers getWrongInfo strings and catch
        /// messages. Check appends to all of these and never clears them.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        #endregion
        /// <summary>
        /// Returns a fixed status string without reading any state or opening any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the three groups in order and returns the assembled object. When a file in a group
        /// fails to open, that group's points are skipped entirely: they add nothing to data, Count
        /// or Score, and only whatever Common.Open wrote into openDocErrors records the failure.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer document is opened only after the candidate document succeeds, and it is
            // closed before the candidate document. Both are therefore open for every point in
            // this group.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 评分点1.1.1 是否生成准考证文档
                    try
                    {
                        // This point runs only after both documents have opened. CheckFileExists
                        // receives the folder and file name again rather than user_doc.
                        ScorePoint sp111 = new ScorePoint("1.1.1",
                            CheckPrs.CheckFileExists(user_file_path, user_file));
                        // Each point sets its description, score weight, marking mode and message
                        // template before getResult and getUserScore are read below.
                        sp111.Description = "应存在“准考证.docx”文档";
                        sp111.Solution = "";
                        sp111.TotalScore = 0.5;
                        sp111.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp111.WrongInfoTemplate = "当前未存在“准考证.docx”";
                        // Every point ends with the same steps. getResult goes into data,
                        // getUserScore into totalScore, and each getWrongInfo string into
                        // wrongInfo. A point's position in data therefore follows its position in
                        // this method.
                        JObject pp111 = sp111.getResult();
                        data.Add(pp111);
                        totalScore += sp111.getUserScore();
                        foreach (string info in sp111.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // An exception anywhere in the try block skips data.Add and the score
                        // addition. The point is then missing from data and from Count, and this
                        // message with the exception text is its only trace. Every later catch
                        // works the same way.
                        wrongInfo.Add("评分点1.1.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点1.1.2 是否插入表格
                    try
                    {
                        // Compares table 1 of the two documents on row count and column count
                        // only. The description asks for 3 columns and 9 rows, and the answer
                        // document supplies those numbers.
                        ScorePoint sp112 = new ScorePoint("1.1.2",
                            Word.CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        sp112.Description = "“准考证.docx”中，应参照“准考证素材及示例.docx”，插入一个3列9行的表格";
                        sp112.TotalScore = 0.5;
                        sp112.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp112.WrongInfoTemplate = "当前未插入表格，或者表格的行数和列数未设置正确";
                        JObject pp112 = sp112.getResult();
                        data.Add(pp112);
                        totalScore += sp112.getUserScore();
                        foreach (string info in sp112.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1.2异常!(" + ex.Message + ")");
                    }
#endregion
                    #region 评分点1.1.3 表格是否适当修改，插入或删除单元格
                    try
                    {
                        // C# source handed to CheckOpenXmlElementProperties as text. It refers to
                        // doc and values, which that method has to supply. It records the cell
                        // count of each row of the first body table under the row's zero-based
                        // index written as a string. For example, rows holding 1, 3 and 3 cells
                        // give {"0":1,"1":3,"2":3}, and a document with no body table gives no
                        // keys.
                        string cmds = @"Table table = doc.MainDocumentPart.Document.Body.Elements<Table>().FirstOrDefault(); 
                            if (table != null){ 
                            IEnumerable<TableRow> tableRows = table.Elements<TableRow>(); 
                            for (int i = 0; i < tableRows.Count(); i++) { 
                                TableRow tableRow = tableRows.ElementAt(i);
                                values.Add(i.ToString(), tableRow.Elements<TableCell>().Count());}}";
                        // The empty first argument carries no using directives. Points 3.2.2 and
                        // 3.2.3 pass the V alias there because their scripts use V.Line.
                        ScorePoint sp113 = new ScorePoint("1.1.3",
                            CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", cmds, new List<string>(), CheckPrs.Mode.EQUAL));
                        sp113.Description = "“准考证.docx”中，应参照“准考证素材及示例.docx”，对表格做适当修改";
                        sp113.Solution = "";
                        // Weight 0.8. Because the per-row cell counts are compared as a whole, one
                        // row merged or split differently from the answer affects the entire
                        // point.
                        sp113.TotalScore = 0.8;
                        sp113.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp113.WrongInfoTemplate = "当前表格未适当修改";
                        JObject pp113 = sp113.getResult();
                        data.Add(pp113);
                        totalScore += sp113.getUserScore();
                        foreach (string info in sp113.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1.3异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点1.1.4 是否填入表格
                    try
                    {
                        // Fetches text through range strings: rows 2–9 of column 1, rows 7–8 of
                        // column 2 and rows 7–8 of column 3. The result replaces values, and two
                        // more keys may be added below.
                        ScorePoint sp114 = new ScorePoint("1.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            values = GetPrs.GetTableCellsParagraphProperties(ref doc, 1, new List<string> { "text" }, new string[]{"R2C1:R9C1",
                                "R7C2:R8C2","R7C3:R8C3"});
                            // The title cell and the notice cell are tested by substring instead.
                            // When one matches, a fixed label is stored, so any two documents that
                            // both match hold the same value whatever else the cell contains.
                            Table table = doc.MainDocumentPart.Document.Body.Elements<Table>().FirstOrDefault();
                            if (table != null)
                            {
                                IEnumerable<TableRow> tableRows = table.Elements<TableRow>();
                                // At least nine rows are required before ElementAt(8) reads the
                                // ninth row. A shorter table adds neither extra key, although the
                                // range values above are still kept.
                                if (tableRows.Count() >= 9)
                                {
                                    TableRow tableRow1 = tableRows.ElementAt(0);
                                    if (tableRow1 != null)
                                    {
                                        TableCell cell = tableRow1.Elements<TableCell>().FirstOrDefault();
                                        // Both fixed parts of the title must appear. Text between
                                        // them, where the exam level goes, is not compared, so the
                                        // level field checked in point 2.2.1 does not affect this
                                        // point.
                                        if (cell.InnerText.Contains("2016年度全国会计专业技术") && cell.InnerText.Contains("资格考试准考证"))
                                        {
                                            values.Add("1行1列", "2016年度全国会计专业技术...资格考试准考证");
                                        }
                                    }
                                    // ElementAt(8) is the ninth row and ElementAt(1) is its second
                                    // cell. The Count() guard makes a one-cell ninth row add no
                                    // key instead of throwing.
                                    IEnumerable<TableCell> tableCells9 = tableRows.ElementAt(8).Elements<TableCell>();
                                    if (tableCells9.Count() >= 2)
                                    {
                                        TableCell cell = tableCells9.ElementAt(1);
                                        // All three notice sentences must appear in full,
                                        // punctuation included. If any one is missing or edited,
                                        // the cell gets no "9行2列" key.
                                        if (cell.InnerText.Contains("准考证正面和背面均不得额外书写任何文字，背面必须保持空白。") &&
                                            cell.InnerText.Contains("考试开始前20分钟考生凭准考证和有效证件（身份证等）进入规定考场对号入座，并将准考证和有效证件放在考桌左上角，以便监考人员查验。考试开始指令发出后，考生才可开始答卷。") &&
                                            cell.InnerText.Contains("考生在入场时除携带必要的文具外，不准携带其他物品（如：书籍、资料、笔记本和自备草稿纸以及具有收录、储存、记忆功能的电子工具等）。已携带入场的应按指定位置存放。"))
                                        {
                                            values.Add("9行2列", "准考证正面和背面...");
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp114.Description = "“准考证.docx”中，应在表格中填入“准考证素材及示例.docx”中对应的文字内容";
                        sp114.Solution = "";
                        // Weight 2. The {key} placeholder in the template refers to the keys built
                        // above, such as the range entries or the two labels.
                        sp114.TotalScore = 2;
                        sp114.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp114.WrongInfoTemplate = "当前表格第{key}单元格的文本内容未设置正确";
                        JObject pp114 = sp114.getResult();
                        data.Add(pp114);
                        totalScore += sp114.getUserScore();
                        foreach (string info in sp114.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1.4异常!(" + ex.Message + ")");
                    }
#endregion
                    #region 评分点1.1.5 表格整体（对象）水平、垂直方向相对页面居中
                    try
                    {
                        // Compares four floating-position properties of table 1 with the answer's:
                        // the vertical and horizontal anchors and the X and Y alignment
                        // specifiers.
                        ScorePoint sp115 = new ScorePoint("1.1.5",
                            Word.CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblpPr_vertAnchor", "tblpPr_horzAnchor", "tblpPr_tblpXSpec", "tblpPr_tblpYSpec" }, CheckPrs.Mode.EQUAL, true));
                        sp115.Description = "“准考证.docx”中，表格整体水平、垂直方向均应位于页面的中间位置";
                        sp115.Solution = "";
                        sp115.TotalScore = 0.5;
                        sp115.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp115.WrongInfoTemplate = "当前表格未设置水平、垂直方向上均居中";
                        JObject pp115 = sp115.getResult();
                        data.Add(pp115);
                        totalScore += sp115.getUserScore();
                        foreach (string info in sp115.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1.5异常!(" + ex.Message + ")");
                    }
#endregion
                    #region 评分点1.2.1 表格宽度是否根据页面调整
                    try
                    {
                        ScorePoint sp121 = new ScorePoint("1.2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Reads width value and width type of table 1. The result replaces
                                // values, and tblW_type is left exactly as read.
                                values = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblW_w", "tblW_type" }, true);
                                if (values["tblW_w"] != null)
                                {
                                    // Percent signs are trimmed from the ends before parsing, so
                                    // "100%" becomes 100 and the key is replaced by true. A width
                                    // outside 99.5–100, such as "80%", keeps its original value
                                    // for the comparison. A value that does not parse as a double
                                    // throws into the catch below.
                                    double w = double.Parse(values["tblW_w"].ToString().Trim(new char[] { '%' }));
                                    if (w >= 99.5 && w <= 100.0)
                                        values["tblW_w"] = true;
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp121.Description = "“准考证.docx”中，表格宽度应设置为根据页面自动调整";
                        sp121.Solution = "";
                        sp121.TotalScore = 0.5;
                        sp121.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp121.WrongInfoTemplate = "当前表格未根据页面自动调整";
                        JObject pp121 = sp121.getResult();
                        data.Add(pp121);
                        totalScore += sp121.getUserScore();
                        foreach (string info in sp121.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点1.2.2 是否为表格添加底纹
                    try
                    {
                        // Five shading attributes of table 1 are checked with Mode.HASVALUES
                        // rather than Mode.EQUAL, in line with the description accepting any
                        // pattern style.
                        ScorePoint sp122 = new ScorePoint("1.2.2",
                            Word.CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "shd_val", "shd_color", "shd_themeColor", "shd_themeTint", "shd_fill" }, CheckPrs.Mode.HASVALUES, true));
                        sp122.Description = "“准考证.docx”中，应为表格添加任意一个图案样式的底纹";
                        sp122.Solution = "";
                        sp122.TotalScore = 0.8;
                        sp122.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp122.WrongInfoTemplate = "当前表格未设置一种底纹";
                        JObject pp122 = sp122.getResult();
                        data.Add(pp122);
                        totalScore += sp122.getUserScore();
                        foreach (string info in sp122.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.2异常!(" + ex.Message + ")");
                    }

#endregion
                    #region  评分点1.3.1 表格中第一行中标题文本的字号是否适当加大
                    try
                    {
                        // Reads the font size of table 1, row 1, column 1, the title cell. The
                        // early return leaves values empty when nothing was found. Otherwise
                        // sz_val becomes whether GetFontSize of the raw value exceeds 10.5, so
                        // sizes 12 and 16 both give true and 10.5 gives false.
                        string cmds = @"JObject value = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 1, new List<string> { ""sz_val"" });
                            if (value.Count < 1) return values; 
                            values[""sz_val""] = new SharedStrings().GetFontSize(value[""sz_val""].ToString()) > 10.5;";
                        ScorePoint sp131 = new ScorePoint("1.3.1",
                            CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", cmds, null, CheckPrs.Mode.EQUAL));
                        sp131.Description = "“准考证.docx”中，表格第一行中标题文本的字号应适当加大";
                        sp131.Solution = "";
                        sp131.TotalScore = 0.5;
                        sp131.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp131.WrongInfoTemplate = "当前未适当加大表格第一行中标题文本的字号";
                        JObject pp131 = sp131.getResult();
                        data.Add(pp131);
                        totalScore += sp131.getUserScore();
                        foreach (string info in sp131.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点1.3.2 表格中第一行中标题文本的字符间距是否适当加大--设置标题文本的字符间距，磅（pt）大于0
                    try
                    {
                        // Same shape as point 1.3.1 for character spacing. String2Double of
                        // spacing_val greater than 0 gives true, and a spacing of 0 or below gives
                        // false. An absent value returns before the key is set.
                        string cmds = @"JObject value = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 1, new List<string> { ""spacing_val"" });
                            if (value.Count < 1) return values; 
                            values[""spacing_val""] = Common.String2Double(value[""spacing_val""].ToString()) >0; ";
                        ScorePoint sp132 = new ScorePoint("1.3.2",
                            CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", cmds, null, CheckPrs.Mode.EQUAL));
                        sp132.Description = "“准考证.docx”中，表格第一行中标题文本的字符间距应适当加大";
                        sp132.Solution = "";
                        sp132.TotalScore = 0.8;
                        sp132.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp132.WrongInfoTemplate = "当前未适当加大表格第一行中标题文本的字符间距";
                        JObject pp132 = sp132.getResult();
                        data.Add(pp132);
                        totalScore += sp132.getUserScore();
                        foreach (string info in sp132.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.2异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点1.4.1 “考生须知”文字方向是否设置为竖排
                    try
                    {
                        // Reads the text direction of table 1, row 9, column 1, the cell named in
                        // the region heading. Any value containing "V" is collapsed to "V", so
                        // different vertical direction values compare as equal. A direction
                        // without "V" keeps its raw value.
                        string cmds = @"values = GetPrs.GetTableCellProperties(ref doc, 1, 9, 1, new List<string> { ""textDirection_val"" }); 
                        if(values[""textDirection_val""] !=null ){  
                            if (values[""textDirection_val""].ToString().Contains(""V""))values[""textDirection_val""] = ""V"";}";
                        ScorePoint sp141 = new ScorePoint("1.4.1",
                            CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", cmds, null, CheckPrs.Mode.EQUAL));
                        sp141.Description = "“准考证.docx”中，文本“考生须知”的文字方向应修改为“竖排”";
                        sp141.Solution = "";
                        sp141.TotalScore = 0.6;
                        sp141.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp141.WrongInfoTemplate = "当前“考生须知”的文字方向未设置为“竖排”";
                        JObject pp141 = sp141.getResult();
                        data.Add(pp141);
                        totalScore += sp141.getUserScore();
                        foreach (string info in sp141.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点1.4.2 “考生须知”（第9行第1列单元格）在单元格内水平和垂直居中
                    try
                    {
                        // Checks justification and vertical alignment of the same row 9, column 1
                        // cell. This point reports every failing property instead of only the
                        // first. The template object is keyed by the same two property names, so
                        // each failure has its own message.
                        ScorePoint sp142 = new ScorePoint("1.4.2",
                            Word.CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 1, 9, 1, new List<string> { "jc_val", "vAlign_val" }, CheckPrs.Mode.EQUAL));
                        sp142.Description = "“准考证.docx”中，“考生须知”四字应设置水平、垂直方向均在单元格内“居中”";
                        sp142.Solution = "";
                        sp142.TotalScore = 0.6;
                        sp142.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp142.setWrongInfoTemplet(new JObject { { "vAlign_val", "当前“考生须知”垂直方向【对齐方式】设置错误" }, { "jc_val", "当前“考生须知”水平方向【对齐方式】设置错误" } });
                        JObject pp142 = sp142.getResult();
                        data.Add(pp142);
                        totalScore += sp142.getUserScore();
                        foreach (string info in sp142.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4.2异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点1.4.3 “考生须知”下包含的文本是否以自动编号排列
                    try
                    {
                        // Reads numbering level and numbering id from row 9, column 2, the cell
                        // holding the notice text. It uses Mode.HASVALUES, like point 1.2.2.
                        ScorePoint sp143 = new ScorePoint("1.4.3",
                            Word.CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 9, 2, new List<string> { "numPr_ilvl_val", "numPr_numId_val" }, 1, CheckPrs.Mode.HASVALUES));
                        sp143.Description = "“准考证.docx”中，“考生须知”下包含的文本应以自动编号排列";
                        sp143.Solution = "";
                        sp143.TotalScore = 0.8;
                        sp143.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp143.WrongInfoTemplate = "当前表格“考生须知”下包含的文本未以自动编号排列";
                        JObject pp143 = sp143.getResult();
                        data.Add(pp143);
                        totalScore += sp143.getUserScore();
                        foreach (string info in sp143.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4.3异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.1.1 “准考证.docx”表格中红色文字“填写准考证号”是否替换为“准考证号”域
                    try
                    {
                        // Points 2.1.1 to 2.1.5 share one shape. The text with field codes of
                        // table 1, column 2 is compared with the answer for rows 2, 3, 4, 5 and 6
                        // in turn. Only the row, the messages and the marking mode differ; 2.1.1
                        // reports the first failure and the other four report all.
                        ScorePoint sp211 = new ScorePoint("2.1.1",
                            Word.CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 2, 2, new List<string> { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        sp211.Description = "“准考证.docx”中，表格中红色文字“填写准考证号”应替换为“准考证号”域";
                        // Weight 1.0, the same as the following four field points. Those five
                        // points together carry 5 of this group's 19 points.
                        sp211.TotalScore = 1.0;
                        sp211.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp211.WrongInfoTemplate = "当前表格第2行2列单元格未将红色文字“填写准考证号”替换为“准考证号”域";
                        JObject pp211 = sp211.getResult();
                        data.Add(pp211);
                        totalScore += sp211.getUserScore();
                        foreach (string info in sp211.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.1.2 “准考证.docx”表格中红色文字“填写考生姓名”是否替换为“考生姓名”域
                    try
                    {
                        ScorePoint sp212 = new ScorePoint("2.1.2", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 3, 2, new List<string> { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        sp212.Description = "“准考证.docx”中，表格中红色文字“填写考生姓名”应替换为“考生姓名”域";
                        sp212.Solution = "";
                        sp212.TotalScore = 1;
                        sp212.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp212.WrongInfoTemplate = "当前表格第3行2列单元格未将红色文字“填写考生姓名”应替换为“考生姓名”域";
                        JObject pp212 = sp212.getResult();
                        data.Add(pp212);
                        totalScore += sp212.getUserScore();
                        foreach (string info in sp212.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.2异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.1.3 “准考证.docx”表格中红色文字“填写证件号码”是否替换为“证件号码”域
                    try
                    {
                        ScorePoint sp213 = new ScorePoint("2.1.3", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 4, 2, new List<string> { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        sp213.Description = "“准考证.docx”中，表格中红色文字“填写证件号码”应替换为“证件号码”域";
                        sp213.Solution = "";
                        sp213.TotalScore = 1;
                        sp213.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp213.WrongInfoTemplate = "当前表格第4行2列单元格未将红色文字“填写证件号码”应替换为“证件号码”域";
                        JObject pp213 = sp213.getResult();
                        data.Add(pp213);
                        totalScore += sp213.getUserScore();
                        foreach (string info in sp213.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.1.4 “准考证.docx”表格中红色文字“填写考试科目”是否替换为“考试科目”域
                    try
                    {
                        ScorePoint sp214 = new ScorePoint("2.1.4", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 5, 2, new List<string> { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        sp214.Description = "“准考证.docx”中，表格中红色文字“填写考试科目”应替换为“考试科目”域";
                        sp214.Solution = "";
                        sp214.TotalScore = 1;
                        sp214.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp214.WrongInfoTemplate = "当前表格第5行2列单元格未将红色文字“填写考试科目”应替换为“考试科目”域";
                        JObject pp214 = sp214.getResult();
                        data.Add(pp214);
                        totalScore += sp214.getUserScore();
                        foreach (string info in sp214.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.4异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.1.5 “准考证.docx”表格中红色文字“填写考试地点”是否替换为“考试地点”域
                    try
                    {
                        ScorePoint sp215 = new ScorePoint("2.1.5",
                            Word.CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 6, 2, new List<string> { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                        sp215.Description = "“准考证.docx”中，表格中红色文字“填写考试地点”应替换为“考试地点”域";
                        sp215.Solution = "";
                        sp215.TotalScore = 1;
                        sp215.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp215.WrongInfoTemplate = "当前表格第6行2列单元格未将红色文字“填写考试地点”应替换为“考试地点”域";
                        JObject pp215 = sp215.getResult();
                        data.Add(pp215);
                        totalScore += sp215.getUserScore();
                        foreach (string info in sp215.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.5异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.2.1 标题中的红色文字“填写考试级别”是否替换为判断考试级别的域代码
                    try
                    {
                        ScorePoint sp221 = new ScorePoint("2.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Collects every field code in the title cell at row 1, column 1 of
                            // table 1. The result replaces values.
                            values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 1, new List<string> { "all_field_codes" }, 1);
                            if (values["all_field_codes"] != null)
                            {
                                // Codes are upper-cased and passed through TrimAll before the
                                // substring test. The literal is written with upper-case Latin
                                // letters and no spaces, and a lower-case edit to it could never
                                // match after ToUpper. On a match the key becomes true; otherwise
                                // the raw codes stay and are compared as they are.
                                if (values["all_field_codes"].ToString().ToUpper().TrimAll()
                                    .Contains("{IF{MERGEFIELD考试科目}=高级会计实务高级中级}"))
                                    values["all_field_codes"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp221.Description = "“准考证.docx”中，标题中的红色文字“填写考试级别”应替换为判断考试级别的域代码";
                        sp221.Solution = "";
                        sp221.TotalScore = 2;
                        sp221.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp221.WrongInfoTemplate = "当前表格红色文字“填写考试级别”未替换为判断考试级别的域代码";
                        JObject pp221 = sp221.getResult();
                        data.Add(pp221);
                        totalScore += sp221.getUserScore();
                        foreach (string info in sp221.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.3.1 表格中的文本字体应均设置为“微软雅黑”，颜色为“黑色”
                    try
                    {
                        // Compares the East Asian font and the text colour with the answer over
                        // the cell span given by the numeric arguments. The template carries a
                        // {key} placeholder.
                        ScorePoint sp231 = new ScorePoint("2.3.1", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1, 9, 2, new List<string> { "rFonts_eastAsia", "color_val" }, 1, CheckPrs.Mode.EQUAL));
                        sp231.Description = "“准考证.docx”中，表格中的文本字体应均设置为“微软雅黑”，颜色为“黑色”";
                        sp231.Solution = "";
                        sp231.TotalScore = 0.8;
                        sp231.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp231.WrongInfoTemplate = "当前表格第{key}单元格文本字体格式设置错误";
                        JObject pp231 = sp231.getResult();
                        data.Add(pp231);
                        totalScore += sp231.getUserScore();
                        foreach (string info in sp231.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.3.2 表格中的文本字号是否均适当修改
                    try
                    {
                        ScorePoint sp232 = new ScorePoint("2.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Walks the 9 by 3 grid of table 1 and reads each cell's size. values
                            // starts without sz_val, and the key is set to true as soon as one
                            // size differs from 10.5. For example, a title at size 16 in row 1,
                            // column 1 sets it at once.
                            for (int r = 1; r <= 9; r++)
                            {
                                for (int c = 1; c <= 3; c++)
                                {
                                    JObject val = GetPrs.GetTableCellParagraphProperties(ref doc, 1, r, c, new List<string> { "sz_val" }, 1);
                                    if (val["sz_val"] != null)
                                    {
                                        // Cells with no explicit size are skipped. If every found
                                        // size is 10.5, or none is set, values ends without
                                        // sz_val.
                                        if (new SharedStrings().GetFontSize(val["sz_val"].ToString()) != 10.5)
                                        {
                                            values["sz_val"] = true;
                                            // The break ends only the column loop. Later rows are
                                            // still read, but once the key is true nothing resets
                                            // it.
                                            break;
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp232.Description = "“准考证.docx”中，表格中的文本字号应做适当修改";
                        sp232.Solution = "";
                        sp232.TotalScore = 0.8;
                        sp232.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp232.WrongInfoTemplate = "当前表格中的文本字号未适当修改";
                        JObject pp232 = sp232.getResult();
                        data.Add(pp232);
                        totalScore += sp232.getUserScore();
                        foreach (string info in sp232.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点2.4.1 是否插入“照片”域
                    try
                    {
                        // Reads the field codes of row 2, column 3. Either an INCLUDEPICTURE field
                        // or the braced merge-field literal sets the key to true, and the
                        // HasValues guard skips a cell with no codes. There is no upper-casing
                        // here, unlike point 2.2.1, so both literals must match the stored text
                        // exactly as written.
                        string cmds = @"JObject value = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 2, 3, new List<string> { ""all_field_codes"" }); 
                                        if (value.HasValues) {if (value[""all_field_codes""].ToString().Contains(""INCLUDEPICTURE"") || 
                                            value[""all_field_codes""].ToString().Contains(""{MERGEFIELD照片}"")) values[""all_field_codes""] = true;}";
                        ScorePoint sp241 = new ScorePoint("2.4.1",
                            CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, "", cmds, null, CheckPrs.Mode.EQUAL));
                        sp241.Description = "“准考证.docx”中，应在“贴照片处”插入“照片”域";
                        sp241.Solution = "";
                        // Weight 1.5. Either field form earns it.
                        sp241.TotalScore = 1.5;
                        sp241.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp241.WrongInfoTemplate = "当前表格中的考生照片未设置正确";
                        JObject pp241 = sp241.getResult();
                        data.Add(pp241);
                        totalScore += sp241.getUserScore();
                        foreach (string info in sp241.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + ex.Message + ")");
                    }

#endregion
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            #region 个人准考证
            // The personal-ticket group opens its own pair of documents after the first pair has
            // been closed, and it runs whether or not the first group ran.
            if (Common.Open(user_file_path, user_file1, ref user_doc1, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file1, ref answer_doc1, ref openDocErrors, false))
                {
                    #region 评分点2.5.1 是否生成准考证文档
                    try
                    {
                        ScorePoint sp251 = new ScorePoint("2.5.1", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Twelve candidate names, each mapped to 1 in validNames.
                            // GetParagraphsExists receives them with text matching, and its result
                            // replaces values.
                            List<string> nameList = new List<string>() { "王一", "赵二", "孙三", "周四", "吴五", "郑六", "冯七", "陈八", "褚九", "卫十", "蒋十一", "沈十二" };
                            JObject validNames = new JObject();
                            foreach (string name in nameList)
                            {
                                validNames.Add(name, 1);
                            }
                            values = GetPrs.GetParagraphsExists(ref doc, validNames, Common.MatchMode.Text);
                            // Counts only tables that sit directly in the body. Under Mode.EQUAL
                            // this count is compared with the answer document's count, for example
                            // 12 tables for 12 tickets.
                            values["count"] = doc.MainDocumentPart.Document.Body.Elements<Table>().Count();
                        }, CheckPrs.Mode.EQUAL));
                        // Weight 3, the whole of this group's score, on a single point.
                        sp251.Description = "应存在“个人准考证.docx”文件，且包含12页准考证";
                        sp251.TotalScore = 3;
                        sp251.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // The templates object gives count its own message. The default entry,
                        // which has a {key} placeholder, covers the name keys.
                        sp251.WrongInfoTemplates = new JObject { { "count", "当前生成的准考证数量错误" }, { "default", @"当前未为考生“{key}”生成准考证" } };
                        JObject pp251 = sp251.getResult();
                        data.Add(pp251);
                        totalScore += sp251.getUserScore();
                        foreach (string info in sp251.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.1异常!(" + ex.Message + ")");
                    }

#endregion
                    // Closed in the same order as the first group, answer before candidate.
                    Common.Close(ref answer_doc1);
                }
                Common.Close(ref user_doc1);
            }
#endregion
            #region WPS文字
            // Opens the WPS pair independently of the two earlier groups.
            if (Common.Open(user_file_path, user_file2, ref user_doc2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file2, ref answer_doc2, ref openDocErrors, false))
                {
                    #region 评分点3.1.1 WPS文字.docx是否另存生成
                    try
                    {
                        // Like point 1.1.1, this existence check only runs after both WPS
                        // documents have opened.
                        ScorePoint sp311 = new ScorePoint("3.1.1",
                            Word.CheckPrs.CheckFileExists(user_file_path, user_file2));
                        sp311.Description = "“WPS文字素材.docx”应另存为“WPS文字.docx”";
                        sp311.Solution = "";
                        sp311.TotalScore = 0.5;
                        sp311.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp311.WrongInfoTemplate = "当前未存在“WPS文字.docx”";
                        JObject pp311 = sp311.getResult();
                        data.Add(pp311);
                        totalScore += sp311.getUserScore();
                        foreach (string info in sp311.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点3.1.2 手动换行符（软回车）是否替换为段落标记（硬回车）
                    try
                    {
                        // Passes the scope "all" to CheckBreakCount and compares the result with
                        // the answer document under Mode.EQUAL.
                        ScorePoint sp312 = new ScorePoint("3.1.2",
                            Word.CheckPrs.CheckBreakCount(ref user_doc2, ref answer_doc2, "all", CheckPrs.Mode.EQUAL));
                        sp312.Description = "“WPS文字.docx”中，所有手动换行符（软回车）应替换为段落标记（硬回车）";
                        sp312.Solution = "";
                        sp312.TotalScore = 1.5;
                        sp312.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp312.WrongInfoTemplate = "当前未将所有“手动换行符”替换为“段落标记”";
                        JObject pp312 = sp312.getResult();
                        data.Add(pp312);
                        totalScore += sp312.getUserScore();
                        foreach (string info in sp312.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点3.2.1 是否插入直线且正确
                    try
                    {
                        ScorePoint sp321 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Takes the paragraph that GetParagraph selects with index 3. If it is
                            // missing, the method returns with values empty. Otherwise line
                            // records whether that paragraph contains a line element, so a line in
                            // a neighbouring paragraph earns nothing.
                            Word.Utils.MyOpenXmlElement Paragraph2 = new Word.Utils.MyOpenXmlElement(Common.GetParagraph(ref doc, 3));
                            if (Paragraph2.isNull()) return;
                            values["line"] = Paragraph2.HasElement("line");
                        }, CheckPrs.Mode.EQUAL));
                        sp321.Description = "“WPS文字.docx”中，应在文号与通知标题之间插入一条直线";
                        sp321.TotalScore = 0.8;
                        sp321.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp321.WrongInfoTemplate = "当前未插入直线或者插入直线的位置不正确";
                        JObject pp321 = sp321.getResult();
                        data.Add(pp321);
                        totalScore += sp321.getUserScore();
                        foreach (string info in sp321.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点3.2.2 直线的颜色是否正确
                    try
                    {
                        // Reads only the first body Picture that has a VML line child, and
                        // GetChildAttributes writes its stroke colour into values. If no such
                        // picture exists, values stays empty.
                        string cmds = @"IEnumerable<Picture> pictures = doc.MainDocumentPart.Document.Body.Descendants<Picture>().Where(p=>p.Elements<V.Line>().Any());
                    if (pictures.Any()) { Picture picture = pictures.First(); Common.GetChildAttributes(picture, new List<string> { ""line_stroke_color"",}, ref values); }";
                        ScorePoint sp322 = new ScorePoint("3.2.2",
                            CheckPrs.CheckOpenXmlElementProperties(user_doc2, answer_doc2, "using V = DocumentFormat.OpenXml.Vml;", cmds, null, CheckPrs.Mode.EQUAL));
                        sp322.Description = "“WPS文字.docx”中，直线的颜色应设置为“标准红色”";
                        sp322.Solution = "";
                        sp322.TotalScore = 0.8;
                        sp322.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp322.WrongInfoTemplate = "当前插入直线的颜色设置错误";
                        JObject pp322 = sp322.getResult();
                        data.Add(pp322);
                        totalScore += sp322.getUserScore();
                        foreach (string info in sp322.getWrongInfo())
                            wrongInfo.Add(info);

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.2异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点3.2.3 直线的宽度、对齐方式是否正确
                    try
                    {
                        // Uses the same picture selection as point 3.2.2 but reads the stroke
                        // weight instead. The leading line break in the verbatim string is part of
                        // the script text and does not change it.
                        string cmds = @"
                    IEnumerable<Picture> pictures = doc.MainDocumentPart.Document.Body.Descendants<Picture>().Where(p=>p.Elements<V.Line>().Any());
                    if (pictures.Any()) { Picture picture = pictures.First(); Common.GetChildAttributes(picture, new List<string> { ""line_stroke_weight"",}, ref values); }";
                        ScorePoint sp323 = new ScorePoint("3.2.3",
                            CheckPrs.CheckOpenXmlElementProperties(user_doc2, answer_doc2, "using V = DocumentFormat.OpenXml.Vml;", cmds, null, CheckPrs.Mode.EQUAL));
                        sp323.Description = "“WPS文字.docx”中，直线的宽度应为“2磅”，对齐方式为“水平居中”";
                        sp323.Solution = "";
                        sp323.TotalScore = 0.8;
                        sp323.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp323.WrongInfoTemplate = "当前直线的宽度设置错误，或者未设置为水平居中";
                        JObject pp323 = sp323.getResult();
                        data.Add(pp323);
                        totalScore += sp323.getUserScore();
                        foreach (string info in sp323.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.3异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点3.3.1 超链接1设置是否正确
                    try
                    {
                        ScorePoint sp331 = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Finds the first paragraph whose text matches the first attachment
                            // title. If its first hyperlink element contains the title, the
                            // element's id is looked up among the hyperlink relationships and the
                            // target URI must contain the file name. Otherwise the paragraph's
                            // field codes must contain both HYPERLINK and the title, which covers
                            // links stored as fields.
                            Word.Utils.MyOpenXmlElement Paragraph2 = new Word.Utils.MyOpenXmlElement(Common.GetParagraph(ref doc, "北京市会计专业技术中、高级资格考试报名条件", 1, Common.MatchMode.Text));
                            if (!Paragraph2.isNull() && Paragraph2.HasElement("hyperlink") && Paragraph2.Element("hyperlink", 1).InnerText.Contains("北京市会计专业技术中、高级资格考试报名条件"))
                            {
                                var rId = Paragraph2.Element("hyperlink", 1).Value("id");
                                // Either path only ever sets hyperlink to true. When neither
                                // matches, values stays empty and the point is compared with the
                                // answer on that basis.
                                if (doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == rId).FirstOrDefault().Uri.ToString().Contains("高级资格考试报名条件.docx")) values["hyperlink"] = true;
                            }
                            else
                            {
                                var ins = Common.GetParagraphAllFieldCodes(Paragraph2.OpenXmlElement as Paragraph);
                                if (ins.Contains("HYPERLINK") && ins.Contains("北京市会计专业技术中、高级资格考试报名条件")) values["hyperlink"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp331.Description = "“WPS文字.docx”中，附件标题“1.北京市......条件”应添加超链接，链接到考生文件夹下的同名文档";
                        sp331.TotalScore = 0.8;
                        sp331.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp331.WrongInfoTemplate = "当前第1个附件标题超链接设置错误";
                        JObject pp331 = sp331.getResult();
                        data.Add(pp331);
                        totalScore += sp331.getUserScore();
                        foreach (string info in sp331.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.1异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点3.3.2 超链接2设置是否正确
                    try
                    {
                        ScorePoint sp332 = new ScorePoint("3.3.2", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Applies the same two-path test as point 3.3.1 to the second
                            // attachment title and its target file name.
                            Word.Utils.MyOpenXmlElement Paragraph2 = new Word.Utils.MyOpenXmlElement(Common.GetParagraph(ref doc, "北京市会计专业技术中、高级资格考试现场审核地点", 1, Common.MatchMode.Text));
                            if (!Paragraph2.isNull() && Paragraph2.HasElement("hyperlink") && Paragraph2.Element("hyperlink", 1).InnerText.Contains("北京市会计专业技术中、高级资格考试现场审核地点"))
                            {
                                var rId = Paragraph2.Element("hyperlink", 1).Value("id");
                                if (doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == rId).FirstOrDefault().Uri.ToString().Contains("高级资格考试现场审核地点.docx")) values["hyperlink"] = true;
                            }
                            else
                            {
                                var ins = Common.GetParagraphAllFieldCodes(Paragraph2.OpenXmlElement as Paragraph);
                                if (ins.Contains("HYPERLINK") && ins.Contains("北京市会计专业技术中、高级资格考试现场审核地点")) values["hyperlink"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp332.Description = "“WPS文字.docx”中，附件标题“2.北京市......地点”应添加超链接，链接到考生文件夹下的同名文档";
                        sp332.TotalScore = 0.8;
                        sp332.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp332.WrongInfoTemplate = "当前第2个附件标题超链接设置错误";
                        JObject pp332 = sp332.getResult();
                        data.Add(pp332);
                        totalScore += sp332.getUserScore();
                        foreach (string info in sp332.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.2异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点3.3.3 超链接格式是否修改为访问前为“标准紫色”，访问后为“标准红色”
                    try
                    {
                        ScorePoint sp333 = new ScorePoint("3.3.3",
                            Word.CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Reads the Hyperlink style colour first. When it is missing or
                                // lacks 7030A0, the theme's hlink colour replaces it if the theme
                                // has one. For example, a style colour of 0563C1 leads to the
                                // theme value being used, and with no theme value the style colour
                                // is kept.
                                JObject hlColor = GetPrs.GetStyleProperties(ref doc, "Hyperlink", new List<string> { "color_val" }, true);
                                values["hlink_color_val"] = hlColor["color_val"];
                                if (hlColor["color_val"] == null || !hlColor["color_val"].ToString().Contains("7030A0"))
                                {
                                    hlColor = GetPrs.GetThemeProperties(ref doc, new List<string> { "clrScheme_hlink_srgbClr_val" });
                                    if (hlColor["clrScheme_hlink_srgbClr_val"] != null)
                                    {
                                        values["hlink_color_val"] = hlColor["clrScheme_hlink_srgbClr_val"].ToString();
                                    }
                                }
                                // FollowedHyperlink is handled the same way, with FF0000 as the
                                // accepted style colour and the theme's folHlink colour as the
                                // fallback.
                                JObject folHlColor = GetPrs.GetStyleProperties(ref doc, "FollowedHyperlink", new List<string> { "color_val" }, true);
                                values["folHlin_color_val"] = folHlColor["color_val"];
                                if (folHlColor["color_val"] == null || !folHlColor["color_val"].ToString().Contains("FF0000"))
                                {
                                    folHlColor = GetPrs.GetThemeProperties(ref doc, new List<string> { "clrScheme_folHlink_srgbClr_val" });
                                    if (folHlColor["clrScheme_folHlink_srgbClr_val"] != null)
                                    {
                                        values["folHlin_color_val"] = folHlColor["clrScheme_folHlink_srgbClr_val"].ToString();
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL)
                             );
                        sp333.Description = "“WPS文字.docx”中，超链接格式应修改为访问前为“标准紫色”，访问后为“标准红色”";
                        sp333.Solution = "";
                        sp333.TotalScore = 1;
                        // Unlike the other points, this one uses a mode built around at least one
                        // true property, applied to the two keys above.
                        sp333.MarkingMode = ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp333.WrongInfoTemplate = "当前超链接格式设置错误";
                        JObject pp333 = sp333.getResult();
                        data.Add(pp333);
                        totalScore += sp333.getUserScore();
                        foreach (string info in sp333.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.3异常!(" + ex.Message + ")");
                    }

#endregion
                    #region 评分点3.4.1 是否插入“个人准考证.docx”的ole对象--以图标形式进行显示在文档最后
                    try
                    {
                        ScorePoint sp341 = new ScorePoint("3.4.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Finds the paragraph containing the print label, passing -1 as the
                            // occurrence argument. With no match the method returns and values
                            // stays empty.
                            Paragraph paragraph = Common.GetParagraph(ref doc, "准考证打印", -1, Common.MatchMode.Text);
                            if (paragraph is null) return;
                            // If that paragraph holds no OLEObject, the following paragraph is
                            // used instead. The object may therefore sit beside the label or just
                            // after it.
                            if (!new Word.Utils.MyOpenXmlElement(paragraph).HasElement("OLEObject"))
                            {
                                paragraph = paragraph.NextSibling<Paragraph>();
                            }
                            string imageId = "";
                            string embedId = "";
                            // The icon display is accepted only if an ImageData descendant exists.
                            // imageId takes the relationship id of the last one, and the
                            // null-conditional chain leaves it null when that id is absent.
                            if (new Word.Utils.MyOpenXmlElement(paragraph).Element("OLEObject", 1).Value("DrawAspect") == "Icon" && paragraph.Descendants<V.ImageData>().Any())
                                imageId = paragraph.Descendants<V.ImageData>().LastOrDefault().RelationshipId?.Value?.ToString();
                            // For an embedded object, success requires imageId to resolve to an
                            // ImagePart. For a linked object, the reference relationship's URI
                            // must contain the personal-ticket file name. Any other Type leaves
                            // values empty.
                            if (new Word.Utils.MyOpenXmlElement(paragraph).Element("OLEObject", 1).Value("Type") == "Embed")
                            {
                                embedId = new Word.Utils.MyOpenXmlElement(paragraph).Element("OLEObject", 1).Value("id");
                                if (imageId != "" && imageId != null && doc.MainDocumentPart.GetPartById(imageId) as DocumentFormat.OpenXml.Packaging.ImagePart != null)
                                    values["OleObject"] = true;
                            }
                            else if (new Word.Utils.MyOpenXmlElement(paragraph).Element("OLEObject", 1).Value("Type") == "Link")
                            {
                                embedId = new Word.Utils.MyOpenXmlElement(paragraph).Element("OLEObject", 1).Value("id");
                                if (embedId != "" && embedId != null && doc.MainDocumentPart.GetReferenceRelationship(embedId).Uri.ToString().Contains("个人准考证.docx"))
                                    values["OleObject"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp341.Description = "“WPS文字.docx”中，在文档的最后应存在以图标形式显示的“个人准考证.docx”";
                        sp341.Solution = "";
                        sp341.TotalScore = 1;
                        sp341.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp341.WrongInfoTemplate = "当前文档最后，未正确以图标形式嵌入“个人准考证.docx”";
                        JObject pp341 = sp341.getResult();
                        data.Add(pp341);
                        totalScore += sp341.getUserScore();
                        foreach (string info in sp341.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4.1异常!(" + ex.Message + ")");
                    }

#endregion
                    Common.Close(ref answer_doc2);
                }
                Common.Close(ref user_doc2);
            }
#endregion
            // The data, OpenDocErrors and WrongInfo entries are added only when they are
            // non-empty, while Count, Score and Style are always present. With every file open and
            // no exceptions, Count is 31 (21 + 1 + 9 points), and the TotalScore weights add up to
            // 19 + 3 + 8 = 30.
            if (data.HasValues)
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count is data.Count, so it counts only the points that finished without an
            // exception, not the points that were attempted.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;

        }
    }
}
