/*
 * Grades a user's Word files against answer files and builds a JSON report of per-item results,
 * total score and messages. Check handles three pairs of files in a fixed order. For each pair it
 * opens the user copy, then the answer copy, runs that pair's score points, and closes the answer
 * copy before the user copy. If Common.Open returns false for either file of a pair, none of that
 * pair's score points run. Each score point builds a ScorePoint from a CheckPrs comparison, sets
 * its description, weight, marking mode and message template, and then feeds the result, the user
 * score and the messages into shared fields that Check assembles at the end.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Validation;
using a = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Charts;


namespace Word.Questions
{
    /// <summary>
    /// Keeps its accumulators as instance fields rather than locals. Check never clears them, so
    /// they start empty only for a newly created instance.
    /// </summary>
    class question_142554
    {
        /// <summary>
        /// The output object. Nothing writes to it until the end of Check, where it is filled from
        /// data, openDocErrors, wrongInfo and totalScore.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Holds one entry per score point that completed without throwing, in the order the checks
        /// run. Its count becomes the Count value of the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Every Common.Open call receives this one array by ref, so all six open attempts share
        /// it. It appears in the report under OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info messages of score points that were marked down. It also collects
        /// the text of any exception a check throws, prefixed with that score point's number.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore over the score points that completed. A point whose check
        /// throws adds nothing here.
        /// </summary>
        double totalScore = 0.0;

        /// <summary>
        /// File names passed to Common.Open together with the user or answer path. Word1.docx and
        /// Word2.docx use the same name on both sides, and the 通知.docx pair belongs to the third
        /// group.
        /// </summary>
        private const string user_file = "Word1.docx";
        private const string source_file = "Word素材_1.docx";
        private const string answer_file = "Word1.docx";
        private const string user_file_2 = "Word2.docx";
        private const string answer_file_2 = "Word2.docx";
        private const string user_file_3 = "通知.docx";
        private const string answer_file_3 = "通知.docx";

        /// <summary>
        /// Document handles. Common.Open fills each one through ref, the checks receive them by
        /// ref, and Common.Close releases each one inside the same group that opened it.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument source_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_2;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_2;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc_3;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc_3;

        /// <summary>
        /// Returns a fixed status string without touching any file, and does not depend on Check
        /// having run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the three groups in the order Word1, Word2, then 通知. The groups are independent: a
        /// group whose files fail to open is skipped, and the next group is still tried.
        /// source_file_path is accepted here but never passed to Common.Open.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开相应文件并进行相关操作
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // The answer copy is opened only after the user copy succeeds. The user copy is
                // closed after this block whether or not the answer copy opened.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    // 评分点1.1.1 检查是否存在Word1.docx的文件
                    try
                    {
                        // Every score point in this method follows the same sequence. It computes
                        // the comparison, calls the four setters, then reads getResult,
                        // getUserScore and getWrongInfo, with all setters called before any
                        // getter.
                        ScorePoint sp = new ScorePoint("1.1.1", CheckPrs.CheckFileExists(user_file_path, answer_file));
                        sp.setDescription("应存在“" + answer_file + "”文件");
                        sp.setSolution("");
                        sp.setTotalScore(0.4);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未存在“" + answer_file + "”");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e)
                    {
                        // An exception from the check or from the ScorePoint calls becomes one
                        // wrongInfo line carrying the point number. The remaining points and
                        // groups still run.
                        wrongInfo.Add("评分点1.1.1异常!(" + e.Message + ")");
                    }
                    // 评分点1.1.2 检查纸张大小是否与答案相同
                    try
                    {
                        // Both page width and page height are compared with the answer. In
                        // ALL_PROPERTIES_NEED_BE_TRUE mode, matching only one of the two does not
                        // earn the 0.8.
                        ScorePoint sp = new ScorePoint("1.1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }));
                        sp.setDescription("“Word1.docx”中，纸张大小应修改为“A4”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前纸张大小未设置为A4");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1.2异常" + e.Message); }

                    // 评分点1.1.3 检查页面是否设置为对称页边距
                    try
                    {
                        // mirrorMargins is read from the document settings through CheckSettings,
                        // not from the section properties that the margin points below use.
                        ScorePoint sp = new ScorePoint("1.1.3", CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string>() { "mirrorMargins" }));
                        sp.setDescription("“Word1.docx”中，页码范围应修改为“对称页边距”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前文档页面未设置对称页边距");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1.3异常" + e.Message); }

                    // 评分点1.1.4 检查上边距是否与答案相同
                    try
                    {
                        // Points 1.1.4 to 1.1.7 each compare a single pgMar attribute, so each
                        // earns or loses its 0.8 on its own. The templates here carry {key} and
                        // {userValue} tokens.
                        ScorePoint sp = new ScorePoint("1.1.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top" }));
                        sp.setDescription("“Word1.docx”中，上边距应修改为“2.5cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1.4异常" + e.Message); }

                    // 评分点1.1.5 检查下边距是否与答案相同
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.1.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_bottom" }));
                        sp.setDescription("“Word1.docx”中，下边距应修改为“2cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1.5异常" + e.Message); }

                    // 评分点1.1.6 检查左边距是否与答案相同
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.1.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left" }));
                        sp.setDescription("“Word1.docx”中，内侧边距应修改为“2.5cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // pgMar_left is compared while the description speaks of the inner margin,
                        // so this template writes out its label instead of using {key}. 1.1.7 does
                        // the same for pgMar_right and the outer margin.
                        sp.setWrongInfoTemplet("当前【内侧页边距】设置错误，当前为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1.6异常" + e.Message); }

                    // 评分点1.1.7 检查右边距是否与答案相同
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.1.7", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_right" }));
                        sp.setDescription("“Word1.docx”中，外侧边距应修改为“2cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前【外侧页边距】设置错误，当前为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1.7异常" + e.Message); }



                    // 评分点1.1.8 检查装订线是否与答案相同
                    try
                    {
                        // The gutter is checked as its own pgMar attribute with the same weight
                        // and template pattern as the margin points above.
                        ScorePoint sp = new ScorePoint("1.1.8", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_gutter" }));
                        sp.setDescription("“Word1.docx”中，装订线应修改为“1cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1.8异常" + e.Message); }

                    // 评分点1.1.9  检查页眉页脚是否与答案相同 【合并】
                    try
                    {
                        // Header and footer distances are combined into one point. Both attributes
                        // must match to earn the 0.8, and ALL_FALSE mode reports each mismatching
                        // one.
                        ScorePoint sp = new ScorePoint("1.1.9", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_header", "pgMar_footer" }));
                        sp.setDescription("“Word1.docx”中，页眉页脚距边界应均为“1.5cm”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1.9异常" + e.Message); }

                    try
                    {
                        // Compares the paragraphs that carry the heading 1 style in the user file
                        // with those in the answer file. The template names a failing paragraph
                        // through {key}.
                        ScorePoint sp = new ScorePoint("1.2.1", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 1"));
                        sp.setDescription("“Word1.docx”中，红色文本段落应为“标题1”样式");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未为段落“{key}”应用样式“标题1”");  //获取标题1
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.2.1异常" + e.Message); }

                    // 评分点1.2.2 检查文件中需要应用的段落样式名称是否和答案相同
                    try
                    {
                        // Maps each expected heading text to the number that is passed with it to
                        // the paragraph lookup; 封存、转移 is the only entry with 2. The keys must stay
                        // unique, because they become property names in values and the {key} of
                        // the messages.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            {"总则", 1},
                            {"登记及账户设立", 1},
                            {"封存、转移", 2},
                            {"对账、查询、计息", 1},
                            {"附则", 1},
                            {"提取范围", 1},
                            {"提取额度", 1},
                            {"提取证明材料", 1},
                            {"提取程序", 1},
                            {"贷款对象和条件", 1},
                            {"贷款金额、期限、利率", 1},
                            {"贷款程序", 1},
                            {"个人信用评估和抵押物评估", 1},
                            {"贷款担保", 1},
                            {"贷款偿还与回收", 1},
                            {"贷款资产管理", 1},
                            {"贷款档案管理", 1},
                            {"法律责任及处置", 1},
                        };

                        // CheckCustomProperties receives both documents and a single lambda. The
                        // user file and the answer file are therefore reduced to the same keys
                        // before CheckPrs.Mode.EQUAL compares them.
                        ScorePoint sp = new ScorePoint("1.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                                    {
                                        foreach (var v in paras)
                                        {
                                            // Stores only the style name (name_val) of each
                                            // matched paragraph, keyed by its text. A paragraph
                                            // with a different style gives a different value, and
                                            // its text then shows up in the message.
                                            values.Add(v.Key, GetPrs.GetParagraphStyleProperties(ref doc, v.Key, v.Value, new List<string>() { "name_val" }, Common.MatchMode.Text));
                                        }
                                    }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，绿色文本段落应为“标题2”样式");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未为段落“{key}”应用样式“标题2”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.2.2异常" + e.Message); }

                    // 评分点1.3.1 章节编号
                    try
                    {
                        // Compares three numbering properties of the heading 2 style: start value,
                        // number format and level text.
                        ScorePoint sp = new ScorePoint("1.3.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "start_val", "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，“标题2”样式的编号应修改为自动编号如“第一章”格式");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“标题2”样式的编号格式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3.1异常" + e.Message); }

                    // 评分点1.3.2
                    try
                    {
                        // Instead of comparing raw indents alone, this lambda records the
                        // alignment, the suffix after the number, the left indent and a derived
                        // jcPos. jcPos combines the left indent with either the first-line value
                        // or the hanging value.
                        ScorePoint sp = new ScorePoint("1.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            // These start at 0, so a missing left indent counts as 0 in the jcPos
                            // calculation.
                            double lvlJc_val = 0, left = 0, hanging = 0;
                            JObject paraPrs = GetPrs.GetStyleProperties(ref doc, "heading 2",
                                new List<string>() { "lvlJc_val", "numbering_ind_firstLine", "numbering_ind_left", "numbering_ind_hanging", "suff_val" }, false);
                            // Keys are copied only when the style has them. A property present in
                            // one document and absent in the other makes the two value sets
                            // differ.
                            if (paraPrs["lvlJc_val"] != null) values["lvlJc_val"] = paraPrs["lvlJc_val"];
                            if (paraPrs["suff_val"] != null) values["suff_val"] = paraPrs["suff_val"];
                            if (paraPrs["numbering_ind_left"] != null)
                            {
                                values["numbering_ind_left"] = paraPrs["numbering_ind_left"];
                                left = Math.Round(double.Parse(paraPrs["numbering_ind_left"].ToString()), 2);
                            }
                            // jcPos is added only when exactly one of firstLine and hanging is
                            // set. With both present or neither present, no jcPos key is written.
                            if (paraPrs["numbering_ind_firstLine"] != null && paraPrs["numbering_ind_hanging"] == null)
                            {
                                // In this branch the rounded firstLine value is added to the
                                // rounded left indent, and the sum becomes jcPos.
                                lvlJc_val = Math.Round(double.Parse(paraPrs["numbering_ind_firstLine"].ToString()), 2);
                                values.Add("jcPos", left + lvlJc_val);
                            }
                            else if (paraPrs["numbering_ind_hanging"] != null && paraPrs["numbering_ind_firstLine"] == null)
                            {
                                // hanging is divided by 567 and rounded to two places, then
                                // subtracted from left. With left 0 and hanging 567 this gives
                                // 1.0, so jcPos is -1.0. With hanging 425 it gives 0.75, so jcPos
                                // is -0.75.
                                hanging = Math.Round(double.Parse(paraPrs["numbering_ind_hanging"].ToString()) / 567, 2);
                                values.Add("jcPos", left - hanging);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，如“第一章”的自动编号位置应修改为“0厘米”，文本缩进为“0厘米”，且编号之后为“空格”");
                        sp.setSolution("");
                        // This point uses ALL_FALSE mode, so every mismatching key among
                        // lvlJc_val, suff_val, numbering_ind_left and jcPos is reported, not just
                        // the first.
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template is an object keyed by property name, with entries for
                        // lvlJc_val and jcPos plus a default entry whose text uses {key}.
                        sp.setWrongInfoTemplet(new JObject()
                        {
                        {"lvlJc_val", "当前“标题2”样式的对齐方式设置错误"},
                        {"jcPos", "当前“标题2”样式的对齐位置设置错误"},
                        {"default", "当前“标题2”样式的{key}设置错误"}
                        });
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3.2异常!(" + e.Message + ")"); }

                    // 评分点1.3.3 节编号
                    try
                    {
                        // Compares the same three numbering properties as 1.3.1, this time read
                        // from the 正文1 style.
                        ScorePoint sp = new ScorePoint("1.3.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "正文1", new List<string>() { "start_val", "numFmt_val", "lvlText_val" }, false, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，“正文1”样式的编号应修改为自动编号如“第一条”格式");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“正文1”样式的编号格式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3.3异常" + e.Message); }

                    // 评分点1.3.4 节编号规则
                    try
                    {
                        // Uses the same derivation of lvlJc_val, suff_val, numbering_ind_left and
                        // jcPos as 1.3.2, applied to the 正文1 style, so the hanging example given
                        // there also holds here.
                        ScorePoint sp = new ScorePoint("1.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            double lvlJc_val = 0, left = 0, hanging = 0;
                            JObject paraPrs = GetPrs.GetStyleProperties(ref doc, "正文1",
                                new List<string>() { "lvlJc_val", "numbering_ind_firstLine", "numbering_ind_left", "numbering_ind_hanging", "suff_val" }, false);
                            if (paraPrs["lvlJc_val"] != null) values["lvlJc_val"] = paraPrs["lvlJc_val"];
                            if (paraPrs["suff_val"] != null) values["suff_val"] = paraPrs["suff_val"];
                            if (paraPrs["numbering_ind_left"] != null)
                            {
                                values["numbering_ind_left"] = paraPrs["numbering_ind_left"];
                                left = Math.Round(double.Parse(paraPrs["numbering_ind_left"].ToString()), 2);
                            }
                            if (paraPrs["numbering_ind_firstLine"] != null && paraPrs["numbering_ind_hanging"] == null)
                            {
                                lvlJc_val = Math.Round(double.Parse(paraPrs["numbering_ind_firstLine"].ToString()), 2);
                                values.Add("jcPos", left + lvlJc_val);
                            }
                            else if (paraPrs["numbering_ind_hanging"] != null && paraPrs["numbering_ind_firstLine"] == null)
                            {
                                hanging = Math.Round(double.Parse(paraPrs["numbering_ind_hanging"].ToString()) / 567, 2);
                                values.Add("jcPos", left - hanging);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，如“第一条”的自动编号位置应修改为“0.75厘米”，文本缩进为“0厘米”，且编号之后为“空格”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet(new JObject()
                        {
                        {"lvlJc_val", "当前“正文1”样式的对齐方式设置错误"},
                        {"jcPos", "当前“正文1”样式的对齐位置设置错误"},
                        {"default", "当前“正文1”样式的{key}设置错误"}
                        });
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3.4异常!(" + e.Message + ")"); }

                    // 评分点1.3.5
                    
                    try
                    {
                        // Finds two paragraphs by their text, each passed with the number 1, and
                        // compares how their numbering restarts.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            {"为了加强住房公积金提取管理",1},
                            {"为进一步深化城镇住房制度改革",1}
                        };


                        ScorePoint sp = new ScorePoint("1.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                    
                                    // This JObject is local to the lambda and separate from the
                                    // data field. It is declared once, before the loop, and
                                    // collects the style properties read in the else branch.
                                    JObject data = new JObject();
                                    foreach (var v in paras){
                                        // GetParagraph may return null. A paragraph that is not
                                        // found adds no key, so finding it on only one side makes
                                        // the value sets differ.
                                        Paragraph paragraph = Common.GetParagraph(ref doc, v.Key, v.Value, Common.MatchMode.Text);
                                        // Direct numbering on the paragraph wins. When a
                                        // NumberingId element is present, the restart is read from
                                        // the numbering instance instead of from the style.
                                        if (paragraph != null && paragraph.Descendants<NumberingId>().Any())
                                    {
                                        string numId = (paragraph.Descendants<NumberingId>().FirstOrDefault()).Val?.ToString();
                                        if (numId != null)
                                        {
                                            // The numbering instance is found by comparing its
                                            // NumberID text with the paragraph's numId string, and
                                            // the first match is used.
                                            NumberingInstance numberingInstance = doc.MainDocumentPart.NumberingDefinitionsPart.Numbering
                                                .Elements<NumberingInstance>().Where(n => n.NumberID.InnerText == numId).FirstOrDefault();
                                            if (numberingInstance != null)
                                            {
                                                // Stores the StartOverrideNumberingValue value as
                                                // text, or null when the instance has no override.
                                                // In both cases the key is added.
                                                values.Add(v.Key, (numberingInstance.Descendants<StartOverrideNumberingValue>().FirstOrDefault())?.Val?.ToString());
                                            }
                                        }
                                    }
                                    else if (paragraph != null)
                                    {

                                        // Without direct numbering, lvlRestart_val is read from
                                        // the paragraph's style into the local object. Every entry
                                        // in that object is then copied into values under the
                                        // paragraph's text.
                                        Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string>() { "lvlRestart_val" }, ref data);
                                        foreach (var d in data)
                                        {
                                            values.Add(v.Key, d.Value);
                                        }
                                    
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，每个“标题1”样式下的章、条的自动编号应修改为从一开始");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前每个“标题1”样式下的章、条编号未从一开始");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3.5异常" + e.Message); }

                    // 评分点 删除手动编号
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Collects the 正文1 paragraphs keyed by the first seven characters
                                // of their text. Two paragraphs whose first seven characters are
                                // the same end up in one entry, and the later one wins.
                                JObject bodyParas = new JObject();
                                foreach (var p in GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "正文1"))
                                {
                                    // The test is strictly greater than 7. A ten-character key
                                    // contributes its first seven characters, while a key of
                                    // exactly seven characters or fewer is left out.
                                    if (p.Key.Length > 7)
                                    {
                                        string key = p.Key.Substring(0, 7);
                                        bodyParas[key] = p.Value;
                                    }
                                }
                                // Two groups are compared: the truncated 正文1 map and the full set
                                // of heading 2 paragraphs. Leftover manual numbering in either
                                // group changes the leading text, and so the keys.
                                values["正文1"] = bodyParas;
                                values["标题2"] = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2");
                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，文档中手动的编号如第一章...第十二章；第一条...第四十九条以及其右侧的两个空格应删除");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将所有手动纯文本编号以及其右侧的两个空格删除");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.4.1异常" + e.Message); }

                    // 评分点1.5.1
                    try
                    {
                        // Only the last field code found in the default header is compared with
                        // the answer.
                        ScorePoint sp = new ScorePoint("1.5.1", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>() { "last_field_codes" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，应在页眉中间位置插入当前页所属标题1的标题内容");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未在页眉中间位置插入当前页所属标题1的标题内容");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5.1异常" + e.Message); }

                    // 评分点1.5.2
                    try
                    {
                        // Records the page-number shape: the name of the first drawing in the
                        // default header and the value under the text-box justification property
                        // name.
                        ScorePoint sp = new ScorePoint("1.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            var header = Common.GetHeader(ref doc, -1, "default");
                            // Nothing is recorded unless the header contains an Anchor element. A
                            // header with no anchored drawing therefore yields an empty value set.
                            if (header != null && header.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().Any())
                            {
                                // Properties are taken from the first Drawing in the header and
                                // written straight into values.
                                Common.GetDrawingProperties(header.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault(),
                                    new List<string>() { "docPr_name", "graphic_graphicData_wsp_txbx_txbxContent_p_pPr_jc_val" }, ref values);
                                // A shape name containing 椭圆 is reduced to exactly 椭圆 when the
                                // justification is left or absent, so names that differ only after
                                // that word compare equal. With any other justification the name
                                // is kept as it was read.
                                if (values["graphic_graphicData_wsp_txbx_txbxContent_p_pPr_jc_val"] != null && values["graphic_graphicData_wsp_txbx_txbxContent_p_pPr_jc_val"].ToString() == "left")
                                {
                                    if (values["docPr_name"] != null && values["docPr_name"].ToString().Contains("椭圆"))
                                    {
                                        values["docPr_name"] = "椭圆";
                                    }
                                }
                                else if (values["graphic_graphicData_wsp_txbx_txbxContent_p_pPr_jc_val"] == null && values["docPr_name"] != null && values["docPr_name"].ToString().Contains("椭圆"))
                                {
                                    values["docPr_name"] = "椭圆";
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，应在页面的右边距内插入格式为“圆(右侧)”的页码");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页号格式不是“圆（右侧）”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5.2异常" + e.Message); }

                    // 评分点1.5.3
                    try
                    {
                        // Writes normalized values instead of raw ones. all_field_codes becomes
                        // true when the header's field codes contain {PAGE}, and pgNumType_start
                        // is written as the text 1.
                        ScorePoint sp = new ScorePoint("1.5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject headerPrs = GetPrs.GetHeaderOrFooterProperties(ref doc, -1, "default", new List<string>() { "all_field_codes" });
                            if (headerPrs["all_field_codes"] != null && headerPrs["all_field_codes"].ToString().Contains("{PAGE}"))
                            {
                                values["all_field_codes"] = true;
                            }
                            headerPrs = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "pgNumType_start" });
                            // A start of 1 and no start attribute at all are both recorded as 1.
                            // Any other start value leaves the key out, so the value set differs
                            // from an answer that has the key.
                            if (headerPrs["pgNumType_start"] != null && headerPrs["pgNumType_start"].ToString() == "1")
                            {
                                values["pgNumType_start"] = "1";
                            }
                            else if (headerPrs["pgNumType_start"] == null)
                            {
                                values["pgNumType_start"] = "1";
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word1.docx”中，页码编号应修改为“起始页码-1”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页码编号设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5.3异常" + e.Message); }

                    // 评分点1.5.4
                    try
                    {
                        // 检查用户文档和答案文档对应页眉或页脚的属性是否相等，比较时忽略排序，按照ele_list中关键字要求的参数进行比较。
                        string ele_usings = "using Wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;";
                        // ele_usings and ele_list hold C# source text that is passed to
                        // CheckOpenXmlElementProperties with the two default headers. The text
                        // reads the Anchor of the first Drawing within an element.
                        string ele_list = @"
                                    Drawing drawing = element.Descendants<Drawing>().FirstOrDefault();
                                    if (drawing != null)
                                    {
                                       if (drawing.Anchor != null) Common.GetChildAttributes(drawing.Anchor, ele_list, ref values);}";
                        // The default headers are taken directly from both documents. Only the
                        // relativeFrom and align attributes of the horizontal and vertical
                        // position are compared.
                        ScorePoint sp = new ScorePoint("1.5.4", CheckPrs.CheckOpenXmlElementProperties(Common.GetHeader(ref user_doc, -1, "default"),
                            Common.GetHeader(ref answer_doc, -1, "default"), ele_usings, ele_list,
                            new List<string>() { "positionH_relativeFrom", "positionH_align", "positionV_relativeFrom", "positionV_align" }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("“Word1.docx”中，页码的水平对齐方式应为“居中”，且相对于“外边距”，垂直对齐方式为“居中”，且相对于“外边距”");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前页码位置{key}设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5.4异常" + e.Message); }
                    // Closes the answer document of the group first; the user document is closed
                    // just after, in the enclosing block.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            //需要检查的文件路径名称
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
            {
                // The second group repeats the same open, check and close sequence for Word2.docx
                // and runs whatever the first group's outcome was.
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                {

                    // 评分点2.1 检查是否存在Word2.docx的文件
                    try
                    {
                        // Weighted 1.2, compared with 0.4 for the matching file check in the first
                        // group.
                        ScorePoint sp = new ScorePoint("2.1.1", CheckPrs.CheckFileExists(user_file_path, answer_file_2));
                        sp.setDescription("应存在“" + answer_file_2 + "”文件");
                        sp.setSolution("");
                        sp.setTotalScore(1.2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未存在“" + answer_file_2 + "”");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");
                    }

                    //  评分点2.2
                    try
                    {
                        // Compares the user file's break count with the answer's. An empty string
                        // is passed as the third argument.
                        ScorePoint sp = new ScorePoint("2.2.1", CheckPrs.CheckBreakCount(ref user_doc_2, ref answer_doc_2, "", CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word2.docx”中，应将文中手动换行符替换为段落标记");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未将文中的手动换行符全部替换为段落标记");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2.1异常" + e.Message); }

                    try
                    {
                        // Counts empty paragraphs among the direct children of the body, skipping
                        // the last two paragraphs so that blank lines at the end of the document
                        // are not counted.
                        ScorePoint sp = new ScorePoint("2.2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                                int blankLineCounts = 0;
                                // With two or fewer paragraphs the loop is skipped and the count
                                // stays 0. With six paragraphs, indices 0 to 3 are checked and the
                                // last two are ignored.
                                if (paragraphs.Count() > 2)
                                {
                                    for (int i = 0; i < paragraphs.Count() - 2; i++)
                                    {
                                        Paragraph p = paragraphs.ElementAt(i);
                                        // A paragraph counts as empty when it has no Run
                                        // descendants and no SectionProperties. A paragraph that
                                        // holds section properties is never counted, even if it
                                        // has no text.
                                        if (p.Descendants<Run>().Count() == 0 && p.Descendants<SectionProperties>().Count() == 0)
                                        {
                                            blankLineCounts++;
                                        }
                                    }
                                }
                                // Only the count is compared, so the user file must end up with as
                                // many interior blank paragraphs as the answer.
                                values.Add("blankLineCounts", blankLineCounts);
                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word2.docx”中，应删除文中所有空行（文档尾部空行除外）");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未删除文中的所有空行（文档尾部的空行除外）");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2.2异常" + e.Message); }

                    //评分点2.3
                    try
                    {
                        // Compares both the bottom border value and the text of the default
                        // header. Clearing the text while leaving the border still fails this
                        // point.
                        ScorePoint sp = new ScorePoint("2.3.1", CheckPrs.CheckHeaderProperties(ref user_doc_2, ref answer_doc_2, -1, "default", new List<string>() { "pBdr_bottom_val", "text" }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("“Word2.docx”中，应删除页眉中的所有内容及格式");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未删除页眉中的所有内容及格式");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.3.1异常" + e.Message); }

                    // 评分2.4检查
                    try
                    {
                        // The watermark text is read as textpath_string through
                        // CheckHeaderOrFooterProperties on the default header.
                        ScorePoint sp = new ScorePoint("2.4.1", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc_2, ref answer_doc_2, -1, "default", new List<string>() { "textpath_string" }, CheckPrs.Mode.EQUAL));

                        sp.setDescription("“Word2.docx”中，应为文档添加“公开”的文字水印");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前文字水印内容设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.4.1异常" + e.Message); }

                    try
                    {
                        // Compares the watermark's font family and rotation. The object template
                        // gives each of the two keys its own message.
                        ScorePoint sp = new ScorePoint("2.4.2", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc_2, ref answer_doc_2, -1, "default", new List<string>() { "textpath_font-family", "shape_rotation"}, CheckPrs.Mode.EQUAL));

                        sp.setDescription("“Word2.docx”中，文档中水印的字体应修改为“微软雅黑”，版式为“斜式”");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet(new JObject()
                        {
                        {"textpath_font-family", "当前文字水印字体未设置为微软雅黑"},
                        {"shape_rotation", "当前文字水印未设置为斜式"}
                        });
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.4.2异常" + e.Message); }

                    //  评分点2.5
                    try
                    {
                        // The picture is matched by image_hash alone, so only the same image data
                        // as in the answer passes; size is not among the compared properties.
                        ScorePoint sp = new ScorePoint("2.5.1", CheckPrs.CheckDrawingProperties(ref user_doc_2, ref answer_doc_2, "图片", 1, new List<string>() { "image_hash" }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word2.docx”中，“附件：”右侧的蓝色文本处应插入图片“button.gif”，并调整图片大小");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未在“附件：”右侧的蓝色文本处插入图标“button.gif”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点2.5.1异常" + e.Message);
                    }

                    // 评级点3.2.1
                    try
                    {
                        // Builds two keys. hlink is set to Word1.docx only when the hyperlink
                        // target contains that name, and the tooltip text is copied as read.
                        ScorePoint sp = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject drawingPrs = GetPrs.GetDrawingProperties(ref doc, "图片", 1,
                                    new List<string>() { "docPr_hlinkClick_tooltip", "docPr_hlinkClick_id" });
                                if (drawingPrs["docPr_hlinkClick_id"] != null)
                                {
                                    string hlinkId = drawingPrs["docPr_hlinkClick_id"].ToString();
                                    // The hyperlink's relationship id is resolved through the main
                                    // part's reference relationships. Only the target URI text is
                                    // tested, so any target containing Word1.docx passes.
                                    if (doc.MainDocumentPart.GetReferenceRelationship(hlinkId).Uri.ToString().Contains("Word1.docx"))
                                    {
                                        values.Add("hlink", "Word1.docx");
                                    }
                                }
                                if (drawingPrs["docPr_hlinkClick_tooltip"] != null)
                                {
                                    values["docPr_hlinkClick_tooltip"] = drawingPrs["docPr_hlinkClick_tooltip"];
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word2.docx”中，应为图片“button.gif”设置超链接至现有文件“Word1.docx”，且屏幕提示文字为“单击打开附件”");
                        sp.setSolution("");
                        sp.setTotalScore(1.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未对图标添加屏幕提示文字“单击打开附件”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2.1异常" + e.Message); }

                    // 评分点3.3.1
                    try
                    {
                        // Compares the field codes of the first paragraph that matches this text
                        // with those in the answer file.
                        ScorePoint sp = new ScorePoint("3.3.1", CheckPrs.CheckParagraphAllFieldCodes(
                            ref user_doc_2, ref answer_doc_2, "中直机关各单位住房公积金管理部门", 1, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word2.docx”中，文档开始处蓝色位置应插入相对应的域");
                        sp.setSolution("");
                        sp.setTotalScore(1.3);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“中直机关各单位住房公积金管理部门”后未正确插入单位名称");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.3.1异常" + e.Message); }

                    try
                    {
                        ScorePoint sp = new ScorePoint("3.3.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // values is replaced by the object returned for a range of table
                                // cells. Because values is passed by ref, the replacement is what
                                // CheckCustomProperties receives.
                                values = GetPrs.GetTableCellsParagraphProperties(ref doc,
                                    1, 1, 2, 3, 2,
                                    new List<string>() { "all_field_codes" }, 1);
                                // A further cell is read on its own and added to values only when
                                // its field codes contain the expected INCLUDEPICTURE text.
                                JObject linkTable = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 4, 2,
                                    new List<string>() { "all_field_codes" }, 1);

                                if (linkTable != null && linkTable["all_field_codes"].ToString().Contains("INCLUDEPICTURE{MERGEFIELD地图}"))
                                {
                                    // The field codes are cut down to the exact expected string,
                                    // so other codes in the same cell do not affect the result.
                                    // The cell is stored under the key 4行2列.
                                    linkTable["all_field_codes"] = "INCLUDEPICTURE{MERGEFIELD地图}";
                                    values.Add("4行2列", linkTable);
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word2.docx”中，联系信息确认下方表格中蓝色位置应插入对应的域");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp.setWrongInfoTemplet("当前“联系信息确认”第{key}处未正确插入业务网点信息");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.3.2异常" + e.Message); }

                    // 评分点3.3.3
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.3.3", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {
                                // values is replaced by the properties of a single table cell.
                                // all_field_codes becomes true when the codes contain a SKIPIF on
                                // 地图, so only the presence of that rule is compared.
                                values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 4, 2,
                                    new List<string>() { "all_field_codes" }, 1);
                                if (values["all_field_codes"] != null && values["all_field_codes"].ToString().Contains("SKIPIF{MERGEFIELD地图}="))
                                {
                                    values["all_field_codes"] = true;
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("“Word2.docx”中，应为文档设置邮件的规则为“跳过记录条件”");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未设置规则“跳过记录条件”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.3.3异常" + e.Message); }
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // The third group opens 通知.docx on both sides and holds a single score point.
            if (Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file_3, ref answer_doc_3, ref openDocErrors))
                {

                    // 评分点3.3.4
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.3.4", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3,
                            (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                            {

                                // Counts body paragraphs whose text contains a fixed phrase. The
                                // count is compared with the answer's count, so the user file must
                                // contain as many such paragraphs as the answer.
                                values.Add("count", doc.MainDocumentPart.Document.Body
                                .Elements<Paragraph>().Where(p => p.InnerText.Contains("关于转发北京住房公积金管理委员会"))
                                .Count());
                            }, CheckPrs.Mode.EQUAL));
                        sp.setDescription("应存在“通知”文件，且包含19页");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未正确生成19份独立的通知文档");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo()) { wrongInfo.Add(w); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.3.4异常!(" + e.Message + ")"); }
                    Common.Close(ref answer_doc_3);
                }
                Common.Close(ref user_doc_3);
            }

            // 返回结果
            if (data.Any()) result.Add("data", data);
            // data, OpenDocErrors and WrongInfo are added only when non-empty, while Count and
            // Score are written unconditionally. A run in which nothing opened still returns Count
            // 0 and Score 0.
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);

            // 返回表格
            result.Add("Style", "Table");

            // Every returned report also carries Style set to Table, added just before this line.
            return result;
        }
    }
}
