/*
 * Grades a student's Word.docx by comparing it with a reference answer copy and, for one check,
 * with the unedited source copy, then returns a JSON report of per-check results, messages and a
 * summed score. Check opens the user copy first and runs checks only if that succeeds; the answer
 * copy is opened, closed and later reopened around a short source-copy phase. Each check builds a
 * ScorePoint from a CheckPrs comparison, appends its result to data, adds its score to totalScore
 * and copies its messages into wrongInfo. Each check has its own try/catch, so a failure records
 * one message and the remaining checks still run. Custom checks pass a delegate that reads
 * properties from a document into a JObject, often turning acceptable variants into true so
 * differently written but acceptable settings compare equal.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Word.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields that Check fills and never clears, so one
    /// instance serves one Check call. A second call would append to the same arrays and then stop
    /// at result.Add, because JObject.Add throws when a property name such as "Count" already
    /// exists.
    /// </summary>
    class question_154995
    {
        /// <summary>
        /// The final report. Check adds "data", "OpenDocErrors" and "WrongInfo" only when they are
        /// non-empty, and always adds "Count", "Score" and "Style".
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Holds one entry per check that finished without an exception, in the order the checks
        /// run. Its size becomes the reported "Count", so a check that throws lowers the count as
        /// well as adding no result.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, which may add entries to it. The report
        /// includes it only when it holds at least one entry.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from every ScorePoint plus one line for each check that threw.
        /// Those lines are prefixed with the check number, as in "评分点7.2异常!(...)"; check 2.1 is the
        /// one block that omits the "!(" and ")" around the message.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the checks that completed; a check whose block throws
        /// contributes nothing to it.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// All three roles use the same file name. Only the path argument given to Check tells the
        /// user, source and answer copies apart when Common.Open is called.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";

        /// <summary>
        /// Open handles filled by Common.Open through ref. user_doc stays open for the whole
        /// scoring run, answer_doc is closed after check 10.2 and reopened for checks 11.2 onward,
        /// and source_doc is open only for check 11.1.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a constant status string without touching any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs three phases that must stay in this order while user_doc remains open: checks 2.1
        /// to 10.2 against the answer copy, check 11.1 against the source copy, then checks 11.2 to
        /// 15.3 against a freshly reopened answer copy. If the user copy fails to open, nothing is
        /// scored and the result carries only the open errors, a Count of 0 and a Score of 0. If
        /// the answer or source copy fails to open, only the phase that depends on that open is
        /// skipped.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every check depends on user_doc, and the matching Common.Close(ref user_doc) sits
            // inside this block, so a failed open never reaches a close call.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // First answer-copy phase. If this open fails, checks 2.1 to 10.2 are skipped, but
                // the source phase and the second answer phase still try their own opens.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {

                    #region  评分点2.1：Word.docx中，应插入“边线型”封面
                    // Cover check: the delegate takes the first top-level content control of the
                    // body and requires a DocPartGallery descendant whose value is "Cover Pages"
                    // plus at least one table row. It then records the width type of the first
                    // cell properties found in that first row. A document without this structure
                    // leaves values empty.
                    try
                    {
                        // The first constructor argument is the check id and the second is the
                        // comparison result from CheckPrs, which is computed before any setter
                        // below runs.
                        var scorePoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                // Only direct children of Body are searched, so a content control
                                // nested inside a paragraph or a table is not seen. The Body?
                                // operator short-circuits the whole chain, so a missing body gives
                                // null instead of throwing.
                                var sdt_block = doc.MainDocumentPart.Document.Body?.Elements<SdtBlock>()
                                                   .FirstOrDefault();  //该文档首先为一个sdt内容控件，其本体为一个由Cover Pages命名的DocPartGallery样式控件，封面文字均包含在此内容控件内
                                if (sdt_block != null && sdt_block.Descendants<DocPartGallery>().Any())  //判断是否在sdt内容控件下一级包含一个由Cover Pages命名的DocPartGallery样式控件
                                {
                                    // Only the first DocPartGallery descendant is compared, even
                                    // if the control holds several.
                                    if(sdt_block.Descendants<DocPartGallery>().First().Val?.ToString() == "Cover Pages"
                                        && sdt_block.Descendants<TableRow>().Any())                                                    
                                    {
                                       // Holds the first TableRow of the control; the Descendants
                                       // call below searches every cell of that row for the first
                                       // TableCellProperties.
                                       var cell = sdt_block.Descendants<TableRow>().FirstOrDefault();
                                       if(cell.Descendants<TableCellProperties>().Any()){
                                            var cellProperty = cell.Descendants<TableCellProperties>().FirstOrDefault();
                                            // The null-conditional chain yields null when the cell
                                            // has no width or the width has no type attribute. In
                                            // that case the "type" key is still added, holding a
                                            // JSON null.
                                            values.Add("type", cellProperty.TableCellWidth?.Type?.Value.ToString());
                                        }

                                    }

                                }
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应插入“边线型”封面");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4); //此评分点占分0.4
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未插入“边线型”封面");
                        // The setters above run before getResult, getUserScore and getWrongInfo
                        // are read, and every check below repeats this same order.
                        data.Add(scorePoint.getResult());
                        // A check that throws before this line adds no score, so totalScore counts
                        // only the checks that completed.
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        // When any step above throws, only this message is recorded. data gets no
                        // entry, totalScore is unchanged, and the following checks still run.
                        wrongInfo.Add("评分点2.1异常" + err.Message);
                    }
                    #endregion

                    #region  评分点2.2：Word.docx中，开头的文本应移动到封面对应的占位符中，效果与“Wpic01.png”一致
                    // Cover placeholders: GetSdtsContent reads the company, title and subtitle
                    // placeholders of the first content control. The title only needs to contain
                    // "中国翻译服务业" and is then replaced by true, so extra words around it still
                    // match. The company and subtitle entries are compared exactly as read.
                    try
                    {
                        var scorePoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                // Assigning to values replaces the JObject that the caller passed
                                // in, which is why the delegate takes it by ref; anything written
                                // to the old object before this line would be lost.
                                values = GetPrs.GetSdtsContent(ref doc, 1, new List<string>{"公司", "标题", "副标题"});
                                // The JObject indexer returns null for a missing key, so a
                                // document without a title placeholder keeps the key absent
                                // instead of throwing.
                                if(values["标题"] != null && values["标题"].ToString().Contains("中国翻译服务业")){
                                    values["标题"] = true;
                                }
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，开头的文本应移动到封面对应的占位符中，效果与“Wpic01.png”一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6); //此评分点占分0.6
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前封面“{key}”占位符内容设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点2.3：Word.docx中，应删除封面中多余的占位符
                    // Records each alias name found under the first top-level content control as a
                    // true key. Any placeholder the user left in place adds a key, and any one
                    // removed drops a key, so the key set must match what the same walk finds in
                    // the answer copy.
                    try
                    {
                        var scorePoint = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                GetPrs.GetAllPlainTextSdtAlias(ref doc, 1);
                                var body = doc.MainDocumentPart.Document.Body;
                                if (body != null)
                                {
                                    var sdts = body.Elements<SdtBlock>();
                                    // With no top-level content control, values stays empty and an
                                    // empty key set is compared.
                                    if(sdts.Count() < 1){
                                        return;
                                    }
                                    var dps = sdts.ElementAt(0).Descendants<SdtAlias>();
                                    foreach (var dp in dps)
                                    {
                                        // Ancestors<SdtProperties> finds an enclosing sdtPr, so an
                                        // alias counts only when it belongs to some content
                                        // control's properties. An alias name that appears twice
                                        // just sets the same key again through the indexer, which,
                                        // unlike Add, does not throw.
                                        var topsdts = dp.Ancestors<SdtProperties>().FirstOrDefault();
                                        if (dp.Val != null && topsdts != null)
                                        {
                                            values[dp.Val.ToString()] = true;
                                        }
                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应删除封面中多余的占位符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4); //此评分点占分0.4
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未删除封面多余占位符");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点3.1：考生文件夹下“文档样式.docx”文件中所有的样式应复制到“Word.docx”中
                    try
                    {
                        var scorePoint = new ScorePoint("3.1", CheckPrs.CheckStyleProperties(
                            ref user_doc, ref answer_doc,
                            "heading 1",
                            new List<string>{"jc_val", "keepNext", "spacing_beforeLines", "spacing_afterLines", "outlineLvl_val", "rFonts_ascii", "rFonts_eastAsia", "b", "sz_val"  },
                            true,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("考生文件夹下“文档样式.docx”文件中所有的样式应复制到“Word.docx”中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1); //此评分点占分1
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未将“文档样式.docx”文件中的样式复制到当前文档");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.1：Word.docx中，“标题1”样式的编号格式应设置为“第一章，第二章，第三章.…”
                    // Reads the numbering format and level text of "heading 1". Either
                    // "koreanDigital2" or "chineseCountingThousand" is accepted by turning
                    // numFmt_val into true, so a user copy using one and an answer copy using the
                    // other still compare equal. lvlText_val must match exactly.
                    try
                    {
                        var scorePoint = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                // Replaces values wholesale, so both requested keys come only from
                                // GetStyleProperties; the false argument is passed through
                                // unchanged.
                                values = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string>{ "numFmt_val", "lvlText_val" }, false);
                                if(values["numFmt_val"] != null){
                                    if(values["numFmt_val"].ToString() == "koreanDigital2" || values["numFmt_val"].ToString() == "chineseCountingThousand"){
                                        values["numFmt_val"] = true;
                                    }
                                }
                                
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题1”样式的编号格式应设置为“第一章，第二章，第三章.…”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前“标题1”【编号格式】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.2：Word.docx中，“标题1”样式的编号之后应用空格与标题内容隔开
                    try
                    {
                        // Compares only the suffix that follows the heading 1 number; any value
                        // equal to the answer copy's passes.
                        var scorePoint = new ScorePoint("4.1.2", CheckPrs.CheckStyleProperties(
                            ref user_doc, ref answer_doc,
                            "heading 1",
                            new List<string> { "suff_val" },
                            false,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题1”样式的编号之后应用空格与标题内容隔开");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4); //此评分点占分0.4
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前“标题1”编号之后未用空格隔开");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.3：Word.docx中，“标题1”样式的编号对齐方式应设置为左对齐，且对齐位置为“0厘米”
                    // Builds two keys: lvlJc_val, copied as read, and jcPos, derived from the
                    // numbering indents. With only firstLine present, jcPos is left plus
                    // firstLine, each rounded to two places. With only hanging present, jcPos is
                    // left minus hanging/567, so left "0" and hanging "567" give 0 minus 1.00,
                    // which is -1. With both or neither present, jcPos is not added.
                    try
                    {
                        var scorePoint = new ScorePoint("4.1.3", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                double indFirstLine = 0;
                                double hanging = 0;
                                double indentLeft = 0;
                                // Requests the alignment and all three indents from the numbering
                                // definition linked to the style; the false argument is passed
                                // through unchanged.
                                var numberingValue = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string> { "lvlJc_val", "numbering_ind_firstLine" , "numbering_ind_left" , "numbering_ind_hanging"}, false);
                                if(numberingValue["lvlJc_val"] != null){
                                    values["lvlJc_val"] = numberingValue["lvlJc_val"];
                                }
                                // A missing left indent keeps indentLeft at 0, so jcPos then rests
                                // on firstLine or hanging alone.
                                if(numberingValue["numbering_ind_left"] != null){
                                    // double.Parse uses the current culture and throws on text
                                    // that is not a number. If that exception propagates out of
                                    // CheckCustomProperties, the catch below records it and only
                                    // this check is lost.
                                    indentLeft = Math.Round(double.Parse(numberingValue["numbering_ind_left"].ToString()), 2);
                                }
                                // The two branches are mutually exclusive, so values.Add("jcPos")
                                // runs at most once and cannot hit JObject's duplicate-key
                                // exception.
                                if(numberingValue["numbering_ind_firstLine"] != null && numberingValue["numbering_ind_hanging"] == null){
                                    indFirstLine = Math.Round(double.Parse(numberingValue["numbering_ind_firstLine"].ToString()), 2);
                                    values.Add("jcPos", indentLeft + indFirstLine);
                                }else if(numberingValue["numbering_ind_hanging"] != null && numberingValue["numbering_ind_firstLine"] == null){
                                    hanging = Math.Round(double.Parse(numberingValue["numbering_ind_hanging"].ToString())/567, 2);
                                    values.Add("jcPos", (indentLeft - hanging));
                                }
                                
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题1”样式的编号对齐方式应设置为左对齐，且对齐位置为“0厘米”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4); //此评分点占分0.4
                        // Paired with a per-key template object, so each failing key, lvlJc_val or
                        // jcPos, is reported with its own message instead of one shared line.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);  //实际输出评分模式
                        JObject wrongInfoTemplate = new JObject();  //设置错误信息组
                        wrongInfoTemplate.Add("lvlJc_val", "当前“标题1”样式的对齐方式设置错误");
                        wrongInfoTemplate.Add("jcPos", "当前“标题1”样式的对齐位置设置错误");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplate);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.3异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.4：Word.docx中，“标题2”样式的编号格式应设置为“1.1,1.2,1.3.…”
                    try
                    {
                        // Only lvlText_val of "heading 2" is put into values, as a string, so the
                        // comparison rests on the level text pattern alone. If that value is
                        // missing, values stays empty.
                        var scorePoint = new ScorePoint("4.1.4", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                var numberingValue = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string> { "numFmt_val", "lvlText_val" }, false);
                                if(numberingValue["lvlText_val"] != null){
                                    values.Add("lvlText_val", numberingValue["lvlText_val"].ToString());
                                }
 
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题2”样式的编号格式应设置为“1.1,1.2,1.3.…”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前“标题2”【编号格式】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.4异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.5：Word.docx中，“标题2”样式的编号之后应用空格与标题内容隔开且根据标题1重新开始编号
                    try
                    {
                        // Uses the same suffix comparison as check 4.1.2, applied to "heading 2".
                        var scorePoint = new ScorePoint("4.1.5", CheckPrs.CheckStyleProperties(
                            ref user_doc, ref answer_doc,
                            "heading 2",
                            new List<string> { "suff_val" },
                            false,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题2”样式的编号之后应用空格与标题内容隔开且根据标题1重新开始编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前“标题2”编号之后未用空格隔开");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.5异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.6：Word.docx中，“标题2”样式的编号对齐方式应设置为左对齐，且对齐位置为“0厘米”
                    try
                    {
                        // Uses the same jcPos derivation as check 4.1.3, applied to "heading 2".
                        // The formula is written out separately in each of the three alignment
                        // checks, so a change to it must be repeated in all of them.
                        var scorePoint = new ScorePoint("4.1.6", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                double indFirstLine = 0;
                                double hanging = 0;
                                double indentLeft = 0;
                                var numberingValue = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string> { "lvlJc_val", "numbering_ind_firstLine" , "numbering_ind_left" , "numbering_ind_hanging"}, false);
                                if(numberingValue["lvlJc_val"] != null){
                                    values["lvlJc_val"] = numberingValue["lvlJc_val"];
                                }
                                if(numberingValue["numbering_ind_left"] != null){
                                    indentLeft = Math.Round(double.Parse(numberingValue["numbering_ind_left"].ToString()), 2);
                                }
                                if(numberingValue["numbering_ind_firstLine"] != null  && numberingValue["numbering_ind_hanging"] == null){
                                    indFirstLine = Math.Round(double.Parse(numberingValue["numbering_ind_firstLine"].ToString()), 2);
                                    values.Add("jcPos", indentLeft + indFirstLine);
                                }else if(numberingValue["numbering_ind_hanging"] != null && numberingValue["numbering_ind_firstLine"] == null){
                                    hanging = Math.Round(double.Parse(numberingValue["numbering_ind_hanging"].ToString())/567, 2);
                                    values.Add("jcPos", (indentLeft - hanging));
                                }
                                
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题2”样式的编号对齐方式应设置为左对齐，且对齐位置为“0厘米”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4); //此评分点占分0.4
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);  //实际输出评分模式
                        JObject wrongInfoTemplate = new JObject();  //设置错误信息组
                        wrongInfoTemplate.Add("lvlJc_val", "当前“标题2”样式的对齐方式设置错误");
                        wrongInfoTemplate.Add("jcPos", "当前“标题2”样式的对齐位置设置错误");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplate);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.6异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.7：Word.docx中，“标题3”样式的编号格式应设置为“1.1.1,1.1.2,1.1.3.…”
                    try
                    {
                        // Compares the level text of "heading 3" exactly as read; no variants are
                        // normalised here.
                        var scorePoint = new ScorePoint("4.1.7", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                var numberingValue = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string> { "numFmt_val", "lvlText_val" }, false);
                                if(numberingValue["lvlText_val"] != null){
                                    values.Add("lvlText_val", numberingValue["lvlText_val"].ToString());
                                }
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题3”样式的编号格式应设置为“1.1.1,1.1.2,1.1.3.…”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前“标题3”【编号格式】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.7异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.8：Word.docx中，“标题3”样式的编号之后应用空格与标题内容隔开且根据标题2重新开始编号
                    try
                    {
                        // Uses the same suffix comparison as 4.1.2, applied to "heading 3".
                        var scorePoint = new ScorePoint("4.1.8", CheckPrs.CheckStyleProperties(
                            ref user_doc, ref answer_doc,
                            "heading 3",
                            new List<string> { "suff_val" },
                            false,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题3”样式的编号之后应用空格与标题内容隔开且根据标题2重新开始编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前“标题3”编号之后未用空格隔开");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.8异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点4.1.9：Word.docx中，“标题3”样式的编号对齐方式应设置为左对齐，且对齐位置为“0厘米”
                    try
                    {
                        // Uses the same jcPos derivation as 4.1.3, applied to "heading 3".
                        var scorePoint = new ScorePoint("4.1.9", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                double indFirstLine = 0;
                                double hanging = 0;
                                double indentLeft = 0;
                                var numberingValue = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string> { "lvlJc_val", "numbering_ind_firstLine" , "numbering_ind_left" , "numbering_ind_hanging"}, false);
                                if(numberingValue["lvlJc_val"] != null){
                                    values["lvlJc_val"] = numberingValue["lvlJc_val"];
                                }
                                if(numberingValue["numbering_ind_left"] != null){
                                    indentLeft = Math.Round(double.Parse(numberingValue["numbering_ind_left"].ToString()), 2);
                                }
                                if(numberingValue["numbering_ind_firstLine"] != null && numberingValue["numbering_ind_hanging"] == null){
                                    indFirstLine = Math.Round(double.Parse(numberingValue["numbering_ind_firstLine"].ToString()), 2);
                                    values.Add("jcPos", indentLeft + indFirstLine);
                                }else if(numberingValue["numbering_ind_hanging"] != null && numberingValue["numbering_ind_firstLine"] == null){
                                    hanging = Math.Round(double.Parse(numberingValue["numbering_ind_hanging"].ToString())/567, 2);
                                    values.Add("jcPos", indentLeft - hanging);
                                }
                                
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，“标题3”样式的编号对齐方式应设置为左对齐，且对齐位置为“0厘米”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4); //此评分点占分0.4
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);  //实际输出评分模式
                        JObject wrongInfoTemplate = new JObject();  //设置错误信息组
                        wrongInfoTemplate.Add("lvlJc_val", "当前“标题3”样式的对齐方式设置错误");
                        wrongInfoTemplate.Add("jcPos", "当前“标题3”样式的对齐位置设置错误");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplate);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点4.1.9异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点5.1.1：Word.docx中，标题3.1下方的绿色文本应转换为3列16行的表格
                    try
                    {
                        // Row and column counts of table 1 must equal the answer copy's. The
                        // trailing true is passed through to CheckTableProperties.
                        var scorePoint = new ScorePoint("5.1.1", CheckPrs.CheckTableProperties(
                             ref user_doc, ref answer_doc,
                             1,
                             new List<string> { "row_count", "column_count"},
                             CheckPrs.Mode.EQUAL,
                             true
                        ));
                        scorePoint.setDescription("Word.docx中，标题3.1下方的绿色文本应转换为3列16行的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8); //此评分点占分0.8
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未将绿色文本转换为3列16行的表格");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点5.1.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点5.1.2：Word.docx中，应根据窗口调整表格的宽度
                    try
                    {
                        // Reads the width and width type of table 1. A width whose number, after
                        // '%' is stripped from either end, lies in [99, 100] becomes true: "100%"
                        // gives 100 and passes, and "99.5" passes. "5000" stays as read and must
                        // match the answer copy's value exactly. tblW_type is always compared as
                        // read.
                        var scorePoint = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                values = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblW_w", "tblW_type" }, true);
                                if(values["tblW_w"] != null){
                                    // double.Parse throws when the trimmed text is not a number,
                                    // and that failure ends this check only.
                                    double tblW = double.Parse(values["tblW_w"].ToString().Trim('%'));
                                    if(tblW >= 99 && tblW <= 100){  //出题人没设置为自动调整表格大小
                                        values["tblW_w"] = true;
                                    }
                                    
                                }
                                
                                
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应根据窗口调整表格的宽度");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表格未根据窗口自动调整");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点5.1.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点5.1.3：Word.docx中，应调整表格各列为等宽
                    // Collects the width properties of row 1, columns 1 to 3 of table 1, keyed
                    // like "1行2列". A cell is kept only when its width type is "pct" and a width
                    // exists. Common.SelfEqual then decides whether the collected cells agree and
                    // fills temp, which becomes the single compared key tcW_w. When SelfEqual
                    // returns false, values stays empty.
                    try
                    {
                        var scorePoint = new ScorePoint("5.1.3", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                
                                JObject layout = new JObject();
                                JObject temp = new JObject();  //最终待对比格式的评分点的值都保存在该对象中
                                // Both loop bounds are 1, so only row 1 is visited. The keys carry
                                // the row number, so more rows could be added without key clashes.
                                for(int row = 1; row <= 1; row++){
                                    for(int column = 1; column <= 3; column++){
                                        JObject cellValues = GetPrs.GetTableCellProperties(ref doc, 1, row, column, new List<string> { "tcW_w", "tcW_type" });
                                        // Cells whose width type is not "pct", such as fixed
                                        // widths, are left out, so a table sized in absolute units
                                        // contributes fewer entries to layout.
                                        if(cellValues["tcW_type"] != null && cellValues["tcW_type"].ToString() == "pct" && cellValues["tcW_w"] != null){
                                            layout.Add($"{row}行{column}列", cellValues);
                                        }
                                    }
                                }
                                
                                //比较其它单元格与第一行第一列的单元格宽度属性是否一致
                                if(Common.SelfEqual(layout, ref temp)){
                                    values.Add("tcW_w", temp);
                                }
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应调整表格各列为等宽");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表格未设置为各列等宽");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点5.1.3异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点5.2.1：Word.docx中，应为表格应用一种恰当的样式，并取消勾选“第一列”的复选框
                    try
                    {
                        // Any table style other than "TableGrid" becomes true, so any applied
                        // style passes as long as the answer copy's style is also not "TableGrid".
                        // "TableGrid" itself, or a missing style, is compared as read.
                        // tblLook_firstColumn is then added from the table properties and must
                        // match the answer copy's setting.
                        var scorePoint = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                values = GetPrs.GetTableStyle(ref doc, 1);
                                if(values["StyleName"] != null && values["StyleName"].ToString() != "TableGrid"){
                                    values["StyleName"] = true;
                                }
                                // JObject.Add rejects an existing name, so this line throws if
                                // GetTableStyle already returned a tblLook_firstColumn key; the
                                // indexer form would overwrite it instead.
                                values.Add("tblLook_firstColumn", GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblLook_firstColumn" }, true)["tblLook_firstColumn"]);
                                
 
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应为表格应用一种恰当的样式，并取消勾选“第一列”的复选框");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6); //此评分点占分0.6
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        JObject wrongInfoTemplate = new JObject();  //设置错误信息组
                        wrongInfoTemplate.Add("StyleName", "当前表格未应用一种恰当的样式");
                        wrongInfoTemplate.Add("tblLook_firstColumn", "当前表格未取消“第一列”");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplate);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点5.2.2：Word.docx中，应将表格中的文字颜色修改为黑色
                    try
                    {
                        // Reads the paragraph colour values of table 1, rows 1 to 16 and columns 1
                        // to 3, but only when the table has exactly 16 rows. Any other row count,
                        // or a missing table, leaves values empty. The {key} placeholder in the
                        // template is filled with each failing cell.
                        var scorePoint = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                var table = Common.GetTable(ref doc, 1);
                                if(table != null){
                                    if(table.Elements<TableRow>().Any() && table.Elements<TableRow>().Count() == 16){
                                        values = GetPrs.GetTableCellsParagraphProperties(ref doc, 1, 1, 1, 16, 3, new List<string> { "color_val" }, 1);
                                    }
                                }
                                
                                
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应将表格中的文字颜色修改为黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3); //此评分点占分0.3
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表1第{key}单元格【字体颜色】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点5.2.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点5.2.3：Word.docx中，应将表格中的文字设置为水平居中对齐
                    try
                    {
                        // Compares paragraph alignment for the same 16 by 3 block of table 1
                        // directly. The trailing 1 is passed through as in check 5.2.2.
                        var scorePoint = new ScorePoint("5.2.3", CheckPrs.CheckTableCellsParagraphProperties(
                            ref user_doc, ref answer_doc,
                            1,
                            1, 1, 16, 3,
                            new List<string> { "jc_val" },
                            1,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应将表格中的文字设置为水平居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3); //此评分点占分0.3
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表1第{key}单元格【对齐方式】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点5.2.3异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点6.1：Word.docx中，在标题3.4.1下方应调整表格各列宽度，使得标题行中的内容可以在一行中显示
                    try
                    {
                        // Passes only if table 2 has at least four grid columns and the last one
                        // is narrower than 3271. For example, a last width of 3000 records width
                        // as true, while 3271 or more records nothing. A missing width attribute
                        // or non-integer text makes this line throw and ends the check.
                        var scorePoint = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                var table = Common.GetTable(ref doc, 2);
                                if(table == null){
                                    return;
                                }
                                // Descendants also returns grid columns of tables nested inside
                                // table 2, so the last grid column may come from a nested table.
                                var gridColumn = table.Descendants<GridColumn>();

                                if(gridColumn.Count() < 4){
                                    return;
                                }
                                if(Int32.Parse(gridColumn.LastOrDefault().Width.InnerText) < 3271){  //出题人设置的原值为3271
                                    values.Add("width", true);
                                }

                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，在标题3.4.1下方应调整表格各列宽度，使得标题行中的内容可以在一行中显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表格未调整宽度使标题行内容可以一行显示");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点6.2.1：Word.docx中，表格应设置重复标题行
                    try
                    {
                        // Row 1 of table 2 must carry the same tblHeader setting as the answer
                        // copy.
                        var scorePoint = new ScorePoint("6.2.1", CheckPrs.CheckTableRowProperties(
                            ref user_doc, ref answer_doc,
                            2,
                            1,
                            new List<string> { "tblHeader" },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，表格应设置重复标题行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表2未设置重复标题行");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点6.2.1异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点6.2.2：Word.docx中，表格中的内容应设置为水平居中对齐
                    try
                    {
                        // Compares horizontal alignment across rows 1 to 33 and columns 1 to 4 of
                        // table 2.
                        var scorePoint = new ScorePoint("6.2.2", CheckPrs.CheckTableCellsParagraphProperties(
                            ref user_doc, ref answer_doc,
                            2,
                            1, 1, 33, 4,
                            new List<string> { "jc_val" },
                            1,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，表格中的内容应设置为水平居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3); //此评分点占分0.3
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表2第{key}单元格内容【对齐方式】设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点6.2.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点6.3：Word.docx中，在表格最后一行的2个单元格中，应分别使用公式计算企业数量之和和累计的百分比之和，且结果为整数
                    try
                    {
                        // Reads the field codes in row 33, columns 2 and 3 of table 2, and strips
                        // "(ABOVE)" and "\#0". For example, "=SUM(ABOVE) \#0" becomes "=SUM " with
                        // its trailing space kept, so formulas that differ only in those parts
                        // compare equal. Both cells are always added under "33行2列" and "33行3列",
                        // even when their codes are missing.
                        var scorePoint = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){

                                for (int row = 33; row <= 33; row++){
                                    for (int column = 2; column <= 3; column++){
                                        JObject cellValues = GetPrs.GetTableCellParagraphProperties(ref doc, 2, row, column, new List<string> {"all_field_codes" }, 1);
                                        if(cellValues["all_field_codes"] != null){
                                            // The verbatim string @"\#0" matches a literal
                                            // backslash followed by "#0".
                                            cellValues["all_field_codes"] = cellValues["all_field_codes"].ToString().Replace("(ABOVE)", "").Replace(@"\#0", "");
                                        }
                                        values.Add($"{row}行{column}列", cellValues);
                                    }
                                }                           
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，在表格最后一行的2个单元格中，应分别使用公式计算企业数量之和和累计的百分比之和，且结果为整数");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表2第{key}单元格公式错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点7.1：Word.docx中，在标题4.5下方应存在一个饼图
                    try
                    {
                        // The of-pie type of chart 2 must match the answer copy. No mode argument
                        // is given here, unlike most checks.
                        var scorePoint = new ScorePoint("7.1", CheckPrs.CheckChartProperties(
                            ref user_doc, ref answer_doc,
                            2,
                            new List<string> { "ofPieChart_ofPieType_val"  }
                        ));
                        scorePoint.setDescription("Word.docx中，在标题4.5下方应存在一个饼图");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8); //此评分点占分0.8
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未存在一个饼图，或者饼图类型错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点7.2：Word.docx中，图表边框应设置为无
                    try
                    {
                        // Finds the drawing for chart 2 through Common.GetDrawing and follows its
                        // ChartReference relationship id to the ChartPart. It then inspects the
                        // first PlotArea's shape properties: their first a:ln outline must hold
                        // a:noFill for "边框" to become true. Any missing link in that chain leaves
                        // values empty.
                        var scorePoint = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                var drawing = Common.GetDrawing(ref doc, "图表", 2);
                                if(drawing != null){
                                    var chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                                    if(chartReference != null && chartReference.Id != null){
                                        // The explicit cast throws InvalidCastException if the id
                                        // resolves to a part that is not a ChartPart; if that
                                        // propagates, the catch below records it.
                                        ChartPart chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(chartReference.Id);
                                        if(chartPart != null){
                                            var chartSpace = chartPart.ChartSpace;
                                            if (chartSpace != null && chartSpace.Elements<Chart>().Any())
                                            {
                                                var chart = chartSpace.Elements<Chart>().FirstOrDefault();
                                                if (chart.Elements<PlotArea>().Any())
                                                {
                                                    //图表边框
                                                    var plotArea = chart.Elements<PlotArea>().FirstOrDefault();
                                                    if (plotArea.Elements<ShapeProperties>().Any())
                                                    {
                                                        var shapeProperies = plotArea.Elements<ShapeProperties>().FirstOrDefault();
                                                        // Only the first outline found under these shape
                                                        // properties is inspected, so a noFill on a later
                                                        // outline does not count.
                                                        if (shapeProperies.Descendants<A.Outline>().Any() && shapeProperies.Descendants<A.Outline>().FirstOrDefault().Elements<A.NoFill>().Any())
                                                        {
                                                            values["边框"] = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，图表边框应设置为无");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前图表边框设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点7.3：Word.docx中，参考“Wpic02.png”图片，设置数据系列格式，应将“第二绘图区中的值”设置为6
                    try
                    {
                        // Compares the split position of the of-pie chart 2 with the answer copy;
                        // {key} names the property when it differs.
                        var scorePoint = new ScorePoint("7.3", CheckPrs.CheckChartProperties(
                            ref user_doc, ref answer_doc,
                            2,
                            new List<string> { "ofPieChart_splitPos_val" }
                        ));
                        scorePoint.setDescription("Word.docx中，参考“Wpic02.png”图片，设置数据系列格式，应将“第二绘图区中的值”设置为6");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点7.4：Word.docx中，参考“Wpic02.png”图片，添加数据标签，应勾选类别名称、百分比、显示引导线
                    try
                    {
                        // Combines four inputs: the category axis data of chart 2, a Percent flag,
                        // and the category-name and leader-line flags copied as read. Percent
                        // becomes true when exactly one of showVal and showPercent is "1" and the
                        // other is "0". If both are "1", both are "0", or either is missing,
                        // Percent is not set.
                        var scorePoint = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){ 
                                    // Putting the category data under "data" means the chart's
                                    // categories must also match the answer copy. The two boolean
                                    // arguments go straight to GetPieChartCategoryAxisData.
                                    values["data"] = GetPrs.GetPieChartCategoryAxisData(ref doc, 2, true, false);
                                    JObject chartValues = GetPrs.GetChartProperties(ref doc, 2, new List<string> { "ofPieChart_ser_dLbls_showCatName_val" , "ofPieChart_ser_dLbls_showVal_val" , "ofPieChart_ser_dLbls_showPercent_val" , "ofPieChart_ser_dLbls_showLeaderLines_val" });
                                    // For example, showVal "0" with showPercent "1" sets Percent;
                                    // showVal "1" with showPercent "0" also sets it, through the
                                    // second branch.
                                    if(chartValues["ofPieChart_ser_dLbls_showVal_val"] != null && chartValues["ofPieChart_ser_dLbls_showPercent_val"] != null){
                                        if(chartValues["ofPieChart_ser_dLbls_showVal_val"].ToString() == "0" && chartValues["ofPieChart_ser_dLbls_showPercent_val"].ToString() == "1"){
                                            values["Percent"] = true;
                                        }else if(chartValues["ofPieChart_ser_dLbls_showVal_val"].ToString() == "1" && chartValues["ofPieChart_ser_dLbls_showPercent_val"].ToString() == "0"){
                                            values["Percent"] = true;
                                        }
                                    }

                                    if(chartValues["ofPieChart_ser_dLbls_showCatName_val"] != null){
                                        values["ofPieChart_ser_dLbls_showCatName_val"] = chartValues["ofPieChart_ser_dLbls_showCatName_val"];
                                    }
                                    if(chartValues["ofPieChart_ser_dLbls_showLeaderLines_val"] != null){
                                        values["ofPieChart_ser_dLbls_showLeaderLines_val"] = chartValues["ofPieChart_ser_dLbls_showLeaderLines_val"];
                                    }
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，参考“Wpic02.png”图片，添加数据标签，应勾选类别名称、百分比、显示引导线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前图2的数据标签未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点7.5：Word.docx中，参考“Wpic02.png”图片，应设置数据标签位置为数据标签外
                    try
                    {
                        // Compares the data label position of chart 2 with the answer copy. The
                        // ALL_FALSE mode reports every differing key through the {key} template.
                        var scorePoint = new ScorePoint("7.5", CheckPrs.CheckChartProperties(
                            ref user_doc, ref answer_doc,
                            2,
                            new List<string> { "ofPieChart_ser_dLbls_dLblPos_val" }
                        ));
                        scorePoint.setDescription("Word.docx中，参考“Wpic02.png”图片，应设置数据标签位置为数据标签外");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前图2数据标签格式中{key}设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点7.6：Word.docx中，应删除图表的标题和图例
                    try
                    {
                        // Both keys of chart 2 are compared. With the ALL_FALSE mode and keyed
                        // templates, a missing title deletion and a missing legend deletion each
                        // produce their own message.
                        var scorePoint = new ScorePoint("7.6", CheckPrs.CheckChartProperties(
                            ref user_doc, ref answer_doc,
                            2,
                            new List<string> { "autoTitleDeleted_val", "legendPos_val" }
                        ));
                        scorePoint.setDescription("Word.docx中，应删除图表的标题和图例");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4); //此评分点占分0.4
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);  //实际输出评分模式
                        JObject wrongInfoTemplate = new JObject();  //设置错误信息组
                        wrongInfoTemplate.Add("autoTitleDeleted_val", "当前未删除图2图表标题");
                        wrongInfoTemplate.Add("legendPos_val", "当前未删除图2图表图例");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplate);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + err.Message + ")");
                    }
                    #endregion


                    #region  评分点7.7：Word.docx中，应删除“图2 使用频率最高的译入语种分布”上方的表格
                    try
                    {
                        // Searches upward from the first paragraph whose text matches the caption
                        // for a tbl element, and compares the outcome with the answer copy's. The
                        // occurrence, direction and match mode are interpreted by
                        // CheckOpenXmlElementExists.
                        var scorePoint = new ScorePoint("7.7", CheckPrs.CheckOpenXmlElementExists(
                            ref user_doc, ref answer_doc,
                            "使用频率最高的译入语种分布",
                            1,
                            Common.Direction.Up,
                            new List<string>{ "tbl" },
                            Common.MatchMode.Text,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应删除“图2 使用频率最高的译入语种分布”上方的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未删除“图2 使用频率最高的译入语种分布”上方的表格");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点7.7异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点8.1：Word.docx中，在标题5.1.7下方应存在一个簇状柱形图
                    try
                    {
                        // Bar direction and grouping of chart 3 must both match the answer copy
                        // for the clustered column check.
                        var scorePoint = new ScorePoint("8.1", CheckPrs.CheckChartProperties(
                            ref user_doc, ref answer_doc,
                            3,
                            new List<string> { "barChart_barDir_val", "barChart_grouping_val" }
                        ));
                        scorePoint.setDescription("Word.docx中，在标题5.1.7下方应存在一个簇状柱形图");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8); //此评分点占分0.8
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未存在一个簇状柱形图");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点8.2：Word.docx中，参考“Wpic03.png”图片，图表边框应设置为无
                    try
                    {
                        // Runs the same border check as 7.2 on chart 3. The two delegates are
                        // separate copies, so a change to one does not reach the other.
                        var scorePoint = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                var drawing = Common.GetDrawing(ref doc, "图表", 3);
                                if(drawing != null){
                                    var chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                                    if(chartReference != null && chartReference.Id != null){
                                        ChartPart chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(chartReference.Id);
                                        if(chartPart != null){
                                            var chartSpace = chartPart.ChartSpace;
                                            if (chartSpace != null && chartSpace.Elements<Chart>().Any())
                                            {
                                                var chart = chartSpace.Elements<Chart>().FirstOrDefault();
                                                if (chart.Elements<PlotArea>().Any())
                                                {
                                                    //图表边框
                                                    var plotArea = chart.Elements<PlotArea>().FirstOrDefault();
                                                    if (plotArea.Elements<ShapeProperties>().Any())
                                                    {
                                                        var shapeProperies = plotArea.Elements<ShapeProperties>().FirstOrDefault();
                                                        if (shapeProperies.Descendants<A.Outline>().Any() && shapeProperies.Descendants<A.Outline>().FirstOrDefault().Elements<A.NoFill>().Any())
                                                        {
                                                            values["边框"] = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，参考“Wpic03.png”图片，图表边框应设置为无");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未设置图表边框为无");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点8.3：Word.docx中，参考“Wpic03.png”图片，应删除图表的网格线
                    try
                    {
                        // Compares the gridlines of chart 3 with the answer copy; {key} in the
                        // template names the gridline element that is reported.
                        var scorePoint = new ScorePoint("8.3", CheckPrs.CheckChartGridlines(
                             ref user_doc, ref answer_doc,
                            3,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，参考“Wpic03.png”图片，应删除图表的网格线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未删除的图表的{key}");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点8.4：Word.docx中，参考“Wpic03.png”图片，图表的分类间距应适当调整
                    try
                    {
                        // Every returned property of chart 3 whose text is not "219" is recorded
                        // as true, so any other gap width passes. For example, a gapWidth of "150"
                        // sets plotArea_barChart_gapWidth_val to true. A value of "219" or an
                        // empty result leaves the key out.
                        var scorePoint = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                JObject chartValues = GetPrs.GetChartProperties(ref doc, 3, new List<string> { "plotArea_barChart_gapWidth_val" });
                                Console.WriteLine(chartValues);
                                foreach(var item in chartValues){
                                    if(item.Value.ToString() != "219"){  //219是出题人设置的错误值
                                        values.Add(item.Key, true);
                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，参考“Wpic03.png”图片，图表的分类间距应适当调整");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前图表分类间距未调整");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点8.5：Word.docx中，参考“Wpic03.png”图片，应删除图表标题和图例
                    try
                    {
                        // Same title and legend comparison as 7.6, applied to chart 3, with its
                        // own figure-3 messages.
                        var scorePoint = new ScorePoint("8.5", CheckPrs.CheckChartProperties(
                            ref user_doc, ref answer_doc,
                            3,
                            new List<string> { "autoTitleDeleted_val", "legendPos_val" }
                        ));
                        scorePoint.setDescription("Word.docx中，参考“Wpic03.png”图片，应删除图表标题和图例");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);  //实际输出评分模式
                        JObject wrongInfoTemplate = new JObject();  //设置错误信息组
                        wrongInfoTemplate.Add("autoTitleDeleted_val", "当前未删除图3图表标题");
                        wrongInfoTemplate.Add("legendPos_val", "当前未删除图3图表图例");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplate);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点8.6：Word.docx中，应删除“图3 翻译服务企业兼职人员状况”上方的表格
                    try
                    {
                        // Same upward tbl search as 7.7, but starting from occurrence -1 of the
                        // caption text. CheckOpenXmlElementExists decides which paragraph that
                        // index selects.
                        var scorePoint = new ScorePoint("8.6", CheckPrs.CheckOpenXmlElementExists(
                            ref user_doc, ref answer_doc,
                            "翻译服务企业兼职人员状况",
                            -1,
                            Common.Direction.Up,
                            new List<string>{ "tbl" },
                            Common.MatchMode.Text,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应删除“图3 翻译服务企业兼职人员状况”上方的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4); //此评分点占分0.4
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未删除“图3 翻译服务企业兼职人员状况”上方的表格");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点9.1：Word.docx中，应在两个表格下方插入样式为“表1，表2…...”的题注
                    try
                    {
                        // Each key is a caption text and its value is the occurrence index handed
                        // to the checker. {key} in the message names the caption whose field codes
                        // differ from the answer copy.
                        var paras = new JObject();
                        paras.Add("翻译服务企业数量消长统计（2000-2013年）", -1);
                        paras.Add("翻译服务企业的省市区分布（截至2013年底）", -1);
                        var scorePoint = new ScorePoint("9.1", CheckPrs.CheckParagraphsAllFieldCodes(  //检查段落域代码
                            ref user_doc, ref answer_doc,
                            paras,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应在两个表格下方插入样式为“表1，表2…...”的题注");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前表格题注“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + err.Message + ")");
                    }
                    #endregion


                    #region  评分点9.2：Word.docx中，应将表格下面的题注对齐方式设置为居中对齐
                    try
                    {
                        // Uses the same two table captions as 9.1, this time comparing their
                        // paragraph alignment.
                        var paras = new JObject();
                        paras.Add("翻译服务企业数量消长统计（2000-2013年）", -1);
                        paras.Add("翻译服务企业的省市区分布（截至2013年底）", -1);
                        var scorePoint = new ScorePoint("9.2", CheckPrs.CheckParagraphsStyleProperties(
                            ref user_doc, ref answer_doc,
                            paras,
                            new List<string> {"jc_val" },
                            Common.MatchMode.Text,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应将表格下面的题注对齐方式设置为居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前题注“{key}”对齐方式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点9.3：Word.docx中，应在三张图下方插入样式为“图1，图2…...”的题注
                    try
                    {
                        // Lists the three figure captions, each with occurrence index -1, for the
                        // field-code comparison.
                        var paras = new JObject();
                        paras.Add("不同地区企业资质认证状况", -1);
                        paras.Add("使用频率最高的译入语种分布", -1);
                        paras.Add("翻译服务企业兼职人员状况", -1);
                        var scorePoint = new ScorePoint("9.3", CheckPrs.CheckParagraphsAllFieldCodes(  //检查段落域代码
                            ref user_doc, ref answer_doc,
                            paras,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应在三张图下方插入样式为“图1，图2…...”的题注");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前图表题注“{key}”设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点9.4：Word.docx中，应将三张图下面的题注对齐方式设为居中对齐
                    try
                    {
                        // Uses the same three figure captions as 9.3, comparing their paragraph
                        // alignment.
                        var paras = new JObject();
                        paras.Add("不同地区企业资质认证状况", -1);
                        paras.Add("使用频率最高的译入语种分布", -1);
                        paras.Add("翻译服务企业兼职人员状况", -1);
                        var scorePoint = new ScorePoint("9.4", CheckPrs.CheckParagraphsStyleProperties(
                            ref user_doc, ref answer_doc,
                            paras,
                            new List<string> { "jc_val" },
                            Common.MatchMode.Text,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应将三张图下面的题注对齐方式设为居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前题注“{key}”对齐方式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点9.4异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点10.1：Word.docx中，如“表1、...”黄色突出显示内容设置交叉引用类型为表，引用内容为只有标签和编号
                    try
                    {
                        // Locates the paragraphs by their leading text at occurrence 1 and
                        // requires the results of all their fields to equal the answer copy's, so
                        // each cross-reference must render the same label and number text.
                        var paras = new JObject();
                        paras.Add("我国翻译服务企业在2000-2013年的14年间始终呈现逐年增长的趋势", 1);  //包含“表1、“字样的段落
                        paras.Add("从5287家翻译服务企业的省市区分布状况来看，北京、上海、广东、江苏、湖北等五个省市区集中了约70%的企业", 1);  //包含“表2、“字样的段落
                        var scorePoint = new ScorePoint("10.1", CheckPrs.CheckParagraphsAllFieldResult(  //检查段落域结果
                             ref user_doc, ref answer_doc,
                             paras,
                             CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，如“表1、...”黄色突出显示内容设置交叉引用类型为表，引用内容为只有标签和编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”引用设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点10.2：Word.docx中，如“图1、...”黄色突出显示内容设置交叉引用类型为图，引用内容为只有标签和编号
                    try
                    {
                        // The three paragraphs checked here hold the figure references; each is
                        // matched at occurrence 1.
                        var paras = new JObject();
                        paras.Add("与此同时，为进一步观察翻译服务企业在企业资质认证方面的地区差异", 1);  //包含“图1“字样的段落
                        paras.Add("在翻译服务业务所涉及语种的调查中，使用频率最高的译入语种（目标语言）是英语，其次是简体中文", 1);  //包含“图2“字样的段落
                        paras.Add("以上统计分析可参见", 1);  //包含“图3“字样的段落
                        var scorePoint = new ScorePoint("10.2", CheckPrs.CheckParagraphsAllFieldResult(  //检查段落域结果
                             ref user_doc, ref answer_doc,
                             paras,
                             CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，如“图1、...”黄色突出显示内容设置交叉引用类型为图，引用内容为只有标签和编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”引用设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + err.Message + ")");
                    }
                    #endregion




                    // Closes the answer copy before the source phase; it is opened again below for
                    // the remaining checks.
                    Common.Close(ref answer_doc);
                }


                // Runs only after the user copy opened. The source copy is compared with user_doc
                // here, not with the answer copy.
                if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors))
                {
                    #region  评分点11.1：Word.docx中，应适当调整文本“目录”的格式
                    try
                    {
                        // In NOT_EQUAL mode, each of four properties of the first "目录" paragraph
                        // counts as changed when it differs from the unedited source copy, and the
                        // AT_LEAST_ONE mode awards the point when any one has changed. For
                        // example, enlarging only the font size is enough, while leaving all four
                        // as in the source fails.
                        var scorePoint = new ScorePoint("11.1", CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc, ref source_doc,
                            "目录",
                            1,
                            new List<string> { "rFonts_eastAsia", "sz_val", "color_val", "jc_val" },
                            Common.MatchMode.Text,
                            CheckPrs.Mode.NOT_EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应适当调整文本“目录”的格式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5); //此评分点占分0.5
                        scorePoint.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未适当调整文档开头的文本“目录”的格式");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + err.Message + ")");
                    }
                    #endregion


                    // Releases the source copy; it is not used by any later check.
                    Common.Close(ref source_doc);

                } //打开原始文档结束标志


                // The answer copy is reopened, so this phase runs whenever this open succeeds,
                // even if the first answer phase was skipped.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {


                    #region  评分点11.2：Word.docx中，应在文本“目录”下方插入目录，目录中显示标题1、标题2、标题3、表格题注和图表题注对应的内容
                    try
                    {
                        // Reads the text of the first paragraph matching "第一章 本报告的数据来源". It sets
                        // first_field_codes only when that text contains "TOC", "1-3" and "题注,4".
                        // Field codes that differ in switch order or spacing therefore compare
                        // equal, while any copy missing a fragment leaves values empty.
                        var scorePoint = new ScorePoint("11.2", CheckPrs.CheckCustomProperties(
                            ref user_doc, ref answer_doc,
                            delegate (ref WordprocessingDocument doc, ref JObject values){
                                    JObject tocValues = GetPrs.GetParagraphStyleProperties(ref doc, "第一章 本报告的数据来源", 1, new List<string> { "text" }, Common.MatchMode.Text);
                                    if (tocValues["text"] != null && tocValues["text"].ToString().Contains("TOC") && tocValues["text"].ToString().Contains("1-3") && tocValues["text"].ToString().Contains("题注,4"))
                                    {
                                        // A fixed string is stored instead of the real field code,
                                        // so every passing copy yields the identical value.
                                        values.Add("first_field_codes", "TOC 1-3 题注,4");
                                    }
                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应在文本“目录”下方插入目录，目录中显示标题1、标题2、标题3、表格题注和图表题注对应的内容");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前目录插入错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + err.Message + ")");
                    }
                    #endregion




                    #region  评分点12.1：Word.docx中，应为文档分节，使得每章内容都位于独立的节中，并自动从新的页面开始
                    try
                    {
                        // Maps each chapter title to occurrence 2 for the checker.
                        // CheckIsParagraphsInDifferentSection decides whether the matched
                        // paragraphs sit in different sections, and {key} names a chapter that
                        // fails.
                        var paras = new JObject();  //用于存储段落文本
                        paras.Add("本报告的数据来源", 2);
                        paras.Add("中国翻译服务业的阶段性发展特征", 2);
                        paras.Add("中国翻译服务业基本状况", 2);
                        paras.Add("中国翻译服务业市场分析", 2);
                        paras.Add("中国翻译服务业生产力分析", 2);
                        paras.Add("中国翻译服务业市场前景及发展预测", 2);
                        paras.Add("中国翻译服务业面临的主要问题及建议", 2);

                        var scorePoint = new ScorePoint("12.1", CheckPrs.CheckIsParagraphsInDifferentSection(  //检查段落是否位于不同节中
                            ref user_doc, ref answer_doc,
                            paras,
                            Common.MatchMode.Text,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应为文档分节，使得每章内容都位于独立的节中，并自动从新的页面开始");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前文档章节“{key}”分节错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点13.1：Word.docx中，应将脚注全部转换为尾注
                    try
                    {
                        // Compares the endnotes with the answer copy; {key} names each footnote
                        // reported as not converted.
                        var scorePoint = new ScorePoint("13.1", CheckPrs.CheckEndnotes(
                           ref user_doc, ref answer_doc,
                           CheckPrs.Mode.EQUAL
                       ));
                        scorePoint.setDescription("Word.docx中，应将脚注全部转换为尾注");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3); //此评分点占分0.3
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前脚注“{key}”未正确转换为尾注");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点13.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点13.2：Word.docx中，尾注应位于每节的末尾
                    try
                    {
                        // Reads the endnote position from the document settings rather than from
                        // section properties. No mode argument is given.
                        var scorePoint = new ScorePoint("13.2", CheckPrs.CheckSettings(
                             ref user_doc, ref answer_doc,
                             new List<string> { "endnotePr_pos_val" }
                         ));
                        scorePoint.setDescription("Word.docx中，尾注应位于每节的末尾");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3); //此评分点占分0.3
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前尾注未存在于每节的末尾");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点13.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点13.3：Word.docx中，尾注的编号应设置为“每节重新编号”
                    try
                    {
                        // Compares the endnote numbering restart of the section at index -1 with
                        // the answer copy.
                        var scorePoint = new ScorePoint("13.3", CheckPrs.CheckSectionProperties(
                             ref user_doc, ref answer_doc,
                             -1,
                             new List<string> { "endnotePr_numRestart_val" },
                             CheckPrs.Mode.EQUAL
                         ));
                        scorePoint.setDescription("Word.docx中，尾注的编号应设置为“每节重新编号”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3); //此评分点占分0.3
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前尾注编号未设置每节重新编号");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点13.3异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点13.4：  Word.docx中，尾注的编号格式应设置为“1,2,3，…”
                    try
                    {
                        // Same section index as 13.3, comparing the endnote number format.
                        var scorePoint = new ScorePoint("13.4", CheckPrs.CheckSectionProperties(
                             ref user_doc, ref answer_doc,
                             -1,
                             new List<string> { "endnotePr_numFmt_val" },
                             CheckPrs.Mode.EQUAL
                         ));
                        scorePoint.setDescription("Word.docx中，尾注的编号格式应设置为“1,2,3，…”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3); //此评分点占分0.3
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前尾注编号格式设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点13.4异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点13.5：Word.docx中，正文中的尾注编号应修改为上标格式
                    try
                    {
                        // Builds one entry per endnote reference run, keyed by the reference id.
                        // Each entry holds the vertAlign of the run's character style, overridden
                        // by a vertAlign set directly on the run. Runs without a character style
                        // are skipped, so a superscript applied only by direct formatting on such
                        // a run is not recorded.
                        var scorePoint = new ScorePoint("13.5", CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                delegate (ref WordprocessingDocument doc, ref JObject values){
                                    // 检查并确保在 body 上进行操作
                                    Body body = doc.MainDocumentPart.Document.Body;

                                    // Only runs that hold an EndnoteReference are visited; a null
                                    // Body makes this line throw.
                                    foreach (var run in body.Descendants<Run>().Where(r => r.Elements<EndnoteReference>().Any()))
                                    {
                                        // The id of the first reference in the run becomes the
                                        // result key, so reference id 3 gives the key "3". Two
                                        // runs with the same id would make values.Add throw,
                                        // because JObject.Add rejects an existing name.
                                        var runId = run.Elements<EndnoteReference>().FirstOrDefault()?.Id?.Value.ToString();

                                        // 仅在包含 EndnoteReference 的 Run 上操作！
                                        if (run.RunProperties != null  && run.RunProperties.RunStyle!=null)
                                        {
                                            // Looks up the style through Common.GetStyleById using
                                            // the run's style id; an unknown id leaves style null
                                            // and the run is skipped.
                                            var styleId = run.RunProperties.RunStyle.Val?.ToString();
                                            var style = Common.GetStyleById(ref doc, styleId);
                                            if (style != null)
                                            {
                                                var temp = new JObject();
                                                // Fills temp with the style's own value first; the
                                                // direct run setting checked next replaces it when
                                                // present, matching how direct run formatting
                                                // overrides a style.
                                                Common.GetStyleProperties(ref doc, style, new List<string> { "vertAlign_val" }, ref temp, true);
                                                if(run.RunProperties.Elements<VerticalTextAlignment>().FirstOrDefault() != null){
                                                    temp["vertAlign_val"] = run.RunProperties.VerticalTextAlignment?.Val?.ToString();
                                                }
                                                
                                                values.Add(runId, temp);   //将该Run_ID对应的结果添加进结果JSON对象中
                                            }
                                        }
                                    }
                                },
                                CheckPrs.Mode.EQUAL
                            ))
                        {
                            // Uses object-initializer properties instead of the setter calls seen
                            // elsewhere. In the interpolated template, the doubled braces produce
                            // the literal text {key}, which is filled per failing endnote id.
                            Description = "Word.docx中，正文中的尾注编号应修改为上标格式",
                            TotalScore = 0.7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,  //实际输出评分模式
                            WrongInfoTemplate = $"当前第{{key}}条尾注编号在正文中未使用上标格式"
                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }


                       
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点13.5异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点14：Word.docx中，应删除文档中的所有空行
                    try
                    {
                        // Compares blank-line counts with the answer copy; the argument 2 is
                        // passed through to CheckBlankLineCounts.
                        var scorePoint = new ScorePoint("14", CheckPrs.CheckBlankLineCounts(
                            ref user_doc, ref answer_doc,
                            2,
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，应删除文档中的所有空行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前未删除文档中的所有空行");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点14异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点15.1.1：Word.docx中，封面页不显示页码，目录页页码从1开始，格式为“Ⅰ,Ⅱ,Ⅲ…”，且位于页面底端居中对齐
                    try
                    {
                        // Page numbering of the table-of-contents section: it compares the cover's
                        // first section with the section holding the first "目录" paragraph. If they
                        // are the same section, the start value must be "0"; otherwise it must be
                        // "1". Either match sets pgNumType_start to true. The format is copied as
                        // read, and jc_val holds the default footer's alignment for that section.
                        var scorePoint = new ScorePoint("15.1.1", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                    var temp = new JObject();
                                    var coverSection = Common.GetSectionProperties(ref doc, 1);  //获取封面页节属性
                                    var catalogueSection = Common.GetSectionProperties(ref doc,  "目录", 1, Common.MatchMode.Text);  //获取目录页节属性

                                    temp = GetPrs.GetSectionProperties(ref doc, "目录", 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Text);
                                    // The cover and contents pages sharing one section is the case
                                    // where the start value is judged against "0" rather than "1".
                                    if (coverSection.Equals(catalogueSection))
                                    {
                                        if (temp["pgNumType_fmt"] != null)
                                        {
                                            values["pgNumType_fmt"] = temp["pgNumType_fmt"];
                                        }
                                        if (temp["pgNumType_start"] != null && temp["pgNumType_start"].ToString() == "0")  //出题人将起始页码设置成了1，答案为0
                                        {
                                            values["pgNumType_start"] = true;
                                        }
                                    }
                                    else
                                    {
                                        if (temp["pgNumType_fmt"] != null)
                                        {
                                            values["pgNumType_fmt"] = temp["pgNumType_fmt"];
                                        }
                                        if (temp["pgNumType_start"] != null && temp["pgNumType_start"].ToString() == "1")
                                        {
                                            values["pgNumType_start"] = true;
                                        }
                                    }

                                    //设置目录页页码页脚对齐方式
                                    values["jc_val"] = GetPrs.GetFooterProperties(ref doc, "目录", 1,"default", new List<string> { "jc_val"});
                               

                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，封面页不显示页码，目录页页码从1开始，格式为“Ⅰ,Ⅱ,Ⅲ…”，且位于页面底端居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        JObject wrongInfoTemplate = new JObject();  //设置错误信息组
                        wrongInfoTemplate.Add("titlePg", "当前未设置封面页不显示页码");
                        wrongInfoTemplate.Add("default", "当前目录页页码格式设置错误");
                        wrongInfoTemplate.Add("jc_val", "当前页码未设置为位于页面底端居中对齐");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplate);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点15.1.1异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点15.1.2：Word.docx中，正文页码从1开始，格式为“1,2,3… ”，且位于页面底端居中对齐
                    try
                    {
                        // Stores nested objects: pgNumType holds the number format and start value
                        // of the section containing "本报告的数据主要有三类", and jc_val holds that section's
                        // default footer alignment. Each must equal the answer copy's object as a
                        // whole.
                        var scorePoint = new ScorePoint("15.1.2", CheckPrs.CheckCustomProperties(
                             ref user_doc, ref answer_doc,
                             delegate (ref WordprocessingDocument doc, ref JObject values){
                                    values["pgNumType"] = GetPrs.GetSectionProperties(ref doc, "本报告的数据主要有三类", 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Text);
                                    values["jc_val"] = GetPrs.GetFooterProperties(ref doc, "本报告的数据主要有三类", 1, "default", new List<string> { "jc_val" });

                            },
                            CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("Word.docx中，正文页码从1开始，格式为“1,2,3…”，且位于页面底端居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        JObject wrongInfoTemplate = new JObject();  //设置错误信息组
                        wrongInfoTemplate.Add("pgNumType", "当前正文页码格式设置错误");
                        wrongInfoTemplate.Add("jc_val", "当前页码未设置为位于页面底端居中对齐");
                        scorePoint.setWrongInfoTemplet(wrongInfoTemplate);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点15.1.2异常!(" + err.Message + ")");
                    }
                    #endregion

                    #region  评分点15.2.1：Word.docx中，封面页不显示页眉，目录页页眉文字应为“目录”，且位于页面顶端居中对齐
                    try
                    {
                        // Compares the text and alignment of the default header in the section
                        // holding the first "目录" paragraph with the answer copy.
                        var scorePoint = new ScorePoint("15.2.1", CheckPrs.CheckHeaderProperties(
                            ref user_doc, ref answer_doc,
                            "目录",
                            1,
                            "default",
                            new List<string> { "text", "jc_val" }
                        ));
                        scorePoint.setDescription("Word.docx中，封面页不显示页眉，目录页页眉文字应为“目录”，且位于页面顶端居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7); //此评分点占分0.7
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前目录页页眉设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点15.2.1异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点15.2.2：Word.docx中，正文页页眉文字为各章编号和内容，且页眉中的编号和章内容可随着正文中的内容的变化而自动更新，页眉位于页面顶端居中对齐
                    try
                    {
                        // Maps each chapter title to occurrence -1. The anonymous delegate below
                        // captures this dictionary and reads it on each call.
                        var paras = new Dictionary<string, int>
                        {
                            { "本报告的数据来源", -1 },
                            { "中国翻译服务业的阶段性发展特征", -1 },
                            { "中国翻译服务业基本状况", -1 },
                            { "中国翻译服务业市场分析", -1 },
                            { "中国翻译服务业生产力分析", -1 },
                            { "中国翻译服务业市场前景及发展预测", -1 },
                            { "中国翻译服务业面临的主要问题及建议", -1 }
                        };
                        var scorePoint = new ScorePoint("15.2.2", CheckPrs.CheckCustomProperties(
                               ref user_doc, ref answer_doc,
                               delegate (ref WordprocessingDocument doc, ref JObject values){
                                   foreach(var item in paras){
                                       // Reads the "first" header of each chapter's section, so
                                       // the header type requested here decides which header is
                                       // graded.
                                       JObject temp = GetPrs.GetHeaderProperties(ref doc, item.Key, item.Value, "first", new List<string> { "all_field_codes","jc_val" });
                                       // Looks for "STYLEREF标题1" with no space between the two
                                       // parts, so whether it matches depends on how
                                       // GetHeaderProperties joins the field code. Replacing it
                                       // with true lets codes that differ only in switches compare
                                       // equal.
                                       if (temp["all_field_codes"] != null && temp["all_field_codes"].ToString().Contains("STYLEREF标题1"))
                                       {
                                           temp["all_field_codes"] = true;
                                       }
                                       // The keys come from a Dictionary, so they are unique and
                                       // Add cannot hit JObject's duplicate-key exception.
                                       values.Add(item.Key, temp);
                                   }
                               },
                               CheckPrs.Mode.EQUAL
                           ));
                        scorePoint.setDescription("Word.docx中，正文页页眉文字为各章编号和内容，且页眉中的编号和章内容可随着正文中的内容的变化而自动更新，页眉位于页面顶端居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.9); //此评分点占分0.9
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);  //实际输出评分模式
                        scorePoint.setWrongInfoTemplet("当前正文页页眉设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点15.2.2异常!(" + err.Message + ")");
                    }
                    #endregion
                    #region  评分点15.3：Word.docx中，应更新整个文档目录
                    try
                    {
                        // Checks the first and last chapter titles at occurrence 1. Each counts as
                        // updated when the matched paragraph's text contains "PAGE".
                        var paras = new Dictionary<string, int>
                        {
                            { "本报告的数据来源", 1 },
                            { "中国翻译服务业面临的主要问题及建议", 1 }
                        };
                        var scorePoint = new ScorePoint("15.3", CheckPrs.CheckCustomProperties(
                          ref user_doc, ref answer_doc,
                          delegate (ref WordprocessingDocument doc, ref JObject values){
                               foreach(var item in paras){
                                   // InnerText joins all text under the paragraph, including field
                                   // instruction text, so any field code or text containing "PAGE"
                                   // satisfies the test. A null result from GetParagraph makes
                                   // this line throw.
                                   if(Common.GetParagraph(ref doc, item.Key, item.Value, Common.MatchMode.Text).InnerText.Contains("PAGE")){
                                       values.Add(item.Key, true);
                                   }
                               }

                      },
                          CheckPrs.Mode.EQUAL
                      ))
                        {
                            Description = "Word.docx中，应更新整个文档目录",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,  //实际输出评分模式
                            WrongInfoTemplate = $"当前未更新目录"

                        };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点15.3异常!(" + err.Message + ")");
                    }
                    #endregion

                    // Closes the reopened answer copy after the last check that needs it.
                    Common.Close(ref answer_doc);



                } //正确答案文档结束
                // Closes the user copy only after all three phases are done, because every check
                // reads from it.
                Common.Close(ref user_doc);            //关闭源文档流

            } //文件打开成功

            // HasValues is false when no check completed, and then the "data" key is omitted
            // entirely.
            if (data.HasValues)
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

            // Count and Score are always present, so a run where the user copy failed to open
            // still reports 0 and 0.0.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // A constant tag, added the same way on every call.
            result.Add("Style", "Table");
            return result;
        }
    }
}
