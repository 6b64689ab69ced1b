/*
 * Grades four Word documents for one exam question. Each document has its own section, which opens
 * the user's file and, only if that works, the matching answer file (for Word3, the source file),
 * then runs the numbered scoring points 1.1 to 4.1. For every point,
 * CheckPrs.CheckCustomProperties gets a collector lambda that walks runs or paragraphs and writes
 * into a JObject only the entries it wants compared. The outcome is wrapped in a ScorePoint with a
 * description, maximum score, marking mode and error template. Each point's result goes into data,
 * its user score into totalScore and its messages into wrongInfo; an exception is caught and
 * recorded under the point's number, and the next point still runs. Check then builds the shared
 * result object from these accumulators, so each instance serves one Check call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace Word.Questions
{
    /// <summary>
    /// Holds the document handles for the four sections and the accumulators that every scoring
    /// point in Check writes to. None of them is reset inside Check, so the totals reflect every
    /// point run on this instance.
    /// </summary>
    class question_148047
    {
        private double totalScore = 0d; //存储该大题总得分
        /// <summary>
        /// Each user, answer or source pair uses the same file name. Common.Open receives it
        /// together with the matching path argument, so the same name is looked for under the user
        /// path and under the answer or source path. Word3 is paired with the source path instead
        /// of the answer path.
        /// </summary>
        const string user_file_1 = "Word1.docx";
        const string answer_file_1 = "Word1.docx";
        const string user_file_2 = "Word2.docx";
        const string answer_file_2 = "Word2.docx";
        const string user_file_3 = "Word3.docx";
        const string source_file_3 = "Word3.docx";
        const string user_file_4 = "Word4.docx";
        const string answer_file_4 = "Word4.docx";
        /// <summary>
        /// Handles are filled by Common.Open through ref and released by Common.Close when their
        /// section ends. Inside a section, the answer or source handle is closed within the user
        /// block, before the user handle.
        /// </summary>
        WordprocessingDocument user_doc_1 = null;
        WordprocessingDocument answer_doc_1 = null;
        WordprocessingDocument user_doc_2 = null;
        WordprocessingDocument answer_doc_2 = null;
        WordprocessingDocument user_doc_3 = null;
        WordprocessingDocument source_doc_3 = null;
        WordprocessingDocument user_doc_4 = null;
        WordprocessingDocument answer_doc_4 = null;

        /// <summary>
        /// Returns a fixed status string without checking files or state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The four sections run in order, from Word1 to Word4. If a section's user file cannot be
        /// opened, the whole section is skipped. If its answer or source file fails to open, the
        /// section's points are skipped but the user file is still closed. Open failures collect in
        /// openDocErrors through the ref argument, so a missing Word2.docx does not stop Word3 and
        /// Word4 from being graded.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //参数[user_file_path]系用户待检测Word文件路径，[source_file_path]系题目源Word文件路径，[answer_file_path]系与用户文件相同的标准答案Word文件路径

            //注意：用户所上传的文件把以下程序中所有文件路径为考生文件的，最好都要先调用Common.Open()判断能否正常打开，如[user_file_2]
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, true))
            {
                // Tried only after the user file opened. A failure here skips points 1.1 to 1.9,
                // and the closing brace falls through to the user-file close.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    /**************************** 评分点1.1 ********************************/
                    try
                    {
                        // The collector takes the first body paragraph whose text, after TrimAll,
                        // equals the title. It visits only runs that hold a Text element, so runs
                        // carrying just formatting or other content are not judged. If no
                        // paragraph matches, FirstOrDefault returns null and the Elements call
                        // throws. The catch then records this point as an exception instead of a
                        // score.
                        ScorePoint getscore = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    //获取想要检测属性的对象存入values数组中供后续调用
                                    foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.TrimAll().Equals("德国主要城市")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                    {
                                        // A missing RunProperties, RunFonts or EastAsia attribute
                                        // gives null. Null differs from the required font name, so
                                        // an unset East Asian font counts as a mismatch.
                                        string theRunFontsEastAsia = run.RunProperties?.RunFonts?.EastAsia?.ToString();
                                        if (theRunFontsEastAsia != "微软雅黑")
                                        {
                                            // Only mismatching runs are stored, keyed by their
                                            // text with the found font as value, so a title whose
                                            // runs all use 微软雅黑 leaves values empty. The indexer
                                            // overwrites a repeated key, so two wrong runs with
                                            // identical text keep the later run's font.
                                            values[run.InnerText] = theRunFontsEastAsia;
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL))
                        {
                            // The TotalScore values across all points add up to 100: 47 for Word1
                            // (nine points), 25 for Word2 (five), 20 for Word3 (three) and 8 for
                            // Word4 (one).
                            Description = "Word1.docx中，标题“德国主要城市”的字体应设置为微软雅黑",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，标题“{key}”的字体为{userValue},未设置为微软雅黑"
                        };
                        // The result is added to data before the score is counted. If getResult or
                        // getUserScore throws, the catch records the exception and this point adds
                        // nothing to totalScore.
                        data.Add(getscore.getResult());
                        // totalScore is the running sum of user scores from every point that got
                        // this far. Check returns it as Score.
                        totalScore += getscore.getUserScore();
                        // Wrong messages are copied one by one into the shared wrongInfo array.
                        // The exception lines of failed points also go there, and Check emits the
                        // array as WrongInfo.
                        foreach (string info in getscore.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message keeps the point number, so an exception can be traced to its
                        // point. A point that fails before data.Add leaves no entry in data and is
                        // not included in Count.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    /************************************************************************/

                    /**************************** 评分点1.2 ********************************/
                    try
                    {
                        // Each point repeats the title lookup inside its own try. A missing title
                        // therefore fails every title point separately rather than aborting the
                        // section.
                        ScorePoint getscore = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.TrimAll().Equals("德国主要城市")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                    {
                                        // Only the presence of a Bold element anywhere under the
                                        // run is tested; its value is not read. A run with no Bold
                                        // element is recorded as false.
                                        if (run.Descendants<Bold>().FirstOrDefault() == null)
                                        {
                                            // JObject.Add throws when the property name already
                                            // exists. Two unbold runs with identical text
                                            // therefore send this point to the catch instead of
                                            // producing a score.
                                            values.Add(run.InnerText,false);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，标题“德国主要城市”的字体应设置为加粗",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，“{key}”的字体未设置为加粗",
                        };
                        data.Add(getscore.getResult());
                        totalScore += getscore.getUserScore();
                        foreach (string info in getscore.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    /************************************************************************/

                    /**************************** 评分点1.3 ********************************/
                    try
                    {
                        ScorePoint getscore = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.TrimAll().Equals("德国主要城市")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                    {
                                        // FontSize.Val is in half-points, so 72 is 36 pt, the size
                                        // the description names 小初. A run without its own size
                                        // gives null and is stored with a null value.
                                        string thefontsizeVal = run.RunProperties?.FontSize?.Val?.ToString();
                                        if (thefontsizeVal != "72")
                                        {
                                            // For example, a run sized 48 (24 pt) is stored as its
                                            // text with value 48. Runs already at 72 add nothing.
                                            values[run.InnerText] = thefontsizeVal;
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，标题“德国主要城市”的字号应设置为小初",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，“{key}”的字号为{userValue}，未设置为小初",
                        };
                        data.Add(getscore.getResult());
                        totalScore += getscore.getUserScore();
                        foreach (string info in getscore.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    /************************************************************************/

                    /*********************************** 评分点1.4 ****************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.TrimAll().Equals("德国主要城市")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                {
                                    // The colour must match both as the hex value 9BBB59 and as
                                    // the theme name accent3. A run carrying the right hex but no
                                    // theme reference still fails.
                                    string theColorVal = run.RunProperties?.Color?.Val?.ToString();
                                    string theColorTheme = run.RunProperties?.Color?.ThemeColor?.ToString();
                                    string thepresetMaterialType = run.RunProperties?.Properties3D?.PresetMaterialType?.ToString();
                                    string theBevelTopPresetProfileType = run.RunProperties?.Properties3D?.BevelTop.PresetProfileType?.ToString();
                                    // Material and bevel-top profile come from the run's 3-D
                                    // properties. All four values must match at once, and any
                                    // single difference records the run as false.
                                    if (theColorVal != "9BBB59" || theColorTheme != "accent3" || thepresetMaterialType != "matte" || theBevelTopPresetProfileType != "angle")
                                    {
                                        values.Add(run.InnerText, false);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，标题“德国主要城市”的文本效果应设置为填充-橄榄色，着色3，锋利棱台",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，标题“{key}”的文本效果未设置为填充-橄榄色，着色3，锋利棱台",
                        };

                        // Point 1.4 is worth 6, like 1.5; the other Word1 points are worth 5 each.
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/

                    /********************************* 评分点1.5 *************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.TrimAll().Equals("德国主要城市")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                {
                                    // Spacing.Val is in twentieths of a point, so 120 equals the 6
                                    // pt widening in the description. A run without a Spacing
                                    // element gives null and fails.
                                    string theSpacingVal = run.RunProperties?.Spacing?.Val?.ToString();
                                    if (theSpacingVal == null || theSpacingVal != "120")
                                    {
                                        // The found spacing is stored with the run text, and may
                                        // be null. For example, a run spaced at 60 (3 pt) stores
                                        // 60.
                                        values[run.InnerText] = theSpacingVal;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，标题“德国主要城市”的字符间距应设置为加宽，6磅",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，标题“{key}”的字符间距未设置为加宽，6磅",
                        };
                        // Same bookkeeping as the other points: result into data, score into
                        // totalScore, messages into wrongInfo.
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/

                    /*********************************** 评分点1.6 ****************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // This lookup compares the untrimmed InnerText with 柏林, unlike the
                                // title points. A paragraph that also holds spaces or other text
                                // is not found, and the point ends in the catch.
                                foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Equals("柏林")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                {
                                    string theRunFontsEastAsia = run.RunProperties?.RunFonts?.EastAsia?.ToString();
                                    if (theRunFontsEastAsia != "微软雅黑")
                                    {
                                        // Uses Add rather than the indexer. A second mismatching
                                        // run with the same text throws and sends the point to the
                                        // catch.
                                        values.Add(run.InnerText,theRunFontsEastAsia);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，红色文本“柏林”的字体应设置为微软雅黑",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，红色文本“{key}”的字体当前为{userValue}，未设置为微软雅黑",
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/

                    /*********************************** 评分点1.7 ****************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {

                                foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Equals("柏林")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                {
                                    // The reverse of 1.2: finding a Bold element under the run is
                                    // the failure. Only runs without any Bold element pass, and an
                                    // explicit Bold element counts whatever its value.
                                    if (run.Descendants<Bold>().FirstOrDefault() != null)
                                    {
                                        values.Add(run.InnerText, false);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，红色文本“柏林”的字体应取消加粗",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，红色文本“{key}”的字体未取消加粗",
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/

                    /*********************************** 评分点1.8 ****************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Equals("柏林")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                {
                                    // 32 half-points is 16 pt, the 三号 size in the description. A
                                    // missing size is stored as null.
                                    string therunfontsizeval = run.RunProperties?.FontSize?.Val?.ToString();
                                    if (therunfontsizeval != "32")
                                    {
                                        values[run.InnerText] = therunfontsizeval;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，红色文本“柏林”的字号应设置为三号",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，红色文本“{key}”的当前字号为{userValue}，未设置为三号",
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/

                    /*********************************** 评分点1.9 ****************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (Run run in doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Equals("柏林")).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                {
                                    string theRunColorVal = run.RunProperties?.Color?.Val?.ToString();
                                    string theRunColorTheme = run.RunProperties?.Color?.ThemeColor?.ToString();
                                    // Both the hex 1F497D and the theme name text2 are required. A
                                    // run coloured by the hex alone, or by the theme with a
                                    // different hex, is recorded as false.
                                    if (theRunColorVal != "1F497D" || theRunColorTheme != "text2" )
                                    {
                                        values.Add(run.InnerText, false);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word1.docx中，红色文本“柏林”的字体颜色应设置为深蓝，文字2",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word1.docx中，红色文本“{key}”的字体颜色未设置为深蓝，文字2",
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/
                    Common.Close(ref answer_doc_1);
                }
                // Reached whether or not the answer file opened, so the user file is always closed
                // once it has been opened.
                Common.Close(ref user_doc_1);
            }
            // The Word2 section runs regardless of how Word1 went, using the same two paths with
            // the file name Word2.docx.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    /**************************** 评分点2.1 ********************************/
                    try
                    {
                        ScorePoint getscore = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Word2's title is taken as the first body paragraph with any
                                    // text, not matched by its wording. Blank paragraphs before it
                                    // are skipped, but any text paragraph above the title would be
                                    // graded in its place.
                                    Paragraph paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Any()).FirstOrDefault();
                                    foreach (Run run in paragraph.Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                    {
                                        //获取想要检测属性的对象存入values数组中供后续调用
                                        string theRunColor = run.RunProperties?.Color?.Val?.ToString();
                                        // Only the hex value is compared, so FF0000 passes with or
                                        // without a theme attribute. A missing colour gives null
                                        // and fails.
                                        if (theRunColor != "FF0000")
                                        {
                                            values.Add(run.InnerText, false);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，“MicroMacro公司人力资源部文件”文字颜色应设置为标准红色",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，“{key}”文字颜色未设置为标准红色",
                        };
                        data.Add(getscore.getResult());
                        totalScore += getscore.getUserScore();
                        foreach (string info in getscore.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    /************************************************************************/

                    /**************************** 评分点2.2 ********************************/
                    try
                    {
                        ScorePoint getscore = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    string theRunFontSizeVal = null;
                                    Paragraph paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Any()).FirstOrDefault();
                                    foreach (Run run in paragraph.Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                    {
                                        theRunFontSizeVal = run.RunProperties?.FontSize?.Val?.ToString();
                                        // 64 half-points is 32 pt, the 32 named in the
                                        // description. Any other size, or null, is stored with the
                                        // run text.
                                        if (theRunFontSizeVal != "64")
                                        {
                                            // Add throws on a repeated run text, which sends the
                                            // point to the catch.
                                            values.Add(run.InnerText, theRunFontSizeVal);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，“MicroMacro公司人力资源部文件”的字号应设置为32",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，“{key}”的当前字号为{userValue}，未设置为32",
                        };
                        // Same bookkeeping as the other points.
                        data.Add(getscore.getResult());
                        totalScore += getscore.getUserScore();
                        foreach (string info in getscore.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    /************************************************************************/

                    /**************************** 评分点2.3 ********************************/
                    try
                    {
                        ScorePoint getscore = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // Uses the same first non-empty paragraph as 2.1 and 2.2.
                                    IEnumerable<Run> theruns = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Any()).FirstOrDefault().Elements<Run>().Where(r => r.Elements<Text>().Any());
                                    // The pattern matches any text containing an ASCII letter or
                                    // digit. Runs that do not match, or that also contain Chinese
                                    // characters, are treated as the Chinese part of the title,
                                    // and 2.4 takes the matching runs as the Latin part.
                                    Regex reg = new Regex(@".*[0-9A-Za-z].*");
                                    foreach (Run run in theruns)
                                    {
                                        // For runs MicroMacro, 公司人力资源部文件 and Macro公司, the first is
                                        // skipped here and left to 2.4. The other two must carry
                                        // 微软雅黑 as their East Asian font.
                                        if (!reg.IsMatch(run.InnerText) || Regex.IsMatch(run.InnerText, @"[\u4e00-\u9fa5]"))
                                        {
                                            string theRunFontsEastAsia = run.RunProperties?.RunFonts?.EastAsia?.ToString();
                                            if (theRunFontsEastAsia != "微软雅黑")
                                            {
                                                // A missing EastAsia attribute is stored as null.
                                                // Two mismatching runs with identical text make Add
                                                // throw.
                                                values.Add(run.InnerText, theRunFontsEastAsia);
                                            }
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，“MicroMacro公司人力资源部文件”的中文字体应设置为微软雅黑",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，“{key}”的当前中文字体为{userValue}，未设置为微软雅黑",
                        };
                        data.Add(getscore.getResult());
                        totalScore += getscore.getUserScore();
                        foreach (string info in getscore.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    /************************************************************************/

                    /**************************** 评分点2.4 ********************************/
                    try
                    {
                        ScorePoint getscore = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // The paragraph is kept in a variable because the fallback
                                    // below reads its style id.
                                    Paragraph theparagraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Any()).FirstOrDefault();
                                    IEnumerable<Run> theruns = theparagraph.Elements<Run>().Where(r => r.Elements<Text>().Any());
                                    Regex reg = new Regex(@".*[0-9A-Za-z].*");
                                    // result concatenates, in run order, the text of each run
                                    // matching the pattern whose Latin font resolves to Times New
                                    // Roman.
                                    string result = "";
                                    foreach (Run run in theruns)
                                    {
                                        if (reg.IsMatch(run.InnerText))
                                        {
                                            // A run-level Ascii font decides on its own. Any other
                                            // font name adds nothing, and the fallback below is
                                            // not tried.
                                            if (run.RunProperties?.RunFonts?.Ascii != null)
                                            {
                                                if ( run.RunProperties?.RunFonts?.Ascii?.ToString() == "Times New Roman")
                                                {
                                                    result += run.InnerText;
                                                }
                                            }
                                            else if (theparagraph.ParagraphProperties?.ParagraphStyleId == null)
                                            {
                                                // Reached only when the run sets no Ascii font and
                                                // the paragraph names no style. The document
                                                // defaults in the styles part then supply the font.
                                                // In a styled paragraph such a run adds nothing,
                                                // because the style's own font is not looked up.
                                                DocDefaults theDocDefaults = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<DocDefaults>().FirstOrDefault(); 
                                                if(theDocDefaults != null)
                                                {
                                                    string theDocDefaultsRunFontAscii = theDocDefaults.RunPropertiesDefault?.RunPropertiesBaseStyle?.RunFonts?.Ascii?.ToString();
                                                    if (theDocDefaultsRunFontAscii != null && theDocDefaultsRunFontAscii == "Times New Roman")
                                                    {
                                                        result += run.InnerText;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The key is the concatenated text and the value is the
                                    // constant font name, so the outcome depends on which runs
                                    // qualified. If Micro is in Times New Roman and Macro in
                                    // Arial, the key is Micro; if none qualify, the key is the
                                    // empty string.
                                    values.Add(result, "Times New Roman");
                                }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，“MicroMacro公司人力资源部文件”的英文字体应设置为Times New Roman",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，“MicroMacro”的当前英文字体为{userValue}," + "未设置为Times New Roman",
                           };
                        // The wrong-info template above spells MicroMacro out as fixed text.
                        data.Add(getscore.getResult());
                        totalScore += getscore.getUserScore();
                        foreach (string info in getscore.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    /************************************************************************/

                    /**************************** 评分点2.5 ********************************/
                    try
                    {
                        ScorePoint getscore = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    Paragraph paragraph = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Any()).FirstOrDefault();
                                    foreach (Run run in paragraph.Elements<Run>().Where(r => r.Elements<Text>().Any()))
                                    {
                                        // Same presence-only bold test as 1.2: a run without a
                                        // Bold element is recorded as false.
                                        if (run.Descendants<Bold>().FirstOrDefault() == null)
                                        {
                                            values.Add(run.InnerText, false);
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word2.docx中，“MicroMacro公司人力资源部文件”的字体应设置为加粗",
                            TotalScore = 5,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word2.docx中，“{key}”的字体未设置为加粗",
                        };


                        // Same bookkeeping as the other points.
                        data.Add(getscore.getResult());
                        totalScore += getscore.getUserScore();
                        foreach (string info in getscore.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    /************************************************************************/
                    Common.Close(ref answer_doc_2);
                }
                // Closed only when it was opened; this also runs when the answer file failed.
                Common.Close(ref user_doc_2);
            }
            // Word3 opens the user file and the source file given by source_file_path, not the
            // answer file.
            if (Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors, true))
            {
                if (Common.Open(source_file_path, source_file_3, ref source_doc_3, ref openDocErrors, false))
                {
                    /*********************************** 评分点3.1 ****************************************/
                    try
                    {
                        // All three Word3 points pass the source document as the second document
                        // and use Mode.NOT_EQUAL instead of Mode.EQUAL.
                        ScorePoint point = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (Paragraph paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>())
                                {
                                    // Descendants includes runs nested below the paragraph, such
                                    // as inside hyperlinks. The first run still in its default
                                    // state stores false and breaks; each run that passes stores
                                    // true. For example, runs sized 28, 36 and unset give true,
                                    // true, then false and stop, so the paragraph ends false. A
                                    // paragraph with no runs stores nothing.
                                    foreach (Run run in paragraph.Descendants<Run>())
                                    {
                                        // 21 half-points is 10.5 pt. A run with that size, or with
                                        // no explicit size, counts as unchanged.
                                        if(run.RunProperties?.FontSize?.Val == null || run.RunProperties?.FontSize?.Val.ToString() == "21")
                                        {
                                            // Entries are keyed by paragraph text, so paragraphs
                                            // with identical text share one entry and the last one
                                            // visited decides it.
                                            values[paragraph.InnerText] = false;
                                            break;
                                        }
                                        values[paragraph.InnerText] = true;
                                    }
                                }

                            }, CheckPrs.Mode.NOT_EQUAL))
                        {
                            Description = "Word3.docx中，所有的海报内容文字的字号不能为默认值",
                            TotalScore = 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word3.docx中，未调整海报文字“{key}”的字号",
                        };
                        // Same bookkeeping as the other points.
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/

                    /********************************* 评分点3.2 *************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (Paragraph paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>())
                                {
                                    foreach (Run run in paragraph.Descendants<Run>())
                                    {
                                        // Only the presence of an EastAsia font attribute is
                                        // tested, not its name. A run naming any East Asian font
                                        // passes.
                                        if (run.RunProperties?.RunFonts?.EastAsia == null)
                                        {
                                            values[paragraph.InnerText] = false;
                                            break;
                                        }
                                        // As in 3.1, a paragraph ends true only if none of its
                                        // runs trips the break.
                                        values[paragraph.InnerText] = true;
                                    }
                                }
                            }, CheckPrs.Mode.NOT_EQUAL))
                        {
                            Description = "Word3.docx中，所有的海报内容文字的字体不能为默认值",
                            TotalScore = 6,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word3.docx中，未调整海报文字“{key}”的字体",
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/

                    /*********************************** 评分点3.3 ****************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc_3, ref source_doc_3,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                foreach (Paragraph paragraph in doc.MainDocumentPart.Document.Body.Elements<Paragraph>())
                                {
                                    foreach (Run run in paragraph.Descendants<Run>())
                                    {
                                        // Black is caught only as the exact string 000000. A Color
                                        // element without Val, or no Color at all, also fails.
                                        if (run.RunProperties?.Color?.Val == null || run.RunProperties?.Color?.Val.ToString() == "000000")
                                        {
                                            values[paragraph.InnerText] = false;
                                            break;
                                        }
                                        values[paragraph.InnerText] = true;
                                    }
                                }
                            }, CheckPrs.Mode.NOT_EQUAL))
                        {
                            // Worth 7, as is 3.1, while 3.2 is worth 6, for 20 in the Word3
                            // section.
                            Description = "Word3.docx中，所有的海报内容文字的颜色不能为默认值或者黑色",
                            TotalScore = 7,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word3.docx中，未调整海报文字“{key}”的颜色",
                        };
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/
                    Common.Close(ref source_doc_3);
                }
                Common.Close(ref user_doc_3);
            }
            // The Word4 section grades against the answer file again.
            if (Common.Open(user_file_path, user_file_4, ref user_doc_4, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file_4, ref answer_doc_4, ref openDocErrors, false))
                {
                    /*********************************** 评分点4.1 ****************************************/
                    try
                    {
                        ScorePoint point = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Common.GetParagraph is asked for a paragraph by the text 请, with
                                // the count 1 and MatchMode.Text. Its return value is used
                                // directly, so a null result makes InnerText throw and the catch
                                // records the point.
                                Paragraph theparagraph = Common.GetParagraph(ref doc, "请", 1, Common.MatchMode.Text);
                                // InnerText concatenates the text of all descendant elements, so
                                // pinyin stored as ruby text in the paragraph appears in it. The
                                // second spelling uses the letter ɡ (script g) in place of g, so
                                // either form of qǐng is accepted.
                                values["result"] = theparagraph.InnerText.Contains("qǐng") || theparagraph.InnerText.Contains("qǐnɡ");
                                // Both keys always hold booleans, so the values object has the
                                // same two keys for every document it is filled from.
                                values["result1"] = theparagraph.InnerText.Contains("jiǎn");
                            }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "Word4.docx中，标题“请柬”二字上方应添加带声调的拼音",
                            TotalScore = 8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "Word4.docx中，标题“请柬”二字上方未正确添加拼音"
                        };
                        // Same bookkeeping as the other points.
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string info in point.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    /*********************************************************************************/
                    Common.Close(ref answer_doc_4);
                }
                Common.Close(ref user_doc_4);
            }

            // data is added only when at least one point produced a result. Count is always added,
            // and is 0 when every point failed or no file opened.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            // OpenDocErrors and WrongInfo appear in the result only when they hold entries.
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count is the number of points that reached data.Add, at most 18 (nine, five, three
            // and one per section).
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }

        /// <summary>
        /// These accumulators, like totalScore, are set up once per instance. A second Check call
        /// on the same instance would find keys such as Count already in result, and JObject.Add
        /// throws on them, so each instance handles one Check call.
        /// </summary>
        private JObject result = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
    }
}
