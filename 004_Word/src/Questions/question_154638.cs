/*
 * Grades one WPS.docx exercise by opening the candidate's document and the answer document, then
 * running a fixed sequence of scoring points, from blank cleanup and page setup through title text
 * effects, styles, fields, endnotes, tab stops, header and footer, watermark and the exported PDF.
 * Each point wraps a CheckPrs comparison in a ScorePoint and gives it a description, a weight, a
 * marking mode and a feedback template. It then appends the point's result to data, adds its user
 * score to totalScore and copies its wrong-info lines. The instance fields collect results across
 * one Check call and are never reset, so one instance serves one call. Both documents are closed
 * before the JSON summary is assembled.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Linq;
using Word.Utils;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Validation;
using Spire.Pdf.Security;
using Spire.Pdf;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using Path = System.IO.Path;
using Office2010 = DocumentFormat.OpenXml.Office2010;

namespace Word.Questions
{
    /// <summary>
    /// Holds the state of one grading run: the result containers, the running score and the
    /// document handles that every scoring point reads.
    /// </summary>
    class question_154638
    {
        /// <summary>
        /// The JSON object that Check returns. It is filled only at the very end with JObject.Add,
        /// which throws on a key that is already present, so a second Check on the same instance
        /// would fail there.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Holds one entry per scoring point whose block finished without throwing. Its count
        /// becomes Count in the result, so a point that throws leaves no trace here.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open so that failures to open a document are collected here. It
        /// is copied to the result as OpenDocErrors only when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the feedback lines of every point, plus one line carrying the point id for any
        /// point whose block threw. Reported as WrongInfo only when non-empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. The weights set per point
        /// (0.5, 0.4, 0.3 or 1.0) cap what each can add; with every point correct the sum equals
        /// the sum of those weights.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// File name given to Common.Open together with each folder path. All three constants hold
        /// the same name, so what tells the documents apart is the path each is paired with.
        /// </summary>
        private const string user_file = "WPS.docx";
        private const string source_file = "WPS.docx";
        private const string answer_file = "WPS.docx";

        /// <summary>
        /// Handles filled by Common.Open through ref. user_doc and answer_doc are passed by ref
        /// into every CheckPrs call and closed at the end of Check; they must not be used after
        /// that.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string without touching any file or document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every scoring point in a fixed order and returns the summary JSON. The user
        /// document is opened with an extra true argument, the answer document without it. If
        /// either open fails, no point runs, and the result holds only OpenDocErrors (when any),
        /// Count 0, Score 0 and Style. The PDF points join user_file_path and the PDF name by plain
        /// concatenation, so the path has to end with a separator.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            /*Check whether the files are successfully opened*/
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
            // The answer document is opened only once the user document is open. Every point
            // compares the two, so scoring begins only when both handles are valid.
            if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
            {

            #region 1
            #region 1.1
            //1.1 在（WPS.docx）中，应删除文中所有空格
            try
            {
                // CheckBlankCount compares the spaces in the two documents, and the JObject it
                // returns becomes the point's data. The {userValue} placeholder in the template
                // quotes the user's figure, so the message reports how many spaces remain.
                ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc));
                sp.setDescription("在WPS.docx中，应删除文中所有空格");
                sp.setSolution("");
                // Each point in this first group weighs 0.5. A maintainer changing the weights
                // changes the maximum of Score directly, since totalScore only ever adds
                // getUserScore.
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前空格数为“{userValue}”");

                // The same three steps close every point: record the result, add the earned score,
                // copy the feedback lines. They sit inside the try, so a point whose helper throws
                // adds nothing to data, Score or Count.
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                // A throwing helper becomes one text line with the point id and the exception
                // message, and scoring goes on with the next point. This point's line is worded
                // without the "!(…)" wrapper the other points use, so its text differs but the id
                // still tells which block failed.
                wrongInfo.Add("评分点1.1异常" + e.Message);
            }
            #endregion

            #region 1.2
            //1.2 在（WPS.docx）中，应删除文中所有空段落
            try
            {
                // Empty paragraphs are counted by CheckBlankLineCounts for both documents. The
                // trailing 2 is handed to the helper as is, and the template quotes the user's
                // remaining count through {userValue}.
                ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2));
                sp.setDescription("在WPS.docx中，应删除文中所有空段落");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前空段落数量为“{userValue}”");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
            }
            #endregion

            #region 1.3
            //1.3在（WPS.docx）中，应删除文中所有手动换行符
            try
            {
                // The string textWrapping picks the break type that CheckBreakCount counts. In
                // Open XML, a manual line break is stored as a break element of that type, so page
                // or column breaks are not part of this count.
                ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckBreakCount(ref user_doc, ref answer_doc, "textWrapping"));
                sp.setDescription("在WPS.docx中，应删除文中所有手动换行符");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前手动换行符数量为“{userValue}”");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
            }
            #endregion
            #endregion

            #region 2
            #region 2.1
            //2.1.1在（WPS.docx）中，纸张大小应设置为A4
            try
            {
                // CheckCustomProperties hands each document to the lambda, and the JObject the
                // lambda fills is the data that gets compared. The key is added only on success,
                // so a wrong or missing size leaves values empty and the fixed template is
                // reported.
                ScorePoint sp = new ScorePoint("2.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    // Only the two page-size keys are requested from the section properties, and
                    // the lambda acts only when both come back.
                    JObject pageSize = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { "pgSz_h", "pgSz_w" });
                    if (pageSize["pgSz_w"] != null && pageSize["pgSz_h"] != null)
                    {
                        // Convert.ChangeType returns an object, and "as double?" followed by "??
                        // default" turns anything that is not a boxed double into 0. Text that is
                        // not numeric makes ChangeType itself throw, which ends in the 2.1.1
                        // exception line rather than a score of 0.
                        double sizew = Convert.ChangeType(pageSize["pgSz_w"].ToString(), TypeCode.Double) as double? ?? default(double);
                        double sizeh = Convert.ChangeType(pageSize["pgSz_h"].ToString(), TypeCode.Double) as double? ?? default(double);
                        // Width has to lie in 29.5–30 and height in 20.5–21, in whatever unit
                        // GetPrs reports, so only the wide layout passes. For example, w=29.7 and
                        // h=21 adds size=true, while w=21 and h=29.7, the same paper upright, adds
                        // nothing.
                        if (sizew >= 29.5 && sizew <= 30 && sizeh >= 20.5 && sizeh <= 21)
                            values.Add("size", true);
                    }
                }));
                sp.setDescription("在WPS.docx中，纸张大小应设置为A4");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前纸张大小未设置为A4");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
            }
            #endregion

            #region 2.1.2
            //2.1.2 在（WPS.docx）中，纸张方向应设置为横向
            try
            {
                // This overload takes an extra empty string before the section index. Only
                // pgSz_orient is compared, and on a mismatch the template quotes the key and
                // always names portrait as the current value.
                ScorePoint sp = new ScorePoint("2.1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc,  "",-1, new List<string> { "pgSz_orient" }));
                sp.setDescription("WPS.docx中，纸张方向应设置为横向");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前{key}为“纵向”");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1.2异常!(" + e.Message + ")");
            }
            #endregion

            #region 2.1.3
            //2.1.3 在（WPS.docx）中，页码范围下的多页应设置为对称页边距
            try
            {
                // mirrorMargins_val is read through CheckSettings, that is from the document
                // settings and not from a section, which is where Word-processing files keep the
                // mirror-margins switch.
                ScorePoint sp = new ScorePoint("2.1.3", CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string> { "mirrorMargins_val" }));
                sp.setDescription("在WPS.docx中，页码范围下的多页应设置为对称页边距");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前未设置为对称页边距");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1.3异常!(" + e.Message + ")");
            }
            #endregion

            #region 2.2.1
            //2.2.1 在（WPS.docx）中，上下页边距应设置为20mm
            try
            {
                // Top and bottom margins are compared as a pair through the overload without the
                // extra string. The template quotes the key and the user's value and adds a cm
                // suffix, so the message shows the margin as GetPrs reports it.
                ScorePoint sp = new ScorePoint("2.2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom" }));
                sp.setDescription("在WPS.docx中，上下页边距应设置为20mm");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
            }
            #endregion

            #region 2.2.2
            //2.2.2 在（WPS.docx）中，内外侧页边距应设置为30mm
            try
            {
                // Left and right margins are compared here. With mirror margins switched on
                // (2.1.3), these two become the inner and outer margins named in the description.
                ScorePoint sp = new ScorePoint("2.2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_right", "pgMar_left" }));
                sp.setDescription("在WPS.docx中，内外侧页边距应设置为30mm");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                // Unlike 2.2.1 and 2.2.3, this point uses the SHOW_ALL_FALSE_PROPERTIES mode.
                // Changing the mode affects how the two margin keys are reported, not which keys
                // are compared or how much the point weighs.
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.2.2异常!(" + e.Message + ")");
            }
            #endregion

            #region 2.2.3
            //2.2.3 在（WPS.docx）中，装订线宽应设置为10mm
            try
            {
                // The gutter is a single key, so the choice of marking mode makes no difference to
                // what is reported here.
                ScorePoint sp = new ScorePoint("2.2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_gutter" }));
                sp.setDescription("在WPS.docx中，装订线宽应设置为10mm");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.2.3异常!(" + e.Message + ")");
            }
            #endregion

            #region 2.2.4
            //2.2.4 在（WPS.docx）中，页眉、页脚距边界应设置为10mm
            try
            {
                // Header and footer distances are read from the same page-margin element as the
                // margins, and both have to match the answer for the point to score.
                ScorePoint sp = new ScorePoint("2.2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_header", "pgMar_footer" }));
                sp.setDescription("在WPS.docx中，页眉、页脚距边界应设置为10mm");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.2.4异常!(" + e.Message + ")");
            }
            #endregion
            #endregion

            #region 3
            #region 3.1
            #region 3.1.1
            //3.1.1在（WPS.docx）中，标题“房屋租赁合同”字号为初号
            try
            {
                // Only this call passes Common.MatchMode.Text. The other title points rely on the
                // helper's default match mode, so in this point the title paragraph is located by
                // text, and in the others by that default.
                ScorePoint sp = new ScorePoint("3.1.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "房屋租赁合同", 1, new List<string> { "sz_val" }, Common.MatchMode.Text));
                sp.setDescription("在WPS.docx中，标题“房屋租赁合同”字号为初号");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                // This template is the fallback. The check just below replaces it only when a font
                // size is actually present in the user data.
                sp.setWrongInfoTemplet("当前字号未修改");

                var v = sp.getUserData();
                // The detailed template is used only when sz_val exists and is not 五号. When the
                // size is missing or still reads 五号, the message says the size was not changed.
                if (v["sz_val"] != null) if (v["sz_val"].ToString() != "五号") sp.setWrongInfoTemplet("当前字号设置错误，当前字号为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.1.2
            //3.1.2在（WPS.docx）中，标题“房屋租赁合同”字形为加粗
            try
            {
                ScorePoint sp = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    // Only the paragraph Common.GetParagraph returns for the title text is
                    // examined, and only the first RunProperties inside it in document order, so
                    // bold set on a later run of the title is not seen.
                    Paragraph p1 = Common.GetParagraph(ref doc, "房屋租赁合同", 1);
                    if (p1 != null)
                    {
                        var pr = p1.Descendants<RunProperties>().FirstOrDefault();
                        if (pr != null && pr.Bold != null)
                        {
                            // A Bold element without val counts as bold, because Val is null and
                            // only an explicit "0" turns the flag false. Without any Bold element
                            // nothing is added, the data stays empty and the fixed message is
                            // reported.
                            if (pr.Bold?.Val?.ToString() == "0") values.Add("bold", false);
                            else values.Add("bold", true);
                        }
                    }
                }));
                sp.setDescription("在WPS.docx中，标题“房屋租赁合同”字形为加粗");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                sp.setWrongInfoTemplet("当前字形未设置为加粗");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.2异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.1.3
            //3.1.3在（WPS.docx）中，标题“房屋租赁合同”字体为黑体
            try
            {
                // rFonts_eastAsia is the font used for Chinese characters, so a title whose Latin
                // font was changed but not its east Asian font still fails here.
                ScorePoint sp = new ScorePoint("3.1.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "房屋租赁合同", 1, new List<string> { "rFonts_eastAsia" }));
                sp.setDescription("在WPS.docx中，标题“房屋租赁合同”字体为黑体");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前字体未修改");

                // HasValues separates a missing property, reported as unchanged, from a present
                // but different font, which the replacement template quotes through {userValue}.
                // The replacement happens before getResult and getWrongInfo are read below.
                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前字体设置错误，当前字体为{userValue}");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.3异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.1.4
            //3.1.4在（WPS.docx）中，标题“房屋租赁合同”字符间距应设置为加宽5磅
            try
            {
                ScorePoint sp = new ScorePoint("3.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    // The character spacing is read as text and accepted only as exactly "5" or
                    // "5.1", so a value that reads "5.0" does not match. No key is added on a
                    // mismatch, so only a correct spacing puts data into values.
                    JObject spacing = GetPrs.GetParagraphStyleProperties(ref doc, "房屋租赁合同", 1, new List<string> { "spacing_val" });
                    if (spacing["spacing_val"] != null)
                    {
                        if (spacing["spacing_val"].ToString() == "5" || spacing["spacing_val"].ToString() == "5.1")
                            values.Add("spacing_val", true);
                    }
                }));
                sp.setDescription("在WPS.docx中，标题“房屋租赁合同”字符间距应设置为加宽5磅");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前字符间距未修改");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前字符间距未设置为加宽5磅");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.4异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.1.5
            //3.1.5在（WPS.docx）中，标题“房屋租赁合同”字符缩放应设置为150%
            try
            {
                // w_val holds the character scale percentage. The replacement template adds a %
                // sign after the quoted value, so a value of 100 would read as 100%.
                ScorePoint sp = new ScorePoint("3.1.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "房屋租赁合同", 1, new List<string> { "w_val" }));
                sp.setDescription("在WPS.docx中，标题“房屋租赁合同”字符缩放应设置为150%");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前字符缩放未修改");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前字符缩放为{userValue}%");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.5异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.1.6
            //3.1.6在（WPS.docx）中，标题“房屋租赁合同”对齐方式应设置为居中对齐
            try
            {
                // jc_val is the paragraph justification of the title. The wording of the message
                // depends only on whether any value was found, not on which alignment it was.
                ScorePoint sp = new ScorePoint("3.1.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "房屋租赁合同", 1, new List<string> { "jc_val" }));
                sp.setDescription("在WPS.docx中，标题“房屋租赁合同”对齐方式应设置为居中对齐");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前标题“房屋租赁合同”对齐方式未修改");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前标题“房屋租赁合同”未设置为居中对齐");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1.6异常!(" + e.Message + ")");
            }
            #endregion
            #endregion

            #region 3.2
            #region 3.2.1
            //3.2.1 在（WPS.docx）中，标题“房屋租赁合同”的文本填充设置为渐变填充
            try
            {
                ScorePoint sp = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    // Only paragraphs that are direct children of the body are searched, with
                    // Contains on their text, so a title placed inside a table is not found. Any
                    // longer paragraph containing the phrase also qualifies, and FirstOrDefault
                    // takes the earliest.
                    var paragraph = doc.MainDocumentPart?.Document?.Body?.Elements<Paragraph>().Where(p => p.InnerText.ToString().Contains("房屋租赁合同")).FirstOrDefault();
                    if (paragraph != null)
                    {
                        // Runs with no text are skipped, so the check looks at the first run that
                        // actually carries characters rather than an empty formatting run.
                        Run run = paragraph.Elements<Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
                        if (run != null)
                        {
                            // The gradient is detected by an Office 2010 GradientFillProperties
                            // element anywhere under that run. Its angle and stops are judged by
                            // the following points.
                            if (run.Descendants<Office2010.Word.GradientFillProperties>().Any())
                                values.Add("gradfill", true);
                        }
                    }
                }));
                sp.setDescription("在WPS.docx中，标题“房屋租赁合同”的文本填充设置为渐变填充");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前标题“房屋租赁合同”未设置渐变填充");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2.1异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.2.2
            //3.2.2 在（WPS.docx）中，标题“房屋租赁合同”的渐变样式应设置为“线性渐变”下的“向上”
            try
            {
                // textFill_gradFill_lin_ang is the angle of the linear gradient. Comparing it with
                // the answer is what tells the upward direction apart from the other linear
                // presets.
                ScorePoint sp = new ScorePoint("3.2.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "房屋租赁合同", 1, new List<string> { "textFill_gradFill_lin_ang" }));
                sp.setDescription("在WPS.docx中，标题“房屋租赁合同”的渐变样式应设置为“线性渐变”下的“向上”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前标题“房屋租赁合同”的渐变样式未修改");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前标题“房屋租赁合同”的渐变样式未设置为向上");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2.2异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.2.3
            //3.2.3 在（WPS.docx）的属性任务窗格中，应删除中间的两个停止点，只保留最前最后两个停止点
            try
            {
                ScorePoint sp = new ScorePoint("3.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    // The stop points take the last paragraph containing the title and its last
                    // non-empty run, whereas 3.2.1 took the first of each. If the title is split
                    // over runs with different fills, the two groups can inspect different runs.
                    var paragraph = doc.MainDocumentPart?.Document?.Body?.Elements<Paragraph>().Where(p => p.InnerText.ToString().Contains("房屋租赁合同")).LastOrDefault();
                    if (paragraph != null)
                    {
                        var run = paragraph.Elements<Run>().Where(r => r.InnerText.Length > 0).LastOrDefault();
                        if (run != null)
                        {
                            // Stops are gathered from every descendant of the run, so stops from
                            // more than one gradient under the same run would all be counted
                            // together.
                            var gslist = run.Descendants<Office2010.Word.GradientStop>();
                            // Exactly two stops are required; any other count adds count=false,
                            // which the message choice below turns into the wrong-number text.
                            if (gslist.Count() == 2)
                            {
                                // Positions are compared as text. In DrawingML, 0 and 100000 are
                                // the start and end of the gradient, so once the two middle stops
                                // are deleted the pair reads 0,100000 or, reversed, 100000,0; &&
                                // binds tighter than ||, so both orders add stop=true.
                                if (gslist.ElementAt(0).StopPosition?.Value.ToString() == "0" && gslist.ElementAt(1).StopPosition?.Value.ToString() == "100000" || gslist.ElementAt(0).StopPosition?.Value.ToString() == "100000" && gslist.ElementAt(1).StopPosition?.Value.ToString() == "0")
                                    values.Add("stop", true);
                                else values.Add("stop", false);
                            }
                            else values.Add("count", false);
                        }
                    }
                }));
                sp.setDescription("在WPS.docx的属性任务窗格中，应删除中间的两个停止点，只保留最前最后两个停止点");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前停止点未修改");

                JObject userData = sp.getUserData();
                // The unbraced if/else chooses among three messages. Empty data means the stops
                // were never changed, a count key means the number of stops is wrong, and
                // stop=False means the two stops are not at the ends. The else binds to the inner
                // if, which is what gives this three-way choice.
                if (userData.HasValues)
                    if (userData["count"] != null) sp.setWrongInfoTemplet("当前停止点数量错误");
                    else if (userData["stop"] != null && userData["stop"].ToString() == "False") sp.setWrongInfoTemplet("当前停止点未保留为最前最后两个点");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2.3异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.2.4
            //3.2.4 在（WPS.docx）的属性任务窗格中，第一个停止点色标颜色应设置为“黑色，文本1”
            try
            {
                ScorePoint sp = new ScorePoint("3.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    var paragraph = doc.MainDocumentPart?.Document?.Body?.Elements<Paragraph>().Where(p => p.InnerText.ToString().Contains("房屋租赁合同")).LastOrDefault();
                    if (paragraph != null)
                    {
                        var run = paragraph.Elements<Run>().Where(r => r.InnerText.Length > 0).LastOrDefault();
                        if (run != null)
                        {
                            var gslist = run.Descendants<Office2010.Word.GradientStop>();
                            {
                                // The first stop is identified by position 0, not by its order in
                                // the XML, so the reversed pair accepted in 3.2.3 still finds the
                                // right stop.
                                var gs = gslist.Where(s => s.StopPosition?.Value.ToString() == "0").FirstOrDefault();
                                if (gs != null)
                                {
                                    string Color = gs.SchemeColor?.Val?.ToString();

                                    // The colour is recorded only when the stop has neither a
                                    // luminance modulation nor an offset, since either one turns
                                    // the plain theme colour into a tint or shade. A tinted stop
                                    // leaves the data empty, and the unchanged message is
                                    // reported.
                                    if (!gs.Descendants<Office2010.Word.LuminanceModulation>().Any() && !gs.Descendants<Office2010.Word.LuminanceOffset>().Any())
                                        values.Add("Color", Color);
                                }
                            }
                        }
                    }
                }));
                sp.setDescription("在WPS.docx的属性任务窗格中，第一个停止点色标颜色应设置为“黑色，文本1”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前第一个停止点颜色未修改");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前第一个停止点颜色未设置为“黑色，文本1”");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2.4异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.2.5
            //3.2.5 在（WPS.docx）的属性任务窗格中，第二个停止点色标颜色应设置为“黑色，文本1，浅色50%”
            try
            {
                ScorePoint sp = new ScorePoint("3.2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    var paragraph = doc.MainDocumentPart?.Document?.Body?.Elements<Paragraph>().Where(p => p.InnerText.ToString().Contains("房屋租赁合同")).LastOrDefault();
                    if (paragraph != null)
                    {
                        var run = paragraph.Elements<Run>().Where(r => r.InnerText.Length > 0).LastOrDefault();
                        if (run != null)
                        {
                            var gslist = run.Descendants<Office2010.Word.GradientStop>();
                            {
                                // The second stop is found at position 100000, and its scheme
                                // colour, luminance modulation and luminance offset are all
                                // stored. A missing element yields null, which is stored as a JSON
                                // null, so the exact tint values must match the answer document.
                                var gs = gslist.Where(s => s.StopPosition?.Value.ToString() == "100000").FirstOrDefault();
                                if (gs != null)
                                {
                                    string Color = gs.SchemeColor?.Val?.ToString();
                                    string modulation = gs.Descendants<Office2010.Word.LuminanceModulation>().FirstOrDefault()?.Val?.ToString();
                                    string Offset = gs.Descendants<Office2010.Word.LuminanceOffset>().FirstOrDefault()?.Val?.ToString();
                                    values.Add("Color", Color);
                                    values.Add("modulation", modulation);
                                    values.Add("Offset", Offset);
                                }
                            }
                        }
                    }
                }));
                sp.setDescription("在WPS.docx的属性任务窗格中，第二个停止点色标颜色应设置为“黑色，文本1，浅色50%”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前第二个停止点颜色未修改");

                // This replacement fires whenever the end stop exists. Whether the point scores
                // still depends only on the comparison of the three stored values.
                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前第二个停止点颜色未设置为“黑色，文本1，浅色50%”");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2.5异常!(" + e.Message + ")");
            }
            #endregion

            #region 3.2.6
            //3.2.6 在（WPS.docx）的属性任务窗格中，效果选项卡下的倒影应设置为“紧密倒影，接触”
            try
            {
                // All four reflection attributes (start and end alpha and position) must equal the
                // answer's. The preset is therefore recognised only by its numbers, and a custom
                // reflection with the same four values also passes.
                ScorePoint sp = new ScorePoint("3.2.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "房屋租赁合同", 1, new List<string> { "reflection_stA", "reflection_stPos", "reflection_endA", "reflection_endPos" }));
                sp.setDescription("在WPS.docx的属性任务窗格中，效果选项卡下的倒影应设置为“紧密倒影，接触”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前标题“房屋租赁合同”未修改文字效果");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前标题“房屋租赁合同”未设置为“紧密倒影，接触”");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2.6异常!(" + e.Message + ")");
            }
            #endregion
            #endregion
            #endregion

            #region 4
            #region 4.1
            #region 4.1.1
            //4.1.1 在（WPS.docx）中，“正文”样式的字号设置为四号
            try
            {
                // The style is looked up by the name Normal, the name stored in the file, not by
                // the Chinese name shown in the description.
                ScorePoint sp = new ScorePoint("4.1.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "sz_val" }));
                sp.setDescription("在WPS.docx中，“正文”样式的字号设置为四号");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“正文”样式字号未修改");
                var v = sp.getUserData();
                // As in the title size point, the quoting template is used only for a size that is
                // present and differs from 五号. Otherwise the unchanged message stays.
                if (v["sz_val"] != null) if (v["sz_val"].ToString() != "五号") sp.setWrongInfoTemplet("当前“正文”样式字号为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.2
            //4.1.2 在（WPS.docx）中，“正文”样式的中文字体设置为宋体
            try
            {
                ScorePoint sp = new ScorePoint("4.1.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "rFonts_eastAsia" }));
                sp.setDescription("在WPS.docx中，“正文”样式的中文字体设置为宋体");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“正文”样式中文字体未修改");

                // Whenever the Normal style has an east Asian font entry, the quoting template
                // replaces the unchanged message, even if that entry was never edited.
                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前“正文”样式中文字体为{userValue}");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.2异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.3
            //4.1.3 在（WPS.docx）中，“正文”样式的西文字体设置为Times New Roman
            try
            {
                ScorePoint sp = new ScorePoint("4.1.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "rFonts_ascii" }));
                sp.setDescription("在WPS.docx中，“正文”样式的西文字体设置为Times New Roman");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“正文”样式西文字体未修改");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前“正文”样式西文字体为{userValue}");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.3异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.4
            //4.1.4 在（WPS.docx）中，“正文”样式的段前、段后间距设置为0.5行
            try
            {
                // The spacing is compared in line units (beforeLines and afterLines), not in
                // absolute before and after values, so spacing given only in points does not count
                // as 0.5 line.
                ScorePoint sp = new ScorePoint("4.1.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "spacing_beforeLines", "spacing_afterLines" }));
                sp.setDescription("在WPS.docx中，“正文”样式的段前、段后间距设置为0.5行");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“正文”样式的段前、段后间距未修改");

                var v = sp.getUserData();
                if (v.HasValues)
                {
                    string result = "当前“正文”样式设置错误";
                    // The message is built by hand from the actual values. Each side whose text is
                    // not "0.5" adds a clause with its number, so before=1 and after=0.5 yields
                    // one clause, and if both read 0.5 only the leading sentence remains. The
                    // finished string has no placeholders.
                    if (v["spacing_beforeLines"] != null) if (v["spacing_beforeLines"].ToString() != "0.5") result += $",当前段前间距为{v["spacing_beforeLines"]}行";
                    if (v["spacing_afterLines"] != null) if (v["spacing_afterLines"].ToString() != "0.5") result += $",当前段后间距为{v["spacing_afterLines"]}行";
                    sp.setWrongInfoTemplet(result);
                }
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.4异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.5
            //4.1.5 在（WPS.docx）中，“正文”样式的行距设置为1.5倍行距
            try
            {
                // Line spacing is judged on both the line value and its rule, so the same number
                // under a different rule, for example exact instead of auto, still fails.
                ScorePoint sp = new ScorePoint("4.1.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string> { "spacing_line", "spacing_lineRule" }));
                sp.setDescription("在WPS.docx中，“正文”样式的行距设置为1.5倍行距");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“正文”样式的行距未设置为1.5倍行距");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.5异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.6
            //4.1.6 在（WPS.docx）中，“标题2”样式的字号设置为四号
            try
            {
                // The heading 2 group repeats the Normal checks against the style named "heading
                // 2", again by its stored name. Each point weighs 0.4.
                ScorePoint sp = new ScorePoint("4.1.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "sz_val" }));
                sp.setDescription("在WPS.docx中，“标题2”样式的字号设置为四号");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题2”样式的字号未修改");
                JObject v2 = sp.getUserData();
                if (v2["sz_val"] != null) if (v2["sz_val"].ToString() != "五号") sp.setWrongInfoTemplet("当前“标题2”样式的字号为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.6异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.7
            //4.1.7 在（WPS.docx）中，“标题2”样式的中文字体设置为宋体
            try
            {
                ScorePoint sp = new ScorePoint("4.1.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "rFonts_eastAsia" }));
                sp.setDescription("在WPS.docx中，“标题2”样式的中文字体设置为宋体");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题2”样式的中文字体未修改");
                JObject v3 = sp.getUserData();
                // The quoting template applies only when the east Asian font is present and
                // differs from 微软雅黑. Otherwise the unchanged message stays.
                if (v3["rFonts_eastAsia"] != null) if (v3["rFonts_eastAsia"].ToString() != "微软雅黑") sp.setWrongInfoTemplet("当前“标题2”样式的中文字体为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.7异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.8
            //4.1.8 在（WPS.docx）中，“标题2”样式的西文字体设置为Times New Roman
            try
            {
                ScorePoint sp = new ScorePoint("4.1.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "rFonts_ascii" }));
                sp.setDescription("在WPS.docx中，“标题2”样式的西文字体设置为Times New Roman");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题2”样式的西文字体未修改");
                JObject v4 = sp.getUserData();
                if (v4["rFonts_eastAsia"] != null) if (v4["rFonts_eastAsia"].ToString() != "Verdana") sp.setWrongInfoTemplet("当前“标题2”样式的西文字体为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.8异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.9
            //4.1.9 在（WPS.docx）中，“标题2”样式的段前、段后间距设置为0.5行
            try
            {
                ScorePoint sp = new ScorePoint("4.1.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_beforeLines", "spacing_afterLines" }));
                sp.setDescription("在WPS.docx中，“标题2”样式的段前、段后间距设置为0.5行");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题2”样式的段前、段后间距未修改");
                JObject v6 = sp.getUserData();
                if (v6.HasValues)
                {
                    string result = "当前“标题2”样式设置错误";
                    // Same hand-built message as for Normal: only sides whose text differs from
                    // "0.5" add a clause with their current value.
                    if (v6["spacing_beforeLines"] != null) if (v6["spacing_beforeLines"].ToString() != "0.5") result += $",当前段前间距为{v6["spacing_beforeLines"]}行";
                    if (v6["spacing_afterLines"] != null) if (v6["spacing_afterLines"].ToString() != "0.5") result += $",当前段后间距为{v6["spacing_afterLines"]}行";
                    sp.setWrongInfoTemplet(result);
                }
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.9异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.10
            //4.1.10 在（WPS.docx）中，“标题2”样式的行距设置为1.5倍行距
            try
            {
                ScorePoint sp = new ScorePoint("4.1.10", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_line", "spacing_lineRule" }));
                sp.setDescription("在WPS.docx中，“标题2”样式的行距设置为1.5倍行距");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题2”样式的行距未设置为1.5倍行距");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.10异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.11
            //4.1.11 在（WPS.docx）中，“标题3”样式的字号设置为四号
            try
            {
                // The heading 3 group mirrors heading 2 key by key, each point weighing 0.4.
                ScorePoint sp = new ScorePoint("4.1.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "sz_val" }));
                sp.setDescription("在WPS.docx中，“标题3”样式的字号设置为四号");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题3”样式的字号未修改");
                JObject v7 = sp.getUserData();
                if (v7["sz_val"] != null) if (v7["sz_val"].ToString() != "五号") sp.setWrongInfoTemplet("当前“标题3”样式的字号为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.11异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.12
            //4.1.12 在（WPS.docx）中，“标题3”样式的中文字体设置为宋体
            try
            {
                ScorePoint sp = new ScorePoint("4.1.12", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "rFonts_eastAsia" }));
                sp.setDescription("在WPS.docx中，“标题3”样式的中文字体设置为宋体");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题3”样式的中文字体未修改");
                JObject v8 = sp.getUserData();
                // The same rule as for heading 2: only a present value other than 微软雅黑 switches to
                // the quoting message.
                if (v8["rFonts_eastAsia"] != null) if (v8["rFonts_eastAsia"].ToString() != "微软雅黑") sp.setWrongInfoTemplet("当前“标题3”样式的中文字体为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.12异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.13
            //4.1.13 在（WPS.docx）中，“标题3”样式的西文字体设置为Times New Roman
            try
            {
                ScorePoint sp = new ScorePoint("4.1.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "rFonts_ascii" }));
                sp.setDescription("在WPS.docx中，“标题3”样式的西文字体设置为Times New Roman");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题3”样式的西文字体未修改");
                JObject v9 = sp.getUserData();
                if (v9["rFonts_eastAsia"] != null) if (v9["rFonts_eastAsia"].ToString() != "Verdana") sp.setWrongInfoTemplet("当前“标题3”样式的西文字体为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.13异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.14
            //4.1.14 在（WPS.docx）中，“标题3”样式的段前、段后间距设置为0.5行
            try
            {
                ScorePoint sp = new ScorePoint("4.1.14", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "spacing_beforeLines", "spacing_afterLines" }));
                sp.setDescription("在WPS.docx中，“标题3”样式的段前、段后间距设置为0.5行");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题3”样式的段前、段后间距未修改");
                JObject v10 = sp.getUserData();
                if (v10.HasValues)
                {
                    string result = "当前“标题3”样式设置错误";
                    // The same hand-built message as for the other styles, listing only the sides
                    // whose value is not "0.5".
                    if (v10["spacing_beforeLines"] != null) if (v10["spacing_beforeLines"].ToString() != "0.5") result += $",当前段前间距为{v10["spacing_beforeLines"]}行";
                    if (v10["spacing_afterLines"] != null) if (v10["spacing_afterLines"].ToString() != "0.5") result += $",当前段后间距为{v10["spacing_afterLines"]}行";
                    sp.setWrongInfoTemplet(result);
                }
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.14异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.1.15
            //4.1.15 在（WPS.docx）中，“标题3”样式的行距设置为1.5倍行距
            try
            {
                ScorePoint sp = new ScorePoint("4.1.15", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string> { "spacing_line", "spacing_lineRule" }));
                sp.setDescription("在WPS.docx中，“标题3”样式的行距设置为1.5倍行距");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题3”样式的行距未设置为1.5倍");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.1.15异常!(" + e.Message + ")");
            }
            #endregion
            #endregion

            #region 4.2
            #region 4.2.1
            //4.2.1 在（WPS.docx）中，“标题1”样式的字号设置为三号
            try
            {
                // The heading 1 group compares the style named "heading 1" with the answer
                // document, with its own target values.
                ScorePoint sp = new ScorePoint("4.2.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "sz_val" }));
                sp.setDescription("在WPS.docx中，“标题1”样式的字号设置为三号");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题1”样式的字号未修改");
                JObject v11 = sp.getUserData();
                // For heading 1, the value treated as unchanged is 四号 rather than 五号, so a size
                // still at 四号 gets the unchanged message.
                if (v11["sz_val"] != null) if (v11["sz_val"].ToString() != "四号") sp.setWrongInfoTemplet("当前“标题1”样式的字号为{userValue}");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.2.1异常!(" + e.Message + ")");
            }
            #endregion

            #region 4.2.2
            //4.2.2 在（WPS.docx）中，“标题1”样式的中文字体设置为黑体
            try
            {
                ScorePoint sp = new ScorePoint("4.2.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "rFonts_eastAsia" }));
                sp.setDescription("在WPS.docx中，“标题1”样式的中文字体设置为黑体");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题1”样式的中文字体未修改");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前“标题1”样式的中文字体为{userValue}");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.2.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 4.2.3
            //4.2.3 在（WPS.docx）中，“标题1”样式的西文字体设置为Times New Roman
            try
            {
                ScorePoint sp = new ScorePoint("4.2.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "rFonts_ascii" })
                    );
                sp.setDescription("在WPS.docx中，“标题1”样式的西文字体设置为Times New Roman");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题1”样式的西文字体未修改");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前“标题1”样式的西文字体为{userValue}");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.2.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 4.2.4
            //4.2.4 在（WPS.docx）中，“标题1”样式的段前、段后间距设置为1行
            try
            {
                ScorePoint sp = new ScorePoint("4.2.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_beforeLines", "spacing_afterLines" }));
                sp.setDescription("在WPS.docx中，“标题1”样式的段前、段后间距设置为1行");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题1”样式的段前、段后间距未修改");
                JObject v12 = sp.getUserData();
                if (v12.HasValues)
                {
                    string result = "当前“标题1”样式设置错误";
                    // Heading 1 spacing is tested against the text "1" rather than "0.5", and any
                    // side not reading "1" is listed with its current value.
                    if (v12["spacing_beforeLines"] != null) if (v12["spacing_beforeLines"].ToString() != "1") result += $",当前段前间距为{v12["spacing_beforeLines"]}行";
                    if (v12["spacing_afterLines"] != null) if (v12["spacing_afterLines"].ToString() != "1") result += $",当前段后间距为{v12["spacing_afterLines"]}行";
                    sp.setWrongInfoTemplet(result);
                }
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.2.4异常!(" + e.Message + ")");
            }
            #endregion
            #region 4.2.5
            //4.2.5 在（WPS.docx）中，“标题1”样式的行距设置为单倍行距
            try
            {
                // Single line spacing is again judged by both the line value and the line rule,
                // matched against the answer's heading 1 style.
                ScorePoint sp = new ScorePoint("4.2.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_line", "spacing_lineRule" }));
                sp.setDescription("在WPS.docx中，“标题1”样式的行距设置为单倍行距");
                sp.setSolution("");
                sp.setTotalScore(0.4);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前“标题1”样式的行距未设置为单倍行距");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点4.2.5异常!(" + e.Message + ")");
            }
            #endregion
            #endregion
            #endregion

            #region 5
            #region 5.1
            //5.1在（WPS.docx）中，新建一个样式，名为“填写内容”
            try
            {
                // name_val of the style looked up as 填写内容 is compared with the answer. When no
                // such style exists in the user document there is no value to match, and the
                // missing-style message is reported.
                ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "填写内容", new List<string> { "name_val" }));
                sp.setDescription("在WPS.docx中，新建一个样式，名为“填写内容”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前不存在名为“填写内容”的样式");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 5.2
            //5.2在（WPS.docx）中，“填写内容”样式的类型应设置为“字符”
            try
            {
                // style_type tells whether the style is a paragraph or a character style. The
                // description asks for a character style, and the user's value must equal the
                // answer's.
                ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "填写内容", new List<string> { "style_type" }));
                sp.setDescription("在WPS.docx中，“填写内容”样式的类型应设置为“字符”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前未存在“填写内容”样式");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前“填写内容”样式类型未设置为“字符”");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
            }
            #endregion
            #region 5.3
            //5.3在（WPS.docx）中，“填写内容”样式应基于“默认段落字体”
            try
            {
                ScorePoint sp = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    // The base style is resolved in two steps: BasedOn holds a style id,
                    // GetStyleById turns it back into a style, and that style's display name is
                    // what gets compared. The id itself never has to match the answer's.
                    Style style = Common.GetStyleByName(ref doc, "填写内容");
                    string name = "";
                    if (style != null)
                    {
                        BasedOn basedOn = style.BasedOn;
                        if (basedOn != null && basedOn.Val != null)
                        {
                            name = basedOn.Val.ToString() ?? "";
                        }
                    }
                    // When the style or its BasedOn is missing, name keeps its initial value and
                    // nothing is added unless GetStyleById returns a style that carries a name.
                    var basedStyle = Common.GetStyleById(ref doc, name);
                    if (basedStyle != null)
                    {
                        if (basedStyle.StyleName != null)
                        {
                            string sa = basedStyle.StyleName.Val?.ToString();
                            if (sa != null) values.Add("name", sa);
                        }
                    }
                }));
                sp.setDescription("在WPS.docx中，“填写内容”样式应基于“默认段落字体”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前未存在“填写内容”样式");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前“填写内容”样式未基于“默认段落字体”");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
            }
            #endregion
            #region 5.4
            //5.4 在（WPS.docx）中，“填写内容”样式的字体格式下“下划线线型”应设置为“字下加线”
            try
            {
                // u_val is the underline type in the style's run properties. Because the type must
                // match the answer's, a double or dotted underline fails as well as no underline.
                ScorePoint sp = new ScorePoint("5.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "填写内容", new List<string> { "u_val" }));
                sp.setDescription("在WPS.docx中，“填写内容”样式的字体格式下“下划线线型”应设置为“字下加线”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前未存在“填写内容”样式");

                if (sp.getUserData().HasValues) sp.setWrongInfoTemplet("当前“填写内容”样式的字体格式下“下划线线型”未设置为“字下加线”");
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
            }
            #endregion
            #region 5.5
            //5.5在（WPS.docx）中，应为文中所有红色的文本应用“填写内容”样式
            try
            {
                ScorePoint sp = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                {
                    string id = "";
                    // count starts at 1, so values gets text=true once 35 matching runs are found
                    // (1+35=36 > 35). With 34 runs count reaches 35, nothing is added, and the
                    // point fails.
                    int count = 1;
                    Style style = Common.GetStyleByName(ref doc, "填写内容");
                    if (style != null)
                    {
                        id = style.StyleId?.ToString();
                    }
                    // Every run in the body is visited, including runs in tables. A run counts
                    // when its run style id equals the style's id and its text is not empty.
                    foreach(Run r in doc.MainDocumentPart.Document.Body.Descendants<Run>())
                    {
                        if(r.RunProperties != null)
                        {
                            if (r.RunProperties?.RunStyle != null)
                            {
                                // Runs whose text contains CHINESENUM4 are left out of the count,
                                // so only the runs that do not carry that text add to it.
                                if (r.RunProperties?.RunStyle?.Val?.ToString() == id && r.InnerText.ToString() != "" && !r.InnerText.ToString().Contains("CHINESENUM4"))
                                {
                                    count++;
                                }
                            }
                        }
                    }
                    if (count > 35) values.Add("text", true);
                }));
                sp.setDescription("在WPS.docx中，应为文中所有红色的文本应用“填写内容”样式");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前未将全部红色的文本应用“填写内容”样式");

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
            }
            #endregion
            #endregion

            #region 6
            #region 6.1
            //6.1 在（WPS.docx）中，将第二条2.3的数字“48600”应用域功能改为大写的“肆万捌仟陆佰元整”
            try
            {
                // The paragraph is found by its leading text. Both all_field_codes and
                // all_field_result must match the answer, so typing the uppercase amount without a
                // field fails, and so does a field whose result differs from the answer's.
                ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "每年租金总额为人民币", 1, new List<string> { "all_field_codes", "all_field_result" }));
                sp.setDescription("在WPS.docx中，将第二条2.3的数字“48600”应用域功能改为大写的“肆万捌仟陆佰元整”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前数字“48600”未应用域功能改为大写的“肆万捌仟陆佰元整”");
                var l = sp.getUserData();

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
            }
            #endregion
            #region 6.2
            //6.2在（WPS.docx）中，将第四条4.5（5）的数字“8100”应用域功能改为大写的“捌仟壹佰元整”
            try
            {
                // Same check as 6.1 for the penalty paragraph: the field code and its shown result
                // in that paragraph are both compared with the answer.
                ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "违约方应向守约方支付违约金人民币", 1, new List<string> { "all_field_codes", "all_field_result" }));
                sp.setDescription("在WPS.docx中，将第四条4.5(5)的数字“8100”应用域功能改为大写的“捌仟壹佰元整”");
                sp.setSolution("");
                sp.setTotalScore(0.5);
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                sp.setWrongInfoTemplet("当前数字“8100”未应用域功能改为大写的““捌仟壹佰元整”");
                var l = sp.getUserData();

                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                foreach (var wrongResult in sp.getWrongInfo())
                    wrongInfo.Add(wrongResult);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
            }
            #endregion
            #endregion

            #region 7
                #region 7.1
                //7.1 在（WPS.docx）中，应为第四条4.3（6）处的一句话设置删除线
                try
                {
                    // strike is read from the paragraph found by the sentence's opening words, and
                    // it has to match the answer's strike setting for that sentence.
                    ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "乙方擅自将租赁物业转租或转借给第三方", 1, new List<string> { "strike" }));
                    sp.setDescription("在WPS.docx中，应为第四条4.3(6)处的一句话设置删除线");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前未设置删除线");
                    var l = sp.getUserData();

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                }
                #endregion
                #region 7.2
                //7.2 在（WPS.docx）中，在5.1的“另行签订的补充合同”后插入尾注
                try
                {
                    ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // The run holding the phrase is found with Contains, and the endnote
                        // reference is accepted only in the next Run sibling. A reference inside
                        // the same run, or placed after another run, does not count, while non-run
                        // elements in between are skipped by NextSibling.
                        Paragraph paragraph = Common.GetParagraph(ref doc, "另行签订的补充合同", -1);
                        if (paragraph != null)
                        {
                            Run r = paragraph.Elements<Run>().Where(run => run.InnerText.ToString().Contains("另行签订的补充合同")).FirstOrDefault()?.NextSibling<Run>();
                            if(r != null)
                            {
                                var end = r.Elements<EndnoteReference>().FirstOrDefault();
                                if (end != null)
                                {
                                    values.Add("endnote", true);
                                }
                            }
                        }
                    }));
                    sp.setDescription("在WPS.docx中，在5.1的“另行签订的补充合同”后插入尾注");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前未插入尾注");
                    var l = sp.getUserData();

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                }
                #endregion
                #region 7.3
                //7.3在（WPS.docx）中，插入的尾注内容应设置为“《房屋转租授权合同》”
                try
                {
                    // CheckEndnotes compares the endnote content with the answer. The replacement
                    // template quotes {key}, not {userValue}, as the current endnote text.
                    ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckEndnotes(ref user_doc, ref answer_doc));
                    sp.setDescription("在WPS.docx中，插入的尾注内容应设置为“《房屋转租授权合同》”");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前未插入尾注");
                    if (sp.getUserData().HasValues)
                        sp.setWrongInfoTemplet("当前插入的尾注内容为“{key}”");

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                }
                #endregion
                #endregion

                #region 8
                #region 8.1
                //在（WPS.docx）中，为文档落款文本（甲方乙方、联系电话、日期）设置制表位，制表位位置应设置为“30”
                try
                {
                    ScorePoint sp = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // The three keys are fixed lines of the signature block, and only the keys
                        // are used; the -1 values are never read.
                        JObject v13 = new JObject();
                        v13.Add("甲方（签字或盖章）", -1);
                        v13.Add("联系电话：18013145920", -1);
                        v13.Add("日期：2021年4月1日", -1);
                        foreach (var v in v13)
                        {
                            // MyParagraph wraps the paragraph found for each line, and
                            // Element("tab", 1) picks a tab element from it. Its pos attribute is
                            // stored under the line text, so values maps all three lines to {pos:
                            // …}, and each must equal the answer's.
                            MyParagraph p = new MyParagraph(Common.GetParagraph(ref doc, v.Key, 1));
                            MyOpenXmlElement pp = p.Element("tab", 1);
                            // Assigning through the indexer rather than Add means a repeated key
                            // overwrites its entry instead of throwing.
                            values[v.Key] = new JObject
                            {
                                {"pos",pp.Value("pos") }
                            };
                        }
                    }));
                    sp.setDescription("在WPS.docx中，为文档落款文本（甲方乙方、联系电话、日期）设置制表位，制表位位置应设置为“30”");
                    sp.setSolution("");
                    sp.setTotalScore(0.4);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前段落“{key}”制表位位置未设置为“30”");
                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                }
                #endregion
                #region 8.2
                //8.2 在（WPS.docx）中，制表位对齐方式应设置为“左对齐”
                try
                {
                    ScorePoint sp = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        JObject v14 = new JObject();
                        v14.Add("甲方（签字或盖章）", -1);
                        v14.Add("联系电话：18013145920", -1);
                        v14.Add("日期：2021年4月1日", -1);
                        foreach (var v in v14)
                        {
                            MyParagraph p = new MyParagraph(Common.GetParagraph(ref doc, v.Key, 1));
                            MyOpenXmlElement pp = p.Element("tab", 1);
                            // Same walk as 8.1, storing the tab's val, the alignment, instead of
                            // its position.
                            values[v.Key] = new JObject
                            {
                                {"val",pp.Value("val") }
                            };
                        }
                    }));
                    sp.setDescription("在WPS.docx中，制表位对齐方式应设置为“左对齐”");
                    sp.setSolution("");
                    sp.setTotalScore(0.4);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前段落“{key}”制表位对齐方式应未设置为“左对齐”");

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                }
                #endregion
                #region 8.3
                //在（WPS.docx）中，制表位前导符应设置为“无”
                try
                {
                    ScorePoint sp = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        JObject v15 = new JObject();
                        v15.Add("甲方（签字或盖章）", -1);
                        v15.Add("联系电话：18013145920", -1);
                        v15.Add("日期：2021年4月1日", -1);
                        foreach (var v in v15)
                        {
                            // This point reads tab stops straight from the paragraph properties,
                            // and only the first TabStop is judged. A line with no tab stop adds
                            // nothing, a stop without a leader attribute adds true, and a stop
                            // with any leader attribute adds false.
                            Paragraph p = Common.GetParagraph(ref doc, v.Key.ToString(), -1);
                            if(p != null)
                            {
                                TabStop ts = p.ParagraphProperties?.Tabs?.Elements<TabStop>().FirstOrDefault();
                                if(ts != null && ts.Leader == null)
                                {
                                    values.Add(v.Key.ToString() + ":leader", true);
                                }
                                else if(ts != null && ts.Leader != null) values.Add(v.Key.ToString() + ":leader", false);
                            }   
                        }
                    }));
                    sp.setDescription("在WPS.docx中，制表位前导符应设置为“无”");
                    sp.setSolution("");
                    sp.setTotalScore(0.4);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前段落“{key}”制表位前导符未设置为“无”");

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                }
                #endregion
                #region 8.4
                //8.4 在（WPS.docx）中，应在对应的位置设置制表位
                try
                {
                    ScorePoint sp = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        List<string> l =new List<string>();
                        l.Add("甲方（签字或盖章）：乙方（签字或盖章）：");
                        l.Add("联系电话：18013145920联系电话：13094985188");
                        l.Add("日期：2021年4月1日日期：2021年4月1日");
                        // Only direct body paragraphs are searched. Each target is the joined text
                        // of a whole line with the two parties' fields run together, because
                        // InnerText does not include tab characters.
                        var target = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                        foreach(var t in l)
                        {
                            var paragraph = target.Where(p => p.InnerText.Contains(t)).FirstOrDefault();
                            string text = "";
                            if(paragraph != null)
                            {
                                foreach(var s in paragraph.Descendants<Run>())
                                {
                                    // The key is rebuilt from the runs: each run's first Text,
                                    // followed by the word tab when the run holds a TabChar. A tab
                                    // before the text in the same run is still written after it,
                                    // so the key matches the answer's only when the tabs sit in
                                    // the same runs.
                                    text += s.Elements<Text>()?.FirstOrDefault()?.InnerText;
                                    if (s.Elements<TabChar>().Any()) text += "tab";
                                }
                                // The rebuilt text becomes the property name, so a missing tab
                                // changes the key itself and the comparison with the answer's keys
                                // fails.
                                values[text] = true;
                            }
                        }
                    }))
                    {
                        // Here the properties are set with an object initializer instead of the
                        // setter calls used elsewhere. This point sets no solution text and weighs
                        // 0.3.
                        Description = "在WPS.docx中，应在对应的位置设置制表位",
                        TotalScore = 0.3,
                        MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                        WrongInfoTemplate = "当前未在对应位置设置制表符"
                    };

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                }
                #endregion
                #endregion

                #region 9
                #region 9.1
                //9.1 在（WPS.docx）中，应将页眉横线设置为“无线型”
                try
                {
                    // The header's bottom paragraph border is read through its type, colour, size
                    // and spacing. All four must equal the answer's, so a border that is only
                    // hidden by colour or size still fails.
                    ScorePoint sp = new ScorePoint("9.1", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default",
                        new List<string> { "pBdr_bottom_val", "pBdr_bottom_color", "pBdr_bottom_sz", "pBdr_bottom_space" }));
                    sp.setDescription("在WPS.docx中，应将页眉横线设置为“无线型”");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前页眉横线未设置");

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                }
                #endregion
                #region 9.2
                //9.2 在（WPS.docx）中，为文档插入页脚，样式为“第1页共X页”
                try
                {
                    ScorePoint sp = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // The default footer is searched for its first VML shape, and the shape's
                        // text, which includes the field instructions such as PAGE and NUMPAGES,
                        // is what gets tested.
                        Footer footer = Common.GetFooter(ref doc, -1, "default");
                        if (footer != null)
                        {
                            DocumentFormat.OpenXml.Vml.Shape s = footer.Descendants<DocumentFormat.OpenXml.Vml.Shape>().FirstOrDefault();
                            if (s.InnerText != null)
                            {
                                // MERGEFORMAT switches are removed first. The pattern then needs
                                // 第, PAGE, 页, 共, NUMPAGES, one digit and 页: "第 PAGE 1 页共 NUMPAGES
                                // 3 页" matches. A mismatch still adds style=false, so the data has
                                // values and the second message is chosen.
                                string content = s.InnerText.ToString().Replace("\\* MERGEFORMAT", "");
                                values.Add("style", Regex.IsMatch(content, @"第.*PAGE.*页\s*共.*NUMPAGES\s*\d\s*页"));
                            }
                        }
                    }));
                    sp.setDescription("在WPS.docx中，为文档插入页脚，样式为“第1页共X页”");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前页脚未设置页码样式");
                    if (sp.getUserData().HasValues)
                    {
                        sp.setWrongInfoTemplet("当前页脚样式未设置为“第1页共X页”");
                    }

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                }
                #endregion
                #region 9.3
                //9.3在（WPS.docx）中，页脚位置应设置为“双面打印1”
                try
                {
                    // The footer shape's horizontal position style is compared with the answer.
                    // This is how the two-sided printing layout is told apart from a fixed left or
                    // right placement.
                    ScorePoint sp = new ScorePoint("9.3", CheckPrs.CheckFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "shape_mso-position-horizontal" }));
                    sp.setDescription("在WPS.docx中，页脚位置应设置为“双面打印1”");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前页脚未设置页码样式");
                    JObject v16 = sp.getUserData();
                    if (v16.HasValues) sp.setWrongInfoTemplet("当前页脚位置未设置为“双面打印1”");

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点9.3异常!(" + e.Message + ")");
                }
                #endregion
                #region 9.4
                //9.4在（WPS.docx）中，应为整篇文档插入页脚
                try
                {
                    ScorePoint sp = new ScorePoint("9.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                    {
                        // Every section's properties are scanned in order. pgNum stays true only
                        // if each one has a PageNumberType; the first section without one sets
                        // false and ends the loop. A body with no section properties adds nothing.
                        foreach(SectionProperties ss in doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>())
                        {
                            if (ss.Elements<PageNumberType>().Any())
                            {
                                values["pgNum"] = true;
                            }
                            else
                            {
                                values["pgNum"] = false;
                                break;
                            }
                        }
                    }));
                    sp.setDescription("在WPS.docx中，应为整篇文档插入页脚");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前页脚应用范围未设置为“整篇文档”");

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点9.4异常!(" + e.Message + ")");
                }
                #endregion
                #endregion

                #region 10
                #region 10.1
                //10.1 在（WPS.docx）中，应在文档中插入“原件”字样的预设水印
                try
                {
                    // The watermark is looked up with the title text and the default header, and
                    // its text path string has to equal the answer's, so any other watermark text
                    // fails.
                    ScorePoint sp = new ScorePoint("10.1", CheckPrs.CheckWatermarkProperties(ref user_doc, ref answer_doc, "房屋租赁合同", 1, "default", new List<string> { "textpath_string" }));
                    sp.setDescription("在WPS.docx中，应在文档中插入“原件”字样的预设水印");
                    sp.setSolution("");
                    sp.setTotalScore(1.0);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前文档未插入水印");
                    JObject v18 = sp.getUserData();
                    if (v18.HasValues) sp.setWrongInfoTemplet("当前未插入“原件”字样的水印");

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
                }
                #endregion
                #endregion

                #region 11
                #region 11.1
                //11.1 在（WPS.docx）中，考生文件夹下应存在一个文件名为“WPS”的PDF格式文件
                try
                {
                    // The PDF must exist in the user's folder under the fixed name WPS.pdf. The
                    // later PDF points open the same path.
                    ScorePoint sp = new ScorePoint("11.1", CheckPrs.CheckFileExists(user_file_path, "WPS.pdf"));
                    sp.setDescription("考生文件夹下应存在一个文件名为“WPS”的PDF格式文件");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前考生文件夹下未存在一个“WPS”的PDF格式文件");
                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                }
                #endregion

                #region 11.2
                //11.2 输出的PDF格式文件的权限应设置为“禁止修改”
                try
                {
                    ScorePoint sp = new ScorePoint("11.2", CheckPrs.CheckCustomProperties((ref JObject values) =>
                    {
                        try
                        {
                            // The path is built by string concatenation, so user_file_path has to
                            // end with a separator. A missing or unreadable PDF is caught inside
                            // the lambda and recorded as result=false instead of producing the
                            // 11.2 exception line.
                            PdfDocument d = new PdfDocument(user_file_path + "WPS.pdf");
                            // key is true when EditContent is absent from the document's
                            // permission flags, so any other permission may still be granted and
                            // the point passes.
                            values.Add("key", !d.Security.Permissions.HasFlag(PdfPermissionsFlags.EditContent));
                            d.Close();
                        }
                        catch (Exception)
                        {
                            values.Add("result", false);
                        }
                    }));
                    sp.setDescription("输出的PDF格式文件的权限应设置为“禁止修改”");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前“WPS.pdf”文件的权限或者权限未设置为“禁止修改”");
                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点11.2异常!(" + e.Message + ")");
                }
                #endregion
                #region 11.3
                //11.3 输出的PDF格式文件的权限密码应设置为数字“123”（不设置打开密码）
                try
                {
                    ScorePoint sp = new ScorePoint("11.3", CheckPrs.CheckCustomProperties((ref JObject values) =>
                    {
                        try
                        {
                            // The file is opened with 123 as the password. A PDF whose password
                            // differs throws and is recorded as result=false; otherwise keywords
                            // is true only when OwnerPassword reads back as 123.
                            PdfDocument d = new PdfDocument(user_file_path + "WPS.pdf", "123");
                            values.Add("keywords", d.Security.OwnerPassword == "123");
                            d.Close();
                        }
                        catch (Exception)
                        {
                            values.Add("result", false);
                        }
                    }));
                    sp.setDescription("输出的PDF格式文件的权限密码应设置为数字“123”（不设置打开密码）");
                    sp.setSolution("");
                    sp.setTotalScore(0.5);
                    sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    sp.setWrongInfoTemplet("当前“WPS.pdf”文件的权限密码未设置为“123”");

                    data.Add(sp.getResult());
                    totalScore += sp.getUserScore();
                    foreach (var wrongResult in sp.getWrongInfo())
                        wrongInfo.Add(wrongResult);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点11.3异常!(" + e.Message + ")");
                }
                #endregion
                #endregion
                /*Close user and answer files*/
                Common.Close(ref answer_doc);
            }
            // user_doc is closed after the answer block whether or not the answer opened, while
            // answer_doc is closed inside it, so each is closed only when its open succeeded.
            Common.Close(ref user_doc);
            }
            /*End*/

            /*Always set result.data, result.wrongInfo, result.Count and result*/
            if (data.Any()) result.Add("data", data);
            // Open errors and feedback appear only when present, so a client has to treat a
            // missing key as empty.
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count is the number of points that completed, so points that threw lower it.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is always the fixed label Table, whatever happened during scoring.
            result.Add("Style", "Table");
            return result;
        }
    }
}
