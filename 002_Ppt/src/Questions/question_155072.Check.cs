/*
 * Grades a submitted presentation against a reference answer and returns a JSON report. Check
 * opens the user file, then the answer file, through Common.OpenDoc. Only when both open does it
 * run 99 score points, each built from one CheckPrs comparison of the two documents and given a
 * description, a weight and a failure template. Each point's result goes into data, its earned
 * score into totalScore and its failure lines into wrongInfo. Each point sits in its own try
 * block, so a throwing comparison leaves the rest running. Points that use
 * CheckOpenXmlElementProperties read the one getPrs delegate, which is reassigned just before each
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using PPT = DocumentFormat.OpenXml.Presentation;

namespace Ppt.Questions
{
    partial class question_155072
    {
        /// <summary>
        /// Check reads and writes data, wrongInfo, openDocErrors, totalScore, results, user_doc and
        /// answer_doc, none of which is declared in this method. Nothing here clears them on entry,
        /// so whatever they hold when Check starts is added to, not replaced. Both files are opened
        /// under the same fixed name yswg.pptx. Every comparison below receives the two documents
        /// by ref, so a callee may replace either variable. The Close calls at the end act on
        /// whatever the variables hold by then.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc fills user_doc through the ref argument and returns the error strings it
            // produced. The loop drains all of them into openDocErrors before user_doc is tested,
            // so a failed open still leaves its messages in the report.
            foreach (string error in Common.OpenDoc(user_file_path, @"yswg.pptx", ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // When the user file cannot be opened, the answer file is never opened and no score
            // point runs. data then stays empty, so the "data" key is left out of results, while
            // Score and Count are still written.
            if (user_doc != null)
            {
                // The answer document's open errors go into the same openDocErrors list as the
                // user's. Only the message text can tell a reader which of the two files failed.
                foreach (string error in Common.OpenDoc(answer_file_path, @"yswg.pptx", ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // All 99 score points live inside this check. A missing answer document means
                // nothing is graded, but the user document is still closed below because that
                // Close sits outside this block.
                if (answer_doc != null)
                {
                    // getPrs is the one extractor slot that is shared by every
                    // CheckOpenXmlElementProperties call in the method. Each assignment must stay
                    // directly above the try block that reads it. Moving a block without its
                    // assignment would pair that score point with the previous block's extractor
                    // and grade the wrong property without any error.
                    GetPrs.GetPropertiesDelegate getPrs = J17;
                    // One SlideChecks instance is created here and its methods are bound as
                    // delegates from score point 4.16 onward. All of those checks therefore run
                    // against the same object, and any state it keeps carries from one check to
                    // the next in the order the blocks appear.
                    SlideChecks slideChecks = new SlideChecks();

                    // Every score point follows the same sequence. First a CheckPrs call produces
                    // the comparison result handed to the ScorePoint constructor. Then the setters
                    // give the description, solution, weight, failure template and marking mode.
                    // Finally getResult is appended to data, getUserScore is added to totalScore,
                    // and the wrong-info lines are copied. Keep the setters ahead of those reads,
                    // as every block does.
                    try
                    {
                        // Score point 1.1 runs the extractor currently held in getPrs, which is
                        // J17. Only the two documents and the delegate are passed, so which
                        // property 1.1 compares is decided inside the delegate or inside
                        // CheckOpenXmlElementProperties, not by any argument here.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("应新建一个演示文稿yswg.pptx");
                        scorePoint.setSolution("");
                        // Weights are set per point. All the weights set in this method add up to
                        // 15 in exact arithmetic: sections 1 to 8 contribute 1.2, 1.1, 1.8, 3.1,
                        // 1.7, 2.0, 3.2 and 0.9. Because totalScore is a running sum of doubles,
                        // the reported total can differ slightly from 15 through binary rounding
                        // of 0.1.
                        scorePoint.setTotalScore(0.2);
                        // The template is the text used when this point fails. Its wording is
                        // independent of the description, so the two strings must be edited
                        // together to stay consistent.
                        scorePoint.setWrongInfoTemplet("当前考生文件夹中不存在yswg.pptx");
                        // Every one of the 99 points passes this same marking mode. By its name, a
                        // point that compares several properties earns its weight only when all of
                        // them match, and it reports the first one that does not.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The point's result is appended before its score is added. If
                        // getUserScore or getWrongInfo throws, the entry is already in data, so
                        // Count includes it even though the catch also logs an exception line.
                        data.Add(scorePoint.getResult());
                        // totalScore is a plain running sum. No cap or rounding is applied here,
                        // so the final Score is exactly the sum of each point's getUserScore.
                        totalScore += scorePoint.getUserScore();

                        // Failure lines are copied one by one into wrongInfo. A point that passes
                        // presumably contributes none, and any lines it does return appear in the
                        // report in score-point order.
                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        // When the constructor or CheckPrs call throws, nothing reaches data for
                        // this point and its weight is simply not earned. The only trace is this
                        // line, which combines a fixed label with e.Message, so data.Count drops
                        // below 99 by one for each such point.
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    // J20 replaces J17 before score point 1.2. From here on getPrs keeps pointing
                    // to whatever was last assigned until the next assignment, even across blocks
                    // that do not read it.
                    getPrs = J20;
                    try
                    {
                        //检测添加的新幻灯片页数
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        // The six-slide requirement lives only in the description and template
                        // text. The actual comparison comes from J20 against the answer document,
                        // so changing the required count means changing the answer file or the
                        // extractor, not this string.
                        scorePoint.setDescription("yswg.pptx应新建6张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前未存在6张幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    // The description excludes the title slide, but no slide list is passed here.
                    // That exclusion can come only from J28 or from the
                    // footers in the answer document.
                    getPrs = J28;
                    // 页脚
                    try
                    {

                        // Score point 1.3 runs J28 through CheckOpenXmlElementProperties with no
                        // slide or shape arguments. The footer text it expects therefore comes
                        // from whatever J28 reads in the answer document.
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("除了标题幻灯片外其它每张幻灯片的页脚应插入“中国汽车工业协会”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        // This failure text is shown for any mismatch J28 reports. It does not
                        // name which slide's footer differed, so a student sees the same message
                        // whether one slide or all of them are wrong.
                        scorePoint.setWrongInfoTemplet("当前幻灯片页脚未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    // J29 takes over the getPrs slot for 1.4. It stays there, unread, through the
                    // theme, play-mode, layout and shape checks that follow, until J33 is assigned
                    // before 3.6.
                    getPrs = J29;

                    try
                    {

                        // This one point is configured through property initializers instead of
                        // the setter calls used everywhere else. Object initializers run after the
                        // constructor, so the CheckOpenXmlElementProperties call has already
                        // finished before these values are assigned. The weight property is
                        // spelled TotalSocre and has to be written that way for the code to
                        // compile.
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs))
                        {
                            Description = @"页脚应为标准色“橙色”",
                            Solution = "",
                            TotalSocre = 0.2,
                            WrongInfoTemplet = "当前页脚颜色设置错误",
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY
                        };
                        // getResult is read only after the initializer has completed, which
                        // matches the set-then-read order of the setter-based blocks. Moving the
                        // initializer values into later statements would keep that order only if
                        // they stay above this line.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    // Score point 1.5 compares themes through CheckTheme, passing an empty string
                    // as the third argument. It does not read getPrs, so the J29 assignment above
                    // has no effect on it.
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, ""));
                        scorePoint.setDescription("整个演示文稿应用“丝状”主题");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前未设置“丝状”主题");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckPlayMode takes only the two documents. The expected show type is
                        // whatever the answer document holds, and the description states it for
                        // the student.
                        ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc));
                        scorePoint.setDescription("放映方式应为“观众自行浏览（窗口）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“观众自行浏览（窗口）”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    // 版式
                    try
                    {
                        //判断第1张幻灯片的版式是否匹配
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }));
                        // Score point 2.1 passes the slide list {1} to CheckSlideLayout, so only
                        // the first slide's layout is compared against the answer. Slides 3, 4, 5,
                        // 6 and 2 get separate layout points later, each with a one-element list.
                        scorePoint.setDescription("第1张幻灯片中，版式应为“标题幻灯片”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前在第1张幻灯片中，版式未修改为“标题幻灯片”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 2.2 selects slide 1, an empty string, placeholder type
                        // ctrTitle, the name list {"标题"} and the count 1, then compares the key
                        // "1_sp". ctrTitle is the PresentationML placeholder type for a centered
                        // title, and the key's leading "1" repeats the slide number.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { @"标题" }, 1, new List<string>() { "1_sp" }));
                        scorePoint.setDescription("第1张幻灯片中，主标题应为“2018年中国汽车产销权威数据”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片的主标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }

                    try
                    {

                        // Score point 2.3 uses the same call shape as 2.2 with subTitle and "副标题".
                        // It compares the key "1_sp" again, so 2.2 and 2.3 differ only in which
                        // placeholder is picked, not in what is read from it.
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { @"副标题" }, 1, new List<string>() { "1_sp" }));
                        scorePoint.setDescription("第1张幻灯片中，副标题应为“中国汽车工业协会”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片的副标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Score point 2.4 narrows the comparison on the title to a single key. Its
                        // segments spell a DrawingML path (txBody, p0, r0, rPr, ea, typeface), the
                        // East Asian font attribute of run properties, with the p0 and r0 parts
                        // pointing at the first paragraph and first run.
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { @"1_sp_txBody_p0_r0_rPr_ea_typeface" }));
                        scorePoint.setDescription("第1张幻灯片中，主标题应为隶书");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片的主标题未设置字体为“隶书”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    try
                    {

                        // Score point 2.5 compares the sz key on the same title path. In
                        // DrawingML, sz is in hundredths of a point, so the 80-point size named in
                        // the description is stored as 8000 in a matching answer.
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { @"1_sp_txBody_p0_r0_rPr_sz" }));
                        scorePoint.setDescription("第1张幻灯片中，主标题应为80磅字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片的主标题字号未设置为80磅");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 2.6 repeats 2.4's typeface key on the subTitle placeholder.
                        // Its weight is 0.1, half that of the text points 2.2 and 2.3.
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { @"1_sp_txBody_p0_r0_rPr_ea_typeface" }));
                        scorePoint.setDescription("第1张幻灯片中，副标题应为微软雅黑");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置字体为“微软雅黑”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Score point 2.7 compares the subtitle's sz key. With sz in hundredths of
                        // a point, the 32-point size in the description corresponds to 3200.
                        ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { @"1_sp_txBody_p0_r0_rPr_sz" }));
                        scorePoint.setDescription("第1张幻灯片中，副标题应为32磅字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片的副标题字号未设置为32磅");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 2.8 uses CheckColor rather than a property key list. It
                        // receives the subTitle placeholder on slide 1, the name list {"文本"} and
                        // the count 1, and no key list at all. The name list differs from the
                        // "副标题" used by 2.3, 2.6 and 2.7 for the same placeholder.
                        ScorePoint scorePoint = new ScorePoint("2.8", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "文本" }, 1));
                        scorePoint.setDescription("第1张幻灯片中，副标题应为“深红，个性色1，深色25%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前副标题的颜色未设置为“深红，个性色1，深色25%”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.3异常" + e.Message);
                    }

                    // Score point 3.1 starts the block for slide 3. Its checks run layout, title,
                    // picture, picture style, glow, animations, text and order, all against slide
                    // 3 of both documents.
                    try
                    {
                        //判断第3张幻灯片的版式是否匹配
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }));
                        scorePoint.setDescription("第3张幻灯片中，版式应为“两栏内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前在第3张幻灯片中，版式未修改为“两栏内容”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 3.2 compares key "3_sp" on the title placeholder of slide 3.
                        // The key's leading digit matches the slide list {3}, following the same
                        // pattern used for slides 1, 4, 5, 6 and 2.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "title", new List<string>() { @"标题" }, 1, new List<string>() { "3_sp" }));
                        scorePoint.setDescription("第3张幻灯片中，标题应为“2018年汽车工业总体情况”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片的标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Score point 3.3 passes slide number 3 as a plain int, not a list,
                        // followed by four numeric arguments and the key "image_hash". 3.4 and 3.5
                        // pass the same slide and the same four numbers, so the three picture
                        // points on slide 3 differ only in their key lists.
                        ScorePoint scorePoint = new ScorePoint("3.3",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4096000, 0, 12192000, 6858000,
                            new List<string> { "image_hash" }));
                        scorePoint.setDescription("第3张幻灯片中，右侧内容区应插入图片PPT2.jpg");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片中右侧未插入图片“PPT2.jpg”或插入错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    // Score point 3.4 lists three keys: preset geometry, line compound type and
                    // line solid-fill RGB value. Under the all-must-match mode, a picture with the
                    // right frame shape but a different line color earns nothing here.
                    try
                    {
                        //判断图片样式。
                        ScorePoint scorePoint = new ScorePoint("3.4",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4096000, 0, 12192000, 6858000,
                            new List<string> {"pic_spPr_prstGeom_prst","pic_spPr_ln_cmpd",
                                    @"pic_spPr_ln_solidFill_srgbClr_val"}));
                        scorePoint.setDescription("第3张幻灯片中，图片样式应为“复杂框架，黑色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片中图片样式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 3.5 compares four glow keys: radius, scheme color,
                        // saturation modifier and alpha. All four have to agree with the answer
                        // picture, so a glow with the right color but a different size or
                        // transparency fails the point.
                        ScorePoint scorePoint = new ScorePoint("3.5",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4096000, 0, 12192000, 6858000,
                            new List<string> { "pic_spPr_effectLst_glow_rad",
                           "pic_spPr_effectLst_glow_schemeClr_val",
                           "pic_spPr_effectLst_glow_schemeClr_satMod_val",
                           "pic_spPr_effectLst_glow_schemeClr_alpha_val"}));
                        scorePoint.setDescription("第3张幻灯片中，图片效果应为“发光-绿色，11pt发光，个性色6”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片未设置“发光-绿色，11pt发光，个性色6”效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + e.Message + ")");
                    }
                    // J33 becomes the extractor for 3.6. As with every
                    // CheckOpenXmlElementProperties point, the slide and shape it looks at are
                    // fixed inside the delegate or the checker, not by arguments at this call.
                    getPrs = J33;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第3张幻灯片中，图片动画应为“强调-跷跷板”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片中，图片动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    // J34 is bound for 3.7. It is graded separately from 3.6, so a student who
                    // picks the right effect but the wrong start trigger still earns 3.6's 0.2.
                    getPrs = J34;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第3张幻灯片中，图片动画开始方式应为“上一动画之后”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片中，图片动画“开始”设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }
                    // J36 is bound for 3.8, which checks that the left content area holds the
                    // expected text.
                    getPrs = J36;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("3.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第3张幻灯片中，左侧内容区应为SC.docx的相应文本");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片中，未在左侧内容区插入SC.docx文档文本");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    // J37 serves 3.9, the size check for the left content. The 28 points in the
                    // description would appear as sz 2800 in DrawingML if that attribute is what
                    // J37 compares.
                    getPrs = J37;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("3.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第3张幻灯片中，左侧内容应为28磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片中，左侧内容区的字号未设置为28磅");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + e.Message + ")");
                    }
                    // J38 serves 3.10, the entrance animation of the left content. It carries 0.2,
                    // twice the weight of the text and size points just before it.
                    getPrs = J38;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("3.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第3张幻灯片中，左侧内容动画应为“进入-棋盘”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片中，左侧栏中文字动画未设置为“进入-棋盘”动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");
                    }
                    // J39 serves 3.11, the start trigger of that text animation. This is a
                    // separate 0.2 from the effect checked in 3.10.
                    getPrs = J39;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("3.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第3张幻灯片中，左侧内容动画开始方式应为“与上一动画同时”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片中，左侧栏中文字动画开始方式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + e.Message + ")");
                    }
                    // J40 serves 3.12, the ordering point for slide 3. Ordering is graded on its
                    // own, so correct individual animations in the wrong sequence lose only this
                    // 0.2.
                    getPrs = J40;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第3张幻灯片中，动画顺序应是先文本后图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前动画出现的顺序未设置为先文本后图片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.12异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Score point 4.1 opens the slide 4 group, the largest one with 22 points
                        // adding up to 3.1 of the total weight.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 4 }));
                        scorePoint.setDescription("第4张幻灯片中，版式应为“两栏内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前在第4张幻灯片中，版式未修改为“两栏内容”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 4.2 compares key "4_sp" on slide 4's title placeholder,
                        // following the slide-number prefix used by 3.2, 5.2, 6.2 and 7.2.
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "title", new List<string>() { @"标题" }, 1, new List<string>() { "4_sp" }));
                        scorePoint.setDescription("第4张幻灯片中，标题应为“2018年汽车销量同比下降2.8%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片的标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    // J10 is bound for 4.3, the left-content text on slide 4.
                    getPrs = J10;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，左侧内容区应为SC.docx的相应文本");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，未在左侧内容区插入SC.docx文档文本");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Score point 4.4 passes slide 4 with the same four numeric arguments that
                        // 3.3 used and compares "image_hash".
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 4096000, 0, 12192000, 6858000,
                            new List<string> { "image_hash" }));
                        scorePoint.setDescription("第4张幻灯片中，右侧内容区应插入图片PPT3.jpg");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中右侧未插入图片“PPT3.jpg”或插入错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    // J43 serves 4.5, which checks the picture's aspect-ratio lock.
                    getPrs = J43;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，图片应“锁定纵横比”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片未锁定纵横比");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Score point 4.6 compares only the picture's height key, ext cy.
                        // DrawingML sizes are in EMU at 360000 per centimetre, so the 9 cm in the
                        // description equals 3240000.
                        ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 4064000, 0, 12192000, 6858000,
                            new List<string> { "pic_spPr_xfrm_ext_cy" }));
                        scorePoint.setDescription("第4张幻灯片中，图片高度应为“9厘米”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片的大小未设置高度为9厘米");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 4.7 compares off x, the picture's left offset. At 360000 EMU
                        // per centimetre, the 20 cm in the description is 7200000.
                        ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 4064000, 0, 12192000, 6858000,
                        new List<string> { "pic_spPr_xfrm_off_x" }));
                        scorePoint.setDescription("第4张幻灯片中，图片水平位置应为“20厘米”、“从左上角”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片水平位置设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 4.8 compares off y. The 9 cm vertical position in the
                        // description is 3240000 EMU, the same number as the height in 4.6,
                        // because both are 9 cm.
                        ScorePoint scorePoint = new ScorePoint("4.8", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 4064000, 0, 12192000, 6858000,
                        new List<string> { "pic_spPr_xfrm_off_y" }));
                        scorePoint.setDescription("第4张幻灯片中，图片垂直位置应为“9厘米”、“从左上角”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片垂直位置设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
                    }

                    try
                    {

                        // Score point 4.9 passes 0 as the first numeric argument, where 4.4 to 4.8
                        // pass non-zero values. It compares geometry, line color and shadow blur
                        // radius, and all three must match for the 0.2.
                        ScorePoint scorePoint = new ScorePoint("4.9", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 4, 0, 0, 12192000, 6858000,
                            new List<string> {"pic_spPr_prstGeom_prst","pic_spPr_ln_solidFill_srgbClr_val",
                                    @"pic_spPr_effectLst_outerShdw_blurRad"}));
                        scorePoint.setDescription("第4张幻灯片中，图片样式应为“金属圆角矩形”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片未插入图片或者图片样式未设置为“金属圆角矩形”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    // J44 serves 4.10, the picture's entrance effect on slide 4.
                    getPrs = J44;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("4.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，图片动画应为“进入-轮子”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前图片未设置“进入/轮子”动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    // J45 serves 4.11, the effect option of that same animation. It is weighted
                    // 0.2 and graded independently of 4.10.
                    getPrs = J45;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("4.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，图片动画效果为“3轮辐图案（3）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，图片动画效果设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.11异常!(" + e.Message + ")");
                    }
                    // J46 serves 4.12, the start trigger of the picture animation.
                    getPrs = J46;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("4.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，图片动画开始方式应为“上一动画之后”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，图片动画开始方式未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.12异常!(" + e.Message + ")");
                    }
                    // J47 serves 4.13, the one-second delay on the picture animation. Timing
                    // values in PresentationML are in milliseconds, so one second is 1000 there.
                    getPrs = J47;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，图片动画应延迟1秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，图片动画延迟未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }


                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.12异常!(" + e.Message + ")");
                    }
                    // J48 serves 4.14, the title's entrance effect on slide 4. This is the last
                    // J-numbered extractor for slide 4; the title timing points after it switch to
                    // SlideChecks methods.
                    getPrs = J48;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，标题动画应为“进入-飞入”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，标题的动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    // J49 serves 4.15, the direction of the title animation.
                    getPrs = J49;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.15", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，标题动画方向应为“自顶部”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，标题的动画方向设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.15异常!(" + e.Message + ")");
                    }
                    // Score point 4.16 is the first to bind a SlideChecks method instead of a
                    // method of this class. The delegate captures the slideChecks instance created
                    // at the top, so that object must exist before this line runs.
                    getPrs = slideChecks.CheckSlide4TitleStart;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.16", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，标题开始方式应为“与上一动画同时”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，标题的动画开始方式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.16异常!(" + e.Message + ")");
                    }
                    // 4.17 checks the title animation's duration. The description asks for one
                    // second, which is 1000 in PresentationML millisecond timing.
                    getPrs = slideChecks.CheckSlide4TitleDuration;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.17", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，标题动画应持续1秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，标题的动画持续时间未设置为1秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.10异常" + e.Message);
                    }
                    // 4.18 checks the title's delay. Half a second is 500 in the millisecond
                    // timing units PresentationML uses.
                    getPrs = slideChecks.CheckSlide4TitleDelay;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.18", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，标题动画应延迟0.5秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，标题的动画延迟时间未设置为0.5秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.10异常" + e.Message);
                    }
                    // 4.19 checks the entrance effect of slide 4's content text. It is weighted
                    // 0.2, like the other slide 4 text-animation points that follow.
                    getPrs = slideChecks.CheckSlide4TextEffect;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("4.19", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，内容文本的动画应为“进入-淡出”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，内容文本的动画未设置为“进入-淡出”动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.19异常!(" + e.Message + ")");
                    }
                    // 4.20 checks how the text animation is built, that is, whether it plays as
                    // one object. This is graded apart from the effect in 4.19.
                    getPrs = slideChecks.CheckSlide4TextBuild;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("4.20", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，内容文本动画序列应为“整批发送”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，内容文本动画序列设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.19异常!(" + e.Message + ")");
                    }
                    // 4.21 checks the start trigger of the content text animation.
                    getPrs = slideChecks.CheckSlide4TextStart;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("4.21", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，内容文本动画开始方式应为“单击时”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，内容文本动画开始方式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 4.22 checks the three-step order on slide 4: title, then text, then picture.
                    // A wrong sequence costs only this 0.2, even when every effect and timing
                    // point above passes.
                    getPrs = slideChecks.CheckSlide4AnimationOrder;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.22", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第4张幻灯片中，动画顺序应是先标题、后内容文本、最后是图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片中，动画出现的顺序设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.12异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Score point 5.1 opens slide 5. Its weights add up to 1.7 over 13 points,
                        // and everything after the title is graded through SlideChecks methods.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 5 }));
                        scorePoint.setDescription("第5张幻灯片中，版式应为“比较”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前在第5张幻灯片中，版式未修改为“比较”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 5.2 compares key "5_sp" on slide 5's title placeholder.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "title", new List<string>() { @"标题" }, 1, new List<string>() { "5_sp" }));
                        scorePoint.setDescription("第5张幻灯片中，标题应为“2018年汽车工业经济运行情况”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片的标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    // 5.3 checks the left subtitle text. No placeholder type or name is passed, so
                    // picking the left-hand one among the comparison layout's placeholders is up
                    // to CheckSlide5LeftSubtitle.
                    getPrs = slideChecks.CheckSlide5LeftSubtitle;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，左侧副标题应为“一 乘用车销量同比下降4.1%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，左侧副标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    // 5.4 checks the left content text, separately from its subtitle in 5.3.
                    getPrs = slideChecks.CheckSlide5LeftContent;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，左侧内容区应为SC.docx中的相应文本");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，未在左侧内容区插入SC.docx文档相应文本");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    // 5.5 checks the left content's entrance effect. It is the only left-side
                    // animation point on slide 5 weighted 0.2; direction, shape and start below
                    // carry 0.1 each.
                    getPrs = slideChecks.CheckSlide5LeftEffect;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，左侧内容的动画应为“进入-盒状”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，左侧内容文本动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 5.6 checks the direction option of the left-side animation.
                    getPrs = slideChecks.CheckSlide5LeftDirection;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("5.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，左侧内容动画方向应为“切出”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，左侧内容文本动画方向设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 5.7 checks the shape option of the same animation. Direction and shape are
                    // separate points, so each can pass or fail on its own.
                    getPrs = slideChecks.CheckSlide5LeftShape;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("5.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，左侧内容动画形状应为“加号”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，左侧内容文本动画形状设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 5.8 checks the start trigger of the left-side animation. It completes the
                    // four left animation points, which add up to 0.5.
                    getPrs = slideChecks.CheckSlide5LeftStart;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，左侧内容动画开始方式应为“上一动画之后”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，左侧内容文本动画开始方式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 5.9 begins the right-side points on slide 5, mirroring 5.3 with a different
                    // SlideChecks method for the right subtitle.
                    getPrs = slideChecks.CheckSlide5RightSubtitle;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，右侧副标题应为“二 商用车销量同比增长5.1%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，右侧副标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    // 5.10 checks the right content text, the counterpart of 5.4.
                    getPrs = slideChecks.CheckSlide5RightContent;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，右侧内容区中应插入SC.docx文档中的相应文本");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，未在右侧内容区插入SC.docx文档相应文本");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    // 5.11 checks the right content's entrance effect. Unlike the left side, the
                    // right-side effect, direction and start are each worth 0.2.
                    getPrs = slideChecks.CheckSlide5RightEffect;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("5.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，右侧内容的动画应为“进入-浮入”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，右侧内容文本动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 5.12 checks the direction of the right-side animation. The right side has no
                    // shape point to match 5.7 on the left.
                    getPrs = slideChecks.CheckSlide5RightDirection;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，右侧内容动画方向应为“下浮”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，右侧内容文本动画方向设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 5.13 checks the start trigger of the right-side animation. It closes slide
                    // 5, whose right-side animation points add up to 0.6.
                    getPrs = slideChecks.CheckSlide5RightStart;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第5张幻灯片中，右侧内容动画开始方式应为“单击时”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片中，右侧内容文本动画开始方式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Score point 6.1 opens slide 6. All ten of its points are weighted 0.2,
                        // for 2.0 in total.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 6 }));
                        scorePoint.setDescription("第6张幻灯片中，版式应为“标题和内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前在第6张幻灯片中，版式未修改为“标题和内容”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 6.2 compares key "6_sp" on slide 6's title placeholder.
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "", "title", new List<string>() { @"标题" }, 1, new List<string>() { "6_sp" }));
                        scorePoint.setDescription("第6张幻灯片中，标题应为“2018年新能源汽车销售情况”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片的标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    // 6.3 checks slide 6's content text through CheckSlide6Content.
                    getPrs = slideChecks.CheckSlide6Content;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第6张幻灯片中，内容区应为SC.docx的相应文本");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片中，内容区文本设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    // 6.4 checks the entrance effect of the content text.
                    getPrs = slideChecks.CheckSlide6TextEffect;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第6张幻灯片中，内容文本的动画应为“进入-擦除”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片中，内容文本动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 6.5 checks the direction of the content text animation.
                    getPrs = slideChecks.CheckSlide6TextDirection;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第6张幻灯片中，内容文本动画方向应为“自左侧”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片中，内容文本动画方向设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 6.6 checks the title's emphasis effect, a different effect class from the
                    // entrance effects used elsewhere for titles.
                    getPrs = slideChecks.CheckSlide6TitleEffect;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第6张幻灯片中，标题动画应为“强调-下划线”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片中，标题动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 6.7 checks the start trigger of the title animation.
                    getPrs = slideChecks.CheckSlide6TitleStart;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第6张幻灯片中，标题动画开始方式应为“上一动画之后”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片中，标题动画开始方式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 6.8 checks the title's duration. One second is 1000 in PresentationML
                    // millisecond timing.
                    getPrs = slideChecks.CheckSlide6TitleDuration;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第6张幻灯片中，标题动画应持续1秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片中，标题动画持续时间设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 6.9 checks the title's delay, 500 in millisecond units for the half second
                    // in the description.
                    getPrs = slideChecks.CheckSlide6TitleDelay;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第6张幻灯片中，标题动画应延迟0.5秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片中，标题动画延迟时间设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // 6.10 checks that the title animation comes before the text animation on
                    // slide 6.
                    getPrs = slideChecks.CheckSlide6AnimationOrder;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第6张幻灯片中，动画顺序应是先标题后文本");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片中，动画出现的顺序设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.10异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Score point 7.1 targets slide 2 even though its section number follows
                        // slide 6. The entries in data appear in this code order, not in slide
                        // order, so the slide 2 rows come after slide 6 in the report.
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2 }));
                        scorePoint.setDescription("第2张幻灯片中，版式应为“标题和内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前在第2张幻灯片中，版式未修改为“标题和内容”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // Score point 7.2 compares key "2_sp" on slide 2's title placeholder.
                        ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "title", new List<string>() { @"标题" }, 1, new List<string>() { "2_sp" }));
                        scorePoint.setDescription("第2张幻灯片中，标题应为“目录”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片的标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    // 7.3 checks that slide 2's content lists the titles of slides 3 to 6. Since
                    // those titles are graded again by 3.2, 4.2, 5.2 and 6.2, one mistyped title
                    // can cost points in both places.
                    getPrs = slideChecks.CheckSlide2ContentTitles;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，内容区应为第3张到第6张幻灯片的标题");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，内容区文本设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    // 7.4 is the first of four link checks on slide 2, each bound to its own
                    // extractor. This one covers the entry that should jump to slide 3.
                    getPrs = slideChecks.CheckSlide2OverviewLink;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，“2018年汽车工业总体情况”应超链接到第3张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，“2018年汽车工业总体情况”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    // 7.5 covers the link to slide 4. It is graded on its own, so one broken link
                    // loses only its 0.2.
                    getPrs = slideChecks.CheckSlide2SalesDropLink;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，“2018年汽车销量同比下降2.8%”应超链接到第4张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，“2018年汽车销量同比下降2.8%”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    // mFunc_2 is bound for 7.6, the link meant to reach slide 5. From here to 7.19
                    // the extractors are members of this class again rather than SlideChecks
                    // methods.
                    getPrs = mFunc_2;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，“2018年汽车工业经济运行情况”应超链接到第5张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，“2018年汽车工业经济运行情况”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    // mFunc_2_1 is bound for 7.7, the link to slide 6. It completes the four link
                    // points, which add up to 0.8.
                    getPrs = mFunc_2_1;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，“2018年新能源汽车销售情况”应超链接到第6张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，“2018年新能源汽车销售情况”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Score point 7.8 passes slide 2 with 0 as both of the first two numeric
                        // arguments and compares "image_hash". The same four numbers are repeated
                        // in 7.9 to 7.12.
                        ScorePoint scorePoint = new ScorePoint("7.8", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000,
                            new List<string> { "image_hash" }));
                        scorePoint.setDescription("第2张幻灯片中，应插入图片PPT1.jpg");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中未插入图片“PPT1.jpg”或插入错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // 7.9 compares ext cy only. At 360000 EMU per centimetre, the 4.5 cm
                        // height in the description is 1620000.
                        ScorePoint scorePoint = new ScorePoint("7.9", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000,
                            new List<string> { "pic_spPr_xfrm_ext_cy" }));
                        scorePoint.setDescription("第2张幻灯片中，图片高度应为4.5厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片未设置高度为4.5厘米");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }



                    try
                    {

                        // 7.10 compares ext cx only. The 30 cm width in the description is
                        // 10800000 EMU.
                        ScorePoint scorePoint = new ScorePoint("7.10", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000,
                        new List<string> { "pic_spPr_xfrm_ext_cx" }));
                        scorePoint.setDescription("第2张幻灯片中，图片宽度应为30厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片未设置宽度为30厘米");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // 7.11 compares off x. The 2.5 cm horizontal position is 900000 EMU.
                        ScorePoint scorePoint = new ScorePoint("7.11", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000,
                        new List<string> { "pic_spPr_xfrm_off_x" }));
                        scorePoint.setDescription("第2张幻灯片中，图片水平位置应为“2.5厘米”、“从左上角”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片水平位置设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // 7.12 compares off y. The 1 cm vertical position is 360000 EMU, one unit
                        // of the per-centimetre factor.
                        ScorePoint scorePoint = new ScorePoint("7.12", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000,
                        new List<string> { "pic_spPr_xfrm_off_y" }));
                        scorePoint.setDescription("第2张幻灯片中，图片垂直位置应为“1厘米”、“从左上角”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片垂直位置设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
                    }


                    // mFunc_3 is bound for 7.13, which checks that the picture sits behind the
                    // other shapes on slide 2.
                    getPrs = mFunc_3;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，图片应“置于底层”");
                        // 7.13 is the only point with a non-empty solution, set to a short
                        // reference back to an earlier point. Every other point passes an empty
                        // solution.
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，图片未置于底层");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                    }
                    // mFunc_7 is bound for 7.14, the entrance effect of slide 2's content text.
                    getPrs = mFunc_7;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("7.14", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，内容文本动画应为“进入-浮入”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，内容文本的动画未设置为“进入-浮入”动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.19异常!(" + e.Message + ")");
                    }
                    // mFunc_8 is bound for 7.15, the direction of that text animation.
                    getPrs = mFunc_8;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("7.15", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，内容文本动画方向应为“下浮”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，内容文本的动画方向设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.19异常!(" + e.Message + ")");
                    }
                    // mFunc_9 is bound for 7.16, the build option of the text animation, the slide
                    // 2 counterpart of 4.20.
                    getPrs = mFunc_9;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("7.16", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，内容文本动画序列应为“整批发送”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，内容文本动画序列设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.19异常!(" + e.Message + ")");
                    }
                    // mFunc_10 is bound for 7.17, the start trigger of the text animation.
                    getPrs = mFunc_10;
                    try
                    {

                        ScorePoint scorePoint = new ScorePoint("7.17", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，内容文本动画开始方式应为“上一动画之后”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，内容文本动画开始方式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.21异常!(" + e.Message + ")");
                    }
                    // mFunc_11 is bound for 7.18, the picture's entrance effect. At 0.1 it weighs
                    // half as much as the text animation points around it.
                    getPrs = mFunc_11;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.18", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，图片动画应为“进入-飞旋”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前图片未设置“进入-飞旋”动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + e.Message + ")");
                    }
                    // mFunc_13 is bound for 7.19, the order on slide 2: picture first, then text.
                    // It is the last point that reads getPrs.
                    getPrs = mFunc_13;
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.19", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPrs));
                        scorePoint.setDescription("第2张幻灯片中，图片动画顺序应是先图片后内容文本");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，动画出现的顺序设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.10异常!(" + e.Message + ")");
                    }

                    try
                    {

                        // Score point 8.1 starts the transition group. CheckTransitionProperties
                        // receives a one-slide list and a key list whose first key repeats the
                        // slide number, so moving a point to another slide means changing both
                        // lists together. The order runs through slides 1, 3 and 5 first, then 2,
                        // 4 and 6.
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1" }));
                        scorePoint.setDescription("第1张幻灯片切换方式应为“蜂巢”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片切换方式未设置为“蜂巢”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // 8.2 applies the same transition comparison to slide 3, with key "3".
                        ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3" }));
                        scorePoint.setDescription("第3张幻灯片切换方式应为“蜂巢”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片切换方式未设置为“蜂巢”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }

                    try
                    {

                        // 8.3 covers slide 5 with key "5". It ends the run of three points that
                        // share one expected transition.
                        ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 5 }, new List<string>() { "5" }));
                        scorePoint.setDescription("第5张幻灯片切换方式应为“蜂巢”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片切换方式未设置为“蜂巢”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }

                    try
                    {

                        // 8.4 compares the transition type on slide 2 through key "2" alone.
                        ScorePoint scorePoint = new ScorePoint("8.4", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2" }));
                        scorePoint.setDescription("第2张幻灯片切换方式为“百叶窗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片切换方式未设置为“百叶窗”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // 8.5 passes both "2" and "2_dir". Under the all-must-match mode, a wrong
                        // transition type on slide 2 fails this point as well as 8.4, even when
                        // the direction matches.
                        ScorePoint scorePoint = new ScorePoint("8.5", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2", "2_dir" }));
                        scorePoint.setDescription("第2张幻灯片切换方式的效果选项应为“水平”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片切换方式的效果未设置为“水平”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // 8.6 compares the transition type on slide 4 with key "4".
                        ScorePoint scorePoint = new ScorePoint("8.6", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4" }));
                        scorePoint.setDescription("第4张幻灯片切换方式为“百叶窗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片切换方式未设置为“百叶窗”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // 8.7 adds "4_dir" to "4", so it depends on the type as well as the
                        // direction option, in the same way as 8.5.
                        ScorePoint scorePoint = new ScorePoint("8.7", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4", "4_dir" }));
                        scorePoint.setDescription("第4张幻灯片切换方式的效果选项应为“水平”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片切换方式的效果未设置为“水平”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // 8.8 compares the transition type on slide 6 with key "6".
                        ScorePoint scorePoint = new ScorePoint("8.8", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 6 }, new List<string>() { "6" }));
                        scorePoint.setDescription("第6张幻灯片切换方式为“百叶窗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片切换方式未设置为“百叶窗”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {

                        // 8.9 adds "6_dir" to "6". It is the last of the 99 points, and the
                        // weights of the transition group add up to 0.9.
                        ScorePoint scorePoint = new ScorePoint("8.9", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 6 }, new List<string>() { "6", "6_dir" }));
                        scorePoint.setDescription("第6张幻灯片切换方式的效果选项应为“水平”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片切换方式的效果未设置为“水平”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string winfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(winfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }


                    // The answer document is closed only on the path where it opened. It is closed
                    // before the user document, and after every comparison has finished reading
                    // both.
                    answer_doc.Close();
                }
                // The user document is closed whenever it was opened, including when the answer
                // file failed and no point ran. An exception raised outside the per-point try
                // blocks would skip both Close calls.
                user_doc.Close();

            }
            // HasValues is false when data has no entries, either because the documents did not
            // open or because every point threw before data.Add. The "data" key is then omitted
            // rather than written as an empty array.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // OpenDocErrors appears only when at least one open error was collected. A clean open
            // leaves the key out entirely.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo appears only when some point failed or threw. A fully correct submission
            // has no such key.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score is always written, even when nothing was graded. In that case it is whatever
            // totalScore held on entry, since no point added to it.
            results.Add("Score", totalScore);
            // Count is the number of entries in data, not the 99 points attempted. Every point
            // that threw before data.Add lowers it by one, so a Count below 99 signals that some
            // checks failed to run.
            results.Add("Count", data.Count);//评分点个数
            // Style is a fixed "Table" marker written on every call, whatever the outcome.
            results.Add("Style", "Table");
            // The same results object that received the keys is returned. Since the keys are added
            // here with Add, any key already present from an earlier call could collide.
            return results;
        }
    }
}
