/*
 * Grades a submitted word-processing document against an answer document and returns a JSON report
 * with per-point results, the earned score and any error messages. Check runs four phases in a
 * fixed order. Points 1.1.1–1.2.4 open both files with Pelbelio.Doc, point 1.2.5 reopens them with
 * the Open XML SDK, and points 1.2.6–1.3.6 use Pelbelio.Doc again. Points 2.1.1–10.2 use the Open
 * XML SDK, and point 10.2 also opens a PDF through Spire.Pdf. Each point builds a ScorePoint from
 * a checker's output and adds its result, score and messages to the shared data, totalScore and
 * wrongInfo fields, which become the report at the end.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Spire.Pdf.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using Word.Utils;
using Spire.Pdf;

namespace Word.Questions
{
    /// <summary>
    /// The fields below are filled during Check and never cleared inside it. One instance therefore
    /// serves one grading run. A second Check on the same instance would append to the arrays again
    /// and then call result.Add on property names that already exist, which JObject.Add rejects
    /// with an exception.
    /// </summary>
    class question_154635
    {
        /// <summary>
        /// The report returned by Check. The data, OpenDocErrors and WrongInfo properties are added
        /// only when their arrays hold something. Count, Score and Style are added on every call,
        /// so a run where no document opened still returns a Count of 0 and a Score of 0.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Holds one entry per scored point, each the getResult() of its ScorePoint, in the order
        /// the points run. A point whose checker, ScorePoint constructor or initializer throws adds
        /// nothing here. Its size becomes the Count property of the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to all eight Common.Open calls, two per phase. Nothing else in this class
        /// writes to it, and it is copied into the report under OpenDocErrors only when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages shown to the user. Each point adds the items from its
        /// getWrongInfo(), and each point that throws adds one line built from its label and
        /// ex.Message. Entries from all phases end up in one flat array in execution order.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore() over every point that reaches that call. The TotalScore
        /// maxima set across the 84 points add up to 30. For example, section 1 contributes 5.1,
        /// section 4 contributes 4.0 and section 10 contributes 2.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Used as the name argument of every user-document Common.Open call. It is also the prefix
        /// of every Description except those of 10.1 and 10.2, so renaming the graded file changes
        /// every description text as well.
        /// </summary>
        private const string user_file = "WPS.docx";
        private const string source_file = "WPS.docx";
        /// <summary>
        /// Name handed to Common.Open with answer_file_path on every answer-document open. It holds
        /// the same text as user_file, so both sides are looked up under one file name in their own
        /// paths.
        /// </summary>
        private const string answer_file = "WPS.docx";

        /// <summary>
        /// These are Pelbelio.Doc documents, read through ZCheck. The user_doc_2 and answer_doc_2
        /// fields below are Open XML SDK documents, read through CheckPrs and GetPrs. The two
        /// models are opened in separate phases, and each point uses whichever model its checker
        /// accepts.
        /// </summary>
        Pelbelio.Doc.Document user_doc;
        Pelbelio.Doc.Document source_doc;
        Pelbelio.Doc.Document answer_doc;

        /// <summary>
        /// Opened twice, once for point 1.2.5 and once for 2.1.1–10.2. It is passed by ref into
        /// Common.Open, Common.Close and every CheckPrs call that declares ref parameters, while
        /// CheckDrawingProperties receives it by value.
        /// </summary>
        WordprocessingDocument user_doc_2;
        WordprocessingDocument answer_doc_2;

        /// <summary>
        /// Returns a fixed status string. It reads no file and does not depend on Check having run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every point and returns the report. The phases are independent: a failed open in
        /// one phase skips only that phase's points, and the next phase tries to open the files
        /// again. The PDF check in 10.2 joins user_file_path and the PDF name by plain
        /// concatenation, so that path needs a trailing directory separator for the file to be
        /// found.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 评分点 1.1.1
            // Phase one gate. The answer document is opened, and points 1.1.1–1.2.4 run, only when
            // the user file opens. The final true or false argument is the only difference between
            // the user and answer calls, and its effect is decided inside Common.Open.
            if (Common.Open(user_file_path, user_file, out user_doc, ref openDocErrors, true))
            {
                // When this open fails, none of the eight phase-one points is scored or listed in
                // data. The only trace of the failure is whatever passes through openDocErrors,
                // which Common.Open receives by ref.
                if (Common.Open(answer_file_path, answer_file, out answer_doc, ref openDocErrors, false))
                {
                    try
                    {
                        // Every point in this method has this shape. The checker runs as the
                        // constructor argument, the object initializer sets the description, the
                        // maximum score, the marking mode and the message template, and then the
                        // result, the score and the messages are copied out. This call compares
                        // the FontEA format of the "Normal" style under CompareMode.EQUAL. It
                        // carries no literal expected value, so the two documents are its only
                        // inputs.
                        ScorePoint scorePoint_1_1_1 = new ScorePoint("1.1.1",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Normal", CompareMode.EQUAL, ParagraphFormat.FontEA))
                        {
                            Description = user_file + "中，“正文”样式的中文字体应设置为仿宋",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“正文”样式的中文字体为{userValue}"
                        };
                        // getResult() is appended before getUserScore() and getWrongInfo() run. If
                        // either of those later calls throws, the point already sits in data while
                        // its score or messages are missing, and the catch adds an exception line
                        // as well.
                        data.Add(scorePoint_1_1_1.getResult());
                        // Adds the earned part of this point's 0.15 maximum. Nothing here caps or
                        // rounds the running double, so small floating-point residues from values
                        // like 0.15 can reach the reported Score.
                        totalScore += scorePoint_1_1_1.getUserScore();
                        // Adds this point's messages one by one to the shared wrongInfo array, so
                        // the report holds a flat list rather than one nested array per point. An
                        // empty enumeration adds nothing.
                        foreach (var item in scorePoint_1_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        // Any throw in the try above, whether from the checker, the constructor,
                        // the initializer or the three copy-out calls, becomes one message made of
                        // the point label and ex.Message. The exception is not rethrown, so one
                        // failing check never stops the points after it.
                        wrongInfo.Add("评分点1.1.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.1.2
                    try
                    {
                        // Same style and mode as 1.1.1 but with the FontEN format. The East Asian
                        // font and the Western font of "Normal" are therefore scored as two
                        // separate 0.15 points and can fail independently.
                        ScorePoint scorePoint_1_1_2 = new ScorePoint("1.1.2",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Normal", CompareMode.EQUAL, ParagraphFormat.FontEN))
                        {
                            Description = user_file + "中，“正文”样式的西文字体应设置为Times New Roman",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“正文”样式的西文字体为{userValue}"
                        };
                        data.Add(scorePoint_1_1_2.getResult());
                        totalScore += scorePoint_1_1_2.getUserScore();
                        foreach (var item in scorePoint_1_1_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.1.3
                    try
                    {
                        // Compares the FontSize format of "Normal". The {userValue} in the
                        // template shows the size as ZCheck reports it, so the unit in the message
                        // is whatever ZCheck returns rather than the point-size name used in the
                        // description.
                        ScorePoint scorePoint_1_1_3 = new ScorePoint("1.1.3",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Normal", CompareMode.EQUAL, ParagraphFormat.FontSize))
                        {
                            Description = user_file + "中，“正文”样式的字号应设置为三号",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“正文”样式的字号为{userValue}"
                        };
                        data.Add(scorePoint_1_1_3.getResult());
                        totalScore += scorePoint_1_1_3.getUserScore();
                        foreach (var item in scorePoint_1_1_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.1.4
                    try
                    {
                        // OverflowPunctuation is a single format compared as a whole. The template
                        // has no placeholder, so the message reads the same whatever value the
                        // user document holds.
                        ScorePoint scorePoint_1_1_4 = new ScorePoint("1.1.4",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Normal", CompareMode.EQUAL, ParagraphFormat.OverflowPunctuation))
                        {
                            Description = user_file + "中，“正文”样式的段落格式应设置为禁止标点溢出边界",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“正文”样式的段落格式未设置禁止标点溢出边界"
                        };
                        data.Add(scorePoint_1_1_4.getResult());
                        totalScore += scorePoint_1_1_4.getUserScore();
                        foreach (var item in scorePoint_1_1_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.1
                    try
                    {
                        // From here to 1.2.4 the style name changes to "Heading 1", with the same
                        // font, size and then bold/italic sequence used for "Normal". ZCheck
                        // receives the English style identifier while the descriptions use
                        // localized style labels.
                        ScorePoint scorePoint_1_2_1 = new ScorePoint("1.2.1",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 1", CompareMode.EQUAL, ParagraphFormat.FontEA))
                        {
                            Description = user_file + "中，“标题1”样式的中文字体应设置为黑体",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题1”样式的中文字体为{userValue}"
                        };
                        data.Add(scorePoint_1_2_1.getResult());
                        totalScore += scorePoint_1_2_1.getUserScore();
                        foreach (var item in scorePoint_1_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.2
                    try
                    {
                        // Western font of "Heading 1", scored separately from the East Asian font
                        // in 1.2.1. A mismatch in only one of the two costs 0.15, not both points.
                        ScorePoint scorePoint_1_2_2 = new ScorePoint("1.2.2",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 1", CompareMode.EQUAL, ParagraphFormat.FontEN))
                        {
                            Description = user_file + "中，“标题1”样式的西文字体应设置为Times New Roman",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题1”样式的西文字体为{userValue}"
                        };
                        data.Add(scorePoint_1_2_2.getResult());
                        totalScore += scorePoint_1_2_2.getUserScore();
                        foreach (var item in scorePoint_1_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.3
                    try
                    {
                        // Size of "Heading 1", with the same FontSize format and 0.15 weight as
                        // 1.1.3. Only the style argument differs from that point.
                        ScorePoint scorePoint_1_2_3 = new ScorePoint("1.2.3",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 1", CompareMode.EQUAL, ParagraphFormat.FontSize))
                        {
                            Description = user_file + "中，“标题1”样式的字号应设置为三号",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题1”样式的字号为{userValue}"
                        };
                        data.Add(scorePoint_1_2_3.getResult());
                        totalScore += scorePoint_1_2_3.getUserScore();
                        foreach (var item in scorePoint_1_2_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.4
                    try
                    {
                        // Bold and Italic are passed together into one point worth 0.1 instead of
                        // 0.15. The {key} placeholder lets each message name which of the two
                        // formats it concerns, so a style that is bold but not italic gets a
                        // message naming only the bold format.
                        ScorePoint scorePoint_1_2_4 = new ScorePoint("1.2.4",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 1", CompareMode.EQUAL, ParagraphFormat.Bold, ParagraphFormat.Italic))
                        {
                            Description = user_file + "中，“标题1”样式的字形应设置为常规",
                            TotalScore = 0.1,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题1”样式的字形设置了{key}"
                        };
                        data.Add(scorePoint_1_2_4.getResult());
                        totalScore += scorePoint_1_2_4.getUserScore();
                        foreach (var item in scorePoint_1_2_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.4异常" + ex.Message);
                    }
                    // Closes the Pelbelio user document before phase two opens the same path as an
                    // Open XML package. This close sits inside the answer-open branch, so it runs
                    // only when both phase-one opens succeeded.
                    Common.Close(ref user_doc);
                }
                Common.Close(ref answer_doc);
            }
            #endregion

            #region 评分点 1.2.5   重点
            // Phase two reopens the user file as an Open XML WordprocessingDocument. This overload
            // takes the target by ref rather than out, and only point 1.2.5 runs inside it.
            if (Common.Open(user_file_path, user_file, ref user_doc_2, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc_2, ref openDocErrors, false))
                {
                    try
                    {

                        // The point is scored from what the lambda writes into values.
                        // CheckCustomProperties receives both documents, a callback taking a
                        // document and a values object, and Mode.EQUAL. The callback asks
                        // GetStyleProperties for the lowercase name "heading 1", which is how
                        // built-in heading names are stored in Open XML styles, while the ZCheck
                        // calls use "Heading 1". spacing_beforeLines and spacing_afterLines are
                        // the only keys the callback can write.
                        ScorePoint scorePoint_1_2_5 = new ScorePoint("1.2.5",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // 获取样式属性
                                    JObject styleProperties = GetPrs.GetStyleProperties(
                                        ref doc,              // 文档对象
                                        "heading 1",            // 样式名
                                        new List<string>          // 需要检查的属性列表
                                        {
                                            "spacing_beforeLines",
                                            "spacing_afterLines",
                                            "spacing_beforeAutospacing",
                                            "spacing_afterAutospacing"
                                        },
                                        true
                                    );
                                    // These two flags are true when the style data returned by
                                    // GetStyleProperties holds a beforeLines value and an
                                    // afterLines value respectively. Whether that data includes
                                    // inherited values depends on the final true argument handled
                                    // by GetStyleProperties.
                                    bool isBeforeAuto = styleProperties["spacing_beforeLines"] != null;
                                    bool isAfterAuto = styleProperties["spacing_afterLines"] != null;


                                    // Line-based spacing wins when both values exist, and each is
                                    // copied under its own key. If only one of the pair exists,
                                    // this branch is skipped and the autospacing pair is tried, so
                                    // a half-filled lines pair is never written.
                                    if (isBeforeAuto && isAfterAuto)
                                    {
                                        values["spacing_beforeLines"] = styleProperties["spacing_beforeLines"];
                                        values["spacing_afterLines"] = styleProperties["spacing_afterLines"];

                                    }
                                    else
                                    {
                                        // Fallback: the autospacing values are stored under the
                                        // lines key names. The output therefore uses the same two
                                        // keys whichever source was read. For example, a style
                                        // with beforeAutospacing and afterAutospacing but no line
                                        // values yields spacing_beforeLines set to the
                                        // beforeAutospacing value and spacing_afterLines set to
                                        // the afterAutospacing value.
                                        bool isBeforeAuto2 = styleProperties["spacing_beforeAutospacing"] != null;
                                        bool isAfterAuto2 = styleProperties["spacing_afterAutospacing"] != null;
                                        // When neither pair is complete, values receives neither
                                        // key. How an empty values object scores is decided inside
                                        // CheckCustomProperties.
                                        if (isBeforeAuto2 && isAfterAuto2)
                                        {
                                            values["spacing_beforeLines"] = styleProperties["spacing_beforeAutospacing"];
                                            values["spacing_afterLines"] = styleProperties["spacing_afterAutospacing"];
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL))
                        {
                            // The {key} placeholder shows the lines key name even when the value
                            // came from the autospacing fallback. A message can therefore name
                            // beforeLines for a value that was really read from beforeAutospacing.
                            Description = user_file + "中，“标题1”样式的段前段后间距应均为0",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题1”样式的{key}为{userValue}"
                        };
                        data.Add(scorePoint_1_2_5.getResult());
                        totalScore += scorePoint_1_2_5.getUserScore();
                        foreach (var item in scorePoint_1_2_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.5异常" + ex.Message);
                    }
                    Common.Close(ref user_doc_2);
                }
                Common.Close(ref answer_doc_2);
            }
            #endregion

            #region 评分点 1.2.6
            // The Pelbelio model is reopened for the style checks 1.2.6 to 1.3.6. Those checks must
            // run after the Open XML documents from point 1.2.5 have been closed.
            if (Common.Open(user_file_path, user_file, out user_doc, ref openDocErrors, true))
            {
                // Phase three's answer open. As in phase one, it runs only after the user open
                // succeeded, and all 19 points 1.2.6–1.3.6 below depend on both documents being
                // open.
                if (Common.Open(answer_file_path, answer_file, out answer_doc, ref openDocErrors, false))
                {
                    try
                    {
                        // Line spacing is checked as a value together with its rule, because Word
                        // reads the same spacing number differently under auto, exact and at-least
                        // rules. Both formats feed one 0.15 point, and the template has no
                        // placeholder.
                        ScorePoint scorePoint_1_2_6 = new ScorePoint("1.2.6",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 1", CompareMode.EQUAL, ParagraphFormat.LineSpacing, ParagraphFormat.LineSpacingRule))
                        {
                            Description = user_file + "中，“标题1”样式的行距应设置为单倍行距",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题1”样式的行距未设置为单倍行距"
                        };
                        data.Add(scorePoint_1_2_6.getResult());
                        totalScore += scorePoint_1_2_6.getUserScore();
                        foreach (var item in scorePoint_1_2_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.6异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.7
                    try
                    {
                        // Points 1.2.7–1.2.12 repeat the Heading 1 sequence for "Heading 2": East
                        // Asian font, Western font, size, bold/italic, before/after spacing and
                        // line spacing.
                        ScorePoint scorePoint_1_2_7 = new ScorePoint("1.2.7",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 2", CompareMode.EQUAL, ParagraphFormat.FontEA))
                        {
                            Description = user_file + "中，“标题2”样式的中文字体应设置为楷体",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题2”样式的中文字体为{userValue}"
                        };
                        data.Add(scorePoint_1_2_7.getResult());
                        totalScore += scorePoint_1_2_7.getUserScore();
                        foreach (var item in scorePoint_1_2_7.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.7异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.8
                    try
                    {
                        // Western font of "Heading 2", worth 0.15 on its own. It mirrors 1.2.2
                        // with only the style name changed.
                        ScorePoint scorePoint_1_2_8 = new ScorePoint("1.2.8",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 2", CompareMode.EQUAL, ParagraphFormat.FontEN))
                        {
                            Description = user_file + "中，“标题2”样式的西文字体应设置为Times New Roman",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题2”样式的西文字体为{userValue}"
                        };
                        data.Add(scorePoint_1_2_8.getResult());
                        totalScore += scorePoint_1_2_8.getUserScore();
                        foreach (var item in scorePoint_1_2_8.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.8异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.9
                    try
                    {
                        // Size of "Heading 2", read through the same FontSize format as 1.1.3 and
                        // 1.2.3.
                        ScorePoint scorePoint_1_2_9 = new ScorePoint("1.2.9",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 2", CompareMode.EQUAL, ParagraphFormat.FontSize))
                        {
                            Description = user_file + "中，“标题2”样式的字号应设置为三号",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题2”样式的字号为{userValue}"
                        };
                        data.Add(scorePoint_1_2_9.getResult());
                        totalScore += scorePoint_1_2_9.getUserScore();
                        foreach (var item in scorePoint_1_2_9.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.9异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.10
                    try
                    {
                        // Bold and italic of "Heading 2" share one 0.1 point, as in 1.2.4. The
                        // {key} placeholder names whichever format the message concerns.
                        ScorePoint scorePoint_1_2_10 = new ScorePoint("1.2.10",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 2", CompareMode.EQUAL, ParagraphFormat.Bold, ParagraphFormat.Italic))
                        {
                            Description = user_file + "中，“标题2”样式的字形应设置为常规",
                            TotalScore = 0.1,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题2”样式的字形设置了{key}"
                        };
                        data.Add(scorePoint_1_2_10.getResult());
                        totalScore += scorePoint_1_2_10.getUserScore();
                        foreach (var item in scorePoint_1_2_10.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.10异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.11 重点
                    try
                    {
                        // Unlike 1.2.5 for Heading 1, which uses the Open XML callback with an
                        // autospacing fallback, Heading 2 spacing goes through ZCheck's
                        // BeforeLinesSpacing and AfterLinesSpacing formats. No autospacing
                        // alternative is considered here.
                        ScorePoint scorePoint_1_2_11 = new ScorePoint("1.2.11",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 2", CompareMode.EQUAL, ParagraphFormat.BeforeLinesSpacing, ParagraphFormat.AfterLinesSpacing))
                        {
                            Description = user_file + "中，“标题2”样式的段前段后间距应均为0",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题2”样式的{key}为{userValue}"
                        };
                        data.Add(scorePoint_1_2_11.getResult());
                        totalScore += scorePoint_1_2_11.getUserScore();
                        foreach (var item in scorePoint_1_2_11.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.11异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.12
                    try
                    {
                        // The same line value and rule pair as 1.2.6, applied to "Heading 2". The
                        // template again has no placeholder.
                        ScorePoint scorePoint_1_2_12 = new ScorePoint("1.2.12",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 2", CompareMode.EQUAL, ParagraphFormat.LineSpacing, ParagraphFormat.LineSpacingRule))
                        {
                            Description = user_file + "中，“标题2”样式的行距应设置为单倍行距",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题2”样式的行距未设置为单倍行距"
                        };
                        data.Add(scorePoint_1_2_12.getResult());
                        totalScore += scorePoint_1_2_12.getUserScore();
                        foreach (var item in scorePoint_1_2_12.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.12异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.13
                    try
                    {
                        // Points 1.2.13–1.2.18 follow the same six-step pattern for "Heading 3"
                        // that 1.2.7–1.2.12 follow for "Heading 2".
                        ScorePoint scorePoint_1_2_13 = new ScorePoint("1.2.13",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 3", CompareMode.EQUAL, ParagraphFormat.FontEA))
                        {
                            Description = user_file + "中，“标题3”样式的中文字体应设置为仿宋",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题3”样式的中文字体为{userValue}"
                        };
                        data.Add(scorePoint_1_2_13.getResult());
                        totalScore += scorePoint_1_2_13.getUserScore();
                        foreach (var item in scorePoint_1_2_13.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.13异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.14
                    try
                    {
                        // Western font of "Heading 3". As with the other style points, the call
                        // carries only the style name and the format, never a font name.
                        ScorePoint scorePoint_1_2_14 = new ScorePoint("1.2.14",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 3", CompareMode.EQUAL, ParagraphFormat.FontEN))
                        {
                            Description = user_file + "中，“标题3”样式的西文字体应设置为Times New Roman",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题3”样式的西文字体为{userValue}"
                        };
                        data.Add(scorePoint_1_2_14.getResult());
                        totalScore += scorePoint_1_2_14.getUserScore();
                        foreach (var item in scorePoint_1_2_14.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.14异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.15
                    try
                    {
                        // Size of "Heading 3", worth 0.15.
                        ScorePoint scorePoint_1_2_15 = new ScorePoint("1.2.15",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 3", CompareMode.EQUAL, ParagraphFormat.FontSize))
                        {
                            Description = user_file + "中，“标题3”样式的字号应设置为三号",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题3”样式的字号为{userValue}"
                        };
                        data.Add(scorePoint_1_2_15.getResult());
                        totalScore += scorePoint_1_2_15.getUserScore();
                        foreach (var item in scorePoint_1_2_15.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.15异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.16
                    try
                    {
                        // Bold and italic of "Heading 3" checked together for 0.1.
                        ScorePoint scorePoint_1_2_16 = new ScorePoint("1.2.16",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 3", CompareMode.EQUAL, ParagraphFormat.Bold, ParagraphFormat.Italic))
                        {
                            Description = user_file + "中，“标题3”样式的字形应设置为常规",
                            TotalScore = 0.1,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题3”样式的字形设置了{key}"
                        };
                        data.Add(scorePoint_1_2_16.getResult());
                        totalScore += scorePoint_1_2_16.getUserScore();
                        foreach (var item in scorePoint_1_2_16.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.16异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.17
                    try
                    {
                        // Heading 3 spacing also uses the ZCheck formats. The Heading 1 spacing
                        // point is therefore the only spacing check that runs in an Open XML
                        // phase.
                        ScorePoint scorePoint_1_2_17 = new ScorePoint("1.2.17",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 3", CompareMode.EQUAL, ParagraphFormat.BeforeLinesSpacing, ParagraphFormat.AfterLinesSpacing))
                        {
                            Description = user_file + "中，“标题3”样式的段前段后间距应均为0",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题3”样式的{key}为{userValue}"
                        };
                        data.Add(scorePoint_1_2_17.getResult());
                        totalScore += scorePoint_1_2_17.getUserScore();
                        foreach (var item in scorePoint_1_2_17.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.17异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.2.18
                    try
                    {
                        // Line spacing value and rule of "Heading 3", the last style point before
                        // the paragraph-level checks.
                        ScorePoint scorePoint_1_2_18 = new ScorePoint("1.2.18",
                            ZCheck.CheckStyleParagraphFormats(user_doc, answer_doc, "Heading 3", CompareMode.EQUAL, ParagraphFormat.LineSpacing, ParagraphFormat.LineSpacingRule))
                        {
                            Description = user_file + "中，“标题3”样式的行距应设置为单倍行距",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前“标题3”样式的行距未设置为单倍行距"
                        };
                        data.Add(scorePoint_1_2_18.getResult());
                        totalScore += scorePoint_1_2_18.getUserScore();
                        foreach (var item in scorePoint_1_2_18.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.18异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.3.1
                    // Points 1.3.1–1.3.3 check that listed body paragraphs carry a heading style,
                    // and 1.3.4–1.3.6 reuse the same three text lists to check numbering. Each try
                    // declares its own local dic, so the repeated name does not clash.
                    try
                    {
                        // 检查对象和时间，检查内容和方式，有关要求

                        Dictionary<string, int> dic = new Dictionary<string, int>()
                        {
                            { "检查对象和时间", 1},
                            { "检查内容和方式", 1},
                            { "有关要求", 1}
                        };

                        // CheckParagraphsFormat takes a single format, StyleName, and a dictionary
                        // pairing each paragraph text with an integer. The integers are passed
                        // through unchanged and interpreted inside ZCheck. The {key} and
                        // {userValue} placeholders report the text and the style name read for it.
                        ScorePoint scorePoint_1_3_1 = new ScorePoint("1.3.1",
                            ZCheck.CheckParagraphsFormat(user_doc, answer_doc, dic, ParagraphFormat.StyleName, CompareMode.EQUAL))
                        {
                            Description = user_file + "中，内容“一、······”应用“标题1”样式",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前内容\"{key}\"的样式为“{userValue}”"
                        };
                        data.Add(scorePoint_1_3_1.getResult());
                        totalScore += scorePoint_1_3_1.getUserScore();
                        foreach (var item in scorePoint_1_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.1异常" + ex.Message);
                    }

                    #endregion

                    #region 评分点 1.3.2
                    try
                    {
                        // Heading 2 texts. Two entries carry 2 where the rest carry 1. The keys
                        // are shorter texts that also begin some 1.3.1 keys, such as 检查对象 and
                        // 检查对象和时间, so how a key is matched to a paragraph is settled inside
                        // ZCheck.
                        Dictionary<string, int> dic = new Dictionary<string, int>()
                        {
                            { "检查对象", 2},
                            { "检查时间", 1},
                            { "检查内容", 2},
                            { "检查方式", 1}
                        };

                        ScorePoint scorePoint_1_3_2 = new ScorePoint("1.3.2",
                            ZCheck.CheckParagraphsFormat(user_doc, answer_doc, dic, ParagraphFormat.StyleName, CompareMode.EQUAL))
                        {
                            Description = user_file + "中，内容“（一）······”应用“标题2”样式",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前内容\"{key}\"的样式为“{userValue}”"
                        };
                        data.Add(scorePoint_1_3_2.getResult());
                        totalScore += scorePoint_1_3_2.getUserScore();
                        foreach (var item in scorePoint_1_3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.3.3
                    try
                    {
                        // Seven Heading 3 texts, each with 1. Editing a task paragraph in the
                        // answer document means updating this list and the identical one in 1.3.6.
                        Dictionary<string, int> dic = new Dictionary<string, int>()
                        {
                            { "制度建设和责任落实情况", 1},
                            { "软件日常使用管理情况", 1},
                            { "计算机软件安装情况", 1},
                            { "听取汇报", 1},
                            { "查阅资料", 1},
                            { "现场检查", 1},
                            { "反馈意见", 1}
                        };

                        ScorePoint scorePoint_1_3_3 = new ScorePoint("1.3.3",
                            ZCheck.CheckParagraphsFormat(user_doc, answer_doc, dic, ParagraphFormat.StyleName, CompareMode.EQUAL))
                        {
                            Description = user_file + "中，内容“1.······”应用“标题3”样式",
                            TotalScore = 0.15,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前内容\"{key}\"的样式为“{userValue}”"
                        };
                        data.Add(scorePoint_1_3_3.getResult());
                        totalScore += scorePoint_1_3_3.getUserScore();
                        foreach (var item in scorePoint_1_3_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.3.4
                    try
                    {
                        // 检查对象和时间，检查内容和方式，有关要求

                        Dictionary<string, int> dic = new Dictionary<string, int>()
                        {
                            { "检查对象和时间", 1},
                            { "检查内容和方式", 1},
                            { "有关要求", 1}
                        };

                        // The plural CheckParagraphsFormats compares both Text and ListText for
                        // each listed paragraph, and the point is worth 0.5 rather than 0.15. The
                        // dictionary matches 1.3.1 entry for entry, so style and numbering are
                        // judged on the same paragraphs.
                        ScorePoint scorePoint_1_3_4 = new ScorePoint("1.3.4",
                            ZCheck.CheckParagraphsFormats(user_doc, answer_doc, dic, CompareMode.EQUAL, ParagraphFormat.Text, ParagraphFormat.ListText))
                        {
                            Description = user_file + "中，“标题1”的手动编号应全部替换为关联样式的多级编号",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前内容“{key}”的手动编号未替换为多级编号"
                        };
                        data.Add(scorePoint_1_3_4.getResult());
                        totalScore += scorePoint_1_3_4.getUserScore();
                        foreach (var item in scorePoint_1_3_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.3.5
                    try
                    {
                        Dictionary<string, int> dic = new Dictionary<string, int>()
                        {
                            { "检查对象", 2},
                            { "检查时间", 1},
                            { "检查内容", 2},
                            { "检查方式", 1}
                        };

                        // Same Heading 2 list as 1.3.2. If the two dictionaries drift apart, style
                        // and numbering would be judged on different paragraphs.
                        ScorePoint scorePoint_1_3_5 = new ScorePoint("1.3.5",
                            ZCheck.CheckParagraphsFormats(user_doc, answer_doc, dic, CompareMode.EQUAL, ParagraphFormat.Text, ParagraphFormat.ListText))
                        {
                            Description = user_file + "中，“标题2”的手动编号应全部替换为关联样式的多级编号",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前内容“{key}”的手动编号未替换为多级编号"
                        };
                        data.Add(scorePoint_1_3_5.getResult());
                        totalScore += scorePoint_1_3_5.getUserScore();
                        foreach (var item in scorePoint_1_3_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.5异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 1.3.6
                    try
                    {
                        Dictionary<string, int> dic = new Dictionary<string, int>()
                        {
                            { "制度建设和责任落实情况", 1},
                            { "软件日常使用管理情况", 1},
                            { "计算机软件安装情况", 1},
                            { "听取汇报", 1},
                            { "查阅资料", 1},
                            { "现场检查", 1},
                            { "反馈意见", 1}
                        };

                        // Heading 3 numbering, built from the same seven texts as 1.3.3 and worth
                        // 0.5.
                        ScorePoint scorePoint_1_3_6 = new ScorePoint("1.3.6",
                            ZCheck.CheckParagraphsFormats(user_doc, answer_doc, dic, CompareMode.EQUAL, ParagraphFormat.Text, ParagraphFormat.ListText))
                        {
                            Description = user_file + "中，“标题3”的手动编号应全部替换为关联样式的多级编号",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前内容“{key}”的手动编号未替换为多级编号"
                        };
                        data.Add(scorePoint_1_3_6.getResult());
                        totalScore += scorePoint_1_3_6.getUserScore();
                        foreach (var item in scorePoint_1_3_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.6异常" + ex.Message);
                    }
                    // Ends phase three by closing the Pelbelio user document. Phase four then
                    // opens the same path with the Open XML SDK.
                    Common.Close(ref user_doc);
                }
                Common.Close(ref answer_doc);
            }
            #endregion

            #region 评分点 2.1.1
            // Phase four opens the Open XML pair again and keeps it open for 56 points, 2.1.1
            // through 10.2. The PDF points run inside this branch, so they are only scored when
            // both .docx opens succeed.
            if (Common.Open(user_file_path, user_file, ref user_doc_2, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc_2, ref openDocErrors, false))
                {
                    try
                    {
                        // CheckSectionProperties is given 1, a list of property keys and
                        // Mode.EQUAL. The keys follow the element_attribute pattern of Open XML
                        // names; pgSz_orient, for example, is the orient attribute of the
                        // page-size element.
                        ScorePoint scorePoint_2_1_1 = new ScorePoint("2.1.1",
                            CheckPrs.CheckSectionProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "pgSz_orient",
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，纸张方向应设置为纵向",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前纸张方向未设置为纵向"
                        };
                        data.Add(scorePoint_2_1_1.getResult());
                        totalScore += scorePoint_2_1_1.getUserScore();
                        foreach (var item in scorePoint_2_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 2.1.2
                    try
                    {
                        // Width and height form one point. The template appends cm to {userValue},
                        // while the raw Open XML values are twips; A4 is about 11906 by 16838
                        // twips. Any conversion for the message therefore happens inside CheckPrs.
                        ScorePoint scorePoint_2_1_2 = new ScorePoint("2.1.2",
                            CheckPrs.CheckSectionProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "pgSz_w", "pgSz_h"
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，纸张大小应设置为A4（幅面尺寸210×297mm）",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前{key}为{userValue}cm"
                        };
                        data.Add(scorePoint_2_1_2.getResult());
                        totalScore += scorePoint_2_1_2.getUserScore();
                        foreach (var item in scorePoint_2_1_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 2.1.3 
                    try
                    {
                        // Mirror margins live in the document settings part rather than a section.
                        // CheckSettings therefore takes no section argument, and no Mode is passed
                        // to it.
                        ScorePoint scorePoint_2_1_3 = new ScorePoint("2.1.3",
                            CheckPrs.CheckSettings(
                            ref user_doc_2, ref answer_doc_2,
                            new List<string>()
                            {
                                "mirrorMargins_val",
                            }))
                        {
                            Description = user_file + "中，多页的页码范围应设置为对称页边距",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前多页的页码范围未设置为对称页边距"
                        };
                        data.Add(scorePoint_2_1_3.getResult());
                        totalScore += scorePoint_2_1_3.getUserScore();
                        foreach (var item in scorePoint_2_1_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 2.2.1
                    try
                    {
                        // 37 mm is about 2098 twips (37 / 25.4 × 1440). That figure appears only
                        // in the description; the call itself carries no number.
                        ScorePoint scorePoint_2_2_1 = new ScorePoint("2.2.1",
                            CheckPrs.CheckSectionProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "pgMar_top"
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，天头（上边距）应设置为37mm",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前天头（上边距）为{userValue}cm"
                        };
                        data.Add(scorePoint_2_2_1.getResult());
                        totalScore += scorePoint_2_2_1.getUserScore();
                        foreach (var item in scorePoint_2_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 2.2.2
                    try
                    {
                        // With mirror margins on, Word labels the left margin as the inside one.
                        // That is why pgMar_left is the key for the inner binding margin named in
                        // the description.
                        ScorePoint scorePoint_2_2_2 = new ScorePoint("2.2.2",
                            CheckPrs.CheckSectionProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "pgMar_left"
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，订口（内侧）应设置为28mm",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前订口（内侧）为{userValue}cm"
                        };
                        data.Add(scorePoint_2_2_2.getResult());
                        totalScore += scorePoint_2_2_2.getUserScore();
                        foreach (var item in scorePoint_2_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 2.2.3
                    try
                    {
                        // Bottom margin, about 1984 twips for 35 mm. It is worth 0.5, more than
                        // the top and inner margins.
                        ScorePoint scorePoint_2_2_3 = new ScorePoint("2.2.3",
                            CheckPrs.CheckSectionProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "pgMar_bottom"
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，下边距应设置为35mm",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前下边距为{userValue}cm"
                        };
                        data.Add(scorePoint_2_2_3.getResult());
                        totalScore += scorePoint_2_2_3.getUserScore();
                        foreach (var item in scorePoint_2_2_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 2.2.4 
                    try
                    {
                        // With mirror margins on, the right margin is the outside one; 26 mm is
                        // about 1474 twips.
                        ScorePoint scorePoint_2_2_4 = new ScorePoint("2.2.4",
                            CheckPrs.CheckSectionProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "pgMar_right"
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，外侧应设置为26mm",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前外侧为{userValue}cm"
                        };
                        data.Add(scorePoint_2_2_4.getResult());
                        totalScore += scorePoint_2_2_4.getUserScore();
                        foreach (var item in scorePoint_2_2_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 2.3.1  重点
                    try
                    {
                        // Derives a lines-per-page figure from section properties fetched with
                        // index 1, so the grid is scored by the number of lines it yields rather
                        // than by its raw attributes. The callback writes the single key lines, or
                        // nothing at all.
                        Func func = (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // 获取页面设置
                            DocumentFormat.OpenXml.Wordprocessing.SectionProperties sectionProps = Common.GetSectionProperties(ref doc, 1);
                            // With no section properties the callback returns and leaves values
                            // untouched.
                            if (sectionProps == null)
                            {
                                return;
                            }

                            // Both start at 0, and 0 also means "not found". The final guard
                            // writes lines only when both were set to non-zero values.
                            double pageH = 0;
                            double linepitch = 0;

                            // 获取页面高度（单位：twips，1 inch = 1440 twips）
                            PageSize pageSize = sectionProps.Elements<PageSize>().FirstOrDefault();
                            if (pageSize != null && pageSize.Height != null)
                            {
                                pageH = pageSize.Height.InnerText.ToDouble();
                            }

                            // 获取页边距
                            PageMargin pageMargin = sectionProps.Elements<PageMargin>().FirstOrDefault();
                            if (pageMargin != null)
                            {
                                // Margins are subtracted only when both top and bottom exist and a
                                // height was read. If either margin is missing, pageH keeps the
                                // full page height and the computed line count comes out higher.
                                if (pageMargin.Top != null && pageMargin.Bottom != null)
                                {
                                    double pageTop = pageMargin.Top.InnerText.ToDouble();
                                    double pageBottom = pageMargin.Bottom.InnerText.ToDouble();
                                    if (pageH != 0)
                                    {
                                        pageH = pageH - pageTop - pageBottom; // 计算可用高度
                                    }

                                }

                            }

                            DocGrid docGrid = sectionProps.Elements<DocGrid>().FirstOrDefault();
                            if (docGrid != null)
                            {
                                if (docGrid.LinePitch != null)
                                {
                                    // linePitch is in twips, so dividing by 20 gives points. The
                                    // 20 * linepitch below undoes this division, so the count is
                                    // in effect usable height in twips over the pitch in twips.
                                    linepitch = docGrid.LinePitch.InnerText.ToDouble() / 20;
                                }
                            }

                            // Needs a non-zero usable height and a non-zero pitch. The pitch check
                            // also keeps the division below from dividing by zero.
                            if (pageH != 0 && linepitch != 0)
                            {
                                // Example: a height of 16838 with a top of 2098 and a bottom of
                                // 1984 leaves 12756 twips. A linePitch of 579 gives linepitch
                                // 28.95, and 20 × 28.95 = 579, so 12756 / 579 ≈ 22.03, which the
                                // int cast truncates to 22. A pitch of 580 gives 21.99 and
                                // therefore 21.
                                int lines = (int)(pageH / (20 * linepitch));
                                values.Add("lines", lines);
                            }

                        };


                        // Scored from the single lines key that func can produce, so at most one
                        // property is in play. The template has no placeholder, so the computed
                        // count is not shown to the user.
                        ScorePoint scorePoint_2_3_1 = new ScorePoint("2.3.1",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc_2, ref answer_doc_2,
                                func,
                                CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，应设置为每页排22行",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未设置为每页排22行"
                        };
                        data.Add(scorePoint_2_3_1.getResult());
                        totalScore += scorePoint_2_3_1.getUserScore();
                        foreach (var item in scorePoint_2_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 2.3.2 
                    try
                    {
                        // Characters per line are checked through the drawingGridHorizontalSpacing
                        // setting in the settings part, read by CheckSettings with no Mode. The
                        // target of 28 appears only in the description.
                        ScorePoint scorePoint_2_3_2 = new ScorePoint("2.3.2",
                            CheckPrs.CheckSettings(
                            ref user_doc_2, ref answer_doc_2,
                            new List<string>()
                            {
                                "drawingGridHorizontalSpacing_val",
                            }))
                        {
                            Description = user_file + "中，应设置为每行排28字",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未设置为每行排28字"
                        };
                        data.Add(scorePoint_2_3_2.getResult());
                        totalScore += scorePoint_2_3_2.getUserScore();
                        foreach (var item in scorePoint_2_3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 3.1
                    try
                    {
                        // CheckParagraphStyleProperties finds a paragraph by its text with
                        // MatchMode.Text and reads the listed key. Points 3.1–3.6 share the same
                        // match text and the argument 1, so all six read the same title paragraph
                        // in the header area, each scoring one property.
                        ScorePoint scorePoint_3_1 = new ScorePoint("3.1",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司文件", 1,
                            new List<string>()
                            {
                                "rFonts_eastAsia"
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，版头“金鑫办公软件股份有限公司文件”的字体应设置为楷体",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前字体为\"{userValue}\""
                        };
                        data.Add(scorePoint_3_1.getResult());
                        totalScore += scorePoint_3_1.getUserScore();
                        foreach (var item in scorePoint_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 3.2 
                    try
                    {
                        // Open XML stores sz in half-points, so the 56-point size in the
                        // description is stored as 112.
                        ScorePoint scorePoint_3_2 = new ScorePoint("3.2",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司文件", 1,
                            new List<string>()
                            {
                                "sz_val",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，版头“金鑫办公软件股份有限公司文件”的字号应设置为56磅",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前字号为\"{userValue}\""
                        };
                        data.Add(scorePoint_3_2.getResult());
                        totalScore += scorePoint_3_2.getUserScore();
                        foreach (var item in scorePoint_3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 3.3 
                    try
                    {
                        // color_val is the val attribute of the run colour, a six-digit RGB hex
                        // string in Open XML.
                        ScorePoint scorePoint_3_3 = new ScorePoint("3.3",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司文件", 1,
                            new List<string>()
                            {
                                "color_val",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，版头“金鑫办公软件股份有限公司文件”的字体颜色应设置为标准红色",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前字体颜色未设置为标准红色"
                        };
                        data.Add(scorePoint_3_3.getResult());
                        totalScore += scorePoint_3_3.getUserScore();
                        foreach (var item in scorePoint_3_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 3.4 
                    try
                    {
                        // jc_val holds the paragraph justification name. Distributed alignment, as
                        // the description asks, is stored as distribute.
                        ScorePoint scorePoint_3_4 = new ScorePoint("3.4",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司文件", 1,
                            new List<string>()
                            {
                                "jc_val",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，版头“金鑫办公软件股份有限公司文件”的对齐方式应设置为分散对齐",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前对齐方式未设置为分散对齐"
                        };
                        data.Add(scorePoint_3_4.getResult());
                        totalScore += scorePoint_3_4.getUserScore();
                        foreach (var item in scorePoint_3_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 3.5 
                    try
                    {
                        // afterLines is in hundredths of a line, so 0.5 line is stored as 50.
                        // After-spacing set in points is written to the after attribute instead,
                        // not to afterLines.
                        ScorePoint scorePoint_3_5 = new ScorePoint("3.5",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司文件", 1,
                            new List<string>()
                            {
                                "spacing_afterLines",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，版头“金鑫办公软件股份有限公司文件”的段后间距应设置为0.5行",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段后间距未设置为0.5行"
                        };
                        data.Add(scorePoint_3_5.getResult());
                        totalScore += scorePoint_3_5.getUserScore();
                        foreach (var item in scorePoint_3_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 3.6
                    try
                    {
                        // w_val is the character scale as a whole-number percentage, so 50% is
                        // stored as 50. At 0.4 this is the largest point in the 3.x group.
                        ScorePoint scorePoint_3_6 = new ScorePoint("3.6",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司文件", 1,
                            new List<string>()
                            {
                                "w_val",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，版头“金鑫办公软件股份有限公司文件”的字符缩放应设置为50%使整段为一行",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前字符缩放未设置为50%"
                        };
                        data.Add(scorePoint_3_6.getResult());
                        totalScore += scorePoint_3_6.getUserScore();
                        foreach (var item in scorePoint_3_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.1 
                    try
                    {
                        // CheckDrawingProperties takes the documents by value, plus a predicate
                        // that selects which drawing to inspect. Here a drawing is chosen when its
                        // vertical offset converts to about 7 cm. Points 4.1–4.5 repeat this
                        // predicate, and 4.6–4.10 use a second one for the line at 26.2 cm.
                        ScorePoint scorePoint_4_1 = new ScorePoint(
                            "4.1",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    // posOffset is in EMUs, 360000 per centimetre, so 2520000 EMU
                                    // gives 7.0. The comparison goes through Equals2About rather
                                    // than ==.
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).Equals2About(7f);
                                },
                                new List<string>() { "ln_cmpd" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域应存在一条上粗下细复合类型的上分隔线",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前上分隔线类型不是上粗下细"
                        };
                        data.Add(scorePoint_4_1.getResult());
                        totalScore += scorePoint_4_1.getUserScore();
                        foreach (var item in scorePoint_4_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.2
                    try
                    {
                        // xfrm_ext_cx is the shape width and ln_w the outline width, both in EMUs.
                        // 156 mm is 5616000 EMU and 5 points is 63500 EMU at 12700 per point.
                        ScorePoint scorePoint_4_2 = new ScorePoint(
                            "4.2",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).Equals2About(7f);
                                },
                                new List<string>() { "xfrm_ext_cx", "ln_w" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域的上分隔线应为5磅粗、156mm长",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前上分隔线不是5磅粗、156mm长"
                        };
                        data.Add(scorePoint_4_2.getResult());
                        totalScore += scorePoint_4_2.getUserScore();
                        foreach (var item in scorePoint_4_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.3
                    try
                    {
                        // ln_solidFill_srgbClr_val reads the hex RGB value of a solid line fill on
                        // the drawing the predicate selected.
                        ScorePoint scorePoint_4_3 = new ScorePoint(
                            "4.3",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).Equals2About(7f);
                                },
                                new List<string>() { "ln_solidFill_srgbClr_val" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域的上分隔线颜色应为标准红色",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前上分隔线颜色不是标准红色"
                        };
                        data.Add(scorePoint_4_3.getResult());
                        totalScore += scorePoint_4_3.getUserScore();
                        foreach (var item in scorePoint_4_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.4
                    try
                    {
                        // The horizontal anchor and offset must both match. 2.8 cm is 1008000 EMU,
                        // measured from whatever positionH_relativeFrom names.
                        ScorePoint scorePoint_4_4 = new ScorePoint(
                            "4.4",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).Equals2About(7f);
                                },
                                new List<string>() { "positionH_relativeFrom", "positionH_posOffset" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域的上分隔线位置在水平方向上应设置绝对位置为：”2.8cm“，右侧为”页面“",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前上分隔线位置在水平方向上未设置绝对位置为：”2.8cm“，右侧为”页面“"
                        };
                        data.Add(scorePoint_4_4.getResult());
                        totalScore += scorePoint_4_4.getUserScore();
                        foreach (var item in scorePoint_4_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.5
                    try
                    {
                        // The predicate already selected this drawing by an approximate 7 cm
                        // offset. This point additionally compares positionV's relativeFrom and
                        // exact offset under Mode.EQUAL, so a line picked by the looser predicate
                        // can still fail here.
                        ScorePoint scorePoint_4_5 = new ScorePoint(
                            "4.5",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).Equals2About(7f);
                                },
                                new List<string>() { "positionV_relativeFrom", "positionV_posOffset" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域的上分隔线位置在垂直方向上应设置绝对位置为：”7cm“，下侧为”页面“",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前上分隔线位置在垂直方向上应设置绝对位置为：”7cm“，下侧为”页面“"
                        };
                        data.Add(scorePoint_4_5.getResult());
                        totalScore += scorePoint_4_5.getUserScore();
                        foreach (var item in scorePoint_4_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.6
                    try
                    {
                        // The lower line is selected differently. The offset in cm passes through
                        // round(2) and is tested with == against 26.2f, instead of going through
                        // Equals2About. For example, 9432000 EMU / 360000 = 26.2.
                        ScorePoint scorePoint_4_6 = new ScorePoint(
                            "4.6",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).round(2) == 26.2f;
                                },
                                new List<string>() { "ln_cmpd" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页页脚区域应存在一条上细下粗复合类型的下分隔线",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前下分隔线类型不是上细下粗"
                        };
                        data.Add(scorePoint_4_6.getResult());
                        totalScore += scorePoint_4_6.getUserScore();
                        foreach (var item in scorePoint_4_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.7
                    try
                    {
                        // Same two keys as 4.2, read from the drawing chosen by the 26.2 cm
                        // predicate.
                        ScorePoint scorePoint_4_7 = new ScorePoint(
                            "4.7",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).round(2) == 26.2f;
                                },
                                new List<string>() { "xfrm_ext_cx", "ln_w" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域的下分隔线应为5磅粗、156mm长",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前下分隔线不是5磅粗、156mm长"
                        };
                        data.Add(scorePoint_4_7.getResult());
                        totalScore += scorePoint_4_7.getUserScore();
                        foreach (var item in scorePoint_4_7.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.8
                    try
                    {
                        // Line colour of the lower drawing, checked with the same key as 4.3.
                        ScorePoint scorePoint_4_8 = new ScorePoint(
                            "4.8",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).round(2) == 26.2f;
                                },
                                new List<string>() { "ln_solidFill_srgbClr_val" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域的下分隔线颜色应为标准红色",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前下分隔线颜色不是标准红色"
                        };
                        data.Add(scorePoint_4_8.getResult());
                        totalScore += scorePoint_4_8.getUserScore();
                        foreach (var item in scorePoint_4_8.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.9
                    try
                    {
                        // Horizontal anchor and offset of the lower line, the same keys as 4.4.
                        ScorePoint scorePoint_4_9 = new ScorePoint(
                            "4.9",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).round(2) == 26.2f;
                                },
                                new List<string>() { "positionH_relativeFrom", "positionH_posOffset" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域的下分隔线位置在水平方向上应设置绝对位置为：”2.8cm“，右侧为”页面“",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前下分隔线位置在水平方向上未设置绝对位置为：”2.8cm“，右侧为”页面“"
                        };
                        data.Add(scorePoint_4_9.getResult());
                        totalScore += scorePoint_4_9.getUserScore();
                        foreach (var item in scorePoint_4_9.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.9异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 4.10
                    try
                    {
                        // Vertical anchor and offset of the lower line, compared exactly under
                        // Mode.EQUAL after the predicate matched it by rounded offset.
                        ScorePoint scorePoint_4_10 = new ScorePoint(
                            "4.10",
                            CheckPrs.CheckDrawingProperties(
                                user_doc_2, answer_doc_2,
                                (MyDrawing d) =>
                                {
                                    return (d.Element("positionV", 1).Element("posOffset", 1)[""].ToFloat() / 360000f).round(2) == 26.2f;
                                },
                                new List<string>() { "positionV_relativeFrom", "positionV_posOffset" },
                                CheckPrs.Mode.EQUAL
                            )
                        )
                        {
                            Description = user_file + "中，首页版头区域的下分隔线位置在垂直方向上应设置绝对位置为：”26.2cm“，下侧为”页面“（距离页面顶端3.5cm）",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前下分隔线位置在垂直方向上未设置绝对位置为：”26.2cm“，下侧为”页面“"
                        };
                        data.Add(scorePoint_4_10.getResult());
                        totalScore += scorePoint_4_10.getUserScore();
                        foreach (var item in scorePoint_4_10.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.10异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 5.1
                    try
                    {
                        // Points 5.1–5.7 target the document title paragraph. The 5.x match text
                        // is the start of the 3.x match text, and 5.x passes 2 where 3.x passes 1
                        // in the same position.
                        ScorePoint scorePoint_5_1 = new ScorePoint("5.1",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司", 2,
                            new List<string>()
                            {
                                "rFonts_eastAsia",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，公文标题“金鑫办公...的通知”的字体应设置为宋体",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前字体为\"{userValue}\""
                        };
                        data.Add(scorePoint_5_1.getResult());
                        totalScore += scorePoint_5_1.getUserScore();
                        foreach (var item in scorePoint_5_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 5.2 
                    try
                    {
                        // 二号 is 22 points, stored as sz 44 in half-points.
                        ScorePoint scorePoint_5_2 = new ScorePoint("5.2",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司", 2,
                            new List<string>()
                            {
                                "sz_val",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，公文标题“金鑫办公...的通知”的字号应设置为二号",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前字号为\"{userValue}\""
                        };
                        data.Add(scorePoint_5_2.getResult());
                        totalScore += scorePoint_5_2.getUserScore();
                        foreach (var item in scorePoint_5_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 5.3 
                    try
                    {
                        // The key is plain "b" with no attribute suffix, unlike the other run keys
                        // in this group.
                        ScorePoint scorePoint_5_3 = new ScorePoint("5.3",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司", 2,
                            new List<string>()
                            {
                                "b",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，公文标题“金鑫办公...的通知”的字形应设置为加粗",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前字形未设置为加粗"
                        };
                        data.Add(scorePoint_5_3.getResult());
                        totalScore += scorePoint_5_3.getUserScore();
                        foreach (var item in scorePoint_5_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 5.4 
                    try
                    {
                        // Before and after spacing are checked in one point, with the all-false
                        // marking mode and a {key} template that appends 行. One line is stored as
                        // 100 in beforeLines and afterLines.
                        ScorePoint scorePoint_5_4 = new ScorePoint("5.4",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司", 2,
                            new List<string>()
                            {
                                 "spacing_beforeLines", "spacing_afterLines"
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，公文标题“金鑫办公...的通知”的段前段后间距应均为1行",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前{key}为{userValue}行"
                        };
                        data.Add(scorePoint_5_4.getResult());
                        totalScore += scorePoint_5_4.getUserScore();
                        foreach (var item in scorePoint_5_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 5.5 
                    try
                    {
                        // Centred alignment is stored as jc val center. This point and 5.6 switch
                        // to the all-false marking mode, while 5.1–5.3 use first-false.
                        ScorePoint scorePoint_5_5 = new ScorePoint("5.5",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司", 2,
                            new List<string>()
                            {
                                "jc_val",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，公文标题“金鑫办公...的通知”的对齐方式应设置为居中对齐",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前对齐方式未设置为居中对齐"
                        };
                        data.Add(scorePoint_5_5.getResult());
                        totalScore += scorePoint_5_5.getUserScore();
                        foreach (var item in scorePoint_5_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 5.6
                    try
                    {
                        // spacing_val is the run-level character spacing in twips, so widening by
                        // 1 point is stored as 20. Paragraph spacing uses before, after and line
                        // attributes instead of val.
                        ScorePoint scorePoint_5_6 = new ScorePoint("5.6",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "金鑫办公软件股份有限公司", 2,
                            new List<string>()
                            {
                                "spacing_val",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，公文标题“金鑫办公...的通知”的字符间距应设置为加宽1磅",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前字符间距为{userValue}磅"
                        };
                        data.Add(scorePoint_5_6.getResult());
                        totalScore += scorePoint_5_6.getUserScore();
                        foreach (var item in scorePoint_5_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 5.7 
                    try
                    {
                        // Scores the manual line break in the title. The callback writes result =
                        // true only when a break sits between the expected words, and otherwise
                        // leaves values empty.
                        Func func = (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // 获取标题段落
                            Paragraph titleParagraph = Common.GetParagraph(ref doc, "金鑫办公软件股份有限公司关于软件正版化工作督查迎检的通知", 1, Common.MatchMode.Text);
                            // GetParagraph matches the full title text. A Break element adds no
                            // characters to InnerText, so the title still matches when a line
                            // break splits it. A null paragraph leaves values empty.
                            if (titleParagraph != null)
                            {
                                // 查找包含手动换行符的Break元素
                                var targetRun = titleParagraph.Elements<Run>()
                                    .Where(r => r.Elements<Break>().Any() && (r.Elements<Break>().First().Type == null || r.Elements<Break>().First().Type.Value == BreakValues.TextWrapping))
                                    .FirstOrDefault();
                                // The query takes the first run whose first Break has no type or
                                // the textWrapping type, which is a plain line break. Page and
                                // column breaks carry other types and are passed over. Only the
                                // first Break of each run is examined, and only the first
                                // qualifying run is used.
                                if (targetRun != null)
                                {
                                    // 获取包含该换行符的Run
                                    Run breakRun = targetRun;
                                    // 获取包含该换行符的Run的前一个Run
                                    Run previousRun = breakRun.PreviousSibling<Run>();
                                    // 获取包含该换行符的Run的下一个Run
                                    Run nextRun = breakRun.NextSibling<Run>();

                                    // 检查前一个Run是否以“公司”結尾，且下一个Run是否以“关于”开头
                                    if (previousRun != null && previousRun.InnerText.EndsWith("公司") && nextRun != null && nextRun.InnerText.StartsWith("关于"))
                                    {
                                        // PreviousSibling<Run> and NextSibling<Run> skip siblings
                                        // that are not runs, such as bookmarks. The break run's
                                        // own text is not inspected. A title whose text is split
                                        // differently, such as 公 in one run and 司 in the break
                                        // run, fails the EndsWith and StartsWith tests.
                                        values.Add("result", true);
                                    }
                                }
                            }
                        };

                        // Worth 0.8. result is the only key the callback can produce, and it is
                        // written only with the value true.
                        ScorePoint scorePoint_5_7 = new ScorePoint("5.7",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc_2, ref answer_doc_2,
                                func, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，公文标题“金鑫办公...的通知”中应在“公司”和“关于”文本之间使用软回车（Shift+Enter组合键）进行换行",
                            TotalScore = 0.8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES,
                            WrongInfoTemplate = "当前未在“公司”和“关于”文本之间使用软回车进行换行"
                        };
                        data.Add(scorePoint_5_7.getResult());
                        totalScore += scorePoint_5_7.getUserScore();
                        foreach (var item in scorePoint_5_7.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.1.1
                    try
                    {
                        // CheckTableProperties receives 1, row_count and column_count, Mode.EQUAL
                        // and a trailing true whose effect lies inside the checker. The
                        // description asks for 3 rows by 3 columns, and those counts appear
                        // nowhere in the call.
                        ScorePoint scorePoint_6_1_1 = new ScorePoint("6.1.1",
                            CheckPrs.CheckTableProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "row_count", "column_count"
                            }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = user_file + "中，应存在一个3行3列的表格、表格内存在对应的文本内容",
                            TotalScore = 0.8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未将文本段落转换为3行3列的表格"
                        };
                        data.Add(scorePoint_6_1_1.getResult());
                        totalScore += scorePoint_6_1_1.getUserScore();
                        foreach (var item in scorePoint_6_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.1.2
                    try
                    {
                        // Reads vMerge_val through five integer arguments. In Open XML a
                        // vertically merged cell carries vMerge, with val restart on its first
                        // cell and no val on the cells that continue it.
                        ScorePoint scorePoint_6_1_2 = new ScorePoint("6.1.2",
                            CheckPrs.CheckTableCellsProperties(
                            ref user_doc_2, ref answer_doc_2, 1, 1, 3, 3, 3,
                            new List<string>()
                            {
                                "vMerge_val",
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，表格的第3列应合并为一个大单元格",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格的第3列未合并为一个大单元格"
                        };
                        data.Add(scorePoint_6_1_2.getResult());
                        totalScore += scorePoint_6_1_2.getUserScore();
                        foreach (var item in scorePoint_6_1_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.1.3
                    try
                    {
                        // Fitting the table to the window is stored as a percentage width: tblW
                        // with type pct and w 5000, in fiftieths of a percent, meaning 100%. Both
                        // attributes are compared together.
                        ScorePoint scorePoint_6_1_3 = new ScorePoint("6.1.3",
                            CheckPrs.CheckTableProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "tblW_w", "tblW_type"
                            }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = user_file + "中，表格应设置为根据内容调整表格并使其适应窗口大小",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格未设置为根据内容调整表格并使其适应窗口大小"
                        };
                        data.Add(scorePoint_6_1_3.getResult());
                        totalScore += scorePoint_6_1_3.getUserScore();
                        foreach (var item in scorePoint_6_1_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.2.1
                    try
                    {
                        // This overload takes cell ranges instead of integers. R1C1:R3C2 covers
                        // the six cells of columns 1–2, and R1C3 adds only the first cell of
                        // column 3, consistent with 6.1.2 merging that column. The {key}
                        // placeholder names the failing cell.
                        ScorePoint scorePoint_6_2_1 = new ScorePoint("6.2.1",
                            CheckPrs.CheckTableCellsProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "vAlign_val",
                            }, CheckPrs.Mode.EQUAL, "R1C1:R3C2", "R1C3"))
                        {
                            Description = user_file + "中，表格中的文本应设置为垂直居中对齐",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第{key}单元格文本未设置为垂直居中对齐"
                        };
                        data.Add(scorePoint_6_2_1.getResult());
                        totalScore += scorePoint_6_2_1.getUserScore();
                        foreach (var item in scorePoint_6_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.2.2
                    try
                    {
                        // The integer arguments of 6.2.2–6.2.4 differ only in the third and fifth
                        // positions, which take the values 1, 2 and 3 to match the column each
                        // description names. The extra 1 after the key list is a further argument
                        // of the checker.
                        ScorePoint scorePoint_6_2_2 = new ScorePoint("6.2.2",
                            CheckPrs.CheckTableCellsParagraphProperties(
                            ref user_doc_2, ref answer_doc_2, 1, 1, 1, 3, 1,
                            new List<string>()
                            {
                                "jc_val",
                            }, 1, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，表格的第一列在水平方向上应设置为分散对齐",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第{key}单元格在水平方向上未设置为分散对齐"
                        };
                        data.Add(scorePoint_6_2_2.getResult());
                        totalScore += scorePoint_6_2_2.getUserScore();
                        foreach (var item in scorePoint_6_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.2.3
                    try
                    {
                        // Second column, left alignment, stored as jc val left or start depending
                        // on the writer.
                        ScorePoint scorePoint_6_2_3 = new ScorePoint("6.2.3",
                            CheckPrs.CheckTableCellsParagraphProperties(
                            ref user_doc_2, ref answer_doc_2, 1, 1, 2, 3, 2,
                            new List<string>()
                            {
                                "jc_val",
                            }, 1, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，表格的第二列在水平方向上应设置为左对齐",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第{key}单元格在水平方向上未设置为左对齐"
                        };
                        data.Add(scorePoint_6_2_3.getResult());
                        totalScore += scorePoint_6_2_3.getUserScore();
                        foreach (var item in scorePoint_6_2_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.2.4 
                    try
                    {
                        // Third column, centred, stored as jc val center.
                        ScorePoint scorePoint_6_2_4 = new ScorePoint("6.2.4",
                            CheckPrs.CheckTableCellsParagraphProperties(
                            ref user_doc_2, ref answer_doc_2, 1, 1, 3, 3, 3,
                            new List<string>()
                            {
                                "jc_val",
                            }, 1, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，表格的第三列在水平方向上应设置为居中对齐",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第{key}单元格在水平方向上未设置为居中对齐"
                        };
                        data.Add(scorePoint_6_2_4.getResult());
                        totalScore += scorePoint_6_2_4.getUserScore();
                        foreach (var item in scorePoint_6_2_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.3.1
                    try
                    {
                        // Border sz is in eighths of a point, so 1.5 points is 12. val names the
                        // line style, single for a plain line. Four keys feed one 0.3 point.
                        ScorePoint scorePoint_6_3_1 = new ScorePoint("6.3.1",
                            CheckPrs.CheckTableProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "tblBorders_top_val", "tblBorders_top_sz", "tblBorders_bottom_val", "tblBorders_bottom_sz"
                            }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = user_file + "中，表格的上下边框线应设为1.5磅粗直线",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格的上下边框线未设为1.5磅粗直线"
                        };
                        data.Add(scorePoint_6_3_1.getResult());
                        totalScore += scorePoint_6_3_1.getUserScore();
                        foreach (var item in scorePoint_6_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.3.2 
                    try
                    {
                        // The 0.5-point inner horizontal border is sz 4 in eighths of a point.
                        ScorePoint scorePoint_6_3_2 = new ScorePoint("6.3.2",
                            CheckPrs.CheckTableProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "tblBorders_insideH_val", "tblBorders_insideH_sz"
                            }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = user_file + "中，表格的内部横框线应设为0.5磅细直线",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格的内部横框线未设为0.5磅细直线"
                        };
                        data.Add(scorePoint_6_3_2.getResult());
                        totalScore += scorePoint_6_3_2.getUserScore();
                        foreach (var item in scorePoint_6_3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 6.3.3
                    try
                    {
                        // An absent border is stored as val none or nil. Only the val keys are
                        // compared, so sizes recorded for those borders do not affect the point.
                        ScorePoint scorePoint_6_3_3 = new ScorePoint("6.3.3",
                            CheckPrs.CheckTableProperties(
                            ref user_doc_2, ref answer_doc_2, 1,
                            new List<string>()
                            {
                                "tblBorders_left_val", "tblBorders_right_val" ,"tblBorders_insideV_val"
                            }, CheckPrs.Mode.EQUAL, true))
                        {
                            Description = user_file + "中，表格的左右边框线和内部竖框线应均为无",
                            TotalScore = 0.3,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前表格的左右边框线或内部竖框线不是无"
                        };
                        data.Add(scorePoint_6_3_3.getResult());
                        totalScore += scorePoint_6_3_3.getUserScore();
                        foreach (var item in scorePoint_6_3_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 7.1.1
                    try
                    {
                        // Unlike the Dictionary<string, int> lists of 1.3.x, the Open XML checkers
                        // take a JObject of paragraph texts. Every value here is -1, passed
                        // through to CheckParagraphsStyleProperties, which reads all_field_codes
                        // for each of the four caption texts.
                        JObject dic_7_1 = new JObject
                            {
                                { "软件正版化工作领导小组成员信息表", -1},
                                { "软件使用情况汇总表", -1},
                                { "软件使用情况明细表", -1},
                                { "软件安装维护情况明细表", -1}
                            };
                        ScorePoint scorePoint_7_1 = new ScorePoint("7.1.1",
                            CheckPrs.CheckParagraphsStyleProperties(
                            ref user_doc_2, ref answer_doc_2, dic_7_1,
                            new List<string>()
                            {
                                "all_field_codes"
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，文末4张附件表的手动标记应替换为自动编号的题注",
                            TotalScore = 1,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前\"{key}\"的手动标记未替换为自动编号的题注"
                        };
                        data.Add(scorePoint_7_1.getResult());
                        totalScore += scorePoint_7_1.getUserScore();
                        foreach (var item in scorePoint_7_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 7.2.1
                    try
                    {
                        // The match text SEQ locates a caption paragraph by the field code it
                        // contains rather than by its title. Points 7.2.1–7.2.3 all read the
                        // paragraph selected this way with the argument 1.
                        ScorePoint scorePoint_7_2_1 = new ScorePoint("7.2.1",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "SEQ", 1,
                            new List<string>()
                            {
                                "rFonts_eastAsia",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，题注的中文字体应设置为仿宋",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前题注的中文字体为{userValue}"
                        };
                        data.Add(scorePoint_7_2_1.getResult());
                        totalScore += scorePoint_7_2_1.getUserScore();
                        foreach (var item in scorePoint_7_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 7.2.2
                    try
                    {
                        // rFonts_ascii is the Western font slot, while 7.2.1 reads rFonts_eastAsia
                        // on the same paragraph.
                        ScorePoint scorePoint_7_2_2 = new ScorePoint("7.2.2",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "SEQ", 1,
                            new List<string>()
                            {
                                "rFonts_ascii",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，题注的西文字体应设置为Times New Roman",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前题注的西文字体为{userValue}"
                        };
                        data.Add(scorePoint_7_2_2.getResult());
                        totalScore += scorePoint_7_2_2.getUserScore();
                        foreach (var item in scorePoint_7_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 7.2.3
                    try
                    {
                        // 三号 is 16 points, stored as sz 32 in half-points.
                        ScorePoint scorePoint_7_2_3 = new ScorePoint("7.2.3",
                            CheckPrs.CheckParagraphStyleProperties(
                            ref user_doc_2, ref answer_doc_2, "SEQ", 1,
                            new List<string>()
                            {
                                "sz_val",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，题注的字号应设置为三号",
                            TotalScore = 0.2,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前题注的字号为{userValue}"
                        };
                        data.Add(scorePoint_7_2_3.getResult());
                        totalScore += scorePoint_7_2_3.getUserScore();
                        foreach (var item in scorePoint_7_2_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 7.2.4
                    try
                    {
                        // keepNext is checked on each of the four caption texts, and the {key}
                        // placeholder names the caption in each message. dic_7_1 is scoped to the
                        // earlier try, so this try builds its own copy with the same entries.
                        JObject dic_7_2 = new JObject
                            {
                                { "软件正版化工作领导小组成员信息表", -1},
                                { "软件使用情况汇总表", -1},
                                { "软件使用情况明细表", -1},
                                { "软件安装维护情况明细表", -1}
                            };
                        ScorePoint scorePoint_7_2_4 = new ScorePoint("7.2.4",
                            CheckPrs.CheckParagraphsStyleProperties(
                            ref user_doc_2, ref answer_doc_2, dic_7_2,
                            new List<string>()
                            {
                                "keepNext",
                            }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，题注的段落格式应设置为与下段同页",
                            TotalScore = 0.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前\"{key}\"的段落格式未设置为与下段同页"
                        };
                        data.Add(scorePoint_7_2_4.getResult());
                        totalScore += scorePoint_7_2_4.getUserScore();
                        foreach (var item in scorePoint_7_2_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 7.3.1
                    try
                    {
                        // Checks for a table of figures between the body and the first table.
                        // result = true is written only when the field paragraph has the required
                        // switches and sits in that position.
                        Func func = (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // 获取目录段落、正文（表格）
                            Paragraph paragraph = Common.GetParagraph(ref doc, "TOC", 1, Common.MatchMode.Text);
                            // Verbatim strings keep the backslashes, so these tests look for the
                            // TOC switches \n (no page numbers), \h (hyperlinks) and \c (caption
                            // label) as literal text, plus the label 附件. The Contains tests do not
                            // care about the order of the switches.
                            if (paragraph != null && paragraph.InnerText.Contains(@"\n") && paragraph.InnerText.Contains(@"\h") && paragraph.InnerText.Contains(@"\c") && paragraph.InnerText.Contains("附件"))
                            {
                                // The anchor is a fixed sentence from the body text. Changing that
                                // sentence in the task file means changing this string too.
                                Paragraph paragraph1 = Common.GetParagraph(ref doc, "请各公司高度重视此次软件正版化工作检查", 1, Common.MatchMode.Text);
                                Table table = Common.GetTable(ref doc, 1);
                                // IsAfter and IsBefore compare document order. The field paragraph
                                // must come after the anchor sentence and before the table
                                // returned for index 1. A missing anchor or table leaves values
                                // empty.
                                if (paragraph1 != null && paragraph.IsAfter(paragraph1) && table != null && paragraph.IsBefore(table))
                                {
                                    values.Add("result", true);
                                }
                            }
                        };

                        // Worth 1.5, which ties with 9.1 as the largest single point.
                        ScorePoint scorePoint_7_3_1 = new ScorePoint("7.3.1",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc_2, ref answer_doc_2,
                                func, CheckPrs.Mode.EQUAL))
                        {
                            Description= user_file + "中，正文和版记（表格）之间应存在表目录且不显示页码",
                            TotalScore = 1.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前正文和版记（表格）之间应存在表目录且不显示页码"
                        };
                        data.Add(scorePoint_7_3_1.getResult());
                        totalScore += scorePoint_7_3_1.getUserScore();
                        foreach (var item in scorePoint_7_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 8.1
                    try
                    {
                        JObject dic_8_1 = new JObject
                            {
                                { "总裁室", -1},       // 不确定索引
                                { "软件正版化工作领导小组成员信息表", -1},
                                { "软件使用情况汇总表", -1},
                                { "软件使用情况明细表", -1},
                                { "软件安装维护情况明细表", -1}
                            };

                        // CheckSectionIndexOfParagraphs takes the JObject of texts and Mode.EQUAL
                        // with no property list. The extra first entry is the only difference from
                        // the caption lists of 7.1.1 and 7.2.4.
                        ScorePoint scorePoint_8_1 = new ScorePoint("8.1",
                            CheckPrs.CheckSectionIndexOfParagraphs(
                                ref user_doc_2, ref answer_doc_2,
                                dic_8_1,
                                CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，附件应单独置于一节",
                            TotalScore = 0.8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前附件未单独置于一节"
                        };
                        data.Add(scorePoint_8_1.getResult());
                        totalScore += scorePoint_8_1.getUserScore();
                        foreach (var item in scorePoint_8_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 8.2
                    try
                    {
                        // Passes -1 as the section argument where the first-section checks pass 1.
                        // The description and the template both refer to the second section.
                        ScorePoint scorePoint_8_2 = new ScorePoint("8.2",
                            CheckPrs.CheckSectionProperties(
                            ref user_doc_2, ref answer_doc_2, -1,
                            new List<string>()
                            {
                                "pgSz_orient",
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，第2节（附件所在节）的纸张方向应设置为横向",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第2节的纸张方向未设置为横向"
                        };
                        data.Add(scorePoint_8_2.getResult());
                        totalScore += scorePoint_8_2.getUserScore();
                        foreach (var item in scorePoint_8_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 8.3 
                    try
                    {
                        // All four margins form one 0.4 point. The template has no placeholder, so
                        // the message is the same whichever margin differs.
                        ScorePoint scorePoint_8_3 = new ScorePoint("8.3",
                            CheckPrs.CheckSectionProperties(
                            ref user_doc_2, ref answer_doc_2, -1,
                            new List<string>()
                            {
                                "pgMar_top", "pgMar_right", "pgMar_bottom" ,"pgMar_left"
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，第2节（附件所在节）的页边距应设置为窄页边距",
                            TotalScore = 0.4,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第2节的页边距未设置为窄页边距"
                        };
                        data.Add(scorePoint_8_3.getResult());
                        totalScore += scorePoint_8_3.getUserScore();
                        foreach (var item in scorePoint_8_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 8.4 
                    try
                    {
                        // CheckFooterProperties reads the default footer with the argument 1.
                        // pgNumType_fmt is the page-number format, and
                        // shape_mso-position-horizontal is a style property of a VML shape, so
                        // both the format and the horizontal position are compared.
                        ScorePoint scorePoint_8_4 = new ScorePoint("8.4",
                            CheckPrs.CheckFooterProperties(
                            ref user_doc_2, ref answer_doc_2, 1, "default",
                            new List<string>()
                            {
                                "pgNumType_fmt", "shape_mso-position-horizontal",
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，第1节的页脚外侧应设置形如“-1-”样式的页码",
                            TotalScore = 1,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第1节的页脚外侧未设置形如“-1-”样式的页码"
                        };
                        data.Add(scorePoint_8_4.getResult());
                        totalScore += scorePoint_8_4.getUserScore();
                        foreach (var item in scorePoint_8_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 9.1 
                    try
                    {
                        // Both entries hold the bracket characters U+3014 and U+3015 from the CJK
                        // Symbols and Punctuation block, so a paragraph typed with 【】 or with
                        // ASCII brackets does not match.
                        JObject dic_9_1 = new JObject
                        {
                            { "〔2021〕", 1},
                            { "〔2006〕", 1},
                        };

                        // CheckParagraphsExists takes the JObject and MatchMode.Text, but no
                        // property list and no Mode. Only the presence of the listed texts feeds
                        // this 1.5 point.
                        ScorePoint scorePoint_9_1 = new ScorePoint("9.1",
                            CheckPrs.CheckParagraphsExists(
                            ref user_doc_2, ref answer_doc_2, dic_9_1,
                            Common.MatchMode.Text))
                        {
                            Description=user_file+ "中，版头和正文中的方括号【】应全部替换为“CJK符号和标点”符号集中的六角括号〔〕",
                            TotalScore = 1.5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前版头和正文中的方括号【】未全部替换为“CJK符号和标点”符号集中的六角括号〔〕"
                        };
                        data.Add(scorePoint_9_1.getResult());
                        totalScore += scorePoint_9_1.getUserScore();
                        foreach (var item in scorePoint_9_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 9.2
                    try
                    {
                        // textpath_string reads the string of a VML textpath shape in the default
                        // header or footer with the argument 1. A text watermark is stored as such
                        // a shape.
                        ScorePoint scorePoint_9_2 = new ScorePoint("9.2",
                            CheckPrs.CheckHeaderOrFooterProperties(
                            ref user_doc_2, ref answer_doc_2, 1, "default",
                            new List<string>()
                            {
                                "textpath_string"
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = user_file + "中，应插入“保密”字样的预设水印",
                            TotalScore = 1,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未插入“保密”字样的预设水印"
                        };
                        data.Add(scorePoint_9_2.getResult());
                        totalScore += scorePoint_9_2.getUserScore();
                        foreach (var item in scorePoint_9_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常" + ex.Message);
                    }
                    #endregion

                    #region 评分点 10.1 
                    try
                    {
                        // CheckFileExists receives the folder path and the file name as separate
                        // arguments and joins them itself, unlike the plain concatenation in
                        // action2.
                        ScorePoint scorePoint_10_1 = new ScorePoint("10.1",
                            CheckPrs.CheckFileExists(user_file_path, "WPS.pdf"))
                        {
                            Description = "考生文件夹下应存在一个文件名为“WPS”的PDF格式文件",
                            TotalScore = 1,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前考生文件夹下不存在一个文件名为“WPS”的PDF格式文件",
                        };
                        data.Add(scorePoint_10_1.getResult());
                        totalScore += scorePoint_10_1.getUserScore();
                        foreach (var item in scorePoint_10_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点10.1异常!({ex.Message})");
                    }
                    // action2 is only defined here, outside any try, and is handed to
                    // CheckCustomProperties in 10.2. Its own try turns any failure into result
                    // false, so the values object always receives a result key.
                    Func2 action2 = (ref JObject values) =>
                    {
                        try
                        {
                            // The path is user_file_path concatenated directly with the file name,
                            // so it must end in a directory separator. The second argument is the
                            // password passed to Spire.Pdf when opening the file.
                            PdfDocument doc = new PdfDocument(user_file_path + "WPS.pdf", "123");
                            // result is true only when the owner password equals the expected
                            // string and neither the CopyContent nor the EditContent flag is among
                            // the permissions. A file that opens with either flag set yields false
                            // without an exception.
                            values.Add("result", doc.Security.OwnerPassword == "123" && !doc.Security.Permissions.HasFlag(PdfPermissionsFlags.CopyContent) && !doc.Security.Permissions.HasFlag(PdfPermissionsFlags.EditContent));
                            doc.Close();

                        }
                        catch (Exception)
                        {
                            // Any exception, from a missing file, a rejected password or reading
                            // the security data, becomes result false. Such a PDF scores the same
                            // as one with wrong permissions.
                            values.Add("result", false);
                        }
                    };
                    #endregion

                    #region 评分点 10.2 
                    try
                    {
                        // This CheckCustomProperties overload takes only the callback, with no
                        // documents and no Mode, because the check reads the PDF alone.
                        ScorePoint scorePoint_10_2 = new ScorePoint("10.2",
                        CheckPrs.CheckCustomProperties(action2))
                        {
                            Description = "输出的PDF文件的权限应设置为“禁止修改”和“禁止复制”，并且权限密码设置为三位数字“123”（不设置文件打开密码）",
                            TotalScore = 1,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前PDF文件的权限未设置为“禁止修改”和“禁止复制”或权限密码错误",
                        };
                        data.Add(scorePoint_10_2.getResult());
                        totalScore += scorePoint_10_2.getUserScore();
                        foreach (var item in scorePoint_10_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点10.2异常!({ex.Message})");
                    }
                    #endregion
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }


            // data, OpenDocErrors and WrongInfo are added only when non-empty, so a consumer must
            // treat each of them as optional.
            if (data.Any()) result.Add("data", data);
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count is the number of entries in data. It is 84 when every phase opened and no
            // point threw before its data.Add; skipped phases and early exceptions lower it.
            result.Add("Count", data.Count);
            // Score is the raw double sum, so floating-point residue from adding values such as
            // 0.15 many times can show in the JSON.
            result.Add("Score", totalScore);
            // A fixed literal added on every call, alongside Count and Score.
            result.Add("Style", "Table");

            // Returns the same JObject held in the result field, so changes the caller makes to it
            // also change this instance's state.
            return result;
        }
    }
}
