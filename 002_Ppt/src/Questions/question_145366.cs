/*
 * Grades one PowerPoint exercise by opening the user's presentation and the answer presentation,
 * then running 54 scoring blocks against the pair inside Check. Each block passes both documents
 * to a CheckPrs routine, sometimes with an inline extractor built from GetPrs and Common helpers.
 * It wraps the outcome in a ScorePoint that carries a weight and a message template, appends the
 * point's result to data, adds its user score to totalScore and forwards its wrong-info lines.
 * Each block has its own try/catch, so a failing block becomes a wrongInfo message and the later
 * blocks still run. After the last block both documents are closed, and the shared fields are
 * assembled into the JObject that Check returns. The three static helpers at the end find a text
 * run and read its East Asian typeface and solid RGB colour for the quoted-text blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
	/// <summary>
	/// Instance state (totalScore, the two documents and the four JSON containers) is created once
	/// per object and is only ever added to, so every figure Check reports belongs to the Check
	/// calls made on this instance. A second Check on the same object would find the "data" key
	/// already present in results, and JObject.Add throws for an existing key.
	/// </summary>
	class question_145366
    {
        /// <summary>
        /// Running sum of ScorePoint.getUserScore over the blocks that finish without throwing. The
        /// setTotalScore weights across all 54 blocks add up to 20. For example, if only 2.1 earned
        /// its weight of 1 and 3.1 earned 0.3, Score would come out as 1.3.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Both file names hold the same literal, and each is handed to Common.OpenDoc as the
        /// second argument next to the matching path argument of Check.
        /// </summary>
        private const String user_file = "PPT.pptx";
        private const String answer_file = "PPT.pptx";
        /// <summary>
        /// Filled through the ref parameter of Common.OpenDoc. It stays null when the open produced
        /// no document, and that null is what stops every later step from running.
        /// </summary>
        private PresentationDocument user_doc = null;
        /// <summary>
        /// Opened only after user_doc is non-null, so a user file that fails to open never causes
        /// the answer file to be opened.
        /// </summary>
        private PresentationDocument answer_doc = null;

        /// <summary>
        /// Always returns the fixed string "available", whatever the state of the object or of the
        /// files.
        /// </summary>
        public String Availability()
        {
            return "available";
        }
        /// <summary>
        /// Returns a JObject with optional "data", "OpenDocErrors" and "WrongInfo" entries plus the
        /// fixed "Score", "Count" and "Style" entries. source_file_path is accepted, but nothing in
        /// the body reads it. If either document fails to open, no block runs, and the result holds
        /// Score 0 and Count 0 along with whatever open errors were yielded.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // OpenDoc is enumerated as a sequence of error strings while it sets user_doc through
            // ref. Every yielded string is copied into openDocErrors, so an open problem shows up
            // in the output instead of throwing out of Check.
            foreach (String err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(err);
            }
            // Grading needs both documents. The answer file is opened only inside this branch, and
            // user_doc.Close at the end of the branch runs only when the open succeeded.
            if (user_doc != null)
            {
                foreach (String err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }
                // Every block below reads both documents, so they run only when both opened.
                // answer_doc is closed at the end of this branch, after the last block.
                if (answer_doc != null)
                {
                    #region 评分点2.1
                    try
                    {
                        // Block 2.1 compares text content across slides 3 to 8 through one inline
                        // extractor. The extractor merges three GetShapeProperties calls into one
                        // JObject under distinct keys, so all slides are judged together as a
                        // single 1-point item.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Reads the title shape of slides 3 to 7, which is located by the
                            // placeholder type "title" and either of the two title names. Each
                            // slide's values are requested under keys "3_sp" through "7_sp", and
                            // these entries become the base of the merged result.
                            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int>() { 3, 4, 5, 6, 7 }, "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "3_sp", "4_sp", "5_sp", "6_sp", "7_sp" });
                            // Reads the body shape of slides 3 to 5 through the same helper, this
                            // time matching type "body" and either of the two content names. Only
                            // these three slides contribute body text to the comparison.
                            foreach (var pro in GetPrs.GetShapeProperties(ref doc, new List<int>() { 3, 4, 5 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "3_sp", "4_sp", "5_sp" }))
                            {
                                // The "_body" suffix keeps a body key apart from the title key of
                                // the same slide, so "3_sp" becomes "3_sp_body". Every space is
                                // removed from the value, so "a b" and "ab" compare as equal.
                                // JObject.Add throws if a key already exists, and the suffix
                                // prevents that here.
                                result.Add(pro.Key + "_body", pro.Value.ToString().Replace(" ", ""));
                            }
                            //第8张幻灯片
                            foreach (var pro in GetPrs.GetShapeProperties(ref doc, new List<int>() { 8 }, "谢谢", "", null, 1, new List<string>() { "8_sp" }))
                            {
                                // Slide 8 is searched by its text "谢谢" instead of by placeholder
                                // type. Its values are copied unchanged, with no suffix and no
                                // space removal, under the requested "8_sp" key, which the title
                                // call never asked for.
                                result.Add(pro.Key,pro.Value);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));

                        // Every block repeats the same setter order: description, an empty
                        // solution, weight, wrong-info template and marking mode. It then reads
                        // getResult, then getUserScore, then getWrongInfo. The weight given to
                        // setTotalScore is the only figure that differs in size from block to
                        // block.
                        scorePoint.setDescription("应将Word文档“PPT素材及设计要求.docx”中内容导入到PPT.pptx中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        // The template contains a {key} placeholder. The lines built from it carry
                        // the internal keys ("3_sp", "5_sp_body" and so on), which the loop below
                        // strips to bare slide numbers.
                        scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片的文本内容未设置正确");
                        // All 54 blocks use the same marking mode. Under that mode's name, a point
                        // counts only when every compared property is right, and the first wrong
                        // property is the one reported.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getResult is appended to data before getUserScore is added to the total,
                        // so an exception thrown by getUserScore would leave an entry in data
                        // without its score in the total.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        JArray wrongInfoOfScorePoint = new JArray();
                        // Each wrong-info line is cleaned before it is passed on. For example,
                        // "5_sp_body" loses "_sp" to become "5_body" and then loses "_body" to
                        // become "5", so the user sees a slide number instead of a key.
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            // The two Replace calls run in this order on every line. Any other
                            // text in the line that happens to contain "_sp" or "_body" is
                            // stripped as well.
                            String result = wrong.Replace("_sp", "").Replace("_body", "");
                            wrongInfoOfScorePoint.Add(result);
                            wrongInfo.Add(result);
                        }
                        // The cleaned array is stored back on the ScorePoint only after getResult
                        // has been appended to data. Each cleaned line also goes into the shared
                        // wrongInfo directly above, whatever the ScorePoint does with the stored
                        // array.
                        scorePoint.setWrongInfo(wrongInfoOfScorePoint);
                    }
                    catch (Exception e)
                    {
                        // A failing block adds one message made of the point id and the exception
                        // text, and contributes nothing to data or totalScore. The other blocks
                        // continue, because the exception stops here.
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.1
                    try
                    {
                        // Block 3.1 asks CheckTheme to compare the two documents against the
                        // literal master name "中国梦母版1" under Equal mode.
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "中国梦母版1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT.pptx中，应将默认的“Office主题”幻灯片母版重命名为“中国梦母版1”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前母版名称未重命名为“中国梦母版1”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.2
                    try
                    {
                        // Block 3.2 selects the slide master named "中国梦母版1" and compares only its
                        // "image_hash" background property between the two files, so any
                        // background image whose hash differs from the answer's fails.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckBackgroundPropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "中国梦母版1" }, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT.pptx中，应将图片“母版背景图片1.jpg”作为其背景");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前母版“中国梦母版1”的背景图片未设置为“母版背景图片1.jpg”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1
                    try
                    {
                        // Block 4.1 checks the theme name of a slide master against "中国梦母版2". It
                        // uses a different CheckPrs method from 3.1, which checked the first
                        // master's name through CheckTheme.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckThemeNameOfSlideMaster(ref user_doc, ref answer_doc, "中国梦母版2", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT.pptx中，应插入一个名为“中国梦母版2”的新幻灯片母版");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前未插入一个新的幻灯片母版，并重命名为“中国梦母版2”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2
                    try
                    {
                        // Block 4.2 is the same background image-hash comparison as 3.2, pointed
                        // at the master "中国梦母版2" instead of "中国梦母版1".
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckBackgroundPropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "中国梦母版2" }, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT.pptx中，“中国梦母版2”的背景图片应为“母版背景图片2.jpg”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前母版“中国梦母版2”的背景未设置为“母版背景图片2.jpg”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach(String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3
                    try
                    {
                        // Block 4.3 reads the same second master as 4.2, but only the key
                        // "bg_bgPr_blipFill_tile". The image itself and its tiling setting are
                        // therefore scored separately, at 0.3 each.
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckBackgroundPropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "中国梦母版2" }, new List<string>() { "bg_bgPr_blipFill_tile" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT.pptx中，“母版背景图片2.jpg”应平铺为纹理");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前母版“中国梦母版2”的背景图片未设置平铺为纹理");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.4
                    try
                    {
                        // Block 4.4 compares one title-style key of master "中国梦母版2", the level-1
                        // default run solid-fill sRGB value. A colour given in any other form does
                        // not produce that key.
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckTitleStyle (ref user_doc, ref answer_doc, new List<string>() { "中国梦母版2" }, new List<string>() { "titleStyle_lvl1pPr_defRPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT.pptx中，“中国梦母版2”的所有标题文字设为标准黄色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前母版“中国梦母版2”的标题文字颜色未设置为“标准黄色”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.1
                    try
                    {
                        // Block 5.1 compares the layout of slide 1 only, with the boolean argument
                        // set to true. Blocks 6.1 to 6.7 repeat the same call for slides 2 to 8,
                        // one slide each.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, true, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，应用“中国梦母版1”的“空白”版式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前版式未设置为“中国梦母版1”的“空白”版式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.2
                    try
                    {
                        // Block 5.2 looks for the audio named "鼓掌欢迎" on slide 1 and compares only
                        // its "media_embed" property.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "鼓掌欢迎", new List<string>() { "media_embed" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，应插入音频“鼓掌欢迎.wav”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未插入音频“鼓掌欢迎.WAV”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.3
                    try
                    {
                        // Block 5.3 uses the same audio lookup as 5.2 but compares the
                        // "0_cmd_cBhvr_cTn_dur" key, a duration attribute read from the first
                        // command entry.
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "鼓掌欢迎", new List<string>() { "0_cmd_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，剪裁音频只保留前0.5秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前音频未保留前0.5秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.4
                    try
                    {
                        // Block 5.4 calls a different CheckAudioProperties overload that takes a
                        // slide list and four booleans, here true, false, true, false. Block 5.5
                        // calls the same overload with false, true, false, false, which keeps its
                        // comparison apart from this one.
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, true, false, true, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，音频应自动循环播放、直到停止");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前音频未设置“自动循环播放、直到停止”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.5
                    try
                    {
                        // Block 5.5 has the same slide list and mode as 5.4. Only the boolean
                        // pattern differs, and its weight is 0.3 against 0.5 for 5.4.
                        ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, true, false, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，放映时隐藏音频图标");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前音频未设置放映时隐藏音频图标");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.1
                    try
                    {
                        // Blocks 6.1 to 6.7 are identical apart from the one-element slide list,
                        // which runs from 2 to 8. Each slide therefore scores its own 0.3 point
                        // and reports its own wrong-info line.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckSlideLayout (ref user_doc, ref answer_doc, new List<int>() { 2 },  true,  CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应用“中国梦母版2”下的“竖排标题与文本”版式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片的版式未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.2
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }, true, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第3张幻灯片中，应用“中国梦母版2”下的“两栏内容”版式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片的版式未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.3
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 4 }, true, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第4张幻灯片中，应用“中国梦母版2”下的“标题和内容”版式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第4张幻灯片的版式未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.4
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 5 }, true, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5张幻灯片中，应用“中国梦母版2”下的“标题和内容”版式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第5张幻灯片的版式未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.5
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.5", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 6 }, true, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，应用“中国梦母版2”下的“标题和内容”版式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第6张幻灯片的版式未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.6
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.6", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 7 }, true, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，应用“中国梦母版2”下的“标题和内容”版式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第7张幻灯片的版式未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.7
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.7", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 8 }, true, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，应用“中国梦母版2”下的“空白”版式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第8张幻灯片的版式未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.1.1
                    try
                    {
                        // Block 7.1.1 finds the title of slide 2 by the text "目录" and the title
                        // placeholder name, and compares the values returned under the key "2_sp".
                        // The {userValue} template puts the user's actual title into the message.
                        ScorePoint scorePoint = new ScorePoint("7.1.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "目录", "title", new List<string>() { "标题" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，标题文字应为“目录”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.1.2
                    try
                    {
                        // Block 7.1.2 builds its key set from the text on slide 2. If the list
                        // items are still in a text shape it uses those, and otherwise it falls
                        // back to the SmartArt data on the same slide.
                        ScorePoint scorePoint = new ScorePoint("7.1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // The result maps each text value to true. The comparison therefore
                            // depends on which strings exist, and their position in the list does
                            // not matter.
                            JObject result = new JObject();
                            // Asks for paragraphs p0 to p4 of the shape that contains "一、时代解读" on
                            // slide 2, which is up to five items.
                            foreach (var pro in GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "一、时代解读", "", null, 1, new List<string>() { "2_sp_txBody_p0", "2_sp_txBody_p1", "2_sp_txBody_p2", "2_sp_txBody_p3", "2_sp_txBody_p4" }))
                            {
                                // Each value becomes a property name, and setting through the
                                // indexer overwrites instead of throwing, so two paragraphs with
                                // identical text count once. For example, paragraphs "一、时代解读" and
                                // "二、时代特征" give {"一、时代解读": true, "二、时代特征": true}.
                                result[pro.Value.ToString()] = true;
                            }
                            // An empty result means the text shape gave nothing, for example when
                            // the items now sit only inside SmartArt, so the SmartArt data is read
                            // instead. When the text shape produced any values, the SmartArt data
                            // is never read.
                            if (!result.HasValues)
                            {
                                // The four numbers after the slide number are the same set passed
                                // to the SmartArt readers in 7.2.1 and 8.5.1. The last argument is
                                // 1, as in every call of this kind in the method.
                                foreach (var smartartPro in GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1))
                                {
                                    // Empty SmartArt values are skipped, so a node without text
                                    // cannot add an empty-string key.
                                    if (smartartPro.Value.ToString().Length > 0)
                                    {
                                        result[smartartPro.Value.ToString()] = true;
                                    }
                                }
                            }
                            // An empty object is returned when neither source yields text. The
                            // comparison then runs against whatever the answer document produces.
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，目录项内容应依次为幻灯片3～幻灯片7的标题文字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前目录内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.2.1
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Block 7.2.1 starts from the SmartArt layout-part properties of slide
                            // 2 and then adds the data entries. Layout and content are judged
                            // together as one 0.5-point item.
                            JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                            foreach (var pro in GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1))
                            {
                                // JObject.Add throws if a data key repeats a layout key. The
                                // surrounding catch would then turn the whole point into an
                                // exception message.
                                result.Add(pro.Key, pro.Value);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应采用SmartArt图形中的“垂直曲形列表”显示目录项内容");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前内容未转换为布局为“垂直曲形列表”的SmartArt图形");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.2.2
                    try
                    {
                        // Block 7.2.2 is one of only two blocks that do not use Equal mode. It
                        // uses NotEqual against the literal "accent111200", so the user's SmartArt
                        // colour must differ from that value. Each of its four position numbers
                        // differs by 360000 from the ones used in 7.2.1.
                        ScorePoint scorePoint = new ScorePoint("7.2.2", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint.setDescription("第2张幻灯片中，应适当更改SmartArt图形的颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前未修改SmartArt的颜色");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.2.3
                    try
                    {
                        // Block 7.2.3 uses Contain mode with "3D". Any SmartArt style value
                        // containing that substring is accepted, so no single named style is
                        // required.
                        ScorePoint scorePoint = new ScorePoint("7.2.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "3D", CheckPrs.CheckMode.Contain));
                        scorePoint.setDescription("第2张幻灯片中，应为SmartArt图形应用三维样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前SmartArt未设置一种三维样式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.3.1
                    try
                    {
                        // Blocks 7.3.1 to 7.3.5 differ only in the key "0_0_hlink" through
                        // "0_4_hlink". The second number walks through the five items, and each
                        // one gets its own message naming that item's text. Their position
                        // arguments match 7.2.2's width and height but start at 0, 0.
                        ScorePoint scorePoint = new ScorePoint("7.3.1", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string>() { "0_0_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应为包含“一、时代解读”的形状建立超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt中包含文本“一、时代解读”的形状的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.3.2
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.3.2", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string>() { "0_1_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应为包含“二、时代特征”的形状建立超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt中包含文本“二、时代特征”的形状的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.3.3
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.3.3", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string>() { "0_2_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应为包含“三、动力来源”的形状建立超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt中包含文本“三、动力来源”的形状的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.3.4
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.3.4", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string>() { "0_3_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应为包含“四、深刻内涵”的形状建立超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt中包含文本“四、深刻内涵”的形状的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.3.5
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.3.5", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string>() { "0_4_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应为包含“五、富强三部曲”的形状建立超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt中包含文本“五、富强三部曲”的形状的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.4.1
                    try
                    {
                        // Block 7.4.1 reads the slide 2 SmartArt animation with the index list { 1
                        // }. It compares the preset ID and preset class of entry 1 together, so
                        // the effect type and its class must both match the answer.
                        ScorePoint scorePoint = new ScorePoint("7.4.1", CheckPrs.CheckSmartArtAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", null, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应为SmartArt图形添加飞入的动画效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt未设置飞入动画效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.4.2
                    try
                    {
                        // Block 7.4.2 makes the same animation call as 7.4.1 but compares only the
                        // build setting key under bldGraphic/bldSub/bldDgm.
                        ScorePoint scorePoint = new ScorePoint("7.4.2", CheckPrs.CheckSmartArtAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", null, 1, 1, new List<int>() { 1 }, new List<string>() { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应设置SmartArt图形的效果选项为“逐个”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的动画效果未设置“逐个”播放");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.4.3
                    try
                    {
                        // Block 7.4.3 compares four animation value strings, tav0 and tav1 of
                        // anim0 and anim1. All four must match, and the first one that differs is
                        // the one reported.
                        ScorePoint scorePoint = new ScorePoint("7.4.3", CheckPrs.CheckSmartArtAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", null, 1, 1, new List<int>() { 1 }, new List<string>() { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，应设置SmartArt图形的效果选项为“自右侧”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的动画效果未设置“自右侧”进入");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.1
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // The shape is found by text on slide 3. If it is not found, the
                            // result stays empty, and the comparison then runs on an empty object.
                            var shape = Common.GetShapeInSlide(ref doc, 3, "复兴之路", "", null, 1);
                            if (shape != null)
                            {
                                // The runs of the shape are collected once and searched separately
                                // for each phrase below.
                                IEnumerable<Run> runs = shape.Descendants<Run>();
                                // Each phrase is checked on its own. A key is added only for a
                                // phrase whose run has a changed East Asian font, so the two
                                // documents compare equal only when the same subset of phrases
                                // passes.
                                foreach (String text in new List<string>() { "复兴之路", "实现中华民族伟大复兴，就是中华民族近代以来最伟大的梦想" })
                                {
                                    // FindRun returns the first run containing the whole phrase,
                                    // and IsFontChanged returns false for a null run. A phrase
                                    // split across several runs therefore never passes.
                                    if (IsFontChanged(FindRun(runs, text)))
                                    {
                                        result.Add(text, true);
                                    }
                                }
                            }
                            // Returns either an empty object or one to two keys whose value is
                            // true.
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第3张幻灯片中，所有双引号中的文字应更改字体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本字体未修改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.2
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var shape = Common.GetShapeInSlide(ref doc, 3, "复兴之路", "", null, 1);
                            if (shape != null)
                            {
                                IEnumerable<Run> runs = shape.Descendants<Run>();
                                foreach (String text in new List<string>() { "复兴之路", "实现中华民族伟大复兴，就是中华民族近代以来最伟大的梦想" })
                                {
                                    // GetRunColor returns null unless the run has a solid sRGB
                                    // fill. Only runs coloured that way add a key, and the hex
                                    // string is what gets compared, for example "FF0000" in one
                                    // document against the same value in the other.
                                    String color = GetRunColor(FindRun(runs, text));
                                    if (color != null)
                                    {
                                        result.Add(text, color);
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第3张幻灯片中，所有双引号中的文字应为红色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本颜色未设置为“红色”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.3
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var shape = Common.GetShapeInSlide(ref doc, 3, "复兴之路", "", null, 1);
                            if (shape != null)
                            {
                                IEnumerable<Run> runs = shape.Descendants<Run>();
                                foreach (String text in new List<string>() { "复兴之路", "实现中华民族伟大复兴，就是中华民族近代以来最伟大的梦想" })
                                {
                                    Run run = FindRun(runs, text);
                                    // A key is added only when the matched run has an explicit
                                    // Bold attribute, and its text form is stored. A run with no
                                    // Bold attribute at all adds no key, so it differs from a run
                                    // whose Bold attribute is set. The ?. guards a null run only,
                                    // not a run without RunProperties.
                                    if (run?.RunProperties.Bold != null)
                                    {
                                        result.Add(text, run.RunProperties.Bold.ToString());
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第3张幻灯片中，所有双引号中的文字应加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本未设置加粗");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.4
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Blocks 8.1.4 to 8.1.6 repeat the slide 3 pattern on slide 4. The
                            // shape is found by "实力特征", and four phrases are tested, each adding
                            // its own key when it passes.
                            var shape = Common.GetShapeInSlide(ref doc, 4, "实力特征", "", null, 1);
                            if (shape != null)
                            {
                                IEnumerable<Run> runs = shape.Descendants<Run>();
                                foreach (String text in new List<string>() { "实力特征", "幸福特征", "文明特征", "价值特征" })
                                {
                                    if (IsFontChanged(FindRun(runs, text)))
                                    {
                                        result.Add(text, true);
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第4张幻灯片中，所有双引号中的文字应更改字体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本字体未修改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.5
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var shape = Common.GetShapeInSlide(ref doc, 4, "实力特征", "", null, 1);
                            if (shape != null)
                            {
                                IEnumerable<Run> runs = shape.Descendants<Run>();
                                foreach (String text in new List<string>() { "实力特征", "幸福特征", "文明特征", "价值特征" })
                                {
                                    String color = GetRunColor(FindRun(runs, text));
                                    if (color != null)
                                    {
                                        result.Add(text, color);
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第4张幻灯片中，所有双引号中的文字应为红色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本颜色未设置为“红色”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.6
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var shape = Common.GetShapeInSlide(ref doc, 4, "实力特征", "", null, 1);
                            if (shape != null)
                            {
                                IEnumerable<Run> runs = shape.Descendants<Run>();
                                foreach (String text in new List<string>() { "实力特征", "幸福特征", "文明特征", "价值特征" })
                                {
                                    Run run = FindRun(runs, text);
                                    if (run?.RunProperties.Bold != null)
                                    {
                                        result.Add(text, run.RunProperties.Bold.ToString());
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第4张幻灯片中，所有双引号中的文字应加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本未设置加粗");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.7
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // On slide 6 the shape search uses the phrase with its surrounding
                            // quote marks, while the run search below uses the phrase without
                            // them. The quotes can sit in a separate run and still match.
                            var shape = Common.GetShapeInSlide(ref doc, 6, "“中国梦”", "", null, 1);
                            if (shape != null)
                            {
                                if (IsFontChanged(FindRun(shape.Descendants<Run>(), "中国梦")))
                                {
                                    result.Add("中国梦", true);
                                }
                            }
                            // The table frame on slide 6 is examined as a second place where the
                            // phrase can appear. Both sources write to the same key.
                            var frame = Common.GetGraphicFrameOfTable(ref doc, 6, "", 0, 0, 12192000, 6858000, 1);
                            if (frame != null)
                            {
                                // Only the first table paragraph whose text contains the quoted
                                // phrase is considered. When none exists, paragraph is null, and
                                // ?. passes null on to FindRun.
                                Paragraph paragraph = frame.Descendants<Paragraph>().FirstOrDefault(p => p.InnerText.Contains("“中国梦”"));
                                // FindRun treats a null run list as no match, so a missing
                                // paragraph simply fails the font test.
                                if (IsFontChanged(FindRun(paragraph?.Descendants<Run>(), "中国梦")))
                                {
                                    // The indexer overwrites instead of calling Add. A table
                                    // result replaces the shape result, and a pass in either
                                    // source leaves the key set to true.
                                    result["中国梦"] = true;
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，所有双引号中的文字应更改字体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本字体未修改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.8
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var shape = Common.GetShapeInSlide(ref doc, 6, "“中国梦”", "", null, 1);
                            if (shape != null)
                            {
                                // Same colour test as on slides 3 and 4, applied to the unquoted
                                // phrase inside the shape found by the quoted text.
                                String color = GetRunColor(FindRun(shape.Descendants<Run>(), "中国梦"));
                                if (color != null)
                                {
                                    result.Add("中国梦", color);
                                }
                            }
                            var frame = Common.GetGraphicFrameOfTable(ref doc, 6, "", 0, 0, 12192000, 6858000, 1);
                            if (frame != null)
                            {
                                Paragraph paragraph = frame.Descendants<Paragraph>().FirstOrDefault(p => p.InnerText.Contains("“中国梦”"));
                                // The table colour, when present, replaces the shape colour under
                                // the same key, so with both present the table run's value is what
                                // gets compared.
                                String color = GetRunColor(FindRun(paragraph?.Descendants<Run>(), "中国梦"));
                                if (color != null)
                                {
                                    // Assigning through the indexer avoids the exception that Add
                                    // would throw, since the shape branch may already have created
                                    // "中国梦".
                                    result["中国梦"] = color;
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，所有双引号中的文字应为红色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本颜色未设置为“红色”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.8异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1.9
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var shape = Common.GetShapeInSlide(ref doc, 6, "“中国梦”", "", null, 1);
                            if (shape != null)
                            {
                                // The bold value of the shape run is recorded first, and the table
                                // run below may replace it.
                                Run run = FindRun(shape.Descendants<Run>(), "中国梦");
                                if (run?.RunProperties.Bold != null)
                                {
                                    result.Add("中国梦", run.RunProperties.Bold.ToString());
                                }
                            }
                            var frame = Common.GetGraphicFrameOfTable(ref doc, 6, "", 0, 0, 12192000, 6858000, 1);
                            if (frame != null)
                            {
                                Paragraph paragraph = frame.Descendants<Paragraph>().FirstOrDefault(p => p.InnerText.Contains("“中国梦”"));
                                // When both the shape and the table carry an explicit Bold
                                // attribute, the table's value is the one compared.
                                Run run = FindRun(paragraph?.Descendants<Run>(), "中国梦");
                                if (run?.RunProperties.Bold != null)
                                {
                                    result["中国梦"] = run.RunProperties.Bold.ToString();
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，所有双引号中的文字应加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前引号中的文本未设置加粗");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.9异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.2.1
                    try
                    {
                        // Block 8.2.1 selects the picture on slide 3 by the four numbers after the
                        // slide number and compares its "image_hash". Only the exact image file
                        // matches, whatever its size.
                        ScorePoint scorePoint = new ScorePoint("8.2.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4876800, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第3张幻灯片的右侧占位符中，应插入素材中提供的图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前右侧占位符未插入素材中的图片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.2.2
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {

                            JObject result = new JObject();
                            // Reads only the picture's extent width and height, and turns them
                            // into a single ratio check below.
                            JObject tmp = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 4876800, 0, 12192000, 6858000, new List<string>() { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" });
                            // An empty tmp means no matching picture was found, and the result
                            // stays empty. If only one of the two keys came back, the indexer
                            // gives null, and ToString throws into the catch.
                            if (tmp.HasValues)
                            {
                                Double cx = Double.Parse(tmp["pic_spPr_xfrm_ext_cx"].ToString());
                                Double cy = Double.Parse(tmp["pic_spPr_xfrm_ext_cy"].ToString());
                                // The ratio is compared instead of the raw sizes, so any resize
                                // that keeps the proportions passes. When cy is 0 the division
                                // gives infinity or NaN, which matches neither constant.
                                Double aspectRatio = cx / cy;
                                // Rounding to four decimals allows small EMU differences. For
                                // example, cx 4000000 and cy 2540000 give 1.574803, which rounds
                                // to 1.5748, and cx 4050000 with cy 2800000 gives 1.446428, which
                                // rounds to 1.4464. Both pass.
                                if (Math.Round(aspectRatio, 4) == 1.5748 || Math.Round(aspectRatio, 4) == 1.4464)
                                {
                                    // The key is fixed, so the comparison reduces to whether the
                                    // proportional-size test passed.
                                    result.Add("extents", true);
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第3张幻灯片的右侧占位符中，应按比例调整图片其大小");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前右侧占位符未按比例调整图片大小");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.3.1
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Block 8.3.1 asks for the bullet-character property of paragraphs p0
                            // to p3 in the body shape of slide 4 that holds "一是综合国力".
                            foreach (var pro in GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "一是综合国力", "body", new List<string>() { "文本", "内容" }, 1, new List<string>() { "4_sp_txBody_p0_pPr_buChar_char", "4_sp_txBody_p1_pPr_buChar_char", "4_sp_txBody_p2_pPr_buChar_char", "4_sp_txBody_p3_pPr_buChar_char" }))
                            {
                                // Each returned value is replaced by true. The comparison
                                // therefore sees which of the four paragraphs returned a
                                // bullet-character key, not which character was chosen.
                                result.Add(pro.Key, true);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第4张幻灯片中，应适当更改项目符号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前文本的项目符号未更改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.3.2
                    try
                    {
                        // Block 8.3.2 compares the "buNone" key of paragraphs p0 to p2 in the
                        // slide 5 body shape found by "第一". All three must match for the 0.3
                        // point.
                        ScorePoint scorePoint = new ScorePoint("8.3.2", CheckPrs.CheckShapePropertiesInSlide (ref user_doc, ref answer_doc, new List<int>() { 5 }, "第一", "body", new List<string>() { "文本", "内容" }, 1, new List<string>() { "5_sp_txBody_p0_pPr_buNone", "5_sp_txBody_p1_pPr_buNone", "5_sp_txBody_p2_pPr_buNone" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5张幻灯片中，应取消项目符号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前幻灯片中的项目符号未取消");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.3.3
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // GetNotes is asked for slides 4 to 4 and indexed by "4". If that key
                            // is missing, ToString is called on null and throws into the catch. A
                            // pass needs the notes to contain the whole sentence exactly, with its
                            // quote marks and punctuation.
                            if (GetPrs.GetNotes(ref doc, 4, 4)["4"].ToString().Contains("“中国梦”的本质内涵是实现国家富强、民族复兴、人民幸福、社会和谐。当代中国所处的发展阶段，决定了全面建成小康社会是“中国梦”的根本要求，相应地，“中国梦”也呈现出这个阶段的诸多重要时代特征。"))
                            {
                                result.Add("text", true);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第4张幻灯片中，应添加素材中提供的备注信息");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前备注内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.3.4
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Same notes test for slide 5, read under the key "5". The literal
                            // must appear as one contiguous substring of the notes text.
                            if (GetPrs.GetNotes(ref doc, 5, 5)["5"].ToString().Contains("在三大动力来源的基础之上，中国有远见、有胆识、有智慧、有爱国情操的公民、团体及领导人，应该及时准确地找到整合协调这三大动力源的共同支点，形成发展进步的兼容合力，造就托起“中国梦”的众志成城。"))
                            {
                                result.Add("text", true);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5张幻灯片中，应添加素材中提供的备注信息");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前备注内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.4.1
                    try
                    {
                        // Block 8.4.1 compares the row count and grid-column count of the slide 6
                        // table. Both counts must match the answer.
                        ScorePoint scorePoint = new ScorePoint("8.4.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，应存在3行2列的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前幻灯片未插入3行2列的表格");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.4.2
                    try
                    {
                        // Block 8.4.2 compares the first-column cells "1_1tc" to "3_1tc" as
                        // returned, without trimming. Its width argument differs from 8.4.1's.
                        ScorePoint scorePoint = new ScorePoint("8.4.2", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12552000, 6858000, 1, new List<string>() { "1_1tc", "2_1tc", "3_1tc" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，表格第1列内容应分别为“强国”、“富民”、“世界梦”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前表格第一列的内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.4.3
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Block 8.4.3 reads the second-column cells of rows 1 to 3 with the
                            // same arguments as 8.4.2.
                            JObject result = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 12552000, 6858000, 1, new List<string>() { "1_2tc", "2_2tc", "3_2tc" });
                            foreach (var pro in result)
                            {
                                // Whitespace at the ends of each cell is trimmed before
                                // comparison, so " 强国 " becomes "强国". Assigning to an existing key
                                // replaces only its value, and the set of keys stays the same.
                                result[pro.Key] = pro.Value.ToString().Trim();
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，第2列为对应的文字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前表格第二列的内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.4.4
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Only the table-style ID of the slide 6 table is read.
                            JObject tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" });
                            // Passes when a style ID exists and differs from the literal ID. A
                            // table with no style ID adds no key, the same as one whose style
                            // equals the literal.
                            if (tmp["tblPr_tableStyleId"] != null && tmp["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                            {
                                result.Add("tblPr_tableStyleId", true);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，为表格应用一个表格样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前表格未应用一种样式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.4.5
                    try
                    {
                        // Block 8.4.5 compares the cell3D property of the cell addressed as row 1,
                        // column 1 ("1_1tc"). Only that one cell is compared.
                        ScorePoint scorePoint = new ScorePoint("8.4.5", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 6, 1, 1, 1, 1, 1, new List<string>() { "1_1tc_tcPr_cell3D" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，应设置单元格凹凸效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前表格单元格未设置凹凸效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.5.1
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Block 8.5.1 repeats the 7.2.1 SmartArt comparison on slide 7,
                            // merging layout-part and data properties into one object.
                            JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                            foreach (var pro in GetPrs.GetSmartArtData(ref doc, 7, 0, 0, 12192000, 6858000, 1))
                            {
                                result.Add(pro.Key, pro.Value);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，应使用“向上箭头”SmartArt图形表示三部曲");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前内容未转换成布局为“向上箭头”的SmartArt");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点9.1
                    try
                    {
                        // Block 9.1 passes 1 and 8 to CheckTransition, the same numbers as the
                        // first and last slide used elsewhere in this method.
                        ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 8, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("为除第1张以外的其他幻灯片设计不同的切换效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前除第1张幻灯片的其它幻灯片未设置不同的切换效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    // The answer document is closed only after every block has run. Each block
                    // catches its own exceptions, so this line is reached once the answer document
                    // has opened.
                    answer_doc.Close();
                }
                // Closed last, after the answer document, and only on the path where it opened.
                user_doc.Close();
            }

            // An empty data array is left out of the output, but "Count" is still reported as 0
            // below.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Open errors are reported even when grading went ahead, because the loops copy every
            // yielded string without any condition.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are always present. Count is data.Count, so it drops below 54
            // by one for each block that threw before reaching data.Add.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }

        /// <summary>
        /// Returns the first run whose own text contains the whole phrase, or null. A null
        /// sequence, no match, or a phrase split across runs all give null.
        /// </summary>
        private static Run FindRun(IEnumerable<Run> runs, String text)
        {
            return runs == null ? null : runs.FirstOrDefault(r => r.InnerText.Contains(text));
        }

        /// <summary>
        /// True only when the run's first East Asian font element names a typeface other than "等线".
        /// A null run or a run without that element gives false.
        /// </summary>
        private static bool IsFontChanged(Run run)
        {
            // Only the run's own properties are read. A typeface inherited from the paragraph,
            // layout or master does not count as a change.
            EastAsianFont font = run == null ? null : run.RunProperties.Elements<EastAsianFont>().FirstOrDefault();
            return font != null && font.Typeface.ToString() != "等线";
        }

        /// <summary>
        /// Returns the hex value of the run's first solid fill when that fill is an sRGB colour,
        /// for example "FF0000". A null run, no fill, or a fill of another colour kind all give
        /// null.
        /// </summary>
        private static String GetRunColor(Run run)
        {
            SolidFill fill = run == null ? null : run.RunProperties.Elements<SolidFill>().FirstOrDefault();
            // A theme or scheme colour is a different child of the fill, so it returns null and
            // adds no key in the colour blocks.
            if (fill != null && fill.RgbColorModelHex != null)
            {
                return fill.RgbColorModelHex.Val.ToString();
            }
            return null;
        }

        #region 变量定义
        /// <summary>
        /// Final output object, filled only at the end of Check. Its key names and the fixed
        /// "Style" value "Table" make up the shape of what the caller receives.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One getResult entry per block that reached data.Add, in block order from 2.1 to 9.1.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Error strings from both OpenDoc calls, emitted as "OpenDocErrors" only when it is not
        /// empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-info lines from every block, plus one exception message for each block that threw,
        /// emitted as "WrongInfo" only when it is not empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        #endregion
    }
}
