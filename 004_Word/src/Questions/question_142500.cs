/*
 * Grades one exam task by comparing a student's .docx files with reference copies and returning a
 * JSON report. Check opens the student and answer copies of Word.docx, runs scoring points 1.1 to
 * 7.6 in a fixed order, and closes both. It then does the same for the merged notice document with
 * points 8.1 to 8.3. Each point wraps a CheckPrs comparison, often a lambda that extracts values
 * from a document, in a ScorePoint, then appends its result, score and messages to the shared
 * fields data, totalScore and wrongInfo. Open failures gather in openDocErrors, and everything is
 * copied into result at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using a = DocumentFormat.OpenXml.Drawing;
using pics = DocumentFormat.OpenXml.Drawing.Pictures;
using v = DocumentFormat.OpenXml.Vml;
using wps = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using u = DocumentFormat.OpenXml.Vml.Wordprocessing;
using w15 = DocumentFormat.OpenXml.Office2013.Word;

namespace Word.Questions
{
    /// <summary>
    /// Grades one task with all state held in instance fields that Check only adds to, so an
    /// instance serves a single Check call: the arrays and score keep growing, and a second run
    /// would add the same keys to result again, which JObject.Add rejects by throwing.
    /// </summary>
    class question_142500
    {
        /// <summary>
        /// Running sum of getUserScore over every scoring point that finishes without an exception.
        /// The totals set in Check add up to 25 for Word.docx (points 1.1 to 7.6) and 5 for the
        /// merged notice (8.1 to 8.3), 30 in all.
        /// </summary>
        double totalScore = 0; // 总分

        // 常规题
        const string user_file = "Word.docx";
        /// <summary>
        /// Used only in the description text of point 1.1, which says this file should be saved
        /// under the user_file name.
        /// </summary>
        const string source_file = "Word素材.docx";
        /// <summary>
        /// Same name as user_file; the two are told apart only by folder, since Check pairs this
        /// name with answer_file_path and user_file with user_file_path.
        /// </summary>
        const string answer_file = "Word.docx";
        /// <summary>
        /// Document handles filled by Common.Open through ref and released by Common.Close; each is
        /// valid only between those two calls inside Check.
        /// </summary>
        WordprocessingDocument user_doc = null, source_doc = null, answer_doc = null;

        // 家长会通知题
        const string user_file_2 = "正式家长会通知.docx";
        /// <summary>
        /// Document checked by points 8.1 to 8.3; as with the first pair, the same file name is
        /// looked up under both the user folder and the answer folder.
        /// </summary>
        const string answer_file_2 = "正式家长会通知.docx";
        /// <summary>
        /// Opened and closed in section 3 of Check, independently of the Word.docx pair.
        /// </summary>
        WordprocessingDocument user_doc_2 = null, answer_doc_2 = null;

        // json
        JObject result = new JObject();
        /// <summary>
        /// One JObject per scoring point, taken from ScorePoint.getResult in execution order; its
        /// length becomes Count in the result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the messages of every Common.Open call, the two in section 1 and the two in
        /// section 3; reported as OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages shown to the student: the wrong-info lines each ScorePoint produces, plus one
        /// line for each scoring point that threw an exception.
        /// </summary>
        JArray wrongInfo = new JArray();

        #region 启用状态
        // 返回题目启用状态
        public String Availability()
        {
            // "notOpen"未启用, "available"启用,  "forbidden"禁用 --- 必填
            return "available";
        }
        #endregion

        #region 正文
        /**
        * 正文开始
        * 返回JSON
        **/
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
            {
                #region 1 基础分检验

                #region 打开题目所需文档
                // 打开文件
                if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
                {
                    // Each Open call adds its errors to openDocErrors.
                    if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                    {

                        // 评分点1.1检验
                        try
                        {
                            // Runs only when both copies of Word.docx opened, so a submission that
                            // cannot be opened gets no entry for this or any later point of the
                            // section rather than a zero. Every point follows the same pattern: a
                            // CheckPrs call produces the properties, ScorePoint is given a
                            // description, total, marking mode and message template, and its
                            // result, score and messages are copied into the shared fields.
                            ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                            // Placeholders here are replaced with plain string Replace before
                            // ScorePoint gets the text, whereas {key} and {userValue} in later
                            // templates are left unreplaced in this file.
                            scorePoint.setDescription(@"“{源文件名}”应另存为“{文件名}”".Replace("{源文件名}", source_file)
                                                                                .Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            // With this mode the point is all-or-nothing: its 0.5 is earned only
                            // when every property is true, and each false property produces its
                            // own message.
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint.setWrongInfoTemplet(@"当前未存在文档“{文件名}”".Replace("{文件名}", user_file));
                            // If getResult or anything before it throws, nothing of this point
                            // reaches data or totalScore, and the catch records only a message.
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            // The loop variable has the same name as the field and hides it inside
                            // the loop, which is why the body has to write this.wrongInfo.
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            // Each point has its own try/catch, so a failing check records one
                            // message, adds no score and lets the next point run.
                            this.wrongInfo.Add("评分点1.1异常" + e.Message);
                        }
                        // 评分点2.1检验
                        try
                        {
                            // Compares page width and height of the section passed as -1 with the
                            // answer document's; the list names the only keys checked, so other
                            // section settings do not affect this point.
                            ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w", "pgSz_h" }));
                            scorePoint.setDescription(@"“{文件名}”中，纸张大小应设置为A4".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            // Shows only the first failing property, which suits a template with
                            // no placeholders: wrong width and wrong height together still give a
                            // single message.
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet(@"当前未将纸张大小设置为A4");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点2.1异常!" + "(" + e.Message + ")");
                        }
                        // 评分点2.2检验
                        try
                        {
                            // Top and bottom margins are checked together; with the show-all mode
                            // each differing margin yields its own line from the {key}/{userValue}
                            // template, e.g. a wrong top margin with a correct bottom margin gives
                            // one message and no score.
                            ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom" }));
                            scorePoint.setDescription(@"“{文件名}”中，上边距应设置为2.5cm，下边距应设置为2cm".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点2.2异常!" + "(" + e.Message + ")");
                        }
                        // 评分点2.3检验
                        try
                        {
                            // Same layout as 2.2 for the left and right margins; the score needs
                            // both keys to match the answer document.
                            ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left", "pgMar_right" }));
                            scorePoint.setDescription(@"“{文件名}”中，左、右边距均应设置为2.5cm".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点2.3异常!" + "(" + e.Message + ")");
                        }
                        // 评分点2.4检验
                        try
                        {
                            // Header and footer distances from the page edge, checked like the
                            // margins above, with one message per differing value.
                            ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_header", "pgMar_footer" }));
                            scorePoint.setDescription(@"“{文件名}”中，页眉、页脚均应距边界1cm".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint.setWrongInfoTemplet(@"当前{key}为{userValue}cm");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点2.4异常!" + "(" + e.Message + ")");
                        }

                        #endregion

                        #region 2 题目评分点

                        // 评分点3.1检验
                        try
                        {
                            // CheckCustomProperties takes a lambda that fills a values object for
                            // a given document; here and in most custom points below the lambda
                            // writes a key only when its condition holds, so a failing document
                            // simply lacks that key.
                            ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // 获取页眉
                                    Header user_header = Common.GetHeader(ref doc, -1, "default");
                                    // 页眉存在
                                    if (user_header != null && user_header.Descendants<Run>().Any())
                                    {
                                        // 判断内容控件个数
                                        if (user_header.Descendants<Run>().Where(r => r.Elements<PositionalTab>().Any()).Count() == 2)
                                        {
                                            // The default header passes only with exactly two runs
                                            // that hold a PositionalTab; one tab run or three
                                            // fails. Example: a text run, a centre-tab run and a
                                            // right-tab run count 2 and set type. A header with no
                                            // runs at all is treated like a missing header and
                                            // leaves values empty.
                                            values["type"] = true;
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，应插入“空白（三栏）”型页眉".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前未插入“空白（三栏）”型页眉");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点3.1异常!" + "(" + e.Message + ")");
                        }
                        // 评分点3.2检验
                        try
                        {
                            // Checks that the text before the first tab equals the required school
                            // name and that a centre-aligned tab follows it.
                            ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // 获取页眉
                                    Header user_header = Common.GetHeader(ref doc, -1, "default");
                                    // 页眉存在
                                    if (user_header != null && user_header.Descendants<Run>().Any())
                                    {
                                        // 设置文字和位置
                                        string first_str = "";
                                        // Runs are walked in document order; everything before the
                                        // first run that contains a PositionalTab counts as the
                                        // left-hand text.
                                        IEnumerable<Run> r = user_header.Descendants<Run>();
                                        // first_run starts as a detached new Run, so it is never
                                        // null after the loop; when the very first run already
                                        // holds a tab the loop breaks at once, first_str stays
                                        // empty and the text comparison fails instead.
                                        Run first_run = new Run(), second_run;
                                        foreach (var run in r)
                                        {
                                            if (run.Elements<PositionalTab>().Any())
                                            {
                                                break;
                                            }
                                            // Text is joined across runs because one visible
                                            // string may be split into several runs; e.g. two runs
                                            // whose texts join to the required name still match.
                                            first_run = run;
                                            first_str += run.InnerText.ToString();
                                        }
                                        // Picks the first run whose first PositionalTab has Center
                                        // alignment; a run whose first tab is left- or
                                        // right-aligned is skipped even if a later tab in the same
                                        // run is centred.
                                        second_run = user_header.Descendants<Run>().Where(run => run.Elements<PositionalTab>().Any() && run.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Center").FirstOrDefault();
                                        // Exact string comparison, so leading or trailing spaces
                                        // in the left text make it fail; IsAfter requires the
                                        // centre-tab run to follow the last run of the left text.
                                        if (first_str == "北京市向阳路中学" && first_run != null && second_run != null && second_run.IsAfter(first_run))
                                        {
                                            values.Add("text", true);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，页眉左侧的内容控件中应为学校名称“北京市向阳路中学”".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.8);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet(@"当前未在页眉左侧控件添加内容“北京市向阳路中学”");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点3.2异常!" + "(" + e.Message + ")");
                        }
                        // 评分点3.3检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // 获取页眉
                                    Header user_header = Common.GetHeader(ref doc, -1, "default");
                                    // 页眉存在
                                    if (user_header != null && user_header.Descendants<Run>().Any())
                                    {
                                        // first_obj is the run starting with a centre tab and
                                        // second_obj the run starting with a right tab, found the
                                        // same way as in 3.2.
                                        var first_obj = user_header.Descendants<Run>().Where(run => run.Elements<PositionalTab>().Any() && run.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Center").FirstOrDefault();
                                        var second_obj = user_header.Descendants<Run>().Where(run => run.Elements<PositionalTab>().Any() && run.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right").FirstOrDefault();
                                        // The right-tab run's previous sibling must be exactly the
                                        // centre-tab run, so no element at all, not even an empty
                                        // run or a content control, may sit between the two tabs;
                                        // this is how removal of the middle content is detected.
                                        if (first_obj != null && second_obj != null && second_obj.PreviousSibling().Equals(first_obj))
                                        {
                                            values.Add("text", true);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，页眉中间的内容控件应删除".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet(@"当前未删除页眉中间的内容控件应删除");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点3.3异常!" + "(" + e.Message + ")");
                        }
                        // 评分点3.4检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // 获取页眉
                                    Header user_header = Common.GetHeader(ref doc, -1, "default");
                                    // 页眉存在
                                    if (user_header != null && user_header.Descendants<Run>().Any())
                                    {
                                        // logo前必须是长文本内容，后必须是图片内容控件
                                        Run before_it_run = user_header.Descendants<Run>().Where(run => run.Elements<PositionalTab>().Any() && run.Elements<PositionalTab>().FirstOrDefault().Alignment.Value.ToString() == "Right").FirstOrDefault();
                                        // run_it is the first header run that holds a Drawing;
                                        // before_it_run is the right-tab run, and the picture must
                                        // come after it, that is, on the right side of the header.
                                        Run run_it = user_header.Descendants<Run>().Where(run => run.Elements<Drawing>().Any()).FirstOrDefault();
                                        if (before_it_run != null && run_it != null && before_it_run.IsBefore(run_it))
                                        {
                                            // 若在内容控件内插入Logo.gif
                                            if (run_it.Descendants<pics.Picture>().Any())
                                            {
                                                // Only the first Picture inside that run is used;
                                                // GetHeaderPictureProperties adds the requested
                                                // image_hash key to values, so the value compared is
                                                // derived from the picture itself and not from its
                                                // position alone.
                                                pics.Picture pic = run_it.Descendants<pics.Picture>().FirstOrDefault();
                                                Common.GetHeaderPictureProperties(user_header, pic, new List<string>() { "image_hash" }, ref values);
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，页眉右侧的内容控件中应插入图片“Logo.gif”".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.8);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet(@"当前未在页眉右侧控件插入图片“Logo.gif”");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点3.4异常!" + "(" + e.Message + ")");
                        }
                        // 评分点3.5检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // 获取页眉
                                    Header user_header = Common.GetHeader(ref doc, -1, "default");
                                    // 页眉存在
                                    if (user_header != null && user_header.Descendants<Run>().Any())
                                    {
                                        // 获取Logo
                                        Run run_it = user_header.Descendants<Run>().Where(run => run.Elements<Drawing>().Any()).FirstOrDefault();
                                        // Uses the first drawing run in the header, without the
                                        // position test that 3.4 applies.
                                        if (run_it != null)
                                        {
                                            // 调用函数直接获取
                                            Common.GetDrawingProperties(run_it.Elements<Drawing>().FirstOrDefault(), new List<string>() { "extent_cx" }, ref values);
                                            // 判定宽度约束条件
                                            if (values["extent_cx"] != null && Int32.Parse(values["extent_cx"].ToString()) <= 2880000)
                                            {
                                                // extent_cx is parsed as Int32 and replaced by true
                                                // when it is at most 2,880,000; e.g. 2,880,000
                                                // passes while 2,880,001 keeps the raw number. A
                                                // value that does not parse throws, and the catch
                                                // below records the exception.
                                                values["extent_cx"] = true;
                                            }
                                            if (run_it.Descendants<pics.Picture>().Any())
                                            {
                                                pics.Picture pic = run_it.Descendants<pics.Picture>().FirstOrDefault();
                                                // The picture key from 3.4 is added again, so this
                                                // point needs both the width key and the image key
                                                // to come out as in the answer document.
                                                Common.GetHeaderPictureProperties(user_header, pic, new List<string>() { "image_hash" }, ref values);
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，应适当剪裁图片的长度，使页眉中的图片与学校名称共占用一行".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1.1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet(@"当前未使页眉中的图片与学校名称共占用一行");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点3.5异常!" + "(" + e.Message + ")");
                        }
                        // 评分点3.6检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // 获取页眉分割线属性
                                    values = GetPrs.GetHeaderProperties(ref doc, -1, "default", new List<string>() { "pBdr_bottom_val", "pBdr_bottom_color", "pBdr_bottom_sz" });
                                    // 判断格式要求
                                    if (values["pBdr_bottom_val"] != null)
                                    {
                                        // Three thin-thick gap sizes are all accepted by
                                        // collapsing each to true; pBdr_bottom_color and
                                        // pBdr_bottom_sz keep their raw values for comparison.
                                        if (values["pBdr_bottom_val"].ToString() == "thinThickSmallGap" || values["pBdr_bottom_val"].ToString() == "thinThickMediumGap" || values["pBdr_bottom_val"].ToString() == "thinThickLargeGap")
                                        {
                                            values["pBdr_bottom_val"] = true;
                                        }
                                    }


                                }, CheckPrs.Mode.EQUAL));
                            // Message per key: with a JObject template each false property gets
                            // its own sentence instead of one {key}-filled line.
                            Dictionary<string, String> gap = new Dictionary<string, String>();
                            // 分割线类型及所占字符长度，也就是分割线的宽度
                            gap.Add("pBdr_bottom_val", "当前页眉下方分隔线类型设置错误");
                            gap.Add("pBdr_bottom_color", "当前页眉下方分隔线颜色设置错误");
                            gap.Add("pBdr_bottom_sz", "当前页眉下方分隔线宽度设置错误");
                            JObject wrongInfos = JObject.FromObject(gap);
                            scorePoint.setDescription(@"“{文件名}”中，页眉下方的分隔线应设置为标准红色、2.25磅、上宽下细的双线型".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1.5);
                            // Each true key earns 0.5 of the 1.5 total; e.g. a correct colour and
                            // width with a wrong line type score 1.0 and report only the type
                            // message.
                            scorePoint.setSingleStepScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint.setWrongInfoTemplet(wrongInfos);
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点3.6异常!" + "(" + e.Message + ")");
                        }
                        // 评分点3.7检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("3.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // 获取页脚
                                    Footer user_footer = Common.GetFooter(ref doc, -1, "default");
                                    // 页脚存在
                                    if (user_footer != null && user_footer.Descendants<wps.WordprocessingShape>().Any())
                                    {
                                        // The footer counts as the expected built-in type only
                                        // when a VML rectangle whose Id contains the given label
                                        // and a text box holding a PAGE field are both found; both
                                        // are substring matches, and the field text must contain
                                        // PAGE followed by exactly three spaces and the
                                        // MERGEFORMAT switch.
                                        v.Rectangle user_wave = user_footer.Descendants<v.Rectangle>().Where(s => s.Id.Value.Contains("矩形 38")).FirstOrDefault();
                                        TextBoxContent user_page = user_footer.Descendants<TextBoxContent>().Where(t => t.InnerText.Contains("PAGE   \\* MERGEFORMAT")).FirstOrDefault();
                                        if (user_wave != null && user_page != null)
                                        {
                                            // Reached only when the footer also holds at least one
                                            // WordprocessingShape, so a footer made only of VML
                                            // content does not qualify.
                                            values.Add("footer", true);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，应插入“母版型（水平）”页脚".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前未插入“母版型（水平）”页脚");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点3.7异常!" + "(" + e.Message + ")");
                        }
                        // 评分点3.8检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // 获取页脚
                                    Footer user_footer = Common.GetFooter(ref doc, -1, "default");
                                    // 页脚存在
                                    if (user_footer != null && user_footer.Elements<Paragraph>().Any())
                                    {
                                        // PAGE（页码域）前内容校验
                                        Paragraph first_para = user_footer.Elements<Paragraph>().FirstOrDefault();
                                        string user_text = "";
                                        // Text comes from the first paragraph of the footer only;
                                        // runs containing a drawing or a field code are skipped,
                                        // so the page number field and the shape do not mix into
                                        // the address text.
                                        IEnumerable<Run> user_runs = first_para.Elements<Run>().Where(r => !r.Descendants<Drawing>().Any() && !r.Elements<FieldCode>().Any());
                                        foreach (Run r in user_runs)
                                        {
                                            user_text += r.InnerText.ToString();
                                        }
                                        // When the paragraph carries no plain text, the address is
                                        // taken from the first text box anywhere in the footer,
                                        // using its whole InnerText, including the text of any
                                        // field code inside it.
                                        if(user_text == "")
                                        {
                                            TextBoxContent user_page = user_footer.Descendants<TextBoxContent>().FirstOrDefault();
                                            if(user_page != null)
                                            {
                                                user_text = user_page.InnerText;
                                            }
                                        }
                                        // The text is stored even when empty, so unlike the
                                        // true-only points this one always yields a key and fails
                                        // through unequal text.
                                        values.Add("text", user_text);
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，页脚内容为“北京市海淀区中关村北大街55号 邮编：100871”".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.8);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前未在页脚正确输入学校地址");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点3.8异常!" + "(" + e.Message + ")");
                        }
                        // 评分点4.1检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    JObject GreenGroups;

                                    // Starts from the width and width type of table 1; the
                                    // trailing true flag is passed through to GetPrs, and the cell
                                    // group is then added to this same object.
                                    values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblW_w", "tblW_type" }, true);
                                    GreenGroups = new JObject();
                                    // The outer loop runs once, for row 2; the inner one covers
                                    // columns 2 to 6, the five subject columns.
                                    for (int i = 2; i <= 2; i++)
                                    {
                                        for (int j = 2; j <= 6; j++)
                                        {
                                            JObject user = GetPrs.GetTableCellProperties(ref doc, 1, i, j, new List<string>() { "tcW_w", "tcW_type" });
                                            // Only cells whose width type is pct join the group,
                                            // keyed like 2行3列 for row 2, column 3; a cell with any
                                            // other width type is left out of the group rather
                                            // than recorded as wrong.
                                            if (user["tcW_type"] != null && user["tcW_type"].ToString() == "pct")
                                            {
                                                GreenGroups.Add(String.Format("{0}行{1}列", i, j), user);
                                            }
                                        }
                                    }
                                    // 判断组长度是否一致
                                    JObject combineGroups = new JObject();
                                    // tcW_w appears only when Common.SelfEqual accepts the group
                                    // and fills combineGroups; otherwise the key is absent and the
                                    // point fails.
                                    if (Common.SelfEqual(GreenGroups, ref combineGroups))
                                    {
                                        values.Add("tcW_w", combineGroups);
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，包含绿色文本的成绩报告单表格应根据窗口大小自动调整表格宽度且语文、数学、英语、物理、化学所在列的列宽应设置为相等".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前未根据窗口大小自动调整表格宽度且将成绩报告单表格5科成绩所在的列设为等宽");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点4.1异常!" + "(" + e.Message + ")");
                        }
                        // 评分点5.1检验
                        try
                        {
                            // Table 2's row and column counts must both match the answer's; the
                            // template has no placeholders, so one message covers either mismatch.
                            ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 2, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL , true));
                            scorePoint.setDescription(@"“{文件名}”中，通知最后的蓝色文本应转换为一个6行6列的表格".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前未将通知最后的蓝色文本转换为一个6行6列的表格");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点5.1异常!" + "(" + e.Message + ")");
                        }
                        // 评分点5.2检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Reads gridSpan for three cells named in R<row>C<column>
                                    // form, then adds the cell counts of rows 1 and 5, so merges
                                    // in those two rows are judged by how many cells remain.
                                    values = GetPrs.GetTableCellsProperties(ref doc, 2, new List<string>() { "gridSpan_val" }, new string[] { "R2C4", "R4C2" , "R6C2" });
                                    Table t = Common.GetTable(ref doc, 2);
                                    if (t != null)
                                    {
                                        // ElementAt throws for a table with no rows, and
                                        // ElementAt(4) for fewer than five rows; the exception
                                        // lands in the catch below and the point gets no entry in
                                        // data.
                                        TableRow first_row = t.Elements<TableRow>().ElementAt(0);
                                        if (first_row != null)
                                        {
                                            // The keys 1行1列 and 5行1列 carry cell counts, so a wrong
                                            // count is named in the {key} template by its row.
                                            values.Add("1行1列", first_row.Elements<TableCell>().Count());
                                        }
                                        TableRow fifth_row = t.Elements<TableRow>().ElementAt(4);
                                        if (fifth_row != null)
                                        {
                                            values.Add("5行1列", fifth_row.Elements<TableCell>().Count());
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，参考样例图，将需要合并的单元格进行合并".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.6);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前表格第{key}单元格合并设置错误");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点5.2异常!" + "(" + e.Message + ")");
                        }
                        // 评分点5.3检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // Looks up the first drawing matched by the given name and the
                                    // first cell of table -1; either one can prove a dashed line
                                    // above the reply heading.
                                    Drawing drawing = Common.GetDrawing(ref doc, "直接连接符", 1);
                                    TableCell cell = Common.GetTableCell(ref doc, -1, 1, 1);
                                    if (drawing != null)
                                    {
                                        a.PresetGeometry preset_geometry = drawing.Anchor?.Descendants<a.PresetGeometry>().FirstOrDefault();
                                        a.PresetDash preset_dash = drawing.Anchor?.Descendants<a.PresetDash>().FirstOrDefault();
                                        if(preset_geometry != null && preset_dash != null)
                                        {
                                            // 若边线方式为虚线
                                            if (preset_geometry.Preset.Value.ToString() == "Line")
                                            {
                                                // Accepts a preset Line whose dash value contains
                                                // ash or ot, which covers names such as dash,
                                                // sysDash, dot or lgDashDot; a solid line leaves
                                                // line unset at this step.
                                                if (preset_dash.Val.ToString().Contains("ash") || preset_dash.Val.ToString().Contains("ot"))
                                                {
                                                    values["line"] = true;
                                                }
                                            }
                                        }
                                    }
                                    Paragraph user_para = Common.GetParagraph(ref doc, "家长会通知回执", 1, Common.MatchMode.Text);
                                    // A dashed connector counts only when the reply heading
                                    // paragraph lies after it in the document; in that case the
                                    // lambda returns before the table border is looked at.
                                    if (values["line"] != null && user_para.IsAfter(drawing))
                                    {
                                        values["line"] = true;
                                        return;
                                    }
                                    // Otherwise the first TopBorder of that cell is tested with
                                    // the same ash/ot substring rule, covering a reply table whose
                                    // top edge is dashed.
                                    if (cell != null && cell.Descendants<TopBorder>().Any())
                                    {
                                        string border_kind = cell.Descendants<TopBorder>().FirstOrDefault().Val.ToString();
                                        if (border_kind != null && border_kind.Contains("ash") || border_kind.Contains("ot"))
                                        {
                                            values["line"] = true;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // A cell without any TopBorder, or no cell found, sets
                                        // line to false explicitly.
                                        values["line"] = false;
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，“家长会通知回执”上方应存在虚线".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“家长会通知回执”上方未存虚线");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点5.3异常!" + "(" + e.Message + ")");
                        }
                        // 评分点5.4检验
                        try
                        {
                            // Alignment of the first paragraph matched by the reply heading text
                            // is compared with the answer's jc_val.
                            ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "家长会通知回执", 1,
                                new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，“家长会通知回执”应水平居中".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前段落“家长会通知回执”未设置水平居中");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点5.4异常!" + "(" + e.Message + ")");
                        }
                        // 评分点6.1检验
                        try
                        {
                            // Compares every field code in the first paragraph matched by the
                            // salutation text; at 2.5 this is the largest single share in the
                            // first document.
                            ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, @"尊敬的", 1,
                                new List<string>() { "all_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，“尊敬的”和“学生家长”之间应存在学生姓名域，且数据源来自“学生成绩表.xlsx”".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(2.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前未在“尊敬的”和“学生家长”之间正确插入学生姓名");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点6.1异常!" + "(" + e.Message + ")");
                        }
                        // 评分点6.2检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // Row 1, columns 2 to 4 of table 1: the first paragraph's
                                    // field codes are stored as read, so a cell without fields
                                    // stores a null token.
                                    for (int i = 1; i <= 1; i++)
                                    {
                                        for (int j = 2; j <= 4; j++)
                                        {
                                            JObject user = GetPrs.GetTableCellParagraphProperties(ref doc, 1, i, j, new List<string>() { "all_field_codes" }, 1);
                                            values.Add(String.Format("{0}行{1}列", i, j), user["all_field_codes"]);
                                        }
                                    }
                                    // Row 3, columns 2 to 7: the numeric picture switch \#0.00 is
                                    // removed so this point checks only which fields were
                                    // inserted; e.g. MERGEFIELD X \#0.00 and MERGEFIELD X with the
                                    // switch omitted compare the same here, and number format is
                                    // left to 6.3.
                                    for(int i = 3; i <= 3; i++)
                                    {
                                        for(int j = 2; j <= 7; j++)
                                        {
                                            JObject user = GetPrs.GetTableCellParagraphProperties(ref doc, 1, i, j, new List<string>() { "all_field_codes" }, 1);
                                            if (user["all_field_codes"] != null)
                                            {
                                                user["all_field_codes"] = user["all_field_codes"].ToString().Replace("\\#0.00", "");
                                            }
                                            else
                                            {
                                                // A cell without field codes becomes an empty
                                                // string, so the key is still present and the
                                                // failing cell can be named through {key}.
                                                user["all_field_codes"] = "";
                                            }
                                            values.Add(String.Format("{0}行{1}列", i, j), user["all_field_codes"]);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，应在“期中考试成绩报告单”的相应单元格中分别插入学生姓名、学号、各科成绩、总分域".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(2);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前第{key}未正确插入域");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点6.2异常!" + "(" + e.Message + ")");
                        }
                        // 评分点6.3检验
                        try
                        {
                            // Covers the same row-3 cells of table 1 as 6.2, columns 2 to 7, but
                            // compares the field codes with their switches kept.
                            ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 3, 2, 3, 7, new List<string>() { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，所有成绩均应保留两位小数".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前第{key}未正确保留两位小数");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点6.3异常!" + "(" + e.Message + ")");
                        }
                        // 评分点6.4检验
                        try
                        {
                            // Row 4, columns 2 to 6 compares visible cell text, so the averages
                            // must equal the answer's text exactly, including the number of
                            // decimals shown.
                            ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 4, 2, 4, 6, new List<string>() { "text" }, 1, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，“期中考试成绩报告单”的班级各科平均分数据应来自“学生成绩表.xlsx”的最后一行".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“期中考试成绩报告单”第{key}单元格未正确插入平均分");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点6.4异常!" + "(" + e.Message + ")");
                        }
                        // 评分点7.1检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    Paragraph user_para = Common.GetParagraph(ref doc, "家长会通知", 1, Common.MatchMode.Text);
                                    // Computed before the paragraph lookup as the baseline for the
                                    // size test; e.g. a run size of 32 half-points gives 16, which
                                    // passes against a default of 10.5.
                                    double default_fs = Common.DefaultParagraphFontSize(ref doc);
                                    if (user_para != null)
                                    {
                                        // Only the first RunProperties descendant is read, so a
                                        // title split into runs of different sizes is judged by
                                        // its first run.
                                        RunProperties r = user_para.Descendants<RunProperties>().FirstOrDefault();
                                        if (r != null && r.FontSize != null)
                                        {
                                            values["sz_val"] = r.FontSize.Val.ToString();
                                        }
                                        // The title passes only when its run size (half-points,
                                        // halved to points) is strictly larger than the document
                                        // default paragraph size. A missing size on the first
                                        // RunProperties leaves sz_val null, so the check ends false.
                                        if(values["sz_val"] != null && double.Parse(values["sz_val"].ToString()) / 2 > default_fs)
                                        {
                                            values["sz_val"] = true;
                                            return;
                                        }
                                        else
                                        {
                                            // Also reached when FontSize is absent; when the title
                                            // paragraph is not found at all, values stays empty
                                            // instead.
                                            values["sz_val"] = false;
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，“{内容}”标题字号应加大".Replace("{文件名}", user_file)
                                                                                .Replace("{内容}", "家长会通知"));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.8);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint.setWrongInfoTemplet(@"当前“{内容}”字体未适当加大".Replace("{内容}", "家长会通知"));
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add("评分点7.1异常" + e.Message);
                        }
                        // 评分点7.2检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref JObject values) => {
                                    // values is replaced by the heading's color. The test is
                                    // inverted: exactly FF0000 fails, and any other value,
                                    // including no color at all, passes.
                                    values = GetPrs.GetParagraphStyleProperties(ref doc, @"家长会通知", 1, new List<string>() { "color_val" }, Common.MatchMode.Text);
                                    if (values["color_val"] != null && values["color_val"].ToString() == @"FF0000")
                                    {
                                        values["color_val"] = false;
                                        return;
                                    }
                                    values["color_val"] = true;
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，应修改红色标题的颜色".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.8);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前未修改红色标题的颜色");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add("评分点7.2异常!" + "(" + e.Message + ")");
                        }
                        // 评分点7.3检验
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, @"家长会通知", 1,
                                new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，标题应居中".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.8);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“{内容}”标题未居中".Replace("{内容}", "家长会通知"));
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add("评分点7.3异常!" + "(" + e.Message + ")");
                        }
                        // 评分点7.4检验
                        try
                        {
                            // Each key is the start of a body paragraph and the value 1 its
                            // occurrence; ind_firstLineChars is compared for each, and in
                            // WordprocessingML this attribute counts hundredths of a character, so
                            // two characters appear as 200. A failing paragraph is named by its
                            // key.
                            Dictionary<string, int> paras = new Dictionary<string, int>()
                            {
                                {"时光荏苒", 1},
                                {"为了您的孩子在学校", 1},
                                {"参会回执请于", 1},
                                {"温馨提示", 1},
                                {"顺祝", 1},
                                {"身体健康，万事如意", 1}
                            };
                            ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, JObject.FromObject(paras), new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，黑色文本内容“时光荏苒......万事如意！”应首行缩进两字符".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前段落“{key}......”未设置首行缩进两字符");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点7.4异常!" + "(" + e.Message + ")");
                        }
                        // 评分点7.5检验
                        try
                        {
                            // The two sign-off lines, each located by its text with occurrence 1;
                            // both alignments must match the answer's.
                            Dictionary<string, int> paras = new Dictionary<string, int>()
                            {
                            {"向阳路中学", 1},
                            {"2014年04月24日", 1},
                            };
                            ScorePoint scorePoint = new ScorePoint("7.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, JObject.FromObject(paras), new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，黑色文本内容的最后两行落款右对齐".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前段落“{key}”对齐方式设置错误");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点7.5异常!" + "(" + e.Message + ")");
                        }
                        // 评分点7.6检验
                        try
                        {
                            // Pages is read from the document's extended properties, a count
                            // stored in the file rather than a fresh layout of the content.
                            ScorePoint scorePoint = new ScorePoint("7.6", CheckPrs.CheckExtendedProperties(ref user_doc, ref answer_doc, new List<string>() { "Pages" }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，所有的内容应一页显示".Replace("{文件名}", user_file));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前整个通知占用了{userValue}页");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点7.6异常!" + "(" + e.Message + ")");
                        }
                        // The answer copy is closed inside its own branch and the user copy after
                        // it, so each document is closed only when its Open succeeded, and a
                        // failed answer open still releases the user file.
                        Common.Close(ref answer_doc);
                    }
                    Common.Close(ref user_doc);
                }
                #endregion
                #endregion

                #region 3 家长会通知题

                // Section 3 runs whether or not Word.docx opened; its points need only the merged
                // notice present in both folders.
                if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
                {
                    if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                    {
                        // 评分点8.1检验
                        try
                        {
                            // As in 1.1, the existence check runs only after the file has opened,
                            // so the point is scored after a successful open and is absent
                            // otherwise.
                            ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckFileExists(user_file_path, user_file_2));
                            scorePoint.setDescription(@"应存在文档“正式家长会通知.docx”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            scorePoint.setWrongInfoTemplet(@"当前未存在文档“{文件名}”".Replace("{文件名}", user_file_2));
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add("评分点8.1异常" + e.Message);
                        }
                        // 评分点8.2检验
                        try
                        {
                            // Fifteen student names, each looked up as paragraph text with
                            // occurrence 1; the mode is all-or-nothing, so every one must be found
                            // to earn the 3 points.
                            Dictionary<string, int> paras = new Dictionary<string, int>()
                            {
                                {"宋子丹", 1},
                                {"郑菁华", 1},
                                {"张雄杰", 1},
                                {"江晓勇", 1},
                                {"齐小娟", 1},
                                {"宋子文", 1},
                                {"马小军", 1},
                                {"郑秀丽", 1},
                                {"刘小红", 1},
                                {"陈家洛", 1},
                                {"方天宇", 1},
                                {"郎润", 1},
                                {"习志敏", 1},
                                {"张馥郁", 1},
                                {"李北冥", 1},
                            };
                            ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // 按姓名查找含有正文通知段落
                                    foreach (KeyValuePair<string, int> o in paras)
                                    {
                                        // A name is added as true only when a paragraph matched by
                                        // it is found; a missing notice leaves its key out, and
                                        // the {key} template then names that student.
                                        if (Common.GetParagraph(ref doc, o.Key, o.Value, Common.MatchMode.Text) != null)
                                        {
                                            values.Add(o.Key, true);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，应存在学号为C121401～C121405、C121416～C121420、C121440～C121444的15位同学的家长会通知".Replace("{文件名}", user_file_2));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(3);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前未为“{key}”同学生成家长会通知");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点8.2异常!" + "(" + e.Message + ")");
                        }

                        // 评分点8.3检验
                        try
                        {
                            // The stored page count must equal the answer's; the description
                            // expects 15, one per notice, so any blank page raises the count and
                            // fails the point.
                            ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckExtendedProperties(ref user_doc_2, ref answer_doc_2, new List<string>() { "Pages" }, CheckPrs.Mode.EQUAL));
                            scorePoint.setDescription(@"“{文件名}”中，应存在15页独立的通知，有空白页应删除".Replace("{文件名}", user_file_2));
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前通知页面共{userValue}页");
                            this.data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string wrongInfo in scorePoint.getWrongInfo())
                            {
                                this.wrongInfo.Add(wrongInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            this.wrongInfo.Add(@"评分点8.3异常!" + "(" + e.Message + ")");
                        }


                        // Same nesting as section 1: the answer copy closes first, then the user
                        // copy.
                        Common.Close(ref answer_doc_2);
                    }
                    Common.Close(ref user_doc_2);

                }
                #endregion

                #region 构造返回Json对象
                // data, OpenDocErrors and WrongInfo are added only when non-empty, so readers of
                // the result must treat these keys as optional.
                if (data.Any())
                {
                    result.Add("data", data);
                }
                if (openDocErrors.Any())
                {
                    result.Add("OpenDocErrors", openDocErrors);
                }
                if (wrongInfo.Any())
                {
                    result.Add("WrongInfo", wrongInfo);
                }
                // Count is the number of points that reached data, at most 28 + 3 = 31; points
                // that threw or whose documents did not open are not counted.
                result.Add("Count", data.Count);
                // Score is the plain sum of user scores, out of 30 when every point ran.
                result.Add("Score", totalScore);
                result.Add("Style", "Table");
                #endregion
                // Returns the instance field filled above, the same object on every call.
                return result;
            }
        #endregion
    }
}
