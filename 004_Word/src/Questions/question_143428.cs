/*
 * Scores one word-processing exam task by comparing a submitted document with an answer document,
 * and returns the outcome as a JSON object. Check opens both documents, then runs 66 scoring
 * points in a fixed order, each inside its own try block. In each block, a CheckPrs helper or an
 * inline lambda collects property values, and a ScorePoint wraps them with a description, a weight
 * and a message template. The block then appends the point's result to data, its score to
 * totalScore and its messages to wrongInfo. After the documents are closed, GetResult folds these
 * instance fields into result.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;

using Spire.Pdf.Security;
using Spire.Pdf;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Hyperlink = DocumentFormat.OpenXml.Wordprocessing.Hyperlink;
using DR = DocumentFormat.OpenXml.Drawing;
using DRW = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace Word.Questions
{
    /// <summary>
    /// All fields are per-instance; Check fills them and GetResult reads them. Nothing resets them,
    /// so a second Check on the same instance would carry over data, wrongInfo and totalScore. The
    /// second GetResult would then try to add keys that result already holds, which JObject.Add
    /// rejects with an exception.
    /// </summary>
    class question_143428
    {
        //总分
        double totalScore = 0;

        /// <summary>
        /// Assembled once at the end by GetResult rather than during grading, because which keys it
        /// gets depends on which of the collections below ended up non-empty.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Receives one entry per scoring point whose block ran to completion, in the order the
        /// blocks appear. A block that throws adds nothing here, so its length counts finished
        /// points, not attempted ones.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by reference to Common.Open for both documents, so whatever that helper records
        /// while opening lands here and is reported under OpenDocErrors.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects two kinds of text: the messages each ScorePoint produces from its template,
        /// and, from the catch blocks, the point label joined with the exception message when a
        /// block fails.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// The user and answer constants carry the same file name. Each is handed to Common.Open
        /// together with its own path argument, so the two documents are told apart by path, not by
        /// name.
        /// </summary>
        const string user_file = "WPS.docx";
        const string source_file = "WPS.docx";
        const string answer_file = "WPS.docx";

        //打开文档，如果文档多可分别设置
        WordprocessingDocument user_doc = null;
        WordprocessingDocument source_doc = null;
        /// <summary>
        /// Reference document. Every comparison call receives it by reference next to user_doc; it
        /// is opened second and closed first.
        /// </summary>
        WordprocessingDocument answer_doc = null;

        /// <summary>
        /// Reports a fixed availability string without touching any file or field, so it can be
        /// called before Check or without it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass. The user document must open first; the answer document is
        /// tried only after that, and if either fails the method returns the partial result at
        /// once. Each scoring point then runs on its own: a failure in one is caught, written to
        /// wrongInfo and skipped, and the next point still runs. The closing calls sit only at the
        /// end of the normal path, so the early return after a failed answer open closes the user
        /// document itself.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开用户文件
            if (!Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
                return GetResult();

            // Opened only once the user document is open, so a failure here is the one case where
            // a document must be closed before returning. Without the close below, the user
            // document would stay open, since the closing calls at the end of Check are never
            // reached.
            if (!Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
            {
                Common.Close(ref user_doc);
                // No point has run yet, so this result carries OpenDocErrors when it is filled,
                // plus Count 0 and Score 0, and no data key.
                return GetResult();
            }

            //1.1. 评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string>{ "title" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，文档属性的摘要信息的标题应设置为“金山文档教育版宣传册”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(1);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前摘要信息的标题未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                if (sp.getUserData().HasValues)
                    sp.setWrongInfoTemplet("当前摘要信息的标题为“{userValue}”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // The score is added only after data.Add succeeds, and both come after every call
                // that can throw. A failing block therefore skips both, so every entry in data has
                // its score in totalScore and none is counted twice. Point 1.1 compares the title
                // document property with weight 1.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点1.1异常" + e.Message);
            }


            //1.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckDocProperties(ref user_doc, ref answer_doc, new List<string> { "creator" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，文档属性的摘要信息的作者应设置为“KSO”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(1);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前摘要信息的作者未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs = sp.getUserData();
                // Switches to the template that shows the user's value only when a creator value
                // exists and is not the literal User. If creator is missing or equals User, the
                // generic unchanged-author message set just above stays. Example: creator abc
                // gives the value-bearing template; creator User keeps the generic one. The
                // indexer returns null for a missing key, so the null test must run before
                // ToString.
                if (user_prs["creator"] != null && user_prs["creator"].ToString() != "User")
                    sp.setWrongInfoTemplet("当前摘要信息的作者为“{userValue}”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Scores are summed as doubles, so fractional weights can leave binary rounding in
                // Score: three points of 0.3 added in turn give 0.8999999999999999, not 0.9. Point
                // 1.2 checks the creator property with weight 1.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e1)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点1.2异常" + e1.Message);
            }

            //2.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，文档的纸张大小应设置为21厘米*14.8厘米(高*宽)");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前纸张大小未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs1 = sp.getUserData();
                // Both values are compared as strings, so formatting matters: a width rendered as
                // 21.0 would not equal 21. The keys are read without a null test, so a missing key
                // makes ToString throw a NullReferenceException. The catch then records the point
                // label with the message, and point 2.1 adds nothing to data or totalScore. The
                // branch only chooses which template string is passed to setWrongInfoTemplet.
                if (user_prs1["pgSz_w"].ToString() != "21" || user_prs1["pgSz_h"].ToString() != "29.7")
                {
                    // Base text of the rebuilt message. The clauses below are appended to it with
                    // a leading comma, so the message stays one line.
                    string wrongInfoTemplet = "当前纸张大小设置错误";
                    // A width clause is added only when the width is neither of the two literals
                    // this test accepts. Example: width 18.2 appends a clause ending in 18.2cm;
                    // width 14.8 or 21 appends nothing, leaving only the base text for that
                    // dimension.
                    if (user_prs1["pgSz_w"].ToString() != "21" && user_prs1["pgSz_w"].ToString() != "14.8")
                        wrongInfoTemplet += string.Format(",宽为{0}cm", user_prs1["pgSz_w"]);
                    // Height follows the same rule with its own pair of literals. When neither
                    // dimension qualifies, the message is the bare base text; string.Format writes
                    // the JToken's plain text into any clause.
                    if (user_prs1["pgSz_h"].ToString() != "29.7" && user_prs1["pgSz_h"].ToString() != "21")
                        wrongInfoTemplet += string.Format(",高为{0}cm", user_prs1["pgSz_h"]);
                    // Called after the generic template was set and before getResult reads the
                    // point, so this call comes last among the template calls for 2.1.
                    sp.setWrongInfoTemplet(wrongInfoTemplet);
                }
                    
                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 2.1 reads pgSz_w and pgSz_h from section argument 1 of each document
                // through CheckSectionProperties, with weight 0.5. Its score is counted here only
                // if the message logic above did not throw.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e2)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点2.1异常" + e2.Message);
            }

            //2.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，应设置上、下页边距均为1.5厘米");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前上、下页边距未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs2 = sp.getUserData();
                // Unlike the inner tests, this outer test has no null guard. A missing pgMar_top
                // or pgMar_bottom throws here, so the inner null checks only matter once both keys
                // exist. The branch is entered when either margin differs, as a string, from the
                // literal it is compared with.
                if (user_prs2["pgMar_top"].ToString() != "2.54" || user_prs2["pgMar_bottom"].ToString() != "2.54")
                {
                    string wrongInfoTemplet = "当前页边距设置错误";
                    // A top-margin clause is appended only for a value outside the two literals.
                    // Example: top 2 appends a clause with 2cm; top 1.5 or 2.54 appends nothing.
                    if (user_prs2["pgMar_top"] != null && user_prs2["pgMar_top"].ToString() != "2.54" && user_prs2["pgMar_top"].ToString() != "1.5")
                        wrongInfoTemplet += string.Format(",上边距为{0}cm", user_prs2["pgMar_top"]);
                    // The bottom margin uses the same pair of literals. If both margins hold
                    // accepted values, only the base text remains.
                    if (user_prs2["pgMar_bottom"] != null && user_prs2["pgMar_bottom"].ToString() != "2.54" && user_prs2["pgMar_bottom"].ToString() != "1.5")
                        wrongInfoTemplet += string.Format(",下边距为{0}cm", user_prs2["pgMar_bottom"]);
                    // The generic template is replaced only inside this branch. When both margins
                    // equal the first literal, the unchanged-margin message set earlier stays in
                    // place.
                    sp.setWrongInfoTemplet(wrongInfoTemplet);
                }

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 2.2 compares the top and bottom margins of section argument 1, with weight
                // 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e3)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点2.2异常" + e3.Message);
            }

            //2.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，应设置左、右页边距均为2厘米");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前左、右页边距未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs3 = sp.getUserData();
                // The right margin is tested before the left, both here and in the clauses below,
                // so a message naming both lists the right margin first. As in 2.2, the outer test
                // reads both keys without a null guard.
                if (user_prs3["pgMar_right"].ToString() != "3.18" || user_prs3["pgMar_left"].ToString() != "3.18")
                {
                    string wrongInfoTemplet = "当前页边距设置错误";
                    // Example: right 2.5 appends a right-margin clause with 2.5cm; right 2 or 3.18
                    // appends none.
                    if (user_prs3["pgMar_right"] != null && user_prs3["pgMar_right"].ToString() != "3.18" && user_prs3["pgMar_right"].ToString() != "2")
                        wrongInfoTemplet += string.Format(",右边距为{0}cm", user_prs3["pgMar_right"]);
                    // The left margin uses the same literals. If only the left differs, the
                    // message holds the base text plus the left clause.
                    if (user_prs3["pgMar_left"] != null && user_prs3["pgMar_left"].ToString() != "3.18" && user_prs3["pgMar_left"].ToString() != "2")
                        wrongInfoTemplet += string.Format(",左边距为{0}cm", user_prs3["pgMar_left"]);
                    sp.setWrongInfoTemplet(wrongInfoTemplet);
                }

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 2.3 compares pgMar_left and pgMar_right of section argument 1, with weight
                // 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e4)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点2.3异常" + e4.Message);
            }

            //2.4.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，应设置页眉、页脚距边界均为0.75厘米");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前页眉、页脚距边界未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs4 = sp.getUserData();
                // Header and footer distances are compared against different literals, so the
                // branch is entered when either one differs from its own. Both keys are read
                // without a null guard in this outer test.
                if (user_prs4["pgMar_header"].ToString() != "1.5" || user_prs4["pgMar_footer"].ToString() != "1.75")
                {
                    string wrongInfoTemplet = "当前距边界设置错误";
                    // Example: header 1 appends a header clause with 1cm; header 0.75 or 1.5
                    // appends nothing.
                    if (user_prs4["pgMar_header"] != null && user_prs4["pgMar_header"].ToString() != "1.5" && user_prs4["pgMar_header"].ToString() != "0.75")
                        wrongInfoTemplet += string.Format(",页眉距边界为{0}cm", user_prs4["pgMar_header"]);
                    // The footer clause accepts 0.75 or its own first literal. With footer 2, the
                    // message gains a footer clause with 2cm.
                    if (user_prs4["pgMar_footer"] != null && user_prs4["pgMar_footer"].ToString() != "1.75" && user_prs4["pgMar_footer"].ToString() != "0.75")
                        wrongInfoTemplet += string.Format(",页脚距边界为{0}cm", user_prs4["pgMar_footer"]);
                    sp.setWrongInfoTemplet(wrongInfoTemplet);
                }

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 2.4 compares pgMar_header and pgMar_footer of section argument 1, with
                // weight 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e5)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点2.4异常" + e5.Message);
            }

            //3.1.1.评分点
            try
            {
                // Each text fragment is paired with the number 1. The whole object is handed to
                // CheckParagraphsStyleProperties with Common.MatchMode.Text, so paragraphs are
                // found by their text. The initializer uses JObject.Add, which rejects a repeated
                // name, so each fragment can appear only once.
                JObject text_runs = new JObject() { { "K", 1 }, { "INGSOFT", 1 }, { "DOCUMENTS", 1 } };
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("3.1.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, text_runs, new List<string> { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，封面标题前两行文字的颜色应设置为标准色“蓝色”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前封面文字颜色未设置标准蓝色");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 3.1.1 compares color_val of the paragraphs selected by the fragments
                // above, with weight 0.3. It sets only the generic template, with no value-based
                // override.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e6)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点3.1.1异常" + e6.Message);
            }

            //3.2.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("3.2.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "FOR EDUCATION", -1, new List<string> { "i" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，封面标题的第三行文字应设置为斜体字");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前封面标题第三行文字样式未设置为斜体");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 3.2.1 compares the i property of the paragraph found by its text, with
                // weight 0.3. It passes -1 where the other single-paragraph check passes 1.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e7)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点3.2.1异常" + e7.Message);
            }

            //3.2.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("3.2.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "FOR EDUCATION", -1, new List<string> { "reflection_blurRad", "textFill_gradFill_gsLst_gs_schemeClr_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，封面标题的第三行文字应用艺术字预设样式“渐变填充-钢蓝”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前封面标题第三行文字样式未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                if (sp.getUserData().HasValues)
                    sp.setWrongInfoTemplet("当前封面标题第三行文字样式未设置为“渐变填充钢蓝”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 3.2.2 compares two keys, the reflection blur radius and the scheme colour
                // of the gradient text fill, for the same paragraph text as 3.2.1, with weight
                // 0.5. The override message is used whenever the user data has any values at all.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e8)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点3.2.2异常" + e8.Message);
            }

            //3.3.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("3.3.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "K", 1, new List<string> { "framePr_lines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，封面标题的首字母“K”应设置为首字下沉3行");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前封面标题的首字母K未设置为首字下沉3行");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 3.3.1 compares framePr_lines of the paragraph found by its text, with
                // occurrence argument 1 and weight 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e9)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点3.3.1异常" + e9.Message);
            }

            //4.1.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.1.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的字号应设置为小一");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”字号未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs5 = sp.getUserData();
                // The value-bearing template is chosen only when sz_val exists and differs from
                // the literal it is compared with. A missing key keeps the generic message without
                // throwing, because the null test comes first and && stops there.
                if (user_prs5["sz_val"] != null && user_prs5["sz_val"].ToString() != "二号")
                    sp.setWrongInfoTemplet("当前样式“标题1”字号为“{userValue}”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e10)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.1.1异常" + e10.Message);
            }

            //4.1.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.1.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "b", "i" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的字形应设置为常规");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”的字形未设置为常规");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.1.2 compares b and i of heading 1 in a single call, so they share one
                // score and one message, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e11)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.1.2异常" + e11.Message);
            }

            //4.1.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.1.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "color_val" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的字体颜色应设置为白色");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”的字体颜色未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                if (sp.getUserData().HasValues)
                    sp.setWrongInfoTemplet("当前样式“标题1”的字体颜色未设置为白色");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.1.3 compares color_val of heading 1, with weight 0.3. The override
                // message applies whenever any user value was collected.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e12)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.1.3异常" + e12.Message);
            }

            //4.1.4.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.1.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的中文字体应设置为黑体");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”的中文字体未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs6 = sp.getUserData();
                // Chooses the template that shows the font only when rFonts_eastAsia exists and
                // differs from the literal. Putting the null test first keeps a missing key from
                // throwing.
                if (user_prs6["rFonts_eastAsia"] != null && user_prs6["rFonts_eastAsia"].ToString() != "宋体")
                    sp.setWrongInfoTemplet("当前样式“标题1”的中文字体为“{userValue}”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.1.4 compares the East Asian font slot of heading 1, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e13)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.1.4异常" + e13.Message);
            }

            //4.1.5.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.1.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "rFonts_ascii" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的西文字体应设置为Arial字体");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”的西文字体未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs7 = sp.getUserData();
                // The ascii font slot follows the same rule: the value-bearing template is used
                // only when the key exists and differs from the literal.
                if (user_prs7["rFonts_ascii"] != null && user_prs7["rFonts_ascii"].ToString() != "Times New Roman")
                    sp.setWrongInfoTemplet("当前样式“标题1”的西文字体为“{userValue}”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.1.5 compares rFonts_ascii of heading 1, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e14)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.1.5异常" + e14.Message);
            }

            //4.2.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.2.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的对齐方式应设置为居中对齐");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”的对齐方式未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs8 = sp.getUserData();
                // The override is chosen only when jc_val exists and differs from the literal
                // both. The override text is fixed and does not show the value.
                if (user_prs8["jc_val"] != null && user_prs8["jc_val"].ToString() != "both")
                    sp.setWrongInfoTemplet("当前样式“标题1”的对齐方式未设置为居中对齐");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.2.1 compares the paragraph justification of heading 1, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e15)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.2.1异常" + e15.Message);
            }

            //4.2.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.2.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的段前段后均应设置为0.5行");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前“标题1”样式的段落间距未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs9 = sp.getUserData();
                // && binds tighter than ||, so this reads as (before present and not 0) or (after
                // present and not 0). Example: before 1 with after missing enters the branch; both
                // 0, or both missing, skip it and keep the generic message.
                if (user_prs9["spacing_beforeLines"] != null && user_prs9["spacing_beforeLines"].ToString() != "0" ||
                    user_prs9["spacing_afterLines"] != null && user_prs9["spacing_afterLines"].ToString() != "0")
                {
                    string wrongInfoTemplet = "当前“标题1”样式的段落间距设置错误";
                    // These inner reads have no null guard. If the branch was entered because of
                    // one key while the other is missing, ToString on the missing key throws, and
                    // the catch records the point instead of adding it. Example: before 2 with
                    // after 0.5 gives a before clause only.
                    if (user_prs9["spacing_beforeLines"].ToString() != "0" && user_prs9["spacing_beforeLines"].ToString() != "0.5")
                        wrongInfoTemplet += string.Format(",段前间距为{0}", user_prs9["spacing_beforeLines"]);
                    // The after-spacing clause is appended only for a value outside 0 and 0.5,
                    // mirroring the before clause.
                    if (user_prs9["spacing_afterLines"].ToString() != "0" && user_prs9["spacing_afterLines"].ToString() != "0.5")
                        wrongInfoTemplet += string.Format(",段后间距为{0}", user_prs9["spacing_afterLines"]);
                    sp.setWrongInfoTemplet(wrongInfoTemplet);
                }

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.2.2 compares spacing_beforeLines and spacing_afterLines of heading 1,
                // with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e16)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.2.2异常" + e16.Message);
            }

            //4.2.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.2.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的行距应设置为单倍行距");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”的行距未设置为单倍行距");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.2.3 compares spacing_line and spacing_lineRule together, with weight
                // 0.3. It is the first point in this method to set the SHOW_ALL_FALSE_PROPERTIES
                // marking mode.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e17)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.2.3异常" + e17.Message);
            }

            //4.3.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.3.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "pBdr_top_val", "pBdr_bottom_val", "pBdr_top_sz", "pBdr_bottom_sz", "pBdr_top_color", "pBdr_bottom_color" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的段落上、下边框应设置为1.5磅粗黑实线");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”的{key}未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.3.1 compares val, sz and color of both the top and bottom paragraph
                // borders, six keys in one call, with weight 0.5. Its template uses the {key}
                // placeholder instead of {userValue}.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e18)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.3.1异常" + e18.Message);
            }

            //4.3.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.3.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "pBdr_left_val", "pBdr_right_val" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的段落左右应设置为无边框");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”的{key}未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.3.2 compares only the val of the left and right borders of heading 1,
                // with weight 0.3. It uses the same {key} template and marking mode as 4.3.1.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e19)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.3.2异常" + e19.Message);
            }

            //4.3.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.3.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "shd_val", "shd_fill", "shd_themeFill" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的段落底纹颜色应设置为“钢蓝，着色5”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”底纹颜色未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                if (sp.getUserData().HasValues)
                    sp.setWrongInfoTemplet("当前样式“标题1”底纹颜色未设置为“钢蓝，着色5”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.3.3 compares shd_val, shd_fill and shd_themeFill of heading 1 together,
                // with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e20)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.3.3异常" + e20.Message);
            }

            //4.4.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("4.4.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "pageBreakBefore" }, true, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“标题1”样式的段落格式应设置段前分页，使标题段落始终位于下页首行");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前样式“标题1”未设置段前分页");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 4.4.1 compares pageBreakBefore of heading 1, with weight 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e21)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点4.4.1异常" + e21.Message);
            }


            //5.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                //设置评分说明
                sp.setDescription("WPS.docx中，蓝色文本（金山创始人求伯君......股份制商业银行）应转换为10行4列的表格");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(1);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前未将蓝色文本转换为表格");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                if (sp.getUserData().HasValues)
                    sp.setWrongInfoTemplet("当前转换的表格行列数错误");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.1 compares row_count and column_count through CheckTableProperties with
                // table argument 1 and a trailing true, as do 5.4.1, 5.4.2 and 5.5. The override
                // message applies whenever the user data is non-empty; the weight is 1.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e22)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.1异常" + e22.Message);
            }

            //5.1.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Visits rows 1 to 10 inclusive of table argument 1. The lambda reads only the
                    // document passed to it, so every document it is given produces a map built
                    // the same way.
                    for (int i = 1; i <= 10; i++)
                    {
                        // The inner loop makes a single pass with j = 3, so only column 3 is
                        // inspected.
                        for (int j = 3; j <= 3; j++)
                        {
                            // A null result is skipped by the test below, so a position with no
                            // cell adds no key.
                            TableCell tableCell = Common.GetTableCell(ref doc, 1, i, j);
                            // A cell counts as merged when its properties hold a vertical-merge
                            // element; ?. makes a cell without TableCellProperties count as
                            // unmerged. Keys give row then column, e.g. 4行3列. The value is the
                            // fixed string vMerge, so the map records which cells take part in a
                            // merge, not how.
                            if (tableCell != null && tableCell.TableCellProperties?.VerticalMerge != null)
                                values.Add(string.Format("{0}行{1}列", i, j), "vMerge");
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第3列所有单元格应合并为一个单元格");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前未将第3列所有单元格合并为一个单元格");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.1.1 compares the merge map built above, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e23)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.1.1异常" + e23.Message);
            }

            //5.1.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.1.2", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 3, 10, 3, new List<string> { "shd_val", "shd_fill", "shd_themeFill" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第3列单元格的底纹颜色应设置为“钢蓝，着色5”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格第3列单元格底纹未设置为“钢蓝，着色5”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.1.2 compares the three shading keys through CheckTableCellsProperties
                // with numeric arguments 1, 1, 3, 10, 3, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e24)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.1.2异常" + e24.Message);
            }

            //5.1.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.1.3", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 3, new List<string> { "color_val" }, 1, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第3列单元格内文字的字体颜色应设置为“白色”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第3列单元格内字体颜色未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs12 = sp.getUserData();
                // HasValues is tested first, so an empty user object keeps the generic message.
                // The override applies only when color_val exists and differs from the literal.
                if (user_prs12.HasValues && user_prs12["color_val"] != null && user_prs12["color_val"].ToString() != "4472C4")
                    sp.setWrongInfoTemplet("当前第3列单元格内字体颜色未设置为“白色”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.1.3 compares color_val through CheckTableCellParagraphProperties with
                // arguments 1, 1, 3 and a trailing 1, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e25)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.1.3异常" + e25.Message);
            }

            //5.1.4.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.1.4", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 3, new List<string> { "b" }, 1, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第3列单元格内文字的字形应设置为加粗");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第3列单元格内字形未设置为加粗");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.1.4 makes the same call with the b key, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e26)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.1.4异常" + e26.Message);
            }

            //5.1.5.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.1.5", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 3, new List<string> { "rFonts_eastAsia" }, 1, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第3列单元格内文字的字体应设置为黑体");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第3列单元格内字体未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                JObject user_prs13 = sp.getUserData();
                // Uses the same short-circuit order as 5.1.3: empty user data or a missing
                // rFonts_eastAsia keeps the generic message.
                if (user_prs13.HasValues && user_prs13["rFonts_eastAsia"] != null && user_prs13["rFonts_eastAsia"].ToString() != "宋体")
                    sp.setWrongInfoTemplet("当前第3列单元格内字体为“{userValue}”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.1.5 compares rFonts_eastAsia with the same cell arguments, with weight
                // 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e27)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.1.5异常" + e27.Message);
            }

            //5.1.6.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.1.6", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 1, 1, 3, new List<string> { "textDirection_val" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第3列单元格内文字的方向应设置为按顺时针旋转90°");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格第3列单元格文字方向设置错误，未设置顺时针旋转90°");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.1.6 compares textDirection_val through CheckTableCellProperties, with
                // weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e28)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.1.6异常" + e28.Message);
            }

            //5.2.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                Dictionary<int, int> cells = new Dictionary<int, int>() { { 1, 4 }, { 3, 4 }, { 5, 4 }, { 7, 4 }, { 9, 4 } };
                // The dictionary's keys are row numbers and its values the column, so each listed
                // row carries one column, here 4 for rows 1, 3, 5, 7 and 9. A second entry for the
                // same row would make the initializer throw before the check runs.
                ScorePoint sp = new ScorePoint("5.2.1", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, cells, new List<string> { "sz_val" }, 1));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第4列中的所有数字和百分号“%”的字号应设为二号");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格第4列单元格字号未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                foreach(var value in sp.getUserData())
                {
                    // Walks the user data in property order and stops at the first cell that calls
                    // for a custom message. An empty object serialises as {}, so a cell with no
                    // collected size matches the first test. Example: a cell holding the first
                    // literal gives a message naming that cell; a cell holding neither literal
                    // gives a message naming the cell and its value; a cell holding the accepted
                    // literal lets the loop continue.
                    if (value.Value.ToString() == "{}" || value.Value.ToString().Contains("小五"))
                    {
                        // The cell key is concatenated straight into the template instead of using
                        // a placeholder.
                        sp.setWrongInfoTemplet("当前表格第“" + value.Key + "”单元格字号未修改");
                        // Only the first offending cell is reported; the later cells are not
                        // examined for the message.
                        break;
                    }
                    else if (!value.Value.ToString().Contains("小五") && !value.Value.ToString().Contains("二号"))
                    {
                        // string.Format inserts the key and the JToken's text, e.g. cell 3行4列
                        // followed by its collected object.
                        sp.setWrongInfoTemplet(string.Format("当前表格第“{0}”单元格字号为“{1}”", value.Key, value.Value));
                        break;
                    }
                }

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.2.1 compares sz_val for the five listed cells through
                // CheckTableCellsParagraphProperties, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e29)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.2.1异常" + e29.Message);
            }

            //5.2.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                Dictionary<int, int> cells = new Dictionary<int, int>() { { 1, 4 }, { 3, 4 }, { 5, 4 }, { 7, 4 }, { 9, 4 } };
                // The lambda receives the document and the values object by reference. It adds one
                // key per cell whose percent run has run properties, and leaves the comparison to
                // CheckCustomProperties with Mode.EQUAL.
                ScorePoint sp = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Captures the dictionary from the enclosing block, so the cells checked are
                    // exactly the five listed there.
                    foreach (var cell in cells)
                    {
                        // Passes table argument 1, then the dictionary key, then the dictionary
                        // value, in the same order as the GetTableCell calls in the loops above.
                        var tablecell = Common.GetTableCell(ref doc, 1, cell.Key, cell.Value);
                        if (tablecell != null)
                        {
                            // Only the first paragraph of the cell is read, so a percent sign in a
                            // later paragraph is not seen.
                            var paragraph = tablecell.Elements<Paragraph>().FirstOrDefault();
                            if (paragraph != null)
                            {
                                // Picks the first direct run whose text contains a percent sign.
                                // If the number and the sign share one run, that run is the one
                                // read.
                                var run = paragraph.Elements<Run>().Where(r => r.InnerText.ToString().Contains("%")).FirstOrDefault();
                                // A run with no RunProperties adds no key at all, so a plain
                                // percent sign shows up as a missing key rather than a null value.
                                if (run != null && run.RunProperties != null)
                                {
                                    // Null when the run has properties but no vertical alignment
                                    // element or value; the key is then added with a null JSON
                                    // value.
                                    string align = run.RunProperties.VerticalTextAlignment?.Val?.ToString();
                                    values.Add(string.Format("{0}行{1}列", cell.Key, cell.Value), align);
                                }
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，应将表格第4列中的所有百分号“%”设置为上标");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格第{key}单元格百分号“%”未设置为上标");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.2.2 compares the per-cell vertical alignment collected above, with
                // weight 0.3. {key} in the template stands for the cell label.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e30)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.2.2异常" + e30.Message);
            }

            //5.2.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                Dictionary<int, int> cells = new Dictionary<int, int>() { { 1, 4 }, { 3, 4 }, { 5, 4 }, { 7, 4 }, { 9, 4 } };
                // Same cell walk as point 5.2.2, but it reads the character position of the
                // percent run instead of its vertical alignment.
                ScorePoint sp = new ScorePoint("5.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    foreach (var cell in cells)
                    {
                        var tablecell = Common.GetTableCell(ref doc, 1, cell.Key, cell.Value);
                        if (tablecell != null)
                        {
                            var paragraph = tablecell.Elements<Paragraph>().FirstOrDefault();
                            if (paragraph != null)
                            {
                                var run = paragraph.Elements<Run>().Where(r => r.InnerText.ToString().Contains("%")).FirstOrDefault();
                                if (run != null && run.RunProperties != null)
                                {
                                    // w:position is measured in half-points, and negative values
                                    // lower the text, so a run lowered by 3 points stores -6 and
                                    // is recorded as that string. A run without a position element
                                    // gives a null value.
                                    string position = run.RunProperties.Position?.Val?.ToString();
                                    values.Add(string.Format("{0}行{1}列", cell.Key, cell.Value), position);
                                }
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，应将表格第4列中的所有百分号“%”的字符位置应设置为“下降”，值为“3磅”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.4);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格第{key}单元格百分号“%”的字符位置未设置为“下降”，值为“3磅”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.2.3 compares those position strings per cell, with weight 0.4.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e31)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.2.3异常" + e31.Message);
            }

            //5.3.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.3.1", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 10, 2, new List<string> { "jc_val", "vAlign_val" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第1、2列的对齐方式应设置为“中部右对齐”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格第{key}单元格对齐方式设置错误，未设置为“中部右对齐”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.3.1 compares jc_val and vAlign_val through CheckTableCellsProperties
                // with arguments 1, 1, 1, 10, 2, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e32)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.3.1异常" + e32.Message);
            }

            //5.3.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Carries the alignment of the most recent merge-start cell down to the rows
                    // after it, so continuation cells report the alignment of the cell that starts
                    // their merge. It stays empty until a start cell with an alignment is seen.
                    string mergedAlign = "";
                    // Rows 1 to 10 inclusive, in order. The order matters because mergedAlign is
                    // set on a start cell and read by the rows after it.
                    for (int i = 1; i <= 10; i++)
                    {
                        // Single pass with j = 3, so only column 3 is read.
                        for (int j = 3; j <= 3; j++)
                        {
                            TableCell tableCell = Common.GetTableCell(ref doc, 1, i, j);
                            if (tableCell != null)
                            {
                                // A fresh object per cell, so a jc_val from one cell never leaks
                                // into the next.
                                JObject prs = new JObject();
                                var paragraphs = tableCell.Elements<Paragraph>();
                                // A cell with no paragraph leaves prs empty, so prs[jc_val] is
                                // null and only the continuation branch can still record that
                                // cell.
                                if (paragraphs.Any())
                                {
                                    Paragraph paragraph = paragraphs.First();
                                    // Writes jc_val of the cell's first paragraph into prs through
                                    // the ref parameter.
                                    Common.GetParagraphStyleProperties(ref doc, paragraph, new List<string> { "jc_val" }, ref prs);
                                }

                                // Null both for a cell without a merge and for a merge element
                                // with no val attribute, so the latter is treated below like an
                                // unmerged cell.
                                string vMerge = tableCell.TableCellProperties?.VerticalMerge?.Val?.ToString();
                                if (vMerge != null)
                                {
                                    // Any merge value other than restart is a continuation and
                                    // inherits mergedAlign, which is still empty if no start cell
                                    // with an alignment came earlier. Example: row 1 restart with
                                    // alignment X and rows 2 to 10 continue gives all ten keys the
                                    // value X.
                                    if (vMerge != "restart")
                                        values.Add(string.Format("{0}行{1}列", i, j), mergedAlign);
                                    else if (prs["jc_val"] != null)
                                    {
                                        // A start cell is recorded only when it has an alignment.
                                        // Otherwise it adds no key, and mergedAlign keeps its
                                        // previous value.
                                        values.Add(string.Format("{0}行{1}列", i, j), prs["jc_val"]);
                                        // Stored as text so the continuation rows below receive
                                        // the same string.
                                        mergedAlign = prs["jc_val"].ToString();
                                    }
                                }
                                else if (prs["jc_val"] != null)
                                    values.Add(string.Format("{0}行{1}列", i, j), prs["jc_val"]);
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第3列的对齐方式应设置为“分散对齐”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格第{key}单元格对齐方式设置错误,未设置为“分散对齐”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.3.2 compares the per-cell alignment map, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e33)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.3.2异常" + e33.Message);
            }

            //5.3.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.3.3", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 4, 10, 4, new List<string> { "jc_val", "vAlign_val" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格第4列的对齐方式应设置为“中部两端对齐”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格第{key}单元格对齐方式设置错误,未设置为“中部两端对齐”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.3.3 compares jc_val and vAlign_val with arguments 1, 1, 4, 10, 4, with
                // weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e34)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.3.3异常" + e34.Message);
            }

            //5.4.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.4.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblBorders_top_val", "tblBorders_top_color", "tblBorders_top_sz", "tblBorders_bottom_val", "tblBorders_bottom_color", "tblBorders_bottom_sz" }, CheckPrs.Mode.EQUAL, true));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格外侧上、下框线应设置为1.5磅粗黑实线");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格外框线设置错误");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.4.1 compares val, colour and size of the top and bottom table borders,
                // six keys in one call, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e35)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.4.1异常" + e35.Message);
            }

            //5.4.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.4.2", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblBorders_insideH_val", "tblBorders_insideH_color", "tblBorders_insideH_themeColor", "tblBorders_insideH_sz", "tblBorders_insideV_val" }, CheckPrs.Mode.EQUAL, true));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格内部横框线应设置为0.75磅细“钢蓝，着色5”实线");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格内框线设置错误");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.4.2 compares the inside horizontal border's val, colour, theme colour
                // and size together with the inside vertical border's val, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e36)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.4.2异常" + e36.Message);
            }

            //5.5.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.5", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string> { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格应设置根据内容调整表格，保证单元格内容不换行显示，再设置适应窗口大小，即表格左右恰好充满版心");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.4);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格未适当调整");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.5 compares tblW_w and tblW_type with table argument 1, with weight 0.4.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e37)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.5异常" + e37.Message);
            }

            //5.6.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.6.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "作为一家源自中国的科技公司", 1, new List<string> { "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，表格与其之前的段落之间距离应设置为1行,且两者之间不含空段落");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格与之前段落间距未修改");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                if (sp.getUserData().HasValues)
                    sp.setWrongInfoTemplet("当前表格与之前段落间距为{userValue}行");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.6.1 compares spacing_afterLines of the paragraph found by its text, with
                // weight 0.5. The override shows the user value whenever any user data exists.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e38)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.6.1异常" + e38.Message);
            }

            //5.6.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("5.6.2", CheckPrs.CheckTableRowProperties(ref user_doc, ref answer_doc, 1, 1, new List<string> { "trHeight_val" }, CheckPrs.Mode.HASVALUES));
                //设置评分说明
                sp.setDescription("WPS.docx中，应适当调整表格的高度，与默认值不同即可");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.2);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前表格未调整表格高度");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 5.6.2 is the only one here that uses CheckPrs.Mode.HASVALUES instead of
                // EQUAL. It reads trHeight_val with arguments 1, 1 and has weight 0.2.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e39)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点5.6.2异常" + e39.Message);
            }

            //6.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                JObject paras = new JObject() { { "作为一家源自中国的科技公司", 1 }, { "教学内容深度定制", 1 } };
                // Both paragraphs are found by text and passed with the number 1 to
                // CheckIsParagraphsInDifferentSection. The object initializer would throw on a
                // repeated text key.
                ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, paras, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，文档应分为2节，“教学内容深度定制......”之前为第1节，“教学内容深度定制......”及其后内容为第2节");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.8);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前未在“教学内容深度定制....“处对文档进行分节");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 6.1 has weight 0.8.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e40)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点6.1异常" + e40.Message);
            }

            //6.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                var paras = new JObject() { { "教学内容深度定制", 1 } };
                // Builds the compared values in two parts: first the section index of each listed
                // paragraph, then the section type of the section that holds the matched
                // paragraph.
                ScorePoint sp = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Assigning to the ref parameter replaces the object handed in, so the caller
                    // sees this new object and anything the old one held is dropped.
                    values = GetPrs.GetSectionIndexOfParagraphs(ref doc, paras);
                    Common.MatchMode matchMode = Common.MatchMode.Text;
                    // Reads type_val of the section containing the paragraph found by the text,
                    // using text matching like the index lookup above.
                    JObject prs = GetPrs.GetSectionProperties(ref doc, "教学内容深度定制", 1, new List<string> { "type_val" }, matchMode);
                    // type_val is added only when present, so a section without a type element
                    // leaves the key out. JObject.Add throws if the index object already holds
                    // that name.
                    if (prs["type_val"] != null)
                        values.Add("type_val", prs["type_val"].ToString());
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，第2节应从新的一页开始，文档不存在空白页");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前未设置为第2节并从新的一页开始");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 6.2 compares the section index and type collected above, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e41)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点6.2异常" + e41.Message);
            }

            //6.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("6.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "教学内容深度定制", 1, new List<string> { "pgSz_orient" }, Common.MatchMode.Text));
                //设置评分说明
                sp.setDescription("WPS.docx中，第2节的纸张方向应设置为“横向”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第2节的纸张方向未设置为“横向”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 6.3 uses the CheckSectionProperties overload that finds the section by
                // paragraph text and takes no Mode argument. It reads pgSz_orient, with weight
                // 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e42)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点6.3异常" + e42.Message);
            }

            //7.1.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("7.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Reads the default header of section 1.
                    JObject headerProperties = GetPrs.GetHeaderProperties(ref doc, 1, "default", new List<string> { "pBdr_bottom_val" });

                    // A missing bottom border is stored as the string none rather than left out,
                    // so a document without the border still produces the key. The indexer
                    // assignment overwrites instead of throwing on a repeat.
                    if (headerProperties["pBdr_bottom_val"] == null)
                        values["pBdr_bottom_val_1"] = "none";
                    else
                        values["pBdr_bottom_val_1"] = headerProperties["pBdr_bottom_val"];

                    // Reads the default header of section 2.
                    JObject headerProperties1 = GetPrs.GetHeaderProperties(ref doc, 2, "default", new List<string> { "pBdr_bottom_val" });

                    if (headerProperties1["pBdr_bottom_val"] != null)
                    {
                        // Only the three thin-thick border styles map to true; any other style, or
                        // a missing border, leaves pBdr_bottom_val_2 absent. Example:
                        // thinThickMediumGap gives true and double gives no key, so the gap width
                        // does not matter.
                        if (headerProperties1["pBdr_bottom_val"].ToString() == "thinThickSmallGap"
                            || headerProperties1["pBdr_bottom_val"].ToString() == "thinThickMediumGap"
                            || headerProperties1["pBdr_bottom_val"].ToString() == "thinThickLargeGap")
                            values["pBdr_bottom_val_2"] = true;
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，第1节中不设页眉横线，第2节应设置“上粗下细双横线”样式的页眉横线");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.6);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第1、2节页眉横线未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 7.1.1 compares both header-border keys, with weight 0.6.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e43)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点7.1.1异常" + e43.Message);
            }

            //7.2.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("7.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Default header of section 1. A missing text is stored as an empty string, so
                    // every document yields text_1.
                    var headerProperties = GetPrs.GetHeaderProperties(ref doc, 1, "default", new List<string> { "text" });
                    if (headerProperties["text"] == null)
                        values.Add("text_1", "");
                    else
                        values.Add("text_1", headerProperties["text"]);

                    // The text of section 2's default header is added only when present, and it is
                    // converted to a plain string.
                    var headerProperties1 = GetPrs.GetHeaderProperties(ref doc, 2, "default", new List<string> { "text" });
                    if (headerProperties1["text"] != null)
                        values.Add("text_2", headerProperties1["text"].ToString());
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，第1节中不设页眉文字，第2节奇数页的页眉文字应设置为“金山文档教育版”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.6);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第1、2节页眉文字未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 7.2.1 compares text_1 and text_2, with weight 0.6.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e44)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点7.2.1异常" + e44.Message);
            }

            //7.2.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("7.2.2", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 2, "default", new List<string> { "jc_val" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，第2节奇数页的页眉文字“金山文档教育版”应设置为“右对齐”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第2节奇数页的页眉文字“金山文档教育版”的对齐方式设置错误");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 7.2.2 compares jc_val of section 2's default header directly through
                // CheckHeaderProperties, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e45)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点7.2.2异常" + e45.Message);
            }

            //7.2.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("7.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Same scheme as point 7.2.1, but it uses the even-page header type for both
                    // sections.
                    var headerProperties = GetPrs.GetHeaderProperties(ref doc, 1, "even", new List<string> { "text" });
                    if (headerProperties["text"] == null)
                        values.Add("text_1", "");
                    else
                        values.Add("text_1", headerProperties["text"]);

                    var headerProperties1 = GetPrs.GetHeaderProperties(ref doc, 2, "even", new List<string> { "text" });
                    if (headerProperties1["text"] != null)
                        values.Add("text_2", headerProperties1["text"].ToString());
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，第1节中不设页眉文字，第2节偶数页的页眉文字应设置为“KDOCS FOR EDUCATION”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.6);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第2节偶数页的页眉文字未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 7.2.3 compares the even-page header texts, with weight 0.6.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e46)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点7.2.3异常" + e46.Message);
            }

            //7.2.4.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("7.2.4", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, 2, "even", new List<string> { "jc_val" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，第2节偶数页的页眉文字“KDOCS FOR EDUCATION”应设置为“左对齐”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第2节偶数页的页眉文字的对齐方式未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 7.2.4 compares jc_val of section 2's even-page header, with weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e47)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点7.2.4异常" + e47.Message);
            }

            //7.3.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("7.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Default footer text of section 1, stored as an empty string when absent.
                    JObject footerProperties = GetPrs.GetFooterProperties(ref doc, 1, "default", new List<string> { "text" });
                    if (footerProperties["text"] == null)
                        values.Add("text", "");
                    else
                        values.Add("text", footerProperties["text"]);

                    // Reads pgNumType_fmt from the properties of section 2.
                    JObject footerProperties1 = GetPrs.GetSectionProperties(ref doc, 2, new List<string> { "pgNumType_fmt" });
                    // Added only when section 2 declares a format.
                    if (footerProperties1["pgNumType_fmt"] != null)
                        values.Add("pgNumType_fmt", footerProperties1["pgNumType_fmt"].ToString());
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，第1节不设置页码，第2节应设置大写罗马数字页码（Ⅰ,Ⅱ,Ⅲ...）");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.6);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第1、2节页码未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 7.3.1 compares the footer text and the page-number format, with weight
                // 0.6.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e48)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点7.3.1异常" + e48.Message);
            }

            //7.3.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("7.3.2", CheckPrs.CheckFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "shape_mso-position-horizontal" }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，页码位置应显示在“页脚外侧”，与页眉文字段落保持一致");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前页脚未设置页码样式");
                //模板信息中使用“{keyName}”方式设置设置文档信息属性的值，注意下拉号和和花括号不能少，否则不能正确替换
                if (sp.getUserData().HasValues)
                    sp.setWrongInfoTemplet("当前页脚位置未设置为“页脚外侧”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 7.3.2 reads a shape property of the default footer with section argument
                // -1, with weight 0.5. Its catch wraps the message in parentheses after an
                // exclamation mark, unlike most other points.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e49)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点7.3.2异常!(" + e49.Message + ")");
            }

            //8.1.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Finds the paragraph containing the lead-in text. If this yields null, the
                    // Elements call below throws, and the catch records the point.
                    Paragraph paragraph = Common.GetParagraph(ref doc, "教职工可以从", 1, Common.MatchMode.Text);
                    // Collects the runs of complex fields, from each begin marker through its end
                    // marker, in document order.
                    List<Run> fieldRuns = new List<Run>();
                    bool inField = false;
                    // Only direct child runs are walked, so runs nested inside other elements,
                    // such as a hyperlink element, are not seen here.
                    foreach (Run run in paragraph.Elements<Run>())
                    {
                        if (run.Elements<FieldChar>().Any())
                        {
                            // Only the first field character in a run is considered.
                            FieldChar fieldChar = run.Elements<FieldChar>().First();
                            // begin sets the flag before the shared add below, so the begin run
                            // itself is collected.
                            if ((string)fieldChar.FieldCharType == "begin")
                                inField = true;
                            else if ((string)fieldChar.FieldCharType == "end")
                            {
                                // The end run is added here because the flag is cleared before the
                                // shared add. Separate markers fall through and stay inside the
                                // field. Example: runs text, begin, instruction, separate,
                                // display, end, text collect the five runs from begin through end.
                                fieldRuns.Add(run);
                                inField = false;
                            }
                        }
                        if (inField)
                            fieldRuns.Add(run);
                    }

                    // Hold the current field's instruction text and display text; both are reset
                    // at each end marker.
                    string linkText = "";
                    string linkCode = "";
                    foreach (Run run in fieldRuns)
                    {
                        // A run with a field code counts as code even if it also has text.
                        // Otherwise its first text element counts as display text, so only one
                        // element per run is taken.
                        if (run.Elements<FieldCode>().Any())
                            linkCode += run.Elements<FieldCode>().First().Text;
                        else if (run.Elements<Text>().Any())
                            linkText += run.Elements<Text>().First().Text;
                        else if (run.Elements<FieldChar>().Any() && (string)run.Elements<FieldChar>().First().FieldCharType == "end")
                        {
                            // Both tests use Contains, so extra switches in the instruction or
                            // extra words in the display text still match.
                            if (linkText.Contains("金山文档教育版") && linkCode.Contains("https://edu.kdocs.cn/"))
                            {
                                // The value is the fixed address literal, not the text read from
                                // the instruction, so any matching field records the same value;
                                // the key is the collected display text.
                                values.Add(linkText, "https://edu.kdocs.cn/");
                                // Stops at the first matching field, which also keeps values to a
                                // single entry.
                                break;
                            }
                            // Resetting here keeps the text of one field out of the next field in
                            // the same paragraph.
                            linkText = "";
                            linkCode = "";
                        }
                    }

                    // Falls back to hyperlink elements only when no field matched.
                    if (!values.HasValues)
                    {
                        // Takes the first direct hyperlink child whose text contains the keyword.
                        Hyperlink hyperlink = paragraph.Elements<Hyperlink>().Where(hlink => hlink.InnerText.Contains("金山文档教育版")).FirstOrDefault();
                        // A hyperlink without an id has no relationship to look up, so it is
                        // skipped.
                        if (hyperlink != null && hyperlink.Id != null)
                        {
                            string id = hyperlink.Id;
                            // The id is resolved through the main part's hyperlink relationships;
                            // the first one with the same id supplies the target.
                            foreach (HyperlinkRelationship hr in doc.MainDocumentPart.HyperlinkRelationships)
                            {
                                if (hr.Id == id)
                                {
                                    // Records the relationship's Uri under the hyperlink text, so
                                    // the comparison sees the stored target rather than a fixed
                                    // literal as in the field branch.
                                    values.Add(hyperlink.InnerText, hr.Uri);
                                    break;
                                }
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“金山文档教育版”应插入超链接，链接地址为：https://edu.kdocs.cn/");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.6);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“金山文档教育版”未正确添加超链接");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.1.1 has weight 0.6.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e50)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.1.1异常" + e50.Message);
            }

            //8.1.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Rescans the same paragraph from scratch for a different keyword, so each
                    // link point stands alone.
                    Paragraph paragraph = Common.GetParagraph(ref doc, "教职工可以从", 1, Common.MatchMode.Text);
                    List<Run> fieldRuns = new List<Run>();
                    bool inField = false;
                    foreach (Run run in paragraph.Elements<Run>())
                    {
                        if (run.Elements<FieldChar>().Any())
                        {
                            FieldChar fieldChar = run.Elements<FieldChar>().First();
                            if ((string)fieldChar.FieldCharType == "begin")
                                inField = true;
                            else if ((string)fieldChar.FieldCharType == "end")
                            {
                                fieldRuns.Add(run);
                                inField = false;
                            }
                        }
                        if (inField)
                            fieldRuns.Add(run);
                    }

                    string linkText = "";
                    string linkCode = "";
                    foreach (Run run in fieldRuns)
                    {
                        if (run.Elements<FieldCode>().Any())
                            linkCode += run.Elements<FieldCode>().First().Text;
                        else if (run.Elements<Text>().Any())
                            linkText += run.Elements<Text>().First().Text;
                        else if (run.Elements<FieldChar>().Any() && (string)run.Elements<FieldChar>().First().FieldCharType == "end")
                        {
                            // Only the keyword and address literals differ from point 8.1.1.
                            if (linkText.Contains("稻壳儿") && linkCode.Contains("https://www.docer.com/"))
                            {
                                values.Add(linkText, "https://www.docer.com/");
                                break;
                            }
                            linkText = "";
                            linkCode = "";
                        }
                    }

                    if (!values.HasValues)
                    {
                        Hyperlink hyperlink = paragraph.Elements<Hyperlink>().Where(hlink => hlink.InnerText.Contains("稻壳儿")).FirstOrDefault();
                        if (hyperlink != null && hyperlink.Id != null)
                        {
                            string id = hyperlink.Id;
                            foreach (HyperlinkRelationship hr in doc.MainDocumentPart.HyperlinkRelationships)
                            {
                                if (hr.Id == id)
                                {
                                    values.Add(hyperlink.InnerText, hr.Uri);
                                    break;
                                }
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“稻壳儿”应插入超链接，链接地址为：https://www.docer.com/");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.6);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“稻壳儿”未正确添加超链接");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.1.2 has weight 0.6.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e51)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.1.2异常" + e51.Message);
            }

            //8.1.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Third scan of the same paragraph, this time for the third keyword.
                    Paragraph paragraph = Common.GetParagraph(ref doc, "教职工可以从", 1, Common.MatchMode.Text);
                    List<Run> fieldRuns = new List<Run>();
                    bool inField = false;
                    foreach (Run run in paragraph.Elements<Run>())
                    {
                        if (run.Elements<FieldChar>().Any())
                        {
                            FieldChar fieldChar = run.Elements<FieldChar>().First();
                            if ((string)fieldChar.FieldCharType == "begin")
                                inField = true;
                            else if ((string)fieldChar.FieldCharType == "end")
                            {
                                fieldRuns.Add(run);
                                inField = false;
                            }
                        }
                        if (inField)
                            fieldRuns.Add(run);
                    }

                    string linkText = "";
                    string linkCode = "";
                    foreach (Run run in fieldRuns)
                    {
                        if (run.Elements<FieldCode>().Any())
                            linkCode += run.Elements<FieldCode>().First().Text;
                        else if (run.Elements<Text>().Any())
                            linkText += run.Elements<Text>().First().Text;
                        else if (run.Elements<FieldChar>().Any() && (string)run.Elements<FieldChar>().First().FieldCharType == "end")
                        {
                            // Same match rule with the third pair of literals.
                            if (linkText.Contains("WPS学院") && linkCode.Contains("https://www.wps.cn/learning/"))
                            {
                                values.Add(linkText, "https://www.wps.cn/learning/");
                                break;
                            }
                            linkText = "";
                            linkCode = "";
                        }
                    }

                    if (!values.HasValues)
                    {
                        Hyperlink hyperlink = paragraph.Elements<Hyperlink>().Where(hlink => hlink.InnerText.Contains("WPS学院")).FirstOrDefault();
                        if (hyperlink != null && hyperlink.Id != null)
                        {
                            string id = hyperlink.Id;
                            foreach (HyperlinkRelationship hr in doc.MainDocumentPart.HyperlinkRelationships)
                            {
                                if (hr.Id == id)
                                {
                                    values.Add(hyperlink.InnerText, hr.Uri);
                                    break;
                                }
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“WPS学院”应插入超链接，链接地址为：https://www.wps.cn/learning/");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.6);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“WPS学院”未正确添加超链接");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.1.3 has weight 0.6.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e52)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.1.3异常" + e52.Message);
            }

            //8.2.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Holds the paragraph text that comes before each footnote reference, one
                    // entry per reference.
                    List<string> footnotesList = new List<string>();

                    // Unlike the link points, a missing paragraph is handled by the null test
                    // below and leaves values empty.
                    Paragraph paragraph = Common.GetParagraph(ref doc, "金山文档教育版", 1, Common.MatchMode.Text);
                    if (paragraph != null)
                    {
                        // Runs holding a field code or a drawing are dropped, so hyperlink
                        // instruction text and images do not end up in the collected text.
                        var runs = paragraph.Elements<Run>().Where(r => !(r.Elements<FieldCode>().Any() || r.Elements<Drawing>().Any()));
                        string texts = "";
                        foreach (Run r in runs)
                        {
                            // At each reference, the text gathered since the previous reference is
                            // pushed and the buffer restarts. The reference run's own text is then
                            // appended to the new buffer.
                            if (r.Elements<FootnoteReference>().Any())
                            {
                                footnotesList.Add(texts);
                                texts = "";
                            }
                            // Text after the last reference is never pushed, because entries are
                            // added only when a reference is met.
                            texts += r.InnerText.ToString();
                        }

                        foreach (string text in footnotesList)
                        {
                            // Requires exact equality with the text before a reference, so the
                            // reference must follow the keyword with no other text, and for the
                            // first entry the paragraph must start with the exact lead-in. If two
                            // entries matched, the second Add would throw for the repeated key.
                            if (text == "教职工可以从「金山文档教育版")
                                values.Add("footnote", true);
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“金山文档教育版”之后应插入脚注");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“金山文档教育版”未插入脚注");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.2.1 has weight 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e53)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.2.1异常" + e53.Message);
            }

            //8.2.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.2.2", CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "金山文档教育版", 1));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“金山文档教育版”之后的脚注内容为“金山文档教育版：https://edu.kdocs.cn/”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.4);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“金山文档教育版”脚注内容未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.2.2 compares the footnote content through CheckParagraphTextFootnote for
                // the paragraph found by the keyword, with weight 0.4.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e54)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.2.2异常" + e54.Message);
            }

            //8.2.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    // Same segmentation as point 8.2.1, applied to the paragraph found by the
                    // second keyword.
                    List<string> footnotesList = new List<string>();

                    Paragraph paragraph = Common.GetParagraph(ref doc, "稻壳儿", 1, Common.MatchMode.Text);
                    if (paragraph != null)
                    {
                        var runs = paragraph.Elements<Run>().Where(r => !(r.Elements<FieldCode>().Any() || r.Elements<Drawing>().Any()));
                        string texts = "";
                        foreach (Run r in runs)
                        {
                            if (r.Elements<FootnoteReference>().Any())
                            {
                                footnotesList.Add(texts);
                                texts = "";
                            }
                            texts += r.InnerText.ToString();
                        }

                        foreach (string text in footnotesList)
                        {
                            // Writes each segment to standard output; this has no effect on
                            // values.
                            Console.WriteLine(text);
                            // EndsWith lets any earlier text, including segments split off by
                            // earlier footnotes, come before the literal; only the tail of the
                            // segment must match.
                            if (text.EndsWith("」新建页面和「稻壳儿"))
                                values.Add("footnote", true);
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“稻壳儿”之后应插入脚注");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“稻壳儿”未插入脚注");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.2.3 has weight 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e55)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.2.3异常" + e55.Message);
            }

            //8.2.4.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.2.4", CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "稻壳儿", 1));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“稻壳儿”之后的脚注内容为“稻壳儿：https://www.docer.com/”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.4);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“稻壳儿”脚注内容未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.2.4 compares the second keyword's footnote content, with weight 0.4.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e56)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.2.4异常" + e56.Message);
            }

            //8.2.5.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {
                    List<string> footnotesList = new List<string>();

                    // Third segmentation, applied to the paragraph found by the third keyword.
                    Paragraph paragraph = Common.GetParagraph(ref doc, "WPS学院", 1, Common.MatchMode.Text);
                    if (paragraph != null)
                    {
                        var runs = paragraph.Elements<Run>().Where(r => !(r.Elements<FieldCode>().Any() || r.Elements<Drawing>().Any()));
                        string texts = "";
                        foreach (Run r in runs)
                        {
                            if (r.Elements<FootnoteReference>().Any())
                            {
                                footnotesList.Add(texts);
                                texts = "";
                            }
                            texts += r.InnerText.ToString();
                        }

                        foreach (string text in footnotesList)
                        {
                            // Matches on the tail of the segment, as in point 8.2.3.
                            if (text.EndsWith("更有为教职工精心打造的「WPS学院"))
                                values.Add("footnote", true);
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“WPS学院”之后应插入脚注");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“WPS学院”未插入脚注");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.2.5 has weight 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e57)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.2.5异常" + e57.Message);
            }

            //8.2.6.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("8.2.6", CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "WPS学院", 1));
                //设置评分说明
                sp.setDescription("WPS.docx中，直角括号“「」”中的文字“WPS学院”之后的脚注内容为“WPS学院：https://www.wps.cn/learning/”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.4);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前关键字“WPS学院”脚注内容未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 8.2.6 compares the third keyword's footnote content, with weight 0.4.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e58)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点8.2.6异常" + e58.Message);
            }

            //9.1.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("9.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {

                    // Selects body drawings whose DocProperties name contains the literal. A
                    // drawing with no DocProperties makes FirstOrDefault return null and the Name
                    // access throw, which the catch reports. The query is lazy, so Count and
                    // ElementAt each run it again.
                    var drawings = doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<DRW.DocProperties>().FirstOrDefault().Name.InnerText.Contains("图片"));

                    // Starts at index 1, so the first matching drawing in body order is never
                    // read; the keys are the positions of the rest. Example: five matches give i =
                    // 1 to 4 and keys 1 to 4.
                    for (int i = 1; i < drawings.Count(); i++)
                    {
                        var drawing = drawings.ElementAt(i);
                        // Inline drawings have no Anchor and are skipped, so they add no key.
                        if (drawing != null && drawing.Anchor != null)
                        {
                            var wrapSquare = drawing.Anchor.Elements<DRW.WrapSquare>().FirstOrDefault();
                            // Null when the anchor has no square-wrap element, in which case no
                            // key is added for that picture.
                            string value = wrapSquare?.WrapText?.ToString();
                            if (value != null)
                                values.Add((i).ToString(), value);
                        }
                    }

                }, CheckPrs.Mode.EQUAL));

                //设置评分说明
                sp.setDescription("WPS.docx中，“教学内容深度定制......”之后的4张图片的文字环绕方式应设置为“四周型”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.8);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第{key}张图片文字环绕方式未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 9.1.1 compares the wrap values per picture position, with weight 0.8.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e59)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点9.1.1异常" + e59.Message);
            }

            //9.2.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("9.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {

                    var drawings = doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<DRW.DocProperties>().FirstOrDefault().Name.InnerText.Contains("图片"));

                    for (int i = 1; i < drawings.Count(); i++)
                    {
                        var drawing = drawings.ElementAt(i);
                        if (drawing != null && drawing.Anchor != null)
                        {
                            var position = drawing.Anchor.Elements<DRW.HorizontalPosition>().FirstOrDefault();
                            // Only alignment-based positioning is recorded; a picture placed by an
                            // offset has no HorizontalAlignment and adds no key.
                            if (position != null && position.HorizontalAlignment != null)
                            {
                                // ?. short-circuits the whole chain, so a missing RelativeFrom
                                // gives null and the combined value starts with the underscore.
                                string from = position.RelativeFrom?.Value.ToString();
                                string align = position.HorizontalAlignment.InnerText.ToString();
                                // Example: a picture positioned relative to the margin and aligned
                                // right yields margin_right under its position key.
                                values.Add((i).ToString(), from + "_" + align);
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“教学内容深度定制......”之后的4张图片的水平方向应设置为相对于页边距右对齐");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第{key}张图片水平对齐方式方式未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 9.2.1 has weight 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e60)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点9.2.1异常" + e60.Message);
            }

            //9.2.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("9.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {

                    // Same picture selection, and the same skip of the first match, as point
                    // 9.1.1.
                    var drawings = doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<DRW.DocProperties>().FirstOrDefault().Name.InnerText.Contains("图片"));

                    for (int i = 1; i < drawings.Count(); i++)
                    {
                        var drawing = drawings.ElementAt(i);
                        if (drawing != null && drawing.Anchor != null)
                        {
                            var position = drawing.Anchor.Elements<DRW.VerticalPosition>().FirstOrDefault();
                            // Vertical counterpart: only alignment-based vertical positions are
                            // recorded.
                            if (position != null && position.VerticalAlignment != null)
                            {
                                string from = position.RelativeFrom?.Value.ToString();
                                string align = position.VerticalAlignment.InnerText.ToString();
                                // Example: a picture relative to the margin and aligned to the
                                // bottom gives margin_bottom.
                                values.Add((i).ToString(), from + "_" + align);
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));
                //设置评分说明
                sp.setDescription("WPS.docx中，“教学内容深度定制......”之后的4张图片的垂直方向应设置为相对于页边距下对齐");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第{key}张图片垂直对齐方式方式未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 9.2.2 has weight 0.5.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e61)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点9.2.2异常" + e61.Message);
            }

            //9.2.3.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("9.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {


                    // Replaces values with the extended properties. Pages comes from the
                    // document's app properties as the editing application saved them, so it is
                    // not recomputed here.
                    values = GetPrs.GetExtendedProperties(ref doc, new List<string>() { "Pages" });
                    // The helper exposes the value under Pages_text; if it is missing, values is
                    // left as returned.
                    if (values["Pages_text"] != null)
                    {
                        // Below 7 the key becomes true, while a parsed count of 7 or more leaves
                        // the original text. Example: 6 gives true, and 8 stays 8.
                        int pages = 7;
                        int.TryParse(values["Pages_text"].ToString(), out pages);
                        if (pages < 7)
                            values["Pages_text"] = true;
                    }

                }, CheckPrs.Mode.EQUAL));

                //设置评分说明
                sp.setDescription("WPS.docx中，应将文档控制在共6页的篇幅");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.3);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前文档页数未控制在6页之内");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 9.2.3 has weight 0.3.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e62)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点9.2.3异常" + e62.Message);
            }


            //9.3.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("9.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => {

                    // Same selection as the other picture points, again starting from the second
                    // match.
                    var drawings = doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<DRW.DocProperties>().FirstOrDefault().Name.InnerText.Contains("图片"));

                    for (int i = 1; i < drawings.Count(); i++)
                    {
                        var drawing = drawings.ElementAt(i);
                        if (drawing != null)
                        {
                            // Only outer shadows are examined; the first one found anywhere in the
                            // drawing supplies the alignment.
                            if (drawing.Descendants<DR.OuterShadow>().Any())
                            {
                                var shadow = drawing.Descendants<DR.OuterShadow>().FirstOrDefault();
                                if (shadow != null && shadow.Alignment != null)
                                {
                                    // Records the shadow's alignment value as text under the
                                    // picture's position key; a shadow without an alignment adds
                                    // nothing.
                                    values.Add((i).ToString(), shadow.Alignment.Value.ToString());
                                }
                            }
                        }
                    }
                }, CheckPrs.Mode.EQUAL));

                //设置评分说明
                sp.setDescription("WPS.docx中，“教学内容深度定制......”之后的4张图片应设置“右下斜偏移”的阴影效果");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.8);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前第{key}张图片的阴影效果未设置正确");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 9.3.1 has weight 0.8.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e63)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点9.3.1异常" + e63.Message);
            }

            //10.1.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("10.1", CheckPrs.CheckFileExists(user_file_path, "WPS.pdf"));
                //设置评分说明
                sp.setDescription("考生文件夹下应存在名为“WPS.pdf”的PDF格式文档");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(1);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前未存在“WPS.pdf”文档");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 10.1 checks for the exported file through CheckFileExists with the user
                // path, with weight 1.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e64)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点10.1异常" + e64.Message);
            }

            //10.2.评分点
            try
            {
                //ScorePoint 需要先使用评分点名称初始化，再调用 setDescription 等方法设置评分说明，最后使用getResult方法获取评分结果
                ScorePoint sp = new ScorePoint("10.2", CheckPrs.CheckCustomProperties((ref JObject values) => {
                    // The inner try turns any failure to open or read the PDF, such as a missing
                    // file or a rejected password, into result false. Point 10.2 therefore still
                    // lands in data with a score instead of reaching the outer catch.
                    try
                    {
                        // The path is joined by plain concatenation, so user_file_path must
                        // already end with a directory separator. The second argument is the
                        // password the file is opened with.
                        var document = new Spire.Pdf.PdfDocument(user_file_path + "WPS.pdf", "123");
                        // True only when the owner password matches the literal and neither the
                        // copy flag nor the edit flag is set in the permissions; HasFlag tests
                        // each flag separately.
                        values.Add("result", document.Security.OwnerPassword == "123"
                                    && !document.Security.Permissions.HasFlag(Spire.Pdf.Security.PdfPermissionsFlags.CopyContent)
                                    && !document.Security.Permissions.HasFlag(Spire.Pdf.Security.PdfPermissionsFlags.EditContent));
                        document.Close();
                    }
                    catch (Exception)
                    {
                        // Any exception yields false, so a missing file and wrong settings are
                        // graded alike.
                        values.Add("result", false);
                    }

                }));
                //设置评分说明
                sp.setDescription("“WPS.pdf”文件的权限密码应设置为三位数字“123”（无需设置文件打开密码），权限应设置为“禁止更改”和“禁止复制”");
                //设置评分方法（可选），非必须。如果是简单判断，只有正确和不正确结果，可以不设置
                sp.setSolution("");
                //设置评分总分（可选），非必须，如果没有设置，默认按1分处理
                sp.setTotalScore(0.5);
                //设置标记模式（可选），非必须，如果没有设置，默认按照ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY方式标记
                sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                //如果判断错误，解释错误的信息默认显示为：userData，但大多数情况下使用自定义信息更友好
                //比如：section_1_pgSz_w中userValue是设置的页面的宽度，如果需要显示设置值为：当前页面的宽度是{userValue}厘米，而不是显示userData
                sp.setWrongInfoTemplet("当前“WPS文字.pdf”文件的权限密码未设置为三位数字“123”，或者权限未设置为“禁止更改”和“禁止复制”");

                //将评分结果添加到data，非必须
                data.Add(sp.getResult());
                // Point 10.2 has weight 0.5. CheckCustomProperties here takes only the lambda and
                // no documents.
                totalScore += sp.getUserScore();
                //如果设置了自定义模板信息，可添加到顶级错误信息中，非必须
                foreach (string info in sp.getWrongInfo())
                    wrongInfo.Add(info);
            }
            catch (Exception e65)
            {
                //捕捉错误信息，以便不同的操作系统下都能尽可能的给出解析正确的信息
                wrongInfo.Add("评分点10.2异常!(" + e65.Message + ")");
            }
            //关闭答案文件，用户文件，源文件等操作（必须保留，表示每个堂科题目执行完后执行关闭）
            Common.Close(ref answer_doc);
            // Both documents are closed before the result is built; the answer document is closed
            // first, the reverse of the order they were opened in.
            Common.Close(ref user_doc);

            return GetResult();
        }

        /// <summary>
        /// Folds the accumulated fields into result. The optional keys appear only when their
        /// arrays are non-empty, while Count, Score and Style are added on every call. A second
        /// call on the same instance would try to add keys that are already present.
        /// </summary>
        private JObject GetResult()
        {
            // A run where no point finished has no data key at all, rather than an empty array.
            if (data.Any())
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);

            // Count is the number of finished points: of the 66 points, three failing blocks would
            // leave 63.
            result.Add("Count", data.Count);
            // The summed score, including any double rounding from the fractional weights.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");

            return result;
        }
    }
}
