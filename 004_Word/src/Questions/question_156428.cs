/*
 * Grades a Word exercise by comparing a submitted document with a reference answer document over a
 * fixed series of score points, and returns a JSON summary. Check opens each pair by a fixed file
 * name. It builds every ScorePoint from a CheckPrs comparison, which is often fed by an inline
 * delegate that pulls values out of a document. It then moves each point's result, user score and
 * wrong-info messages into fields the class shares. Every point runs in its own try/catch, so a
 * point that throws adds only a message and the points after it still run. After the first pair is
 * closed, the mail-merge output pair is scored the same way, and the collected arrays and the
 * score sum become the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Word.Questions
{
    /// <summary>
    /// Holds the state for one grading run. Check only appends to totalScore and to the JSON
    /// containers declared at the end of the class, and nothing resets them, so every total
    /// reflects all that was added since construction.
    /// </summary>
    class question_156428
    {
        /// <summary>
        /// Sum of getUserScore() over every point that finished without throwing. The setTotalScore
        /// values below add up to 30.0 across 31 points, so 30.0 is the ceiling if each user score
        /// stays within its point's total.
        /// </summary>
        private double totalScore = 0;

        #region 文件路径
        // 用户文件
        private const string user_file = "Word.docx";

        // 源文件
        private const string source_file = "Word素材.docx";

        // 答案文件
        private const string answer_file = "Word.docx";

        // 用户文件
        private const string user_file2 = "家长会通知.docx";
        
        // 答案文件
        private const string answer_file2 = "家长会通知.docx";

        #endregion

        #region 源文件缓存
        // 用户文件
        private WordprocessingDocument user_doc;

        // 源文件
        private WordprocessingDocument source_doc;

        // 答案文件
        private WordprocessingDocument answer_doc;

        // 用户文件
        private WordprocessingDocument user_doc2;
        
        // 答案文件
        private WordprocessingDocument answer_doc2;
        #endregion

        /// <summary>
        /// Returns a constant string; no field or argument affects it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Each path argument is given to Common.Open together with one of the fixed file names
        /// above, so a path names the folder where that file is looked up. Open reports through its
        /// bool result and takes openDocErrors by ref. A file that fails to open skips its whole
        /// block of points, which then never reach data, Count or Score. The returned object is the
        /// instance's own result field.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 检查文档
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true) == true)
            {
                // The answer document is opened only after the user document succeeds, and it is
                // closed first at the end of this block. Every point in between reads both
                // documents through user_doc and answer_doc, passed by ref.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false) == true)
                {
                    // 评分点2.1
                    try
                    {
                        // Paper size is judged only by the pgSz_w and pgSz_h pair, compared under
                        // Mode.EQUAL. The -1 argument is passed through to CheckSectionProperties
                        // unchanged.
                        ScorePoint p21 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        p21.setDescription(@"“Word.docx”中，纸张大小应设置为A4");
                        p21.setSolution(@"");
                        p21.setTotalScore(0.5);
                        // This template has no placeholders, so every failure of 2.1 produces the
                        // same fixed sentence. Later templates use {key}, {userValue} or
                        // {refValue}, which are left for ScorePoint to fill.
                        p21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p21.setWrongInfoTemplet(@"当前未将纸张大小设置为A4");
                        data.Add(p21.getResult());
                        totalScore += p21.getUserScore();

                        // Messages are appended to the shared wrongInfo array in the order the
                        // points run, so the final WrongInfo list follows the same order.
                        foreach (var item in p21.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A point that throws adds only this message. It adds nothing to data or
                        // totalScore, which also lowers the final Count.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    // 评分点2.2
                    try
                    {
                        ScorePoint p22 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        p22.setDescription(@"“Word.docx”中，上边距应设置为2.5cm，下边距应设置为2cm");
                        p22.setSolution(@"");
                        p22.setTotalScore(0.5);
                        p22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The message names the margin key that failed and the user's value for
                        // it, with "cm" appended after the value.
                        p22.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                        data.Add(p22.getResult());
                        totalScore += p22.getUserScore();

                        foreach (var item in p22.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }

                    // 评分点2.3
                    try
                    {
                        ScorePoint p23 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        p23.setDescription(@"“Word.docx”中，左、右边距均应设置为2.5cm");
                        p23.setSolution(@"");
                        p23.setTotalScore(0.5);
                        p23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p23.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                        data.Add(p23.getResult());
                        totalScore += p23.getUserScore();

                        foreach (var item in p23.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }

                    // 评分点2.4
                    try
                    {
                        // Header and footer distances use the same pgMar group as 2.2 and 2.3, so
                        // these three points differ only in their key lists.
                        ScorePoint p24 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        p24.setDescription(@"“Word.docx”中，页眉、页脚均应距边界1cm");
                        p24.setSolution(@"");
                        p24.setTotalScore(0.5);
                        p24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p24.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                        data.Add(p24.getResult());
                        totalScore += p24.getUserScore();

                        foreach (var item in p24.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }

                    // 评分点3.1.1
                    try
                    {
                        // The delegate writes "type" only when the header has runs. It counts the
                        // runs that contain a PositionalTab and stores the string "true" for
                        // exactly two and "false" for any other count. For example, a run with a
                        // centre tab plus a run with a right tab gives 2, which yields "true",
                        // while one tab or three tabs give "false". With no header, or a header
                        // without runs, the key is absent, which is a different outcome from
                        // "false".
                        ScorePoint p311 = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { Header header = Common.GetHeader(ref doc); if (header != null && header.Descendants<Run>().Any()) { IEnumerable<Run> runs = (from r in header.Descendants<Run>() where r.Elements<PositionalTab>().Any() select r); values["type"] = runs.Count() == 2 ? "true" : "false"; } }, CheckPrs.Mode.EQUAL));
                        p311.setDescription(@"“Word.docx”中，应插入“空白（三栏）”型页眉");
                        p311.setSolution(@"");
                        p311.setTotalScore(1.0);
                        p311.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p311.setWrongInfoTemplet(@"当前未插入“空白（三栏）”型页眉");
                        data.Add(p311.getResult());
                        totalScore += p311.getUserScore();

                        foreach (var item in p311.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + ex.Message + ")");
                    }

                    // 评分点3.1.2
                    try
                    {
                        // Concatenates the text of header runs in document order until it reaches
                        // the first run that holds a PositionalTab, and keeps the last run it
                        // passed as r0. r1 is the first run whose first tab is centre-aligned.
                        // "text" is added only when the trimmed text equals the school name and r1
                        // comes after r0, so the name must sit left of the centre tab. r0 starts
                        // as a new, detached Run, so it is never null. If the very first run
                        // already has a tab, pTab stays empty and the name test fails. On failure
                        // the key is simply absent.
                        ScorePoint p312 = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { Header header = Common.GetHeader(ref doc); if (header != null && header.Descendants<Run>().Any()) { string pTab = ""; IEnumerable<Run> runs = header.Descendants<Run>(); Run r0 = new Run(); Run r1; foreach (Run r in runs) { if (r.Elements<PositionalTab>().Any()) { break; } r0 = r; pTab += r.InnerText.ToString(); } r1 = (from r in header.Descendants<Run>() where r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().First().Alignment.Value.ToString() == "Center" select r).FirstOrDefault(); if (pTab.Trim() == "北京市向阳路中学" && r0 != null && r1 != null && r1.IsAfter(r0)) { values.Add("text", true); } } }, CheckPrs.Mode.EQUAL));
                        p312.setDescription(@"“Word.docx”中，页眉左侧的内容控件中应为学校名称“北京市向阳路中学”");
                        p312.setSolution(@"");
                        p312.setTotalScore(0.8);
                        p312.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p312.setWrongInfoTemplet(@"当前未在页眉左侧控件添加内容“北京市向阳路中学”");
                        data.Add(p312.getResult());
                        totalScore += p312.getUserScore();

                        foreach (var item in p312.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + ex.Message + ")");
                    }

                    // 评分点3.1.3
                    try
                    {
                        // Finds the first centre-tab run and the first right-tab run. "text" is
                        // added only when the right-tab run's immediate previous sibling is the
                        // centre-tab run, so nothing lies between the two tabs. For example,
                        // [centre tab][right tab] passes, while [centre tab][text or
                        // control][right tab] fails because the previous sibling is then that
                        // middle element. Only the same parent element is searched, so a
                        // centre-tab run nested elsewhere never matches.
                        ScorePoint p313 = new ScorePoint("3.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { Header header = Common.GetHeader(ref doc); if (header != null && header.Descendants<Run>().Any()) { Run r1 = (from r in header.Descendants<Run>() where r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Center" select r).FirstOrDefault(); Run r2 = (from r in header.Descendants<Run>() where r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right" select r).FirstOrDefault(); if (r1 != null && r2 != null && r2.PreviousSibling().Equals(r1)) { values.Add("text", true); } } }, CheckPrs.Mode.EQUAL));
                        p313.setDescription(@"“Word.docx”中，页眉中间的内容控件应删除");
                        p313.setSolution(@"");
                        p313.setTotalScore(0.5);
                        p313.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p313.setWrongInfoTemplet(@"当前页眉中间的内容控件未被删除");
                        data.Add(p313.getResult());
                        totalScore += p313.getUserScore();

                        foreach (var item in p313.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.3异常!(" + ex.Message + ")");
                    }

                    // 评分点3.1.4
                    try
                    {
                        // Requires the first right-tab run to come before the first run that holds
                        // a Drawing, and that drawing to contain a picture element. Only then is
                        // the picture's image_hash added to values, through
                        // Common.GetHeaderPictureProperties with the header passed along. A
                        // picture placed before the right tab, or a header with no picture, leaves
                        // values empty. The point therefore turns on the identity of the picture's
                        // image rather than on its position details.
                        ScorePoint p314 = new ScorePoint("3.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { Header header = Common.GetHeader(ref doc); Run r1; Run r2; if (header != null && header.Descendants<Run>().Any()) { r1 = (from r in header.Descendants<Run>() where r.Elements<PositionalTab>().Any() && r.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right" select r).FirstOrDefault(); r2 = (from r in header.Descendants<Run>() where r.Elements<Drawing>().Any() select r).FirstOrDefault(); if (r1 != null && r2 != null && r1.IsBefore(r2) && r2.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Any()) { DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = r2.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault(); Common.GetHeaderPictureProperties(header, picture, new List<String>() { "image_hash" }, ref values); } } }, CheckPrs.Mode.EQUAL));
                        p314.setDescription(@"“Word.docx”中，页眉右侧的内容控件中应插入图片“WLogo.gif”");
                        p314.setSolution(@"");
                        p314.setTotalScore(0.8);
                        p314.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p314.setWrongInfoTemplet(@"当前页眉右侧的控件中未插入图片“WLogo.gif”");
                        data.Add(p314.getResult());
                        totalScore += p314.getUserScore();

                        foreach (var item in p314.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.4异常!(" + ex.Message + ")");
                    }

                    // 评分点3.1.5
                    try
                    {
                        // Takes the first header run with a Drawing and reads its extent_cx, which
                        // DrawingML stores in EMUs at 360000 per centimetre. A value of at most
                        // 2340000 (6.5 cm) is replaced by true. For example, 2160000 (6.0 cm)
                        // becomes true, while 2520000 (7.0 cm) stays as that raw number. int.Parse
                        // requires the stored value to be an integer string. The same run's
                        // picture also contributes image_hash, so the image must match as well as
                        // the width.
                        ScorePoint p315 = new ScorePoint("3.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { Header header = Common.GetHeader(ref doc); Run r1; if (header != null && header.Descendants<Run>().Any()) { r1 = (from r in header.Descendants<Run>() where r.Elements<Drawing>().Any() select r).FirstOrDefault(); if (r1 != null) { Common.GetDrawingProperties(r1.Elements<Drawing>().FirstOrDefault(), new List<String>() { "extent_cx" }, ref values); if (values["extent_cx"] != null && int.Parse(values["extent_cx"].ToString()) <= 2340000) { values["extent_cx"] = true; } if (r1.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Any()) { DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = r1.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault(); Common.GetHeaderPictureProperties(header, picture, new List<String>() { "image_hash" }, ref values); } } } }, CheckPrs.Mode.EQUAL));
                        p315.setDescription(@"“Word.docx”中，应裁剪图片左侧令其宽度小于6.5厘米（不能缩放）");
                        p315.setSolution(@"");
                        p315.setTotalScore(1.1);
                        p315.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p315.setWrongInfoTemplet(@"当前未裁剪图片，使其宽度小于6.5厘米");
                        data.Add(p315.getResult());
                        totalScore += p315.getUserScore();

                        foreach (var item in p315.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.5异常!(" + ex.Message + ")");
                    }

                    // 评分点3.2.1
                    try
                    {
                        // values is replaced outright by the header's bottom-border properties, so
                        // only those three keys reach the comparison. pBdr_bottom_val becomes true
                        // for any of the three thinThick…Gap styles, so the small, medium and
                        // large gap variants count alike. Colour and size stay as raw values. In
                        // OOXML the border sz unit is an eighth of a point, so 2.25 pt is stored
                        // as 18.
                        ScorePoint p321 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { values = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<String>() { "pBdr_bottom_val", "pBdr_bottom_color", "pBdr_bottom_sz" }); if (values["pBdr_bottom_val"] != null) { string type = values["pBdr_bottom_val"].ToString(); if (type == "thinThickSmallGap" || type == "thinThickMediumGap" || type == "thinThickLargeGap") { values["pBdr_bottom_val"] = true; } } }, CheckPrs.Mode.EQUAL));
                        p321.setDescription(@"“Word.docx”中，页眉下方的分隔线应设置为标准红色、2.25磅、与样例一致的上宽下细的双线型");
                        p321.setSolution(@"");
                        p321.setTotalScore(1.5);
                        // 0.5 per step times the three border keys equals the 1.5 total set above.
                        p321.setSingleStepScore(0.5);
                        p321.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Passing a JObject keyed by the same property names as the delegate's
                        // output, rather than a single string, gives each failing border aspect
                        // its own message.
                        JObject q321 = new JObject();
                        q321.Add("pBdr_bottom_val", "当前页眉下方未设置一种上宽下细的双线型");
                        q321.Add("pBdr_bottom_color", "当前页眉下方的分隔线颜色未设置为标准红色");
                        q321.Add("pBdr_bottom_sz", "当前页眉下方分隔线宽度未设置为“2.25”磅");

                        p321.setWrongInfoTemplet(q321);
                        data.Add(p321.getResult());
                        totalScore += p321.getUserScore();

                        foreach (var item in p321.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + ex.Message + ")");
                    }

                    // 评分点3.3.1
                    try
                    {
                        // Looks only at the first table in the footer. "tr" records its row count.
                        // Every SdtProperties in the table is then scanned for an alias equal to
                        // either placeholder name, and the first hit adds deleted=false and stops
                        // the scan. The last statement turns presence into a boolean: with no hit,
                        // values["deleted"] is null and becomes true; with a hit, the stored false
                        // token is not null, so the result is false. Without a footer table,
                        // neither key is written.
                        ScorePoint p331 = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { Footer footer = Common.GetFooter(ref doc); Table table = footer?.Descendants<Table>().FirstOrDefault(); if (table != null) { values.Add("tr", table.Elements<TableRow>().Count()); foreach (var prs in table.Descendants<SdtProperties>()) { if (prs.Elements<SdtAlias>().Any()) { SdtAlias alias = prs.Elements<SdtAlias>().First(); if (alias.Val.ToString() == "标题" || alias.Val.ToString() == "作者") { values.Add("deleted", false); break; } } } values["deleted"] = values["deleted"] == null; } }, CheckPrs.Mode.EQUAL));
                        p331.setDescription(@"“Word.docx”中，应插入“离子（深色）”页脚，并删除原有控件及内容");
                        p331.setSolution(@"");
                        p331.setTotalScore(1.0);
                        p331.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p331.setWrongInfoTemplet(@"当前未插入“离子（深色）”页脚，或者未删除原有控件");
                        data.Add(p331.getResult());
                        totalScore += p331.getUserScore();

                        foreach (var item in p331.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.1异常!(" + ex.Message + ")");
                    }

                    // 评分点3.3.2
                    try
                    {
                        // "table" holds the row count of the first footer table. If the first
                        // child of the first row has a runtime type name containing "SdtCell", its
                        // first SdtAlias value goes under "left"; First() throws when that cell
                        // has no alias, and the catch then records the point. If a second child
                        // exists and is a TableCell, "right" is true only when its InnerText
                        // contains both "DOCPROPERTY" and "邮编", which depends on field instruction
                        // text being part of InnerText. For example, a row of [SdtCell with alias
                        // X][cell with that DOCPROPERTY field] yields left=X and right=true.
                        ScorePoint p332 = new ScorePoint("3.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { Footer footer = Common.GetFooter(ref doc); Table table = footer?.Descendants<Table>().FirstOrDefault(); if (table != null) { values.Add("table", table.Elements<TableRow>().Count()); if (table.Elements<TableRow>().Any()) { TableRow first = table.Elements<TableRow>().First(); if (first.ChildElements.Count() > 0) { OpenXmlElement el1 = first.FirstChild; if (el1.GetType().ToString().Contains("SdtCell")) { SdtAlias alias = (el1 as SdtCell).Descendants<SdtAlias>().First(); values.Add("left", alias.Val.ToString()); } } if (first.ChildElements.Count() > 1) { OpenXmlElement el2 = first.ElementAt(1); if (el2.GetType().ToString().Contains("TableCell")) { TableCell cell = el2 as TableCell; values.Add("right", cell.InnerText.Contains("DOCPROPERTY") && cell.InnerText.Contains("邮编")); } } } } }, CheckPrs.Mode.EQUAL));
                        p332.setDescription(@"“Word.docx”中，在页脚左右两侧分别插入已事先定好的文档属性“单位地址”和“邮编”");
                        p332.setSolution(@"");
                        p332.setTotalScore(1.0);
                        p332.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p332.setWrongInfoTemplet(@"当前未在页脚左侧插入文档属性“单位地址”，或者未在页脚右侧插入文档属性“邮编”");
                        data.Add(p332.getResult());
                        totalScore += p332.getUserScore();

                        foreach (var item in p332.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.2异常!(" + ex.Message + ")");
                    }

                    // 评分点4.1
                    try
                    {
                        // Compares the report card table's width (table 1) as both the number and
                        // its unit type, so the same number stored with a different tblW_type does
                        // not match. The trailing true is passed through to CheckTableProperties
                        // unchanged.
                        ScorePoint p41 = new ScorePoint("4.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<String>() { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        p41.setDescription(@"“Word.docx”中，包含绿色文本的成绩报告单表格应根据窗口大小自动调整表格宽度");
                        p41.setSolution(@"");
                        p41.setTotalScore(0.8);
                        p41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p41.setWrongInfoTemplet(@"当前成绩单表格的宽度未设置为根据窗口大小自动调整");
                        data.Add(p41.getResult());
                        totalScore += p41.getUserScore();

                        foreach (var item in p41.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    // 评分点4.2
                    try
                    {
                        // Collects tcW_w from table 1, rows 2–4 and columns 2–6, a 3×5 block of 15
                        // cells. Only when all 15 widths exist are neighbours compared in reading
                        // order: the first "0%" or the first change sets width=false and stops the
                        // loop. The last statement maps "nothing written" to true and "false
                        // written" to false. For example, fifteen "15%" values give true, while
                        // one "16%" among them gives false. Fewer than 15 widths, such as from a
                        // merged cell, leave no key. A "0%" in slot 15 still fails, because it
                        // must equal slot 14.
                        ScorePoint p42 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { List<string> ws = new List<string>(); for (int r = 2; r <= 4; r++) { for (int c = 2; c <= 6; c++) { JObject jo = GetPrs.GetTableCellProperties(ref doc, 1, r, c, new List<String>() { "tcW_w" }); if (jo["tcW_w"] != null) { ws.Add(jo["tcW_w"].ToString()); } } } if (ws.Count() == 15) { for (int i = 0; i < 14; i++) { if (ws[i] == "0%" || ws[i] != ws[i + 1]) { values["width"] = false; break; } } values["width"] = values["width"] == null; } }, CheckPrs.Mode.EQUAL));
                        p42.setDescription(@"“Word.docx”中，语文、数学、英语、物理、化学所在列的列宽应设置为相等");
                        p42.setSolution(@"");
                        p42.setTotalScore(0.8);
                        p42.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p42.setWrongInfoTemplet(@"当前成绩单表格的5科成绩所在列的列宽未设置为等宽");
                        data.Add(p42.getResult());
                        totalScore += p42.getUserScore();

                        foreach (var item in p42.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    // 评分点5.1
                    try
                    {
                        // Table 2 is the same table that points 5.2–5.5 inspect; here only its row
                        // and column counts are compared.
                        ScorePoint p51 = new ScorePoint("5.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 2, new List<String>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        p51.setDescription(@"“Word.docx”中，通知最后的蓝色文本应转换为一个6行6列的表格");
                        p51.setSolution(@"");
                        p51.setTotalScore(1.0);
                        p51.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p51.setWrongInfoTemplet(@"当前未将通知最后的蓝色文本转换为一个6行6列的表格");
                        data.Add(p51.getResult());
                        totalScore += p51.getUserScore();

                        foreach (var item in p51.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    // 评分点5.2
                    try
                    {
                        // Reads run_text from cell (1,1) of table 2, with the trailing 1 passed as
                        // the paragraph argument, and compares it with the answer. The title
                        // therefore has to land in that exact cell.
                        ScorePoint p52 = new ScorePoint("5.2", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 2, 1, 1, new List<string>() { "run_text" }, 1, CheckPrs.Mode.EQUAL));
                        p52.setDescription(@"“Word.docx”中，标题“家长会通知回执”应位于表格的第一行");
                        p52.setSolution(@"");
                        p52.setTotalScore(0.5);
                        p52.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p52.setWrongInfoTemplet(@"当前文本“家长会通知回执”未位于表格的第一行");
                        data.Add(p52.getResult());
                        totalScore += p52.getUserScore();

                        foreach (var item in p52.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }

                    // 评分点5.3
                    try
                    {
                        // "line" can be set in two ways. The first is a drawing found by that name
                        // whose preset geometry is Line and whose dash value contains "ash" or
                        // "ot"; this accepts values such as "dash" or "sysDot" and rejects
                        // "solid". If that mark is set and the title paragraph comes after the
                        // drawing, line is set to true. Otherwise, a top border on cell (1,1) of
                        // table 2 is tested with the same substrings. With no top border at all,
                        // line becomes false. Separately, cells (2,1) and (6,1) add "2行1列" or
                        // "6行1列": true whenever any of their four border values come back.
                        ScorePoint p53 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { Drawing drawing = Common.GetDrawing(ref doc, "直接连接符", 1); TableCell cell = Common.GetTableCell(ref doc, 2, 1, 1); Paragraph paragraph; if (drawing != null) { var anchor = drawing.Anchor; var geo = anchor?.Descendants<DocumentFormat.OpenXml.Drawing.PresetGeometry>().FirstOrDefault(); var dash = anchor?.Descendants<DocumentFormat.OpenXml.Drawing.PresetDash>().FirstOrDefault(); if (geo != null && dash != null) { if (geo.Preset.Value.ToString() == "Line") { var type = dash.Val; if (type.ToString().Contains("ash") || type.ToString().Contains("ot")) { values["line"] = true; } } } } paragraph = Common.GetParagraph(ref doc, "家长会通知回执"); if (values["line"] != null && paragraph.IsAfter(drawing)) { values["line"] = true; } else if (cell != null && cell.Descendants<TopBorder>().Any()) { string type = cell.Descendants<TopBorder>().FirstOrDefault().Val.ToString(); if (type != null && type.Contains("ash") || type.Contains("ot")) { values["line"] = true; } } else { values["line"] = false; } if (GetPrs.GetTableCellProperties(ref doc, 2, 2, 1, new List<string>() { "tcBorders_top_val", "tcBorders_right_val", "tcBorders_bottom_val", "tcBorders_left_val" }).Count > 0) { values.Add("2行1列", true); } if (GetPrs.GetTableCellProperties(ref doc, 2, 6, 1, new List<string>() { "tcBorders_top_val", "tcBorders_right_val", "tcBorders_bottom_val", "tcBorders_left_val" }).Count > 0) { values.Add("6行1列", true); } }, CheckPrs.Mode.EQUAL));
                        p53.setDescription(@"“Word.docx”中，应参考样例设置边框（含标题上方的分隔线）");
                        p53.setSolution(@"");
                        p53.setTotalScore(0.6);
                        p53.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p53.setWrongInfoTemplet(@"当前“家长会通知回执”的边框未设置正确");
                        data.Add(p53.getResult());
                        totalScore += p53.getUserScore();

                        foreach (var item in p53.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    // 评分点5.4
                    try
                    {
                        // values is replaced by gridSpan_val for cells R2C4, R4C2 and R6C2 of
                        // table 2, which is the span count of a merged cell. Then "1行" and "5行"
                        // store how many TableCell elements rows 1 and 5 (indexes 0 and 4)
                        // contain, so merging lowers the count; for example, six cells merged into
                        // one gives 1. ElementAt throws for a table with fewer than five rows, and
                        // the catch records that.
                        ScorePoint p54 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { values = GetPrs.GetTableCellsProperties(ref doc, 2, new List<String>() { "gridSpan_val" }, "R2C4", "R4C2", "R6C2"); Table table = Common.GetTable(ref doc, 2); TableRow row; if (table != null) { row = table.Elements<TableRow>().ElementAt(0); if (row != null) { values.Add("1行", row.Elements<TableCell>().Count()); } row = table.Elements<TableRow>().ElementAt(4); if (row != null) { values.Add("5行", row.Elements<TableCell>().Count()); } } }, CheckPrs.Mode.EQUAL));
                        p54.setDescription(@"“Word.docx”中，应参考样例图将需要合并的单元格进行合并");
                        p54.setSolution(@"");
                        p54.setTotalScore(0.6);
                        p54.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} receives the failing key, so the row keys "1行" and "5行" read as
                        // "第1行" and "第5行" in the message.
                        p54.setWrongInfoTemplet(@"当前表格第{key}的单元格合并未设置正确");
                        data.Add(p54.getResult());
                        totalScore += p54.getUserScore();

                        foreach (var item in p54.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }

                    // 评分点5.5
                    try
                    {
                        // Alignment is read only from the first paragraph of cell (1,1) of table
                        // 2, so the result rests on that single cell.
                        ScorePoint p55 = new ScorePoint("5.5", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 2, 1, 1, new List<String>() { "jc_val" }, 1, CheckPrs.Mode.EQUAL));
                        p55.setDescription(@"“Word.docx”中，应参考样例设置文本对齐方式");
                        p55.setSolution(@"");
                        p55.setTotalScore(0.6);
                        p55.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p55.setWrongInfoTemplet(@"当前表格的文本对齐方式未设置正确");
                        data.Add(p55.getResult());
                        totalScore += p55.getUserScore();

                        foreach (var item in p55.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }

                    // 评分点6.1
                    try
                    {
                        // Finds the first paragraph matched by the text "尊敬的" and compares all its
                        // field codes with the answer's matching paragraph. The merge field
                        // therefore has to be in that same paragraph.
                        ScorePoint p61 = new ScorePoint("6.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "尊敬的", 1, new List<String>() { "all_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p61.setDescription(@"“Word.docx”中，“尊敬的”和“学生家长”之间应存在学生姓名域，且数据源来自“学生成绩表.xlsx”");
                        p61.setSolution(@"");
                        p61.setTotalScore(1.0);
                        p61.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p61.setWrongInfoTemplet(@"当前未在“尊敬的”和“学生家长”之间插入合并域“姓名”");
                        data.Add(p61.getResult());
                        totalScore += p61.getUserScore();

                        foreach (var item in p61.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }

                    // 评分点6.2
                    try
                    {
                        // Stores the field codes of the first paragraph of table 1 cells (1,2) and
                        // (1,4) under the keys "1行2列" and "1行4列". These keys give {key} in the
                        // template its cell position.
                        ScorePoint p62 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { JObject jo = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 2, new List<String>() { "all_field_codes" }, 1); values.Add("1行2列", jo["all_field_codes"]); jo = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 4, new List<String>() { "all_field_codes" }, 1); values.Add("1行4列", jo["all_field_codes"]); }, CheckPrs.Mode.EQUAL));
                        p62.setDescription(@"“Word.docx”中，应在“期中考试成绩报告单”的相应单元格中分别插入学生姓名域、学号域");
                        p62.setSolution(@"");
                        p62.setTotalScore(1.5);
                        p62.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p62.setWrongInfoTemplet(@"当前表格“期中考试成绩报告单”的第{key}单元格未插入合并域“{refValue}”");
                        
                        // The result object is rewritten before it goes into data. Each wrong_info
                        // string loses "{MERGEFIELD" and "}", so a reference value such as
                        // "{MERGEFIELD 姓名}" shows as " 姓名" inside the quotation marks.
                        JObject result = p62.getResult();
                        // This local JArray hides the field of the same name for the rest of this
                        // try block, which is why the append below uses this.wrongInfo. In the
                        // catch block the local is out of scope, so wrongInfo there means the
                        // field again.
                        JArray wrongInfo = (JArray)result["wrong_info"];
                        if (wrongInfo != null)
                        {
                            for (int i = 0; i < wrongInfo.Count; i++)
                            {
                                wrongInfo[i] = wrongInfo[i].ToString().Replace("{MERGEFIELD", "").Replace("}", "");
                            }
                        }
                        result["wrong_info"] = wrongInfo;

                        data.Add(result);
                        totalScore += p62.getUserScore();

                        foreach (var item in p62.getWrongInfo())
                        {
                            // Reads the messages through a separate getWrongInfo() call rather
                            // than from the rewritten result above.
                            this.wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The local wrongInfo from the try block is not visible here, so this adds
                        // to the shared field.
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }

                    // 评分点6.3
                    try
                    {
                        // Reads table 1, row 3, columns 2–7, six cells in all, taking each first
                        // paragraph's field codes as a string. A missing value becomes "", so all
                        // six keys from "3行2列" to "3行7列" are always present. Whole codes are
                        // compared, so any number-format switch is part of what must match the
                        // answer.
                        ScorePoint p63 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { for (int c = 2; c <= 7; c++) { JObject jo = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 3, c, new List<String>() { "all_field_codes" }, 1); if (jo["all_field_codes"] != null) { jo["all_field_codes"] = jo["all_field_codes"].ToString(); } else { jo["all_field_codes"] = ""; } values.Add(string.Format("3行{0}列", c), jo["all_field_codes"]); } }, CheckPrs.Mode.EQUAL));
                        p63.setDescription(@"“Word.docx”中，应在“期中考试成绩报告单”的相应单元格中分别插入各科成绩、总分域，要求所有成绩保留两位小数");
                        p63.setSolution(@"");
                        p63.setTotalScore(2.5);
                        p63.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p63.setWrongInfoTemplet(@"当前表格“期中考试成绩报告单”的第{key}单元格未插入合并域“{refValue}”，或者未设置保留两位小数");
                        
                        JObject result = p63.getResult();
                        JArray wrongInfo = (JArray)result["wrong_info"];
                        if (wrongInfo != null)
                        {
                            for (int i = 0; i < wrongInfo.Count; i++)
                            {
                                // Worked trace: "{MERGEFIELD 语文 \#0.00}" loses "{MERGEFIELD" and
                                // "}" to become " 语文 \#0.00", then loses "\#0." to become " 语文
                                // 00", then loses every "0" to become " 语文 ". The last Replace
                                // removes every 0 anywhere in the message, not only those from the
                                // format.
                                wrongInfo[i] = wrongInfo[i].ToString().Replace("{MERGEFIELD", "").Replace("}", "").Replace("\\#0.", "").Replace("0", "");
                            }
                        }
                        result["wrong_info"] = wrongInfo;

                        data.Add(result);
                        totalScore += p63.getUserScore();

                        foreach (var item in p63.getWrongInfo())
                        {
                            this.wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    // 评分点6.4
                    try
                    {
                        // Compares the first-paragraph text over a block of table 1 cells
                        // described by the four numbers after the table index. The {key} of a
                        // failing cell then appears in the message.
                        ScorePoint p64 = new ScorePoint("6.4", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 4, 2, 4, 6, new List<String>() { "text" }, 1, CheckPrs.Mode.EQUAL));
                        p64.setDescription(@"“Word.docx”中，“期中考试成绩报告单”的班级各科平均分数据应来自“学生成绩表.xlsx”的最后一行");
                        p64.setSolution(@"");
                        p64.setTotalScore(1.5);
                        p64.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p64.setWrongInfoTemplet(@"当前“期中考试成绩报告单”的第{key}单元格的内容未设置正确");
                        data.Add(p64.getResult());
                        totalScore += p64.getUserScore();

                        foreach (var item in p64.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }

                    // 评分点7.1
                    try
                    {
                        // def is the document's default paragraph font size. For each title found
                        // by its text, the first RunProperties in the paragraph supplies its raw
                        // FontSize value, if it has one. The key becomes true when that size,
                        // converted by SharedStrings.GetFontSize, is at most def. It becomes false
                        // otherwise, including when no explicit size was found. So true marks a
                        // title no larger than the default, while an enlarged title and one
                        // without a run-level size both give false. A title that is not found
                        // leaves its key absent.
                        ScorePoint p71 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { double def = Common.DefaultParagraphFontSize(ref doc); var paras = new List<string>() { "家长会通知", "期中考试成绩报告单" }; foreach (var para in paras) { Paragraph p = Common.GetParagraph(ref doc, para); if (p != null) { var prs = p.Descendants<RunProperties>().FirstOrDefault(); if (prs != null) { if (prs.FontSize != null) { values[para] = prs.FontSize.Val.ToString(); } } if (values[para] != null && new SharedStrings().GetFontSize(values[para].ToString()) <= def) { values[para] = true; } else { values[para] = false; } } } }, CheckPrs.Mode.EQUAL));
                        p71.setDescription(@"“Word.docx”中，“家长会通知”和“期中考试成绩报告单”的字号应加大");
                        p71.setSolution(@"");
                        p71.setTotalScore(0.8);
                        p71.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p71.setWrongInfoTemplet(@"当前文本“{key}”的字号未加大");
                        data.Add(p71.getResult());
                        totalScore += p71.getUserScore();

                        foreach (var item in p71.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常" + ex.Message);
                    }

                    // 评分点7.2
                    try
                    {
                        // For each title, color_val is read from its first matching paragraph. The
                        // key is false only when a colour exists and differs from "FF0000". A
                        // missing colour and "FF0000" both give true, and any other colour, such
                        // as "0070C0", gives false.
                        ScorePoint p72 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref WordprocessingDocument doc, ref JObject values) { var paras = new List<string>() { "家长会通知", "期中考试成绩报告单" }; foreach (var para in paras) { var prs = GetPrs.GetParagraphStyleProperties(ref doc, para, 1, new List<String>() { "color_val" }); if (prs["color_val"] != null && prs["color_val"].ToString() != "FF0000") { values[para] = false; } else { values[para] = true; } } }, CheckPrs.Mode.EQUAL));
                        p72.setDescription(@"“Word.docx”中，应修改“家长会通知”和“期中考试成绩报告单”的颜色");
                        p72.setSolution(@"");
                        p72.setTotalScore(0.8);
                        p72.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p72.setWrongInfoTemplet(@"当前文本“家长会通知”的颜色未修改");
                        data.Add(p72.getResult());
                        totalScore += p72.getUserScore();

                        foreach (var item in p72.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }

                    // 评分点7.3
                    try
                    {
                        // Both titles are looked up by text, using the first match each (the 1 in
                        // the JObject), and compared only on jc_val. {key} in the message then
                        // names the title that failed.
                        ScorePoint p73 = new ScorePoint("7.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, new JObject() { { "家长会通知", 1 }, { "期中考试成绩报告单", 1 } }, new List<String>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        p73.setDescription(@"“Word.docx”中，标题应居中");
                        p73.setSolution(@"");
                        p73.setTotalScore(0.8);
                        p73.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p73.setWrongInfoTemplet(@"当前文本“{key}”未设置居中");
                        data.Add(p73.getResult());
                        totalScore += p73.getUserScore();

                        foreach (var item in p73.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }

                    // 评分点7.4
                    try
                    {
                        // Paragraphs are located by a leading text fragment, using the first
                        // occurrence of each.
                        var paras = new Dictionary<string, int>() { { "时光荏苒", 1 }, { "为了您的孩子在学校", 1 }, { "参会回执请于", 1 } };
                        // Adds true when either first-line indent attribute is non-empty. The ?.
                        // chain yields null when an attribute is absent, and a null int? compared
                        // with > 0 is false in C#, so missing attributes add nothing. The size of
                        // the indent is not checked: any non-empty value passes.
                        ScorePoint p74 = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values) { foreach (var para in paras) { var prs = GetPrs.GetParagraphStyleProperties(ref doc, para.Key, para.Value, new List<String>() { "ind_firstLine", "ind_firstLineChars" }); if (prs["ind_firstLine"]?.ToString().Length > 0 || prs["ind_firstLineChars"]?.ToString().Length > 0) { values.Add(para.Key, true); } } }, CheckPrs.Mode.EQUAL));
                        p74.setDescription(@"“Word.docx”中，黑色文本内容首行缩进两字符");
                        p74.setSolution(@"");
                        p74.setTotalScore(1.0);
                        p74.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p74.setWrongInfoTemplet(@"当前段落“{key}...”未设置首行缩进");
                        data.Add(p74.getResult());
                        totalScore += p74.getUserScore();

                        foreach (var item in p74.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }

                    // 评分点7.5
                    try
                    {
                        var paras = new Dictionary<string, int>() { { "向阳路中学", 1 }, { "2014年04月24日", 1 } };
                        // For the signature and date lines, a key becomes true in any of three
                        // ways: alignment other than "both" or "left" (for example "right" or
                        // "center"), ind_firstLineChars of at least 20, or ind_firstLine of at
                        // least 7.4, in whatever units GetParagraphStyleProperties returns. Only
                        // the first way uses Add; the others use the indexer, so meeting two of
                        // them does not hit a duplicate key. If none applies, the key is absent.
                        // double.Parse needs numeric strings.
                        ScorePoint p75 = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values) { foreach (var para in paras) { var prs = GetPrs.GetParagraphStyleProperties(ref doc, para.Key, para.Value, new List<String>() { "jc_val", "ind_firstLine", "ind_firstLineChars" }); if (prs["jc_val"] != null) { string cate = prs["jc_val"].ToString(); if (cate != "both" && cate != "left") { values.Add(para.Key, true); } } if (prs["ind_firstLineChars"] != null && double.Parse(prs["ind_firstLineChars"].ToString()) >= 20) { values[para.Key] = true; } if (prs["ind_firstLine"] != null && double.Parse(prs["ind_firstLine"].ToString()) >= 7.4) { values[para.Key] = true; } } }, CheckPrs.Mode.EQUAL));
                        p75.setDescription(@"“Word.docx”中，黑色文本内容的最后两行应适当设置对齐方式");
                        p75.setSolution(@"");
                        p75.setTotalScore(1.0);
                        p75.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p75.setWrongInfoTemplet(@"当前文本“{key}”的位置未适当设置");
                        data.Add(p75.getResult());
                        totalScore += p75.getUserScore();

                        foreach (var item in p75.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + ex.Message + ")");
                    }

                    // 评分点7.6
                    try
                    {
                        // Compares the Pages value stored in the document's extended properties
                        // with the answer's. That is the count saved with the file; no layout is
                        // computed here.
                        ScorePoint p76 = new ScorePoint("7.6", CheckPrs.CheckExtendedProperties(ref user_doc, ref answer_doc, new List<String>() { "Pages" }, CheckPrs.Mode.EQUAL));
                        p76.setDescription(@"“Word.docx”中，所有的内容应一页显示");
                        p76.setSolution(@"");
                        p76.setTotalScore(0.5);
                        p76.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p76.setWrongInfoTemplet(@"当前整个通知占用了{userValue}页");
                        data.Add(p76.getResult());
                        totalScore += p76.getUserScore();

                        foreach (var item in p76.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + ex.Message + ")");
                    }
                    // 关闭文档
                    Common.Close(ref answer_doc);
                }
                // 关闭文档
                Common.Close(ref user_doc);
            }

            // 检查文档

            if (Common.Open(user_file_path, user_file2, ref user_doc2, ref openDocErrors, false) == true)
            {
                // The second pair is opened whether or not the first pair opened, using the same
                // two folder paths and the mail-merge output file name. Its points add to the same
                // data, wrongInfo and totalScore.
                if (Common.Open(answer_file_path, answer_file2, ref answer_doc2, ref openDocErrors, false) == true)
                {
                    // 评分点8.1
                    try
                    {
                        // Fifteen student names, each looked up at its first occurrence. The
                        // dictionary order sets the order in which keys are added.
                        var paras = new Dictionary<string, int>() { { "宋子丹", 1 }, { "郑菁华", 1 }, { "张雄杰", 1 }, { "江晓勇", 1 }, { "齐小娟", 1 }, { "宋子文", 1 }, { "马小军", 1 }, { "郑秀丽", 1 }, { "刘小红", 1 }, { "陈家洛", 1 }, { "方天宇", 1 }, { "郎润", 1 }, { "习志敏", 1 }, { "张馥郁", 1 }, { "李北冥", 1 } };
                        // Adds true for each name that has a matching paragraph. Names that are
                        // not found stay absent, and {key} in the template names each of them.
                        ScorePoint p81 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, delegate (ref WordprocessingDocument doc, ref JObject values) { foreach (var para in paras) { if (Common.GetParagraph(ref doc, para.Key, para.Value) != null) { values.Add(para.Key, true); } } }, CheckPrs.Mode.EQUAL));
                        p81.setDescription(@"“家长会通知.docx”中，应存在学号为C121401～C121405、C121416～C121420、C121440～C121444的15位同学的家长会通知");
                        p81.setSolution(@"");
                        p81.setTotalScore(3.0);
                        p81.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p81.setWrongInfoTemplet(@"当前未为“{key}”同学的家长生成家长会通知");
                        data.Add(p81.getResult());
                        totalScore += p81.getUserScore();

                        foreach (var item in p81.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }

                    // 评分点8.2
                    try
                    {
                        // The same Pages comparison as 7.6, applied to the merged document, where
                        // the description expects one notice per page.
                        ScorePoint p82 = new ScorePoint("8.2", CheckPrs.CheckExtendedProperties(ref user_doc2, ref answer_doc2, new List<String>() { "Pages" }, CheckPrs.Mode.EQUAL));
                        p82.setDescription(@"“家长会通知.docx”中，应存在15页独立的通知，有空白页应删除");
                        p82.setSolution(@"");
                        p82.setTotalScore(1.0);
                        p82.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p82.setWrongInfoTemplet(@"当前通知页面共{userValue}页");
                        data.Add(p82.getResult());
                        totalScore += p82.getUserScore();

                        foreach (var item in p82.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    // 关闭文档
                    Common.Close(ref answer_doc2);
                }
                // 关闭文档
                Common.Close(ref user_doc2);
            }

            // 汇总
            if (data.Any())
                result.Add("data", data);
            // Like data just above, OpenDocErrors and WrongInfo appear in the result only when
            // they are non-empty, so a reader must treat a missing key as an empty list. Count,
            // Score and Style are always written.
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count is the number of point results that reached data, at most 31. Points that
            // threw, or whose documents did not open, are not counted.
            result.Add("Count", data.Count);
            // Score is written as the raw double sum, with no rounding applied here.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }

        /// <summary>
        /// The top-level JSON returned by Check. Its keys are added with JObject.Add, which rejects
        /// a name that already exists, so one instance serves a single Check call.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// One result object per completed score point, in the order the points run; for 6.2 and
        /// 6.3 it holds the rewritten copy.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so open failures from both document pairs
        /// collect here.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// A flat list of messages from every point, plus one entry for each point that threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
    }
}
