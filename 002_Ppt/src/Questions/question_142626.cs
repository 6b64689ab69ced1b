/*
 * Grades a submitted presentation against a reference copy by running 34 fixed scoring points and
 * returning the outcome as a JSON object. Check opens the user document and then the answer
 * document through Common.OpenDoc, and grading runs only when both end up non-null. Each point
 * passes both documents to a CheckPrs helper, sometimes with an inline delegate that pulls
 * properties out through GetPrs or Common, and wraps that comparison in a ScorePoint. The
 * ScorePoint's result is appended to data, its user score to totalScore and its messages to
 * wrongInfo. Every point sits in its own try block, so an exception in one becomes a single
 * wrongInfo line and the next point still runs; the instance fields hold all this state and are
 * never reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Path = System.IO.Path;
using File = System.IO.File;
using Directory = System.IO.Directory;
using DocumentFormat.OpenXml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using Ppt;


namespace Ppt.Questions
{
    class question_142626
    {
        /// <summary>
        /// Running sum of getUserScore() over every point that reaches that call. The setTotalScore
        /// values configured below add up to 20: for example, 1 for point 1.1 plus 0.5 + 0.3 + 0.3
        /// for points 2.1 to 2.3 gives 2.1 for the first four points. The sum is written to results
        /// under "Score" once all points have run.
        /// </summary>
        double totalScore = 0.0;

        /// <summary>
        /// File name passed to Common.OpenDoc together with the caller's path. The user and answer
        /// constants hold the same name, so only the path argument tells the two OpenDoc calls
        /// apart.
        /// </summary>
        const string user_file = "北京景点介绍.pptx";

        const string answer_file = "北京景点介绍.pptx";

        /// <summary>
        /// Set through the ref argument of Common.OpenDoc. A non-null value after that call is the
        /// only condition Check tests before opening the answer file. The field is closed and reset
        /// to null once every point has run.
        /// </summary>
        PresentationDocument user_doc = null;

        /// <summary>
        /// Opened only after user_doc is non-null. Every CheckPrs call below receives it by ref as
        /// the second document, next to user_doc.
        /// </summary>
        PresentationDocument answer_doc = null;

        /// <summary>
        /// Returned JSON, built only after both documents are closed. "Score" is always added with
        /// JObject.Add, which throws when a key already exists, so a second Check on the same
        /// instance would fail there: call Check once per instance.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one entry per point whose getResult() reached data.Add. Its size becomes "Count",
        /// so a point that threw earlier in its try block adds nothing here.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Holds every item yielded by the two Common.OpenDoc calls, the user file's first. It is
        /// written out as "OpenDocErrors" only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the messages from each ScorePoint's getWrongInfo(), plus one "评分点X异常!(...)" line
        /// for each point whose try block threw. It is written out as "WrongInfo" only when it is
        /// non-empty.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a constant status string. It touches neither document nor any field, so it can
        /// be called before Check or without it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass for one submission. If the user document stays null, no
        /// point runs and the result holds only whatever errors OpenDoc yielded, plus Score 0,
        /// Count 0 and Style "Table". If only the answer document stays null, user_doc is still
        /// closed and the result has the same shape, with both files' errors listed.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 如果返回的是List<string>，证明存在错误，将这些error添加到openDocErrors这一JArray中
            foreach(var openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Each yielded error becomes its own array element, so errors from both files end
                // up in one flat list, user file first.
                openDocErrors.Add(openDocError);
            }
            // Grading needs the user document. When it is missing, the answer file is never opened
            // and control falls straight through to building results.
            if (user_doc != null)
            {
                // Same collection loop for the answer file; its errors follow the user file's
                // errors in openDocErrors.
                foreach (var openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(openDocError);
                }
                // All 34 points sit inside this check, so user_doc and answer_doc are both
                // non-null whenever a CheckPrs helper is called from here.
                if (answer_doc != null)
                {
                    //try里我来控制，当出现异常是，会把异常写到wrongInfo数组里，继续执行一下题目
                    #region 创新：1.1	应存在演示文稿“北京景点介绍.pptx”
                    try
                    {
						// Every point follows the same steps. It builds a ScorePoint from an id
						// string and a CheckPrs result, then sets the description, an empty
						// solution, the maximum score, the message template and the marking mode.
						// Finally it reads back the result, the score and the messages. The id
						// string is repeated in the catch message of the same region, so keep the
						// two in step when renumbering points.
						ScorePoint scorePoint1 = new ScorePoint("1.1", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						// The delegate only reports whether the document it receives is non-null.
						// Given the check above, building it for user_doc and for answer_doc
						// yields {"doc": true} both times, so the two objects are identical
						// whenever grading gets this far.
						if (doc != null)
						result.Add("doc", true);
						else
						result.Add("doc", false);
						return result;
						}, null, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("应存在演示文稿“北京景点介绍.pptx”");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(1);
						scorePoint1.setWrongInfoTemplet("当前演示文稿未保存为“北京景点介绍.pptx”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// The three read-backs come after all the setters, in the order result,
						// score, messages. If getUserScore or getWrongInfo throws, this point's
						// entry is already in data while its score is missing from totalScore.
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // Only the point id and ex.Message go into the report, not the stack
                        // trace. Execution then continues with the next region.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：2.1	“北京景点介绍.pptx”中，第一张的幻灯片的版式应设置为标题幻灯片
                    try
                    {
						// Compares the layout of slide 1 (slides are numbered from 1) in user_doc
						// with the same slide in answer_doc. Points 4.1 and 6.1 repeat this call
						// with only the slide list changed, to 2 and 8.
						ScorePoint scorePoint1 = new ScorePoint("2.1", 
						CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>{1}, false, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第一张的幻灯片的版式应设置为标题幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						// The template containing {userValue} is handed to ScorePoint exactly as
						// written; nothing in this file substitutes the placeholder.
						scorePoint1.setWrongInfoTemplet("当前版式为“{userValue}”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：2.2	“北京景点介绍.pptx”中，第一张标题幻灯片中的标题应设置为“北京主要旅游景点介绍”
                    try
                    {
						// The shape lookup takes a slide list, a text filter (empty here), a
						// placeholder type ("ctrTitle"), a name list, the value 1 and the keys to
						// compare. Only "1_sp" is compared, and its prefix is the slide number,
						// the same key shape the 5.x delegates read. The 5.x body lookups reverse
						// the roles: they pass text and leave the type empty.
						ScorePoint scorePoint1 = new ScorePoint("2.2", 
						CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>{1}, "", "ctrTitle", new List<string>{"标题", "Title"}, 1, new List<string>{"1_sp"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第一张标题幻灯片中的标题应设置为“北京主要旅游景点介绍”");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.3);
						scorePoint1.setWrongInfoTemplet("当前标题为“{userValue}”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：2.3	“北京景点介绍.pptx”中，第一张标题幻灯片中的副标题应设置为“历史与现代的完美融合”
                    try
                    {
						// Same as 2.2, with placeholder type "subTitle" and only the Chinese name
						// in the list; the compared key stays "1_sp".
						ScorePoint scorePoint1 = new ScorePoint("2.3", 
						CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>{1}, "", "subTitle", new List<string>{"副标题"}, 1, new List<string>{"1_sp"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第一张标题幻灯片中的副标题应设置为“历史与现代的完美融合”");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.3);
						scorePoint1.setWrongInfoTemplet("当前副标题为“{userValue}”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：3.1	“北京景点介绍.pptx”中，第一张幻灯片中应插入音频“北京欢迎你.mp3”
                    try
                    {
						// Uses the CheckAudioProperties overload that takes a single slide number
						// and a name. The name is "北京欢迎你", without the .mp3 extension the
						// description mentions, and only the "media_embed" key is compared.
						ScorePoint scorePoint1 = new ScorePoint("3.1", 
						CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "北京欢迎你", new List<string>{"media_embed"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第一张幻灯片中应插入音频“北京欢迎你.mp3”");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(1);
						scorePoint1.setWrongInfoTemplet("当前未插入音频文件“北京欢迎你.mp3”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
					#endregion

					#region 创新：3.2	“北京景点介绍.pptx”中，音频应设置为在幻灯片放映期间循环播放
                    try
                    {
						// Uses the other CheckAudioProperties overload, which takes a slide list
						// and four flags. Point 3.2 passes (false, false, true, true) and point
						// 3.3 passes (false, true, false, false); apart from the flags, the two
						// calls are identical.
						ScorePoint scorePoint1 = new ScorePoint("3.2", 
						CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>{1}, false, false, true, true, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，音频应设置为在幻灯片放映期间循环播放");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前音频未设置循环播放");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
					#endregion

					#region 创新：3.3	“北京景点介绍.pptx”中，音频应设置声音图标在放映时隐藏
                    try
                    {
						// Shares slide 1 and Equal mode with 3.2, and its first flag matches
						// 3.2's; its second to fourth flags are the opposite of 3.2's. If
						// CheckAudioProperties changes its parameter order, both flag patterns
						// must change with it.
						ScorePoint scorePoint1 = new ScorePoint("3.3", 
						CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int>{1}, false, true, false, false, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，音频应设置声音图标在放映时隐藏");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前音频播放未勾选“放映时隐藏”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：4.1	“北京景点介绍.pptx”中，第二张幻灯片的版式应设置为“标题和内容”
                    try
                    {
						// Same CheckSlideLayout call as 2.1, moved to slide 2.
						ScorePoint scorePoint1 = new ScorePoint("4.1", 
						CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>{2}, false, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第二张幻灯片的版式应设置为“标题和内容”");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前版式为“{userValue}”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：4.2	“北京景点介绍.pptx”中，第二张幻灯片的标题内容应为“北京主要景点”
                    try
                    {
						// On slide 2 the placeholder type is "title", not the "ctrTitle" used on
						// slide 1, and the compared key becomes "2_sp".
						ScorePoint scorePoint1 = new ScorePoint("4.2", 
						CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>{2}, "", "title", new List<string>{"标题", "Title"}, 1, new List<string>{"2_sp"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第二张幻灯片的标题内容应为“北京主要景点”");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.3);
						scorePoint1.setWrongInfoTemplet("当前标题为“{userValue}”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：4.3	“北京景点介绍.pptx”中，第二张幻灯片的内容占位符中应以项目符号列表方式存在内容：天安门、故宫博物院、八达岭长城、颐和园、鸟巢
                    try
                    {
						// Looks up placeholder type "body" with the names "内容" and "文本". Only
						// "2_sp" is compared, so the bullet-list requirement in the description is
						// judged entirely by what CheckShapePropertiesInSlide stores under that
						// key.
						ScorePoint scorePoint1 = new ScorePoint("4.3", 
						CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>{2}, "", "body", new List<string>{"内容", "文本"}, 1, new List<string>{"2_sp"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第二张幻灯片的内容占位符中应以项目符号列表方式存在内容：天安门、故宫博物院、八达岭长城、颐和园、鸟巢");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前内容占位符中的内容未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：5.1	“北京景点介绍.pptx”中，第三张幻灯片的标题应为“天安门”，且包含对应的文字内容和图片
                    try
                    {
						// Like 1.1, this point passes an inline delegate instead of a dedicated
						// checker. Here the delegate collects three separate lookups for slide 3
						// into one object, which CheckOpenXmlElementProperties then uses in Equal
						// mode.
						ScorePoint scorePoint1 = new ScorePoint("5.1", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						// Builds up to three entries: title shape, body shape and picture hash.
						// Each entry is added only when its lookup returned something, so a
						// missing element shows up as a missing key rather than a null value.
						JObject result = new JObject();
						JObject action = new JObject();
						// Title lookup: empty text filter, placeholder type "title"; the result
						// comes back under "3_sp".
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{3}, "", "title", new List<string>{"标题", "Title"}, 1, new List<string>{"3_sp"});
						if (action["3_sp"] != null)
						result.Add("3_sp", action["3_sp"]);
						// Body lookup by the leading text "天安门坐落在", with no placeholder type.
						// GetShapeProperties again answers under "3_sp", so the value is stored as
						// "3_sp_body"; reusing "3_sp" would make JObject.Add throw whenever the
						// title was already found.
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{3}, "天安门坐落在", "", null, 1, new List<string>{"3_sp"});
						if (action["3_sp"] != null)
						result.Add("3_sp_body", action["3_sp"]);
						// Picture lookup on slide 3 with the fixed bounds 0, 0, 12192000, 6858000,
						// shared by all five 5.x points. Only "image_hash" is kept, so the picture
						// must hash the same in both files for the entries to match.
						action = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 0, 0, 12192000, 6858000, new List<string>{"image_hash"});
						if (action["image_hash"] != null)
						result.Add("image_hash", action["image_hash"]);
						// Example: slide 3 has a title and a picture but no shape beginning with
						// that text. The object then has only the keys "3_sp" and "image_hash",
						// which differs from an answer file where all three are found.
						return result;
						}, null, CheckPrs.CheckMode.Equal));
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第三张幻灯片的标题应为“天安门”，且包含对应的文字内容和图片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第3张幻灯片的内容未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：5.2	“北京景点介绍.pptx”中，第四张幻灯片的标题应为“故宫博物院”，且包含对应的文字内容和图片
                    try
                    {
						// Same three lookups as 5.1, for slide 4, with the body text "北京故宫" and
						// the keys "4_sp" and "4_sp_body".
						ScorePoint scorePoint1 = new ScorePoint("5.2", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						JObject action = new JObject();
						// The slide number appears in the slide list, in the requested key and in
						// the picture call's slide argument. All three must change together, or
						// the lookup returns a key the following check never reads.
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{4}, "", "title", new List<string>{"标题", "Title"}, 1, new List<string>{"4_sp"});
						if (action["4_sp"] != null)
						result.Add("4_sp", action["4_sp"]);
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{4}, "北京故宫", "", null, 1, new List<string>{"4_sp"});
						if (action["4_sp"] != null)
						result.Add("4_sp_body", action["4_sp"]);
						action = GetPrs.GetPicturePropertiesInSlide(ref doc, 4, 0, 0, 12192000, 6858000, new List<string>{"image_hash"});
						if (action["image_hash"] != null)
						result.Add("image_hash", action["image_hash"]);
						return result;
						}, null, CheckPrs.CheckMode.Equal));
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第四张幻灯片的标题应为“故宫博物院”，且包含对应的文字内容和图片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第4张幻灯片的内容未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：5.3	“北京景点介绍.pptx”中，第五张幻灯片的标题应为“八达岭长城”，且包含对应的文字内容和图片
                    try
                    {
						// Same three lookups for slide 5, with the body text "八达岭长城位于" and the
						// keys "5_sp" and "5_sp_body".
						ScorePoint scorePoint1 = new ScorePoint("5.3", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						JObject action = new JObject();
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{5}, "", "title", new List<string>{"标题", "Title"}, 1, new List<string>{"5_sp"});
						if (action["5_sp"] != null)
						result.Add("5_sp", action["5_sp"]);
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{5}, "八达岭长城位于", "", null, 1, new List<string>{"5_sp"});
						if (action["5_sp"] != null)
						result.Add("5_sp_body", action["5_sp"]);
						action = GetPrs.GetPicturePropertiesInSlide(ref doc, 5, 0, 0, 12192000, 6858000, new List<string>{"image_hash"});
						if (action["image_hash"] != null)
						result.Add("image_hash", action["image_hash"]);
						return result;
						}, null, CheckPrs.CheckMode.Equal));
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第五张幻灯片的标题应为“八达岭长城”，且包含对应的文字内容和图片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第5张幻灯片的内容未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：5.4	“北京景点介绍.pptx”中，第六张幻灯片的标题应为“颐和园”，且包含对应的文字内容和图片
                    try
                    {
						// Same three lookups for slide 6, with the body text "颐和园位于" and the keys
						// "6_sp" and "6_sp_body".
						ScorePoint scorePoint1 = new ScorePoint("5.4", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						JObject action = new JObject();
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{6}, "", "title", new List<string>{"标题", "Title"}, 1, new List<string>{"6_sp"});
						if (action["6_sp"] != null)
						result.Add("6_sp", action["6_sp"]);
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{6}, "颐和园位于", "", null, 1, new List<string>{"6_sp"});
						if (action["6_sp"] != null)
						result.Add("6_sp_body", action["6_sp"]);
						action = GetPrs.GetPicturePropertiesInSlide(ref doc, 6, 0, 0, 12192000, 6858000, new List<string>{"image_hash"});
						if (action["image_hash"] != null)
						result.Add("image_hash", action["image_hash"]);
						return result;
						}, null, CheckPrs.CheckMode.Equal));
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第六张幻灯片的标题应为“颐和园”，且包含对应的文字内容和图片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第6张幻灯片的内容未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：5.5	“北京景点介绍.pptx”中，第七张幻灯片的标题应为“鸟巢”，且包含对应的文字内容和图片
                    try
                    {
						// Same three lookups for slide 7, with the body text "鸟巢，即中国国家体育场" and the
						// keys "7_sp" and "7_sp_body".
						ScorePoint scorePoint1 = new ScorePoint("5.5", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						JObject action = new JObject();
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{7}, "", "title", new List<string>{"标题", "Title"}, 1, new List<string>{"7_sp"});
						if (action["7_sp"] != null)
						result.Add("7_sp", action["7_sp"]);
						action = GetPrs.GetShapeProperties(ref doc, new List<int>{7}, "鸟巢，即中国国家体育场", "", null, 1, new List<string>{"7_sp"});
						if (action["7_sp"] != null)
						result.Add("7_sp_body", action["7_sp"]);
						action = GetPrs.GetPicturePropertiesInSlide(ref doc, 7, 0, 0, 12192000, 6858000, new List<string>{"image_hash"});
						if (action["image_hash"] != null)
						result.Add("image_hash", action["image_hash"]);
						return result;
						}, null, CheckPrs.CheckMode.Equal));
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第七张幻灯片的标题应为“鸟巢”，且包含对应的文字内容和图片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第7张幻灯片的内容未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：6.1	“北京景点介绍.pptx”中，第八张幻灯片的版式应设置为空白
                    try
                    {
						// Same CheckSlideLayout call as 2.1 and 4.1, for slide 8.
						ScorePoint scorePoint1 = new ScorePoint("6.1", 
						CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>{8}, false, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第八张幻灯片的版式应设置为空白");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前版式为“{userValue}”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：6.2	“北京景点介绍.pptx”中，第八张幻灯片中应存在艺术字“谢谢！”
                    try
                    {
						ScorePoint scorePoint1 = new ScorePoint("6.2", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						// Finds the slide 8 shape matched by the text "谢谢", passing a null key
						// list. The result is then read directly through detailed keys such as
						// "8_sp_txBody_p0_r0_rPr_ln", rather than through a requested key.
						JObject sp = GetPrs.GetShapeProperties(ref doc, new List<int>{8}, "谢谢", "", null, 1, null);
						// Only the first run of the first paragraph (p0_r0) is inspected. The four
						// markers counted are the outline (ln), the outline's solid fill, a
						// pattern fill and an effect list.
						if (sp["8_sp_txBody_p0_r0_rPr_ln"] != null || sp["8_sp_txBody_p0_r0_rPr_ln_solidFill"] != null || sp["8_sp_txBody_p0_r0_rPr_pattFill"] != null || sp["8_sp_txBody_p0_r0_rPr_effectLst"] != null)
						{
						int artPropertyNum = 0;
						List<string> artProperties = new List<string>{"8_sp_txBody_p0_r0_rPr_ln", "8_sp_txBody_p0_r0_rPr_ln_solidFill", "8_sp_txBody_p0_r0_rPr_pattFill", "8_sp_txBody_p0_r0_rPr_effectLst"};
						foreach (string artProperty in artProperties)
						if (sp[artProperty] != null)
						artPropertyNum++;
						// At least two markers are needed. For example, ln plus effectLst gives 2
						// and adds "art": true, while ln alone gives 1 and leaves "art" out.
						if (artPropertyNum > 1)
						result.Add("art", true);
						}
						// "8_sp" is added whether or not the art test passed, so the text shape
						// itself is still compared when "art" is absent.
						if (sp["8_sp"] != null) 
						result.Add("8_sp", sp["8_sp"]);
						return result;
						}, null, CheckPrs.CheckMode.Equal));

						scorePoint1.setDescription("“北京景点介绍.pptx”中，第八张幻灯片中应存在艺术字“谢谢！”");
						scorePoint1.setSolution("同上。");
						scorePoint1.setTotalScore(0.8);
						scorePoint1.setWrongInfoTemplet("当前未插入艺术字“谢谢！”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.1	“北京景点介绍.pptx”中，第二张幻灯片中的“天安门”应插入超链接，链接到第三张幻灯片
                    try
                    {
						// Hyperlink points 7.1 to 7.5 all run on slide 2 and pass the same text
						// twice: once as the search text and once as the only key to compare. No
						// target slide number is passed, so checking the destination is left to
						// whatever CheckHyperlink compares between the two documents.
						ScorePoint scorePoint1 = new ScorePoint("7.1", 
						CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "天安门", "", null, 1, "", new List<string>{"天安门"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第二张幻灯片中的“天安门”应插入超链接，链接到第三张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前文本“天安门”的超链接未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.2	“北京景点介绍.pptx”中，第二张幻灯片中的“故宫博物院”应插入超链接，链接到第四张幻灯片
                    try
                    {
						// Same as 7.1, with the text "故宫博物院".
						ScorePoint scorePoint1 = new ScorePoint("7.2", 
						CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "故宫博物院", "", null, 1, "", new List<string>{"故宫博物院"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第二张幻灯片中的“故宫博物院”应插入超链接，链接到第四张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前文本“故宫博物院”的超链接未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.3	“北京景点介绍.pptx”中，第二张幻灯片中的“八达岭长城”应插入超链接，链接到第五张幻灯片
                    try
                    {
						// Same as 7.1, with the text "八达岭长城".
						ScorePoint scorePoint1 = new ScorePoint("7.3", 
						CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "八达岭长城", "", null, 1, "", new List<string>{"八达岭长城"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第二张幻灯片中的“八达岭长城”应插入超链接，链接到第五张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前文本“八达岭长城”的超链接未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.4	“北京景点介绍.pptx”中，第二张幻灯片中的“颐和园”应插入超链接，链接到第六张幻灯片
                    try
                    {
						// Same as 7.1, with the text "颐和园".
						ScorePoint scorePoint1 = new ScorePoint("7.4", 
						CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "颐和园", "", null, 1, "", new List<string>{"颐和园"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第二张幻灯片中的“颐和园”应插入超链接，链接到第六张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前文本“颐和园”的超链接未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.5	“北京景点介绍.pptx”中，第二张幻灯片中的“鸟巢”应插入超链接，链接到第七张幻灯片
                    try
                    {
						// Same as 7.1, with the text "鸟巢".
						ScorePoint scorePoint1 = new ScorePoint("7.5", 
						CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "鸟巢", "", null, 1, "", new List<string>{"鸟巢"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第二张幻灯片中的“鸟巢”应插入超链接，链接到第七张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前文本“鸟巢”的超链接未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.6	“北京景点介绍.pptx”中，第三张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片
                    try
                    {
						// Action-button points 7.6 to 7.10 cover slides 3 to 7 in order, each
						// passing the string "动作". Slide 2, the return target named in the
						// description, is not an argument here.
						ScorePoint scorePoint1 = new ScorePoint("7.6", 
						CheckPrs.CheckActionButtonInSlide(ref user_doc, ref answer_doc, 3, "动作", CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第三张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第3张幻灯片未添加返回到第2张幻灯片的动作按钮");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.7	“北京景点介绍.pptx”中，第四张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片
                    try
                    {
						// Same as 7.6, for slide 4.
						ScorePoint scorePoint1 = new ScorePoint("7.7", 
						CheckPrs.CheckActionButtonInSlide(ref user_doc, ref answer_doc, 4, "动作", CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第四张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第4张幻灯片未添加返回到第2张幻灯片的动作按钮");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.8	“北京景点介绍.pptx”中，第五张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片
                    try
                    {
						// Same as 7.6, for slide 5.
						ScorePoint scorePoint1 = new ScorePoint("7.8", 
						CheckPrs.CheckActionButtonInSlide(ref user_doc, ref answer_doc, 5, "动作", CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第五张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第5张幻灯片未添加返回到第2张幻灯片的动作按钮");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.8异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.9	“北京景点介绍.pptx”中，第六张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片
                    try
                    {
						// Same as 7.6, for slide 6.
						ScorePoint scorePoint1 = new ScorePoint("7.9", 
						CheckPrs.CheckActionButtonInSlide(ref user_doc, ref answer_doc, 6, "动作", CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第六张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("演示文稿“北京景点介绍.pptx”中，第6张幻灯片未添加返回到第2张幻灯片的动作按钮。");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.9异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：7.10	“北京景点介绍.pptx”中，第七张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片
                    try
                    {
						// Same as 7.6, for slide 7.
						ScorePoint scorePoint1 = new ScorePoint("7.10", 
						CheckPrs.CheckActionButtonInSlide(ref user_doc, ref answer_doc, 7, "动作", CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，第七张幻灯片中应插入一个动作按钮，使其单击时返回第二张幻灯片");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.5);
						scorePoint1.setWrongInfoTemplet("当前第7张幻灯片未添加返回到第2张幻灯片的动作按钮");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.10异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：8.1	应为“北京景点介绍.pptx”应用一种主题，使其字体和整体布局合理、色调统一
                    try
                    {
						// Uses Has mode instead of Equal and passes an empty string as the theme
						// argument.
						ScorePoint scorePoint1 = new ScorePoint("8.1", 
						CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Has)
						);
						scorePoint1.setDescription("应为“北京景点介绍.pptx”应用一种主题，使其字体和整体布局合理、色调统一");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.6);
						scorePoint1.setWrongInfoTemplet("当前未设置一种主题");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：8.2	“北京景点介绍.pptx”中，应为每张幻灯片设置不同的幻灯片切换效果
                    try
                    {
						// Passes 1 and 8 as the two numeric arguments of CheckTransition, in Equal
						// mode; slide 8 is the last slide any point in this file addresses.
						ScorePoint scorePoint1 = new ScorePoint("8.2", 
						CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 8, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，应为每张幻灯片设置不同的幻灯片切换效果");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.8);
						scorePoint1.setWrongInfoTemplet("当前每张幻灯片未设置不同的切换效果");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：8.3	“北京景点介绍.pptx”中，应为每张幻灯片设置不同的文字和图片的动画效果
                    try
                    {
						ScorePoint scorePoint1 = new ScorePoint("8.3", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						// The null-conditional access means a presentation without a slide list
						// yields an empty object instead of throwing.
						IEnumerable<P.SlideId> slideIds = doc.PresentationPart.Presentation.SlideIdList?.Elements<P.SlideId>();
						if (slideIds != null)
						{
						// Keys are 1-based positions in SlideIdList order: an 8-slide deck gives
						// "1" through "8". Both documents must list their slides in the same order
						// for the positions to line up.
						for (int i = 0; i < slideIds.Count(); i++)
						{
						string relationshipId = slideIds.ElementAt(i).RelationshipId.ToString();
						// The relationship id leads from the slide-list entry to its SlidePart. If
						// the part is missing or of another type, the exception lands in this
						// point's catch and is reported as a 8.3 failure.
						P.Timing timing = ((SlidePart)doc.PresentationPart.GetPartById(relationshipId)).Slide.Timing;
						// A slide counts as animated when its timing tree holds at least one shape
						// target; a slide without a Timing element counts as false. Only presence
						// is recorded, not the kind of effect.
						bool hasAnimation = timing != null && timing.Descendants<P.ShapeTarget>().Any();
						result.Add((i + 1).ToString(), hasAnimation);
						}
						}
						return result;
						}, null, CheckPrs.CheckMode.Equal));
						scorePoint1.setDescription("“北京景点介绍.pptx”中，应为每张幻灯片设置不同的文字和图片的动画效果");
						scorePoint1.setSolution("同上。");
						scorePoint1.setTotalScore(0.8);
						scorePoint1.setWrongInfoTemplet("当前并非所有幻灯片都设置了动画效果");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }
					#endregion

					#region 9.1	“北京景点介绍.pptx”中，除标题幻灯片外，其他幻灯片的页脚均应包含幻灯片编号
                    try
                    {
						// Checks placeholder type "sldNum" on slides 1 through 8 and compares one
						// key per slide, "1_sp" through "8_sp".
						ScorePoint scorePoint1 = new ScorePoint("9.1", 
						CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>{1, 2, 3, 4, 5, 6, 7, 8}, "", "sldNum", new List<string>{"编号"}, 1, new List<string>{"1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp"}, CheckPrs.CheckMode.Equal)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，除标题幻灯片外，其他幻灯片的页脚均应包含幻灯片编号");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.8);
						scorePoint1.setWrongInfoTemplet("当前幻灯片编号未设置正确");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 9.2	“北京景点介绍.pptx”中，除标题幻灯片外，其他幻灯片的页脚均应包含日期和时间
                    try
                    {
						// Checks placeholder type "dt" on slides 2 through 8 in Has mode. The key
						// list has eight entries, for slides 1 to 8, each naming the first
						// paragraph of the text body.
						ScorePoint scorePoint1 = new ScorePoint("9.2", 
						CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>{2, 3, 4, 5, 6, 7, 8}, "", "dt", new List<string>{"日期", "Date"}, 1, new List<string>{"1_sp_txBody_p0", "2_sp_txBody_p0", "3_sp_txBody_p0", "4_sp_txBody_p0", "5_sp_txBody_p0", "6_sp_txBody_p0", "7_sp_txBody_p0", "8_sp_txBody_p0"}, CheckPrs.CheckMode.Has)
						);
						scorePoint1.setDescription("“北京景点介绍.pptx”中，除标题幻灯片外，其他幻灯片的页脚均应包含日期和时间");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(0.8);
						scorePoint1.setWrongInfoTemplet("当前幻灯片页脚未设置日期和时间");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：10.1	“北京景点介绍.pptx”的放映方式应设置为“循环放映，按ESC键终止”
                    try
                    {
						ScorePoint scorePoint1 = new ScorePoint("10.1", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						JObject presPr = new JObject();
						// Reads the presentation properties through Common and copies showPr's
						// attributes into presPr under "showPr_"-prefixed keys, as the key read
						// below shows. Without a showPr element, presPr stays empty and the
						// delegate returns {}.
						P.PresentationProperties presentationProperties = Common.GetPresentationProperties(ref doc);
						P.ShowProperties showProperties = presentationProperties.ShowProperties;
						if (showProperties != null)
						Common.GetCurrentElementAttributes(showProperties, "showPr", ref presPr);
						// Only the loop attribute is kept. When it is absent the key is left out,
						// rather than being added with a false value.
						if (presPr["showPr_loop"] != null)
						result.Add("showPr_loop", presPr["showPr_loop"]);
						return result;
						}, null, CheckPrs.CheckMode.Equal));
						scorePoint1.setDescription("“北京景点介绍.pptx”的放映方式应设置为“循环放映，按ESC键终止”");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(1);
						scorePoint1.setWrongInfoTemplet("当前幻灯片的放映方式未设置为“循环放映，按ESC键终止”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 创新：10.2	“北京景点介绍.pptx”的换片方式应设置为“手动”
                    try
                    {
						ScorePoint scorePoint1 = new ScorePoint("10.2", 
						CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, 
						(ref PresentationDocument doc) => { 
						JObject result = new JObject();
						JObject presPr = new JObject();
						// Same extraction as 10.1, keeping only the useTimings attribute.
						P.PresentationProperties presentationProperties = Common.GetPresentationProperties(ref doc);
						P.ShowProperties showProperties = presentationProperties.ShowProperties;
						if (showProperties != null)
						Common.GetCurrentElementAttributes(showProperties, "showPr", ref presPr);
						if (presPr["showPr_useTimings"] != null)
						result.Add("showPr_useTimings", presPr["showPr_useTimings"]);
						return result;
						}, null, CheckPrs.CheckMode.Equal));
						scorePoint1.setDescription("“北京景点介绍.pptx”的换片方式应设置为“手动”");
						scorePoint1.setSolution("");
						scorePoint1.setTotalScore(1);
						scorePoint1.setWrongInfoTemplet("当前演示文稿的换片方式未设置为“手动”");
						scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(scorePoint1.getResult());
						totalScore += scorePoint1.getUserScore();
						foreach (string info in scorePoint1.getWrongInfo())
							wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + ex.Message + ")");
                    }
                    #endregion


                    // The answer document is closed inside its own null check. user_doc is closed
                    // after this block, so it is released even when the answer file failed to
                    // open.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Nulling the fields after Close keeps anything that runs later from reaching a
                // closed package through them.
                user_doc.Close();
                user_doc = null;
            }

            // "data" is attached only when at least one point reached data.Add. With none, the key
            // is absent while "Count" is still written as 0.
            if (data.HasValues)
            {
                results.Add("data", data);
            }

            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // "Score", "Count" and "Style" are always present. "Count" is data.Count, not the
            // number of points attempted: with all 34 points run and two throwing before data.Add,
            // it would be 32.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
